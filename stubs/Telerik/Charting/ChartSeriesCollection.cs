// Stand-in for Telerik WinControls ChartView (the Series collection of RadChartView): only the members this project calls; see README.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class ChartSeriesCollection : Collection<ChartSeries>
    {
        private readonly Control owner;

        internal ChartSeriesCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ChartSeries item)
        {
            base.InsertItem(index, item);
            item.DataPoints.Changed = owner.Invalidate;
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }
}
