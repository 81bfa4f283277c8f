namespace Velreto.Client.Common
{
	/// <summary>
	/// Constants the designers give to the common controls: VelretoDate values for
	/// DateTimePickerCustom.LowCalendar (where its calendar opens; 0, the default, above the box).
	/// </summary>
	public class ControlConstants
	{
		public class VelretoDate
		{
			public const int NOW = 0;
		}
	}
}
