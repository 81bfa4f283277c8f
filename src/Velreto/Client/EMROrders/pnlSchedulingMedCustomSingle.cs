/*
 * Edits one date and time: Initialize fills an hourly time list and defaults the date to today,
 * the DateTime overload then selects a stored value, and Save validates both fields and, on
 * success, parses them into dtSave.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
    public partial class pnlSchedulingMedCustomSingle : UserControl
    {
        /// <summary>
        /// Written only by a successful Save; callers read it after Save returns true.
        /// </summary>
        public DateTime dtSave;

        public pnlSchedulingMedCustomSingle()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            Cursor.Current = Cursors.WaitCursor;

            dtpcDateSingle.Text = DateTime.Now.ToString("MM/dd/yyyy");

            DateTime dt;
            // Clearing first keeps repeated calls from duplicating the 24 hourly entries.
            this.cboTimeSingle.Items.Clear();

            for (dt = DateTime.Parse("1/1/2007 12:00AM"); dt.CompareTo(DateTime.Parse("1/2/2007 12:00AM")) < 0; dt = dt.AddHours(1))
            {
                this.cboTimeSingle.Items.Add(dt.ToString("h:mm tt"));
            }

            Cursor.Current = Cursors.Default;
        }

        public void Initialize(DateTime dtEdit)
        {
            // Builds the time list first so the stored time can be selected from it.
            this.Initialize();

            dtpcDateSingle.Text = dtEdit.ToString("MM/dd/yyyy");
            cboTimeSingle.SelectedItem = dtEdit.ToString("h:mm tt");
        }

        public bool Save()
        {
            if (IsValid())
            {
                dtSave = DateTime.Parse(dtpcDateSingle.Text + " " + cboTimeSingle.SelectedItem.ToString());
                return true;
            }

            return false;
        }

        private bool IsValid()
        {
            StringBuilder message = new StringBuilder();

            if (dtpcDateSingle.Text.Length > 0)
            {
                if (!dtpcDateSingle.CheckValidDate())
                {
                    message.AppendLine("The Date is invalid.");
                }
            }

            else
            {
                message.AppendLine("The Date is required.");
            }

            if (this.cboTimeSingle.SelectedIndex < 0)
            {
                message.AppendLine("The Time is required.");
            }

            if (message.Length > 0)
            {
                MessageBox.Show(message.ToString());
            }

            // Every missing or invalid field is listed in one message box before false is
            // returned.
            return (message.Length == 0);
        }
    }
}
