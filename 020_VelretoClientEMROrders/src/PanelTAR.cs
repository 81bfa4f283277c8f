namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The chart's treatment administration record tab: treatment-therapy (2) and
	/// treatment-nursing (4) orders.
	/// </summary>
	public class PanelTAR : PanelAdministrationRecord
	{
		public PanelTAR() : base("Treatment Administration Record", 2, 4)
		{
			this.Name = "PanelTAR";
		}
	}
}
