// Stand-in for Telerik WinControls ChartView (the DataPoints collection of a chart series): only the members this project calls; see README.
using System;
using System.Collections.ObjectModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public partial class ChartDataPointCollection : Collection<CategoricalDataPoint>
    {
        // the chart that shows the points redraws when they change
        internal Action Changed;

        protected override void InsertItem(int index, CategoricalDataPoint item)
        {
            base.InsertItem(index, item);
            if (Changed != null) { Changed(); }
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (Changed != null) { Changed(); }
        }
    }
}
