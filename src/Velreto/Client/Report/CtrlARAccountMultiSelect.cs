namespace Velreto.Client.Report
{
	/// <summary>
	/// The "ARAccountMulti" criterion: the A/R account picker of CtrlARAccountSelect.
	/// </summary>
	public class CtrlARAccountMultiSelect : CtrlARAccountSelect
	{
	}
}
