/*
 * Initialize builds a one-row "FetchRecord" request and sends it to the server's resident ledger
 * call. The row holds the cached client context's episode plus the payor, the dates and the
 * episode scope. The returned DataSet's DetailInfo table is bound to a read-only grid, and the
 * title and footnote are set from the arguments. Initialize must be called before the form is
 * shown, or the grid stays empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using BillingMgr = Velreto.Server.Billing;


namespace Velreto.Client.Billing
{
	/// <summary>
	/// The resident ledger's payor detail: every charge, payment and adjustment of one payor
	/// between two dates, for the current episode or all the resident's episodes.
	/// </summary>
	public class FormPayorDetailReport : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private Common.VelretoButton btnClose;
		private DataGridCustom dgDetail;
		private DataSet dsDetail;
		private Label lblDesc;

		public FormPayorDetailReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fetches the ledger detail of the payor the ledger screen has chosen and shows it.
		/// </summary>
		/// <param name="MultiEpisode">1 to include all episodes of the resident, otherwise only the current episode.</param>
		/// <param name="PayorID">The payor (0 for every payor).</param>
		/// <param name="PayorName">The payor's name, shown in the title.</param>
		/// <param name="BeginDate">First date of the detail.</param>
		/// <param name="EndDate">Last date of the detail.</param>
		public void Initialize(int MultiEpisode, int PayorID, string PayorName, DateTime BeginDate, DateTime EndDate)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The same "FetchRecord" request the ledger screen sends.
			DataSet dsFetch = new DataSet("FetchDS");
			DataTable dt = new DataTable("FetchRecord");
			dt.Columns.Add("EpisodeID", typeof(int));
			dt.Columns.Add("StartDate", typeof(DateTime));
			dt.Columns.Add("EndDate", typeof(DateTime));
			dt.Columns.Add("PayorID", typeof(int));
			dt.Columns.Add("MultiEpisode", typeof(int));
			dsFetch.Tables.Add(dt);
			ClientContext contx = ((ClientContext)Cache.GetCacheObject("ClientContext"));
			// Values are given in the order the columns were added. The episode always comes from
			// the cached context, not from the caller.
			dt.Rows.Add(contx.EpisodeID, BeginDate, EndDate, PayorID, MultiEpisode);

			BillingMgr mgr = new BillingMgr();
			dsDetail = mgr.GetResidentLedger(dsFetch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.Text = "Payor Detail - " + PayorName + " " + BeginDate.ToString("MM/dd/yyyy") + " to " + EndDate.ToString("MM/dd/yyyy");
			dgDetail.PanelName = "Resident Ledger";
			dgDetail.EpisodeNumber = contx.EpisodeNumber;
			// The style is built only when the grid has none, so calling Initialize again does not
			// add duplicate styles. Its MappingName must equal the bound table's name,
			// "DetailInfo", for these columns to apply.
			if (dgDetail.TableStyles.Count == 0)
			{
				DataGridTableStyle ts = new DataGridTableStyle();
				ts.RowHeadersVisible = false;
				ts.MappingName = "DetailInfo";
				AddColumn(ts, new DataGridTextBoxColumnCustom(), "EpisodeNumber", "Episode", 70);
				AddColumn(ts, new DataGridTextBoxColumnCustom(), "ServiceDate", "Date", 90);
				AddColumn(ts, new DataGridTextBoxColumnCustom(), "ServiceName", "Description", 300);
				AddColumn(ts, new DataGridTextBoxColumnCustom(), "Quantity", "Qty", 60);
				AddColumn(ts, new DataGridMoneyColumn(), "Amount", "Amount", 160);
				dgDetail.TableStyles.Add(ts);
			}
			// Clearing the source first makes the grid drop any earlier binding before the new
			// table is attached.
			dgDetail.DataSource = null;
			dgDetail.DataSource = dsDetail.Tables["DetailInfo"];

			if (MultiEpisode == 1)
				lblDesc.Text = "* Includes all episodes for the selected resident";
			else
				lblDesc.Text = "* Only includes the selected episode";
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Columns appear in the order they are added, each bound by mapping to the data column of
		/// that name.
		/// </summary>
		private static void AddColumn(DataGridTableStyle ts, DataGridColumnStyle cs, string mapping, string header, int width)
		{
			cs.MappingName = mapping;
			cs.HeaderText = header;
			cs.Width = width;
			ts.GridColumnStyles.Add(cs);
		}

		protected override void Dispose(bool disposing)
		{
			// Nothing here creates components, so in practice only the base disposal runs.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgDetail = new Velreto.Client.Common.DataGridCustom();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.lblDesc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.SuspendLayout();
			this.dgDetail.BackgroundColor = System.Drawing.Color.White;
			this.dgDetail.CaptionVisible = false;
			this.dgDetail.Location = new System.Drawing.Point(8, 8);
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.RowHeadersVisible = false;
			this.dgDetail.Size = new System.Drawing.Size(680, 336);
			this.dgDetail.TabIndex = 0;
			this.btnClose.Icon = "exit_24";
			this.btnClose.Location = new System.Drawing.Point(608, 350);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.lblDesc.Location = new System.Drawing.Point(8, 352);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(488, 16);
			this.lblDesc.TabIndex = 2;
			this.ClientSize = new System.Drawing.Size(696, 390);
			this.ControlBox = false;
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.dgDetail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "FormPayorDetailReport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Payor Detail";
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.ResumeLayout(false);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
