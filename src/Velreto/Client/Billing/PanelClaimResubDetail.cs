using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Claim Resubmissions, second step: the batch's claimed charges, one ClaimResubControl row each;
	/// the rows ticked are the claims the batch sends again. Next saves the choice and shows
	/// PanelClaimResubPost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelClaimResubDetail : PanelBatchDetail<PanelClaimResub>
	{
		// AR: the claimed charges the batch can send again; Resub: the ones it sends so far.
		public PanelClaimResubDetail()
			: base("Claims Resubmit", "Claim Resubmission Detail", "AR", "ResidentName, ServiceDate", "Resub", "ARID", "ProcessClaimResubID")
		{
		}

		protected override DataSet SelectDetail(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			return objBilling.GetProcessClaimResubDetail(BatchID, Key);
		}

		protected override void UpdateDetail(Velreto.Server.Billing objBilling, DataSet dsSend, string Key)
		{
			objBilling.UpdateClaimResubDetail(dsSend, Key);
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
			return Count.ToString() + " of " + this.pnlRows.Controls.Count.ToString() + " charges to resubmit";
		}

		protected override Control CreateNextStep()
		{
			return new PanelClaimResubPost();
		}

		protected override void InitializeNextStep(Control NextStep)
		{
			((PanelClaimResubPost)NextStep).Initialize(this.BatchID, this);
		}
	}
}
