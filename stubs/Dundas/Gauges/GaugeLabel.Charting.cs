// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
namespace Dundas.Gauges.WinControl
{
    public partial class GaugeLabel
    {
        public ResizeMode ResizeMode { get; set; }
    }
}
