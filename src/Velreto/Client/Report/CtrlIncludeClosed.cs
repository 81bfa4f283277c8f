namespace Velreto.Client.Report
{
	/// <summary>
	/// The "IncludeItems" criterion: one check box per Choice of the definition (include closed
	/// accounts and the like), read the way CtrlCheckbox reads them.
	/// </summary>
	public class CtrlIncludeClosed : CtrlCheckbox
	{
	}
}
