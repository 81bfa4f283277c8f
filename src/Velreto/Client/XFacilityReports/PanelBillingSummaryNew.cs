/*
 * Shows billing figures from a five-table DataSet as three Telerik bar charts: days by payor split
 * into billed and unbilled, billed ancillary amount by payor, and a day summary that splits each
 * payor into in-bed, transfer and coinsurance stacks. Initialize does all the work: on its first
 * call it styles each chart and adds its series, and on every call it clears and refills their
 * data points. Later calls find the series already there and fetch them by index, so those indexes
 * must match the order in which the series were added. Tables 0 and 1 feed the first chart, table
 * 2 the second, and tables 3 and 4 together the third.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace Velreto.Client.XFacilityReports
{
    public partial class PanelBillingSummaryNew : CustomUserControl
    {
        /// <summary>
        /// Disposed in Dispose when the control is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Two stacked series: index 0 holds billed days from table 0 and index 1 holds unbilled
        /// days from table 1.
        /// </summary>
        private RadChartView radChartBilledUnbilled;
        /// <summary>
        /// One unstacked series of amounts from table 2, with the legend hidden.
        /// </summary>
        private RadChartView radChartBilledAncillary;
        /// <summary>
        /// Six series in three stack groups, filled from tables 3 (billed) and 4 (unbilled).
        /// </summary>
        private RadChartView radChartDaysSummary;

        public PanelBillingSummaryNew()
        {
            // Data points are added only by Initialize, so the charts stay empty until it is
            // called with a DataSet.
            InitializeComponent();
        }

        /// <summary>
        /// The DataSet needs tables 0 to 4 in this order, and each table needs an InsuranceName
        /// column. Tables 0, 1, 3 and 4 also need a Quantity column, table 2 needs Amount, and
        /// tables 3 and 4 need Category. A missing table or column throws. The method can be called
        /// repeatedly: each call replaces all points with the new data.
        /// </summary>
        public void Initialize(DataSet dsBilling)
        {
            // A null DataSet leaves every chart exactly as it was, including any data from an
            // earlier call.
            if (dsBilling != null)
            {
                #region dsBilling.Tables[0] & [1]

                // Styling and series are built only on the first call. After that Series.Count is
                // above zero and only the data points are refreshed.
                if (this.radChartBilledUnbilled.Series.Count == 0)
                {
                    // chart style
                    this.radChartBilledUnbilled.ChartElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
                    // With a linear gradient of two colors, the background fades from BackColor
                    // into BackColor2.
                    this.radChartBilledUnbilled.ChartElement.NumberOfColors = 2;
                    this.radChartBilledUnbilled.ChartElement.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
                    this.radChartBilledUnbilled.ChartElement.BackColor2 = System.Drawing.Color.White;
                    this.radChartBilledUnbilled.Title = "Days by Payor";
                    this.radChartBilledUnbilled.View.Margin = new Padding(5);
                    this.radChartBilledUnbilled.ShowToolTip = true;
                    this.radChartBilledUnbilled.ShowSmartLabels = true;
                    this.radChartBilledUnbilled.ChartElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                    this.radChartBilledUnbilled.ChartElement.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);

                    // create series
                    this.radChartBilledUnbilled.Series.Clear();

                    // Both series in this chart share one pair of axes and use Stack, so each
                    // payor gets a single bar made of billed days with unbilled days on top.
                    BarSeries barSeriesIBBilled = new BarSeries("Days", "Payor");
                    barSeriesIBBilled.Name = "Billed";
                    barSeriesIBBilled.LegendTitle = "Billed";
                    barSeriesIBBilled.Palette = new PaletteEntry(System.Drawing.Color.Red);

                    CategoricalAxis horizontalAxis0 = new CategoricalAxis();
                    horizontalAxis0.HorizontalLocation = Telerik.Charting.AxisHorizontalLocation.Left;
                    LinearAxis verticalAxis0 = new LinearAxis();
                    horizontalAxis0.AxisType = Telerik.Charting.AxisType.Second;

                    barSeriesIBBilled.HorizontalAxis = horizontalAxis0;
                    barSeriesIBBilled.VerticalAxis = verticalAxis0;
                    barSeriesIBBilled.CombineMode = ChartSeriesCombineMode.Stack;
                    this.radChartBilledUnbilled.Series.Add(barSeriesIBBilled);

                    BarSeries barSeriesIBUnbilled = new BarSeries("Days", "Payor");
                    barSeriesIBUnbilled.Name = "Unbilled";
                    barSeriesIBUnbilled.LegendTitle = "Unbilled";
                    barSeriesIBUnbilled.HorizontalAxis = horizontalAxis0;
                    barSeriesIBUnbilled.VerticalAxis = verticalAxis0;
                    barSeriesIBUnbilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesIBUnbilled.Palette = new PaletteEntry(System.Drawing.Color.Blue);
                    this.radChartBilledUnbilled.Series.Add(barSeriesIBUnbilled);
                }

                // Index 0 is the billed series because it was added first. Changing the add order
                // would swap the data between the series.
                BarSeries barSeriesBilled = this.radChartBilledUnbilled.GetSeries<BarSeries>(0);
                barSeriesBilled.DataPoints.Clear();
                foreach (DataRow row in dsBilling.Tables[0].Rows)
                {
                    // Each row becomes one bar segment keyed by its payor name. Convert.ToInt32
                    // rounds a fractional Quantity to the nearest even integer on a tie, so 2.5
                    // becomes 2, and it throws on DBNull. Rows repeating a name add another point
                    // under that same category.
                    barSeriesBilled.DataPoints.Add(new CategoricalDataPoint(Convert.ToInt32(row["Quantity"]), row["InsuranceName"].ToString()));
                }

                // Billed and unbilled payors come from separate tables, so a payor can appear in
                // only one of the two series.
                BarSeries barSeriesUnbilled = this.radChartBilledUnbilled.GetSeries<BarSeries>(1);
                barSeriesUnbilled.DataPoints.Clear();
                foreach (DataRow row in dsBilling.Tables[1].Rows)
                {
                    barSeriesUnbilled.DataPoints.Add(new CategoricalDataPoint(Convert.ToInt32(row["Quantity"]), row["InsuranceName"].ToString()));
                }

                #endregion

                #region dsBilling.Tables[2]

                if (this.radChartBilledAncillary.Series.Count == 0)
                {
                    // chart style
                    this.radChartBilledAncillary.ChartElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
                    this.radChartBilledAncillary.ChartElement.NumberOfColors = 2;
                    this.radChartBilledAncillary.ChartElement.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
                    this.radChartBilledAncillary.ChartElement.BackColor2 = System.Drawing.Color.White;
                    this.radChartBilledAncillary.Title = "Billed Ancillary Charge Amount by Payor";
                    this.radChartBilledAncillary.View.Margin = new Padding(5);
                    this.radChartBilledAncillary.ShowToolTip = true;
                    this.radChartBilledAncillary.ShowSmartLabels = true;
                    this.radChartBilledAncillary.ChartElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                    this.radChartBilledAncillary.ChartElement.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);

                    // create series
                    this.radChartBilledAncillary.Series.Clear();
                    // There is only one series, so a legend would add nothing.
                    this.radChartBilledAncillary.ShowLegend = false;

                    BarSeries barSeriesIBBilled = new BarSeries("Amount", "Payor");
                    barSeriesIBBilled.Name = "Billed";
                    barSeriesIBBilled.Palette = new PaletteEntry(System.Drawing.Color.Red);

                    CategoricalAxis horizontalAxis0 = new CategoricalAxis();
                    horizontalAxis0.HorizontalLocation = Telerik.Charting.AxisHorizontalLocation.Left;
                    LinearAxis verticalAxis0 = new LinearAxis();
                    horizontalAxis0.AxisType = Telerik.Charting.AxisType.Second;
                    // Formats the value axis labels as currency in the current culture, for
                    // example 1234.5 shows as $1,234.50 under en-US.
                    verticalAxis0.LabelFormat = "{0:C}";
                    // Long currency labels wrap onto several lines instead of overlapping.
                    verticalAxis0.LabelFitMode = AxisLabelFitMode.MultiLine;

                    barSeriesIBBilled.HorizontalAxis = horizontalAxis0;
                    barSeriesIBBilled.VerticalAxis = verticalAxis0;
                    // A single series has nothing to stack against, so each payor gets one plain
                    // bar.
                    barSeriesIBBilled.CombineMode = ChartSeriesCombineMode.None;
                    this.radChartBilledAncillary.Series.Add(barSeriesIBBilled);
                }

                BarSeries barSeriesAmount = this.radChartBilledAncillary.GetSeries<BarSeries>(0);
                barSeriesAmount.DataPoints.Clear();
                foreach (DataRow row in dsBilling.Tables[2].Rows)
                {
                    // Amount is read as a double so cents are kept, unlike the day counts, which
                    // are converted to integers.
                    barSeriesAmount.DataPoints.Add(new CategoricalDataPoint(Convert.ToDouble(row["Amount"]), row["InsuranceName"].ToString()));
                }

                #endregion

                #region

                // The six series below share one pair of axes. StackGroupKey decides which of them
                // sit in the same bar.
                if (this.radChartDaysSummary.Series.Count == 0)
                {
                    // chart style
                    this.radChartDaysSummary.ChartElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
                    this.radChartDaysSummary.ChartElement.NumberOfColors = 2;
                    this.radChartDaysSummary.ChartElement.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
                    this.radChartDaysSummary.ChartElement.BackColor2 = System.Drawing.Color.White;
                    this.radChartDaysSummary.Title = "Day Summary by Payor";
                    this.radChartDaysSummary.ShowToolTip = true;
                    this.radChartDaysSummary.ShowSmartLabels = true;
                    this.radChartDaysSummary.ChartElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                    this.radChartDaysSummary.ChartElement.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);

                    // create series
                    this.radChartDaysSummary.Series.Clear();
                    this.radChartDaysSummary.View.Margin = new Padding(5);
                    this.radChartDaysSummary.ShowLegend = true;

                    CategoricalAxis horizontalAxis0 = new CategoricalAxis();
                    horizontalAxis0.HorizontalLocation = Telerik.Charting.AxisHorizontalLocation.Left;
                    LinearAxis verticalAxis0 = new LinearAxis();
                    horizontalAxis0.AxisType = Telerik.Charting.AxisType.Second;

                    BarSeries barSeriesIBBilled = new BarSeries("Days", "Payor");
                    barSeriesIBBilled.Name = "In Bed/Billed";
                    barSeriesIBBilled.LegendTitle = "In Bed/Billed";
                    barSeriesIBBilled.Palette = new PaletteEntry(System.Drawing.Color.Red);
                    barSeriesIBBilled.HorizontalAxis = horizontalAxis0;
                    barSeriesIBBilled.VerticalAxis = verticalAxis0;
                    barSeriesIBBilled.CombineMode = ChartSeriesCombineMode.Stack;
                    // Series with the same key stack into one bar, so every payor shows three bars
                    // side by side: key 0 for in bed, 1 for transfer and 2 for coinsurance, each
                    // made of billed plus unbilled.
                    barSeriesIBBilled.StackGroupKey = "0";

                    BarSeries barSeriesIBUnbilled = new BarSeries("Days", "Payor");
                    barSeriesIBUnbilled.Name = "In Bed/Unbilled";
                    barSeriesIBUnbilled.LegendTitle = "In Bed/Unbilled";
                    barSeriesIBUnbilled.Palette = new PaletteEntry(System.Drawing.Color.Blue);
                    barSeriesIBUnbilled.HorizontalAxis = horizontalAxis0;
                    barSeriesIBUnbilled.VerticalAxis = verticalAxis0;
                    barSeriesIBUnbilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesIBUnbilled.StackGroupKey = "0";

                    BarSeries barSeriesTBilled = new BarSeries("Days", "Payor");
                    barSeriesTBilled.Name = "Transfer/Billed";
                    barSeriesTBilled.LegendTitle = "Transfer/Billed";
                    barSeriesTBilled.Palette = new PaletteEntry(System.Drawing.Color.Orange);
                    barSeriesTBilled.HorizontalAxis = horizontalAxis0;
                    barSeriesTBilled.VerticalAxis = verticalAxis0;
                    barSeriesTBilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesTBilled.StackGroupKey = "1";

                    BarSeries barSeriesTUnbilled = new BarSeries("Days", "Payor");
                    barSeriesTUnbilled.Name = "Transfer/Unbilled";
                    barSeriesTUnbilled.LegendTitle = "Transfer/Unbilled";
                    barSeriesTUnbilled.Palette = new PaletteEntry(System.Drawing.Color.Green);
                    barSeriesTUnbilled.HorizontalAxis = horizontalAxis0;
                    barSeriesTUnbilled.VerticalAxis = verticalAxis0;
                    barSeriesTUnbilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesTUnbilled.StackGroupKey = "1";

                    BarSeries barSeriesCBilled = new BarSeries("Days", "Payor");
                    barSeriesCBilled.Name = "Coinsurance/Billed";
                    barSeriesCBilled.LegendTitle = "Coinsurance/Billed";
                    barSeriesCBilled.Palette = new PaletteEntry(System.Drawing.Color.Yellow);
                    barSeriesCBilled.HorizontalAxis = horizontalAxis0;
                    barSeriesCBilled.VerticalAxis = verticalAxis0;
                    barSeriesCBilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesCBilled.StackGroupKey = "2";

                    BarSeries barSeriesCUnbilled = new BarSeries("Days", "Payor");
                    barSeriesCUnbilled.Name = "Coinsurance/Unbilled";
                    barSeriesCUnbilled.LegendTitle = "Coinsurance/Unbilled";
                    barSeriesCUnbilled.Palette = new PaletteEntry(System.Drawing.Color.Purple);
                    barSeriesCUnbilled.HorizontalAxis = horizontalAxis0;
                    barSeriesCUnbilled.VerticalAxis = verticalAxis0;
                    barSeriesCUnbilled.CombineMode = ChartSeriesCombineMode.Stack;
                    barSeriesCUnbilled.StackGroupKey = "2";

                    // This add order sets the indexes 0 to 5 that later calls use with GetSeries.
                    // It runs IB billed, IB unbilled, T billed, T unbilled, C billed, C unbilled.
                    this.radChartDaysSummary.Series.Add(barSeriesIBBilled);
                    this.radChartDaysSummary.Series.Add(barSeriesIBUnbilled);
                    this.radChartDaysSummary.Series.Add(barSeriesTBilled);
                    this.radChartDaysSummary.Series.Add(barSeriesTUnbilled);
                    this.radChartDaysSummary.Series.Add(barSeriesCBilled);
                    this.radChartDaysSummary.Series.Add(barSeriesCUnbilled);
                }

                // The series are fetched by position on every call, including calls after the
                // first, where the local series variables above no longer exist.
                BarSeries barSeriesIBBilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(0);
                BarSeries barSeriesIBUnbilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(1);
                BarSeries barSeriesTBilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(2);
                BarSeries barSeriesTUnbilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(3);
                BarSeries barSeriesCBilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(4);
                BarSeries barSeriesCUnbilled_Query = this.radChartDaysSummary.GetSeries<BarSeries>(5);
                barSeriesIBBilled_Query.DataPoints.Clear();
                barSeriesIBUnbilled_Query.DataPoints.Clear();
                barSeriesTBilled_Query.DataPoints.Clear();
                barSeriesTUnbilled_Query.DataPoints.Clear();
                barSeriesCBilled_Query.DataPoints.Clear();
                barSeriesCUnbilled_Query.DataPoints.Clear();

                // Collects the union of payor names from the billed and unbilled tables. Each
                // payor then gets exactly one point in every one of the six series, so all six
                // share the same categories in the same order.
                ArrayList insuranceNames = new ArrayList();
                foreach (DataRow row in dsBilling.Tables[3].Rows)
                {
                    // The check skips names already collected, so a payor listed in both tables or
                    // under several categories is added once.
                    if (!insuranceNames.Contains(row["InsuranceName"].ToString()))
                    {
                        insuranceNames.Add(row["InsuranceName"]);
                    }
                }
                foreach (DataRow row in dsBilling.Tables[4].Rows)
                {
                    if (!insuranceNames.Contains(row["InsuranceName"].ToString()))
                    {
                        insuranceNames.Add(row["InsuranceName"]);
                    }
                }
                // Sorts the names alphabetically with the default comparer, which sets the
                // left-to-right order of the payors on the axis.
                insuranceNames.Sort();
                
                for (int i = 0; i < insuranceNames.Count; i++)
                {
                    // Doubling single quotes keeps the name a valid string literal inside the
                    // Select filter. For example, O'Neil becomes O''Neil.
                    string insuranceName = Convert.ToString(insuranceNames[i]).Replace("'", "''");

                    // Counts start at zero, so a payor with no row for a category still gets a
                    // zero-height segment. Without that it would have no point, and the series
                    // would fall out of alignment.
                    int day_ib_billed  = 0;
                    int day_ib_unbilled = 0;
                    // Billed rows come from table 3. Only the first matching row's Quantity is
                    // used, so extra rows with the same name and category add nothing.
                    DataRow[] rows_ibb = dsBilling.Tables[3].Select("InsuranceName='" + insuranceName + "' AND Category='In Bed'");
                    if (rows_ibb.GetLength(0) > 0)
                    {
                        day_ib_billed = Convert.ToInt32(rows_ibb[0]["Quantity"]);
                    }
                    // The category is the original name from the list, not the escaped text used
                    // in the filter.
                    barSeriesIBBilled_Query.DataPoints.Add(new CategoricalDataPoint(day_ib_billed, insuranceNames[i]));

                    // Unbilled rows come from table 4. Example: with table 3 holding A/In Bed/5
                    // and table 4 holding B/Transfer/2, payor A gets 5 here and 0 elsewhere, and B
                    // gets 2 only in the transfer-unbilled series.
                    DataRow[] rows_ibu = dsBilling.Tables[4].Select("InsuranceName='" + insuranceName + "' AND Category='In Bed'");
                    if (rows_ibu.GetLength(0) > 0)
                    {
                        day_ib_unbilled = Convert.ToInt32(rows_ibu[0]["Quantity"]);
                    }
                    barSeriesIBUnbilled_Query.DataPoints.Add(new CategoricalDataPoint(day_ib_unbilled, insuranceNames[i]));

                    int day_t_billed = 0;
                    // Same lookup as above with Category set to Transfer. The result goes to
                    // series 2.
                    DataRow[] rows_tb = dsBilling.Tables[3].Select("InsuranceName='" + insuranceName + "' AND Category='Transfer'");
                    if (rows_tb.GetLength(0) > 0)
                    {
                        day_t_billed = Convert.ToInt32(rows_tb[0]["Quantity"]);
                    }
                    barSeriesTBilled_Query.DataPoints.Add(new CategoricalDataPoint(day_t_billed, insuranceNames[i]));

                    int day_t_unbilled = 0;
                    // Unbilled transfer days from table 4 go to series 3.
                    DataRow[] rows_tu = dsBilling.Tables[4].Select("InsuranceName='" + insuranceName + "' AND Category='Transfer'");
                    if (rows_tu.GetLength(0) > 0)
                    {
                        day_t_unbilled = Convert.ToInt32(rows_tu[0]["Quantity"]);
                    }
                    barSeriesTUnbilled_Query.DataPoints.Add(new CategoricalDataPoint(day_t_unbilled, insuranceNames[i]));

                    // setting Co-Insurance
                    int day_c_billed  = 0;
                    // Billed coinsurance days from table 3 go to series 4.
                    DataRow[] rows_cb = dsBilling.Tables[3].Select("InsuranceName='" + insuranceName + "' AND Category='Coinsurance'");
                    if (rows_cb.GetLength(0) > 0)
                    {
                        day_c_billed = Convert.ToInt32(rows_cb[0]["Quantity"]);
                    }
                    barSeriesCBilled_Query.DataPoints.Add(new CategoricalDataPoint(day_c_billed, insuranceNames[i]));

                    int day_c_unbilled = 0;
                    // Unbilled coinsurance days from table 4 go to series 5.
                    DataRow[] rows_cu = dsBilling.Tables[4].Select("InsuranceName='" + insuranceName + "' AND Category='Coinsurance'");
                    if (rows_cu.GetLength(0) > 0)
                    {
                        day_c_unbilled = Convert.ToInt32(rows_cu[0]["Quantity"]);
                    }
                    barSeriesCUnbilled_Query.DataPoints.Add(new CategoricalDataPoint(day_c_unbilled, insuranceNames[i]));
                }

                #endregion
            }
        }

        /// <summary>
        /// Setting Cancel stops the chart's context menu from opening whenever this handler is
        /// raised.
        /// </summary>
        private void radChartBilledUnbilled_ContextMenuOpening(object sender, ChartViewContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Disposes the components container before the base class cleanup, and only when called
        /// with disposing set to true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
