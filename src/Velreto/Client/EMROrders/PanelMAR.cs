namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The chart's medication administration record tab: medication orders (type 1).
	/// </summary>
	public class PanelMAR : PanelAdministrationRecord
	{
		public PanelMAR() : base("Medication Administration Record", 1)
		{
			this.Name = "PanelMAR";
		}
	}
}
