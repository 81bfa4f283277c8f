namespace Velreto.Client.Report
{
	/// <summary>
	/// The "ResidentSearch" criterion: finds one resident episode the way CtrlEpisodeSearch does.
	/// </summary>
	public class CtrlResidentSearch : CtrlEpisodeSearch
	{
	}
}
