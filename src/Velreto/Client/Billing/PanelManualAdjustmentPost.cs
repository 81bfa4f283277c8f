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
	public class PanelManualAdjustmentPost : PanelBatchTotalsPost
	{
		/// <summary>
		/// Public because the finish panel reaches the batches through it.
		/// </summary>
		public PanelManualAdjustmentEntry ParentPanel;
		private int BatchType;
		private DataSet dsDetail;

		public PanelManualAdjustmentPost()
			: base("PanelManualAdjustmentPost", "Manual Adjustment Batch", new string[] { "Adjustments:", "Amount:" }, new string[] { "Adjustments", "Amount" })
		{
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
			RptManualAdjustment objReport = new RptManualAdjustment();
			objReport.SetDataSource(this.dsDetail);
			SetReportField(objReport, "fldBatchNum", BatchID.ToString());
			SetReportField(objReport, "fldBatchDate", ((DateTime)drBatch["BatchEntryDate"]).ToString("MM/dd/yyyy"));
			SetReportField(objReport, "fldReportName", "Adjustment Edit");
			ShowTotals(totals, objReport, new string[] { "Charges", "Amount" });

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Manual Adjustment Post");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		protected override void Back()
		{
			PanelSwitch.Show(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID, this.ParentPanel.ParentPanel, this.BatchType);
		}

		protected override void Cancel()
		{
			PanelSwitch.Show(this.ParentPanel.ParentPanel);
			this.ParentPanel.ParentPanel.Initialize(this.BatchID);
		}

		protected override void MoveToFinish()
		{
			PanelManualAdjustmentFinish objPanel = new PanelManualAdjustmentFinish();
			objPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			PanelSwitch.Show(objPanel);
			objPanel.Initialize(this.BatchID, this, this.dsDetail, this.BatchType);
		}

		protected override int PostBatch(int TakeControl)
		{
			return new Velreto.Server.Billing().ManualAdjustmentPost(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, TakeControl,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}
	}
}
