/*
 * Supplies the claim-omission specifics to the shared batch-start panel: four input rows, field
 * checks, and the server calls that save, list and delete claim omission batches. SaveBatch parses
 * the picker text and casts the combo value with no checks of its own, so it relies on CheckFields
 * having returned an empty string first. The detail step gets only the batch ID and this panel.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelClaimOmission
//
// First step of Claim Omissions: the claim form and service dates of a new omission batch (or an
// open batch to go on with). PanelClaimOmissionDetail then marks the charges to leave off claims,
// PanelClaimOmissionPost and PanelClaimOmissionFinish post the batch and come back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a claim omission batch.
	/// </summary>
	public class PanelClaimOmission : PanelBatchStart
	{
		private CustomComboBox cmbClaimForm;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcStartDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;

		public PanelClaimOmission()
			: base("Claims Omission", "ProcessClaimOmission", "ClaimFormName", "BatchDate", "StartDate", "EndDate", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbClaimForm = this.AddList("cmbClaimForm", "Claim Form", 0);
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 1);
			this.dtpcStartDate = this.AddDate("dtpcStartDate", "Begin Date", 2);
			this.dtpcEndDate = this.AddDate("dtpcEndDate", "End Date", 3);
			this.UseFourRows();
			this.groupBox1.Text = "New Claim Omission Batch";
			this.dgOpenBatches.AccessibleName = "Open Claim Omission Batches";
			this.groupBox2.Text = "Claim Omission Batches Not Posted";
			this.Name = "PanelClaimOmission";
			this.DeletePrompt = "Delete claim omission batch ";
			this.DeleteCaption = "Claim Omission Batch";
		}

		protected override void ClearFields()
		{
			// The claim form choices are loaded again each time the fields are reset.
			this.LoadClaimForms(this.cmbClaimForm);
			this.dtpcBatchDate.Text = "";
			this.dtpcStartDate.Text = "";
			this.dtpcEndDate.Text = "";
		}

		protected override string CheckFields()
		{
			// A SelectedIndex of -1 means no claim form was chosen; each failing check adds one
			// line ending in CRLF, so an empty result means every field passed.
			string sError = this.cmbClaimForm.SelectedIndex < 0 ? "Claim Form required\r\n" : "";
			sError += this.CheckDate(this.dtpcBatchDate, "Batch Date");
			// The begin and end dates go through CheckDateRange so the pair is checked together
			// rather than each date alone.
			return sError + this.CheckDateRange(this.dtpcStartDate, "Begin Date", this.dtpcEndDate, "End Date");
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			// The batch ID sent is always 0, since this panel only starts batches; the security
			// context is read from the cache once for each of org unit, user name and request key.
			return objBilling.UpdateProcessClaimOmission(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbClaimForm.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text),
				DateTime.Parse(this.dtpcStartDate.Text), DateTime.Parse(this.dtpcEndDate.Text),
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.GetProcessClaimOmission(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.DeleteProcessClaimOmission(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelClaimOmissionDetail();
		}

		/// <summary>
		/// Passing this panel gives the detail step the start panel to return to.
		/// </summary>
		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelClaimOmissionDetail)NextStep).Initialize(BatchID, this);
		}
	}
}
