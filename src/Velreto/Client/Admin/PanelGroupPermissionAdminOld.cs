/*
 * Lets a user with read-write access to security assignments view and change the security level
 * each panel carries, per group and facility. Initialize checks access, loads the assignment
 * DataSet from the server and binds the group list. Selecting a group rebuilds a three-level tree
 * from that DataSet: corporation, then facilities, then panels. The add, edit, field-edit and
 * delete buttons act on the selected tree node and send the change to the server through the
 * shared UserAdmin instance. They then patch the local DataSet and the node, so the tree stays in
 * step without a reload. Initialize must run before any group is selected, because the handlers
 * read ds.
 */
using Velreto.Client.Common;
using Velreto.Server;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Assigns panel security levels to groups per facility.
	/// </summary>
	public class PanelGroupPermissionAdminOld : CustomUserControl
	{
		private System.Windows.Forms.ListBox lstGroups;
		private System.Windows.Forms.TreeView treePanelSecurity;
		/// <summary>
		/// Assignment data loaded in Initialize. The handlers read its Group, Facility, Corp and
		/// PanelSecurity tables, and patch PanelSecurity after each server change so a rebuilt tree
		/// reflects it.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Data.DataSet xds;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpSecurity;
        /// <summary>
        /// Server proxy shared by the load and by every save and delete in this control.
        /// </summary>
        private Velreto.Server.UserAdmin u = new Velreto.Server.UserAdmin();
		private bool editmode;
		private Velreto.Client.Common.VelretoButton btnEditFields;
		private Velreto.Client.Common.VelretoButton btnAdd;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelGroupPermissionAdminOld()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		public bool CheckEditMode()
		{
			return editmode;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Hides the control and returns false unless the cached security context grants READ_WRITE
        /// on security assignments. Setting SelectedIndex to 0 raises SelectedIndexChanged, which
        /// builds the tree for the first group.
        /// </summary>
        public bool Initialize()
        {
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            int result = context.CheckAccess("Security Assignments", "", 0, true);
            if (result != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            this.Visible = true;

            ds = u.GetAccessAssignments(context.UserID, context.GenerateKey());
            // DataSet.Copy copies structure and rows, so the cached DataSet is not changed through
            // xds.
            xds = ((DataSet)Cache.GetCacheObject("PanelSecuritySupport")).Copy();

            lstGroups.DataSource = ds.Tables["Group"];
            lstGroups.DisplayMember = "GroupName";
            lstGroups.ValueMember = "GroupID";
            if (lstGroups.Items.Count > 0)
                lstGroups.SelectedIndex = 0;
            this.Visible = true;
            return true;
        }

		/// <summary>
		/// Rebuilds the whole tree for the selected group. Under the corporation root it adds one
		/// node per facility, and under each facility one node per panel-level PanelSecurity row
		/// (xFieldID 0) for that group and facility. The Group row is found by the list's
		/// SelectedIndex, which relies on the list showing the table's rows in their own order.
		/// </summary>
		private void lstGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            treePanelSecurity.Nodes.Clear();

            DataView dv = ds.Tables["PanelSecurity"].DefaultView;
            DataTable dt = ds.Tables["Facility"];

            NodePanelSecurity nl = new NodePanelSecurity();
            NodePanelSecurity nc = new NodePanelSecurity();
            NodePanelSecurity np = new NodePanelSecurity();
            NodePanelSecurity nf = new NodePanelSecurity();

            // If the Corp table has no row, the lookup throws, nl becomes null and the tree stays
            // empty.
            try
            {
                nl = new NodePanelSecurity(ds.Tables["Corp"].Rows[0]["Name"].ToString());
                nc.OrgUnitID = 0;
                nc.OrgUnitName = "";
                nc.GroupID = 0;
                nc.xPanelID = 0;
                nc.xFieldID = 0;
                nc.xSecurityLevel = 0;
                treePanelSecurity.Nodes.Add(nl);
            }
            catch
            {
                nl = null;
            }

            if (nl != null)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nc = new NodePanelSecurity(dt.Rows[i]["Name"].ToString());
                    nc.OrgUnitID = (int)dt.Rows[i]["OrgUnitID"];
                    nc.OrgUnitName = dt.Rows[i]["Name"].ToString();
                    nc.GroupID = (int)ds.Tables["Group"].Rows[lstGroups.SelectedIndex]["GroupID"];
                    nc.xPanelID = 0;
                    nc.xFieldID = 0;
                    nc.xSecurityLevel = 0;
                    nl.Nodes.Add(nc);
                    // This sets the filter on the table's shared DefaultView, so any later reader
                    // of DefaultView sees it. For example, GroupID 5 and OrgUnitID 12 give
                    // "GroupID = 5 AND OrgUnitID = 12".
                    dv.RowFilter = "GroupID = " + ds.Tables["Group"].Rows[lstGroups.SelectedIndex]["GroupID"].ToString() + " AND OrgUnitID = " + dt.Rows[i]["OrgUnitID"];
                    for (int j = 0; j < dv.Count; j++)
                    {
                        if ((int)dv[j]["xFieldID"] == 0)
                        {
                            // A panel gets a leading * when any field-level row (xFieldID not 0)
                            // exists for the same facility, group and panel, whatever that row's
                            // level.
                            if (ds.Tables["PanelSecurity"].Select("OrgUnitID = " + dt.Rows[i]["OrgUnitID"].ToString() + " AND GroupID = " + dv[j]["GroupID"].ToString() + " AND xPanelID = " + dv[j]["xPanelID"].ToString() + " AND xFieldID <> 0").Length == 0)
                                np = new NodePanelSecurity(dv[j]["PanelName"].ToString());
                            else
                                np = new NodePanelSecurity("*" + dv[j]["PanelName"].ToString());
                            np.OrgUnitID = (int)dt.Rows[i]["OrgUnitID"];
                            np.OrgUnitName = dt.Rows[i]["Name"].ToString();
                            np.GroupID = (int)dv[j]["GroupID"];
                            np.xPanelID = (int)dv[j]["xPanelID"];
                            np.xFieldID = (int)dv[j]["xFieldID"];
                            np.xSecurityLevel = (int)dv[j]["xSecurityLevel"];
                            this.SelectNodeColor(np);
                            nc.Nodes.Add(np);
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Level 1 gives dark goldenrod, 2 gives green, and any other value, including 0, gives
		/// red.
		/// </summary>
		private void SelectNodeColor(NodePanelSecurity nps)
		{
			if (nps.xSecurityLevel == 1)
				nps.ForeColor = Color.DarkGoldenrod;
			else if (nps.xSecurityLevel == 2)
				nps.ForeColor = Color.Green;
			else
				nps.ForeColor = Color.Red;
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lstGroups = new System.Windows.Forms.ListBox();
            this.treePanelSecurity = new System.Windows.Forms.TreeView();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.btnEditFields = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.grpSecurity.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstGroups
            // 
            this.lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstGroups.ItemHeight = 16;
            this.lstGroups.Location = new System.Drawing.Point(16, 40);
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.Size = new System.Drawing.Size(317, 468);
            this.lstGroups.TabIndex = 1;
            this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.lstGroups_SelectedIndexChanged);
            // 
            // treePanelSecurity
            // 
            this.treePanelSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treePanelSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treePanelSecurity.HideSelection = false;
            this.treePanelSecurity.Location = new System.Drawing.Point(373, 40);
            this.treePanelSecurity.Name = "treePanelSecurity";
            this.treePanelSecurity.Size = new System.Drawing.Size(355, 468);
            this.treePanelSecurity.TabIndex = 3;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(105, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(282, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Groups";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(370, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Security Assignments";
            // 
            // grpSecurity
            // 
            this.grpSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSecurity.Controls.Add(this.lstGroups);
            this.grpSecurity.Controls.Add(this.treePanelSecurity);
            this.grpSecurity.Controls.Add(this.label2);
            this.grpSecurity.Controls.Add(this.label1);
            this.grpSecurity.Location = new System.Drawing.Point(24, 56);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(744, 520);
            this.grpSecurity.TabIndex = 4;
            this.grpSecurity.TabStop = false;
            this.grpSecurity.Text = "Security Assignments";
            // 
            // btnEditFields
            // 
            this.btnEditFields.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditFields.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEditFields.Icon = "edit_16";
            this.btnEditFields.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditFields.Location = new System.Drawing.Point(186, 16);
            this.btnEditFields.Name = "btnEditFields";
            this.btnEditFields.Size = new System.Drawing.Size(90, 26);
            this.btnEditFields.TabIndex = 2;
            this.btnEditFields.Text = "Edit Fields";
            this.btnEditFields.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditFields.UseVisualStyleBackColor = false;
            this.btnEditFields.Click += new System.EventHandler(this.btnEditFields_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(24, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // PanelGroupPermissionAdminOld
            // 
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEditFields);
            this.Controls.Add(this.grpSecurity);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelGroupPermissionAdminOld";
            this.Size = new System.Drawing.Size(800, 600);
            this.grpSecurity.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only panel nodes have a nonzero xPanelID, so this check turns away the root and facility
		/// nodes. The dialog works on the node itself, and whatever xSecurityLevel the node holds
		/// when the dialog closes is recolored and saved, whatever the dialog result.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
            if (treePanelSecurity.SelectedNode != null && ((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID != 0)
            {
                FormPanelSecurityEdit fpse = new FormPanelSecurityEdit((NodePanelSecurity)treePanelSecurity.SelectedNode);
                fpse.StartPosition = FormStartPosition.CenterParent;
                fpse.ShowDialog(this.ParentForm);
                this.SelectNodeColor((NodePanelSecurity)treePanelSecurity.SelectedNode);
                u.SetAccessAssignmentPanelSecurity(((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID,
                                            ((NodePanelSecurity)treePanelSecurity.SelectedNode).xSecurityLevel,
                                            ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID,
                                            (int)ds.Tables["Group"].Rows[lstGroups.SelectedIndex]["GroupID"],
                                            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Updating the panel-level row keeps ds in step, so switching to another group and
                // back shows the new level and color.
                NodePanelSecurity edited = (NodePanelSecurity)treePanelSecurity.SelectedNode;
                foreach (DataRow dr in ds.Tables["PanelSecurity"].Select("OrgUnitID = " + edited.OrgUnitID.ToString() + " AND GroupID = " + edited.GroupID.ToString() + " AND xPanelID = " + edited.xPanelID.ToString() + " AND xFieldID = 0"))
                {
                    dr["xSecurityLevel"] = edited.xSecurityLevel;
                }
            }
            else
            {
                MessageBox.Show("Please select a valid panel from the security assignments list.", "Error: Access Security");
            }
		}

		/// <summary>
		/// Only a return value of 0 from the server counts as success, and only then are the local
		/// rows and the node removed.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            if (treePanelSecurity.SelectedNode != null && ((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID != 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (0 == u.DeleteAccessAssignment(((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).GroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()))
                    {
                        // The filter has no xFieldID term, so it selects both the panel row and
                        // that panel's field rows. CurrentRows leaves out rows already marked
                        // deleted. Delete only marks rows, so they drop out of later Selects and
                        // filtered views.
                        foreach (DataRow dr in ds.Tables["PanelSecurity"].Select("OrgUnitID = " + ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID.ToString() + " AND GroupID = " + ((NodePanelSecurity)treePanelSecurity.SelectedNode).GroupID.ToString() + " AND xPanelID = " + ((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID.ToString(), "", DataViewRowState.CurrentRows))
                        {
                            dr.Delete();
                        }
                        treePanelSecurity.SelectedNode.Remove();
                    }
                    else
                    {
                        MessageBox.Show("There was an error saving your changes.", "Error: Access Assignments");
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a valid panel from the security assignments list.", "Error: Access Assignments");
            }
		}

		/// <summary>
		/// Opens the field editor only when the panel has fields. Afterwards it re-reads the field
		/// levels from the server to set the * marker.
		/// </summary>
		private void btnEditFields_Click(object sender, System.EventArgs e)
		{
            if (treePanelSecurity.SelectedNode != null && ((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID != 0)
            {
                FormFieldSecurityEdit fse = new FormFieldSecurityEdit(((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).GroupID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).Text);
                if (fse.NumFields > 0)
                {
                    fse.StartPosition = FormStartPosition.CenterParent;
                    fse.ShowDialog(this.ParentForm);
                    DataSet d = u.GetAccessAssignments_Field(((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).GroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Here the marker means at least one field has a level above 0. For example,
                    // levels 0, 0, 2 keep the *, while all zeros remove it. The tree build instead
                    // stars a panel for any field row, and ds is not updated here, so a rebuild
                    // applies the build rule again.
                    bool fieldPermission = false;
                    foreach (DataRow dr in d.Tables["PanelSecurity"].Rows)
                    {
                        if ((int)dr["xSecurityLevel"] > 0)
                        {
                            fieldPermission = true;
                            break;
                        }
                    }
                    if (!fieldPermission)
                    {
                        if (treePanelSecurity.SelectedNode.Text.Substring(0, 1) == "*")
                            treePanelSecurity.SelectedNode.Text = treePanelSecurity.SelectedNode.Text.Substring(1);
                    }
                    else
                    {
                        if (treePanelSecurity.SelectedNode.Text.Substring(0, 1) != "*")
                            treePanelSecurity.SelectedNode.Text = treePanelSecurity.SelectedNode.Text.Insert(0, "*");
                    }
                }
                else
                {
                    MessageBox.Show("The selected panel has no fields to edit.");
                }
            }
            else
            {
                MessageBox.Show("Please select a valid panel from the security assignments list.", "Error: Access Assignments");
            }
		}

		/// <summary>
		/// Requires a node with no panel and a nonzero OrgUnitID, which is how facility nodes are
		/// built.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            if (treePanelSecurity.SelectedNode != null
                && ((NodePanelSecurity)treePanelSecurity.SelectedNode).xPanelID == 0
                && ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID != 0)
            {
                FormSecurityPanelAdd fspa = new FormSecurityPanelAdd(((NodePanelSecurity)treePanelSecurity.SelectedNode).GroupID, ((NodePanelSecurity)treePanelSecurity.SelectedNode).OrgUnitID);
                // The handler inserts under SelectedNode, which stays the facility node because
                // the dialog is modal.
                fspa.OnAddSecurityPanel += new FormSecurityPanelAdd.AddSecurityPanelEventHandler(this.OnAddPanelSecurity);
                fspa.StartPosition = FormStartPosition.CenterParent;
                fspa.ShowDialog(this.ParentForm);
            }
            else
            {
                MessageBox.Show("Please select a valid facility.", "Error: Access Assignments");
            }
		}
		
		/// <summary>
		/// Adds a panel-level row to ds so that a rebuild shows the panel, then inserts the node in
		/// sorted place under the selected facility.
		/// </summary>
		private void OnAddPanelSecurity(object sender, AddSecurityPanelEventArgs e)
		{
			NodePanelSecurity nps = new NodePanelSecurity(e.PanelName);
			nps.OrgUnitID = e.OrgUnitID;
			nps.GroupID = e.GroupID;
			nps.xSecurityLevel = e.xSecurityLevel;
			nps.xPanelID = e.xPanelID;
			nps.xFieldID = 0;
			DataRow row = ds.Tables["PanelSecurity"].NewRow();
			row["OrgUnitID"] = e.OrgUnitID;
			row["GroupID"] = e.GroupID;
			row["xPanelID"] = e.xPanelID;
			row["xFieldID"] = 0;
			row["xSecurityLevel"] = e.xSecurityLevel;
			row["PanelName"] = e.PanelName;
			ds.Tables["PanelSecurity"].Rows.Add(row);
			
			// Inserts before the first child whose text sorts after the new name. For example,
			// with children Billing and Intake, a new Charts goes in at index 1. Returning right
			// after Insert stops enumerating the collection that was just changed. A starred child
			// sorts by its leading *.
			foreach (TreeNode tn in treePanelSecurity.SelectedNode.Nodes)
			{
				if (nps.Text.CompareTo(tn.Text) < 0)
				{
					treePanelSecurity.SelectedNode.Nodes.Insert(tn.Index, nps);
					SelectNodeColor(nps);
					return;
				}
			}
			// Reached when no child sorts after the name or there are no children, so the node is
			// appended at the end.
			treePanelSecurity.SelectedNode.Nodes.Insert(treePanelSecurity.SelectedNode.Nodes.Count, nps);
			SelectNodeColor(nps);
		}
	}

	/// <summary>
	/// Carries the values of a newly added panel assignment from the add form to
	/// OnAddPanelSecurity.
	/// </summary>
	public class AddSecurityPanelEventArgs : EventArgs
	{
		public int OrgUnitID;
		public int GroupID;
		public int xPanelID;
		public int xSecurityLevel;
		public string PanelName;

		public AddSecurityPanelEventArgs(int OrgUnitID, int GroupID, int xPanelID, int xSecurityLevel, string PanelName):base()
		{
			this.OrgUnitID = OrgUnitID;
			this.GroupID = GroupID;
			this.xPanelID = xPanelID;
			this.xSecurityLevel = xSecurityLevel;
			this.PanelName = PanelName;
		}
	}
}
