namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// EMR functional security levels as CheckFunctionalSecurity answers them (0 none set,
	/// 1 read-only, 2 read/write, 3 no access): a level below Create may create the document.
	/// </summary>
	public enum EMRPermissionLevel
	{
		Create = 3
	}
}
