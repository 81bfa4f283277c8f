/*
 * Shows a dialog that assigns residents or beds of one unit to care groups for a task shift and
 * saves the result through the server. Initialize loads the groups, residents and beds into three
 * DataTables, builds a view of whatever is still unassigned, and fills two panels: the unassigned
 * list on the left and the groups in two columns on the right. Assign, remove and delete events
 * from the child controls change the "Assigned" flags or the group table in memory and rebuild the
 * panels from that data. Nothing reaches the database until Save, which turns the group controls'
 * member tables and the deleted group IDs into two update DataSets.
 */
namespace Velreto.Client.EMR
{
    using Velreto.Client;
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for FormCareGroupManager.
    /// </summary>
    public class FormCareGroupManager : System.Windows.Forms.Form
    {
        // NOTE:  Most, but not all, methods called by this object use the current CareGroupAssignmentStyle value for determination.
        //                Please pay attention to where resident or bed IDs are being passed to avoid bugs/issues.
        private int UnitID;
        /// <summary>
        /// Task shift sent to the load call and written into each deleted-group row at save time.
        /// </summary>
        private int EMRTaskShiftID;
        private int Spacing = 1;            // Vertical spacing between panels.
        /// <summary>
        /// Care groups from the server; each row becomes one CtrlCareGroupGroup, and c_OnDelete
        /// removes rows from it.
        /// </summary>
        private System.Data.DataTable dtGroups;
        /// <summary>
        /// Residents with their bed, location and an "Assigned" flag. It is keyed by ResidentID
        /// only in per-resident mode, so Rows.Find on it works only in that mode.
        /// </summary>
        private System.Data.DataTable dtAssignees;
        /// <summary>
        /// Beds keyed by BedID, with their own "Assigned" flag; used as the unassigned source in
        /// per-bed mode.
        /// </summary>
        private System.Data.DataTable dtBeds;
        /// <summary>
        /// IDs of groups deleted in this session, kept until Save sends them with mode 0.
        /// </summary>
        private System.Data.DataTable dtDelete;
        /// <summary>
        /// 0 assigns residents one by one; other values make GetDataViews, assignee_OnAssign and
        /// c_OnAddBack work by bed.
        /// </summary>
        private int CareGroupAssignmentStyle;
        private int EMRCareGroupTemplateID;
        /// <summary>
        /// Rows still to be assigned, drawn from dtAssignees or dtBeds depending on the style;
        /// PopulateAssignees creates one control per row.
        /// </summary>
        private DataView dvUnassigned;

        // These location points are used to ensure the dynamically generated GroupMembers appear properly located.
        private int PanelGroupsCol1Y;
        private int PanelGroupsCol2Y;
        /// <summary>
        /// Role passed to the load call and written into each deleted-group row at save time.
        /// </summary>
        private int RoleID;
        private System.Windows.Forms.Panel panelAssignees;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Panel panelGroups;
        private System.Windows.Forms.GroupBox grpUnassigned;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FormCareGroupManager()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because every other method reads the tables it
        /// loads. It fetches all four tables in one server call, sets keys so Rows.Find works, then
        /// builds the view, the unassigned list and the groups in that order. Save stays disabled
        /// until a change is made; only Cancel is enabled here.
        /// </summary>
        public void Initialize(int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            this.UnitID = UnitID;
            this.EMRTaskShiftID = EMRTaskShiftID;
            this.EMRCareGroupTemplateID = EMRCareGroupTemplateID;
            this.RoleID = RoleID;
            //GET SITE ID
            Client.SecurityContext _context = (Client.SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The cached security context's OrgUnitID is sent to the server as the site.
            int _siteid = _context.OrgUnitID;

            DataSet data = new Velreto.Server.EMR().EMRCareGroupsAssignees_Select(_siteid, UnitID, EMRTaskShiftID, RoleID, EMRCareGroupTemplateID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dtGroups = data.Tables["EMRCareGroups"];
            dtAssignees = data.Tables["EMRCareGroupAssignees"];
            dtBeds = data.Tables["Beds"];
            dtDelete = new DataTable("DeleteTab");
            dtDelete.Columns.Add(new DataColumn("EMRCareGroupID", typeof(System.Int32)));

            // Expects the style table to hold at least one row; only the first row is read.
            CareGroupAssignmentStyle = (int)data.Tables["CareGroupAssignmentStyle"].Rows[0]["CareGroupAssignmentStyle"];
            if (CareGroupAssignmentStyle == 0)
            {
                // This is an unbound column!  Only use the Select or Find method.
                dtAssignees.PrimaryKey = new DataColumn[] { dtAssignees.Columns["ResidentID"] };
            }
            // AcceptChanges leaves every loaded row Unchanged, so later edits to the flags start
            // from a clean row state.
            dtAssignees.AcceptChanges();

            // This is an unbound column!  Only use the Select or Find method.
            dtBeds.PrimaryKey = new DataColumn[] { dtBeds.Columns["BedID"] };
            dtBeds.AcceptChanges();

            // GetDataViews must run before PopulateAssignees, which walks dvUnassigned.
            GetDataViews();
            PopulateAssignees();
            PopulateGroups();
            btnCancel.Enabled = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Walks the unassigned panel in order and returns the first assignee whose ResidentID
        /// matches, or null. In bed mode a bed with several residents is shown with ResidentID 0.
        /// </summary>
        public CtrlCareGroupAssignee FindAssignee(int pResidentID)
        {
            foreach (Control control in panelAssignees.Controls)
            {
                if ((control is CtrlCareGroupAssignee) && (((CtrlCareGroupAssignee)control).ResidentID == pResidentID))
                {
                    return (CtrlCareGroupAssignee)control;
                }
            }
            return null;
        }

        /// <summary>
        /// A fresh view is built each time it is called. Because the filter requires Assigned = 0,
        /// rows flagged by assignee_OnAssign drop out and rows reset by c_OnAddBack reappear on the
        /// next rebuild.
        /// </summary>
        private void GetDataViews()
        {
            if (CareGroupAssignmentStyle == 0)
            {
                dvUnassigned = new DataView(dtAssignees,
                    // Pulls only Residents
                    "ResidentID > 0 AND Assigned = 0",
                    "ResidentName", DataViewRowState.CurrentRows);
                return;
            }
            else
            {
                dvUnassigned = new DataView(dtBeds,
                    // Pulls occupied and vacant Beds.
                    "Assigned = 0",
                    "Location", DataViewRowState.CurrentRows);
            }
        }

        #region Update panelAssignees

        /// <summary>
        /// Clears the unassigned panel and refills it from dvUnassigned. Each control is stacked
        /// below the previous one; for example, 20-pixel controls with Spacing 1 land at y = 0, 21,
        /// 42.
        /// </summary>
        private void PopulateAssignees()
        {
            panelAssignees.SuspendLayout();

            // Removes from the last index down so the indexes still to be visited stay valid as
            // controls are removed, and disposes each one.
            for (int count = panelAssignees.Controls.Count; (count > 0); count--)
            {
                try
                {
                    Control control = panelAssignees.Controls[count - 1];
                    panelAssignees.Controls.Remove(control);
                    control.Dispose();
                }
                catch
                {
                    // Only need to mark that it had a problem removing, not what.
                }
            }
            // Clears anything the loop above left behind after a failed removal.
            panelAssignees.Controls.Clear();
            panelAssignees.ResumeLayout(false);
            panelAssignees.PerformLayout();

            int locY;
            int counter;

            locY = 0;
            counter = 0;
            panelAssignees.SuspendLayout();

            foreach (DataRowView drvUnassigned in dvUnassigned)
            {
                CtrlCareGroupAssignee assignee;
                // Both branches below overwrite this default.
                string aName = "Multiple";     // Default to multi resident
                int aResidentID = 0;
                if (CareGroupAssignmentStyle == 1)
                {
                    // Dynamically create Assignees
                    DataRow[] aRow = dtAssignees.Select("BedID = '" + ((int)drvUnassigned["BedID"]).ToString() + "'");
                    // GetUpperBound(0) is the length minus one, so this is true only when two or
                    // more residents share the bed. Such a bed is shown as "Multiple Residents"
                    // with ResidentID 0, while a bed with one resident shows that resident.
                    if (aRow.GetUpperBound(0) > 0)
                    {
                        aName = "Multiple Residents";
                        aResidentID = 0;
                    }
                    else
                    {
                        aName = aRow[0]["ResidentName"].ToString();
                        aResidentID = (int)aRow[0]["ResidentID"];
                    }
                }
                else
                {
                    // Dynamically create Assignees
                    aName = drvUnassigned["ResidentName"].ToString();
                    aResidentID = (int)drvUnassigned["ResidentID"];
                }


                assignee = new CtrlCareGroupAssignee();
                assignee.OnAssign += new CtrlCareGroupAssignee.CareGroupMemberAssignHandler(assignee_OnAssign);
                // The control receives the current dtGroups. counter % 2 passes 0 and 1 on
                // alternate rows.
                assignee.Initialize(dtGroups, CareGroupAssignmentStyle, aResidentID,
                    (int)drvUnassigned["BedID"], drvUnassigned["Location"].ToString(), aName, (counter % 2));
                assignee.Location = new Point(0, locY);
                assignee.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                assignee.Width = panelAssignees.Width;
                panelAssignees.Controls.Add(assignee);

                locY += (assignee.Height + Spacing);
                counter++;
            }

            panelAssignees.ResumeLayout(false);
            panelAssignees.PerformLayout();
        }

        #endregion

        #region Update panelGroups

        /// <summary>
        /// Clears the group panel and builds one CtrlCareGroupGroup per dtGroups row in two
        /// columns. Even-indexed groups go at x 0 and odd-indexed ones at x 265, and each column
        /// keeps its own running Y with a 3-pixel gap. For example, heights 100, 80 and 60 place
        /// the groups at (0,0), (265,0) and (0,103).
        /// </summary>
        private void PopulateGroups()
        {
            panelGroups.SuspendLayout();

            for (int count = panelGroups.Controls.Count; (count > 0); count--)
            {
                try
                {
                    Control control = panelGroups.Controls[count - 1];
                    panelGroups.Controls.Remove(control);
                    control.Dispose();
                }
                catch
                {
                    // Only need to mark that it had a problem removing, not what.
                }
            }
            panelGroups.Controls.Clear();
            panelGroups.ResumeLayout(false);
            panelGroups.PerformLayout();

            panelGroups.SuspendLayout();

            PanelGroupsCol1Y = 0;
            PanelGroupsCol2Y = 0;

            int counter;

            counter = 0;
            foreach (DataRow drGroup in dtGroups.Rows)
            {
                CtrlCareGroupGroup child;
                // Each group starts with a view of the residents whose EMRCareGroupID matches its
                // own.
                DataView assignees = new DataView(dtAssignees, "EMRCareGroupID = '" + drGroup["EMRCareGroupID"] + "'", "", DataViewRowState.CurrentRows);
                child = new CtrlCareGroupGroup();
                child.OnAddBack += new CtrlCareGroupGroup.CareGroupMemberRemoveHandler(c_OnAddBack);
                child.OnRefresh += new CtrlCareGroupGroup.CareGroupMemberRefreshHandler(c_OnRefresh);
                child.OnDelete += new CtrlCareGroupGroup.CareGroupDeleteHandler(c_OnDelete);
                child.Initialize(CareGroupAssignmentStyle, (int)drGroup["EMRCareGroupID"], drGroup["GroupName"].ToString(),
                    assignees, false);

                if (counter % 2 == 0)
                {
                    child.Location = new Point(0, PanelGroupsCol1Y);
                    PanelGroupsCol1Y += child.Height + 3;
                }
                else
                {
                    child.Location = new Point(265, PanelGroupsCol2Y);
                    PanelGroupsCol2Y += child.Height + 3;
                }
                // The group ID is stored as the control name. assignee_OnAssign finds its target
                // group by this name, and btnSave_Click reads the group ID back from it.
                child.Name = drGroup["EMRCareGroupID"].ToString();
                panelGroups.Controls.Add(child);
                counter++;
            }
            panelGroups.ResumeLayout(false);
            panelGroups.PerformLayout();
        }

        /// <summary>
        /// Removes the group's rows from dtGroups and records its ID in dtDelete for Save. It then
        /// rebuilds the view, the unassigned list and the group panel, so new assignee controls
        /// receive the reduced group table.
        /// </summary>
        private void c_OnDelete(object ControlField, EventArgs DeleteArgs)
        {
            CtrlCareGroupGroup ParentGroup = (CtrlCareGroupGroup)ControlField;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Clear the Datatable
            int GroupID = ParentGroup.EMRCareGroupID;
            DataRow[] dr = dtGroups.Select("EMRCareGroupID=" + GroupID.ToString());
            // Removes from the end of the selected array backwards; the rows are removed from the
            // table, not from the array.
            for (int i = dr.GetLength(0) - 1; i >= 0; i--)
                dtGroups.Rows.Remove(dr[i]);
            dtGroups.AcceptChanges();

            // Save for DB Delete
            DataRow drdeleted = dtDelete.NewRow();
            drdeleted["EMRCareGroupID"] = ParentGroup.EMRCareGroupID;
            dtDelete.Rows.Add(drdeleted);

            GetDataViews();
            PopulateAssignees();
            PopulateGroups();
            btnSave.Enabled = btnCancel.Enabled = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Moves one unassigned entry into the group chosen in the event. The group control is
        /// found by matching its Name to e.EMRCareGroupID.
        /// </summary>
        private void assignee_OnAssign(object myAssignee, AssignEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            CtrlCareGroupAssignee assignee = (CtrlCareGroupAssignee)myAssignee;
            CtrlCareGroupGroup group = null;

            // Locate target group
            foreach (Control ctrl in panelGroups.Controls)
            {
                if ((ctrl.Name == e.EMRCareGroupID.ToString()))
                {
                    group = (CtrlCareGroupGroup)ctrl;
                    break;
                }
            }

            // In resident mode one member is added and that resident's row is flagged through the
            // ResidentID key. In bed mode every resident with that BedID is added, and only the
            // bed row is flagged.
            if (CareGroupAssignmentStyle == 0)
            {
                // Add the resident to the database.
                group.AddGroupMember(assignee.ResidentID, assignee.BedID, e.EMRCareGroupID, assignee.LocationString,
                    assignee.ResidentName);

                // Mark assignee as assigned.
                dtAssignees.Rows.Find(assignee.ResidentID)["Assigned"] = 1;
                // These changes stay in memory; only btnSave_Click sends them to the server.
                dtAssignees.AcceptChanges();
            }
            else
            {
                // Mark every resident found, as assigned.
                foreach (DataRow dr in dtAssignees.Select("BedID = '" + assignee.BedID + "'"))
                {
                    // Now add every resident to that group.  
                    group.AddGroupMember((int)dr["ResidentID"], assignee.BedID, e.EMRCareGroupID, dr["Location"].ToString(),
                        dr["ResidentName"].ToString());
                }

                dtBeds.Rows.Find(assignee.BedID)["Assigned"] = 1;
                dtBeds.AcceptChanges();
            }

            // We need to force a repopulate of assignees, thus we forcefully remove it first.
            panelAssignees.Controls.Remove(assignee);

            // The flagged row now fails the view's Assigned = 0 filter, so the rebuilt list no
            // longer shows it. The view is not rebuilt here because its filter already applies to
            // the changed flag.
            PopulateAssignees();

            btnSave.Enabled = btnCancel.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Called when a member leaves a group; it resets the resident or bed flag to 0 by key. It
        /// does not rebuild the list itself; c_OnRefresh rebuilds it.
        /// </summary>
        private void c_OnAddBack(object myControl, EventArgs e)
        {
            CtrlCareGroupMember mygroup = (CtrlCareGroupMember)myControl;
            if (CareGroupAssignmentStyle == 0)
            {
                dtAssignees.Rows.Find(mygroup.ResidentID)["Assigned"] = 0;
                dtAssignees.AcceptChanges();
            }
            else
            {
                dtBeds.Rows.Find(mygroup.BedID)["Assigned"] = 0;
                dtBeds.AcceptChanges();
            }
        }

        /// <summary>
        /// Rebuilds the view and the unassigned list from the current flags and marks the form as
        /// changed. The group panel is left as it is.
        /// </summary>
        private void c_OnRefresh(object myControl, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            GetDataViews();
            PopulateAssignees();
            btnSave.Enabled = btnCancel.Enabled = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Builds one CareGroupChanges table from the member tables of all group controls. An empty
        /// group sends a single row with Mode -1 and its own ID as CriteriaID. Other groups send
        /// one Mode 1 row per member, using ResidentID or BedID as CriteriaID. Deleted groups go
        /// into a separate table with mode 0.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Create the DataSet and Tables.
            DataSet dsChanges = new DataSet();
            DataTable dtChanges = new DataTable("CareGroupChanges");
            dtChanges.Columns.Add(new DataColumn("UnitID", typeof(System.Int32)));
            dtChanges.Columns.Add(new DataColumn("EMRCareGroupID", typeof(System.Int32)));
            dtChanges.Columns.Add(new DataColumn("CriteriaID", typeof(System.Int32)));
            dtChanges.Columns.Add(new DataColumn("Mode", typeof(System.Int32)));
            // CriteriaID and Mode form the primary key, so each CriteriaID may appear once per mode
            // in the whole table, across all groups. A repeat makes Rows.Add throw a ConstraintException.
            dtChanges.PrimaryKey = new DataColumn[] { dtChanges.Columns["CriteriaID"], dtChanges.Columns["Mode"] };
            dtChanges.AcceptChanges();
            dsChanges.Tables.Add(dtChanges);
            dsChanges.AcceptChanges();

            int EMRCareGroupID = 0;

            // Every control in panelGroups is cast to CtrlCareGroupGroup, so that panel must hold
            // only group controls.
            foreach (Control ctrlGroup in panelGroups.Controls)
            {
                CtrlCareGroupGroup group = (CtrlCareGroupGroup)ctrlGroup;
                DataTable groupmembers = group.dt;

                #region Match Rows

                EMRCareGroupID = Convert.ToInt32(group.Name);
                if (CareGroupAssignmentStyle == 0)
                {
                    // First let's see if there are Residents here.  If not, this is just an empty group and we need to inform
                    // the SQL procedure with a mode of Empty.

                    if (groupmembers.Rows.Count == 0)
                    {
                        // -- There are no residents here.

                        DataRow EmptyChangesRow = dtChanges.NewRow();
                        EmptyChangesRow["UnitID"] = UnitID;
                        EmptyChangesRow["EMRCareGroupID"] = EMRCareGroupID;
                        EmptyChangesRow["CriteriaID"] = EMRCareGroupID;
                        EmptyChangesRow["Mode"] = -1;
                        dtChanges.Rows.Add(EmptyChangesRow);
                        dtChanges.AcceptChanges();
                    }
                    else
                    {
                        // We have the residents so let's just assign them to a mode of 1.
                        foreach (DataRow ChangedRow in groupmembers.Rows)
                        {
                            DataRow NewChangesRow = dtChanges.NewRow();
                            NewChangesRow["UnitID"] = UnitID;
                            NewChangesRow["EMRCareGroupID"] = EMRCareGroupID;
                            NewChangesRow["CriteriaID"] = (int)ChangedRow["ResidentID"];
                            NewChangesRow["Mode"] = 1;
                            dtChanges.Rows.Add(NewChangesRow);
                            dtChanges.AcceptChanges();
                        }
                    }
                }
                else
                {
                    // First let's see if there are Beds here.  If not, this is just an empty group and we need to inform
                    // the SQL procedure with a mode of Empty.

                    if (groupmembers.Rows.Count == 0)
                    {
                        // -- There are no residents here.

                        DataRow EmptyChangesRow = dtChanges.NewRow();
                        EmptyChangesRow["UnitID"] = UnitID;
                        EmptyChangesRow["EMRCareGroupID"] = EMRCareGroupID;
                        EmptyChangesRow["CriteriaID"] = EMRCareGroupID;
                        EmptyChangesRow["Mode"] = -1;
                        dtChanges.Rows.Add(EmptyChangesRow);
                        dtChanges.AcceptChanges();
                    }
                    else
                    {
                        // We have the residents so let's just assign them to a mode of 1.
                        foreach (DataRow ChangedRow in groupmembers.Rows)
                        {
                            DataRow NewChangesRow = dtChanges.NewRow();
                            NewChangesRow["UnitID"] = UnitID;
                            NewChangesRow["EMRCareGroupID"] = EMRCareGroupID;
                            // With two residents in bed 12, the first row is added and the second
                            // hits the key constraint. The catch below skips it, so each bed is
                            // sent once.
                            NewChangesRow["CriteriaID"] = (int)ChangedRow["BedID"];
                            NewChangesRow["Mode"] = 1;
                            try
                            {
                                dtChanges.Rows.Add(NewChangesRow);
                                dtChanges.AcceptChanges();
                            }
                            catch
                            {
                                // This happens when we have a second resident in the same bed, and we try and insert into the datatable.  PK is on CriteriaID!
                                // We don't need a second (or third) bed number, however.
                            }
                        }
                    }
                }
                #endregion
            }

            dsChanges.AcceptChanges();

            DataSet dsUpdate = new DataSet("UpdateDS");

            DataTable dtAssignments = new DataTable("EMRCareGroupAssignments");
            dtAssignments.Columns.Add(new DataColumn("EMRCareGroupTemplateID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("EMRCareGroupID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("GroupName", typeof(System.String)));
            dtAssignments.Columns.Add(new DataColumn("EMRTaskShiftID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("UnitID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("FacilityID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("UserID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("RoleID", typeof(System.Int32)));
            dtAssignments.Columns.Add(new DataColumn("mode", typeof(System.Int32)));

            // The cached context supplies the facility and user for each deleted-group row.
            Client.SecurityContext sc = (Client.SecurityContext)Client.Cache.GetCacheObject("SecurityContext");

            // populate deleted GROUPS
            foreach (DataRow dr in dtDelete.Rows)
            {

                DataRow drChanges = dtAssignments.NewRow();
                drChanges["EMRCareGroupTemplateID"] = EMRCareGroupTemplateID;
                drChanges["EMRCareGroupID"] = dr["EMRCareGroupID"];
                drChanges["GroupName"] = "";
                drChanges["EMRTaskShiftID"] = EMRTaskShiftID;
                drChanges["UnitID"] = UnitID;
                drChanges["FacilityID"] = sc.OrgUnitID;
                drChanges["UserID"] = sc.UserID;
                drChanges["RoleID"] = RoleID;
                drChanges["mode"] = 0;

                dtAssignments.Rows.Add(drChanges);
            }

            dsUpdate.Tables.Add(dtAssignments);
            // Ok, we're ready to call the update.

            Server.EMR s = new Velreto.Server.EMR();
            // The member changes are always sent, and before the group deletions.
            s.EMRCareGroupsAssignees_Update(dsChanges, sc.GenerateKey());

            // The second call is made only when at least one group was deleted in this session.
            if (dtDelete.Rows.Count > 0)
            {
                s.EMRCareGroupsAssignment_Update(dsUpdate, sc.GenerateKey());
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btnSave.Enabled doubles as the "unsaved changes" flag: it is set true by every change
        /// handler and is never reset here. Answering No keeps the dialog open.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            //Are there unsaved changes
            if (btnSave.Enabled == true)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", "Confirm Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void panelAssignees_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only group member controls are accepted. For any other data the effect stays at its
            // default, and the panel refuses the drop.
            if (e.Data.GetDataPresent(typeof(CtrlCareGroupMember))) e.Effect = DragDropEffects.Move;
        }

        private void panelAssignees_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Get passed object
            CtrlCareGroupMember ChildControl = (CtrlCareGroupMember)e.Data.GetData(typeof(CtrlCareGroupMember));
            // No table is changed here; the member control's own event carries the change.
            ChildControl.RaiseOnDelete();    // Boot it back to the Unassigned list.
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCareGroupManager));
            this.panelAssignees = new System.Windows.Forms.Panel();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.panelGroups = new System.Windows.Forms.Panel();
            this.grpUnassigned = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpUnassigned.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAssignees
            // 
            this.panelAssignees.AllowDrop = true;
            this.panelAssignees.AutoScroll = true;
            this.panelAssignees.Location = new System.Drawing.Point(5, 18);
            this.panelAssignees.Name = "panelAssignees";
            this.panelAssignees.Size = new System.Drawing.Size(245, 500);
            this.panelAssignees.TabIndex = 0;
            this.panelAssignees.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelAssignees_DragDrop);
            this.panelAssignees.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelAssignees_DragEnter);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(668, 534);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(754, 534);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelGroups
            // 
            this.panelGroups.AutoScroll = true;
            this.panelGroups.Location = new System.Drawing.Point(6, 18);
            this.panelGroups.Name = "panelGroups";
            this.panelGroups.Size = new System.Drawing.Size(544, 500);
            this.panelGroups.TabIndex = 4;
            // 
            // grpUnassigned
            // 
            this.grpUnassigned.Controls.Add(this.panelAssignees);
            this.grpUnassigned.Location = new System.Drawing.Point(12, 4);
            this.grpUnassigned.Name = "grpUnassigned";
            this.grpUnassigned.Size = new System.Drawing.Size(256, 524);
            this.grpUnassigned.TabIndex = 5;
            this.grpUnassigned.TabStop = false;
            this.grpUnassigned.Text = "To Be Assigned";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelGroups);
            this.groupBox1.Location = new System.Drawing.Point(279, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 524);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Assignments";
            // 
            // FormCareGroupManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(841, 572);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpUnassigned);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCareGroupManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resident Assignment";
            this.grpUnassigned.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
