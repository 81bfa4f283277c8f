using System;
using System.Data;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The treatment order entry the order set review hosts: therapy (order type 2) or nursing
	/// (order type 4), as the mode says.
	/// </summary>
	public class pnlOrderTreatment : pnlOrderEntry
	{
		public enum TreatmentPanelMode
		{
			TreatmentTherapy,
			TreatmentNursing
		}

		public pnlOrderTreatment()
		{
			this.Name = "pnlOrderTreatment";
		}

		public void Initialize(bool bSave, string Description, int ClinicianID, string BeginDate, string EndDate, int VerbalOrder, int ReadAloud,
							   DataTable dtDiag, DataTable dtScheduleTask, DataRow drOrder, TreatmentPanelMode Mode)
		{
			this.OrderType = Mode == TreatmentPanelMode.TreatmentNursing ? (int)Cache.OrderType.Nursing : (int)Cache.OrderType.Therapy;
			Initialize(bSave, Description, ClinicianID, BeginDate, EndDate, VerbalOrder, ReadAloud, dtDiag, dtScheduleTask, drOrder);
		}
	}
}
