using System;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// The general order entry (order type 3); GeneralOrderType is 0 other, 1 consult, 2 dietary,
	/// 4 radiology, as the Add menu passes it.
	/// </summary>
	public class frmGeneralOrder : frmOrderEntry
	{
		public frmGeneralOrder()
		{
			this.pnlEntry.OrderType = (int)Cache.OrderType.General;
			this.Text = "General Order";
		}

		public void Initialize(bool bSave, int GeneralOrderType)
		{
			this.Initialize(bSave);
			this.pnlEntry.GeneralOrderType = GeneralOrderType;
			switch (GeneralOrderType)
			{
				case 1: this.Text = "General Order - Consult"; break;
				case 2: this.Text = "General Order - Dietary"; break;
				case 4: this.Text = "General Order - Radiology"; break;
			}
		}
	}
}
