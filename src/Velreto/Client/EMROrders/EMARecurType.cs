namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The GeneralOrderType of an order task that is administered in a round like a medication
	/// (the task manager opens the lab round for general orders of type 3).
	/// </summary>
	public enum EMARecurType
	{
		MarMgmt = 3
	}
}
