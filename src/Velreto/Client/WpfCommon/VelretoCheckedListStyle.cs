/*
 * Enumerates four checked-list selection modes, numbered 0 to 3.
 */
namespace Velreto.Client.WpfCommon
{
	public enum VelretoCheckedListStyle
	{
		Check = 0,
		Radio = 1,
		ListMultiSelect = 2,
		ListSingleSelect = 3,
	}
}
