using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

//
// PanelServiceChargePost
//
// Third step of an ancillary (service) charge batch: the totals entered for the batch against the charges
// entered (count, quantity, amount) and the batch report. Post is allowed only when they agree; it posts
// the batch and shows PanelServiceChargeFinish. Back returns to the charges, Cancel to the batches.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Post step of a service charge batch.
	/// </summary>
	public class PanelServiceChargePost : PanelBatchTotalsPost
	{
		/// <summary>
		/// Public because the finish panel reaches the batches through it.
		/// </summary>
		public PanelServiceChargeDetail ParentPanel;
		private DataSet dsBatch;
		private DataSet dsDetail;

		public PanelServiceChargePost()
			: base("PanelServiceChargePost", "Service Charge Batch", new string[] { "Number of Charges:", "Quantity:", "Amount:" }, new string[] { "Charges", "Quantity", "Amount" })
		{
		}

		public void Initialize(int BatchID, PanelServiceChargeDetail ParentPanel)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Service Charge Post", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.Parent.Text = "Ancillary Charge Post";
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatch = objBilling.GetServiceChargeBatchSingle(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.dsDetail = objBilling.GetServiceChargeDetail(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Row 0 charges, 1 quantity, 2 amount; column 0 entered for the batch, 1 the charges, 2 the difference.
			DataRow drBatch = this.dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0];
			decimal[,] totals = new decimal[3, 3];
			totals[0, 0] = (int)drBatch["TotalCharges"];
			totals[1, 0] = (int)drBatch["TotalQuantity"];
			totals[2, 0] = Convert.ToDecimal(drBatch["TotalAmount"]);
			foreach (DataRow dr in this.dsDetail.Tables["ServiceChargeDetail"].Rows)
			{
				totals[0, 1] += 1;
				totals[1, 1] += (int)dr["Quantity"];
				totals[2, 1] += dr["Amount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Amount"]);
			}
			RptServiceChargePostNew objReport = new RptServiceChargePostNew();
			objReport.SetDataSource(this.dsDetail);
			SetReportField(objReport, "fldBatchDate", ((DateTime)drBatch["BatchEntryDate"]).ToString("MM/dd/yyyy"));
			SetReportField(objReport, "fldReportName", "Ancillary Charge Entry Batch");
			SetReportField(objReport, "fldReportNumber", "FIN153");
			ShowTotals(totals, objReport, new string[] { "NumCharges", "Quantity", "Amount" });

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Service Charge Post");
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}

		protected override void Back()
		{
			PanelSwitch.Show(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID, this.ParentPanel.ParentPanel);
		}

		protected override void Cancel()
		{
			PanelSwitch.Show(this.ParentPanel.ParentPanel);
			this.ParentPanel.ParentPanel.Initialize(this.BatchID);
		}

		protected override void MoveToFinish()
		{
			PanelServiceChargeFinish objPanel = new PanelServiceChargeFinish();
			objPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			PanelSwitch.Show(objPanel);
			objPanel.Initialize(this.BatchID, this, this.dsBatch, this.dsDetail);
		}

		protected override int PostBatch(int TakeControl)
		{
			return new Velreto.Server.Billing().ServiceChargeBatchPost(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, TakeControl,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}
	}
}
