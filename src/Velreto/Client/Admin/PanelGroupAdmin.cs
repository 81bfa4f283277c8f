using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;   // Common Dialogs
using Velreto.ServerProxy;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Summary description for a user control panel that is used to
    /// add/modify/remove group objects. 
    /// Panels are a way to divide a form into chunks and can be swapped out depending
    /// on need.  Having different panels as controls allows for function re-use.
    /// </summary>
    public class PanelGroupAdmin : CustomUserControl
    {
		Velreto.Server.UserAdmin    objUA          = new Velreto.Server.UserAdmin();          // UserAdmin service

		private DataSet    dsUA;						// UserAdmin Dataset
		/// <summary>
		/// This parallels lstUserGroup item for item: position i holds the GroupID or UserID of
		/// item i, with groups first and then users. Both must be cleared and refilled together, or
		/// SaveLinks pairs a checkbox with the wrong ID.
		/// </summary>
		ArrayList   arrUserGroupIndex = new ArrayList();		// Array to index User/Group Listbox 
		/// <summary>
		/// This parallels lstGroups, so arrGroupIndex[n] is the GroupID of lstGroups item n.
		/// </summary>
		ArrayList   arrGroupIndex	  = new ArrayList();		// Array to index group listbox
        private ListBox      lstGroups;

		int	  intPreviousIndex; 										// previous selectedGroup Index

		private VelretoButton  btnSave;
		private VelretoButton  btnCancel;

        private Label       label1;
        private CheckedListBox lstUserGroup;
        private bool bChangesMade = false;

        public bool CheckEditMode()
        {
            return this.bChangesMade;
        }
 
        private System.Windows.Forms.Label ff;
        private System.ComponentModel.Container components = null;

		public PanelGroupAdmin()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }
  

  

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public bool Initialize()
        {

			Velreto.Client.SecurityContext objSecurity =
				(Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
			// Only access level 2 on "Group Assignments" shows the panel. Any other level hides it
			// and skips loading data.
			if(objSecurity.CheckAccess("Group Assignments", "",0, true)   != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			// The service data is loaded before the lists are cleared and rebuilt, so both list
			// boxes and both index arrays come from the same dataset.
			this.dsUA = objUA.GetGroupAdmin(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.lstGroups.Items.Clear();
			this.arrGroupIndex.Clear();
			this.lstUserGroup.Items.Clear();
			this.arrUserGroupIndex.Clear();
			this.SetUpGroupList();
			this.SetUpUserGroupList();
			// Assignment runs right to left, so intPreviousIndex is already 0 when SelectedIndex
			// changes. The handler it fires then does nothing, and SetUpLinks is called explicitly
			// below.
			this.lstGroups.SelectedIndex  = this.intPreviousIndex = 0;
			this.SetUpLinks();
            this.bChangesMade=false;
            this.btnSave.Enabled=false;
            this.btnCancel.Enabled=false;
            this.Visible = true;
			return true;
		}

		public bool SaveChanges()
		{
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lstGroups = new System.Windows.Forms.ListBox();
            this.lstUserGroup = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ff = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstGroups
            // 
            this.lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstGroups.ItemHeight = 16;
            this.lstGroups.Location = new System.Drawing.Point(11, 30);
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.Size = new System.Drawing.Size(296, 468);
            this.lstGroups.TabIndex = 0;
            this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.lstGroups_SelectedIndexChanged);
            // 
            // lstUserGroup
            // 
            this.lstUserGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUserGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUserGroup.Location = new System.Drawing.Point(363, 30);
            this.lstUserGroup.Name = "lstUserGroup";
            this.lstUserGroup.Size = new System.Drawing.Size(300, 463);
            this.lstUserGroup.TabIndex = 1;
            this.lstUserGroup.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstUserGroup_OnItemCheck);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(497, 511);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(583, 511);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Groups";
            // 
            // ff
            // 
            this.ff.AutoSize = true;
            this.ff.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ff.Location = new System.Drawing.Point(360, 8);
            this.ff.Name = "ff";
            this.ff.Size = new System.Drawing.Size(95, 16);
            this.ff.TabIndex = 5;
            this.ff.Text = "Users/Groups";
            // 
            // PanelGroupAdmin
            // 
            this.Controls.Add(this.ff);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lstUserGroup);
            this.Controls.Add(this.lstGroups);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelGroupAdmin";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void SetUpGroupList()
		{
			foreach (DataRow drow in this.dsUA.Tables["Group"].Rows)
			{
				// get group name and add to combo list
				this.lstGroups.Items.Add(drow["GroupName"]);
				// get group id and add to arraylist for lookup
				this.arrGroupIndex.Add(drow["GroupID"]);
			}
		}  // end setupgrouprlist


		private void SetUpUserGroupList()
		{
			int intIndex;
            // Method fails with intIndex = -1, so if when the datagrid is blank (no records exist)
            // set index to 0
            if (this.lstGroups.SelectedIndex < 0)
                intIndex = 0;
            else 
			    intIndex = this.lstGroups.SelectedIndex;

			foreach (DataRow drow in this.dsUA.Tables["Group"].Rows)
			{	// avoid listing group already selected
				// The selected group is left out so it cannot be made a member of itself. The
				// match is by name, so any other group sharing that name is left out too.
				if (drow["GroupName"].ToString() != this.lstGroups.Items[intIndex].ToString())
				{
					this.lstUserGroup.Items.Add("Group: " + drow["GroupName"]);
					this.arrUserGroupIndex.Add(drow["GroupID"]);
				}
			}


			foreach (DataRow drow in this.dsUA.Tables["User"].Rows)
			{
				this.lstUserGroup.Items.Add("User: " + drow["FullName"]);
				this.arrUserGroupIndex.Add(drow["UserID"]);
			}
		}  // end setupgrouprlist

		/// <summary>
		/// Set checkmarks on for associated groups
		/// </summary>
		private void SetUpLinks()
		{
                // start by setting all items unchecked
                for (int i = 0; i <  this.lstUserGroup.Items.Count ; i++)
                    this.lstUserGroup.SetItemChecked(i, false);
                // pull data from Group to Group Xref for the selected group and check the proper boxes
                DataView dvU = this.dsUA.Tables["XREFGroupGroup"].DefaultView;
                // Group-to-group links are filtered by GroupID, but members are matched back by
                // display text, "Group: " plus MemberGroupName.
                dvU.RowFilter = "GroupID = " + this.arrGroupIndex[this.lstGroups.SelectedIndex];
                int index=0;
                for (int i = 0; i <  dvU.Count; i++)  // note dsUG will always have a row for new groups
                {
                    index = this.lstUserGroup.Items.IndexOf("Group: " + dvU[i]["MemberGroupName"]);
                    this.lstUserGroup.SetItemChecked(index, true);
                }

                // pull data from User to Group Xref for the selected group and check the proper boxes
                dvU = this.dsUA.Tables["XREFUserGroup"].DefaultView;
                // User links are filtered by group name, so single quotes are doubled to keep the
                // filter expression valid. For example, O'Neil becomes 'O''Neil'.
                dvU.RowFilter =  "GroupName = '" + Convert.ToString(this.lstGroups.SelectedItem).Replace("'", "''") + "'" ;
               
                for (int i = 0; i <  dvU.Count; i++)  // note dsUG will always have a row for new groups
                {
                     index = this.lstUserGroup.Items.IndexOf("User: " + dvU[i]["UserName"]);
                    this.lstUserGroup.SetItemChecked(index, true);
                }

		}   // end setuplinks

		/// <summary>
		/// Save relationships between group/user and group/group  by
		/// comparing the present setting of the check boxes
		/// against what's in dsUA -- if there is a descrepancy, it 
		/// must be a change, which needs to be reflected in dsUA
		/// 
		///  -- the office group name doesn't ever change itself
		///  so shoudl be no change there.
		///  Call SetXREFGroup to save the changes.
		/// Finally, re-load dsUA
		/// </summary>

		private void SaveLinks()
		{
                DataRow drow;
                DataView dvTemp;
                for (int i = 0; i <  this.lstUserGroup.Items.Count; i++)  
                {
                    // method accomodates both group assignments and user assingments:
                    // Group: if checkbox marked and not in dsUA, add it or
                    //         if unchecked and is in the dsUA, delete it, but first
                    //         get rid of the group designator (Group: or User: )
                    
                    // if this is a group check
                    if (this.lstUserGroup.Items[i].ToString().Substring(0,7) == "Group: ")
                    {
                        // see if previous group has item selected
                        dvTemp = this.dsUA.Tables["XREFGroupGroup"].DefaultView;
                        // The group being saved is intPreviousIndex, not SelectedIndex, because
                        // the checkboxes always show the group last loaded and intPreviousIndex is
                        // only moved once its list has been rebuilt.
                        dvTemp.RowFilter =  "GroupID = " + this.arrGroupIndex[this.intPreviousIndex] + 
                            " AND MemberGroupID = " + this.arrUserGroupIndex[i];

                        // checked and not already in dsUA then add it
                        if (this.lstUserGroup.GetItemChecked(i))
                        {
                            // A row is only added when no matching row exists, so saving twice
                            // does not duplicate a link.
                            if (dvTemp.Count == 0)
                            {
                                drow = this.dsUA.Tables["XREFGroupGroup"].NewRow();
                                drow["GroupID"] = this.arrGroupIndex[this.intPreviousIndex];
                                drow["MemberGroupID"] = this.arrUserGroupIndex[i];
                                this.dsUA.Tables["XREFGroupGroup"].Rows.Add(drow);
                            }
                        }
                        // else have unchecked so if it's already in dsUA delete it
                        else if 	(dvTemp.Count > 0)
                        {
                            for (int j = 0; j < dvTemp.Count; j++)
                                dvTemp.Delete(j);
                        }
                    }   // end if group

                    else	
                    {
                        //if user -- ditto group stuff above
                        dvTemp = this.dsUA.Tables["XREFUserGroup"].DefaultView;
                        dvTemp.RowFilter =  "GroupID = " + this.arrGroupIndex[this.intPreviousIndex] + 
                            " AND UserID = " + this.arrUserGroupIndex[i];

                        if (this.lstUserGroup.GetItemChecked(i))
                        {
                            if (dvTemp.Count == 0)
                            {
                                drow = this.dsUA.Tables["XREFUserGroup"].NewRow();
                                drow["GroupID"] = this.arrGroupIndex[this.intPreviousIndex];
                                drow["UserID"] = this.arrUserGroupIndex[i];
                                this.dsUA.Tables["XREFUserGroup"].Rows.Add(drow);
                            }
                        }
                    
                        else if (dvTemp.Count > 0)
                        {
                            for (int j = 0; j < dvTemp.Count; j++)
                                dvTemp.Delete(j);
                        }
                    
                    } 
                }  // user/group listbox for loop

                // Only changed rows are sent. The dataset is then reloaded so later comparisons
                // run against the stored state, not the local edits.
                if (this.dsUA.HasChanges())
                {
                    // call web service to save changes and reload dataset
                    objUA.SetXREFGroup(this.dsUA.GetChanges(), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // This replaces dsUA. The callers' SetUpLinks then reads the refreshed tables.
                    this.dsUA = objUA.GetGroupAdmin(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
        }  // end savelinks

        private void lstGroups_SelectedIndexChanged(object sender, System.EventArgs e)
        {

			// This only asks when the selection really moved, so re-selecting the same group or
			// the programmatic restore below never prompts.
			if (this.bChangesMade && this.intPreviousIndex != lstGroups.SelectedIndex)
				if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.No)
				{
					// Restoring the old index re-enters this handler. The indexes now match, so
					// the nested call neither prompts nor reloads.
					lstGroups.SelectedIndex = intPreviousIndex;
					return;
				}

			if(this.intPreviousIndex != lstGroups.SelectedIndex)
			{
				// The member list is rebuilt on each group change because the group excluded from
				// it depends on which group is selected.
				this.arrUserGroupIndex.Clear();
				this.lstUserGroup.Items.Clear();
				this.SetUpUserGroupList();
				this.SetUpLinks();
                this.bChangesMade=false;
                this.btnSave.Enabled=false;
                this.btnCancel.Enabled=false;
				this.intPreviousIndex = lstGroups.SelectedIndex;
			}

        }

        /// <summary>
        /// Any tick or untick counts as an edit, even one that restores the stored state.
        /// </summary>
        private void lstUserGroup_OnItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            this.bChangesMade = true;
            this.btnSave.Enabled=true;
            this.btnCancel.Enabled=true;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.SaveLinks();
            // SetUpLinks comes before the flag reset because its SetItemChecked calls fire
            // OnItemCheck and would mark the panel as edited again.
            this.SetUpLinks();
            this.bChangesMade = false;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Discarding just re-applies the stored links from dsUA. Nothing is sent to the
                // service.
                this.SetUpLinks();
                this.bChangesMade = false;
                this.btnSave.Enabled = false;
                this.btnCancel.Enabled = false;
            }
        }
    }
}
