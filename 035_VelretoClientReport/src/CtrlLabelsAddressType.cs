namespace Velreto.Client.Report
{
	/// <summary>
	/// The address type choice of the mailing label reports: the same cached address types as
	/// CtrlAddressType.
	/// </summary>
	public class CtrlLabelsAddressType : CtrlAddressType
	{
	}
}
