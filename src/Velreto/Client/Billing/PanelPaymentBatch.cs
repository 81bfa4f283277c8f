/*
 * Collects and checks the fields of a new payment batch for PanelBatchStart, saves it as one
 * PaymentLog row, and routes it to the standard or the by-episode detail panel. ClearFields fills
 * the payor and type lists. CheckFields must pass before SaveBatch, whose parses assume valid
 * text. SaveBatch records the batch type in SavedTransaction. CreateNextStep reads it once and
 * resets it, falling back to the type of the open batch selected in the grid. InitializeNextStep
 * then starts whichever panel CreateNextStep built.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelPaymentBatch
//
// First step of Payments: the payor, type, dates and the entered item count and amount of a payment batch
// (or an open batch to go on with). A standard batch goes on to PanelPaymentDetailStandard (the payor's
// charges, paid in full or in part), a batch by episode to PanelPaymentDetailEpisode (the chosen resident's
// charges); both go on to PanelPaymentPostStandard and PanelPaymentFinishStandard, which come back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a payment batch.
	/// </summary>
	public class PanelPaymentBatch : PanelBatchStart
	{
		/// <summary>
		/// xPaymentTransactionID of a batch by episode; 1 is a standard batch.
		/// </summary>
		private const int EpisodeTransaction = 2;

		private CustomComboBox cmbPayor;
		private CustomComboBox cmbType;
		private Velreto.Client.Common.DateTimePickerCustom dtpcTransDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.TextBox txtItems;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.CheckBox chkSummary;
		/// <summary>
		/// The type of the batch SaveBatch just saved; -1 when the next step is an open batch taken on.
		/// </summary>
		private int SavedTransaction = -1;

		public PanelPaymentBatch()
			: base("Process Payment", "ProcessPaymentLog", "PayorName", "TransType", "TransDate", "StartDate", "EndDate", "ItemCount", "TotalAmount", "UserName")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Begin and End Date are built by hand and placed with AddField at their own x positions
		/// on row 3, under one AddLabel, so the two share a line. Items, amount and the summary box
		/// share row 4 the same way.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbPayor = this.AddList("cmbPayor", "Payor", 0);
			this.cmbType = this.AddList("cmbType", "Payment Type", 1);
			this.dtpcTransDate = this.AddDate("dtpcTransDate", "Transaction Date", 2);
			this.AddLabel("Begin / End Date:", 3);
			this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBeginDate.LowCalendar = 0;
			this.AddField(this.dtpcBeginDate, "dtpcBeginDate", "Begin Date", 3, 150, 104, 4);
			this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcEndDate.LowCalendar = 0;
			this.AddField(this.dtpcEndDate, "dtpcEndDate", "End Date", 3, 264, 104, 5);
			this.AddLabel("Items / Amount:", 4);
			this.txtItems = this.AddText("txtItems", "Item Count", 4, 150, 60, 6);
			this.txtAmount = this.AddText("txtAmount", "Total Amount", 4, 220, 100, 7);
			this.chkSummary = new System.Windows.Forms.CheckBox();
			this.chkSummary.Text = "Summarize by service period";
			this.AddField(this.chkSummary, "chkSummary", "Summary Mode", 4, 340, 220, 8);
			this.groupBox1.Text = "New Payment Batch";
			this.dgOpenBatches.AccessibleName = "Open Payment Batches";
			this.groupBox2.Text = "Payment Batches Not Posted";
			this.Name = "PanelPaymentBatch";
			this.DeletePrompt = "Delete payment batch ";
			this.DeleteCaption = "Payment Batch";
		}

		protected override void ClearFields()
		{
			DataSet dsPayors = new Velreto.Server.Billing().GetPaymentPayors(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// DataSource is cleared before DisplayMember and ValueMember change, then rebound to a
			// view sorted by Name. No payor starts selected, so CheckFields asks for one unless
			// the batch is by episode.
			this.cmbPayor.DataSource = null;
			this.cmbPayor.DisplayMember = "Name";
			this.cmbPayor.ValueMember = "InsuranceID";
			this.cmbPayor.DataSource = new DataView(dsPayors.Tables["PaymentPayor"], "", "Name", DataViewRowState.CurrentRows);
			this.cmbPayor.SelectedIndex = -1;

			// The type list is built locally with Standard (1) and By Episode
			// (EpisodeTransaction), and Standard is selected by default. Its value is what
			// CheckFields, SaveBatch and the fallback in CreateNextStep compare with
			// EpisodeTransaction.
			DataTable dtTypes = new DataTable("PaymentType");
			dtTypes.Columns.Add("xPaymentTransactionID", typeof(int));
			dtTypes.Columns.Add("Description", typeof(string));
			dtTypes.Rows.Add(1, "Standard");
			dtTypes.Rows.Add(EpisodeTransaction, "By Episode");
			this.cmbType.DataSource = null;
			this.cmbType.DisplayMember = "Description";
			this.cmbType.ValueMember = "xPaymentTransactionID";
			this.cmbType.DataSource = dtTypes;
			this.cmbType.SelectedIndex = 0;

			this.dtpcTransDate.Text = "";
			this.dtpcBeginDate.Text = "";
			this.dtpcEndDate.Text = "";
			this.txtItems.Text = "";
			this.txtAmount.Text = "";
			this.chkSummary.Checked = false;
		}

		/// <summary>
		/// The resident chosen in the main window (a batch by episode is that resident's); 0 when none is.
		/// </summary>
		private static int CurrentEpisodeID()
		{
			ClientContext contx = Cache.GetCacheObject("ClientContext") as ClientContext;
			// An as-cast, so a missing ClientContext gives 0 and a batch by episode fails
			// CheckFields instead of throwing.
			return contx == null ? 0 : contx.EpisodeID;
		}

		protected override string CheckFields()
		{
			// A batch by episode needs a current resident instead of a payor. Errors are appended,
			// each ending in CRLF, and an empty string means every field passed.
			bool blnEpisode = this.cmbType.SelectedIndex >= 0 && (int)this.cmbType.SelectedValue == EpisodeTransaction;
			string sError = this.cmbPayor.SelectedIndex < 0 && !blnEpisode ? "Payor required\r\n" : "";
			if (blnEpisode && CurrentEpisodeID() <= 0)
			{
				sError += "Resident required for a batch by episode\r\n";
			}
			sError += this.CheckDate(this.dtpcTransDate, "Transaction Date");
			sError += this.CheckDateRange(this.dtpcBeginDate, "Begin Date", this.dtpcEndDate, "End Date");
			int Items;
			decimal Amount;
			// The $ is stripped before parsing, and decimal.TryParse accepts group separators, so
			// "$1,250.00" reads as 1250.00. The || short-circuits: a bad item count skips the
			// amount parse, and either failure gives the same single message.
			if (!int.TryParse(this.txtItems.Text, out Items) || !decimal.TryParse(this.txtAmount.Text.Replace("$", ""), out Amount))
			{
				sError += "Item Count and Total Amount required\r\n";
			}
			return sError;
		}

		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			// The batch's log row, as the remittance posting inserts it.
			DataSet dsBatchAdd = new DataSet();
			DataTable tblLog = new DataTable("PaymentLog");
			tblLog.Columns.Add("BatchDate", typeof(DateTime));
			tblLog.Columns.Add("ItemCount", typeof(int));
			tblLog.Columns.Add("TotalAmount", typeof(decimal));
			tblLog.Columns.Add("TransDate", typeof(DateTime));
			tblLog.Columns.Add("xPaymentTransactionID", typeof(int));
			tblLog.Columns.Add("StartDate", typeof(DateTime));
			tblLog.Columns.Add("EndDate", typeof(DateTime));
			tblLog.Columns.Add("PayorID", typeof(int));
			tblLog.Columns.Add("xPaymentInterfaceID", typeof(int));
			tblLog.Columns.Add("ShowZero", typeof(int));
			tblLog.Columns.Add("UserName", typeof(string));
			tblLog.Columns.Add("UserID", typeof(int));
			tblLog.Columns.Add("FacilityID", typeof(int));
			tblLog.Columns.Add("SummaryMode", typeof(int));
			tblLog.Columns.Add("DateType", typeof(int));
			tblLog.Columns.Add("TotalGLAmount", typeof(decimal));
			tblLog.Columns.Add("EpisodeID", typeof(int));
			tblLog.Columns.Add("RemittanceFlag", typeof(int));
			dsBatchAdd.Tables.Add(tblLog);

			// Every Parse in this method assumes CheckFields has already passed; a bad value would
			// throw here.
			int Transaction = (int)this.cmbType.SelectedValue;
			DataRow rwBatch = tblLog.NewRow();
			// BatchDate is the client's clock at save time, kept apart from the chosen Transaction
			// Date.
			rwBatch["BatchDate"] = DateTime.Now;
			rwBatch["ItemCount"] = int.Parse(this.txtItems.Text);
			rwBatch["TotalAmount"] = decimal.Parse(this.txtAmount.Text.Replace("$", ""));
			rwBatch["TransDate"] = DateTime.Parse(this.dtpcTransDate.Text);
			rwBatch["xPaymentTransactionID"] = Transaction;
			rwBatch["StartDate"] = DateTime.Parse(this.dtpcBeginDate.Text);
			rwBatch["EndDate"] = DateTime.Parse(this.dtpcEndDate.Text);
			// PayorID is 0 when no payor is selected, which only a by-episode batch allows.
			// EpisodeID is 0 for a standard batch.
			rwBatch["PayorID"] = this.cmbPayor.SelectedIndex < 0 ? 0 : (int)this.cmbPayor.SelectedValue;
			rwBatch["xPaymentInterfaceID"] = 0;
			rwBatch["ShowZero"] = 0;
			rwBatch["UserName"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
			rwBatch["UserID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID;
			rwBatch["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			rwBatch["SummaryMode"] = this.chkSummary.Checked ? 1 : 0;
			rwBatch["DateType"] = 0;
			rwBatch["TotalGLAmount"] = 0;
			rwBatch["EpisodeID"] = Transaction == EpisodeTransaction ? CurrentEpisodeID() : 0;
			rwBatch["RemittanceFlag"] = 0;
			tblLog.Rows.Add(rwBatch);

			int BatchID = objBilling.InsertProcessPaymentLog(dsBatchAdd, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// -74: the transaction date falls in a closed period.
			if (BatchID == -74)
			{
				this.SaveError = "The Transaction Date is in a closed period.";
			}
			// The type is recorded even when the insert returns an error code, and CreateNextStep
			// consumes it.
			this.SavedTransaction = Transaction;
			return BatchID;
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.GetPaymentLog(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.DeleteProcessPaymentLog(BatchID, Key);
		}

		/// <summary>
		/// A batch by episode goes on to the episode detail, any other to the standard detail.
		/// </summary>
		protected override Control CreateNextStep()
		{
			// A saved batch routes by SavedTransaction; otherwise the open batch selected in the
			// grid decides. Resetting to -1 keeps an earlier save from routing a later pick. After
			// saving a by-episode batch (2) the episode panel opens, and an open standard batch
			// picked afterwards reads 1 from its row. With neither a save nor a row, -1 falls
			// through to the standard panel.
			int Transaction = this.SavedTransaction;
			if (Transaction < 0 && this.dgOpenBatches.CurrentRow != null)
			{
				Transaction = (int)((DataRowView)this.dgOpenBatches.CurrentRow.DataBoundItem)["xPaymentTransactionID"];
			}
			this.SavedTransaction = -1;
			if (Transaction == EpisodeTransaction)
			{
				return new PanelPaymentDetailEpisode();
			}
			return new PanelPaymentDetailStandard();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			// The two Initialize methods take their arguments in opposite order. The type test
			// picks the call that matches the panel CreateNextStep built.
			if (NextStep is PanelPaymentDetailEpisode)
			{
				((PanelPaymentDetailEpisode)NextStep).Initialize(this, BatchID);
			}
			else
			{
				((PanelPaymentDetailStandard)NextStep).Initialize(BatchID, this);
			}
		}
	}
}
