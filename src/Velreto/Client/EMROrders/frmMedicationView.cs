using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Read-only view of a medication order: the order view (frmGeneralView) under its own title.
	/// </summary>
	public class frmMedicationView : frmGeneralView
	{
		public frmMedicationView()
		{
			Text = "Medication Order";
		}
	}
}
