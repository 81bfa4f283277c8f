using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// A page of PanelUGAssignmentsMain that starts from a group: pick a group, tick its members
	/// (PanelUGAssignmentsGG: groups, PanelUGAssignmentsGU: users). Each page names the table its
	/// members come from, their name and ID columns, and the link table of the group admin data
	/// set with its member column.
	/// </summary>
	public abstract class PanelUGAssignmentsGroupMembers : Velreto.Client.Common.CustomUserControl, iUGAssignments
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbGroups;
		private System.Windows.Forms.CheckedListBox lstMembers;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		Velreto.Server.UserAdmin objUA = new Velreto.Server.UserAdmin();
		private ArrayList arrMemberIndex = new ArrayList();
		private DataSet dsUA;
		private bool editmode;
		private bool bLoading;

		protected PanelUGAssignmentsGroupMembers()
		{
			InitializeComponent();
			this.label2.Text = ListLabel;
			this.Name = GetType().Name;
		}

		/// <summary>The page's name in the user's rights; only full access (2) opens it.</summary>
		protected abstract string SecurityName { get; }
		/// <summary>The label over the member list.</summary>
		protected abstract string ListLabel { get; }
		/// <summary>The table the members are listed from ("Group", "User"); its name heads each item.</summary>
		protected abstract string MemberTable { get; }
		protected abstract string MemberNameColumn { get; }
		protected abstract string MemberIDColumn { get; }
		/// <summary>The link table and the column in it that holds the member's ID.</summary>
		protected abstract string LinkTable { get; }
		protected abstract string LinkMemberColumn { get; }
		/// <summary>Puts the names the other pages match links by on a new link row.</summary>
		protected abstract void NameLink(DataRow dr, string groupName, string memberName);

		private string MemberPrefix
		{
			get { return MemberTable + ": "; }
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Reloads the group admin data set, so unsaved ticks are dropped.
		/// </summary>
		public bool Initialize()
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(SecurityName, "", 0, true) != (int)AccessLevel.READ_WRITE)
			{ this.Visible = false; return false; }
			bLoading = true;
			dsUA = objUA.GetGroupAdmin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			lstMembers.Items.Clear();
			arrMemberIndex.Clear();
			foreach (DataRow dr in dsUA.Tables[MemberTable].Rows)
			{
				lstMembers.Items.Add(MemberPrefix + dr[MemberNameColumn]);
				arrMemberIndex.Add(dr[MemberIDColumn]);
			}
			cmbGroups.DisplayMember = "GroupName";
			cmbGroups.ValueMember = "GroupID";
			cmbGroups.DataSource = dsUA.Tables["Group"];
			bLoading = false;
			SetUpLinks();
			return true;
		}

		private void SetUpLinks()
		{
			bLoading = true;
			for (int i = 0; i < lstMembers.Items.Count; i++)
				lstMembers.SetItemChecked(i, false);
			if (cmbGroups.SelectedValue != null)
			{
				DataView dv = dsUA.Tables[LinkTable].DefaultView;
				dv.RowFilter = "GroupID = " + cmbGroups.SelectedValue.ToString();
				for (int j = 0; j < dv.Count; j++)
				{
					int i = arrMemberIndex.IndexOf(dv[j][LinkMemberColumn]);
					if (i >= 0)
						lstMembers.SetItemChecked(i, true);
				}
			}
			SetEditMode(false);
			bLoading = false;
		}

		private void SetEditMode(bool value)
		{
			editmode = value;
			btnSave.Enabled = value;
			btnCancel.Enabled = value;
		}

		/// <summary>
		/// A ticked member without a row gets one; an unticked member's rows are deleted. Only the
		/// changes are sent, then the data set is fetched again.
		/// </summary>
		private void SaveLinks()
		{
			DataTable dt = dsUA.Tables[LinkTable];
			for (int i = 0; i < lstMembers.Items.Count; i++)
			{
				DataView dv = new DataView(dt, "GroupID = " + cmbGroups.SelectedValue.ToString() + " AND " + LinkMemberColumn + " = " + arrMemberIndex[i].ToString(), "", DataViewRowState.CurrentRows);
				if (lstMembers.GetItemChecked(i))
				{
					if (dv.Count == 0)
					{
						DataRow dr = dt.NewRow();
						dr["GroupID"] = (int)cmbGroups.SelectedValue;
						dr[LinkMemberColumn] = arrMemberIndex[i];
						NameLink(dr, cmbGroups.Text, lstMembers.Items[i].ToString().Substring(MemberPrefix.Length));
						dt.Rows.Add(dr);
					}
				}
				else
					for (int j = dv.Count - 1; j >= 0; j--)
						dv.Delete(j);
			}
			if (dsUA.HasChanges())
			{
				objUA.SetXREFGroup(dsUA.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsUA = objUA.GetGroupAdmin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
		}

		private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bLoading) return;
			SetUpLinks();
		}

		private void lstMembers_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!bLoading) SetEditMode(true);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (cmbGroups.SelectedValue == null) return;
			object group = cmbGroups.SelectedValue;
			SaveLinks();
			bLoading = true;
			cmbGroups.DataSource = dsUA.Tables["Group"];
			cmbGroups.SelectedValue = group;
			bLoading = false;
			SetUpLinks();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
				SetUpLinks();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbGroups = new Velreto.Client.Common.CustomComboBox();
			this.lstMembers = new System.Windows.Forms.CheckedListBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Group:";
			this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroups.Location = new System.Drawing.Point(120, 14);
			this.cmbGroups.Name = "cmbGroups";
			this.cmbGroups.Size = new System.Drawing.Size(300, 21);
			this.cmbGroups.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.lstMembers.CheckOnClick = true;
			this.lstMembers.Location = new System.Drawing.Point(120, 48);
			this.lstMembers.Name = "lstMembers";
			this.lstMembers.Size = new System.Drawing.Size(400, 440);
			this.lstMembers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstMembers_ItemCheck);
			this.btnSave.Location = new System.Drawing.Point(350, 500);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Location = new System.Drawing.Point(440, 500);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbGroups);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lstMembers);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Size = new System.Drawing.Size(792, 571);
			this.ResumeLayout(false);
		}
	}
}
