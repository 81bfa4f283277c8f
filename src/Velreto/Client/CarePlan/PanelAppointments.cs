/*
 * Shows a resident's appointments in a calendar and two grids, with a context menu to add, edit,
 * cancel, delete, reactivate or copy them. Initialize checks access, fills the discipline and
 * clinician filter combos (each led by an "All" entry with ID 0), wires the calendar events and
 * does the first load. ResetData fetches from the server using filter fields that only the GO
 * button changes, converts times, marks the calendar and derives a Cancelled column, then
 * ResetDataGrid binds the main grid to a three-month or unfiltered view and the lower grid to the
 * CurrentAppointment table. Each menu action works on the row at the CurrencyManager position of
 * dvMain, then reloads and reselects the row through PositionGrid, which also refreshes menu
 * enablement through SetupMenu. DataLoaded keeps event handlers away from data until the first
 * load has finished.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.CarePlan
{
    public partial class PanelAppointments : CustomUserControl
    {
        public PanelAppointments()
        {
            // Only builds the controls; Initialize must run before the panel is used, because the
            // grids, the combos and dvMain are first set up there.
            InitializeComponent();
        }

        /// <summary>
        /// Clinician, discipline and cancelled flags sent to the server; only btnGo_Click changes
        /// them, so until GO is pressed they stay 0, the same value as the "All" combo entries and
        /// "exclude cancelled".
        /// </summary>
        private int intClinicianID;
        private int intxCPDisciplineID;
        private int intShowCancelled;
        /// <summary>
        /// Latest server result, holding the ResidentAppointment and CurrentAppointment tables;
        /// ResetData replaces it with a new DataSet on every reload, and the day view receives it
        /// as is.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// View bound to dgMain; every BindingContext lookup in this class uses it as the key, so
        /// the current row is always read from this view.
        /// </summary>
        private DataView dvMain;
        /// <summary>
        /// Replaced in Initialize by a copy of the cached clinician data, so the tables copied from
        /// it for the combos never change the cached DataSet.
        /// </summary>
        private DataSet dsClinician = new DataSet();
        /// <summary>
        /// False until ResetData has finished once; the mouse and radio handlers test it so they
        /// never touch dvMain or dsData before they exist.
        /// </summary>
        private bool DataLoaded;

        /// <summary>
        /// Sets up the panel or hides it; it can run more than once, which is why the calendar
        /// handlers are removed before being added again.
        /// </summary>
        public void Initialize()
        {
            DataLoaded = false;
            // A CheckAccess result above AccessLevel.READ_WRITE hides the panel and skips all
            // loading; READ_WRITE or lower goes on to set it up.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Resident Appointments", "",
                ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                //User Has No Access To This Panel
                this.Visible = false;
            }
            else
            {
                // Set while DataLoaded is still false, so the CheckedChanged handler does not try
                // to rebuild the grid before dsData exists.
                rdoViewSelected.Checked = true;                
                dsClinician = ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy();

                //Create Clinician and Discipline data for combobox - include 'All' entries
                DataTable dtDiscipline = dsClinician.Tables["xCPDiscipline"].Copy();
                // DefaultValue 1 fills the new column with 1 in every existing row, so the added
                // "All" row with SortOrder 0 sorts ahead of all of them.
                DataColumn dc = new DataColumn("SortOrder", typeof(System.Int32));
                dc.DefaultValue = 1;
                dtDiscipline.Columns.Add(dc);
                DataRow drDiscipline = dtDiscipline.NewRow();
                drDiscipline["xCPDisciplineID"] = 0;
                drDiscipline["Description"] = "All";
                drDiscipline["SortOrder"] = 0;
                dtDiscipline.Rows.Add(drDiscipline);

                DataTable dtClinician = dsClinician.Tables["Clinician"].Copy();
                dc = new DataColumn("SortOrder", typeof(System.Int32));
                dc.DefaultValue = 1;
                dtClinician.Columns.Add(dc);
                DataRow drClinician = dtClinician.NewRow();
                drClinician["ClinicianID"] = 0;
                drClinician["ClinicianName"] = "All";
                drClinician["OrgUnitID"] = 0;
                drClinician["SortOrder"] = 0;
                dtClinician.Rows.Add(drClinician);

                //Initialize the combo boxes
                cmbDiscipline.DataSource = new DataView(dtDiscipline,
                    "", "SortOrder, Description",
                    DataViewRowState.CurrentRows);

                cmbDiscipline.DisplayMember = "Description";
                cmbDiscipline.ValueMember = "xCPDisciplineID";

                // Keeps clinicians with a non-empty name whose OrgUnitID is 0 or the user's org
                // unit; the "All" row has OrgUnitID 0 and passes. Sorting by SortOrder first puts
                // "All" on top, then active clinicians before inactive ones, then by name.
                cmbClinician.DataSource = new DataView(dtClinician,
                    "ClinicianName <> '' AND (OrgUnitID = 0 OR OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + ")",
                      "SortOrder, ActiveStatus DESC, ClinicianName",
                      DataViewRowState.CurrentRows);

                cmbClinician.DisplayMember = "ClinicianName";
                cmbClinician.ValueMember = "ClinicianID";

                //Set default selected item for comboboxes
                cmbDiscipline.SelectedIndex = 0;
                // Index 0 is the "All" row in both combos because of the SortOrder sort, matching
                // the 0 filter fields used by the first load.
                cmbClinician.SelectedIndex = 0;

                //Configure Calendarcontrol
                calendarControl1.Initialize("Scheduled Appointments", Color.Tan, "Multiple Appointments", Color.Salmon, true);

                // Builds the first day of the current month from the year and month numbers, so
                // the client culture does not affect it.
                calendarControl1.FirstDate =
                    new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // Removing the handlers first means a repeated Initialize leaves one subscription
                // of each, not two, so a date range change does not rebuild the grid twice.
                try
                {
                    this.calendarControl1.CalendarControl_DateDoubleClick -=
                        new Velreto.Client.Common.CalendarControl.SelectedDateDoubleClick((calendarControl1_CalendarControl_DateDoubleClick));
                    this.calendarControl1.CalendarControl_DateRangeChanged -=
                        new Velreto.Client.Common.CalendarControl.DateRangeChanged((calendarControl1_CalendarControl_DateRangeChanged));
                }
                catch { }
                // Double-clicking a date opens the day view; changing the displayed months
                // rebuilds the grid filter.
                this.calendarControl1.CalendarControl_DateDoubleClick +=
                    new Velreto.Client.Common.CalendarControl.SelectedDateDoubleClick(calendarControl1_CalendarControl_DateDoubleClick);
                this.calendarControl1.CalendarControl_DateRangeChanged +=
                    new Velreto.Client.Common.CalendarControl.DateRangeChanged(calendarControl1_CalendarControl_DateRangeChanged);

                //Set selected date for the day view
                calendarControl1.SetDateSelected(DateTime.Today);

                //Load data initially - default to only ones that are active
                ResetData();

                //Configure Menu Items
                SetupMenu();

                // Shown only after the data and menu are ready; the no-access branch hides it
                // instead.
                this.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds only the grid binding, not the server data, so moving the calendar keeps the
        /// loaded appointments and just changes the three-month filter.
        /// </summary>
        private void calendarControl1_CalendarControl_DateRangeChanged(object CalendarControl, EventArgs e)
        {
            //Update the data grid - limit to the three months for which appts are displayed in the calendar
            ResetDataGrid();
        }

        private void calendarControl1_CalendarControl_DateDoubleClick(object CalendarControl, Velreto.Client.Common.SelectedDateEventArgs SDArgs)
        {
            // The day view gets the whole loaded DataSet plus the clicked date, so it reflects the
            // filters used in the last reload.
            frmResidentDayView dayView = new frmResidentDayView();
            dayView.Initialize(dsData, SDArgs.dt);                        
            dayView.StartPosition = FormStartPosition.CenterParent;
            dayView.ShowDialog(this.ParentForm);
        }
        
        public bool CheckEditMode()
        {
            // Always returns false.
            return false;
        }

        /// <summary>
        /// Reloads everything from the server with the current filter fields; every add, edit,
        /// cancel, delete, reactivate and copy path calls it, followed by PositionGrid.
        /// </summary>
        private void ResetData()
        {
            /*** This needs to reset so that the whole list of appointments is retrieved and the calendar will
                      * be compatible with this list and stay focused on the selected date ***/
            Velreto.Server.Careplan CS = new Velreto.Server.Careplan();
            // The three filter arguments come from the fields set by btnGo_Click, not from the
            // combos directly, so changing a combo has no effect until GO.
            dsData = CS.ResidentAppointmentSelect(((ClientContext)Cache.GetCacheObject("ClientContext")).ID,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, intxCPDisciplineID, intClinicianID,
                intShowCancelled, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //the dataset is retrieved from the database 
            //in server time so the dates returned must be
            //converted to facility time for the client
            CommonFunctions.TZProcessDataSet(dsData, "server", "facility");  

            //Get all the appointment dates and highlight them in the calendar
            calendarControl1.ClearSelectedDates();
            // The column is added to the newly fetched table each time, so it never already
            // exists. It holds 1 for rows with a negative RecordStatus and 0 otherwise, e.g.
            // RecordStatus -1 gives 1, 0 gives 0.
            dsData.Tables["ResidentAppointment"].Columns.Add("Cancelled", typeof(int));
            // Each appointment date, already in facility time, is marked on the calendar after the
            // earlier marks are cleared.
            foreach (DataRow drAppt in dsData.Tables["ResidentAppointment"].Rows)
            {
                calendarControl1.AddSelectedDate((DateTime)drAppt["AppointmentDateTime"]);
                drAppt["Cancelled"] = (int)drAppt["RecordStatus"] < 0 ? 1 : 0;
            }
            // Rebuilding at the current FirstDate keeps the same months on screen after a reload.
            calendarControl1.BuildCalendar(calendarControl1.FirstDate);
            ResetDataGrid();
            // Set last, so the handlers guarded by DataLoaded only run once the grids are bound.
            DataLoaded = true;
        }

        /// <summary>
        /// Binds both grids to the current dsData; it needs dsData to be loaded, which the
        /// DataLoaded checks and the call order in ResetData ensure.
        /// </summary>
        public void ResetDataGrid()
        {
            //if the datagrid is not set, reset it
            dgMain.PanelName = "Resident Appointments";

            dgNext.PanelName = "Resident Appointments";

            // Column styles are built once per grid; later calls only rebind the data.
            if (dgMain.TableStyles.Count == 0)
            {
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.RowHeadersVisible = false;
                // Must match the name of the bound table, or the grid ignores this style and shows
                // default columns.
                ts.MappingName = "ResidentAppointment";
                ts.AllowSorting = false;

                //Date/Time
                DataGridTextBoxColumnCustom dgcDT = new DataGridTextBoxColumnCustom();
                // Shows month, day, year, 12-hour time and AM/PM, e.g. 03/14/2024 02:30 PM.
                dgcDT.Format = "MM/dd/yyyy hh:mm tt";
                dgcDT.HeaderText = "Appointment Date";
                dgcDT.MappingName = "AppointmentDateTime";
                dgcDT.Width = 150;
                AddGridColumn(dgcDT, ts);

                //Duration
                DataGridColumnStyle dcs2 = new DataGridTextBoxColumnCustom();
                dcs2.MappingName = "Duration";
                dcs2.HeaderText = "Length";
                dcs2.Width = 80;
                AddGridColumn(dcs2, ts);

                //Discipline
                DataGridColumnStyle dcs3 = new DataGridTextBoxColumnCustom();
                dcs3.MappingName = "Discipline";
                dcs3.HeaderText = "Discipline";
                dcs3.Width = 120;
                AddGridColumn(dcs3, ts);

                //Clinician
                DataGridColumnStyle dcs4 = new DataGridTextBoxColumnCustom();
                dcs4.MappingName = "ClinicianName";
                dcs4.HeaderText = "Clinician";
                dcs4.Width = 209;
                AddGridColumn(dcs4, ts);

                //Cancelled
                DataGridNotesColumn dcs6 = new DataGridNotesColumn();
                dcs6.ImageIndex = 1;
                // Bound to the Cancelled column that ResetData derives from RecordStatus.
                dcs6.MappingName = "Cancelled";
                dcs6.HeaderText = "Cancel";
                dcs6.Width = 50;
                AddGridColumn(dcs6, ts);

                dgMain.TableStyles.Add(ts);
            }

            // Reset data grid
            dgMain.DataSource = null;

            //- load appointment data from the dataset
            string filter = "";
            // With "View All" checked the filter stays empty and every returned appointment is
            // shown.
            if (rdoViewSelected.Checked)
            {
                DateTime dt1 = calendarControl1.FirstDate;
                // The range is three months from the calendar's first date: FirstDate 1 March
                // gives rows from midnight 1 March up to, but not including, midnight 1 June.
                DateTime dt2 = calendarControl1.FirstDate.AddMonths(3);
                filter = "AppointmentDateTime >= '" + dt1.ToString("MM/dd/yyyy") + "' AND AppointmentDateTime < '" + dt2.ToString("MM/dd/yyyy") + "'";
            }
            // A new view is created on each call, so BindingContext hands back a new
            // CurrencyManager for it and the selected row starts over.
            dvMain = new DataView(dsData.Tables["ResidentAppointment"], filter,
                "AppointmentDateTime", DataViewRowState.CurrentRows);
            //- Bind appointment data to the data grid
            dgMain.DataSource = dvMain;

            // Reset next appts data grid
            if (dgNext.TableStyles.Count == 0)
            {
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.RowHeadersVisible = false;
                // Styles the CurrentAppointment table, which is shown unfiltered and sorted by
                // date in the lower grid.
                ts.MappingName = "CurrentAppointment";
                ts.AllowSorting = false;

                //Date/Time
                DataGridTextBoxColumnCustom dgcDT = new DataGridTextBoxColumnCustom();
                dgcDT.Format = "MM/dd/yyyy hh:mm tt";
                dgcDT.HeaderText = "Appointment Date";
                dgcDT.MappingName = "AppointmentDateTime";
                dgcDT.Width = 200;
                AddGridColumn(dgcDT, ts);

                //Duration
                DataGridColumnStyle dcs2 = new DataGridTextBoxColumnCustom();
                dcs2.MappingName = "Duration";
                dcs2.HeaderText = "Length";
                dcs2.Width = 80;
                AddGridColumn(dcs2, ts);

                //Discipline
                DataGridColumnStyle dcs3 = new DataGridTextBoxColumnCustom();
                dcs3.MappingName = "Discipline";
                dcs3.HeaderText = "Discipline";
                dcs3.Width = 120;
                AddGridColumn(dcs3, ts);

                //Clinician
                DataGridColumnStyle dcs4 = new DataGridTextBoxColumnCustom();
                dcs4.MappingName = "ClinicianName";
                dcs4.HeaderText = "Clinician";
                dcs4.Width = 209;
                AddGridColumn(dcs4, ts);

                dgNext.TableStyles.Add(ts);
            }

            // Reset data grid
            dgNext.DataSource = null;

            //- load next appointment data from the dataset
            DataView dv = new DataView(dsData.Tables["CurrentAppointment"], "", "AppointmentDateTime",
                DataViewRowState.CurrentRows);
            //- Bind next appointment data to the data grid
            dgNext.DataSource = dv;

        }

        /// <summary>
        /// Adds one column style to the table style; used for every column of both grids.
        /// </summary>
        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Reads the filters into the fields used by ResetData and reloads; the casts expect the
        /// combos' ValueMember columns to hold int values.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            intClinicianID = (int) cmbClinician.SelectedValue;
            intxCPDisciplineID = (int) cmbDiscipline.SelectedValue;
            intShowCancelled = chkIncludeCancelled.Checked ? 1 : 0;
            ResetData();
        }         

        /// <summary>
        /// Opens the dialog with ID 0 and the calendar's selected date; a positive
        /// ResidentAppointmentID afterwards is taken as a saved appointment.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Launch Add/Edit form - just needs date and resident to start            
            frmAddAppointment dlg = new frmAddAppointment();
            // Zero IDs, empty strings and DateTime.MinValue fill every field except the date.
            dlg.Initialize(0, calendarControl1.SelectedDate, 0, 0, 0, 0, "", "", "", DateTime.MinValue, DateTime.MinValue);
            dlg.StartPosition = FormStartPosition.CenterParent;            
            dlg.ShowDialog(this.ParentForm);

            if (dlg.ResidentAppointmentID > 0)
            {
                //Refresh data/calendar
                ResetData();
                // Reselects the saved appointment; if the date filter hides it, the new view's
                // default position stays.
                PositionGrid(dlg.ResidentAppointmentID);
            }

            }

        /// <summary>
        /// Opens the dialog filled from the selected row; does nothing when the view has no current
        /// row.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                // Position is an index into dvMain in its sorted and filtered order, so the row is
                // read from dvMain and not from the table.
                DataRowView drv = dvMain[cm.Position];  

                //Launch Add/Edit form - just needs date and resident to start            
                frmAddAppointment dlg = new frmAddAppointment();
                dlg.Initialize(
                    (int)drv["ResidentAppointmentID"],
                    (DateTime)drv["AppointmentDateTime"],
                    Convert.ToInt32(drv["Duration"].ToString()),
                    Convert.ToInt32(drv["RecordStatus"].ToString()),
                    Convert.ToInt32(drv["ClinicianID"].ToString()),
                    Convert.ToInt32(drv["xCPDisciplineID"].ToString()),
                    drv["Notes"].ToString(),
                    drv["CreateUser"].ToString(),
                    drv["ModifyUser"].ToString(),
                    (DateTime)drv["CreateDate"],
                    (DateTime)drv["ModifyDate"]);
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog(this.ParentForm);
                if (dlg.ResidentAppointmentID > 0)
                {
                    //Refresh data/calendar
                    ResetData();
                    PositionGrid(dlg.ResidentAppointmentID);
                }
            }
        }

        /// <summary>
        /// Right-clicking a data row makes it the current row and opens the action menu at the
        /// pointer; clicks outside any row are ignored.
        /// </summary>
        private void dgMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (DataLoaded && e.Button == MouseButtons.Right)
            {
                DataGrid.HitTestInfo hti = dgMain.HitTest(e.X, e.Y);
                if (hti.Row >= 0)
                {
                    ((CurrencyManager)BindingContext[dvMain]).Position = hti.Row;
                    cmnuAction.Show(dgMain, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Searches dvMain in its display order and moves the current row to the matching ID, e.g.
        /// a match on the third row gives r = 2. When no row matches, the position is left
        /// unchanged. The menu is refreshed either way.
        /// </summary>
        private void PositionGrid(int ResidentAppointmentID)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            int r = 0;
            bool Found = false;
            foreach (DataRowView drv in this.dvMain)
            {
                if ((int)drv["ResidentAppointmentID"] == ResidentAppointmentID)
                {
                    Found = true;
                    break;
                }
                r++;
            }
            if (Found)
            {

                cm.Position = r;
            }
            SetupMenu();
        }

        /// <summary>
        /// Calls ResidentAppointmentCancel with flag 1; reactivate uses the same call with 0.
        /// </summary>
        private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to cancel this appointment?", "Cancel Appointment?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // drv is taken before ResetData and still points into the previous DataSet,
                    // which ResetData replaces rather than changes, so its ID can be read
                    // afterwards for PositionGrid.
                    DataRowView drv = dvMain[cm.Position];
                    Velreto.Server.Careplan CS = new Velreto.Server.Careplan();
                    CS.ResidentAppointmentCancel(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()),
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 1,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ResetData();
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Deletes the selected appointment after confirmation, then reloads; PositionGrid only
        /// moves the selection if the ID is still in the reloaded view.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to delete this appointment?", "Delete Appointment?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    DataRowView drv = dvMain[cm.Position];
                    Velreto.Server.Careplan CS = new Velreto.Server.Careplan();
                    CS.ResidentAppointmentDelete(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()),
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ResetData();
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Reverses a cancel through the same server call with flag 0; SetupMenu enables this item
        /// only for rows with a negative RecordStatus.
        /// </summary>
        private void reactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to reactivate this appointment?", "Reactivate Appointment?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    DataRowView drv = dvMain[cm.Position];
                    Velreto.Server.Careplan CS = new Velreto.Server.Careplan();
                    CS.ResidentAppointmentCancel(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()),
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                        0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ResetData();
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Opens the dialog with the selected row's date, length, clinician, discipline and notes
        /// but ID -1, status 0, empty user names and DateTime.MaxValue dates; a positive ID
        /// afterwards triggers a reload.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                DataRowView drv = dvMain[cm.Position];

                //Launch Add/Edit form - just needs date and resident to start            
                frmAddAppointment dlg = new frmAddAppointment();
                dlg.Initialize(
                    -1,
                    (DateTime)drv["AppointmentDateTime"],
                    Convert.ToInt32(drv["Duration"].ToString()),
                    0,
                    Convert.ToInt32(drv["ClinicianID"].ToString()),
                    Convert.ToInt32(drv["xCPDisciplineID"].ToString()),
                    drv["Notes"].ToString(),
                    "", "", DateTime.MaxValue, DateTime.MaxValue);
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog(this.ParentForm);
                if (dlg.ResidentAppointmentID > 0)
                {
                    //Refresh data/calendar
                    ResetData();
                    PositionGrid(dlg.ResidentAppointmentID);
                }
            }

        }

        /// <summary>
        /// Item indexes follow the order given to cmnuAction in the designer: Add, Edit, Cancel,
        /// Delete, Reactivate, Copy. Reordering those items breaks this method.
        /// </summary>
        private void SetupMenu()
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                // Cancel and Reactivate use the same test as the Cancelled column: a negative
                // RecordStatus enables only Reactivate, zero or above enables only Cancel.
                int RecordStatus = (int)dvMain[cm.Position]["RecordStatus"];
                this.cmnuAction.Items[0].Enabled = true; //Add
                this.cmnuAction.Items[1].Enabled = true; //Edit
                this.cmnuAction.Items[2].Enabled = RecordStatus < 0 ? false : true; //Cancel
                this.cmnuAction.Items[3].Enabled = true; //Delete
                this.cmnuAction.Items[4].Enabled = RecordStatus < 0 ? true : false; //Reactivate
                this.cmnuAction.Items[5].Enabled = true; //Copy
            }
            else
            {
                // With no current row only Add stays enabled, since every other item needs a
                // selected appointment.
                this.cmnuAction.Items[0].Enabled = true; //Add
                this.cmnuAction.Items[1].Enabled = false; //Edit
                this.cmnuAction.Items[2].Enabled = false; //Cancel
                this.cmnuAction.Items[3].Enabled = false; //Delete
                this.cmnuAction.Items[4].Enabled = false; //Reactivate
                this.cmnuAction.Items[5].Enabled = false; //Copy
            }

        }

        /// <summary>
        /// Refreshes the menu only when a row is current; otherwise the previous enablement stays.
        /// </summary>
        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvMain];
            if (cm.Position >= 0)
            {
                SetupMenu();
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, but only the one becoming checked
        /// rebuilds the grid, so each switch rebuilds it once.
        /// </summary>
        private void rdoViewAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoViewAll.Checked && DataLoaded)
            {
                ResetDataGrid();
            }
        }

        private void rdoViewSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoViewSelected.Checked && DataLoaded)
            {
                ResetDataGrid();
            }
        }

    }
}
