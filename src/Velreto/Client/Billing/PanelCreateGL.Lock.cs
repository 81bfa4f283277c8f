using System;
using System.Data;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The Lock box of a posted GL batch (editable with level 2 on "Lock"): a change is saved for the
	/// batch at once, and Send follows it as it does when the batch is chosen.
	/// </summary>
	public partial class PanelCreateGL
	{
		private void rgvData_ValueChanged(object sender, System.EventArgs e)
		{
			if (dvGridData == null || rgvData.CurrentCell == null || rgvData.CurrentCell.OwningColumn.DataPropertyName != "Lock")
				return;
			int i = rgvData.BindingContext[dvGridData].Position;
			DataRowView drv = dvGridData[i];
			drv.EndEdit();
			Velreto.ServerProxy.Billing svrBilling = new Velreto.Server.Billing();
			svrBilling.GLBatchExport_Lock((int)drv["BatchID"], Convert.ToInt32(drv["Lock"]), sc.GenerateKey());
			rgvData_SelectionChanged(sender, e);
		}
	}
}
