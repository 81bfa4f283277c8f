namespace Velreto.Client.PRI
{
	/// <summary>
	/// The PRI print type passed to PRI.PRIPrint: the assessment type of the PRI being printed
	/// (discharge PRIs are assessment type 2).
	/// </summary>
	public enum PRIPanelType
	{
		ppDischargeEdit = 2
	}
}
