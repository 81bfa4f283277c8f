using System.Collections;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The billing steps' panel switch: a panel takes the place of the one on screen, through the
	/// one-slot PanelList.
	/// </summary>
	internal static class PanelSwitch
	{
		/// <summary>objPanel takes the place of the panel shown.</summary>
		internal static void Show(Control objPanel)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanel);
		}

		/// <summary>A new step beside From, filling their parent, shown in its place.</summary>
		internal static void ShowBeside(Control From, Control objPanel)
		{
			objPanel.Dock = DockStyle.Fill;
			From.Parent.Controls.Add(objPanel);
			Show(objPanel);
		}
	}
}
