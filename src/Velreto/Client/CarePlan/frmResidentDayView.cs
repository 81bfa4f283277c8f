/*
 * Initialize puts the day in the caption and binds the grid to a filtered, time-sorted view of the
 * appointment table. If the data set or the table is missing, the grid stays empty. It must run
 * after construction, since the grid has no data source before that.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// The appointments (ResidentAppointment rows of the panel's data) of one calendar day, in
    /// time order, read-only. frmClinicianDayView shows the same for the clinician calendar.
    /// </summary>
    public class frmResidentDayView : Form
    {
        private DataGridView dgvDay;

        public frmResidentDayView()
        {
            dgvDay = new DataGridView();
            dgvDay.Dock = DockStyle.Fill;
            dgvDay.ReadOnly = true;
            dgvDay.AllowUserToAddRows = false;
            dgvDay.AllowUserToDeleteRows = false;
            dgvDay.RowHeadersVisible = false;
            dgvDay.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            Controls.Add(dgvDay);
            ClientSize = new System.Drawing.Size(600, 300);
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public void Initialize(DataSet dsData, DateTime dtDay)
        {
            Text = "Appointments - " + dtDay.ToString("MM/dd/yyyy");
            if (dsData == null || !dsData.Tables.Contains("ResidentAppointment"))
                return;
            DataTable dtAppointments = dsData.Tables["ResidentAppointment"];
            // The filter covers midnight of the day up to, but not including, midnight of the next
            // day. An appointment at 23:59 is shown, while one at 00:00 the next day is not. Date
            // drops dtDay's time of day. The dates are written between # signs in invariant
            // month/day/year form, which DataView filters parse whatever the user's culture.
            dgvDay.DataSource = new DataView(dtAppointments,
                "AppointmentDateTime >= #" + dtDay.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND AppointmentDateTime < #" + dtDay.Date.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#",
                "AppointmentDateTime", DataViewRowState.CurrentRows);
        }
    }
}
