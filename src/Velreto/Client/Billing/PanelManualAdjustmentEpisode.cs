//
// PanelManualAdjustmentEpisode
//
// Episode adjustments (BatchType 1): each is an amount on the resident's episode as a whole, no charge line.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Entry panel of a manual adjustment batch of BatchType 1.
	/// </summary>
	public class PanelManualAdjustmentEpisode : PanelManualAdjustmentEntry
	{
		public PanelManualAdjustmentEpisode()
		{
			this.Name = "PanelManualAdjustmentEpisode";
		}

		protected override string Kind
		{
			get { return "Episode Adjustment"; }
		}

		protected override bool PicksCharge
		{
			get { return false; }
		}
	}
}
