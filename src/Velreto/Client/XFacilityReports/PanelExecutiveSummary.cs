using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace Velreto.Client.XFacilityReports
{
    /// <summary>
    /// Executive compare: one line per loaded facility with its census, AR balance and payments,
    /// and the same figures as columns side by side.
    /// </summary>
    public partial class PanelExecutiveSummary : CustomUserControl
    {
        public PanelExecutiveSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// htExecutive holds, per facility ID, its census DataSet under ID + "A" (first table:
        /// Quantity per payor) and its AR DataSet under ID + "B" (third table: aging Amount, fourth:
        /// payment Amount). Facility names come from dsFacility.Tables[2] (FacilityID,
        /// FacilityName); facilities without loaded results are left out.
        /// </summary>
        public void Initialize(Hashtable htExecutive, DataSet dsFacility)
        {
            DataTable dtCompare = new DataTable("ExecutiveCompare");
            dtCompare.Columns.Add("Facility", typeof(string));
            dtCompare.Columns.Add("Census", typeof(int));
            dtCompare.Columns.Add("AR Balance", typeof(decimal));
            dtCompare.Columns.Add("Payments", typeof(decimal));

            BarSeries barSeriesAR = new BarSeries("Amount", "Facility");
            barSeriesAR.Name = "AR Balance";
            barSeriesAR.LegendTitle = "AR Balance";
            barSeriesAR.Palette = new PaletteEntry(System.Drawing.Color.Red);
            BarSeries barSeriesPayments = new BarSeries("Amount", "Facility");
            barSeriesPayments.Name = "Payments";
            barSeriesPayments.LegendTitle = "Payments";
            barSeriesPayments.Palette = new PaletteEntry(System.Drawing.Color.Blue);
            LinearAxis verticalAxis0 = new LinearAxis();
            verticalAxis0.LabelFormat = "{0:C0}";
            barSeriesAR.VerticalAxis = verticalAxis0;
            barSeriesPayments.VerticalAxis = verticalAxis0;

            foreach (DataRow facility in dsFacility.Tables[2].Rows)
            {
                string id = facility["FacilityID"].ToString();
                DataSet dsCensus = (DataSet)htExecutive[id + "A"];
                DataSet dsAR = (DataSet)htExecutive[id + "B"];
                if (dsCensus == null && dsAR == null) { continue; }

                int census = 0;
                decimal balance = 0;
                decimal payments = 0;
                if (dsCensus != null && dsCensus.Tables.Count > 0)
                {
                    foreach (DataRow row in dsCensus.Tables[0].Rows) { census = census + Convert.ToInt32(row["Quantity"]); }
                }
                if (dsAR != null && dsAR.Tables.Count > 3)
                {
                    foreach (DataRow row in dsAR.Tables[2].Rows) { balance = balance + Convert.ToDecimal(row["Amount"]); }
                    foreach (DataRow row in dsAR.Tables[3].Rows) { payments = payments + Convert.ToDecimal(row["Amount"]); }
                }

                string name = facility["FacilityName"].ToString();
                dtCompare.Rows.Add(name, census, balance, payments);
                barSeriesAR.DataPoints.Add(new CategoricalDataPoint(Convert.ToDouble(balance), name));
                barSeriesPayments.DataPoints.Add(new CategoricalDataPoint(Convert.ToDouble(payments), name));
            }

            this.radChartCompare.Series.Clear();
            this.radChartCompare.Title = "AR Balance and Payments by Facility";
            this.radChartCompare.ShowLegend = true;
            this.radChartCompare.Series.Add(barSeriesAR);
            this.radChartCompare.Series.Add(barSeriesPayments);

            this.dgvCompare.DataSource = dtCompare;
        }
    }
}
