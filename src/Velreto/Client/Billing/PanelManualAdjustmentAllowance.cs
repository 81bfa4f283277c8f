//
// PanelManualAdjustmentAllowance
//
// Allowance adjustments (BatchType 2): each changes the allowance of one charge line picked from an invoice.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Entry panel of a manual adjustment batch of BatchType 2.
	/// </summary>
	public class PanelManualAdjustmentAllowance : PanelManualAdjustmentEntry
	{
		public PanelManualAdjustmentAllowance()
		{
			this.Name = "PanelManualAdjustmentAllowance";
		}

		protected override string Kind
		{
			get { return "Allowance Adjustment"; }
		}
	}
}
