namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section S of the MDS form for a facility in state NY (MDSFormBase puts it on the tabSState
	/// page when the facility's MDSState is NY); it loads and saves section S as PanelTabS does.
	/// </summary>
	public class panelTabS_NY : PanelTabS
	{
	}
}
