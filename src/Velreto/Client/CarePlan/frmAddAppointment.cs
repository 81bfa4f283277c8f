/*
 * Builds the appointment form in code, using AddRow to place each label and input pair in a fixed
 * grid. The caller runs Initialize before showing the form. Initialize takes the resident from
 * ClientContext unless a derived form has already set ClientID, normalises the given date and
 * duration, and binds the discipline and clinician lists from the cache. Save checks the required
 * choices, sends one ResidentAppointmentUpdate call and stores the returned ID in the public
 * field.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Adds or edits one resident appointment (Careplan.ResidentAppointmentUpdate): date and time,
    /// duration, discipline and clinician (from the ClinicianSupport cache) and notes. An ID of 0
    /// adds, -1 copies the given appointment as a new one. After Save, ResidentAppointmentID holds
    /// the saved appointment's ID (0 when nothing was saved). The resident is the one in
    /// ClientContext; frmAddAppointmentClinician names it instead.
    /// </summary>
    public class frmAddAppointment : Form
    {
        public int ResidentAppointmentID;
        /// <summary>
        /// These are protected so a derived form can fill them before Initialize runs. Initialize
        /// overwrites them from ClientContext only while ClientID is still 0.
        /// </summary>
        protected int ClientID;
        protected int EpisodeID;
        protected Label lblResident;
        private DateTimePicker dtpDate;
        private NumericUpDown numDuration;
        private ComboBox cmbDiscipline;
        private ComboBox cmbClinician;
        private TextBox txtNotes;
        private Label lblInfo;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Holds 0 for a new appointment or the positive ID being edited; Save passes it as the
        /// first argument.
        /// </summary>
        private int mintEditID;

        public frmAddAppointment()
        {
            lblResident = new Label();
            dtpDate = new DateTimePicker();
            numDuration = new NumericUpDown();
            cmbDiscipline = new ComboBox();
            cmbClinician = new ComboBox();
            txtNotes = new TextBox();
            lblInfo = new Label();
            btnSave = new Button();
            btnCancel = new Button();
            lblResident.SetBounds(8, 8, 380, 20);
            AddRow("Date/Time", dtpDate, 34);
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "MM/dd/yyyy hh:mm tt";
            AddRow("Duration (min)", numDuration, 60);
            // The maximum must be raised before Value is set. 1440 minutes is one full day.
            numDuration.Maximum = 1440;
            numDuration.Value = 30;
            AddRow("Discipline", cmbDiscipline, 86);
            cmbDiscipline.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow("Clinician", cmbClinician, 112);
            cmbClinician.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow("Notes", txtNotes, 138);
            txtNotes.Multiline = true;
            txtNotes.Height = 60;
            lblInfo.SetBounds(8, 204, 380, 32);
            btnSave.Text = "Save";
            btnSave.SetBounds(232, 240, 75, 23);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(313, 240, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblResident, lblInfo, btnSave, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(396, 271);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Appointment";
        }

        /// <summary>
        /// Places the caption two pixels lower than its control so the text lines up with the input
        /// box. Every input is 278 wide at x 110.
        /// </summary>
        private void AddRow(string Caption, Control ctl, int Top)
        {
            Label lbl = new Label();
            lbl.Text = Caption;
            lbl.SetBounds(8, Top + 2, 100, 20);
            ctl.SetBounds(110, Top, 278, 20);
            Controls.Add(lbl);
            Controls.Add(ctl);
        }

        public void Initialize(int ResidentAppointmentID, DateTime AppointmentDateTime, int Duration, int RecordStatus, int ClinicianID, int xCPDisciplineID, string Notes, string CreateUser, string ModifyUser, DateTime CreateDate, DateTime ModifyDate)
        {
            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            if (ClientID == 0 && cContext != null)
            {
                ClientID = cContext.ID;
                EpisodeID = cContext.EpisodeID;
                lblResident.Text = cContext.LastName + ", " + cContext.FirstName;
            }
            // Only positive IDs edit. Both 0 and -1 give an edit ID of 0, so with -1 the form is
            // prefilled from the passed values but saves a new record.
            mintEditID = ResidentAppointmentID > 0 ? ResidentAppointmentID : 0;
            // Reset so that a cancelled dialog reports 0 and does not echo the incoming ID.
            this.ResidentAppointmentID = 0;
            // A date below the picker's MinDate, such as DateTime.MinValue, becomes today at 9:00
            // AM. A date at exactly midnight is moved to 9:00 AM on that same day.
            dtpDate.Value = AppointmentDateTime < dtpDate.MinDate ? DateTime.Today.AddHours(9) : (AppointmentDateTime.TimeOfDay == TimeSpan.Zero ? AppointmentDateTime.AddHours(9) : AppointmentDateTime);
            // A duration of 0 or less keeps the default of 30. A larger value is capped, so 2000
            // becomes 1440.
            if (Duration > 0)
                numDuration.Value = Math.Min(numDuration.Maximum, Duration);
            txtNotes.Text = Notes;
            Text = mintEditID > 0 ? "Edit Appointment" : "Add Appointment";
            // The audit line appears only when editing. Any RecordStatus other than 0 adds
            // "(cancelled)".
            if (mintEditID > 0)
                lblInfo.Text = "Created " + CreateDate.ToString("MM/dd/yyyy") + " by " + CreateUser + ", changed " + ModifyDate.ToString("MM/dd/yyyy") + " by " + ModifyUser + (RecordStatus != 0 ? " (cancelled)" : "");

            // If the ClinicianSupport cache is missing, both lists stay empty and Save refuses to
            // continue.
            DataSet dsClinician = (DataSet)Cache.GetCacheObject("ClinicianSupport");
            if (dsClinician != null)
            {
                cmbDiscipline.DataSource = new DataView(dsClinician.Tables["xCPDiscipline"], "", "Description", DataViewRowState.CurrentRows);
                cmbDiscipline.DisplayMember = "Description";
                cmbDiscipline.ValueMember = "xCPDisciplineID";
                // Clinicians with an empty name are left out, and the list is sorted by name.
                cmbClinician.DataSource = new DataView(dsClinician.Tables["Clinician"], "ClinicianName <> ''", "ClinicianName", DataViewRowState.CurrentRows);
                cmbClinician.DisplayMember = "ClinicianName";
                cmbClinician.ValueMember = "ClinicianID";
                // Binding selects the first row, so the selection is cleared; only positive
                // incoming IDs are then reselected.
                cmbDiscipline.SelectedIndex = -1;
                cmbClinician.SelectedIndex = -1;
                if (xCPDisciplineID > 0)
                    cmbDiscipline.SelectedValue = xCPDisciplineID;
                if (ClinicianID > 0)
                    cmbClinician.SelectedValue = ClinicianID;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ClientID is 0 when there was no ClientContext and no derived form supplied a
            // resident.
            if (ClientID == 0 || cmbDiscipline.SelectedValue == null || cmbClinician.SelectedValue == null)
            {
                MessageBox.Show("Please select the resident, discipline and clinician.", "Appointment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Passes the edit ID (0 for new), the org unit and user from the security context, and
            // the chosen values. The returned ID is what the caller reads after OK.
            ResidentAppointmentID = new Velreto.Server.Careplan().ResidentAppointmentUpdate(mintEditID, ClientID, sContext.OrgUnitID, EpisodeID,
                Convert.ToInt32(cmbDiscipline.SelectedValue), Convert.ToInt32(cmbClinician.SelectedValue), dtpDate.Value,
                sContext.UserName, (int)numDuration.Value, txtNotes.Text, sContext.GenerateKey());
            DialogResult = DialogResult.OK;
        }
    }
}
