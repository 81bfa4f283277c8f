// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
namespace Dundas.Gauges.WinControl
{
    /// <summary>Position in percent of the container.</summary>
    public partial class GaugeLocation
    {
        public GaugeLocation() { }
        public GaugeLocation(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
