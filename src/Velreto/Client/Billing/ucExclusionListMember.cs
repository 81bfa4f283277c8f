/*
 * Shows one excluded episode as a row of labels with a delete button, and raises OnDelete when the
 * button is clicked. Both Initialize overloads fill the row through InitializeControls. That
 * method stores EpisodeID and RetroProcessExclusionID on the control, so a handler can read them
 * from the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
    public partial class ucExclusionListMember : CustomUserControl
    {
        public int EpisodeID;
        public int RetroProcessExclusionID;

        #region ExclusionListMemberDelete Event
        public delegate void ExclusionListMemberDeleteHandler(object ControlField, EventArgs DeleteArgs);
        public event ExclusionListMemberDeleteHandler OnDelete;
        #endregion

        public ucExclusionListMember()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize with colored row
        /// </summary>
        public void Initialize(int EpisodeID, int RetroProcessExclusionID, string ResidentName, string EpisodeNumber, string AdmitDate, string DischargeDate, int ColorNum)
        {
            // Passes ReadOnly as false, so the delete button stays visible.
            InitializeControls(EpisodeID, RetroProcessExclusionID, ResidentName, EpisodeNumber, AdmitDate, DischargeDate, ColorNum, false);
        }

        /// <summary>
        /// Initialize with or without color and ReadOnly
        /// </summary>
        public void Initialize(int EpisodeID, int RetroProcessExclusionID, string ResidentName, string EpisodeNumber, string AdmitDate, string DischargeDate, int ColorNum, bool ReadOnly)
        {
            InitializeControls(EpisodeID, RetroProcessExclusionID, ResidentName, EpisodeNumber, AdmitDate, DischargeDate, ColorNum, ReadOnly);
        }

        private void InitializeControls(int EpisodeID, int RetroProcessExclusionID, string ResidentName, string EpisodeNumber, string AdmitDate, string DischargeDate, int ColorNum, bool ReadOnly)
        {
            this.EpisodeID = EpisodeID;
            this.RetroProcessExclusionID = RetroProcessExclusionID;

            lblResidentName.Text = ResidentName;
            lblEpisodeNumber.Text = EpisodeNumber;
            lblAdmitDate.Text = AdmitDate;
            lblDischargeDate.Text = DischargeDate;

            // Only 0 changes the background to Azure. Any other number keeps the designer's
            // ButtonHighlight color.
            if (ColorNum == 0)
                this.BackColor = Color.Azure;

            // A read-only row hides the button, so a click cannot raise OnDelete.
            btnDelete.Visible = !ReadOnly;
        }

        public void RaiseOnDelete()
        {
            // With no subscriber the call does nothing. Being public, it lets callers raise the
            // same delete path without a click.
            if (OnDelete != null)
            {
                OnDelete(this, new EventArgs());

            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            RaiseOnDelete();
        }
    }
}
