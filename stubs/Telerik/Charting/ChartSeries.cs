// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.ChartSeries): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class ChartSeries
    {
        private readonly ChartDataPointCollection dataPoints = new ChartDataPointCollection();

        public string Name { get; set; }
        public string LegendTitle { get; set; }
        public PaletteEntry Palette { get; set; }

        public ChartDataPointCollection DataPoints
        {
            get { return dataPoints; }
        }
    }
}
