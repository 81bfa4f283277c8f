using System;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// What the facility requirement tabs that list items and edit one share: the edit mode the main
	/// window and the facility-setup host ask before they leave the page, the discard question when
	/// another item is chosen, and New, Save and Cancel around the tab's own ShowItem, ClearItem and
	/// SaveItem.
	/// </summary>
	public class PanelFacilitySetupEdit : CustomUserControl, iFacilitySetup
	{
		protected SecurityContext context;
		protected bool mblnLoading;
		protected bool mblnEditMode;

		public virtual void Initialize()
		{
		}

		/// <summary>Fills the fields from the item chosen in the list (none: empty).</summary>
		protected virtual void ShowItem()
		{
		}

		/// <summary>Empties the fields for a new item.</summary>
		protected virtual void ClearItem()
		{
		}

		/// <summary>Checks and saves the fields; false when refused.</summary>
		protected virtual bool SaveItem()
		{
			return false;
		}

		protected void ShowSelected()
		{
			mblnLoading = true;
			ShowItem();
			mblnLoading = false;
			mblnEditMode = false;
		}

		/// <summary>True when changes are being made and the user keeps them rather than discard them.</summary>
		protected bool KeepChanges()
		{
			return mblnEditMode && MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
		}

		protected void OnSelectionChanged(object sender, EventArgs e)
		{
			if (mblnLoading || KeepChanges())
				return;
			ShowSelected();
		}

		protected virtual void OnChanged(object sender, EventArgs e)
		{
			if (!mblnLoading)
				mblnEditMode = true;
		}

		protected virtual void btnNew_Click(object sender, EventArgs e)
		{
			mblnLoading = true;
			ClearItem();
			mblnLoading = false;
			mblnEditMode = true;
		}

		protected virtual void btnSave_Click(object sender, EventArgs e)
		{
			if (!SaveItem())
				return;
			mblnEditMode = false;
			Initialize();
		}

		protected void btnCancel_Click(object sender, EventArgs e)
		{
			mblnEditMode = false;
			Initialize();
		}

		/// <summary>Asks before a delete; on Yes deletes and lists again.</summary>
		protected void DeleteAfterYes(string What, Action Delete)
		{
			if (MessageBox.Show("Are you sure you want to " + What + "?", "Delete?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Delete();
				mblnEditMode = false;
				Initialize();
			}
		}

		/// <summary>A plain button at X, Y on Parent.</summary>
		protected Button AddButton(Control Parent, string Name, string Text, int X, int Y, EventHandler Click)
		{
			Button button = new Button();
			button.Location = new System.Drawing.Point(X, Y);
			button.Name = Name;
			button.Text = Text;
			button.Click += Click;
			Parent.Controls.Add(button);
			return button;
		}

		#region iFacilitySetup Members
		public bool EditMode
		{
			get { return mblnEditMode; }
		}
		#endregion

		/// <summary>Asked by the main window before it leaves the page.</summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}
	}
}
