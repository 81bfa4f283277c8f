using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelManualAdjustment
//
// First step of Manual Adjustments: the batch entry date, the kind of adjustment (BatchType 0 charge
// detail, 1 episode, 2 allowance, 3 balance) and the totals counted by hand (adjustments, amount) for a
// new batch (or an open batch to go on with). The entry panel of the batch's kind then takes the
// adjustments; PanelManualAdjustmentPost checks them against these totals and posts, Finish comes back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a manual adjustment batch.
	/// </summary>
	public class PanelManualAdjustment : PanelBatchStart
	{
		private Velreto.Client.Common.DateTimePickerCustom dtpcBatchDate;
		private CustomComboBox cmbBatchType;
		private System.Windows.Forms.TextBox txtTotalAdjustments;
		private System.Windows.Forms.TextBox txtTotalAmount;
		private System.Windows.Forms.TextBox txtNotes;

		public PanelManualAdjustment()
			: base("Manual Adjustment Batch", "ProcessManualAdjustment", "BatchEntryDate", "AdjustmentType", "TotalAdjustments", "TotalAmount", "Notes", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dtpcBatchDate = this.AddDate("dtpcBatchDate", "Batch Entry Date", 0);
			this.cmbBatchType = this.AddList("cmbBatchType", "Adjustment Type", 1);
			this.AddLabel("Adjustments:", 2);
			this.txtTotalAdjustments = this.AddText("txtTotalAdjustments", "Total Adjustments", 2, 150, 60, 3);
			this.AddCaption("Total Amount:", 2);
			this.txtTotalAmount = this.AddText("txtTotalAmount", "Total Amount", 2, 330, 100, 4);
			this.AddLabel("Notes:", 3);
			this.txtNotes = this.AddText("txtNotes", "Notes", 3, 150, 300, 5);
			this.UseFourRows();
			this.groupBox1.Text = "New Manual Adjustment Batch";
			this.dgOpenBatches.AccessibleName = "Open Manual Adjustment Batches";
			this.groupBox2.Text = "Manual Adjustment Batches Not Posted";
			this.Name = "PanelManualAdjustment";
			this.DeletePrompt = "Delete manual adjustment batch ";
			this.DeleteCaption = "Manual Adjustment Batch";
		}

		protected override void ClearFields()
		{
			// The kinds the entry panels take, by the BatchType PanelManualAdjustmentFinish reads.
			DataTable dtTypes = new DataTable("BatchType");
			dtTypes.Columns.Add("BatchType", typeof(int));
			dtTypes.Columns.Add("Description", typeof(string));
			dtTypes.Rows.Add(0, "Charge Detail");
			dtTypes.Rows.Add(1, "Episode");
			dtTypes.Rows.Add(2, "Allowance");
			dtTypes.Rows.Add(3, "Balance");
			this.cmbBatchType.DataSource = dtTypes;
			this.cmbBatchType.DisplayMember = "Description";
			this.cmbBatchType.ValueMember = "BatchType";
			this.cmbBatchType.SelectedIndex = -1;
			this.dtpcBatchDate.Text = "";
			this.txtTotalAdjustments.Text = "";
			this.txtTotalAmount.Text = "";
			this.txtNotes.Text = "";
		}

		protected override string CheckFields()
		{
			string sError = this.CheckDate(this.dtpcBatchDate, "Batch Entry Date");
			if (this.cmbBatchType.SelectedIndex < 0)
			{
				sError += "Adjustment Type required\r\n";
			}
			int Count;
			if (!int.TryParse(this.txtTotalAdjustments.Text, out Count) || Count < 0)
			{
				sError += "Total Adjustments required\r\n";
			}
			decimal Amount;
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
		/// The kind of the batch Next saves, else -1 (Continue takes an open batch of its own kind).
		/// </summary>
		private int SavedBatchType = -1;
		private int NextBatchType;

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			int BatchID = objBilling.ManualAdjustmentBatchUpdate(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbBatchType.SelectedValue, DateTime.Parse(this.dtpcBatchDate.Text), int.Parse(this.txtTotalAdjustments.Text),
				decimal.Parse(this.txtTotalAmount.Text.Replace("$", ""), System.Globalization.NumberStyles.Currency),
				this.txtNotes.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.SavedBatchType = BatchID > 0 ? (int)this.cmbBatchType.SelectedValue : -1;
			return BatchID;
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.GetManualAdjustmentBatch(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ManualAdjustmentBatchDelete(BatchID, Key);
		}

		/// <summary>
		/// The entry panel of the batch's kind: a batch just saved has the kind chosen, an open one its own.
		/// </summary>
		protected override Control CreateNextStep()
		{
			this.NextBatchType = this.SavedBatchType >= 0 ? this.SavedBatchType
				: Convert.ToInt32(((DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem)["BatchType"]);
			this.SavedBatchType = -1;
			if (this.NextBatchType == 3)
				return new PanelManualAdjustmentBalance();
			else if (this.NextBatchType == 2)
				return new PanelManualAdjustmentAllowance();
			else if (this.NextBatchType == 1)
				return new PanelManualAdjustmentEpisode();
			else
				return new PanelManualAdjustmentDetail();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelManualAdjustmentEntry)NextStep).Initialize(BatchID, this, this.NextBatchType);
		}
	}
}
