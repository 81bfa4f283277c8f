// Stand-in for Telerik WinControls ChartView (Telerik.Charting.CategoricalDataPoint): only the members this project calls; see README.
namespace Telerik.Charting
{
    /// <summary>One value under one category.</summary>
    public partial class CategoricalDataPoint
    {
        public CategoricalDataPoint(double value, object category)
        {
            Value = value;
            Category = category;
        }

        public double Value { get; set; }
        public object Category { get; set; }
    }
}
