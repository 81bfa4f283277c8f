namespace Velreto.Client.Report
{
	/// <summary>
	/// A group type/session drop-down. Its choices come from the report definition the way CtrlDropDown reads
	/// them (listed Choice nodes, a cached table, or a service method named by the definition).
	/// </summary>
	public class CtrlGroupAttendanceSession : CtrlDropDown
	{
	}
}
