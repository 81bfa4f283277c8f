using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelClaimBatchStart
//
// The first step shared by the claim batches picked by claim form, service dates and balance range
// (PanelClaimResub, PanelMedicaidVoid): their fields, the check of them and the save of a new batch.
// Each batch gives its own web methods, captions and next step.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Claim form, batch date, begin/end date and balance range of a new claim batch.
	/// </summary>
	public abstract class PanelClaimBatchStart : PanelBatchStart
	{
		protected CustomComboBox cmbClaimForm;
		protected Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		protected Velreto.Client.Common.DateTimePickerCustom dtpcStartDate;
		protected Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		protected System.Windows.Forms.TextBox txtFromBalance;
		protected System.Windows.Forms.TextBox txtToBalance;

		protected PanelClaimBatchStart(string SecurityName, string TableName, string BeginDateColumn)
			: base(SecurityName, TableName, "ClaimFormName", "BatchDate", BeginDateColumn, "EndDate", "FromBalance", "ToBalance", "UserName")
		{
			this.cmbClaimForm = this.AddList("cmbClaimForm", "Claim Form", 0);
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 1);
			this.dtpcStartDate = this.AddDate("dtpcStartDate", "Begin Date", 2);
			this.dtpcEndDate = this.AddDate("dtpcEndDate", "End Date", 3);
			this.AddLabel("Balance From / To:", 4);
			this.txtFromBalance = this.AddText("txtFromBalance", "From Balance", 4, 150, 80, 5);
			this.txtToBalance = this.AddText("txtToBalance", "To Balance", 4, 240, 80, 6);
		}

		/// <summary>Saves a new batch of these fields and answers its id.</summary>
		protected abstract int UpdateBatch(Velreto.Server.Billing objBilling, int OrgUnitID, int ClaimFormID, DateTime BatchDate,
			DateTime BeginDate, DateTime EndDate, decimal FromBalance, decimal ToBalance, string UserName, string Key);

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
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			return this.UpdateBatch(objBilling, sContext.OrgUnitID,
				(int)this.cmbClaimForm.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text),
				DateTime.Parse(this.dtpcStartDate.Text), DateTime.Parse(this.dtpcEndDate.Text),
				decimal.Parse(this.txtFromBalance.Text.Replace("$", "")), decimal.Parse(this.txtToBalance.Text.Replace("$", "")),
				sContext.UserName, sContext.GenerateKey());
		}
	}
}
