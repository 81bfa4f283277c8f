using System;

namespace Velreto.Client.USB
{
	/// <summary>
	/// Delegate of the usb loginkey event.
	/// </summary>
	public delegate void UsbLoginKeyEventHandler(object sender, UsbLoginKeyEventArgs e);
}
