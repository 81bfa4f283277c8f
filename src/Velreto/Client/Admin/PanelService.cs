#region Using Directives

using Velreto.Client.Common;

using System;
using System.Windows.Forms;

#endregion

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Represents a PanelService.
	/// </summary>
	public partial class PanelService : CustomUserControl
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PanelService"/> class.
		/// </summary>		
		public PanelService()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <returns></returns>
		public bool Initialize()
		{
			foreach (TabPage tabPage in tabServiceMain.TabPages)
			{
				// Only a CheckAccess result of exactly 2 keeps a tab; any other value removes it.
				if (((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess(
					tabPage.AccessibleName.ToString(), "", 0, false) != (int)AccessLevel.READ_WRITE)
				{
					tabServiceMain.TabPages.Remove(tabPage);
				}
			}

			if (tabServiceMain.TabCount > 0)
			{
				// Visibility depends only on remaining tabs and is set before the overall rights
				// check can return false.
				Visible = true;
			}
			else
			{
				Visible = false;
			}

			// Check access rights.
			if (((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess(
				"Service Administration", "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				return false;
			}

			// Each page's first control is cast to iServiceAdmin, so every tab must host one as
			// Controls[0].
			if (tabServiceMain.TabPages.Count > 0)
			{
				// Load first page.
				tabServiceMain.TabPages[0].Controls[0].Visible = true;
				((iServiceAdmin) tabServiceMain.TabPages[0].Controls[0]).Initialize();

				// Select first page.
				tabServiceMain.SelectedIndex = 0;

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Called when [selected index changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>		
		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			// With no tabs left, indexing TabPages would fail, so the handler does nothing.
			if (!bBack && tabServiceMain.TabCount > 0)
			{
				// Check if there are any outstanding changes on page being selected from.						
				if (((iServiceAdmin) tabServiceMain.TabPages[iTabIndex].Controls[0]).EditMode &&
					(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
					                                    "Discard Changes?", MessageBoxButtons.YesNo,
					                                    MessageBoxIcon.Question)))
				{
					// Set TabIndex back since the user decided to keep the changes.
					bBack = true;
					// Setting SelectedIndex raises SelectedIndexChanged again; bBack makes that
					// nested call return without prompting or reinitialising the page.
					tabServiceMain.SelectedIndex = iTabIndex;
					bBack = false;

					return;
				}
				else
				{
					// Reset back property.
					bBack = false;
					// The event fires after the selection has already changed, so iTabIndex is the
					// only record of the page being left; it must be updated here.
					iTabIndex = tabServiceMain.SelectedIndex;
					((iServiceAdmin) tabServiceMain.TabPages[iTabIndex].Controls[0]).Initialize();
				}
			}
		}

		/// <summary>
		/// Checks the state of the edit mode.
		/// </summary>
		public bool CheckEditMode()
		{
			if (tabServiceMain.TabPages.Count > 0)
			{
				// iTabIndex follows the page last accepted in OnSelectedIndexChanged, so this
				// reports that page's edit state.
				return ((iServiceAdmin) tabServiceMain.TabPages[iTabIndex].Controls[0]).EditMode;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
