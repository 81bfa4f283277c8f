/*
 * Lists a facility's clinician appointments in a grid beside a calendar and lets the user add,
 * edit, copy, cancel, reactivate or delete them from an action menu. Initialize must run first: it
 * checks access, fills the discipline and clinician filter combos from cached support data with an
 * "All" row on top, wires the calendar events and leaves the Action button disabled. Clicking GO
 * copies the filter choices into fields and calls ResetData, which fetches appointments from the
 * server, marks their dates on the calendar and rebinds the grid through ResetDataGrid. DataLoaded
 * keeps the calendar, radio and grid handlers idle until the first fetch. Each menu action fetches
 * again and then PositionGrid moves the grid back to the affected row.
 */
using System;
#region libraries

using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Velreto.Client.Common;

#endregion

namespace Velreto.Client.CarePlan
{
    public partial class PanelClinicianAppointments : CustomUserControl
    {
        /// <summary>
        /// Filter values taken from the combos only when GO is clicked and passed to the server by
        /// every ResetData; 0 when the "All" row was picked, since both "All" rows carry ID 0.
        /// </summary>
        int intClinicianID;
        int intxCPDisciplineID;
        /// <summary>
        /// 1 when "Include Cancelled" was ticked at the last GO click, otherwise 0.
        /// </summary>
        int intShowCancelled;
        /// <summary>
        /// Result of the last fetch, shared by the grid view and the day-view dialog; null until
        /// ResetData first runs.
        /// </summary>
        DataSet dsData;
        /// <summary>
        /// View bound to dgMain, recreated by every ResetDataGrid. The selected row is the position
        /// of the CurrencyManager that BindingContext returns for this view, which the menu
        /// handlers read.
        /// </summary>
        DataView dvMain;

        DataSet dsClinician = new DataSet();
        /// <summary>
        /// Set false by Initialize and true only at the end of ResetData, so the handlers that need
        /// dsData or dvMain do nothing before the first GO.
        /// </summary>
        bool DataLoaded;

        public PanelClinicianAppointments()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            DataLoaded = false;

            // If the access level returned for "Clinician Appointments" is above READ_WRITE, the
            // control hides itself and returns before any setup, so nothing below runs.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Clinician Appointments", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return;
            }

            // Its CheckedChanged handler fires here but does nothing, because DataLoaded is still
            // false.
            rdoViewSelected.Checked = true;

            // Get clinicians and disciplines
            dsClinician = ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy();

            DataTable dt;

            // Disciplines
            dt = dsClinician.Tables["xCPDiscipline"].Copy();
            // Adding the column with DefaultValue 1 gives every existing row SortOrder 1; the
            // "All" row gets 0, so sorting by SortOrder puts "All" first.
            DataColumn dcol = new DataColumn("SortOrder", Type.GetType("System.Int32"));
            dcol.DefaultValue = 1;
            dt.Columns.Add(dcol);

            DataRow dr = dt.NewRow();
            dr["xCPDisciplineID"] = 0;
            dr["Description"] = "All";
            dr["SortOrder"] = 0;
            dt.Rows.Add(dr);

            // Clinicians
            DataTable dtclin = dsClinician.Tables["Clinician"].Copy();
            DataColumn dcol2 = new DataColumn("SortOrder", Type.GetType("System.Int32"));
            dcol2.DefaultValue = 1;
            dtclin.Columns.Add(dcol2);

            DataRow dr2 = dtclin.NewRow();
            dr2["ClinicianID"] = 0;
            dr2["ClinicianName"] = "All";
            // OrgUnitID 0 lets the "All" row pass the OrgUnitID = 0 clause of the clinician view
            // filter below.
            dr2["OrgUnitID"] = 0;
            dr2["SortOrder"] = 0;            
            dtclin.Rows.Add(dr2);
            
            // Apply to controls
            cmbDiscipline.DataSource = new DataView(dt, "", "SortOrder, Description", DataViewRowState.CurrentRows);
            cmbDiscipline.DisplayMember = "Description";
            cmbDiscipline.ValueMember = "xCPDisciplineID";

            // Keeps clinicians with a non-empty name in the user's org unit, plus the "All" row.
            // Sorts by SortOrder ("All" first), then ActiveStatus descending, then name.
            cmbClinician.DataSource = new DataView(dtclin, "ClinicianName <> '' AND (OrgUnitID = 0 OR OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + ")", "SortOrder, ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
            cmbClinician.DisplayMember = "ClinicianName";
            cmbClinician.ValueMember = "ClinicianID";
            
            // Index 0 is the "All" row in both views because of the SortOrder sort.
            cmbDiscipline.SelectedIndex = 0;
            cmbClinician.SelectedIndex = 0;

            // Setup Calendar
            calendarControl1.Initialize("Scheduled Appointments", System.Drawing.Color.Tan, "Multiple Appointments", System.Drawing.Color.Salmon, true);

            // The first day of the current month, e.g. 03/01 when today is 03/17. ResetDataGrid
            // builds its date window from FirstDate.
            calendarControl1.FirstDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            try
            {
                // Removing before adding means a second call to Initialize leaves one subscription
                // per event, not two; removing a delegate that is not attached has no effect.
                this.calendarControl1.CalendarControl_DateDoubleClick -= new Common.CalendarControl.SelectedDateDoubleClick(this.calendarControl1_CalendarControl_DateDoubleClick);
                this.calendarControl1.CalendarControl_DateRangeChanged -= new Common.CalendarControl.DateRangeChanged(this.calendarControl1_CalendarControl_DateRangeChanged);
            }
            catch { }

            this.calendarControl1.CalendarControl_DateDoubleClick += new Common.CalendarControl.SelectedDateDoubleClick(this.calendarControl1_CalendarControl_DateDoubleClick);
            this.calendarControl1.CalendarControl_DateRangeChanged += new Common.CalendarControl.DateRangeChanged(this.calendarControl1_CalendarControl_DateRangeChanged);

            // The selected date becomes the default date offered when Add opens its dialog.
            calendarControl1.SetDateSelected(DateTime.Today);

            // DataLoaded is false here, so SetupMenu only disables the Action button.
            SetupMenu();
            
            Visible = true;
        }

        #region calendar events

        /// <summary>
        /// Reapplies the date window to the grid when the calendar moves; before the first fetch
        /// there is no dsData to filter.
        /// </summary>
        private void calendarControl1_CalendarControl_DateRangeChanged(object CalendarControl, EventArgs eArgs)
        {
            if (DataLoaded == true)
            {
                ResetDataGrid();
            }
        }

        /// <summary>
        /// Opens a modal day view over the whole fetched dataset for the date that was
        /// double-clicked.
        /// </summary>
        private void calendarControl1_CalendarControl_DateDoubleClick(object CalendarControl, Velreto.Client.Common.SelectedDateEventArgs SDArgs)
        {
            if (DataLoaded == true)
            {
                frmClinicianDayView fmClinicianDayView = new frmClinicianDayView();
                fmClinicianDayView.Initialize(dsData, SDArgs.dt);
                fmClinicianDayView.StartPosition = FormStartPosition.CenterParent;
                fmClinicianDayView.ShowDialog(ParentForm);
            }
        }

        #endregion

        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Order matters: fetch, process, clear and re-mark calendar dates, add the derived column,
        /// rebuild the calendar, rebind the grid, and only then set DataLoaded and call SetupMenu,
        /// which reads dvMain.
        /// </summary>
        void ResetData()
        {
            Velreto.ServerProxy.Careplan server = new Velreto.Server.Careplan();

            dsData = server.ResidentAppointmentClinicianSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, intxCPDisciplineID,
                intClinicianID, intShowCancelled, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Runs on the whole dataset before any AppointmentDateTime is read, so the calendar
            // marks and the grid both use its output.
            CommonFunctions.TZProcessDataSet(dsData, "server", "facility");

            calendarControl1.ClearSelectedDates();

            // Added on each newly fetched dataset. It is derived from RecordStatus: -1 gives
            // Cancelled 1, while 0 or any positive status gives 0. The "Cancel" grid column binds
            // to it.
            dsData.Tables["ResidentAppointment"].Columns.Add("Cancelled", typeof(int));

            foreach (DataRow dr in dsData.Tables["ResidentAppointment"].Rows)
            {
                calendarControl1.AddSelectedDate((DateTime)dr["AppointmentDateTime"]);
                dr["Cancelled"] = ((int)dr["RecordStatus"] < 0 ? 1 : 0);
            }

            // Redraws the month range already shown so that the newly added dates appear.
            calendarControl1.BuildCalendar(calendarControl1.FirstDate);

            ResetDataGrid();

            DataLoaded = true;

            SetupMenu();
        }

        /// <summary>
        /// The table style is built only on the first call (TableStyles.Count == 0); later calls
        /// only replace the view and its filter.
        /// </summary>
        public void ResetDataGrid()
        {
            dgMain.PanelName = "Clinician Appointments";

            if (dgMain.TableStyles.Count == 0)
            {
                DataGridTableStyle tsMain = new DataGridTableStyle();
                tsMain.RowHeadersVisible = false;
                // Must equal the DataTable name "ResidentAppointment" or the grid ignores this
                // style.
                tsMain.MappingName = "ResidentAppointment";
                // With sorting off, the grid row index always equals the view position, which
                // dgMain_MouseDown and PositionGrid rely on.
                tsMain.AllowSorting = false;

                // AppointmentDateTime
                DataGridTextBoxColumnCustom tb0;

                tb0 = new DataGridTextBoxColumnCustom();
                tb0.Format = "MM/dd/yyyy hh:mm tt";
                tb0.HeaderText = "Appointment Date";
                tb0.MappingName = "AppointmentDateTime";
                tb0.Width = 120;
                AddGridColumn(tb0, tsMain);

                // Discipline
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "Discipline";
                tb0.HeaderText = "Discipline";
                tb0.Width = 120;
                AddGridColumn(tb0, tsMain);

                // ResidentName
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "ResidentName";
                tb0.HeaderText = "Resident Name";
                tb0.Width = 120;
                AddGridColumn(tb0, tsMain);

                // ResidentNumber
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "ResidentNumber";
                tb0.HeaderText = "Resident #";
                tb0.Width = 120;
                AddGridColumn(tb0, tsMain);

                // Location
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "Location";
                tb0.HeaderText = "Location";
                tb0.Width = 80;
                AddGridColumn(tb0, tsMain);

                // ResidentStatus
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "ResidentStatus";
                tb0.HeaderText = "Status";
                tb0.Width = 80;
                AddGridColumn(tb0, tsMain);

                // ClinicianName
                tb0 = new DataGridTextBoxColumnCustom();
                tb0.MappingName = "ClinicianName";
                tb0.HeaderText = "Clinician";
                tb0.Width = 180;
                AddGridColumn(tb0, tsMain);

                // Bound to the derived Cancelled column added in ResetData.
                DataGridNotesColumn nc0 = new DataGridNotesColumn();
                nc0.ImageIndex = 1;
                nc0.MappingName = "Cancelled";
                nc0.HeaderText = "Cancel";
                nc0.Width = 50;
                AddGridColumn(nc0, tsMain);

                dgMain.TableStyles.Add(tsMain);
            }

            // Unbound first so that the grid drops the old view before the new one is set.
            dgMain.DataSource = null;

            // Stays empty when "View All Appointments" is checked, so every fetched row is shown.
            string filter = "";

            // Load up the grid with the appropriate filter
            if (rdoViewSelected.Checked == true)
            {
                // View current range
                DateTime d1 = calendarControl1.FirstDate;
                // The window is three months from FirstDate, end excluded: FirstDate 03/01 shows
                // rows from 03/01 00:00 up to but not including 06/01 00:00.
                DateTime d2 = calendarControl1.FirstDate.AddMonths(3);

                // InvariantCulture keeps the MM/dd/yyyy date literals in the DataView filter
                // independent of the user's regional settings.
                filter = "AppointmentDateTime >= '" + d1.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND AppointmentDateTime < '" + d2.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
            }

            // A new view also means a new CurrencyManager from BindingContext, so a previously
            // selected row is lost until PositionGrid sets it again.
            dvMain = new DataView(dsData.Tables["ResidentAppointment"], filter, "AppointmentDateTime, ClinicianName, ResidentName", DataViewRowState.CurrentRows);
            dgMain.DataSource = dvMain;
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Casts SelectedValue to int. The filters are read only here, so changing a combo without
        /// clicking GO does not affect the refreshes done by the menu actions.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            intClinicianID = (int)cmbClinician.SelectedValue;
            intxCPDisciplineID = (int)cmbDiscipline.SelectedValue;
            intShowCancelled = (chkIncludeCancelled.Checked == true ? 1 : 0);

            ResetData();
        }      

        /// <summary>
        /// Scans dvMain in display order for the ID. If no row matches, for example a deleted
        /// appointment or one outside the date window, the position is left unchanged. SetupMenu
        /// then updates the menu for whichever row is current.
        /// </summary>
        private void PositionGrid(int ResidentAppointmentID)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];
            int iPosition = 0;
            bool bFound = false;

            foreach (object row in dvMain)
            {
                if ((int)((DataRowView)row)["ResidentAppointmentID"] == ResidentAppointmentID)
                {
                    bFound = true;
                    break;
                }
                iPosition++;
            }

            if (bFound == true)
            {
                cm.Position = iPosition;
            }

            SetupMenu();
        }

        /// <summary>
        /// Items are indexed by their order in cmnuAction: 0 Add, 1 Edit, 2 Cancel, 3 Delete, 4
        /// Reactivate, 5 Copy. Reordering the menu in the designer changes which item each line
        /// controls.
        /// </summary>
        private void SetupMenu()
        {
            if (DataLoaded == false)
            {
                btnAction.Enabled = false;
                return;
            }

            // Reached only after ResetData, so dvMain is set.
            btnAction.Enabled = true;

            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                int status = (int)dvMain[cm.Position]["RecordStatus"];
                
                cmnuAction.Items[0].Enabled = true;
                cmnuAction.Items[1].Enabled = true;
                // Cancel is enabled only for RecordStatus >= 0 and Reactivate only for < 0. With
                // RecordStatus -1, Cancel is off and Reactivate is on.
                cmnuAction.Items[2].Enabled = (status >= 0);
                cmnuAction.Items[3].Enabled = true;
                cmnuAction.Items[4].Enabled = (status < 0);
                cmnuAction.Items[5].Enabled = true;
            }
            else
            {
                // When no row is current, only Add stays enabled.
                cmnuAction.Items[0].Enabled = true;
                cmnuAction.Items[1].Enabled = false;
                cmnuAction.Items[2].Enabled = false;
                cmnuAction.Items[3].Enabled = false;
                cmnuAction.Items[4].Enabled = false;
                cmnuAction.Items[5].Enabled = false;
            }
        }

        #region toolbars and menus

        /// <summary>
        /// Refreshes the menu only when a row is current; otherwise it is left as it was.
        /// </summary>
        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dgMain.BindingContext[dvMain].Position >= 0)
            {
                SetupMenu();
            }
        }

        /// <summary>
        /// Switching radios raises CheckedChanged on both; each handler acts only for the button
        /// becoming checked, so the grid is rebuilt once.
        /// </summary>
        private void rdoViewAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoViewAll.Checked == true && DataLoaded == true)
            {
                ResetDataGrid();
            }
        }

        private void rdoViewSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoViewSelected.Checked == true && DataLoaded == true)
            {
                ResetDataGrid();
            }
        }

        /// <summary>
        /// A right-click on a data row makes that row current and shows the menu at the pointer. A
        /// hit on the header or an empty area gives Row -1, and nothing happens.
        /// </summary>
        private void dgMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (DataLoaded == true && e.Button == MouseButtons.Right)
            {
                DataGrid.HitTestInfo hti = dgMain.HitTest(e.X, e.Y);

                if (hti.Row >= 0)
                {
                    CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];
                    cm.Position = hti.Row;

                    cmnuAction.Show(dgMain, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Opens the dialog with zero IDs, empty text and the calendar's selected date. It fetches
        /// and positions only when the dialog reports a positive ResidentAppointmentID.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAddAppointmentClinician f = new frmAddAppointmentClinician();
            f.Initialize(0, 0, "", "", 0, calendarControl1.SelectedDate, 0, 0, 0, 0, "", "", "", DateTime.MinValue, DateTime.MinValue);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(ParentForm);

            if (f.ResidentAppointmentID > 0)
            {
                ResetData();
                PositionGrid(f.ResidentAppointmentID);
            }
        }

        /// <summary>
        /// Sends every field of the current row to the dialog. The numeric columns go through
        /// ToString and Convert.ToInt32 rather than a direct cast.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                DataRowView drv = dvMain[cm.Position];
                                
                frmAddAppointmentClinician f = new frmAddAppointmentClinician();
                f.Initialize((int)drv["ClientID"], (int)drv["EpisodeID"], 
                    drv["ResidentName"].ToString(), drv["ResidentNumber"].ToString(),
                    (int)drv["ResidentAppointmentID"], (DateTime)drv["AppointmentDateTime"],
                    Convert.ToInt32(drv["Duration"].ToString()), Convert.ToInt32(drv["RecordStatus"].ToString()),
                    Convert.ToInt32(drv["ClinicianID"].ToString()), Convert.ToInt32(drv["xCPDisciplineID"].ToString()),
                    drv["Notes"].ToString(), drv["CreateUser"].ToString(), drv["ModifyUser"].ToString(),
                    (DateTime)drv["CreateDate"], (DateTime)drv["ModifyDate"]);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(ParentForm);

                if (f.ResidentAppointmentID > 0)
                {
                    ResetData();
                    PositionGrid(f.ResidentAppointmentID);
                }
            }
        }

        /// <summary>
        /// Calls ResidentAppointmentCancel with flag 1; Reactivate calls the same method with 0.
        /// </summary>
        private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to cancel this appointment?",
                    "Cancel Appointment?", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes)
                {
                    DataRowView drv = dvMain[cm.Position];

                    Velreto.Server.Careplan server = new Velreto.Server.Careplan();

                    server.ResidentAppointmentCancel(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()), 
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 1, 
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    ResetData();
                    // drv still belongs to the view and dataset that ResetData just replaced, so
                    // it still holds the old values, including the ID.
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Same steps as Cancel, but calls ResidentAppointmentDelete, which takes no flag.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to delete this appointment?",
                    "Delete Appointment?", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes)
                {
                    DataRowView drv = dvMain[cm.Position];

                    Velreto.Server.Careplan server = new Velreto.Server.Careplan();

                    server.ResidentAppointmentDelete(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()),
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    ResetData();
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Only enabled by SetupMenu for rows with negative RecordStatus.
        /// </summary>
        private void reactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to reactivate this appointment?",
                    "Reactivate Appointment?", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes)
                {
                    DataRowView drv = dvMain[cm.Position];

                    Velreto.Server.Careplan server = new Velreto.Server.Careplan();

                    server.ResidentAppointmentCancel(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()), 
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 0, 
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    ResetData();
                    PositionGrid(Convert.ToInt32(drv["ResidentAppointmentID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Opens the dialog with the current row's resident, date, duration, clinician, discipline
        /// and notes. It passes ID -1, status 0, empty user names and DateTime.MaxValue for both
        /// audit dates, and refreshes only when a positive ID comes back.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)BindingContext[dvMain];

            if (cm.Position >= 0)
            {
                DataRowView drv = dvMain[cm.Position];

                frmAddAppointmentClinician f = new frmAddAppointmentClinician();
                f.Initialize((int)drv["ClientID"], (int)drv["EpisodeID"],
                    drv["ResidentName"].ToString(), drv["ResidentNumber"].ToString(),
                    -1, (DateTime)drv["AppointmentDateTime"],
                    Convert.ToInt32(drv["Duration"].ToString()), 0,
                    Convert.ToInt32(drv["ClinicianID"].ToString()), Convert.ToInt32(drv["xCPDisciplineID"].ToString()),
                    drv["Notes"].ToString(), "", "",
                    DateTime.MaxValue, DateTime.MaxValue);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(ParentForm);

                if (f.ResidentAppointmentID > 0)
                {
                    ResetData();
                    PositionGrid(f.ResidentAppointmentID);
                }
            }
        }

        #endregion
    }
}
