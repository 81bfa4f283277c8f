/*
 * A draggable row for one resident who can be put into a care group. Initialize stores the
 * resident and bed, shows the name and location, and builds a context menu with one item per group
 * row, tagging each item with its group ID. The add button opens that menu. Clicking an item looks
 * the group up by ID and raises OnAssign with its ID and name. Pressing the mouse on the row or
 * its labels starts a move drag that carries the control itself.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Velreto.Client.EMR
{
    public partial class CtrlCareGroupAssignee : UserControl
    {

        public delegate void CareGroupMemberAssignHandler(object ControlField, AssignEventArgs EventArgs);
        public event CareGroupMemberAssignHandler OnAssign;
        public int BedID;
        public int ResidentID;
        public string LocationString = "";
        public string ResidentName = "";
        private DataTable dtGroups;

        public CtrlCareGroupAssignee()
        {
            InitializeComponent();
        }

        public void Initialize(DataTable dtGroups, int EMRCareGroupAssignmentStyle, int ResidentID, int BedID, string Location, string ResidentName, int ColorNum )
        {
            this.ResidentID = ResidentID;
            this.BedID = BedID;
            LocationString = Location;
            this.ResidentName = ResidentName;
            this.dtGroups = dtGroups;
            // Sets the key on the caller's own table so that Rows.Find can resolve a clicked menu
            // item's ID.
            this.dtGroups.PrimaryKey = new DataColumn[] { dtGroups.Columns["EMRCareGroupID"] };
            if (EMRCareGroupAssignmentStyle == 0)
            {
                lblAssignee.Text = ResidentName;
                lblBed.Text = LocationString;
            }
            else
            {
                lblAssignee.Text = ResidentName;
                lblBed.Text = Location;
            }
            if (ColorNum == 0)
            {
                BackColor = System.Drawing.Color.Azure;
            }
            foreach (DataRow dr in dtGroups.Rows)
            {
                // The (int) unboxing needs EMRCareGroupID to be stored as Int32 in the table.
                cmnuGroups.Items.Add(dr["GroupName"].ToString()).Tag = (int)dr["EMRCareGroupID"];
            }
        }

        public void RaiseOnAssign( int EMRCareGroupID, string GroupName )
        {
            if (OnAssign != null)
            {
                OnAssign(this, new AssignEventArgs(EMRCareGroupID, GroupName));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            cmnuGroups.Show(btnAdd, new System.Drawing.Point(0, 0));
        }

        private void cmnuGroups_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A tag with no matching row makes Find return null, and the next line then throws.
            DataRow drGroup = dtGroups.Rows.Find(Convert.ToInt32(e.ClickedItem.Tag));
            RaiseOnAssign((int)drGroup["EMRCareGroupID"], drGroup["GroupName"].ToString());
        }

        private void CtrlCareGroupAssignee_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(this, DragDropEffects.Move);
        }
    }
}
