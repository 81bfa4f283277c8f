/*
 * Fills the shared batch-start panel with the batch date, the hand-counted totals and notes of an
 * A/R manual entry batch, and maps save, list and delete to the ProcessManualAR server methods.
 * CheckFields accepts counts of zero or more and an amount with at most two decimals, so SaveBatch
 * can parse every box with no checks of its own. Both methods strip $ and parse the amount with
 * currency style in the current culture, so an amount that passes the check parses the same way on
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelManualAR
//
// First step of A/R Manual Entry: the batch date and the totals counted by hand (entries, units, quantity,
// amount) for a new batch (or an open batch to go on with). PanelManualARDetail then takes each resident's
// entries; PanelManualARPost checks them against these totals and posts, Finish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a manual A/R entry batch.
	/// </summary>
	public class PanelManualAR : PanelBatchStart
	{
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private System.Windows.Forms.TextBox txtNumTrans;
		private System.Windows.Forms.TextBox txtUnits;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.TextBox txtTotalAmount;
		private System.Windows.Forms.TextBox txtNotes;

		public PanelManualAR()
			: base("AR Manual Entry", "ProcessManualAR", "BatchDate", "NumTrans", "Units", "Quantity", "TotalAmount", "Notes", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Date", 0);
			this.AddLabel("Number of Entries:", 1);
			this.txtNumTrans = this.AddText("txtNumTrans", "Number of Entries", 1, 150, 60, 2);
			this.AddCaption("Units:", 1);
			this.txtUnits = this.AddText("txtUnits", "Units", 1, 330, 60, 3);
			this.AddLabel("Quantity:", 2);
			this.txtQuantity = this.AddText("txtQuantity", "Quantity", 2, 150, 60, 4);
			this.AddCaption("Total Amount:", 2);
			this.txtTotalAmount = this.AddText("txtTotalAmount", "Total Amount", 2, 330, 100, 5);
			this.AddLabel("Notes:", 3);
			this.txtNotes = this.AddText("txtNotes", "Notes", 3, 150, 300, 6);
			this.UseFourRows();
			this.groupBox1.Text = "New A/R Manual Entry Batch";
			this.dgOpenBatches.AccessibleName = "Open A/R Manual Entry Batches";
			this.groupBox2.Text = "A/R Manual Entry Batches Not Posted";
			this.Name = "PanelManualAR";
			this.DeletePrompt = "Delete A/R manual entry batch ";
			this.DeleteCaption = "A/R Manual Entry Batch";
		}

		protected override void ClearFields()
		{
			this.dtpcBatchDate.Text = "";
			this.txtNumTrans.Text = "";
			this.txtUnits.Text = "";
			this.txtQuantity.Text = "";
			this.txtTotalAmount.Text = "";
			this.txtNotes.Text = "";
		}

		protected override string CheckFields()
		{
			string sError = this.CheckDate(this.dtpcBatchDate, "Batch Date");
			sError += this.CheckCount(this.txtNumTrans, "Number of Entries");
			sError += this.CheckCount(this.txtUnits, "Units");
			sError += this.CheckCount(this.txtQuantity, "Quantity");
			decimal Amount;
			// After the $ is removed the text parses with currency style, so "$1,250.50" gives
			// 1250.50 and blank text fails.
			if (!decimal.TryParse(this.txtTotalAmount.Text.Replace("$", ""), System.Globalization.NumberStyles.Currency, null, out Amount))
			{
				sError += "Total Amount required\r\n";
			}
			else if (Amount % 0.01m != 0)
			{
				sError += "Total Amount can only contain 2 decimal places\r\n";
			}
			return sError;
		}

		/// <summary>
		/// Zero is accepted here; only blank, non-integer or negative text gives the required
		/// message, so "0" passes and "-1" fails.
		/// </summary>
		private string CheckCount(System.Windows.Forms.TextBox txt, string Name)
		{
			int Count;
			return !int.TryParse(txt.Text, out Count) || Count < 0 ? Name + " required\r\n" : "";
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			// The batch ID sent is always 0, followed by the parsed counts and amount; the
			// security context is read from the cache for org unit, user name and key.
			return objBilling.ProcessManualARUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				DateTime.Parse(this.dtpcBatchDate.Text), int.Parse(this.txtNumTrans.Text), int.Parse(this.txtUnits.Text),
				int.Parse(this.txtQuantity.Text), decimal.Parse(this.txtTotalAmount.Text.Replace("$", ""), System.Globalization.NumberStyles.Currency),
				this.txtNotes.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.ProcessManualARSelect(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ProcessManualARDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelManualARDetail();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelManualARDetail)NextStep).Initialize(BatchID, this);
		}
	}
}
