/*
 * Lets an administrator pick a user and tick the groups that user belongs to. Initialize loads a
 * DataSet from the server, binds the user combo to its User table, lists the Group table rows in a
 * checked list, then ticks the groups linked to the selected user in XREFUserGroup. The flags
 * bUserInitialized and bLinksSet keep the handlers from reacting to changes the code makes itself,
 * so that only user edits enable Save and Cancel. Save turns the ticks into added or deleted link
 * rows, sends just those changes to the server and reloads the whole DataSet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for PanelUGAssignmentsUG.
	/// </summary>
	public class PanelUGAssignmentsUG : Velreto.Client.Common.CustomUserControl, iUGAssignments
	{
        #region control ups

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnUserPermissions;
        private Velreto.Client.Common.CustomComboBox cmbUsers;

        #endregion

        #region vars

        Velreto.Server.UserAdmin objUA = new Velreto.Server.UserAdmin();

        /// <summary>
        /// Holds the GroupID of list item i at index i; SaveLinks depends on this order matching
        /// lstGroups.
        /// </summary>
        private System.Collections.ArrayList arrGroupIndex = new System.Collections.ArrayList();
        private bool bChangesMade;
        private bool editmode;
        private System.Windows.Forms.CheckedListBox lstGroups;
        private bool bUserInitialized;
        private bool bLinksSet;
        private DataSet dsUA;
        /// <summary>
        /// Combo index of the user whose ticks are shown, used to move the combo back when a switch
        /// is refused.
        /// </summary>
        private int iCurrentIndex;
        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region constructors

		public PanelUGAssignmentsUG()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// ItemCheckEventArgs derives from EventArgs, so the same handler also serves ticking;
			// ItemCheck fires before the check state actually changes.
			this.lstGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstGroups_SelectedIndexChanged);
		}
		
		#endregion

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public bool CheckEditMode()
		{
			return bChangesMade;
		}

		public bool EditMode
		{
			get
			{return editmode;}
		}

		public bool Initialize()
		{
			// Without read-write access the panel hides itself and loads nothing.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("UsertoGroupAssignments", "", 0, true) != (int)AccessLevel.READ_WRITE)
			{this.Visible = false; return false;}
			lstGroups.Items.Clear();
			arrGroupIndex.Clear();
			this.btnSave.Enabled = false;
			this.btnCancel.Enabled = false;
			dsUA = objUA.GetGroupAdmin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Cleared so that binding the combo and setting its index do not run the change
			// handler before the group list exists.
			bUserInitialized = false;
			SetUpUserList();
			SetUpGroupList();
			SetUpLinks();
			bUserInitialized = true;
			return true;
		}

		private void SetUpUserList()
		{
			cmbUsers.DataSource = dsUA.Tables["User"];
			cmbUsers.DisplayMember = "FullName";
			cmbUsers.ValueMember = "UserID";
			// Requires at least one row in the User table, since index 0 must exist.
			cmbUsers.SelectedIndex = 0;
		}

		private void SetUpGroupList()
		{
			foreach (System.Data.DataRow dr in dsUA.Tables["Group"].Rows)
			{
				// SetUpLinks finds items by this exact text, so each linked GroupName must appear
				// here.
				this.lstGroups.Items.Add("Group: " + dr["GroupName"]);
				this.arrGroupIndex.Add(dr["GroupID"]);
			}
		}

		private void SetUpLinks()
		{
			// Cleared while ticks are reset and applied, so lstGroups_SelectedIndexChanged does
			// not count them as edits.
			bLinksSet = false;
			iCurrentIndex = cmbUsers.SelectedIndex;
			for (int i = 0; i < lstGroups.Items.Count; i++)
				lstGroups.SetItemChecked(i, false);
			int iOffset = 0;
			System.Data.DataView objDR = dsUA.Tables["XREFUserGroup"].DefaultView;
			// The filter keeps only the link rows for the selected user; for example, user 7
			// linked to two groups leaves two rows in the view.
			objDR.RowFilter = "UserID = '" + cmbUsers.SelectedValue.ToString() + "'";
			for (int j = 0; j < objDR.Count; j++)
			{
				iOffset = lstGroups.Items.IndexOf("Group: " + objDR[j]["GroupName"]);
				lstGroups.SetItemChecked(iOffset, true);
			}
			bLinksSet = true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.btnUserPermissions = new Velreto.Client.Common.VelretoButton();
            this.cmbUsers = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.lstGroups = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Groups";
            // 
            // btnUserPermissions
            // 
            this.btnUserPermissions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUserPermissions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUserPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserPermissions.Icon = "";
            this.btnUserPermissions.Location = new System.Drawing.Point(417, 33);
            this.btnUserPermissions.Name = "btnUserPermissions";
            this.btnUserPermissions.Size = new System.Drawing.Size(165, 23);
            this.btnUserPermissions.TabIndex = 11;
            this.btnUserPermissions.Text = "View User Permissions...";
            this.btnUserPermissions.UseVisualStyleBackColor = false;
            this.btnUserPermissions.Click += new System.EventHandler(this.btnUserPermissions_Click);
            // 
            // cmbUsers
            // 
            this.cmbUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbUsers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsers.Location = new System.Drawing.Point(168, 35);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Size = new System.Drawing.Size(243, 21);
            this.cmbUsers.TabIndex = 10;
            this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "User";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(502, 466);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(416, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstGroups
            // 
            this.lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lstGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstGroups.Location = new System.Drawing.Point(168, 96);
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.Size = new System.Drawing.Size(414, 361);
            this.lstGroups.TabIndex = 14;
            this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.lstGroups_SelectedIndexChanged);
            // 
            // PanelUGAssignmentsUG
            // 
            this.Controls.Add(this.lstGroups);
            this.Controls.Add(this.btnUserPermissions);
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PanelUGAssignmentsUG";
            this.Size = new System.Drawing.Size(744, 518);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion		
		
		#region button event handlers
		

		/// <summary>
		/// When there are unsaved edits, Yes clears the edit state and loads the new user's ticks;
		/// No moves the combo back to iCurrentIndex.
		/// </summary>
		private void cmbUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bUserInitialized)
			{
				if (bChangesMade)
					if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
					{
						bChangesMade = false;
						this.btnSave.Enabled = false;
						this.btnCancel.Enabled = false;
						editmode = false;
					}
					else
					{
						// The combo is reset with the flag off so the reset does not prompt again.
						// The kept user's ticks are left as they are.
						bUserInitialized = false;
						this.cmbUsers.SelectedIndex = iCurrentIndex;
						bUserInitialized = true;
						return;
					}
				SetUpLinks();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// SaveLinks reads SelectedValue, so a selection is needed; SetUpLinks afterwards
			// redraws the ticks from the reloaded DataSet.
			if (this.cmbUsers.SelectedIndex > -1)
			{
				SaveLinks();
				SetUpLinks();
				bChangesMade = false;
				this.btnSave.Enabled = false;
				this.btnCancel.Enabled = false;
				editmode = false;
			}
		}

		/// <summary>
		/// For each list item i, the view is filtered to the selected user and arrGroupIndex[i]. A
		/// ticked group with no row gets a new row, for example GroupID 3 and UserID 7. An unticked
		/// group's matching rows are deleted.
		/// </summary>
		private void SaveLinks()
		{
			System.Data.DataView objDR;
			for (int i = 0; i < lstGroups.Items.Count; i++)
			{
				objDR = dsUA.Tables["XREFUserGroup"].DefaultView;
				objDR.RowFilter = "UserID = " + cmbUsers.SelectedValue.ToString() + " AND GroupID = " + arrGroupIndex[i].ToString();
				if (lstGroups.GetItemChecked(i))
				{
					if (objDR.Count == 0)
					{
						System.Data.DataRow dr = dsUA.Tables["XREFUserGroup"].NewRow();
						dr["GroupID"] = this.arrGroupIndex[i];
						// UserID must be stored as int for this unboxing cast to succeed.
						dr["UserID"] = (int)this.cmbUsers.SelectedValue;
						dsUA.Tables["XREFUserGroup"].Rows.Add(dr);
					}
				}
				else
					if (objDR.Count > 0)
					for (int j = 0; j < objDR.Count; j++)
						objDR.Delete(j);
			}
			if (dsUA.HasChanges())
			{
				// GetChanges sends only the added and deleted rows; reloading afterwards replaces
				// dsUA with the server's state, so the local pending changes are not kept.
				objUA.SetXREFGroup(dsUA.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsUA = objUA.GetGroupAdmin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
				// dsUA still holds the last loaded state, so this restores the ticks shown before
				// editing began.
				SetUpLinks();
				bChangesMade = false;
				this.btnSave.Enabled = false;
				this.btnCancel.Enabled = false;
				editmode = false;
			}
		}

		private void lstGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any selection or check change in the list after loading counts as an edit and enables Save
			// and Cancel.
			if (bLinksSet)
			{
				this.bChangesMade = true;
				this.btnSave.Enabled = true;
				this.btnCancel.Enabled = true;
				editmode = true;
			}
		}

		private void btnUserPermissions_Click(object sender, System.EventArgs e)
		{
            FormViewUserPermissions objFrmViewUserPerms = new FormViewUserPermissions();
            objFrmViewUserPerms.Initialize((int)cmbUsers.SelectedValue);
            objFrmViewUserPerms.Text = "View User Permissions";
            objFrmViewUserPerms.StartPosition = FormStartPosition.CenterParent;
            // Shown modally with the parent form as owner, for the user currently selected in the
            // combo.
            objFrmViewUserPerms.ShowDialog(this.ParentForm);
		}

		#endregion
	}
}
