using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Group to User page of PanelUGAssignmentsMain: pick a group, tick the users that belong to it.
	/// Reads and saves the XREFUserGroup table of the group admin data set.
	/// </summary>
	public class PanelUGAssignmentsGU : Velreto.Client.Common.CustomUserControl, iUGAssignments
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbGroups;
		private System.Windows.Forms.CheckedListBox lstUsers;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		Velreto.Server.UserAdmin objUA = new Velreto.Server.UserAdmin();
		private ArrayList arrUserIndex = new ArrayList();
		private DataSet dsUA;
		private bool editmode;
		private bool bLoading;

		public PanelUGAssignmentsGU()
		{
			InitializeComponent();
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
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("GrouptoUserAssignments", "", 0, true) != 2)
			{ this.Visible = false; return false; }
			bLoading = true;
			dsUA = objUA.GetGroupAdmin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			lstUsers.Items.Clear();
			arrUserIndex.Clear();
			foreach (DataRow dr in dsUA.Tables["User"].Rows)
			{
				lstUsers.Items.Add("User: " + dr["FullName"]);
				arrUserIndex.Add(dr["UserID"]);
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
			for (int i = 0; i < lstUsers.Items.Count; i++)
				lstUsers.SetItemChecked(i, false);
			if (cmbGroups.SelectedValue != null)
			{
				DataView dv = dsUA.Tables["XREFUserGroup"].DefaultView;
				dv.RowFilter = "GroupID = " + cmbGroups.SelectedValue.ToString();
				for (int j = 0; j < dv.Count; j++)
				{
					int i = arrUserIndex.IndexOf(dv[j]["UserID"]);
					if (i >= 0)
						lstUsers.SetItemChecked(i, true);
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
		/// A ticked user without a row gets one; an unticked user's rows are deleted. Only the
		/// changes are sent, then the data set is fetched again.
		/// </summary>
		private void SaveLinks()
		{
			DataTable dt = dsUA.Tables["XREFUserGroup"];
			for (int i = 0; i < lstUsers.Items.Count; i++)
			{
				DataView dv = new DataView(dt, "GroupID = " + cmbGroups.SelectedValue.ToString() + " AND UserID = " + arrUserIndex[i].ToString(), "", DataViewRowState.CurrentRows);
				if (lstUsers.GetItemChecked(i))
				{
					if (dv.Count == 0)
					{
						DataRow dr = dt.NewRow();
						dr["GroupID"] = (int)cmbGroups.SelectedValue;
						dr["UserID"] = arrUserIndex[i];
						// The group page matches links by these names.
						if (dt.Columns.Contains("GroupName")) dr["GroupName"] = cmbGroups.Text;
						if (dt.Columns.Contains("UserName")) dr["UserName"] = lstUsers.Items[i].ToString().Substring("User: ".Length);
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

		private void lstUsers_ItemCheck(object sender, ItemCheckEventArgs e)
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
			this.lstUsers = new System.Windows.Forms.CheckedListBox();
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
			this.label2.Text = "Users:";
			this.lstUsers.CheckOnClick = true;
			this.lstUsers.Location = new System.Drawing.Point(120, 48);
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.Size = new System.Drawing.Size(400, 440);
			this.lstUsers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstUsers_ItemCheck);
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
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelUGAssignmentsGU";
			this.Size = new System.Drawing.Size(792, 571);
			this.ResumeLayout(false);
		}
	}
}
