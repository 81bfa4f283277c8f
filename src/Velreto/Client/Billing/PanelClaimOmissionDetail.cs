using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Claim Omissions, second step: the batch's charges, one ClaimOmissionControl row each; the
	/// rows ticked are the charges the batch leaves off claims. Next saves the choice and shows
	/// PanelClaimOmissionPost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelClaimOmissionDetail : PanelBatchDetail<PanelClaimOmission>
	{
		// AR: the charges the batch can leave off; Omission: the ones it leaves off so far.
		public PanelClaimOmissionDetail()
			: base("Claims Omission", "Claim Omission Detail", "AR", "ResidentName, ServiceDate", "Omission", "ARID", "ProcessClaimOmissionID")
		{
		}

		protected override DataSet SelectDetail(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			return objBilling.GetProcessClaimOmissionDetail(BatchID, Key);
		}

		protected override void UpdateDetail(Velreto.Server.Billing objBilling, DataSet dsSend, string Key)
		{
			objBilling.UpdateClaimOmissionDetail(dsSend, Key);
		}

		protected override Control CreateRow(DataRow dr)
		{
			int ARID = (int)dr["ClaimARID"];
			ClaimOmissionControl row = new ClaimOmissionControl(ARID, dr["ResidentName"].ToString(), dr["EpisodeNumber"].ToString(),
				(DateTime)dr["ServiceDate"], dr["ServiceName"].ToString(), Convert.ToInt32(dr["ServiceQuantity"]),
				Convert.ToDecimal(dr["ChargeAmount"]), Convert.ToDecimal(dr["AllowanceAmount"]), 0m, Convert.ToDecimal(dr["NAMIAmount"]),
				Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMIAmount"]), dr["Void"].ToString(), this.InBatch(ARID));
			row.Tag = ARID;
			row.OnUpdateAmount += new ClaimOmissionControl.UpdateAmountEventHandler(this.row_OnUpdateAmount);
			return row;
		}

		protected override IEnumerable<KeyValuePair<int, int>> RowValues()
		{
			foreach (ClaimOmissionControl row in this.pnlRows.Controls)
			{
				yield return new KeyValuePair<int, int>((int)row.Tag, row.GetChecked() ? 1 : 0);
			}
		}

		protected override string CountText(int Count)
		{
			return Count.ToString() + " of " + this.pnlRows.Controls.Count.ToString() + " charges omitted";
		}

		protected override Control CreateNextStep()
		{
			return new PanelClaimOmissionPost();
		}

		protected override void InitializeNextStep(Control NextStep)
		{
			((PanelClaimOmissionPost)NextStep).Initialize(this.BatchID, this);
		}
	}
}
