//
// PanelManualAdjustmentDetail
//
// Charge detail adjustments (BatchType 0): each changes the amount of one charge line picked from an invoice.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Entry panel of a manual adjustment batch of BatchType 0.
	/// </summary>
	public class PanelManualAdjustmentDetail : PanelManualAdjustmentEntry
	{
		public PanelManualAdjustmentDetail()
		{
			this.Name = "PanelManualAdjustmentDetail";
		}

		protected override string Kind
		{
			get { return "Charge Adjustment"; }
		}
	}
}
