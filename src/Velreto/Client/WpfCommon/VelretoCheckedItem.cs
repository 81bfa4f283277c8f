using System.Windows.Controls;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// A list item with a check box (VelretoCheckedList styles Check and ListMultiSelect).
	/// </summary>
	public class VelretoCheckedItem : VelretoCheckedItemBase
	{
		public VelretoCheckedItem() : base(new CheckBox())
		{
		}
	}
}
