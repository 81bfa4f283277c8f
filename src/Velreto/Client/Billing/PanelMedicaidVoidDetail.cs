using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Medicaid Electronic Voids, second step: the batch's claimed charges, one ClaimResubControl row
	/// each (invoice and void flag shown); the rows ticked are the claims the batch voids. Next saves the choice and shows
	/// PanelMedicaidVoidPost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelMedicaidVoidDetail : PanelBatchDetail<PanelMedicaidVoid>
	{
		// AR: the claimed charges the batch can void; Void: the ones it voids so far.
		public PanelMedicaidVoidDetail()
			: base("Medicaid Electronic Void", "Medicaid Void Detail", "AR", "ResidentName, ServiceDate", "Void", "ARID", "ProcessMedicaidVoidID")
		{
		}

		protected override DataSet SelectDetail(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			return objBilling.ProcessMedicaidVoidDetailSelect(BatchID, Key);
		}

		protected override void UpdateDetail(Velreto.Server.Billing objBilling, DataSet dsSend, string Key)
		{
			objBilling.ProcessMedicaidVoidDetailUpdate(dsSend, Key);
		}

		protected override Control CreateRow(DataRow dr)
		{
			return this.CreateClaimResubRow(dr);
		}

		protected override IEnumerable<KeyValuePair<int, int>> RowValues()
		{
			foreach (ClaimResubControl row in this.pnlRows.Controls)
			{
				yield return new KeyValuePair<int, int>((int)row.Tag, row.GetChecked() ? 1 : 0);
			}
		}

		protected override string CountText(int Count)
		{
			return Count.ToString() + " of " + this.pnlRows.Controls.Count.ToString() + " claims to void";
		}

		protected override Control CreateNextStep()
		{
			return new PanelMedicaidVoidPost();
		}

		protected override void InitializeNextStep(Control NextStep)
		{
			((PanelMedicaidVoidPost)NextStep).Initialize(this.BatchID, this);
		}
	}
}
