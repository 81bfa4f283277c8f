using System;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// The treatment-therapy order entry (order type 2) of the order management Add menu.
	/// </summary>
	public class frmTreatmentOrder : frmOrderEntry
	{
		public frmTreatmentOrder()
		{
			this.pnlEntry.OrderType = (int)Cache.OrderType.Therapy;
			this.Text = "Treatment-Therapy Order";
		}
	}
}
