/*
 * Initialize must be called before the dialog is shown: it stores the type, meeting and both
 * tables and fills the checklist, and btnOK_Click later reads those same fields to build the
 * result. mintType decides, through IDColumn and NameColumn, which columns both steps read, so any
 * type other than 0 is treated as residents. Cancel closes the dialog through its DialogResult
 * without touching dtSelected, which then stays null unless OK was used before.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Picks a meeting's attendees: Type 0 clinicians (CPClinicians: ClinicianID, ClinicianName),
    /// 1 residents (CPResidents: ResidentID, EpisodeID, ResidentName). The current attendees start
    /// checked; OK gives dtSelected, a table shaped like the current one with one row per checked
    /// attendee of the meeting.
    /// </summary>
    public class frmMeetingAttendeeSelect : Form
    {
        public DataTable dtSelected;
        private CheckedListBox lstAttendees;
        private Button btnOK;
        private Button btnCancel;
        private int mintType;
        private int mintMeetingID;
        private DataTable mdtAll;
        private DataTable mdtCurrent;

        public frmMeetingAttendeeSelect()
        {
            lstAttendees = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstAttendees.SetBounds(8, 8, 300, 300);
            lstAttendees.CheckOnClick = true;
            btnOK.Text = "OK";
            btnOK.SetBounds(152, 316, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(233, 316, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstAttendees, btnOK, btnCancel });
            // Enter runs btnOK_Click; the OK button has no DialogResult of its own, so the dialog
            // closes only when that handler sets one.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(316, 347);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private string IDColumn
        {
            get { return mintType == 0 ? "ClinicianID" : "ResidentID"; }
        }

        private string NameColumn
        {
            get { return mintType == 0 ? "ClinicianName" : "ResidentName"; }
        }

        public void Initialize(int Type, int MeetingID, DataTable dtAll, DataTable dtCurrent)
        {
            mintType = Type;
            mintMeetingID = MeetingID;
            mdtAll = dtAll;
            mdtCurrent = dtCurrent;
            Text = Type == 0 ? "Select Clinicians" : "Select Residents";
            if (dtAll == null)
                return;
            // An empty filter returns every row, sorted by the name column, so the checklist shows
            // the attendees alphabetically.
            foreach (DataRow dr in dtAll.Select("", NameColumn))
            {
                // A row starts ticked when the current table holds a row with the same ID; for
                // type 0 and ID 12 the filter is "ClinicianID = 12". A null current table leaves
                // every box unticked.
                bool blnChecked = dtCurrent != null && dtCurrent.Select(IDColumn + " = " + Convert.ToInt32(dr[IDColumn])).Length > 0;
                lstAttendees.Items.Add(new AttendeeItem(dr, NameColumn), blnChecked);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clone copies the columns but none of the rows, so the result replaces the current
            // attendees rather than adding to them; with no current table the result has no
            // columns, and its rows carry no values.
            dtSelected = mdtCurrent != null ? mdtCurrent.Clone() : new DataTable();
            foreach (AttendeeItem item in lstAttendees.CheckedItems)
            {
                DataRow drNew = dtSelected.NewRow();
                // Only columns found in both tables are copied, so extra full-list columns are
                // dropped and current-table columns missing from the full list stay empty.
                foreach (DataColumn dc in dtSelected.Columns)
                    if (item.Row.Table.Columns.Contains(dc.ColumnName))
                        drNew[dc.ColumnName] = item.Row[dc.ColumnName];
                // Each row gets this dialog's meeting ID, since rows taken from the full list need
                // not carry one.
                if (dtSelected.Columns.Contains("CPMeetingID"))
                    drNew["CPMeetingID"] = mintMeetingID;
                dtSelected.Rows.Add(drNew);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The CheckedListBox shows an item by its ToString; the name is read once here, so later
        /// edits to the row do not change the shown text.
        /// </summary>
        private class AttendeeItem
        {
            public readonly DataRow Row;
            private readonly string mstrName;

            public AttendeeItem(DataRow Row, string NameColumn)
            {
                this.Row = Row;
                mstrName = Convert.ToString(Row[NameColumn]);
            }

            public override string ToString()
            {
                return mstrName;
            }
        }
    }
}
