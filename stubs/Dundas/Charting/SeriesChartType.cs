// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// called members only. The Chart control hands its drawing on to System.Windows.Forms.DataVisualization.
namespace Dundas.Charting.WinControl
{
    public enum SeriesChartType
    {
        Point,
        FastPoint,
        Bubble,
        Line,
        Spline,
        StepLine,
        FastLine,
        Bar,
        StackedBar,
        StackedBar100,
        Column,
        StackedColumn,
        StackedColumn100,
        Area,
        SplineArea,
        StackedArea,
        StackedArea100,
        Pie,
        Doughnut
    }
}
