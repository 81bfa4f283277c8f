/*
 * Gives the shared batch-start panel the fields, checks and server calls for group attendance
 * charge batches. The hand-counted number of charges is checked here as a positive integer so
 * SaveBatch can parse it directly, while both dates go through the base's CheckDate. SelectBatches
 * and DeleteBatch pass the org unit or batch ID and the request key straight to the
 * ProcessGroupCharge server methods.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelGroupAttendanceCharge
//
// First step of Group Attendance Charges: the dates and the number of charges counted by hand for a new
// batch (or an open batch to go on with). PanelGroupAttendanceChargeDetail then marks each resident's
// half or full charge; PanelGroupAttendanceChargePost checks the count and posts, Finish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a group attendance charge batch.
	/// </summary>
	public class PanelGroupAttendanceCharge : PanelBatchStart
	{
		private System.Windows.Forms.TextBox txtNumTrans;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcServiceDate;
		private System.Windows.Forms.TextBox txtNotes;

		public PanelGroupAttendanceCharge()
			: base("Group Attendance Charge Entry", "ProcessGroupCharge", "BatchDate", "ServiceDate", "NumTrans", "Notes", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.AddLabel("Number of Charges:", 0);
			this.txtNumTrans = this.AddText("txtNumTrans", "Number of Charges", 0, 150, 60, 1);
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 1);
			this.dtpcServiceDate = this.AddDate("dtpcServiceDate", "Service Date", 2);
			this.AddLabel("Notes:", 3);
			this.txtNotes = this.AddText("txtNotes", "Notes", 3, 150, 300, 4);
			this.UseFourRows();
			this.groupBox1.Text = "New Group Attendance Charge Batch";
			this.dgOpenBatches.AccessibleName = "Open Group Attendance Charge Batches";
			this.groupBox2.Text = "Group Attendance Charge Batches Not Posted";
			this.Name = "PanelGroupAttendanceCharge";
			this.DeletePrompt = "Delete group attendance charge batch ";
			this.DeleteCaption = "Group Attendance Charge Batch";
		}

		protected override void ClearFields()
		{
			this.txtNumTrans.Text = "";
			this.dtpcBatchDate.Text = "";
			this.dtpcServiceDate.Text = "";
			this.txtNotes.Text = "";
		}

		protected override string CheckFields()
		{
			int NumTrans;
			// TryParse fails on blank or non-numeric text, and zero or a negative count is refused
			// too: "0" and "-3" both give the required message, "12" passes.
			string sError = !int.TryParse(this.txtNumTrans.Text, out NumTrans) || NumTrans <= 0 ? "Number of Charges required\r\n" : "";
			sError += this.CheckDate(this.dtpcBatchDate, "Batch Date");
			return sError + this.CheckDate(this.dtpcServiceDate, "Service Date");
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			// The batch ID sent is always 0; notes go as typed, blank allowed, and the security
			// context is read from the cache for org unit, user name and key.
			return objBilling.ProcessGroupChargeUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				int.Parse(this.txtNumTrans.Text), DateTime.Parse(this.dtpcBatchDate.Text),
				DateTime.Parse(this.dtpcServiceDate.Text), this.txtNotes.Text,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.ProcessGroupChargeSelect(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ProcessGroupChargeDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelGroupAttendanceChargeDetail();
		}

		/// <summary>
		/// Passing this panel gives the detail step the start panel to return to.
		/// </summary>
		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelGroupAttendanceChargeDetail)NextStep).Initialize(BatchID, this);
		}
	}
}
