// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.ChartViewContextMenuOpeningEventArgs and its handler): only the members this project calls; see README.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public delegate void ChartViewContextMenuOpeningEventHandler(object sender, ChartViewContextMenuOpeningEventArgs e);

    /// <summary>Cancel = true: the chart's context menu is not shown.</summary>
    public partial class ChartViewContextMenuOpeningEventArgs : CancelEventArgs
    {
    }
}
