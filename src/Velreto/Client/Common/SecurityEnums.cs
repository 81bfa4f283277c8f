namespace Velreto.Client.Common
{
	/// <summary>
	/// Levels SecurityContext.CheckAccess returns for a panel or one of its fields.
	/// </summary>
	public enum AccessLevel
	{
		READ_ONLY = 1,
		READ_WRITE = 2,
		NO_ACCESS = 3
	}

	/// <summary>
	/// Events SecurityContext records in the access log.
	/// </summary>
	public enum AccessEvents
	{
		OpenForm = 1,
		Logout = 2
	}

	/// <summary>
	/// SecurityContext.AppOnline is 1 while the client works against the server.
	/// </summary>
	public enum OfflineMode
	{
		ONLINE = 1
	}
}
