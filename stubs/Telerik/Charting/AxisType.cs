// Stand-in for Telerik WinControls ChartView (Telerik.Charting.AxisType): only the members this project calls; see README.
namespace Telerik.Charting
{
    public enum AxisType
    {
        First,
        Second
    }
}
