/*
 * Shows one care group as a header with its name and a delete button, above a stacked list of
 * member controls rebuilt from dt. Initialize must run first: it sets the group's ID, assignment
 * style and read-only state, and builds dt from the given members. Every change to dt is accepted
 * at once and followed by PopulateMembers, so dt holds only unchanged rows and the panel always
 * mirrors it. The control changes only its own list; the owner moves members through OnAddBack,
 * OnRefresh and OnDelete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One care group in FormCareGroupManager: its name and its members (CtrlCareGroupMember), one
    /// row each in dt (ResidentID, BedID, EMRCareGroupID, Location, ResidentName). Removing a
    /// member (its delete button, or dragging it back to the unassigned list) raises OnAddBack with
    /// the member and then OnRefresh; an assignee dropped here is assigned to this group through
    /// its OnAssign; the delete button raises OnDelete.
    /// </summary>
    public partial class CtrlCareGroupGroup : UserControl
    {
        public delegate void CareGroupMemberRemoveHandler(object ControlField, EventArgs RemoveArgs);
        public delegate void CareGroupMemberRefreshHandler(object ControlField, EventArgs RefreshArgs);
        public delegate void CareGroupDeleteHandler(object ControlField, EventArgs DeleteArgs);
        public event CareGroupMemberRemoveHandler OnAddBack;
        public event CareGroupMemberRefreshHandler OnRefresh;
        public event CareGroupDeleteHandler OnDelete;

        /// <summary>
        /// Written into every member row, and passed on to each member control and to any assignee
        /// dropped here.
        /// </summary>
        public int EMRCareGroupID;
        public DataTable dt;
        /// <summary>
        /// Chooses how a member is removed: 0 removes the rows of that resident, any other value
        /// removes the rows of that bed.
        /// </summary>
        private int CareGroupAssignmentStyle;
        private bool mReadOnly;

        private Label lblGroupName;
        private VelretoButton btnDelete;
        private Panel panelMembers;

        public CtrlCareGroupGroup()
        {
            InitializeComponent();
        }

        public void Initialize(int CareGroupAssignmentStyle, int EMRCareGroupID, string GroupName, DataView Members, bool ReadOnly)
        {
            this.CareGroupAssignmentStyle = CareGroupAssignmentStyle;
            this.EMRCareGroupID = EMRCareGroupID;
            this.mReadOnly = ReadOnly;
            lblGroupName.Text = GroupName;
            btnDelete.Visible = !ReadOnly;
            // A read-only group hides its delete button, takes no drops, and builds its members
            // read-only.
            AllowDrop = !ReadOnly;

            dt = new DataTable("GroupMembers");
            dt.Columns.Add(new DataColumn("ResidentID", typeof(System.Int32)));
            dt.Columns.Add(new DataColumn("BedID", typeof(System.Int32)));
            dt.Columns.Add(new DataColumn("EMRCareGroupID", typeof(System.Int32)));
            dt.Columns.Add(new DataColumn("Location", typeof(System.String)));
            dt.Columns.Add(new DataColumn("ResidentName", typeof(System.String)));
            foreach (DataRowView drv in Members)
            {
                // The casts need ResidentID and BedID in Members to be non-null ints.
                AddRow((int)drv["ResidentID"], (int)drv["BedID"], drv["Location"].ToString(), drv["ResidentName"].ToString());
            }
            PopulateMembers();
        }

        public void AddGroupMember(int ResidentID, int BedID, int EMRCareGroupID, string Location, string ResidentName)
        {
            // The row takes this control's own EMRCareGroupID. The list is rebuilt sorted, so the
            // new member lands in name order.
            AddRow(ResidentID, BedID, Location, ResidentName);
            PopulateMembers();
        }

        private void AddRow(int ResidentID, int BedID, string Location, string ResidentName)
        {
            DataRow dr = dt.NewRow();
            dr["ResidentID"] = ResidentID;
            dr["BedID"] = BedID;
            dr["EMRCareGroupID"] = EMRCareGroupID;
            dr["Location"] = Location;
            dr["ResidentName"] = ResidentName;
            dt.Rows.Add(dr);
            dt.AcceptChanges();
        }

        private void PopulateMembers()
        {
            panelMembers.SuspendLayout();
            // Old member controls are disposed, not just removed, because each rebuild makes new
            // ones.
            while (panelMembers.Controls.Count > 0)
            {
                Control control = panelMembers.Controls[0];
                panelMembers.Controls.Remove(control);
                control.Dispose();
            }
            int locY = 0;
            int counter = 0;
            foreach (DataRow dr in dt.Select("", "ResidentName"))
            {
                CtrlCareGroupMember member = new CtrlCareGroupMember();
                // counter % 2 alternates 0 and 1 down the sorted list, for example 0, 1, 0 for
                // three members.
                member.Initialize((int)dr["ResidentID"], (int)dr["BedID"], EMRCareGroupID, dr["Location"].ToString(), dr["ResidentName"].ToString(), counter % 2, mReadOnly);
                member.OnDelete += new CtrlCareGroupMember.CareGroupMemberDeleteHandler(member_OnDelete);
                member.Location = new Point(0, locY);
                member.Width = panelMembers.Width;
                panelMembers.Controls.Add(member);
                // Members are one pixel apart: with members 24 pixels high, three of them end at
                // locY 75.
                locY += member.Height + 1;
                counter++;
            }
            // An empty group keeps a 20-pixel panel, and the control ends 3 pixels below it: with
            // the panel at 28, the height is 51.
            panelMembers.Height = Math.Max(locY, 20);
            Height = panelMembers.Bottom + 3;
            panelMembers.ResumeLayout(false);
        }

        private void member_OnDelete(object ControlField, EventArgs DeleteArgs)
        {
            CtrlCareGroupMember member = (CtrlCareGroupMember)ControlField;
            // By bed, the bed leaves the group with every resident in it.
            string filter = CareGroupAssignmentStyle == 0 ? "ResidentID = " + member.ResidentID : "BedID = " + member.BedID;
            // By bed, two rows on BedID 12 both go, yet OnAddBack is raised only once, for the
            // member clicked.
            foreach (DataRow dr in dt.Select(filter))
            {
                dt.Rows.Remove(dr);
            }
            dt.AcceptChanges();
            // OnAddBack gets the member control before the list is rebuilt. The rebuild disposes
            // that control, so handlers must read it during the call.
            if (OnAddBack != null)
            {
                OnAddBack(member, new EventArgs());
            }
            PopulateMembers();
            // OnRefresh comes last, after the panel and this control's height are updated.
            if (OnRefresh != null)
            {
                OnRefresh(this, new EventArgs());
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this Care Group?", "Delete Care Group?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Its members go back to the unassigned list first.
                foreach (DataRow dr in dt.Select())
                {
                    // A temporary member control only carries each row's values to OnAddBack and
                    // is disposed right after; dt itself is not changed here.
                    CtrlCareGroupMember member = new CtrlCareGroupMember();
                    member.Initialize((int)dr["ResidentID"], (int)dr["BedID"], EMRCareGroupID, dr["Location"].ToString(), dr["ResidentName"].ToString(), 0);
                    if (OnAddBack != null)
                    {
                        OnAddBack(member, new EventArgs());
                    }
                    member.Dispose();
                }
                // OnDelete is raised only after every member has been handed back.
                if (OnDelete != null)
                {
                    OnDelete(this, new EventArgs());
                }
            }
        }

        private void CtrlCareGroupGroup_DragEnter(object sender, DragEventArgs e)
        {
            // Any other data leaves the effect at None, so only an assignee control can be
            // dropped.
            if (e.Data.GetDataPresent(typeof(CtrlCareGroupAssignee)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void CtrlCareGroupGroup_DragDrop(object sender, DragEventArgs e)
        {
            CtrlCareGroupAssignee assignee = (CtrlCareGroupAssignee)e.Data.GetData(typeof(CtrlCareGroupAssignee));
            // The group adds nothing itself here; it only has the dropped assignee raise its
            // OnAssign with this group's ID and name.
            assignee.RaiseOnAssign(EMRCareGroupID, lblGroupName.Text);
        }

        private void InitializeComponent()
        {
            this.lblGroupName = new Label();
            this.btnDelete = new VelretoButton();
            this.panelMembers = new Panel();
            this.SuspendLayout();
            this.lblGroupName.BackColor = SystemColors.GradientInactiveCaption;
            this.lblGroupName.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new Point(0, 0);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(224, 26);
            this.lblGroupName.TextAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.BackColor = SystemColors.ButtonFace;
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new Point(226, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(26, 26);
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.panelMembers.Location = new Point(0, 28);
            this.panelMembers.Name = "panelMembers";
            this.panelMembers.Size = new Size(252, 20);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panelMembers);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.DragEnter += new DragEventHandler(this.CtrlCareGroupGroup_DragEnter);
            this.DragDrop += new DragEventHandler(this.CtrlCareGroupGroup_DragDrop);
            this.Name = "CtrlCareGroupGroup";
            this.Size = new Size(254, 51);
            this.ResumeLayout(false);
        }
    }
}
