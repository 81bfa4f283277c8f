// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.ChartView, the plot area of RadChartView): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class ChartView
    {
        public Padding Margin { get; set; }
    }
}
