/*
 * Gathers and checks the fields of a retro rate change batch for PanelBatchStart, saves it and has
 * the server build its changed charges. It then goes straight to the post panel, with no detail
 * step. ClearFields loads the facility's billing payors. CheckFields must pass before SaveBatch,
 * whose parses assume valid text. SelectBatches and DeleteBatch pass the open-batch list and its
 * deletes through to the server.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelRateAdjustmentBatch
//
// First step of Retro Rate Changes: the payor, the dates and the new rate of a rate change batch (or an
// open batch to go on with). The server builds the changed charges; PanelRateAdjustmentPost shows and posts
// them, PanelRateAdjustmentFinish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a retro rate change batch.
	/// </summary>
	public class PanelRateAdjustmentBatch : PanelBatchStart
	{
		private CustomComboBox cmbPayor;
		private Velreto.Client.Common.DateTimePickerCustom dtpcTransDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtNotes;

		public PanelRateAdjustmentBatch()
			: base("Rate Adjustment", "RateAdjustmentBatch", "InsuranceName", "TransDate", "BeginDate", "EndDate", "Amount", "Notes", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbPayor = this.AddList("cmbPayor", "Payor", 0);
			this.dtpcTransDate = this.AddDate("dtpcTransDate", "Transaction Date", 1);
			this.dtpcBeginDate = this.AddDate("dtpcBeginDate", "Begin Date", 2);
			this.dtpcEndDate = this.AddDate("dtpcEndDate", "End Date", 3);
			this.AddLabel("Rate / Notes:", 4);
			this.txtAmount = this.AddText("txtAmount", "Rate", 4, 150, 80, 5);
			this.txtNotes = this.AddText("txtNotes", "Notes", 4, 240, 300, 6);
			this.groupBox1.Text = "New Retro Rate Change";
			this.dgOpenBatches.AccessibleName = "Open Rate Change Batches";
			this.groupBox2.Text = "Rate Change Batches Not Posted";
			this.Name = "PanelRateAdjustmentBatch";
			this.DeletePrompt = "Delete rate change batch ";
			this.DeleteCaption = "Rate Adjustment";
		}

		protected override void ClearFields()
		{
			// Payors are reloaded for the user's OrgUnitID on every clear, with DataSource reset
			// before the member names change. Nothing starts selected, so CheckFields asks for a
			// payor.
			DataSet dsPayors = new Velreto.Server.Billing().GetBillingPayors(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.cmbPayor.DataSource = null;
			this.cmbPayor.DisplayMember = "InsuranceName";
			this.cmbPayor.ValueMember = "InsuranceID";
			this.cmbPayor.DataSource = dsPayors.Tables["BillingPayors"];
			this.cmbPayor.SelectedIndex = -1;

			this.dtpcTransDate.Text = "";
			this.dtpcBeginDate.Text = "";
			this.dtpcEndDate.Text = "";
			this.txtAmount.Text = "";
			this.txtNotes.Text = "";
		}

		protected override string CheckFields()
		{
			string sError = this.cmbPayor.SelectedIndex < 0 ? "Payor required\r\n" : "";
			sError += this.CheckDate(this.dtpcTransDate, "Transaction Date");
			sError += this.CheckDateRange(this.dtpcBeginDate, "Begin Date", this.dtpcEndDate, "End Date");
			decimal Amount;
			// The rate may be typed with a $, which is stripped first; a blank or non-numeric rate
			// gives "Rate required".
			if (!decimal.TryParse(this.txtAmount.Text.Replace("$", ""), out Amount))
			{
				sError += "Rate required\r\n";
			}
			return sError;
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			// The timeout is set on the object before both server calls below, since the same
			// instance saves the batch and builds its charges.
			objBilling.Timeout = 900000;
			// Every Parse here relies on CheckFields having passed, and the payor cast needs a
			// selection.
			int BatchID = objBilling.RateAdjustmentBatchUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbPayor.SelectedValue, DateTime.Parse(this.dtpcTransDate.Text),
				DateTime.Parse(this.dtpcBeginDate.Text), DateTime.Parse(this.dtpcEndDate.Text),
				decimal.Parse(this.txtAmount.Text.Replace("$", "")), this.txtNotes.Text,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The rate change's charges are built on the server before the post step shows them.
			if (BatchID > 0)
			{
				objBilling.RateAdjustmentBuildDetail(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			return BatchID;
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.GetRateAdjustmentBatch(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.RateAdjustmentBatchDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			// Every batch, new or open, goes to the post panel, and InitializeNextStep passes it
			// the batch ID.
			return new PanelRateAdjustmentPost();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelRateAdjustmentPost)NextStep).Initialize(BatchID, this);
		}
	}
}
