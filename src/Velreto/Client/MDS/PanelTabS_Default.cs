namespace Velreto.Client.MDS
{
	/// <summary>
	/// Section S of the MDS form for a facility whose state has no section S panel of its own
	/// (MDSFormBase puts it on the tabSState page); it loads and saves section S as PanelTabS does.
	/// </summary>
	public class PanelTabS_Default : PanelTabS
	{
	}
}
