/*
 * A popup form lists charts fetched from the server in a combo box and previews the chosen one,
 * filled with sample data, inside groupBox1. Clicking Select raises ChartSelected with the
 * previewed control. SetChart builds each preview through GetChart and swaps it in through
 * ResetChartControls. Changing the combo's selection calls SetChart again, so SetChart detaches
 * that handler while it sets the selection itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Charting;

using Velreto.Client.Common;

namespace Velreto.Client.Dashboard.Admin
{
	public class frmSelectChart : clsPopupFormBase
	{
		#region Variables
		/// <summary>
		/// The control being previewed, which is what ChartSelected hands on; it stays null until
		/// SetChart builds one.
		/// </summary>
		private ChartControlBase _chart;
		/// <summary>
		/// Created on first load and cleared on every load, so reloading does not duplicate rows.
		/// </summary>
		private dsChart chartList = null;
		private DataSet sampleData = null;
		#endregion

		#region Events
		public event EventHandler<ChartingEventArgs> ChartSelected;
		#endregion

		#region Constructors
		#region Public
		public frmSelectChart(int chartId)
		{
			InitializeComponent();
			this.btnCancel.Click += new EventHandler(btnCancel_Click);

			// The list must be loaded first: SetChart reads the combo's value and GetChart looks
			// the row up in chartList.
			LoadCharts();
			this.SetChart(chartId);
		}
		#endregion
		#endregion

		#region Methods
		#region Public
		#region ResetChartControls
		/// <summary>
		/// Resets the chart control.
		/// </summary>
		private void ResetChartControls()
		{
			// Removes the previous preview, including the designer's placeholder chart, so only
			// one chart is docked in the box.
			this.groupBox1.Controls.Clear();
			this._chart.Dock = DockStyle.Fill;
			this.groupBox1.Controls.Add(_chart);
		}
		#endregion

		#region LoadCharts
		private void LoadCharts()
		{
			if (chartList == null)
				chartList = new dsChart();

			chartList.Clear();

			Velreto.Server.EMR emr = new Velreto.Server.EMR();
			DataSet dsEMRChart = emr.GetEMRChartList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			chartList.EMRChart.Merge(dsEMRChart.Tables[0]);
			// Rows with a negative RecordStatus are hidden, the rest are sorted by DisplayName,
			// and the combo's values are EMRChartID.
			DataView dvChart = new DataView(
				chartList.EMRChart,
				"RecordStatus >= 0",
				"DisplayName",
				DataViewRowState.CurrentRows);

			cboChartName.DataSource = dvChart;
			cboChartName.DisplayMember = "DisplayName";
			cboChartName.ValueMember = "EMRChartID";
		}
		#endregion

		#region SetChart
		public void SetChart(int chartId)
		{
			// With no chart requested, the chart the combo shows first is previewed.
			if (chartId == -1 && this.cboChartName.SelectedValue is int)
				chartId = (int)this.cboChartName.SelectedValue;
			else if (chartId != -1 && !chartId.Equals(this.cboChartName.SelectedValue))
			{
				// Without detaching, setting SelectedValue would re-enter SetChart through the
				// change handler; e.g. SetChart(7) while 3 is shown sets 7 quietly, then previews
				// 7 once.
				this.cboChartName.SelectedIndexChanged -= new EventHandler(cboChartName_SelectedIndexChanged);
				this.cboChartName.SelectedValue = chartId;
				this.cboChartName.SelectedIndexChanged += new EventHandler(cboChartName_SelectedIndexChanged);
			}
			// With -1 and no integer selection, as with an empty list, no preview is built and
			// _chart keeps its previous value.
			if (chartId != -1)
			{
				_chart = GetChart(chartId);
				ResetChartControls();
			}
		}
		#endregion

		#region GetChart
		public ChartControlBase GetChart(int chartId)
		{
			// chartId must exist in chartList, since only the first matching row is read.
			dsChart.EMRChartRow[] rows = chartList.EMRChart.Select("EMRChartID=" + chartId.ToString()) as dsChart.EMRChartRow[];
			ChartType chType = (ChartType)rows[0].xEMRChartTypeID;

			ChartControlBase chartControl;
			chartControl = ChartControlBase.GetChartFromRow(rows[0], true);

			// Each container type is filled differently, but every series gets sample data built
			// for its own x and y columns.
			if(chartControl is ChartContainer)
			{
				foreach (DataSource series in chartControl.Mapping.DataSources)
				{
					DataSource d = series as DataSource;
					((ChartContainer)chartControl).AddSeries(
						d.Name, d.ReportID, d.xValue, d.yValue, d.LegendText, d.Color,
						null, d.AllowDrilldown, d.SummaryFunctionType);
					((ChartContainer)chartControl).Map(d, Velreto.Client.Charting.SampleDataLibrary.GetSampleDataSet("SummaryTab1", 10, 100, d.xValue, d.yValue));
				}
			}
			else if(chartControl is GaugeContainer)
			{
				foreach (DataSource series in chartControl.Mapping.DataSources)
				{
					DataSource d = series as DataSource;
					// The field is overwritten for each series, so after the loop it holds the
					// last series' sample set.
					sampleData = Velreto.Client.Charting.SampleDataLibrary.GetSampleDataSet("SummaryTab1", 1, 100, d.xValue, d.yValue);
					((GaugeContainer)chartControl).AddSeries(
						d.Name, d.ReportID, d.xValue, d.yValue, d.LegendText, d.Color, d.Parameters,
						d.AllowDrilldown, d.SummaryFunctionType);
					((GaugeContainer)chartControl).Mapping.Map(d, sampleData, true);
				}
			}
			else if(chartControl is ListingContainer)
			{
				ListingContainer lc = (ListingContainer)chartControl;
				// Default listings take the table name from the first data source's parameters,
				// falling back to "SummaryTab1" when there are none or GetTableName throws.
				if(lc.ListType == ListingTypes.Default)
				{
					DataSource ds = lc.Mapping.DataSources[0];
					string tablename = "SummaryTab1";
					if (ds.Parameters != null)
					{
						try
						{
							tablename = ds.Parameters.GetTableName();
						}
						catch { }
					}
					DataSet dataSet = SampleDataLibrary.GetSampleDataSet(tablename, 10, 100, ds.Parameters);
					lc.Mapping.SetDataSource(ds, dataSet);
					lc.SetSeries(dataSet);
				}
				else
				{
					// Other listing types take the table name and columns from the container
					// itself.
					string tablename = lc.GetDataTableName();
					DataSet sampleData = SampleDataLibrary.GetSampleDataSet(tablename, 10, 100, lc.GetColumns());
					lc.SetSeries(sampleData);
				}
			}

			// Set on every returned control, whatever its type.
			chartControl.AdminMode = true;
			return chartControl;
		}
		#endregion
		#endregion

		#region Events
		#region cboChartName_SelectedIndexChanged
		private void cboChartName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// While the combo is being bound, SelectedValue can be a DataRowView instead of an ID;
			// those changes are ignored.
			if (!(((ComboBox)sender).SelectedValue is DataRowView))
			{
				int chartId = (int)((ComboBox)sender).SelectedValue;
				SetChart(chartId);
				mblnHasValueChanged = true;
			}
		}
		#endregion
		#region btnSelectChart_Click
		/// <summary>
		/// Handlers receive whatever is currently previewed; the base save handling runs afterwards
		/// whether or not anyone subscribed.
		/// </summary>
		private void btnSelectChart_Click(object sender, EventArgs e)
		{
			if (ChartSelected != null)
				ChartSelected(this, new ChartingEventArgs(this._chart));

			base.btnSave_Click(sender, e);
		}
		#endregion
		#region InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cboChartName = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chart = new Velreto.Client.Charting.ChartControlBase();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSelectChart = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Chart Name:";
			// 
			// cboChartName
			// 
			this.cboChartName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChartName.FormattingEnabled = true;
			this.cboChartName.Location = new System.Drawing.Point(16, 41);
			this.cboChartName.Name = "cboChartName";
			this.cboChartName.Size = new System.Drawing.Size(274, 21);
			this.cboChartName.TabIndex = 1;
			this.cboChartName.SelectedIndexChanged += new System.EventHandler(this.cboChartName_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chart);
			this.groupBox1.Location = new System.Drawing.Point(16, 69);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 307);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Preview";
			// 
			// chart
			// 
			this.chart.AdminMode = false;
			this.chart.AllowDrilldown = true;
			this.chart.Description = null;
			this.chart.DisplayName = null;
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.Filter = "";
			this.chart.ID = 0;
			this.chart.IsDrilling = false;
			this.chart.IsSampleData = false;
			this.chart.Location = new System.Drawing.Point(3, 16);
			this.chart.Name = "chart";
			this.chart.RecordStatus = 0;
			this.chart.Size = new System.Drawing.Size(338, 288);
			this.chart.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(287, 386);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnSelectChart
			// 
			this.btnSelectChart.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelectChart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelectChart.Icon = "go_24";
			this.btnSelectChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectChart.Location = new System.Drawing.Point(201, 386);
			this.btnSelectChart.Name = "btnSelectChart";
			this.btnSelectChart.Size = new System.Drawing.Size(80, 32);
			this.btnSelectChart.TabIndex = 11;
			this.btnSelectChart.Text = "Select";
			this.btnSelectChart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSelectChart.UseVisualStyleBackColor = false;
			this.btnSelectChart.Click += new System.EventHandler(this.btnSelectChart_Click);
			// 
			// frmSelectChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(379, 430);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSelectChart);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cboChartName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmSelectChart";
			this.Text = "Select Chart";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
		#endregion

		#region Fields

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private ComboBox cboChartName;
		private GroupBox groupBox1;
		private ChartControlBase chart;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSelectChart;
		#endregion
	}

	/// <summary>
	/// Carries the chosen chart control to ChartSelected handlers; the chart is read-only after
	/// construction.
	/// </summary>
	public class ChartingEventArgs : EventArgs
	{
		private ChartControlBase _chart;

		#region Public Properties
		public ChartControlBase Chart
		{
			get { return this._chart; }
		}
		#endregion

		#region Constructor
		public ChartingEventArgs(ChartControlBase chart)
		{
			this._chart = chart;
		}
		#endregion

	}

}
