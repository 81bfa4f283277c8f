using System;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// The medication order entry (order type 1) of the order management Add menu.
	/// </summary>
	public class frmPharmacyOrder : frmOrderEntry
	{
		public frmPharmacyOrder()
		{
			this.pnlEntry.OrderType = (int)Cache.OrderType.Medication;
			this.Text = "Medication Order";
		}

		public void Initialize(bool bSave, Velreto.Client.EMR.EMRChartData objChartData)
		{
			this.Initialize(bSave);
		}
	}
}
