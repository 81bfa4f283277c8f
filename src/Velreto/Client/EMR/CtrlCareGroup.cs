/*
 * A one-row editor for a care group, with a name box, a user drop-down, a view button and a delete
 * button. The host calls Initialize to fill the controls and apply permissions. It then listens to
 * OnUpdate, raised when the name or user changes after initialization, and to OnDelete, raised
 * only after the user confirms. isValid returns the problems to show before saving, and the view
 * button opens a modal dialog listing the group's rows from the assignee table given to
 * Initialize.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.EMR
{
    public partial class CtrlCareGroup : UserControl
    {
        public delegate void DeleteEventHandler(object Control, EventArgs DeleteArgs);
        public delegate void UpdateEventHandler(object Control, EventArgs UpdateArgs);
        public event DeleteEventHandler OnDelete;
        public event UpdateEventHandler OnUpdate;
        /// <summary>
        /// Stays 0 unless Initialize receives a non-empty group name; a GroupID of 0 also disables
        /// the view button.
        /// </summary>
        public int EMRCareGroupID;
        private int AssignedUser;
        private int CareGroupAssignmentStyle;
        private DataTable dtAssignees;
        private DataView dvGroupMembers;
        /// <summary>
        /// True while Initialize runs, so change events raised by binding and selecting are not
        /// reported as user edits through OnUpdate.
        /// </summary>
        private bool inInit;

        public CtrlCareGroup()
        {
            InitializeComponent();
        }



        public void Initialize( string GroupName, int GroupID, int UserID, DataTable dtUsers,
            int UnitID, int EMRTaskShiftID, int RoleID, int pCareGroupAssignmentStyle,  DataTable pdtAssignees )
        {
            EMRSecurityContext securityContext = (EMRSecurityContext)Velreto.Client.Cache.GetCacheObject("EMRSecurityContext");
            inInit = true;
            // With an empty name, the user and group ID are not taken from the arguments, so the
            // combo selects the current AssignedUser (0 on a fresh control).
            if (GroupName.Length > 0)
            {
                this.txtGroupName.Text = GroupName;
                AssignedUser = UserID;
                EMRCareGroupID = GroupID;
            }

            // A fresh BindingContext keeps this combo's current position separate from other
            // controls bound to the same table.
            this.cmbUser.BindingContext = new BindingContext();
            this.cmbUser.ValueMember = "UserID";
            this.cmbUser.DisplayMember = "UserName";

            this.cmbUser.DataSource = dtUsers;
            this.cmbUser.SelectedValue = AssignedUser;
            // Each permission acts only on an exact result: 1 enables the user combo and delete,
            // and 0 makes the name read-only.
            this.cmbUser.Enabled = securityContext.CheckOption("Tasks", "Resident Assignment", "Assign Users") == 1;
            this.btnDelete.Enabled = securityContext.CheckOption("Tasks", "Resident Assignment", "Remove Group") == 1;
            this.txtGroupName.ReadOnly = securityContext.CheckOption("Tasks", "Resident Assignment", "Edit Group Name") == 0;

            this.dtAssignees = pdtAssignees;

            if (GroupID == 0)
            {
                this.btnView.Enabled = false;
            }

            CareGroupAssignmentStyle = pCareGroupAssignmentStyle;

            inInit = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this Care Group?", "Delete Care Group?", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (OnDelete != null)
                {
                    OnDelete(this, new EventArgs());
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
                if (dvGroupMembers == null)
                {
                    // Built on the first click and reused after that; the filter keeps the group
                    // ID of that moment, while the view still follows row changes in the table.
                    dvGroupMembers = new DataView(dtAssignees, "EMRCareGroupID = '" + EMRCareGroupID + "'", "", DataViewRowState.CurrentRows);
                }
                frmCareGroupGroup frmgm = new frmCareGroupGroup();
                frmgm.Initialize(CareGroupAssignmentStyle, EMRCareGroupID, txtGroupName.Text, dvGroupMembers);
                frmgm.StartPosition = FormStartPosition.CenterParent;
                frmgm.ShowDialog(this.ParentForm);

        }

        /// <summary>
        /// Returns an empty string when valid; otherwise it returns one indented, CRLF-ended line
        /// per problem, so a blank name with no selection gives two lines.
        /// </summary>
        public string isValid()
        {
            string MsgString = "";
            if (txtGroupName.Text.Length == 0)
            {
                MsgString += "   You must provide a \"Group Name.\"\r\n";
            }
            if (cmbUser.SelectedIndex == -1)
            {
                MsgString += "   You must assign a \"User\" for the group.\r\n";
            }
            return MsgString;
        }

        private void txtGroupName_TextChanged(object sender, EventArgs e)
        {
            if (!inInit && OnUpdate != null)
            {
                OnUpdate(this, new EventArgs());
            }
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inInit && OnUpdate != null)
            {
                OnUpdate(this, new EventArgs());
            }
        }  
    }
}
