// Stand-in for Telerik WinControls ChartView (Telerik.Charting.AxisLabelFitMode): only the members this project calls; see README.
namespace Telerik.Charting
{
    public enum AxisLabelFitMode
    {
        None,
        MultiLine
    }
}
