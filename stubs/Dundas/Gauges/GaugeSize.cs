// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
namespace Dundas.Gauges.WinControl
{
    /// <summary>Size in percent of the container.</summary>
    public partial class GaugeSize
    {
        public GaugeSize() { Width = 100; Height = 100; }
        public GaugeSize(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
