using System;
using System.Data;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The general order entry (order type 3) the order set review hosts for consult, dietary,
	/// radiology and other orders (labs have pnlOrderLab).
	/// </summary>
	public class pnlOrderGeneral : pnlOrderEntry
	{
		public pnlOrderGeneral()
		{
			this.OrderType = (int)Cache.OrderType.General;
			this.Name = "pnlOrderGeneral";
		}

		public void Initialize(bool bSave, int GeneralOrderType, string Description, int ClinicianID, string BeginDate, string EndDate, int VerbalOrder,
							   int ReadAloud, DataTable dtDiag, DataTable dtScheduleTask, DataRow drOrder)
		{
			this.GeneralOrderType = GeneralOrderType;
			Initialize(bSave, Description, ClinicianID, BeginDate, EndDate, VerbalOrder, ReadAloud, dtDiag, dtScheduleTask, drOrder);
		}
	}
}
