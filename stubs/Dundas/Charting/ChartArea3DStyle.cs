// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
namespace Dundas.Charting.WinControl
{
    public partial class ChartArea3DStyle
    {
        public ChartArea3DStyle() { RightAngleAxes = true; }
        public bool Enable3D { get; set; }
        public bool RightAngleAxes { get; set; }
        public int WallWidth { get; set; }
    }
}
