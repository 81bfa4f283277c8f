using System.Windows.Forms;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Control for a user defined field; SecurityContext.SetPanelSecurity sets its access by
	/// its AccessibleName.
	/// </summary>
	public class UserDefinedField : UserControl
	{
		/// <summary>
		/// Level 1 makes the field read only, level 3 hides it; other levels change nothing.
		/// </summary>
		public void SetSecurity(int SecurityLevel)
		{
			switch (SecurityLevel)
			{
				case 1:
					Enabled = false;
					break;
				case 3:
					Visible = false;
					break;
			}
		}
	}
}
