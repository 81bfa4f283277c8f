using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace Velreto.Client.XFacilityReports
{
    /// <summary>
    /// Census of one facility as of a date: residents by payor as columns and as a list, with the
    /// total. It is shown by the financial dashboard's Census page and by the executive
    /// dashboard's Census section, from RptExecutiveDashboardCensus_Select.
    /// </summary>
    public partial class PanelCensusSummaryNew : CustomUserControl
    {
        public PanelCensusSummaryNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows dsCensus, whose first table holds InsuranceName and Quantity (residents) per
        /// payor. A null dataset leaves the panel as it was, like the other summary panels.
        /// </summary>
        public void Initialize(DataSet dsCensus)
        {
            if (dsCensus == null) { return; }

            if (this.radChartCensus.Series.Count == 0)
            {
                this.radChartCensus.ChartElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
                this.radChartCensus.ChartElement.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
                this.radChartCensus.ChartElement.BackColor2 = System.Drawing.Color.White;
                this.radChartCensus.ChartElement.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
                this.radChartCensus.Title = "Census by Payor";
                this.radChartCensus.View.Margin = new Padding(5);
                this.radChartCensus.ShowSmartLabels = true;

                BarSeries barSeriesCensus = new BarSeries("Residents", "Payor");
                barSeriesCensus.Name = "Census";
                barSeriesCensus.LegendTitle = "Census";
                barSeriesCensus.Palette = new PaletteEntry(System.Drawing.Color.SteelBlue);
                barSeriesCensus.HorizontalAxis = new CategoricalAxis();
                barSeriesCensus.VerticalAxis = new LinearAxis();
                this.radChartCensus.Series.Add(barSeriesCensus);
            }

            BarSeries series = this.radChartCensus.GetSeries<BarSeries>(0);
            series.DataPoints.Clear();
            int total = 0;
            foreach (DataRow row in dsCensus.Tables[0].Rows)
            {
                series.DataPoints.Add(new CategoricalDataPoint(Convert.ToInt32(row["Quantity"]), row["InsuranceName"].ToString()));
                total = total + Convert.ToInt32(row["Quantity"]);
            }

            this.dgvCensus.DataSource = dsCensus.Tables[0].DefaultView;
            if (this.dgvCensus.Columns.Contains("FacilityID")) { this.dgvCensus.Columns["FacilityID"].Visible = false; }
            this.lblTotal.Text = "Total census: " + total.ToString();
        }
    }
}
