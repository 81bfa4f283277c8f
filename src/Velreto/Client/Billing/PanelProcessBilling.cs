using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using Velreto.Client.Common;

//
// PanelProcessBilling
//
// First step of Process Billing: the payor and dates of a new billing run (or an open run to go
// on with). The run is built on the server, then PanelProcessBillingPost shows its edit and
// exception reports; Post and Finish come back here with Initialize().
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a billing run.
	/// </summary>
	public class PanelProcessBilling : PanelBatchStart
	{
		private CustomComboBox cmbPayor;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBillDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcCycleStartDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcServiceEndDate;
		private DataSet dsPayors;

		public PanelProcessBilling()
			: base("Process Billing", "ProcessBilling", "InsuranceName", "BillingDate", "CycleStartDate", "LastServiceDate", "ResidentName", "UserName")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbPayor = this.AddList("cmbPayor", "Payor", 0);
			this.dtpcBillDate = this.AddDate("dtpcBillDate", "Billing Date", 1);
			this.dtpcCycleStartDate = this.AddDate("dtpcCycleStartDate", "Cycle Start Date", 2);
			this.dtpcServiceEndDate = this.AddDate("dtpcServiceEndDate", "Service End Date", 3);
			this.UseFourRows();
			this.groupBox1.Text = "New Billing Run";
			this.dgOpenBatches.AccessibleName = "Open Billing Runs";
			this.groupBox2.Text = "Billing Runs Not Posted";
			this.Name = "PanelProcessBilling";
			this.DeletePrompt = "Delete billing run ";
			this.DeleteCaption = "Process Billing";
			this.SaveError = "Error Processing Billing";
		}

		protected override void ClearFields()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			int FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

			this.dsPayors = objBilling.GetBillingPayors(FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.cmbPayor.DataSource = null;
			this.cmbPayor.DisplayMember = "InsuranceName";
			this.cmbPayor.ValueMember = "InsuranceID";
			this.cmbPayor.DataSource = this.dsPayors.Tables["BillingPayors"];
			this.cmbPayor.SelectedIndex = -1;

			this.dtpcBillDate.Text = "";
			this.dtpcCycleStartDate.Text = "";
			this.dtpcServiceEndDate.Text = "";
		}

		protected override string CheckFields()
		{
			string sError = this.cmbPayor.SelectedIndex < 0 ? "Payor required\r\n" : "";
			sError += this.CheckDate(this.dtpcBillDate, "Billing Date");
			return sError + this.CheckDateRange(this.dtpcCycleStartDate, "Cycle Start Date", this.dtpcServiceEndDate, "Service End Date");
		}

		/// <summary>
		/// Saves the run, then builds its charges on the server.
		/// </summary>
		protected override int SaveBatch(Velreto.Server.Billing objBilling)
		{
			objBilling.Timeout = 300000;
			int ProcessBillingID = objBilling.ProcessBillingInsert(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				(int)this.cmbPayor.SelectedValue, DateTime.Parse(this.dtpcBillDate.Text), DateTime.Parse(this.dtpcServiceEndDate.Text),
				DateTime.Parse(this.dtpcCycleStartDate.Text), 0,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			if (ProcessBillingID <= 0)
			{
				return ProcessBillingID;
			}

			// The run's charges are built on the server by a worker thread while the progress
			// form polls the run's status, the same way the post step does.
			StatusClass.Stopped = 0;
			Thread objV = new Thread(new ParameterizedThreadStart(StatusClass.ProcessBillingMain));
			objV.Start((object)new int[2] { ProcessBillingID, 0 });
			FormProcessBillingProgress frmStatus = new FormProcessBillingProgress(ProcessBillingID, 1);
			frmStatus.StartPosition = FormStartPosition.CenterParent;
			frmStatus.Show(this.ParentForm);
			while (StatusClass.Stopped == 0)
			{
				frmStatus.UpdateStatusSingle();
			}
			frmStatus.Close();
			int ReturnCode = StatusClass.ReturnStatus;
			objV.Abort();
			return ReturnCode < 0 ? 0 : ProcessBillingID;
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.ProcessBillingSelect(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ProcessBillingDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelProcessBillingPost();
		}

		/// <summary>
		/// A run just built takes its payor and dates from the fields, an open run from its row.
		/// </summary>
		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			if (Batch == null)
			{
				((PanelProcessBillingPost)NextStep).Initialize(BatchID, this.cmbPayor.Text, DateTime.Parse(this.dtpcBillDate.Text),
					DateTime.Parse(this.dtpcServiceEndDate.Text), DateTime.Parse(this.dtpcCycleStartDate.Text), "", this);
			}
			else
			{
				((PanelProcessBillingPost)NextStep).Initialize(BatchID, Batch["InsuranceName"].ToString(), (DateTime)Batch["BillingDate"],
					(DateTime)Batch["LastServiceDate"], (DateTime)Batch["CycleStartDate"], Batch["ResidentName"].ToString(), this);
			}
		}
	}
}
