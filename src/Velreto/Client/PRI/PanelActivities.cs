/*
 * Shows four rating groups, one per item, and the checked option number is the value of that
 * item's column in the first PRI row. Initialize checks access, loads the row and shows it
 * read-only. Edit unlocks the groups. Save copies the checked numbers into the row and sends the
 * data set to the server only if it has changes. Cancel redraws the groups from the row, because
 * edits live only in the controls until Save.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// PRI section III, Activities of Daily Living (items 19-22): one rating each, stored in the
	/// PRI row's III19..III22 columns. Edit / Save / Cancel as in the other section panels.
	/// </summary>
	public class PanelActivities : CustomUserControl, iPRISetup
	{
		/// <summary>
		/// Items, Titles and Options are parallel arrays: entry i of each describes the same group,
		/// and Items[i] is also the column name.
		/// </summary>
		private static readonly string[] Items = { "III19", "III20", "III21", "III22" };
		private static readonly string[] Titles = { "19. Eating", "20. Mobility", "21. Transfer", "22. Toileting" };
		/// <summary>
		/// Each inner array lists one item's options in order, and an option's stored value is its
		/// position counted from 1.
		/// </summary>
		private static readonly string[][] Options = {
			new string[] { "Feeds self without supervision or physical assistance.", "Requires intermittent supervision and/or minimal physical assistance.", "Requires continual help (encouragement/teaching/physical assistance).", "Totally fed by hand.", "Tube or parenteral feeding." },
			new string[] { "Walks with no supervision or human assistance.", "Walks with intermittent supervision.", "Walks with constant one-to-one supervision and/or physical assistance.", "Wheels with no supervision or assistance, except for difficult maneuvers.", "Is wheeled, chairfast or bedfast." },
			new string[] { "Requires no supervision or physical assistance to complete necessary transfers.", "Requires one person to provide constant guidance, steadiness and/or physical assistance.", "Requires two people to provide constant supervision and/or physically lift.", "Cannot and is not gotten out of bed." },
			new string[] { "Requires no supervision or physical assistance.", "Requires intermittent supervision for safety or encouragement.", "Continent of bowel and bladder. Requires constant supervision and/or physical assistance.", "Incontinent of bowel and/or bladder and is not taken to a bathroom.", "Incontinent of bowel and/or bladder, but is taken to a bathroom." } };

		private CheckBoxList[] cblItems = new CheckBoxList[4];
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary>
		/// Holds the PRI table whose first row carries the four item columns; Initialize replaces
		/// it with the result of GetPRIAct.
		/// </summary>
		private DataSet dsPRIAct = new DataSet();
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();
		private int PRIID;
		private bool DataChanged = false;
		private bool AlwaysReadOnly = false;

		public PanelActivities()
		{
			// Groups stack downward with 8 pixels between them, and each is 24 pixels plus 22 per
			// option high. For example, Eating has 5 options, so it is 134 high and Mobility
			// starts at 150. The buttons end up at 554 and the panel is 602 high.
			int y = 8;
			for (int i = 0; i < Items.Length; i++)
			{
				GroupBox grp = new GroupBox();
				grp.Text = Titles[i];
				grp.Location = new Point(120, y);
				grp.Size = new Size(528, 24 + Options[i].Length * 22);
				cblItems[i] = new CheckBoxList();
				cblItems[i].AccessibleName = Items[i];
				cblItems[i].Name = "cbl" + Items[i];
				cblItems[i].Location = new Point(8, 16);
				cblItems[i].Size = new Size(512, Options[i].Length * 22);
				cblItems[i].ListType = CheckBoxListType.Exclusive;
				cblItems[i].LabelSize = 2;
				for (int j = 0; j < Options[i].Length; j++)
					cblItems[i].AddItem(Options[i][j], false, false, (j + 1).ToString(), (j + 1).ToString());
				grp.Controls.Add(cblItems[i]);
				this.Controls.Add(grp);
				y += grp.Height + 8;
			}
			btnEdit = NewButton("Edit Button", "Edit", "edit_24", 396, y);
			btnSave = NewButton("Save Button", "Save", "save_24", 482, y);
			btnCancel = NewButton("Cancel Button", "Cancel", "cancel_24", 568, y);
			btnEdit.Click += delegate { MakeWrite(); };
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			this.Name = "PanelActivities";
			this.Size = new Size(776, y + 48);
		}

		private VelretoButton NewButton(string accessibleName, string text, string icon, int x, int y)
		{
			VelretoButton b = new VelretoButton();
			b.AccessibleName = accessibleName;
			b.Text = text;
			b.Icon = icon;
			b.Location = new Point(x, y);
			b.Size = new Size(80, 32);
			this.Controls.Add(b);
			return b;
		}

		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			// An access level above READ_WRITE for this section hides the panel and returns false
			// without loading anything.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Activities of Daily Living", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			this.AlwaysReadOnly = AlwaysReadOnly;
			this.PRIID = PRIID;
			dsPRIAct = objPRI.GetPRIAct(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			SetUpPanel();
			MakeReadOnly();
			return true;
		}

		/// <summary>True from Edit until Save or Cancel.</summary>
		public bool GetDataChanged()
		{
			return DataChanged;
		}

		private void SetUpPanel()
		{
			// All options are cleared first so that a redraw after Cancel leaves no stale tick. An
			// empty or null column shows nothing checked.
			DataRow priRow = dsPRIAct.Tables["PRI"].Rows[0];
			for (int i = 0; i < Items.Length; i++)
			{
				for (int j = 1; j <= Options[i].Length; j++)
					cblItems[i].SetChecked(j.ToString(), false);
				if (priRow[Items[i]].ToString().Length != 0)
					cblItems[i].SetChecked(priRow[Items[i]].ToString(), true);
			}
		}

		private void MakeReadOnly()
		{
			// Edit is enabled before SetPanelSecurity and disabled after it when AlwaysReadOnly is
			// set, so that flag wins whatever the security call sets.
			btnEdit.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Activities of Daily Living");
			if (AlwaysReadOnly)
				btnEdit.Enabled = false;
			foreach (CheckBoxList cbl in cblItems)
				cbl.EnableInside = false;
			btnSave.Enabled = false;
			btnCancel.Enabled = false;
			DataChanged = false;
		}

		private void MakeWrite()
		{
			foreach (CheckBoxList cbl in cblItems)
				cbl.EnableInside = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Activities of Daily Living");
			btnEdit.Enabled = false;
			DataChanged = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DataRow priRow = dsPRIAct.Tables["PRI"].Rows[0];
			priRow.BeginEdit();
			for (int i = 0; i < Items.Length; i++)
			{
				// Only the first checked value is kept, and nothing checked stores DBNull.
				ArrayList values = cblItems[i].GetChecked();
				if (values.Count > 0) priRow[Items[i]] = values[0];
				else priRow[Items[i]] = DBNull.Value;
			}
			priRow.EndEdit();
			// With no pending changes in the data set, no server call is made; the panel returns
			// to read-only either way.
			if (dsPRIAct.HasChanges())
				objPRI.SetPRIAct(dsPRIAct, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			MakeReadOnly();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Answering No keeps the panel in edit mode with the ticks as they are.
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// The row was not touched while editing, so redrawing from it restores the last
				// loaded or saved values.
				SetUpPanel();
				MakeReadOnly();
			}
		}
	}
}
