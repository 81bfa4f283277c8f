// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
namespace Dundas.Gauges.WinControl
{
    public partial class CustomTickMark
    {
        public CustomTickMark() { Visible = true; }
        public float DistanceFromScale { get; set; }
        public Placement Placement { get; set; }
        public MarkerStyle Shape { get; set; }
        public bool Visible { get; set; }
        public float Width { get; set; }
    }
}
