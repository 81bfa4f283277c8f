/*
 * Shows a resident's billing ledger as a grid with a running balance, plus buttons for payor
 * summary, payor detail and printing. Initialize reads the security and client contexts from
 * Cache, hides the panel when access is Hidden, sets the date and payor defaults and binds an
 * empty grid. Go validates the inputs, packs the filters into a one-row DataSet and asks the
 * server for the ledger. BuildDataSet then collapses the returned DetailInfo rows into a Ledger
 * table, and SetDataView computes balances and rebinds the grid. Initialize must run first,
 * because cContext, sContext and dvGridData are only set there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Billing;
using Velreto.Client.Common;
using Velreto.Client.PrintDoc;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Billing
{
	public class PanelResidentLedger : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkMultiEpisode;
		private Velreto.Client.Common.VelretoButton btnGo;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblOpeningBalance;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.Label label7;
		private Velreto.Client.Common.VelretoButton btnPayorSummary;
		private Velreto.Client.Common.DataGridViewCustom dgAR;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null until Initialize creates an empty view, then replaced by SetDataView after each
		/// fetch; printing and the sort handler both read it.
		/// </summary>
		private System.Data.DataView dvGridData = null;
		private Velreto.Client.Common.VelretoButton btnPrint;
		/// <summary>
		/// Holds the server result (DetailInfo, BalanceInfo), to which BuildDataSet adds ChargeTemp
		/// and Ledger; each Go replaces it with a fresh result.
		/// </summary>
		private System.Data.DataSet dsData;
		private Velreto.Client.Common.VelretoButton btnPayorDetailReport;

		/// <summary>
		/// The multi-episode flag (1 or 0) used by the last successful fetch, so the payor summary
		/// matches the data shown even if the checkbox changed since; 0 before any fetch.
		/// </summary>
		private int LastMultiEpisode;
		private SecurityContext sContext;
		private Velreto.Client.Common.ctlInsuranceDisplay ctrlPayor;
		private ClientContext cContext;

		public PanelResidentLedger()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The panel has no edit mode; this returns false in every case.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize()
		{

			// The contexts are re-read from the cache on every Initialize, so a change of resident
			// in the cache is picked up the next time the panel is initialized.
			this.sContext = (SecurityContext) Cache.GetCacheObject("SecurityContext");
			this.cContext = (ClientContext) Cache.GetCacheObject("ClientContext");

			lblBalance.Text = "$0.00";
			lblOpeningBalance.Text = "$0.00";
			// Returning here skips the grid, date and payor setup below, leaving the panel hidden
			// and untouched.
			if (sContext.CheckAccess("Resident Ledger", "", cContext.EpisodeID, true) == (int)SecurityContext.Access.Hidden)
			{
				this.Visible = false;
				return;
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// A view with no table binds zero rows, so the grid starts empty and Count is 0.
			dvGridData = new System.Data.DataView();

			ctrlPayor.SetRecordVisible(6, true);
			ctrlPayor.ForceSubplansVisible = true;
			// int.MinValue with DefaultToAll means no single payor; Go turns any value at or below
			// 0 into 0 before sending it.
			ctrlPayor.InsuranceID = int.MinValue;
			ctrlPayor.DefaultToAll = true;

			chkMultiEpisode.Checked = false;

			// With a known episode start, the range runs from that start to today; otherwise both
			// dates stay blank and IsValid will demand them before a fetch.
			if (!cContext.EpisodeBegin.IsNull)
			{
				dtpcBeginDate.Text = ((DateTime) cContext.EpisodeBegin).ToString("MM/dd/yyyy");
				dtpcEndDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
			} else
			{
				dtpcBeginDate.Text = "";
				dtpcEndDate.Text = "";
			}


			ResetDataGrid();
			sContext.SetPanelSecurity(this.Controls, "Resident Ledger");
			this.Visible = true;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Columns are created only on the first call, when the grid has none, so later calls just
		/// rebind to the current dvGridData.
		/// </summary>
		public void ResetDataGrid()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			dgAR.PanelName = "Resident Ledger";
			dgAR.EpisodeNumber = cContext.EpisodeNumber;
			if (dgAR.Columns.Count == 0)
			{
				//#1571 add header columns
				dgAR.RowHeadersVisible = false;
				dgAR.AutoGenerateColumns = false;
				// Sizing is off while columns are added and switched to Fill after binding; the
				// fill weights sum to 100 (5+45+10+10+5+10+15), so Description takes 45% of the
				// spare width and Balance 15%.
				dgAR.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				DataGridViewColumnCustom colEpisodeNumber = new DataGridViewColumnCustom();
				colEpisodeNumber.DataPropertyName = "EpisodeNumber";
				colEpisodeNumber.HeaderText = "Episode #";
				colEpisodeNumber.MinimumWidth = 100;
				colEpisodeNumber.FillWeight = 5;
				this.dgAR.AddGridColumn(colEpisodeNumber);
				DataGridViewColumnCustom colDescription = new DataGridViewColumnCustom();
				colDescription.DataPropertyName = "Description";
				colDescription.HeaderText = "Description";
				colDescription.MinimumWidth = 176;
				colDescription.FillWeight = 45;
				this.dgAR.AddGridColumn(colDescription);
				DataGridViewShortDateColumn colBeginDate = new DataGridViewShortDateColumn();
				colBeginDate.DataPropertyName = "BeginDate";
				colBeginDate.HeaderText = "Begin Date";
				colBeginDate.MinimumWidth = 90;
				colBeginDate.FillWeight = 10;
				this.dgAR.AddGridColumn(colBeginDate);
				DataGridViewShortDateColumn colEndDate = new DataGridViewShortDateColumn();
				colEndDate.DataPropertyName = "EndDate";
				colEndDate.HeaderText = "End Date";
				colEndDate.MinimumWidth = 90;
				colEndDate.FillWeight = 10;
				this.dgAR.AddGridColumn(colEndDate);
				DataGridViewColumnCustom colQuantity = new DataGridViewColumnCustom();
				colQuantity.DataPropertyName = "Quantity";
				colQuantity.HeaderText = "Quantity";
				colQuantity.MinimumWidth = 80;
				colQuantity.FillWeight = 5;
				this.dgAR.AddGridColumn(colQuantity);
				DataGridViewMoneyColumn colAmount = new DataGridViewMoneyColumn();
				colAmount.DataPropertyName = "Amount";
				colAmount.HeaderText = "Amount";
				colAmount.MinimumWidth = 100;
				colAmount.FillWeight = 10;
				this.dgAR.AddGridColumn(colAmount);
				DataGridViewMoneyColumn colBalance = new DataGridViewMoneyColumn();
				colBalance.DataPropertyName = "Balance";
				colBalance.HeaderText = "Balance";
				colBalance.MinimumWidth = 140;
				colBalance.FillWeight = 15;
				this.dgAR.AddGridColumn(colBalance);
			}
			// Clearing the source first makes the grid drop its old binding before the new view is
			// attached.
			dgAR.DataSource = null;
			dgAR.DataSource = dvGridData;
			dgAR.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgAR.AutoResizeColumns();
			// A row is selected only when there is at least one, since an empty view has no index
			// 0.
			if (dvGridData.Count > 0)
			{
				dgAR.SelectGridRowByIndex(0);
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelResidentLedger));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ctrlPayor = new ctlInsuranceDisplay();
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnGo = new Velreto.Client.Common.VelretoButton();
			this.chkMultiEpisode = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dgAR = new Velreto.Client.Common.DataGridViewCustom();
			this.label4 = new System.Windows.Forms.Label();
			this.lblOpeningBalance = new System.Windows.Forms.Label();
			this.lblBalance = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnPayorSummary = new Velreto.Client.Common.VelretoButton();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			this.btnPayorDetailReport = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.ctrlPayor);
			this.groupBox1.Controls.Add(this.dtpcEndDate);
			this.groupBox1.Controls.Add(this.dtpcBeginDate);
			this.groupBox1.Controls.Add(this.btnGo);
			this.groupBox1.Controls.Add(this.chkMultiEpisode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// ctrlPayor
			// 
			this.ctrlPayor.AccessibleName = "Payor";
			this.ctrlPayor.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.AllowedInsuranceIDSelections")));
			this.ctrlPayor.DefaultToAll = false;
			this.ctrlPayor.FacilityID = int.MinValue;
			this.ctrlPayor.ForceSubplansVisible = false;
			this.ctrlPayor.InsuranceID = int.MinValue;
			this.ctrlPayor.Location = new System.Drawing.Point(259, 39);
			this.ctrlPayor.Name = "ctrlPayor";
			this.ctrlPayor.PayorsDeprecated = null;
			this.ctrlPayor.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RemovedInsuranceIDs")));
			this.ctrlPayor.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlPayor.RestrictedInsuranceIDSelections")));
			this.ctrlPayor.Size = new System.Drawing.Size(285, 25);
			this.ctrlPayor.TabIndex = 2;
			// 
			// dtpcEndDate
			// 
			this.dtpcEndDate.AccessibleName = "End Date";
			this.dtpcEndDate.Location = new System.Drawing.Point(144, 40);
			this.dtpcEndDate.LowCalendar = 0;
			this.dtpcEndDate.MonthOnly = false;
			this.dtpcEndDate.Name = "dtpcEndDate";
			this.dtpcEndDate.Size = new System.Drawing.Size(96, 24);
			this.dtpcEndDate.TabIndex = 1;
			// 
			// dtpcBeginDate
			// 
			this.dtpcBeginDate.AccessibleName = "Begin Date";
			this.dtpcBeginDate.Location = new System.Drawing.Point(32, 40);
			this.dtpcBeginDate.LowCalendar = 0;
			this.dtpcBeginDate.MonthOnly = false;
			this.dtpcBeginDate.Name = "dtpcBeginDate";
			this.dtpcBeginDate.Size = new System.Drawing.Size(96, 24);
			this.dtpcBeginDate.TabIndex = 0;
			// 
			// btnGo
			// 
			this.btnGo.AccessibleName = "Go Button";
			this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGo.Icon = "go_24";
			this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGo.Location = new System.Drawing.Point(674, 33);
			this.btnGo.Name = "btnGo";
			this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
			this.btnGo.ReadOnlyDisabled = false;
			this.btnGo.Size = new System.Drawing.Size(80, 32);
			this.btnGo.TabIndex = 4;
			this.btnGo.Text = "GO";
			this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnGo.UseVisualStyleBackColor = false;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// chkMultiEpisode
			// 
			this.chkMultiEpisode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkMultiEpisode.AutoSize = true;
			this.chkMultiEpisode.Location = new System.Drawing.Point(559, 42);
			this.chkMultiEpisode.Name = "chkMultiEpisode";
			this.chkMultiEpisode.Size = new System.Drawing.Size(109, 17);
			this.chkMultiEpisode.TabIndex = 3;
			this.chkMultiEpisode.Text = "View All Episodes";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(256, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Payor";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(144, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "End Date";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Begin Date";
			// 
			// dgAR
			// 
			this.dgAR.AllowUserToAddRows = false;
			this.dgAR.AllowUserToDeleteRows = false;
			this.dgAR.AllowUserToResizeRows = false;
			this.dgAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgAR.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgAR.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgAR.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgAR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgAR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgAR.EnableHeadersVisualStyles = false;
			this.dgAR.EpisodeNumber = "";
			this.dgAR.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgAR.IsKeyStrokeEnabled = false;
			this.dgAR.KeyStrokeSearchField = "";
			this.dgAR.Location = new System.Drawing.Point(8, 120);
			this.dgAR.MultipleEpisodes = false;
			this.dgAR.MultiSelect = false;
			this.dgAR.Name = "dgAR";
			this.dgAR.PanelName = "";
			this.dgAR.ReadOnly = true;
			this.dgAR.RowHeadersVisible = false;
			this.dgAR.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgAR.RowTemplate.Height = 18;
			this.dgAR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAR.Size = new System.Drawing.Size(784, 427);
			this.dgAR.TabIndex = 1;
			this.dgAR.Sorted += new System.EventHandler(this.dgAR_Sorted);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(566, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Opening Balance:";
			// 
			// lblOpeningBalance
			// 
			this.lblOpeningBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOpeningBalance.Location = new System.Drawing.Point(664, 96);
			this.lblOpeningBalance.Name = "lblOpeningBalance";
			this.lblOpeningBalance.Size = new System.Drawing.Size(128, 16);
			this.lblOpeningBalance.TabIndex = 3;
			this.lblOpeningBalance.Text = "$0.00";
			this.lblOpeningBalance.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBalance
			// 
			this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBalance.Location = new System.Drawing.Point(664, 563);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(128, 16);
			this.lblBalance.TabIndex = 8;
			this.lblBalance.Text = "$0.00";
			this.lblBalance.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(609, 563);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(49, 13);
			this.label7.TabIndex = 7;
			this.label7.Text = "Balance:";
			// 
			// btnPayorSummary
			// 
			this.btnPayorSummary.AccessibleName = "Payor Summary Button";
			this.btnPayorSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPayorSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPayorSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPayorSummary.Icon = "";
			this.btnPayorSummary.Location = new System.Drawing.Point(8, 558);
			this.btnPayorSummary.Name = "btnPayorSummary";
			this.btnPayorSummary.ReadOnlyDisabled = false;
			this.btnPayorSummary.Size = new System.Drawing.Size(135, 23);
			this.btnPayorSummary.TabIndex = 4;
			this.btnPayorSummary.Text = "Payor Summary";
			this.btnPayorSummary.UseVisualStyleBackColor = false;
			this.btnPayorSummary.Click += new System.EventHandler(this.btnPayorSummary_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Icon = "print_24";
			this.btnPrint.Location = new System.Drawing.Point(307, 553);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.ReadOnlyDisabled = false;
			this.btnPrint.Size = new System.Drawing.Size(80, 32);
			this.btnPrint.TabIndex = 6;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPayorDetailReport
			// 
			this.btnPayorDetailReport.AccessibleName = "Payor Detail Report";
			this.btnPayorDetailReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPayorDetailReport.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPayorDetailReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPayorDetailReport.Icon = "";
			this.btnPayorDetailReport.Location = new System.Drawing.Point(149, 558);
			this.btnPayorDetailReport.Name = "btnPayorDetailReport";
			this.btnPayorDetailReport.ReadOnlyDisabled = false;
			this.btnPayorDetailReport.Size = new System.Drawing.Size(135, 23);
			this.btnPayorDetailReport.TabIndex = 5;
			this.btnPayorDetailReport.Text = "Payor Detail Report";
			this.btnPayorDetailReport.UseVisualStyleBackColor = false;
			this.btnPayorDetailReport.Click += new System.EventHandler(this.btnPayorDetailReport_Click);
			// 
			// PanelResidentLedger
			// 
			this.Controls.Add(this.btnPayorDetailReport);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnPayorSummary);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblBalance);
			this.Controls.Add(this.lblOpeningBalance);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.dgAR);
			this.Controls.Add(this.groupBox1);
			this.Name = "PanelResidentLedger";
			this.Size = new System.Drawing.Size(800, 600);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// After a sort, reselects whatever row the binding context for dvGridData now points at,
		/// so the highlight follows the current record.
		/// </summary>
		private void dgAR_Sorted(object sender, EventArgs e)
		{
			dgAR.SelectGridRowByIndex(dgAR.BindingContext[dvGridData].Position);
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			if (this.IsValid())
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// The table and column names here are what GetResidentLedger reads the filters
				// from.
				System.Data.DataSet dsFilter = new System.Data.DataSet("FetchDS");
				System.Data.DataTable dtFilter  = new System.Data.DataTable("FetchRecord");

				dtFilter.Columns.Add("EpisodeID", typeof(int));
				dtFilter.Columns.Add("StartDate", typeof(DateTime));
				dtFilter.Columns.Add("EndDate", typeof(DateTime));
				dtFilter.Columns.Add("PayorID", typeof(int));
				dtFilter.Columns.Add("MultiEpisode", typeof(int));
				dsFilter.Tables.Add(dtFilter);

				System.Data.DataRow drFilter = dsFilter.Tables["FetchRecord"].NewRow();

				drFilter["EpisodeID"] = this.cContext.EpisodeID; 
				// Safe to parse only because IsValid has checked that the begin date is filled and
				// valid.
				drFilter["StartDate"] = DateTime.Parse(dtpcBeginDate.Text);
				if (dtpcEndDate.Text.Length > 0) { drFilter["EndDate"] = DateTime.Parse(dtpcEndDate.Text); }
				else { drFilter["EndDate"] = System.DBNull.Value; }
				// Non-positive payor IDs, including the int.MinValue default, are sent as 0.
				drFilter["PayorID"] = ( ctrlPayor.InsuranceID <= 0 ? 0 : ctrlPayor.InsuranceID);
				drFilter["MultiEpisode"] = (chkMultiEpisode.Checked ? 1 : 0);
				// Saved for the Payor Summary button, which has no inputs of its own.
				LastMultiEpisode = (chkMultiEpisode.Checked ? 1 : 0);

				dsFilter.Tables["FetchRecord"].Rows.Add(drFilter);

				Server.Billing server = new Server.Billing();

				// Convert back to server time
				Client.Common.CommonFunctions.TZProcessDataSet(dsFilter, "server", "server");

				// Each request carries a key generated from the security context.
				dsData = server.GetResidentLedger(dsFilter, sContext.GenerateKey());

				// Order matters: BuildDataSet needs DetailInfo in the fresh dsData, and
				// SetDataView needs the Ledger table it adds plus BalanceInfo.
				BuildDataSet();

				SetDataView();

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Collects every problem before showing one message; for example, blank dates and
		/// EpisodeID 0 give three lines, "Begin Date required", "End Date required" and "Resident
		/// required".
		/// </summary>
		public bool IsValid()
		{
			string strMsg = "";

			if (dtpcBeginDate.Text.Length > 0)
			{
				if (!dtpcBeginDate.CheckValidDate()) { strMsg = strMsg + "Invalid Begin Date" + "\r\n"; }
			} else { strMsg = strMsg + "Begin Date required" + "\r\n"; }

			if (dtpcEndDate.Text.Length > 0)
			{
				if (!dtpcEndDate.CheckValidDate()) { strMsg = strMsg + "Invalid End Date" + "\r\n"; }
			} else { strMsg = strMsg + "End Date required" + "\r\n"; }

			if (cContext.EpisodeID == 0) { strMsg = strMsg + "Resident required" + "\r\n"; }

			if (strMsg.Length > 0) 
			{
				MessageBox.Show(strMsg);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Two passes: first merges identical detail rows into ChargeTemp, then joins consecutive
		/// per-day charges into date ranges in Ledger. It adds tables by name, so it must run once
		/// per newly fetched dsData; a second run on the same set would hit duplicate table names.
		/// </summary>
		public void BuildDataSet()
		{
			// Build upon the data.  Group the services by ServiceID and date

			int intServiceType;
			int intServiceID;
			string strEpisodeNumber;
			DateTime dtServiceDate;
			int intQuantity;
			decimal intAmount;
			decimal inUnitPrice;
			string strServiceName;

			DateTime dtBeginDate2;

			// ADDING A TEMP TABLE TO BUILD THE COLLAPSED DATA
			System.Data.DataTable dtbTemp = dsData.Tables["DetailInfo"].Clone();
			dtbTemp.TableName = "ChargeTemp";
			dsData.Tables.Add(dtbTemp);

			// Sorting on these keys puts rows that may merge next to each other; UnitPrice is
			// compared below but is not a sort key, so same-key rows whose prices alternate end up
			// in separate groups.
			DataView dvGrouping = new DataView(dsData.Tables["DetailInfo"],
				"",
				"EpisodeNumber, Type, ServiceID, ServiceDate",
				DataViewRowState.CurrentRows);

			strEpisodeNumber = "";
			intServiceType = 0;
			intServiceID = 0;
			dtServiceDate = DateTime.MinValue;
			intQuantity = 0;
			intAmount = 0;
			inUnitPrice = 0;
			strServiceName = "";

			foreach(DataRowView drv in dvGrouping)
			{
				// A row joins the current group only if episode, type, service, date and unit
				// price all match; two rows for service 10 on one date at 50.00 each become one
				// row with Amount 100 and Quantity 2.
				if ( strEpisodeNumber == drv["EpisodeNumber"].ToString() &&
					intServiceType == Convert.ToInt32(drv["Type"]) &&
					intServiceID == Convert.ToInt32(drv["ServiceID"]) &&
					DateTime.Compare(dtServiceDate ,DateTime.Parse(drv["ServiceDate"].ToString())) == 0 &&
					inUnitPrice == Convert.ToDecimal(drv["UnitPrice"]))
				{
					intAmount += Convert.ToDecimal(drv["Amount"]);
					intQuantity += Convert.ToInt32(drv["Quantity"]);
				} else 
				{
					// The group state starts with type 0, so nothing is written before the first
					// real row, and groups with a non-positive type are never written.
					if (intServiceType > 0)
					{
						// Groups that net to zero are dropped; a charge of +50 with quantity 1 and
						// its reversal of -50 with quantity -1 leave no row.
						if ( intAmount != 0 || intQuantity != 0)
						{
							DataRow drAdd = dsData.Tables["ChargeTemp"].NewRow();
							drAdd["Type"] = intServiceType;
							drAdd["ServiceDate"] = dtServiceDate;
							drAdd["ServiceID"] = intServiceID;
							drAdd["ServiceName"] = strServiceName;
							drAdd["Amount"] = intAmount;
							drAdd["Quantity"] = intQuantity;
							drAdd["EpisodeNumber"] = strEpisodeNumber;
							drAdd["UnitPrice"] = inUnitPrice;
							dsData.Tables["ChargeTemp"].Rows.Add(drAdd);
						}
					}
					intServiceType = Convert.ToInt32(drv["Type"]);
					dtServiceDate = DateTime.Parse(drv["ServiceDate"].ToString());
					intServiceID = Convert.ToInt32(drv["ServiceID"]);
					strServiceName = drv["ServiceName"].ToString();
					strEpisodeNumber = drv["EpisodeNumber"].ToString();
					intQuantity = Convert.ToInt32(drv["Quantity"]);
					intAmount = Convert.ToDecimal(drv["Amount"]);
					inUnitPrice = Convert.ToDecimal(drv["UnitPrice"]);
				}
			}
			// The loop only writes a group when the next one starts, so the last group is flushed
			// here.
			if (intServiceType > 0)
			{
				if (intAmount != 0 || intQuantity != 0)
				{
					DataRow drAdd = dsData.Tables["ChargeTemp"].NewRow();
					drAdd["Type"] = intServiceType;
					drAdd["ServiceDate"] = dtServiceDate;
					drAdd["ServiceID"] = intServiceID;
					drAdd["ServiceName"] = strServiceName;
					drAdd["Amount"] = intAmount;
					drAdd["Quantity"] = intQuantity;
					drAdd["EpisodeNumber"] = strEpisodeNumber;
					drAdd["UnitPrice"] = inUnitPrice;
					dsData.Tables["ChargeTemp"].Rows.Add(drAdd);
				}
			}

			// HERE WE GROUP BY EPISODE CONSECUTIVE + SAME + NO GAP SERVICE DATES
			// WE CANNOT GROUP BUY QUANTITIES HERE.  OTHERWISE WE COULD END UP WITH COMBINING PER DIEMS THAT HAVE A SERVICE
			// THAT IS DIFFERENT
			// THE ONLY TIME THIS WILL PROBABLY BE AN ISSUE IS WHEN WITH CHANGES IN SOC DATES
			// WE WILL WAIT FOR INSTANCES OF THIS SCENARIO TO HAPPEN!!!!!
			DataTable dtbLedger = new DataTable("Ledger");
			dtbLedger.Columns.Add(new DataColumn("EpisodeNumber", typeof(string)));
			dtbLedger.Columns.Add(new DataColumn("Description", typeof(string)));
			dtbLedger.Columns.Add(new DataColumn("BeginDate", typeof(System.DateTime)));
			dtbLedger.Columns.Add(new DataColumn("EndDate", typeof(System.DateTime)));
			dtbLedger.Columns.Add(new DataColumn("Amount", typeof(Decimal)));
			dtbLedger.Columns.Add(new DataColumn("Quantity", typeof(int)));
			dtbLedger.Columns.Add(new DataColumn("Balance", typeof(Decimal)));
			dtbLedger.Columns.Add(new DataColumn("ServiceID", typeof(int)));
			dtbLedger.Columns.Add(new DataColumn("Type", typeof(int)));

			dsData.Tables.Add(dtbLedger);

			intServiceID = 0;
			strEpisodeNumber = "";
			dtServiceDate = DateTime.MinValue;
			dtBeginDate2 = DateTime.MinValue;
			intAmount = 0;
			intQuantity = 0;
			inUnitPrice = 0;
			strServiceName = "";

			// Only type 1 rows take part in range building; sorting UnitPrice ahead of ServiceDate
			// keeps each run at one price with dates ascending.
			dvGrouping = new DataView(dsData.Tables["ChargeTemp"],
				"Type = 1",
				"EpisodeNumber, ServiceID, UnitPrice, ServiceDate",
				DataViewRowState.CurrentRows);

			foreach(DataRowView drv in dvGrouping)
			{
				// A run continues while the next date is no more than one day after the previous
				// one, within the same episode, service, price, month and year. For example, 3/30,
				// 3/31 and 4/1 give a 3/30–3/31 row and a separate 4/1 row, and 3/1 then 3/3 give
				// two rows.
				if ( DateTime.Compare((dtServiceDate.AddDays(1)), (DateTime) drv["ServiceDate"]) >= 0 &&
					strEpisodeNumber == drv["EpisodeNumber"].ToString() &&
					intServiceID == Convert.ToInt32(drv["ServiceID"]) &&
					inUnitPrice == Convert.ToDecimal(drv["UnitPrice"]) &&
					dtServiceDate.Month == ((DateTime) drv["ServiceDate"]).Month &&
					dtServiceDate.Year == ((DateTime) drv["ServiceDate"]).Year
					)
				{
					// The run's end moves forward to the latest date read, which becomes EndDate
					// when the run is written.
					dtServiceDate = DateTime.Parse(drv["ServiceDate"].ToString());
					intAmount += Convert.ToDecimal(drv["Amount"]);
					intQuantity += Convert.ToInt32(drv["Quantity"]);
				} else 
				{
					// The episode number is empty only before the first row is read, so the first
					// pass writes nothing.
					if (strEpisodeNumber.Length > 0)
					{
						// ADD IT TO THE LEDGER;
						DataRow drAdd = dsData.Tables["Ledger"].NewRow();
						drAdd["EpisodeNumber"] = strEpisodeNumber;
						drAdd["Description"] = strServiceName;
						drAdd["BeginDate"] = dtBeginDate2;
						drAdd["EndDate"] = dtServiceDate;
						drAdd["Amount"] = intAmount;
						drAdd["Quantity"] = intQuantity;
						// A placeholder; SetDataView fills in the running balance.
						drAdd["Balance"] = 0;
						drAdd["ServiceID"] = intServiceID;
						drAdd["Type"] = 1;
						dsData.Tables["Ledger"].Rows.Add(drAdd);
					}
					dtBeginDate2 = DateTime.Parse(drv["ServiceDate"].ToString());
					dtServiceDate = DateTime.Parse(drv["ServiceDate"].ToString());
					strServiceName = drv["ServiceName"].ToString();
					strEpisodeNumber = drv["EpisodeNumber"].ToString();
					intAmount = Convert.ToDecimal(drv["Amount"]);
					intQuantity = Convert.ToInt32(drv["Quantity"]);
					intServiceID = Convert.ToInt32(drv["ServiceID"]);
					inUnitPrice = Convert.ToDecimal(drv["UnitPrice"]);
				}
			}
			if (strEpisodeNumber.Length > 0)
			{
				// ADD IT TO THE LEDGER;
				DataRow drAdd = dsData.Tables["Ledger"].NewRow();
				drAdd["EpisodeNumber"] = strEpisodeNumber;
				drAdd["Description"] = strServiceName;
				drAdd["BeginDate"] = dtBeginDate2;
				drAdd["EndDate"] = dtServiceDate;
				drAdd["Amount"] = intAmount;
				drAdd["Quantity"] = intQuantity;
				drAdd["Balance"] = 0;
				drAdd["ServiceID"] = intServiceID;
				drAdd["Type"] = 1;
				dsData.Tables["Ledger"].Rows.Add(drAdd);
			}

			// NOW ADD THE CLAIM/ACB/COB/ADJUSTMENT RECORDS
			dvGrouping = new DataView(dsData.Tables["ChargeTemp"],
				"Type = 2 AND Amount <> 0",
				"",
				DataViewRowState.CurrentRows);
			foreach(DataRowView drv in dvGrouping)
			{
				DataRow drAdd = dsData.Tables["Ledger"].NewRow();
				drAdd["EpisodeNumber"] = drv["EpisodeNumber"].ToString();
				drAdd["Description"] = drv["ServiceName"].ToString();
				drAdd["BeginDate"] = DateTime.Parse(drv["ServiceDate"].ToString());
				drAdd["EndDate"] = DateTime.Parse(drv["ServiceDate"].ToString());
				drAdd["Amount"] = Convert.ToDecimal(drv["Amount"]);
				drAdd["Quantity"] = 1;
				drAdd["Balance"] = 0;
				drAdd["ServiceID"] = -1;
				drAdd["Type"] = 2;
				dsData.Tables["Ledger"].Rows.Add(drAdd);
			}
		}

		public void SetDataView()
		{
			// Sorting by BeginDate, then Type, puts type 1 charges ahead of type 2 rows on the
			// same date, and the running balance follows this order.
			dvGridData = new System.Data.DataView(dsData.Tables["Ledger"],
				"",
				"BeginDate,Type, ServiceID",
				System.Data.DataViewRowState.CurrentRows);

			decimal d_Balance;
			d_Balance = 0;

			// Expects BalanceInfo to have at least one row; its opening balance seeds the running
			// total.
			d_Balance = Convert.ToDecimal(dsData.Tables["BalanceInfo"].Rows[0]["OpeningBalance"]);
			// The "C" format uses the current culture's currency symbol and decimals.
			lblOpeningBalance.Text = d_Balance.ToString("C");

			// Type 2 amounts are subtracted and all others added, writing each result back to the
			// row. With an opening balance of 100, a 300 charge gives 400 and a following type 2
			// row of 250 gives 150.
			foreach(DataRowView drv in dvGridData)
			{
				if (Convert.ToInt32(drv["Type"]) == 2) { d_Balance = d_Balance - Convert.ToDecimal(drv["Amount"]); }
				else { d_Balance = d_Balance + Convert.ToDecimal(drv["Amount"]); }
				drv["Balance"] = d_Balance;
			}
			lblBalance.Text = d_Balance.ToString("C");
			// Rebinds the grid to the new view and selects its first row.
			ResetDataGrid();
		}


		private void btnPayorSummary_Click(object sender, System.EventArgs e)
		{
			FormPayorSummary frmPayorSum = new FormPayorSummary();
			// Uses the flag from the last Go rather than the checkbox, so it is 0 if no fetch has
			// been made.
			frmPayorSum.Initialize(LastMultiEpisode);
			frmPayorSum.StartPosition = FormStartPosition.CenterParent;
			frmPayorSum.ShowDialog(this.ParentForm);
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Opens the print preview only when the grid view has rows; the header text combines
			// the context's episode number and name with the opening balance as it is currently
			// displayed.
			if (dvGridData.Count > 0)
			{
				PrintDataGrid frmPrintGrid = new PrintDataGrid();
				frmPrintGrid.Initialize(this.dgAR, this.dvGridData, "Resident Ledger", 
					"Episode #: " + cContext.EpisodeNumber.ToString() + 
					"   Resident Name: " + cContext.LastName.ToString() + ", " + cContext.FirstName.ToString() + " " + cContext.MiddleName.ToString() +
					"  Opening Balance: " + this.lblOpeningBalance.Text,
					string.Empty);
				frmPrintGrid.Show();
				
			}
			else
			{
				MessageBox.Show("There are no rows in the grid.");
			}
		}

		private void btnPayorDetailReport_Click(object sender, System.EventArgs e)
		{
			if (!this.IsValid()) { return; }
			FormPayorDetailReport frmPayorDetail = new FormPayorDetailReport();
			int intMultiEpisode;
			intMultiEpisode = (chkMultiEpisode.Checked? 1 : 0);
			// Reads the current checkbox, payor and dates rather than the values saved at the last
			// fetch. IsValid runs first, so Convert.ToDateTime gets filled, valid date boxes.
			frmPayorDetail.Initialize(intMultiEpisode, (ctrlPayor.InsuranceID < 0 ? 0 : ctrlPayor.InsuranceID), ctrlPayor.Text, Convert.ToDateTime(dtpcBeginDate.Text), Convert.ToDateTime(dtpcEndDate.Text));
			frmPayorDetail.StartPosition = FormStartPosition.CenterParent;
			frmPayorDetail.ShowDialog(this);
		}
	}
}
