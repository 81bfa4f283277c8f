/*
 * Shows a resident's program enrollments in a read-only grid and lets the user add, edit or delete
 * one through the details group below it. Initialize checks access and account link flags and
 * hides the panel when they fail; otherwise ContinueInit loads program lookup data and RefreshData
 * binds the rows through a DataView and fills the details from the current row. Add and Edit set
 * action and editmode and unlock the fields, and Save runs isValid, which fills the date fields
 * and Duration that the server calls read, then reloads and reselects the saved row.
 * midxCurrentRow and mblnSuspendCellChange work with the CurrentCellChanged handler so that
 * leaving a row during an edit asks before discarding, and reselection done by code skips that
 * prompt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census {
    public partial class PanelPrograms : CustomUserControl {

        /// <summary>
        /// Taken from the cache in Initialize; used for access checks, the org unit and the key
        /// passed to every server call.
        /// </summary>
        public SecurityContext sC;
        public ClientContext cC;

        /// <summary>
        /// Holds the "ResidentPrograms" table behind dv; dv is the grid's DataSource, so binding
        /// positions are indexes into dv in its sort order.
        /// </summary>
        private DataSet ds;
        private DataView dv;
        /// <summary>
        /// Tables 0 and 1 go to the program display control as dtA and dtQ; dsAllProgs supplies the
        /// "Program" table the calculator reads default durations from.
        /// </summary>
        private DataSet dsPrograms;
        private DataSet dsAllProgs;

        /// <summary>
        /// True from Add or Edit until a successful Save, a Cancel or an accepted discard; EditMode
        /// and CheckEditMode both return it.
        /// </summary>
        private bool editmode = false;
        /// <summary>
        /// While true, dgPrograms_CurrentCellChanged ignores row changes, so rebinding or
        /// reselecting rows in code does not prompt or reload the details.
        /// </summary>
        private bool mblnSuspendCellChange = false;
        /// <summary>
        /// Int32.MinValue means no row is remembered; Edit stores the grid position here so Cancel,
        /// or a declined discard, can return to it.
        /// </summary>
        private int midxCurrentRow = Int32.MinValue;
        /// <summary>
        /// Either "add" or "edit" during editing; it picks the server call in Save and whether
        /// EnableUI opens the program selector buttons.
        /// </summary>
        private string action = "";
        /// <summary>
        /// Id of the row last loaded by PopulateUI; the update and delete calls send it.
        /// </summary>
        private Guid ResidentProgram_ID;

        /// <summary>
        /// Filled by isValid; DateTime.MinValue means the field was left empty, and Save then sends
        /// MinValue without time zone conversion.
        /// </summary>
        private DateTime dtStartDateTime = DateTime.MinValue;
        private DateTime dtEndDateTime = DateTime.MinValue;
        private DateTime dtExpireDate = DateTime.MinValue;
        /// <summary>
        /// Inclusive day count from start to expected end, set by isValid; Int32.MinValue when no
        /// valid expected end date is given.
        /// </summary>
        private Int32 Duration = Int32.MinValue;

        /// <summary>
        /// Only builds the controls; no data loads until Initialize is called, which must come
        /// first because the contexts are read there.
        /// </summary>
        public PanelPrograms()
        {
            InitializeComponent();
        
        }

        public bool EditMode {
            get { return editmode; }
        }

        /// <summary>
        /// Returns false and hides the panel when the user's access or the account and link
        /// settings rule it out; otherwise shows it and loads data.
        /// </summary>
        public bool Initialize() {

            cC = (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");
            sC = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

            // Levels are compared as numbers: any level above READ_WRITE hides the panel,
            // READ_WRITE or lower goes on to the next checks.
            if (sC.CheckAccess("Programs", "", cC.EpisodeID, true) > (int)AccessLevel.READ_WRITE) {
                this.Visible = false;
                return false;
            }
            //don't show this lego for resident centric departments
            if (sC.AccountLinked == 0 && sC.IntegratedFacility == 0) {
                this.Visible = false;
                return false;
            }

            // Hides the panel when the account is linked and the facility integrated but the
            // current client is not linked.
            if (sC.AccountLinked == 1 && cC.IsLinked == false && sC.IntegratedFacility == 1) {
                this.Visible = false;
                return false;
            }
            if (sC.AccountLinked == 1 && cC.IsLinked == false && cC.ID > 0 && sC.IntegratedFacility == 1) {
                this.Visible = false;
                return false;
            }
            this.Visible = true;
            // The wait cursor covers the server calls made by ContinueInit.
            Cursor.Current = Cursors.WaitCursor;
            ContinueInit();
            Cursor.Current = Cursors.Default;
            return true;

        }

        /// <summary>
        /// If fetching the resident's programs throws, the error form is shown and the method
        /// returns before dsAllProgs is loaded and the grid is filled.
        /// </summary>
        private void ContinueInit()
        {

            mblnSuspendCellChange = false;
            Velreto.Server.Client ws = new Velreto.Server.Client();
            try {

                dsPrograms = ws.GetResidentPrograms(cC.ID, cC.EpisodeID, sC.OrgUnitID, DateTime.Now, sC.GenerateKey());
            }
            catch (Exception ex) {
                frmUnityError fe = new frmUnityError();
                fe.Initialize(ex);
                fe.ShowDialog();
                return;
            }
            dsAllProgs = ws.GetAllPrograms(sC.GenerateKey());
            midxCurrentRow = Int32.MinValue;
            this.ctlProgramDisplay1.dtA = dsPrograms.Tables[0];
            this.ctlProgramDisplay1.dtQ = dsPrograms.Tables[1];
            // CheckState is cast to its number (Unchecked 0, Checked 1, Indeterminate 2) and
            // passed on as the view-all-episodes argument.
            RefreshData((int)chkEpisodes.CheckState);
        }

        /// <summary>
        /// Clears the details, fetches the rows, converts their times from server to facility time,
        /// builds the columns once, rebinds a new DataView, loads the current row into the details
        /// and locks the fields.
        /// </summary>
        private void RefreshData(int ViewAllEpisodes) {
            ClearUI();
            Velreto.Server.Client ws = new Velreto.Server.Client();
            ds = ws.GetProgramsByResident(cC.EpisodeID, cC.ID, ViewAllEpisodes, sC.GenerateKey());
            CommonFunctions.TZProcessDataSet(ds, "server", "facility");
            SetUpGrid();
            String sSort = "Description ASC";
            if (ViewAllEpisodes > 0) {
                sSort = "EpisodeID ASC, " + sSort;
            }
            // The view sorts by EpisodeID and then Description, so rows of one episode stay
            // together and PositionGrid indexes follow this order.
            dv = new DataView(ds.Tables["ResidentPrograms"], "", "EpisodeID ASC, Description ASC", DataViewRowState.CurrentRows);
            dgPrograms.DataSource = dv;

            PopulateUI();
            EnableUI(false);
            // Runs after EnableUI(false), which may have enabled these buttons; any access level
            // other than READ_WRITE turns them back off.
            if (sC.CheckAccess("Programs", "", cC.EpisodeID, true) != (int)AccessLevel.READ_WRITE) {
                btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
            }
            this.midxCurrentRow = Int32.MinValue;
            // The flag is raised only around this Set call and cleared right after, so it covers
            // nothing else.
            cC.SuppressChangeEvent = true;
            cC.Set(cC.EpisodeID, 1);
            cC.SuppressChangeEvent = false;

        }

        /// <summary>
        /// Columns are built only while the grid has none; later calls just resize. RowPrePaint
        /// reads cells by position, assuming this add order: 0 EpisodeID, 4 ExpirationDate, 5
        /// EndDateTime.
        /// </summary>
        private void SetUpGrid() {
            if (dgPrograms.Columns.Count == 0) {
                dgPrograms.RowHeadersVisible = false;
                dgPrograms.AutoGenerateColumns = false;
                this.dgPrograms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgPrograms.PanelName = "Programs";

                // Hidden, yet it has to stay first because RowPrePaint reads the episode from cell
                // 0.
                DataGridViewNotesColumn epnum = new DataGridViewNotesColumn();
                epnum.DataPropertyName = "EpisodeID";
                epnum.HeaderText = "EpisodeID";
                epnum.MinimumWidth = 37;
                epnum.FillWeight = 1f;
                epnum.Visible = false;
                dgPrograms.AddGridColumn(epnum);

                DataGridViewNotesColumn note = new DataGridViewNotesColumn();
                note.DataPropertyName = "HasNotes";
                note.HeaderText = "Note";
                note.MinimumWidth = 37;
                note.FillWeight = 1f;
                dgPrograms.AddGridColumn(note);

                DataGridViewColumnCustom descr = new DataGridViewColumnCustom();
                descr.DataPropertyName = "Description";
                descr.HeaderText = "Description";
                descr.MinimumWidth = 195;
                // In Fill mode visible columns split spare width by weight: 1+10+1+1+1 = 14, so
                // Description gets 10/14, within the minimum widths.
                descr.FillWeight = 10f;
                dgPrograms.AddGridColumn(descr);

                DataGridViewShortDateColumn sdate = new DataGridViewShortDateColumn();
                sdate.DataPropertyName = "StartDateTime";
                sdate.HeaderText = "Begin Date";
                sdate.MinimumWidth = 70;
                sdate.FillWeight = 1f;
                dgPrograms.AddGridColumn(sdate);

                DataGridViewShortDateColumn xdate = new DataGridViewShortDateColumn();
                xdate.DataPropertyName = "ExpirationDate";
                xdate.HeaderText = "Expected End Date";
                xdate.MinimumWidth = 75;
                xdate.FillWeight = 1f;
                dgPrograms.AddGridColumn(xdate);

                DataGridViewShortDateColumn edate = new DataGridViewShortDateColumn();
                edate.DataPropertyName = "EndDateTime";
                edate.HeaderText = "End Date";
                edate.MinimumWidth = 70;
                edate.FillWeight = 1f;
                dgPrograms.AddGridColumn(edate);
                // Header clicks cannot reorder rows away from the view's EpisodeID, Description
                // order.
                foreach (DataGridViewColumn dgvc in dgPrograms.Columns) {
                    dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            //re-set the dsiplay size of the grid
            dgPrograms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Columns are built with Fill off and then switched back to Fill, and this resize
            // applies the widths.
            this.dgPrograms.AutoResizeColumns();

        }

        private void ClearUI() {
            dtpcBeginDate.Text = "";
            dtpcExpirationDate.Text = "";
            dtpcEndDate.Text = "";
            txtNotes.Text = "";
            // An empty Program_ID makes isValid report "Program Required" until a program is
            // chosen.
            this.ctlProgramDisplay1.Program_ID = Guid.Empty; ;
        }
        /// <summary>
        /// Reads the current binding position; at -1 (no rows) the fields keep whatever ClearUI
        /// left. A date that is DBNull becomes "" through ToString, Parse throws, and that field is
        /// blanked.
        /// </summary>
        private void PopulateUI() {
            int idxCurrentRow = this.dgPrograms.BindingContext[dv].Position;
            if (idxCurrentRow > -1) {
                DataRowView dvr = dv[idxCurrentRow];
                ResidentProgram_ID = (Guid)dvr["ResidentProgram_ID"];
                this.ctlProgramDisplay1.Program_ID = (Guid)dvr["Program_ID"];
                try {
                    dtpcBeginDate.Text = DateTime.Parse(dvr["StartDateTime"].ToString()).ToShortDateString();
                }
                catch { dtpcBeginDate.Text = ""; }

                try {
                    dtpcExpirationDate.Text = DateTime.Parse(dvr["ExpirationDate"].ToString()).ToShortDateString();
                }
                catch { dtpcExpirationDate.Text = ""; }

                try {
                    DateTime dt = DateTime.Parse(dvr["EndDateTime"].ToString());
                    dtpcEndDate.Text = dt.ToShortDateString();
                }
                catch { dtpcEndDate.Text = ""; }
                txtNotes.Text = dvr["Notes"].ToString();
                // After this reset the next CurrentCellChanged treats any position as a new row.
                midxCurrentRow = Int32.MinValue;
            }
        }
        /// <summary>
        /// True unlocks the fields and Save, Cancel and Calculator and locks the grid-level
        /// buttons; false does the reverse. Example: false with dv.Count 0 enables Add only. The
        /// access checks at the end can only turn buttons off.
        /// </summary>
        private void EnableUI(bool bval) {
            this.dtpcBeginDate.SetReadOnly(!bval);
            this.dtpcExpirationDate.SetReadOnly(!bval);
            this.dtpcEndDate.SetReadOnly(!bval);
            this.txtNotes.ReadOnly = !bval;
            this.ctlProgramDisplay1.btnClear.Enabled = false;
            this.ctlProgramDisplay1.btnSelect.Enabled = false;
            btnSave.Enabled = bval;
            btnCancel.Enabled = bval;
            btnCalculator.Enabled = bval;
            this.chkEpisodes.Enabled = btnGo.Enabled = !bval;
            btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = !bval;
            if (!bval) {
                btnAdd.Enabled = true;
                if (dv.Count > 0) {
                    btnEdit.Enabled = btnDelete.Enabled = true;
                }
                else { btnEdit.Enabled = btnDelete.Enabled = false; }
            }
            // When editing, the program cannot be changed; only an add opens the selector, so
            // action must be set before this is called.
            if (bval && action == "edit") {

                this.ctlProgramDisplay1.btnClear.Enabled = false;
                this.ctlProgramDisplay1.btnSelect.Enabled = false;
            }
            else if (bval) {
                this.ctlProgramDisplay1.btnClear.Enabled = true;
                this.ctlProgramDisplay1.btnSelect.Enabled = true;
            }
            else {
                this.ctlProgramDisplay1.btnClear.Enabled = false;
                this.ctlProgramDisplay1.btnSelect.Enabled = false;
            }


            // Each button is checked against its own access entry, on top of the panel-wide check
            // in RefreshData.
            if (btnAdd.Enabled) {
                if (sC.CheckAccess("Programs", "Add Button", cC.EpisodeID, true) != (int)AccessLevel.READ_WRITE) {
                    btnAdd.Enabled = false;
                }
            }
            if (btnEdit.Enabled) {
                if (sC.CheckAccess("Programs", "Edit Button", cC.EpisodeID, true) != (int)AccessLevel.READ_WRITE) {
                    btnEdit.Enabled = false;
                }
            }
            if (btnDelete.Enabled) {
                if (sC.CheckAccess("Programs", "Delete Button", cC.EpisodeID, true) != (int)AccessLevel.READ_WRITE) {
                    btnDelete.Enabled = false;
                }
            }

        }

        public bool CheckEditMode() {
            return EditMode;
        }

        private void btnGo_Click(object sender, EventArgs e) {

            RefreshData((int)chkEpisodes.CheckState);
        }

        /// <summary>
        /// When midxCurrentRow holds the row being edited, moving to another cell of that row is
        /// ignored; when it is Int32.MinValue, any cell change reloads the details.
        /// </summary>
        private void dgPrograms_CurrentCellChanged(object sender, EventArgs e) {
            int idxCurrentRow = this.dgPrograms.BindingContext[dv].Position;
            if (mblnSuspendCellChange == false && idxCurrentRow != this.midxCurrentRow) {
                if (editmode) {
                    DialogResult drYN = MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Declining puts the selection back on the remembered row, with the suspend
                    // flag set so that move does not re-enter this prompt.
                    if (drYN == System.Windows.Forms.DialogResult.No) {
                        mblnSuspendCellChange = true;
                        dgPrograms.SelectGridRowByIndex(midxCurrentRow);
                        mblnSuspendCellChange = false;
                        return;
                    }
                }
                // Reached after a Yes or when not editing: edit state ends, the new row's values
                // load and the fields lock.
                editmode = false;
                PopulateUI();
                EnableUI(false);
            }
        }

        /// <summary>
        /// Gathers every error into one message. It also sets dtStartDateTime, dtExpireDate,
        /// dtEndDateTime and Duration, which Save reads, so it must run just before the server
        /// calls.
        /// </summary>
        private bool isValid() {
            // Validate fields for saving.
            string sError = "";
            Duration = Int32.MinValue;
            if (this.ctlProgramDisplay1.Program_ID == Guid.Empty) { sError += "Program Required\r\n"; }
            if (dtpcBeginDate.Text.Length == 0) {
                sError += "A valid Start Date Required\r\n";
            }
            else if (!this.dtpcBeginDate.CheckValidDate()) {
                sError += "Invalid Start Date\r\n";
            }
            else { dtStartDateTime =DateTime.Parse(this.dtpcBeginDate.Text); }
            dtExpireDate = DateTime.MinValue;
            if (dtpcExpirationDate.Text.Length > 0) {
                if (!this.dtpcExpirationDate.CheckValidDate()) {
                    sError += "Invalid Expiration Date\r\n";
                }
                else { dtExpireDate = DateTime.Parse(dtpcExpirationDate.Text); }
            }
            dtEndDateTime = DateTime.MinValue;

            if (dtpcEndDate.Text.Length > 0) {
                // TryParse sets dtEndDateTime to its default, DateTime.MinValue, on failure, so a
                // bad end date also skips the start comparison below.
                if (!DateTime.TryParse(dtpcEndDate.Text, out dtEndDateTime)) {
                    sError += "Invalid End Date\r\n";
                }
                else if (dtEndDateTime >= DateTime.Parse(DateTime.Now.ToShortDateString())) {
                    sError += "End Date must be prior to the current date\r\n";
                }
            }
            //make sure Begin is before End, if set.
            if (dtEndDateTime != DateTime.MinValue && DateTime.Compare(dtEndDateTime, dtStartDateTime) < 0) { //start is greater than end
                sError += "End Date cannot be before the Start date\r\n";
            }

            if (dtExpireDate != DateTime.MinValue) {
                if (DateTime.Compare(dtExpireDate, dtStartDateTime) < 0) { sError += "Expected End Date cannot be before the Start date\r\n"; }
                else {
                    // Counted inclusively: same-day start and expected end give span 0 and
                    // Duration 1; ten days apart gives 11.
                    TimeSpan span = dtExpireDate - dtStartDateTime;
                    Duration = span.Days + 1;
                }
            }

            if (sError.Length > 0) {
                MessageBox.Show(sError, "Please correct the following errors:");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless isValid passes. Each date that was given is converted from facility
        /// to server time. The returned string is taken as the new or updated row's id and used to
        /// reselect it. On an exception, action and editmode stay set so the user can correct and
        /// retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            if (isValid()) {
                Cursor.Current = Cursors.WaitCursor;
                // Stops the row-change handler while the grid is rebound by RefreshData.
                mblnSuspendCellChange = true;
                string sVal = "";
                Velreto.Server.Client ws = new Velreto.Server.Client();
                try {
                    if (action == "add") {
                        sVal = (ws.AddResidentProgram(this.ctlProgramDisplay1.Program_ID.ToString(), cC.EpisodeID, cC.ID, sC.OrgUnitID, 0
                            , (dtStartDateTime > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtStartDateTime, "facility","server") : DateTime.MinValue)
                            , (dtEndDateTime > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtEndDateTime, "facility","server") : DateTime.MinValue)
                            , Duration
                            , (dtExpireDate > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtExpireDate, "facility","server") : DateTime.MinValue)
                            , txtNotes.Text, sC.GenerateKey()));
                    }
                    if (action == "edit") {

                        sVal = (ws.UpdateResidentProgram(ResidentProgram_ID.ToString(), this.ctlProgramDisplay1.Program_ID.ToString(), cC.EpisodeID, cC.ID, sC.OrgUnitID, 0
                            , (dtStartDateTime > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtStartDateTime, "facility","server") : DateTime.MinValue)
                            , (dtEndDateTime > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtEndDateTime, "facility","server") : DateTime.MinValue)
                            , Duration
                            , (dtExpireDate > DateTime.MinValue ? CommonFunctions.TZConvertDate(dtExpireDate, "facility","server") : DateTime.MinValue)
                            , txtNotes.Text, sC.GenerateKey()));
                    }
                    // Cleared only after the server call returned, so a failure leaves the panel
                    // in edit state.
                    action = "";
                    editmode = false;
                    RefreshData((int)chkEpisodes.CheckState);
                    PositionGrid(sVal);
                }
                catch (Exception ex) {
                    frmUnityError fe = new frmUnityError();
                    fe.Initialize(ex);
                    fe.ShowDialog();
                }
                // Restored whether the save succeeded or failed.
                mblnSuspendCellChange = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Scans dv in view order, comparing each ResidentProgram_ID as text in Guid's default
        /// format; the match's index is its grid position. With no match the grid stays where
        /// RefreshData left it.
        /// </summary>
        private void PositionGrid(string guid) {
            int idx = 0;
            bool found = false;
            foreach (DataRowView dvr in dv) {
                if (dvr["ResidentProgram_ID"].ToString() == guid) { found = true; break; }
                idx += 1;
            }
            if (found) {
                dgPrograms.SelectGridRowByIndex(idx);
                this.midxCurrentRow = idx;
                PopulateUI();
            }

        }

        /// <summary>
        /// Joins every Description in view order with ", ": rows A, B, C give "A, B, C"; no rows
        /// give "".
        /// </summary>
        private string BuildActivePrograms() {
            string s = "";
            foreach (DataRowView dvr in dv) {
                if (s != "") { s += ", " + dvr["Description"]; }
                else s = dvr["Description"].ToString();
            }
            return s;
        }

        /// <summary>
        /// Resetting midxCurrentRow means Cancel after an add reselects nothing and leaves the
        /// details cleared.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {

            action = "add";
            this.midxCurrentRow = Int32.MinValue;
            editmode = true;
            ClearUI();
            EnableUI(true);
        }

        /// <summary>
        /// Fields keep the values PopulateUI loaded; the position is saved for Cancel and for the
        /// discard prompt.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            action = "edit";
            editmode = true;
            this.midxCurrentRow = this.dgPrograms.BindingContext[dv].Position;
            EnableUI(true);
        }

        /// <summary>
        /// Deletes the row last loaded into the details, after a Yes (Button1 is the default). On
        /// error the grid is not reloaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            DialogResult drxYN = MessageBox.Show("Are you sure you want to remove this program from this resident?",
                "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (drxYN == DialogResult.Yes) {
                Cursor.Current = Cursors.WaitCursor;
                Velreto.Server.Client ws = new Velreto.Server.Client();
                try {
                    ws.DeleteResidentProgram(ResidentProgram_ID.ToString(), sC.GenerateKey());
                    RefreshData((int)chkEpisodes.CheckState);

                }
                catch (Exception ex) {
                    frmUnityError fe = new frmUnityError();
                    fe.Initialize(ex);
                    fe.ShowDialog();
                }
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// When editing, No leaves everything as it is. Otherwise both branches clear, leave edit
        /// state, lock, and reselect and reload the remembered row if one exists.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            if (editmode) {
                DialogResult drYN = MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drYN == DialogResult.Yes) {
                    ClearUI();
                    editmode = false;
                    EnableUI(false);
                    if (midxCurrentRow >= 0) {
                        dgPrograms.SelectGridRowByIndex(midxCurrentRow);
                        PopulateUI();
                    }
                }
            }
            else {
                ClearUI();
                editmode = false;
                EnableUI(false);
                if (midxCurrentRow >= 0) {
                    dgPrograms.SelectGridRowByIndex(midxCurrentRow);
                    PopulateUI();
                }

            }
        }

        /// <summary>
        /// Requires a valid start date. The selected program's Duration in dsAllProgs, if it parses
        /// as a whole number, is offered as the default. On OK, the expected end becomes start plus
        /// Duration minus 1 days, matching isValid: Duration 30 gives start + 29, and isValid
        /// recomputes 30.
        /// </summary>
        private void btnCalculator_Click(object sender, EventArgs e) {
            bool blnPass = true;
            String sDuration = "";
            DateTime Start = DateTime.MinValue;

            // validate fields
            if (dtpcBeginDate.Text.Length == 0) {
                blnPass = false;
            }
            else if (!this.dtpcBeginDate.CheckValidDate()) {
                blnPass = false;
            }
            else {
                Start = DateTime.Parse(dtpcBeginDate.Text);
            }

            if (!blnPass) {
                MessageBox.Show("The Program Start Date is required in order to use the calculator");
                return;
            }


            // With no matching row, the entry form opens with no default.
            DataRow[] drs = dsAllProgs.Tables["Program"].Select("Program_ID = '" + this.ctlProgramDisplay1.Program_ID.ToString() + "'");
            if (drs.Length > 0) {
                string stmp = drs[0]["Duration"].ToString();

                try {
                    // The parse only checks that the text is a whole number; stmp itself, not dur,
                    // is passed on.
                    Int32 dur = Convert.ToInt32(stmp);
                    sDuration = stmp;
                }
                catch { }
            }

            FormNumberEntry fe = new FormNumberEntry();
            fe.Initialize(sDuration);
            // ShowDialog cannot be called on a form that is already visible, so it is hidden
            // first.
            fe.Visible = false;
            fe.ShowDialog(this);
            if (fe.DialogResult == DialogResult.OK) {
                // An empty entry clears the expected end date; Cancel leaves it unchanged.
                if (fe.Duration != string.Empty) {
                    this.dtpcExpirationDate.Text = Start.AddDays(Convert.ToInt32(fe.Duration) - 1).ToShortDateString();

                    return;
                }
                else { dtpcExpirationDate.Text = ""; }
            }
        }

        /// <summary>
        /// Rows from another episode (cell 0) get a silver background. A row turns red when its
        /// expected end (cell 4) is before the current date and time and its end date (cell 5) is
        /// empty; a DBNull expected end makes the cast throw, and the row keeps its colours.
        /// </summary>
        private void dgPrograms_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            if (Convert.ToInt32(this.dgPrograms.Rows[e.RowIndex].Cells[0].Value) != cC.EpisodeID)
                this.dgPrograms.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Silver;

            try {
                if ((DateTime)this.dgPrograms.Rows[e.RowIndex].Cells[4].Value < System.DateTime.Now
                    && this.dgPrograms.Rows[e.RowIndex].Cells[5].Value.ToString() == "") {
                    this.dgPrograms.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch {}

        }

        /// <summary>
        /// When focus leaves the sending ComboBox on its first item, it moves to index 1; any other
        /// selection, including none (-1), is kept.
        /// </summary>
        private void cmbEndAMPM_Leave(object sender, EventArgs e) {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex == 0) {
                cb.SelectedIndex = 1;

            }
        }




    }
}
