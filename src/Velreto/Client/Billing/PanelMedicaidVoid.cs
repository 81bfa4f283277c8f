using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelMedicaidVoid
//
// First step of Medicaid Electronic Voids: the claim form, service dates and balance range of a new
// void batch (or an open batch to go on with). PanelMedicaidVoidDetail then marks the Medicaid claims to
// void, PanelMedicaidVoidPost and PanelMedicaidVoidFinish post the batch and come back here.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting a Medicaid void batch.
	/// </summary>
	public class PanelMedicaidVoid : PanelClaimBatchStart
	{
		public PanelMedicaidVoid()
			: base("Medicaid Electronic Void", "ProcessMedicaidVoid", "BeginDate")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.groupBox1.Text = "New Medicaid Void Batch";
			this.dgOpenBatches.AccessibleName = "Open Medicaid Void Batches";
			this.groupBox2.Text = "Medicaid Void Batches Not Posted";
			this.Name = "PanelMedicaidVoid";
			this.DeletePrompt = "Delete Medicaid void batch ";
			this.DeleteCaption = "Medicaid Void";
		}

		protected override int UpdateBatch(Velreto.Server.Billing objBilling, int OrgUnitID, int ClaimFormID, DateTime BatchDate,
			DateTime BeginDate, DateTime EndDate, decimal FromBalance, decimal ToBalance, string UserName, string Key)
		{
			return objBilling.ProcessMedicaidVoidUpdate(0, OrgUnitID, ClaimFormID, BatchDate, BeginDate, EndDate, FromBalance, ToBalance, UserName, Key);
		}

		protected override DataSet SelectBatches(Velreto.Server.Billing objBilling, int OrgUnitID, string Key)
		{
			return objBilling.ProcessMedicaidVoidSelect(OrgUnitID, Key);
		}

		protected override void DeleteBatch(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			objBilling.ProcessMedicaidVoidDelete(BatchID, Key);
		}

		protected override Control CreateNextStep()
		{
			return new PanelMedicaidVoidDetail();
		}

		protected override void InitializeNextStep(Control NextStep, int BatchID, DataRowView Batch)
		{
			((PanelMedicaidVoidDetail)NextStep).Initialize(BatchID, this);
		}
	}
}
