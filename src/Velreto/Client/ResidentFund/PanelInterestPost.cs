/*
 * Previews a resident fund interest batch as a Crystal report and posts it. The batch-ID
 * constructor loads the batch from the server and has the server derive report data from it. It
 * then fills the header formula fields from the first FundInterestBatch row and shows the report;
 * the parameterless constructor only lays out controls. Post reloads and posts the batch, and on
 * success swaps in a finish panel that reuses the same report. Cancel swaps the interest
 * processing panel back into PanelList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund {
	/// <summary>
	/// Summary description for PanelInterestPost.
	/// </summary>
	public class PanelInterestPost : CustomUserControl {
		private VelretoButton btnPost;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Kept so Post can reload the same batch from the server.
		/// </summary>
		private int FundInterestBatchID;
		private PanelInterestProcessing pnlInterest;
		private Velreto.Server.ResidentFund r;
		private DataSet ds;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		/// <summary>
		/// Nothing in this class sets it true, so CheckEditMode returns false.
		/// </summary>
		private bool editmode = false;
		/// <summary>
		/// Built once in the constructor and handed to the finish panel after a successful post.
		/// </summary>
		private RptResidentFundInterest objReport;

		/// <summary>
		/// Loads no batch, so the viewer stays empty.
		/// </summary>
		public PanelInterestPost() {
			InitializeComponent();
		}

		public PanelInterestPost(int FundInterestBatchID,PanelInterestProcessing pnlInterest) {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
	
			// The server is called twice: first for the batch rows, then with those rows for the
			// report data. FundInterestBatch needs a row whose PostDate, StartDate and EndDate
			// hold dates, or the casts throw.
			Cursor.Current = Cursors.WaitCursor;
			this.FundInterestBatchID = FundInterestBatchID;
			this.pnlInterest = pnlInterest;
			r = new Velreto.Server.ResidentFund();
			ds = r.GetResidentFund_InterestBatch(this.FundInterestBatchID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			objReport = new RptResidentFundInterest();
			DataSet ds_temp = r.GetResidentFundInterestReport(ds,((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			objReport.SetDataSource(ds_temp);
			// Formula texts below are quoted literals with single quotes doubled, so A'B becomes
			// 'A''B'. The date range reads as start-end, both in MM/dd/yyyy.
			DataRow dr = ds.Tables["FundInterestBatch"].Rows[0];
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = 
				"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldNumber"]).DataSource).Text =
				"'FIN453'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text =
				"'Interest Applied Batch'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
				"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFundType"]).DataSource).Text =
				"'" + dr["FundDesc"].ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldInterestType"]).DataSource).Text =
				"'" + dr["InterestDesc"].ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldPostDate"]).DataSource).Text =
				"'" + ((DateTime)dr["PostDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldDateRange"]).DataSource).Text =
				"'" + ((DateTime)dr["StartDate"]).ToString("MM/dd/yyyy") + "-" + ((DateTime)dr["EndDate"]).ToString("MM/dd/yyyy") + "'";
			// Type 1 stores a fraction that is scaled to a percentage, so 0.5 becomes "50"; other
			// types are shown as stored. The unboxing cast needs InterestType to be an Int32
			// column.
			string strInterestRatePercent;
			if ((int)dr["InterestType"] == 1)
			{
				strInterestRatePercent = (Convert.ToDouble(dr["Amount"]) * 100).ToString();
			}
			else
			{
				strInterestRatePercent = dr["Amount"].ToString();
			}
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldAmount"]).DataSource).Text =
				"'" + strInterestRatePercent + "'";
			viewer.ReportSource = objReport;
			Cursor.Current = Cursors.Default;
		}

		public bool CheckEditMode()
		{
			return editmode;
		}


		#region Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPost.Icon = "go_24";
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 564);
			this.btnPost.Name = "btnPost";
			this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnPost.ReadOnlyDisabled = true;
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 1;
			this.btnPost.Text = "Post";
			this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 564);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// viewer
			// 
			this.viewer.ActiveViewIndex = -1;
			this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
			this.viewer.EnableDrillDown = false;
			this.viewer.Location = new System.Drawing.Point(8, 8);
			this.viewer.Name = "viewer";
			this.viewer.ShowCloseButton = false;
			this.viewer.ShowGroupTreeButton = false;
			this.viewer.ShowParameterPanelButton = false;
			this.viewer.ShowRefreshButton = false;
			this.viewer.Size = new System.Drawing.Size(784, 550);
			this.viewer.TabIndex = 3;
			this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// PanelInterestPost
			// 
			this.Controls.Add(this.viewer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Name = "PanelInterestPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns false and hides the panel when the user has no access, so the caller can tell
		/// the panel was not shown. Otherwise it shows the panel, applies panel security and
		/// returns true.
		/// </summary>
		public bool Initialize()
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Resident Fund Interest Post", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Resident Fund Interest Post");
			return true;
		}

		/// <summary>
		/// Drops the first PanelList entry and puts the processing panel in its place. It then
		/// hides this panel and shows and re-initializes the processing panel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0) {
				((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}
			((ArrayList)Cache.GetCacheObject("PanelList")).Add(pnlInterest);
			this.Visible = false;
			pnlInterest.Visible = true;
			pnlInterest.Initialize();
		}

		/// <summary>
		/// Reloads the batch into ds before posting. The result code picks the outcome: 0 opens the
		/// finish panel, -1 means nothing to post, and any other value is a general failure.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e) {
			r = new Velreto.Server.ResidentFund();
			ds = r.GetResidentFund_InterestBatch(FundInterestBatchID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			int result = r.SetResidentFund_InterestPost(ds,((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			if (result == 0) {
				// The finish panel is initialized, set to fill this panel's parent and made
				// PanelList's current entry before this panel is hidden.
				PanelInterestPostFinish objNew = new PanelInterestPostFinish(objReport,ds);
				objNew.Initialize();
				objNew.Parent = Parent;
				objNew.Dock = DockStyle.Fill;
				if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0) {
					((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
				}
				((ArrayList)Cache.GetCacheObject("PanelList")).Add(objNew);
				Visible = false;
				objNew.Visible = true;
			} else if (result == -1) {
				MessageBox.Show("No interest found to post.","Error: Resident Fund Interest Post");
			} else {
				MessageBox.Show("There was a problem posting the selected batch.","Error: Resident Fund Interest Post");
			}
		}
	}
}
