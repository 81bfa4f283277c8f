using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

//
// PanelManualAdjustmentPost
//
// Third step of Manual Adjustments: the totals entered for the batch against the adjustments entered
// (count, amount) and the batch report. Post is allowed only when they agree; it posts the batch and shows
// PanelManualAdjustmentFinish. Back returns to the adjustments, Cancel to the batches.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Post step of a manual adjustment batch.
	/// </summary>
	public class PanelManualAdjustmentPost : CustomUserControl
	{
		/// <summary>
		/// Public because the finish panel reaches the batches through it.
		/// </summary>
		public PanelManualAdjustmentEntry ParentPanel;
		private int BatchID;
		private int BatchType;
		private DataSet dsDetail;
		private ReportClass objEditReport;
		private System.Windows.Forms.Label[,] lblTotals = new System.Windows.Forms.Label[2, 3];
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnBack;
		private VelretoButton btnCancel;
		private VelretoButton btnPost;
		private System.ComponentModel.Container components = null;

		public PanelManualAdjustmentPost()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int BatchID, PanelManualAdjustmentEntry ParentPanel, int BatchType)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Manual Adjustment Post", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.BatchType = BatchType;
			this.Parent.Text = "Adjustment Post";
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.GetManualAdjustmentDetail(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Row 0 adjustments, 1 amount; column 0 entered for the batch, 1 the adjustments, 2 the difference.
			DataRow drBatch = this.dsDetail.Tables["ManualAdjustmentBatch"].Rows[0];
			decimal[,] totals = new decimal[2, 3];
			totals[0, 0] = (int)drBatch["TotalAdjustments"];
			totals[1, 0] = Convert.ToDecimal(drBatch["TotalAmount"]);
			foreach (DataRow dr in this.dsDetail.Tables["ManualAdjustmentDetail"].Rows)
			{
				totals[0, 1] += 1;
				totals[1, 1] += Convert.ToDecimal(dr["ChargeAmount"]);
			}
			this.btnPost.Enabled = true;
			for (int row = 0; row < 2; row++)
			{
				totals[row, 2] = totals[row, 1] - totals[row, 0];
				for (int col = 0; col < 3; col++)
				{
					this.lblTotals[row, col].Text = row == 1 ? totals[row, col].ToString("C") : totals[row, col].ToString("0");
				}
				this.lblTotals[row, 2].ForeColor = totals[row, 2] != 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
				if (totals[row, 2] != 0)
					this.btnPost.Enabled = false;
			}

			// The fields PanelManualAdjustmentFinish fills in the same report.
			RptManualAdjustment objReport = new RptManualAdjustment();
			objReport.SetDataSource(this.dsDetail);
			string[] fields = { "Charges", "Amount" };
			string[] sides = { "fldManual", "fldCalc", "fldDiff" };
			for (int row = 0; row < 2; row++)
				for (int col = 0; col < 3; col++)
					((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects[sides[col] + fields[row]].DataSource).Text = "'" + this.lblTotals[row, col].Text + "'";
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldBatchNum"].DataSource).Text = "'" + BatchID.ToString() + "'";
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldBatchDate"].DataSource).Text = "'" + ((DateTime)drBatch["BatchEntryDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName + "'";
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName + "'";
			((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Adjustment Edit'";
			this.objEditReport = objReport;
			this.crystalReportViewer1.ReportSource = objReport;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Manual Adjustment Post");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			string[] rows = { "Adjustments:", "Amount:" };
			string[] cols = { "Manual", "Automatic", "Difference" };
			string[] names = { "Adjustments", "Amount" };
			for (int col = 0; col < 3; col++)
			{
				System.Windows.Forms.Label head = new System.Windows.Forms.Label();
				head.Location = new System.Drawing.Point(160 + 120 * col, 8);
				head.Size = new System.Drawing.Size(110, 16);
				head.Text = cols[col];
				this.Controls.Add(head);
			}
			for (int row = 0; row < 2; row++)
			{
				System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
				caption.Location = new System.Drawing.Point(8, 28 + 20 * row);
				caption.Size = new System.Drawing.Size(140, 16);
				caption.Text = rows[row];
				this.Controls.Add(caption);
				for (int col = 0; col < 3; col++)
				{
					System.Windows.Forms.Label value = new System.Windows.Forms.Label();
					value.Location = new System.Drawing.Point(160 + 120 * col, 28 + 20 * row);
					value.Size = new System.Drawing.Size(110, 16);
					value.Name = "lbl" + names[row] + cols[col];
					this.lblTotals[row, col] = value;
					this.Controls.Add(value);
				}
			}
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 96);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 456);
			this.crystalReportViewer1.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.Location = new System.Drawing.Point(536, 560);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(624, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPost.Icon = "check_green_24";
			this.btnPost.Location = new System.Drawing.Point(712, 560);
			this.btnPost.Name = "btnPost";
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 3;
			this.btnPost.Text = "Post";
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// PanelManualAdjustmentPost
			// 
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Name = "PanelManualAdjustmentPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelManualAdjustmentPost_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void ShowPanel(Control objPanel)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanel);
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			this.ShowPanel(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID, this.ParentPanel.ParentPanel, this.BatchType);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.ShowPanel(this.ParentPanel.ParentPanel);
			this.ParentPanel.ParentPanel.Initialize(this.BatchID);
		}

		private void MoveToFinish()
		{
			PanelManualAdjustmentFinish objPanel = new PanelManualAdjustmentFinish();
			objPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			this.ShowPanel(objPanel);
			objPanel.Initialize(this.BatchID, this, this.dsDetail, this.BatchType);
		}

		/// <summary>
		/// -2: another user holds the batch; the user may take control (1), else nothing is posted.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			int ReturnCode = objBilling.ManualAdjustmentPost(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 0,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			if (ReturnCode == -2 && MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Manual Adjustment Batch",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				ReturnCode = objBilling.ManualAdjustmentPost(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 1,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			if (ReturnCode < 0)
			{
				MessageBox.Show("This batch is in a state that can not be posted.");
				return;
			}
			this.MoveToFinish();
		}

		private void PanelManualAdjustmentPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
