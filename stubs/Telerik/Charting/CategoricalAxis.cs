// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.CategoricalAxis): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class CategoricalAxis
    {
        public Telerik.Charting.AxisHorizontalLocation HorizontalLocation { get; set; }
        public Telerik.Charting.AxisType AxisType { get; set; }
    }
}
