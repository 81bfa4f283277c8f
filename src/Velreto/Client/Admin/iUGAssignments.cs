namespace Velreto.Client.Admin
{
	/// <summary>
	/// A page of the user/group assignment screen (PanelUGAssignmentsMain): the host loads the
	/// page through Initialize and asks EditMode before leaving it.
	/// </summary>
	public interface iUGAssignments
	{
		/// <summary>True while the page holds changes that are not saved.</summary>
		bool EditMode { get; }
		/// <summary>Loads the page; the host calls it each time the page is shown.</summary>
		bool Initialize();
	}
}
