// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.LinearAxis): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>The value axis; LabelFormat (a String.Format pattern) formats its labels.</summary>
    public partial class LinearAxis
    {
        public string LabelFormat { get; set; }
        public Telerik.Charting.AxisLabelFitMode LabelFitMode { get; set; }
    }
}
