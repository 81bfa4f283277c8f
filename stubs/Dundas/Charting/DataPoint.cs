// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; AxisLabel = ""; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; AxisLabel = ""; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
        public string Label { get; set; }
        public string LegendText { get; set; }
        public string ToolTip { get; set; }
        public bool Empty { get; set; }
        public Color Color { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// A DateTime X fails the parse here and leaves XValue as it was, unlike the chart library,
        /// which stores it as an OLE Automation date.
        /// </summary>
        public void SetValueXY(object xValue, params object[] yValues)
        {
            double x;
            if (xValue is string) AxisLabel = (string)xValue;
            else if (xValue != null && double.TryParse(System.Convert.ToString(xValue, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out x)) XValue = x;
            YValues = new double[yValues.Length];
            for (int i = 0; i < yValues.Length; i++) YValues[i] = yValues[i] == null || yValues[i] is System.DBNull ? 0 : System.Convert.ToDouble(yValues[i]);
        }
    }
}
