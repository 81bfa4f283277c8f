// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.BarSeries): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>Columns, one per data point, drawn by RadChartView.</summary>
    public partial class BarSeries : ChartSeries
    {
        public BarSeries(string valueMember, string categoryMember)
        {
            ValueMember = valueMember;
            CategoryMember = categoryMember;
        }

        public string ValueMember { get; set; }
        public string CategoryMember { get; set; }
        public CategoricalAxis HorizontalAxis { get; set; }
        public LinearAxis VerticalAxis { get; set; }
        public Telerik.Charting.ChartSeriesCombineMode CombineMode { get; set; }
        public object StackGroupKey { get; set; }
    }
}
