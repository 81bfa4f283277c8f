// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class ScaleBase : INamedElement
    {
        public ScaleBase() { Name = "Default"; Maximum = 100; Width = 5; MajorTickMark = new TickMark(); MinorTickMark = new TickMark(); CustomLabels = new GaugeCollection<CustomLabel>(); FillColor = Color.Gray; }
        public string Name { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public float StartMargin { get; set; }
        public float EndMargin { get; set; }
        public float Width { get; set; }
        public Color FillColor { get; set; }
        public Color FillGradientEndColor { get; set; }
        public GradientType FillGradientType { get; set; }
        public TickMark MajorTickMark { get; set; }
        public TickMark MinorTickMark { get; set; }
        public GaugeCollection<CustomLabel> CustomLabels { get; private set; }
    }

    public partial class LinearScale : ScaleBase { }
    public partial class CircularScale : ScaleBase { }
}
