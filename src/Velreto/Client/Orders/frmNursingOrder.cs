using System;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// The treatment-nursing order entry (order type 4) of the order management Add menu.
	/// </summary>
	public class frmNursingOrder : frmOrderEntry
	{
		public frmNursingOrder()
		{
			this.pnlEntry.OrderType = (int)Cache.OrderType.Nursing;
			this.Text = "Treatment-Nursing Order";
		}
	}
}
