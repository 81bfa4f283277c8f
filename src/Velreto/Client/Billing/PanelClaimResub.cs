using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelClaimResub
//
// First step of Claim Resubmissions: the claim form, service dates and balance range of a new
// resubmission batch (or an open batch to go on with). PanelClaimResubDetail then marks the claimed
// charges to send again, PanelClaimResubPost and PanelClaimResubFinish post the batch and come back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a claim resubmission batch.
	/// </summary>
	public class PanelClaimResub : PanelClaimBatchStart
	{
		public PanelClaimResub()
			: base("Claims Resubmit", "ProcessClaimResub", "StartDate")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.groupBox1.Text = "New Claim Resubmission Batch";
			this.dgOpenBatches.AccessibleName = "Open Claim Resubmission Batches";
			this.groupBox2.Text = "Claim Resubmission Batches Not Posted";
			this.Name = "PanelClaimResub";
			this.DeletePrompt = "Delete claim resubmission batch ";
			this.DeleteCaption = "Claim Resub Batch";
		}

		protected override int UpdateBatch(Velreto.Server.Billing objBilling, int OrgUnitID, int ClaimFormID, DateTime BatchDate,
			DateTime BeginDate, DateTime EndDate, decimal FromBalance, decimal ToBalance, string UserName, string Key)
		{
			return objBilling.UpdateProcessClaimResub(0, OrgUnitID, ClaimFormID, BatchDate, BeginDate, EndDate, FromBalance, ToBalance, UserName, Key);
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.GetProcessClaimResub(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.DeleteProcessClaimResub(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelClaimResubDetail();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelClaimResubDetail)NextStep).Initialize(BatchID, this);
		}
	}
}
