// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
namespace Dundas.Charting.WinControl
{
    public partial class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
        public object Object { get; set; }
    }
}
