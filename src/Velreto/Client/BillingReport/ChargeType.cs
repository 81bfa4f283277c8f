namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// The group attendance charge a resident gets: none (0, the charge removed), a single or a
	/// double charge.
	/// </summary>
	public enum ChargeType : int
	{
		SINGLE = 1,
		DOUBLE = 2
	}
}
