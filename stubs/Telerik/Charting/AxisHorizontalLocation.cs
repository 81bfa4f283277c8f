// Stand-in for Telerik WinControls ChartView (Telerik.Charting.AxisHorizontalLocation): only the members this project calls; see README.
namespace Telerik.Charting
{
    public enum AxisHorizontalLocation
    {
        Left,
        Right
    }
}
