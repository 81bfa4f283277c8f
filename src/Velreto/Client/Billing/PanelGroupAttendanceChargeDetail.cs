using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Group Attendance Charges, second step: one GroupChargeControl row a resident; half or full
	/// charge ticked for those who attended. Next saves the choice and shows
	/// PanelGroupAttendanceChargePost; Cancel goes back to the batch list (ParentPanel).
	/// </summary>
	public class PanelGroupAttendanceChargeDetail : PanelBatchDetail<PanelGroupAttendanceCharge>
	{
		private Dictionary<int, int> ChargeTypes = new Dictionary<int, int>();

		// Residents: the facility's episodes; Charge: the batch's charges so far (ChargeType 1 half, 2 full).
		public PanelGroupAttendanceChargeDetail()
			: base("Group Attendance Charge Entry", "Group Attendance Charge Detail", "Residents", "LastName, FirstName", "Charge", "EpisodeID", "ProcessGroupChargeID")
		{
			this.ValueColumn = "ChargeType";
		}

		protected override DataSet SelectDetail(Velreto.Server.Billing objBilling, int BatchID, string Key)
		{
			return objBilling.ProcessGroupChargeDetailSelect(BatchID, Key);
		}

		protected override void UpdateDetail(Velreto.Server.Billing objBilling, DataSet dsSend, string Key)
		{
			objBilling.ProcessGroupChargeDetailUpdate(dsSend, Key);
		}

		protected override void ClearRows()
		{
			base.ClearRows();
			this.ChargeTypes.Clear();
		}

		/// <summary>
		/// Rows alternate their colour (ColorNum 0, 1, 0, ...).
		/// </summary>
		protected override Control CreateRow(DataRow dr)
		{
			int EpisodeID = (int)dr["EpisodeID"];
			DataRow[] drCharge = this.dsDetail.Tables["Charge"].Select("EpisodeID=" + EpisodeID.ToString());
			int ChargeType = drCharge.Length > 0 ? Convert.ToInt32(drCharge[0]["ChargeType"]) : 0;
			this.ChargeTypes[EpisodeID] = ChargeType;
			GroupChargeControl row = new GroupChargeControl(dr["EpisodeNumber"].ToString(), dr["ClientNumber"].ToString(),
				dr["LastName"].ToString() + ", " + dr["FirstName"].ToString(), EpisodeID, ChargeType, this.pnlRows.Controls.Count % 2);
			row.OnUpdateAmount += new GroupChargeControl.UpdateAmountEventHandler(this.row_OnUpdateAmount);
			return row;
		}

		/// <summary>
		/// EventID is the row's episode and EventFlag its charge type now (0 when both boxes are clear).
		/// </summary>
		private void row_OnUpdateAmount(object GroupChargeControl, GroupChargeEventArgs UpdateArgs)
		{
			this.ChargeTypes[UpdateArgs.EventID] = UpdateArgs.EventFlag;
			this.ShowCount();
		}

		protected override IEnumerable<KeyValuePair<int, int>> RowValues()
		{
			return this.ChargeTypes;
		}

		protected override string CountText(int Count)
		{
			return Count.ToString() + " charges entered";
		}

		protected override Control CreateNextStep()
		{
			return new PanelGroupAttendanceChargePost();
		}

		protected override void InitializeNextStep(Control NextStep)
		{
			((PanelGroupAttendanceChargePost)NextStep).Initialize(this.BatchID, this);
		}
	}
}
