/*
 * A row showing one resident inside a care group, with a link to the resident and a delete button.
 * Initialize stores the resident, bed and group IDs and sets the labels. The read-only overload
 * can hide delete, while the shorter one always leaves it shown. Delete raises OnDelete at once
 * with no confirmation, and mouse down starts a move drag of the control.
 */
using System;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.EMR
{
    public partial class CtrlCareGroupMember : UserControl
    {
        public delegate void CareGroupMemberDeleteHandler(object ControlField, EventArgs DeleteArgs);
        public event CareGroupMemberDeleteHandler OnDelete;
        public int ResidentID;
        public int EMRCareGroupID;
        public int BedID;

        public CtrlCareGroupMember()
        {
            InitializeComponent();
        }

        public void Initialize(int ResidentID, int BedID, int EMRCareGroupID, string Location, string ResidentName, int ColorNum)
        {
            Initialize(ResidentID, BedID, EMRCareGroupID, Location, ResidentName, ColorNum, false);
        }

        public void Initialize(int ResidentID, int BedID, int EMRCareGroupID, string Location, string ResidentName, int ColorNum,
            bool ReadOnly )
        {
            this.ResidentID = ResidentID;
            this.EMRCareGroupID = EMRCareGroupID;
            this.BedID = BedID;
            llResident.Text = ResidentName;
            lblLocation.Text = Location;
            // Only ColorNum 0 changes the background to Azure; other values keep the current
            // color.
            if (ColorNum == 0)
            {
                BackColor = System.Drawing.Color.Azure;
            }
            btnDelete.Visible = !ReadOnly;
        }

        public void RaiseOnDelete()
        {
            if (OnDelete != null)
            {
                OnDelete(this, new EventArgs());
            }
        }

        private void llResident_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormEMRDocLinkView View;
            // The wait cursor covers creating and initializing the view, which is then shown
            // modelessly, so this handler returns without waiting for it.
            Cursor.Current = Cursors.WaitCursor;
            View = new FormEMRDocLinkView();
            View.StartPosition = FormStartPosition.CenterParent;
            View.Initialize(3, "dlls/Velreto.Client.dll", "Velreto.Client.Census.PanelResActivity", "Initialize", "1", ResidentID);
            View.Visible = true;
            Cursor.Current = Cursors.Default;

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            RaiseOnDelete();
        }

        private void CtrlCareGroupMember_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(this, DragDropEffects.Move);
        }

    }
}
