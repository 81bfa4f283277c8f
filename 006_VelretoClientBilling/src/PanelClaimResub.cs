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
	public class PanelClaimResub : PanelBatchStart
	{
		private CustomComboBox cmbClaimForm;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcStartDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.TextBox txtFromBalance;
		private System.Windows.Forms.TextBox txtToBalance;

		public PanelClaimResub()
			: base("Claims Resubmit", "ProcessClaimResub", "ClaimFormName", "BatchDate", "StartDate", "EndDate", "FromBalance", "ToBalance", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbClaimForm = this.AddList("cmbClaimForm", "Claim Form", 0);
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 1);
			this.dtpcStartDate = this.AddDate("dtpcStartDate", "Begin Date", 2);
			this.dtpcEndDate = this.AddDate("dtpcEndDate", "End Date", 3);
			this.AddLabel("Balance From / To:", 4);
			this.txtFromBalance = this.AddText("txtFromBalance", "From Balance", 4, 150, 80, 5);
			this.txtToBalance = this.AddText("txtToBalance", "To Balance", 4, 240, 80, 6);
			this.groupBox1.Text = "New Claim Resubmission Batch";
			this.dgOpenBatches.AccessibleName = "Open Claim Resubmission Batches";
			this.groupBox2.Text = "Claim Resubmission Batches Not Posted";
			this.Name = "PanelClaimResub";
			this.DeletePrompt = "Delete claim resubmission batch ";
			this.DeleteCaption = "Claim Resub Batch";
		}

		protected override void ClearFields()
		{
			this.LoadClaimForms(this.cmbClaimForm);
			this.dtpcBatchDate.Text = "";
			this.dtpcStartDate.Text = "";
			this.dtpcEndDate.Text = "";
			this.txtFromBalance.Text = "";
			this.txtToBalance.Text = "";
		}

		protected override string CheckFields()
		{
			string sError = this.cmbClaimForm.SelectedIndex < 0 ? "Claim Form required\r\n" : "";
			sError += this.CheckDate(this.dtpcBatchDate, "Batch Date");
			sError += this.CheckDateRange(this.dtpcStartDate, "Begin Date", this.dtpcEndDate, "End Date");
			return sError + this.CheckBalanceRange(this.txtFromBalance, this.txtToBalance);
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			return objBilling.UpdateProcessClaimResub(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbClaimForm.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text),
				DateTime.Parse(this.dtpcStartDate.Text), DateTime.Parse(this.dtpcEndDate.Text),
				decimal.Parse(this.txtFromBalance.Text.Replace("$", "")), decimal.Parse(this.txtToBalance.Text.Replace("$", "")),
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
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
