namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section S of the MDS form for a facility in state CT (MDSFormBase puts it on the tabSState
	/// page when the facility's MDSState is CT); it loads and saves section S as PanelTabS does.
	/// </summary>
	public class panelTabS_CT : PanelTabS
	{
	}
}
