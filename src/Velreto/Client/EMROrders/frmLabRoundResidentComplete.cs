using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Records a lab or MAR-managed general order's scheduled administration in a round, like the
	/// medication round's form but for the order alone (no resident row is given).
	/// </summary>
	public class frmLabRoundResidentComplete : frmMedicationRoundResidentComplete
	{
		public frmLabRoundResidentComplete()
		{
			this.Text = "Order Administration";
		}

		public void Initialize(int EMROrderID, DataRow drOrderInfo)
		{
			SetOrder(EMROrderID, drOrderInfo);
		}
	}
}
