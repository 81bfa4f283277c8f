// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class ChartArea : INamedElement
    {
        public ChartArea() { AxisX = new Axis(); AxisY = new Axis(); Area3DStyle = new ChartArea3DStyle(); BackColor = Color.Transparent; }
        public ChartArea(string name) : this() { Name = name; }
        public string Name { get; set; }
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public ChartArea3DStyle Area3DStyle { get; set; }
        public AreaAlignOrientation AlignOrientation { get; set; }
        public AreaAlignType AlignType { get; set; }
        public string AlignWithChartArea { get; set; }
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderStyle { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
    }
}
