using System;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The lab order entry (general order type 3) that frmGeneralLabOrder and the order set review
	/// host. The lab details are the whole entry here; NextPrev toggles between the details and the
	/// scheduling step and tells the host which one is open.
	/// </summary>
	public class pnlOrderLab : pnlOrderEntry
	{
		private bool scheduleOpen;

		public event EventHandler SchedulingOptionChanged;

		public pnlOrderLab()
		{
			this.OrderType = (int)Cache.OrderType.General;
			this.GeneralOrderType = 3;
			this.Name = "pnlOrderLab";
		}

		public void NextPrev()
		{
			scheduleOpen = !scheduleOpen;
			OnExpanded(scheduleOpen);
		}
	}
}
