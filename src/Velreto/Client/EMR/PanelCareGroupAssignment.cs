/*
 * Edits live only in the child group controls and in DeletedGroups until Save. Save validates
 * every group, then builds one EMRCareGroupAssignments table with a row for each group still shown
 * plus a row for each removed saved group, and sends it in a single call. It then raises
 * OnSetRefresh so the owner reloads and calls Initialize again, which rebuilds every group control
 * from the fresh DataSet. The enabled state of btnSave is the only dirty flag, and the owner reads
 * it. Initialize must run before any button is used, since the users, assignees and IDs it stores
 * are copied into every group and saved row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The care groups of one template for a unit, shift and role: each group (CtrlCareGroup) has
    /// a name and the user it is assigned to. Add Group, delete and edits are sent with Save
    /// (EMR.EMRCareGroupsAssignment_Update, mode 1 = add or change, mode 0 = delete); Assign
    /// Residents opens FormCareGroupManager for the template. After either, OnSetRefresh asks the
    /// owner to read the data again. pbStatus, lblStatus and DURList (0 stop, 1 caution, 2 go) are
    /// set by the owner.
    /// </summary>
    public partial class PanelCareGroupAssignment : UserControl
    {
        public delegate void SetRefreshEventHandler(object ControlField, EventArgs RefreshArgs);
        public event SetRefreshEventHandler OnSetRefresh;

        public PictureBox pbStatus;
        public Label lblStatus;
        public ImageList DURList;
        public VelretoButton btnSave;
        private VelretoButton btnAddGroup;
        private VelretoButton btnAssign;
        private Panel panelGroups;

        /// <summary>
        /// Checked only in Initialize, to disable Add Group, and in SetChanged, to keep Save
        /// disabled.
        /// </summary>
        private bool mReadOnly = false;
        private DataTable dtUsers;
        private DataTable dtAssignees;
        private int UnitID;
        private int EMRTaskShiftID;
        private int RoleID;
        private int EMRCareGroupTemplateID;
        private int CareGroupAssignmentStyle;
        /// <summary>
        /// IDs of saved groups removed since the last Initialize or Save. New groups carry ID 0 and
        /// never enter this list. Each ID becomes a mode 0 row on Save and is cleared once the
        /// server call returns.
        /// </summary>
        private List<int> DeletedGroups = new List<int>();

        public PanelCareGroupAssignment()
        {
            InitializeComponent();
        }

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; }
        }

        /// <summary>
        /// Shows the groups (table EMRCareGroups) of the template; users come from table Users,
        /// group members from EMRCareGroupAssignees, the assignment style from the template's Counts
        /// row (else the first). ReadOnly: no adding, deleting or saving.
        /// </summary>
        public void Initialize(DataSet dsResidentManager, DataTable dtShifts, DataTable dtRoles, int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID, bool ReadOnly)
        {
            this.UnitID = UnitID;
            this.EMRTaskShiftID = EMRTaskShiftID;
            this.RoleID = RoleID;
            this.EMRCareGroupTemplateID = EMRCareGroupTemplateID;
            this.mReadOnly = ReadOnly;
            dtUsers = dsResidentManager.Tables["Users"];
            dtAssignees = dsResidentManager.Tables["EMRCareGroupAssignees"];
            DeletedGroups.Clear();

            DataTable dtCounts = dsResidentManager.Tables["Counts"];
            DataRow[] drCounts = dtCounts.Select("EMRCareGroupTemplateID = " + EMRCareGroupTemplateID);
            // Prefers the Counts row of this template. Without one it falls back to the first
            // Counts row, and with an empty table to 0. For example, template 7 missing from a
            // non-empty Counts table takes the style of row 0.
            CareGroupAssignmentStyle = drCounts.Length > 0 ? (int)drCounts[0]["CareGroupAssignmentStyle"]
                : dtCounts.Rows.Count > 0 ? (int)dtCounts.Rows[0]["CareGroupAssignmentStyle"] : 0;

            panelGroups.SuspendLayout();
            // The child list is copied first because removing from Controls while enumerating it
            // would change the collection mid-loop. Each removed control is disposed, since
            // nothing else holds it.
            foreach (Control control in new List<Control>(ControlsOf(panelGroups)))
            {
                panelGroups.Controls.Remove(control);
                control.Dispose();
            }
            // Groups arrive sorted by GroupName, and the BringToFront in AddGroupControl keeps
            // that order from top to bottom. A null UserID is passed as 0.
            foreach (DataRow drGroup in dsResidentManager.Tables["EMRCareGroups"].Select("EMRCareGroupTemplateID = " + EMRCareGroupTemplateID, "GroupName"))
            {
                AddGroupControl(drGroup["GroupName"].ToString(), (int)drGroup["EMRCareGroupID"], drGroup["UserID"] == DBNull.Value ? 0 : (int)drGroup["UserID"]);
            }
            panelGroups.ResumeLayout(true);

            btnSave.Enabled = false;
            // Shown again after a template Add hid it (frmCareGroupTemplateAdmin refreshes through here).
            Visible = true;
            // Add Group needs a real template (ID above 0). Assign Residents needs at least one
            // group on screen and stays off after any edit until the groups are reloaded.
            btnAddGroup.Enabled = !mReadOnly && EMRCareGroupTemplateID > 0;
            btnAssign.Enabled = panelGroups.Controls.Count > 0;
        }

        private static IEnumerable<Control> ControlsOf(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
            }
        }

        private CtrlCareGroup AddGroupControl(string GroupName, int EMRCareGroupID, int UserID)
        {
            CtrlCareGroup group = new CtrlCareGroup();
            group.Initialize(GroupName, EMRCareGroupID, UserID, dtUsers, UnitID, EMRTaskShiftID, RoleID, CareGroupAssignmentStyle, dtAssignees);
            group.Dock = DockStyle.Top;
            group.OnDelete += new CtrlCareGroup.DeleteEventHandler(group_OnDelete);
            group.OnUpdate += new CtrlCareGroup.UpdateEventHandler(group_OnUpdate);
            panelGroups.Controls.Add(group);
            // Docked at the top, the last added shows first; this keeps the list in added order.
            group.BringToFront();
            return group;
        }

        private void group_OnDelete(object Control, EventArgs DeleteArgs)
        {
            CtrlCareGroup group = (CtrlCareGroup)Control;
            if (group.EMRCareGroupID > 0)
            {
                DeletedGroups.Add(group.EMRCareGroupID);
            }
            panelGroups.Controls.Remove(group);
            group.Dispose();
            SetChanged();
        }

        private void group_OnUpdate(object Control, EventArgs UpdateArgs)
        {
            SetChanged();
        }

        /// <summary>
        /// Every edit path ends here, and the enabled Save button is the only record of unsaved
        /// changes; PanelCareGroups.CheckEditMode reads it.
        /// </summary>
        private void SetChanged()
        {
            btnSave.Enabled = !mReadOnly;
            // Residents are assigned to saved groups only.
            btnAssign.Enabled = false;
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // The new group starts with ID 0 and no user, so Save sends it as a mode 1 row with
            // EMRCareGroupID 0. Focus goes to its name box.
            AddGroupControl("", 0, 0).txtGroupName.Focus();
            SetChanged();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string errors = "";
            // Each group's isValid text is appended, so one message lists every problem; an empty
            // total means all groups passed. Nothing is sent while any group fails. The panel
            // holds only group controls, so the cast in the foreach holds.
            foreach (CtrlCareGroup group in ControlsOf(panelGroups))
            {
                errors += group.isValid();
            }
            if (errors.Length > 0)
            {
                MessageBox.Show("Please correct the following errors:\r\n" + errors, "Care Group Error!");
                return;
            }

            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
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
            dsUpdate.Tables.Add(dtAssignments);

            foreach (CtrlCareGroup group in ControlsOf(panelGroups))
            {
                // Every group still shown is sent with mode 1 whether or not it changed, so the
                // server gets the full current list each time.
                AddAssignment(dtAssignments, sc, group.EMRCareGroupID, group.txtGroupName.Text, Convert.ToInt32(group.cmbUser.SelectedValue), 1);
            }
            foreach (int EMRCareGroupID in DeletedGroups)
            {
                // A delete row carries an empty name and the signed-in user's ID. The group is
                // named by EMRCareGroupID together with mode 0.
                AddAssignment(dtAssignments, sc, EMRCareGroupID, "", sc.UserID, 0);
            }
            // Marks every row Unchanged, so the table reaches the server with no Added row states.
            dsUpdate.AcceptChanges();

            new Velreto.Server.EMR().EMRCareGroupsAssignment_Update(dsUpdate, sc.GenerateKey());
            // These resets run only after the server call returns. An exception leaves
            // DeletedGroups and the enabled Save button as they were.
            DeletedGroups.Clear();
            btnSave.Enabled = false;
            if (OnSetRefresh != null)
            {
                OnSetRefresh(this, new EventArgs());
            }
        }

        /// <summary>
        /// Template, shift, unit and role come from the values stored by Initialize, and FacilityID
        /// comes from the session's OrgUnitID, so only the group ID, name, user and mode differ
        /// between rows.
        /// </summary>
        private void AddAssignment(DataTable dtAssignments, SecurityContext sc, int EMRCareGroupID, string GroupName, int UserID, int mode)
        {
            DataRow dr = dtAssignments.NewRow();
            dr["EMRCareGroupTemplateID"] = EMRCareGroupTemplateID;
            dr["EMRCareGroupID"] = EMRCareGroupID;
            dr["GroupName"] = GroupName;
            dr["EMRTaskShiftID"] = EMRTaskShiftID;
            dr["UnitID"] = UnitID;
            dr["FacilityID"] = sc.OrgUnitID;
            dr["UserID"] = UserID;
            dr["RoleID"] = RoleID;
            dr["mode"] = mode;
            dtAssignments.Rows.Add(dr);
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            FormCareGroupManager manager = new FormCareGroupManager();
            manager.Initialize(UnitID, EMRTaskShiftID, RoleID, EMRCareGroupTemplateID);
            // The owner reloads only when the manager closes with OK.
            if (manager.ShowDialog(this.ParentForm) == DialogResult.OK && OnSetRefresh != null)
            {
                OnSetRefresh(this, new EventArgs());
            }
        }

        /// <summary>
        /// Draws a transparent 24x24 bitmap with a filled circle 20 pixels across, inset by 2
        /// pixels. It supplies the three DURList images.
        /// </summary>
        private static Bitmap StatusImage(Color color)
        {
            Bitmap image = new Bitmap(24, 24);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Transparent);
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillEllipse(brush, 2, 2, 20, 20);
                }
            }
            return image;
        }

        /// <summary>
        /// Builds the controls in code. The DURList images are added in index order red, gold,
        /// green. The three buttons sit side by side at y 302, each starting 6 pixels after the
        /// previous one ends: Add Group at x 3 (width 100), Assign Residents at 109 (width 150),
        /// and Save at 265. Save starts disabled until SetChanged enables it.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DURList = new ImageList();
            this.DURList.ImageSize = new Size(24, 24);
            this.DURList.Images.Add(StatusImage(Color.Red));
            this.DURList.Images.Add(StatusImage(Color.Gold));
            this.DURList.Images.Add(StatusImage(Color.Green));
            this.pbStatus = new PictureBox();
            this.lblStatus = new Label();
            this.btnSave = new VelretoButton();
            this.btnAddGroup = new VelretoButton();
            this.btnAssign = new VelretoButton();
            this.panelGroups = new Panel();
            this.SuspendLayout();
            this.pbStatus.Location = new Point(3, 3);
            this.pbStatus.Size = new Size(24, 24);
            this.pbStatus.Visible = false;
            this.lblStatus.Font = font;
            this.lblStatus.Location = new Point(32, 3);
            this.lblStatus.Size = new Size(560, 24);
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStatus.Visible = false;
            this.panelGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelGroups.AutoScroll = true;
            this.panelGroups.Location = new Point(3, 32);
            this.panelGroups.Name = "panelGroups";
            this.panelGroups.Size = new Size(604, 262);
            VelretoButton[] buttons = new VelretoButton[] { btnAddGroup, btnAssign, btnSave };
            string[] texts = new string[] { "Add Group", "Assign Residents", "Save" };
            string[] icons = new string[] { "add_24", "edit_24", "save_24" };
            int x = 3;
            for (int i = 0; i < 3; i++)
            {
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                buttons[i].BackColor = SystemColors.ButtonFace;
                buttons[i].Font = font;
                buttons[i].Icon = icons[i];
                buttons[i].ImageAlign = ContentAlignment.MiddleLeft;
                buttons[i].TextAlign = ContentAlignment.MiddleRight;
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(i == 1 ? 150 : 100, 32);
                buttons[i].Location = new Point(x, 302);
                buttons[i].TabIndex = i + 1;
                buttons[i].UseVisualStyleBackColor = false;
                x += buttons[i].Width + 6;
            }
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAssign.Name = "btnAssign";
            this.btnSave.Name = "btnSave";
            this.btnSave.Enabled = false;
            this.btnAddGroup.Click += new EventHandler(this.btnAddGroup_Click);
            this.btnAssign.Click += new EventHandler(this.btnAssign_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panelGroups);
            this.Controls.AddRange(buttons);
            this.Name = "PanelCareGroupAssignment";
            this.Size = new Size(610, 340);
            this.ResumeLayout(false);
        }
    }
}
