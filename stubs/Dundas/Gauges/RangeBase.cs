// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class RangeBase : INamedElement
    {
        public RangeBase() { ScaleName = "Default"; FillColor = Color.LightGreen; StartWidth = 10; EndWidth = 10; }
        public string Name { get; set; }
        public string ScaleName { get; set; }
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public float StartWidth { get; set; }
        public float EndWidth { get; set; }
        public Color FillColor { get; set; }
        public Color FillGradientEndColor { get; set; }
        public RangeGradientType FillGradientType { get; set; }
        public GaugeDashStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; }
        public Color InRangeLabelColor { get; set; }
        public Placement Placement { get; set; }
        public float DistanceFromScale { get; set; }
    }

    public partial class Range : RangeBase { }
    public partial class LinearRange : Range { }
    public partial class CircularRange : Range { }
}
