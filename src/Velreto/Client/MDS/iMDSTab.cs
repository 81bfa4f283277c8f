namespace Velreto.Client.MDS
{
	/// <summary>
	/// A section tab of an MDS form: the sections it shows (for the prior-assessment tree),
	/// the visited-flag column it reports, and its load.
	/// </summary>
	public interface iMDSTab
	{
		string[] MDSSections { get; }
		string VisitedName { get; }
		bool Initialize(int pMDSID);
	}
}
