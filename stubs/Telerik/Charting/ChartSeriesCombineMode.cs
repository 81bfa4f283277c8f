// Stand-in for Telerik WinControls ChartView (Telerik.Charting.ChartSeriesCombineMode): only the members this project calls; see README.
namespace Telerik.Charting
{
    /// <summary>None: each series stands beside the others; Stack: series of one StackGroupKey stack.</summary>
    public enum ChartSeriesCombineMode
    {
        None,
        Stack
    }
}
