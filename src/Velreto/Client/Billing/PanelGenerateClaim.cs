using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelGenerateClaim
//
// First step of Claim Generation: the claim form and date of a new claim batch (or an open batch
// to go on with). The batch's claims are built on the server, then PanelGenerateClaimPost shows
// its edit and exception reports; Post and Finish come back here with Initialize().
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a claim batch.
	/// </summary>
	public class PanelGenerateClaim : PanelBatchStart
	{
		private CustomComboBox cmbClaimForm;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.CheckBox chkRegenerate;

		public PanelGenerateClaim()
			: base("Claim Generation", "ProcessGenerateClaim", "ClaimFormName", "BatchDate", "Notes", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbClaimForm = this.AddList("cmbClaimForm", "Claim Form", 0);
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 1);
			this.AddLabel("Notes:", 2);
			this.txtNotes = this.AddText("txtNotes", "Notes", 2, 150, 300, 3);
			this.chkRegenerate = new System.Windows.Forms.CheckBox();
			this.chkRegenerate.AccessibleName = "Regenerate";
			this.chkRegenerate.AutoSize = true;
			this.chkRegenerate.Location = new System.Drawing.Point(150, 126);
			this.chkRegenerate.Name = "chkRegenerate";
			this.chkRegenerate.TabIndex = 4;
			this.chkRegenerate.Text = "Regenerate claims already generated";
			this.groupBox1.Controls.Add(this.chkRegenerate);
			this.UseFourRows();
			this.groupBox1.Text = "New Claim Batch";
			this.dgOpenBatches.AccessibleName = "Open Claim Batches";
			this.groupBox2.Text = "Claim Batches Not Posted";
			this.Name = "PanelGenerateClaim";
			this.DeletePrompt = "Delete claim batch ";
			this.DeleteCaption = "Claim Generation";
			this.SaveError = "Error Generating Claims";
		}

		protected override void ClearFields()
		{
			this.LoadClaimForms(this.cmbClaimForm);
			this.dtpcBatchDate.Text = "";
			this.txtNotes.Text = "";
			this.chkRegenerate.Checked = false;
		}

		protected override string CheckFields()
		{
			string sError = this.cmbClaimForm.SelectedIndex < 0 ? "Claim Form required\r\n" : "";
			return sError + this.CheckDate(this.dtpcBatchDate, "Batch Date");
		}

		/// <summary>
		/// Saves the batch and builds its claims on the server.
		/// </summary>
		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			objBilling.Timeout = 900000;
			int ProcessGenerateClaimID = objBilling.ProcessGenerateClaimUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbClaimForm.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text), this.txtNotes.Text,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			if (ProcessGenerateClaimID <= 0
				|| objBilling.ProcessGenerateClaimDetailBuild(ProcessGenerateClaimID, this.chkRegenerate.Checked ? 1 : 0,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
			{
				return 0;
			}
			return ProcessGenerateClaimID;
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.ProcessGenerateClaimSelect(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ProcessGenerateClaimDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelGenerateClaimPost();
		}

		/// <summary>
		/// An open batch keeps the regenerate choice it was built with.
		/// </summary>
		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			int RegenFlag = Batch == null ? (this.chkRegenerate.Checked ? 1 : 0)
				: Batch["RegenFlag"] == DBNull.Value ? 0 : Convert.ToInt32(Batch["RegenFlag"]);
			((PanelGenerateClaimPost)NextStep).Initialize(BatchID, RegenFlag, this);
		}
	}
}
