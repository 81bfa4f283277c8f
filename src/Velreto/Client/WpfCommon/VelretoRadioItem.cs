using System.Windows.Controls;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// A list item with a radio button (VelretoCheckedList styles Radio and ListSingleSelect); the
	/// list sets GroupName so one item of the group is checked.
	/// </summary>
	public class VelretoRadioItem : VelretoCheckedItemBase
	{
		public VelretoRadioItem() : base(new RadioButton())
		{
		}

		public string GroupName
		{
			get { return ((RadioButton)check).GroupName; }
			set { ((RadioButton)check).GroupName = value; }
		}
	}
}
