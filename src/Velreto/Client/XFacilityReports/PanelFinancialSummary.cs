/*
 * Fills the five charts that InitializeComponent lays out, using one DataSet passed to Initialize.
 * Tables 0 and 1 become two pie charts of per-payor quantity shares. Table 2 feeds both a
 * per-payor aging chart and a combined aging chart, and table 3 feeds a payments-by-payor chart.
 * The constructor must run before Initialize, because Initialize looks up the charts and their
 * "Default" series by name. A null DataSet leaves every chart unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.XFacilityReports
{
    public partial class PanelFinancialSummary : UserControl
    {
        /// <summary>
        /// InitializeComponent builds a four-row table with each row at 25% height: the two pies
        /// side by side in a group box, then the three bar charts beneath them.
        /// </summary>
        public PanelFinancialSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects at least four tables. Tables 0 and 1 need Quantity and InsuranceName, table 2
        /// needs InsuranceName, Age and Amount, and table 3 needs InsuranceName and Amount. Nothing
        /// checks for these, so a missing table or column throws partway through, and any charts
        /// already filled keep their new data.
        /// </summary>
        public void Initialize(DataSet dsFinancial)
        {
            #region Generate Chart 1
            if (dsFinancial != null)
            {
                decimal billedCounts = 0;
                // Each Quantity is turned into text and then parsed with Convert.ToInt32, so it
                // must be a whole number within int range. A fractional value, or a DBNull that
                // becomes an empty string, throws FormatException. The running total is a decimal,
                // so the later division is decimal division rather than integer division.
                foreach (DataRow itm in dsFinancial.Tables[0].Rows)
                {
                    billedCounts = billedCounts + Convert.ToInt32(itm["Quantity"].ToString());
                }

                // A zero total covers both an empty table and all-zero quantities, and this check
                // keeps the percentage step from dividing by zero.
                if (billedCounts > 0)
                {
                    int counter = 0;
                    decimal[] value = new decimal[dsFinancial.Tables[0].Rows.Count];
                    List<string> legend = new List<string>();
                    foreach (DataRow itm in dsFinancial.Tables[0].Rows)
                    {
                        // Each row's share of the total is scaled to 0–100. For example,
                        // quantities 3 and 1 give a total of 4, so the values are 75 and 25.
                        value[counter] = ((Convert.ToDecimal(itm["Quantity"])/billedCounts)*100);
                        legend.Add(itm["InsuranceName"].ToString());
                        counter = counter + 1;
                    }

                    // Binds one Y value per row in row order, so point i lines up with legend
                    // entry i in the loop below.
                    this.chtBilledCounts.Series["Default"].Points.DataBindY(value);

                    counter = 0;
                    // Sets the legend text of each point by position, using the payor name
                    // collected from the same row.
                    foreach (string name in legend)
                    {
                        (this.chtBilledCounts.Series["Default"].Points[counter]).LegendText = name;
                        counter = counter + 1;
                    }
                }
                else
                {
                    // With no quantities, the old slices are removed so the pie shows empty rather
                    // than stale data. Invalidate asks the control to repaint.
                    this.chtBilledCounts.Series["Default"].Points.Clear();
                    this.chtBilledCounts.Invalidate();
                }
                #endregion

                #region Generate Chart 2
                // Repeats the chart 1 steps on table 1 for the unbilled pie, with the same integer
                // parsing rule and the same zero-total guard.
                decimal unbilledCounts = 0;
                foreach (DataRow itm in dsFinancial.Tables[1].Rows)
                {
                    unbilledCounts = unbilledCounts + Convert.ToInt32(itm["Quantity"].ToString());
                }

                if (unbilledCounts > 0)
                {
                    int counter = 0;
                    decimal[] value = new decimal[dsFinancial.Tables[1].Rows.Count];
                    List<string> legend = new List<string>();
                    foreach (DataRow itm in dsFinancial.Tables[1].Rows)
                    {
                        value[counter] = ((Convert.ToDecimal(itm["Quantity"]) / unbilledCounts) * 100);
                        legend.Add(itm["InsuranceName"].ToString());
                        counter = counter + 1;
                    }

                    this.chtUnbilledCount.Series["Default"].Points.DataBindY(value);

                    counter = 0;
                    foreach (string name in legend)
                    {
                        (this.chtUnbilledCount.Series["Default"].Points[counter]).LegendText = name;
                        counter = counter + 1;
                    }
                }
                else
                {
                    this.chtUnbilledCount.Series["Default"].Points.Clear();
                    this.chtUnbilledCount.Invalidate();
                }
                #endregion

                #region Generate Chart 3
                // Series.Clear also removes the "Series1" and "Series2" series set up in
                // InitializeComponent. It runs before the row check, so an empty table 2 leaves
                // this chart with no series at all.
                this.chtPayorAging.ResetAutoValues();
                this.chtPayorAging.Series.Clear();
                this.chtPayorAging.Invalidate();

                if (dsFinancial.Tables[2].Rows.Count > 0)
                {
                    // The six payor series are always created in this order, so the legend order
                    // does not depend on the data. A payor with no rows still gets an empty
                    // series.
                    Dundas.Charting.WinControl.Series medicare_a_series = new Dundas.Charting.WinControl.Series();
                    medicare_a_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    medicare_a_series.Name = "Medicare A";
                    medicare_a_series.ShadowOffset = 2;
                    medicare_a_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    medicare_a_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(medicare_a_series);

                    Dundas.Charting.WinControl.Series medicare_b_series = new Dundas.Charting.WinControl.Series();
                    medicare_b_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    medicare_b_series.Name = "Medicare B";
                    medicare_b_series.ShadowOffset = 2;
                    medicare_b_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    medicare_b_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(medicare_b_series);

                    Dundas.Charting.WinControl.Series medicaid_series = new Dundas.Charting.WinControl.Series();
                    medicaid_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    medicaid_series.Name = "Medicaid";
                    medicaid_series.ShadowOffset = 2;
                    medicaid_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    medicaid_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(medicaid_series);

                    Dundas.Charting.WinControl.Series medicaidpending_series = new Dundas.Charting.WinControl.Series();
                    medicaidpending_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    medicaidpending_series.Name = "Medicaid Pending";
                    medicaidpending_series.ShadowOffset = 2;
                    medicaidpending_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    medicaidpending_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(medicaidpending_series);

                    Dundas.Charting.WinControl.Series private_series = new Dundas.Charting.WinControl.Series();
                    private_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    private_series.Name = "Private";
                    private_series.ShadowOffset = 2;
                    private_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    private_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(private_series);

                    Dundas.Charting.WinControl.Series other_series = new Dundas.Charting.WinControl.Series();
                    other_series.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                    other_series.Name = "Other/Third Party";
                    other_series.ShadowOffset = 2;
                    other_series.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    other_series.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Int32;
                    this.chtPayorAging.Series.Add(other_series);

                    foreach (DataRow itm in dsFinancial.Tables[2].Rows)
                    {
                        // Rows are routed by an exact string match on InsuranceName. A name that
                        // matches no case, including one that differs only in letter case or
                        // spacing, is dropped from this chart, but it still appears in chart 4.
                        // Each case looks its series up by the same name it was added under, so
                        // the names here and above must stay identical.
                        switch (itm["InsuranceName"].ToString())
                        {
                            case "Medicare A":
                                // Age becomes X and Amount becomes Y. For example, a "Medicare A"
                                // row with Age 30 and Amount 1200 adds the point (30, 1200) to the
                                // Medicare A series.
                                Dundas.Charting.WinControl.DataPoint medicarea_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Medicare A"]);
                                medicarea_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Medicare A"].Points.Add(medicarea_point);
                                break;

                            case "Medicare B":
                                Dundas.Charting.WinControl.DataPoint medicareb_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Medicare B"]);
                                medicareb_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Medicare B"].Points.Add(medicareb_point);
                                break;

                            case "Medicaid":
                                Dundas.Charting.WinControl.DataPoint medicaid_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Medicaid"]);
                                medicaid_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Medicaid"].Points.Add(medicaid_point);
                                break;

                            case "Medicaid Pending":
                                Dundas.Charting.WinControl.DataPoint medicaidpending_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Medicaid Pending"]);
                                medicaidpending_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Medicaid Pending"].Points.Add(medicaidpending_point);
                                break;

                            case "Private":
                                Dundas.Charting.WinControl.DataPoint private_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Private"]);
                                private_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Private"].Points.Add(private_point);
                                break;

                            case "Other/Third Party":
                                Dundas.Charting.WinControl.DataPoint other_point = new Dundas.Charting.WinControl.DataPoint(this.chtPayorAging.Series["Other/Third Party"]);
                                other_point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                                this.chtPayorAging.Series["Other/Third Party"].Points.Add(other_point);
                                break;
                        }
                    }

                   
                }
                #endregion

                #region Generate Chart 4
                // Clears the previous points first, so calling Initialize again replaces the data
                // instead of adding to it.
                this.chtTotalAging.Series["Default"].Points.Clear();
                this.chtTotalAging.Invalidate();

                // Every row of table 2 becomes its own point, whatever its payor. Nothing is
                // summed here, so two payors with the same Age produce two separate points at that
                // X value.
                foreach (DataRow itm in dsFinancial.Tables[2].Rows)
                {
                    Dundas.Charting.WinControl.DataPoint point = new Dundas.Charting.WinControl.DataPoint(this.chtTotalAging.Series["Default"]);
                    point.SetValueXY(itm["Age"], new object[] { itm["Amount"] });
                    this.chtTotalAging.Series["Default"].Points.Add(point);
                }
                #endregion

                #region Generate Chart 5
                // Clears the previous points before refilling, just as chart 4 does.
                this.chtTotalPayments.Series["Default"].Points.Clear();
                this.chtTotalPayments.Invalidate();

                // Adds one point per row of table 3, with the payor name text as X and Amount as
                // Y. Rows with the same name are added separately and are not merged.
                foreach (DataRow itm in dsFinancial.Tables[3].Rows)
                {
                    Dundas.Charting.WinControl.DataPoint point = new Dundas.Charting.WinControl.DataPoint(this.chtTotalPayments.Series["Default"]);
                    point.SetValueXY(itm["InsuranceName"], new object[] { itm["Amount"] });
                    this.chtTotalPayments.Series["Default"].Points.Add(point);
                }
                #endregion
            }
        }
    }
}
