/*
 * Edits one acuity span: three reason-for-assessment selections, an optional linked MDS
 * assessment, a case-mix group, assessment, effective and payment end dates, a payor and notes,
 * plus a derived HIPPS code. The parent must be a PanelResActivity before Initialize() or
 * Initialize(SpanID) runs, because loading reads the parent's insurance and activity data sets.
 * Changes to the selections go through SetHIPPS. SetHIPPS asks the MDS service for an assessment
 * indicator code, appends it to the case-mix code, and keeps the primary row (xRUGTypeID 0) of
 * mdtAcuityScore in step with the result. Save runs IsValid, copies the controls into the single
 * row of mdtRecord (for edits also the Orig* values loaded from the parent), checks the effective
 * date against the episode, sends the data set through SetActivity and asks the parent to refresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
    public partial class PanelAcuity3 : CustomUserControl, iResActivityPanel, iResActivityAcuityPanel
    {
        #region Variable Declarations

        /// <summary>
        /// Created together on the first InitDataSources call and reused afterwards. wsMDS supplies
        /// the assessment indicator code; wsClient checks activity state and saves.
        /// </summary>
        private Velreto.Server.MDS wsMDS;
        private Velreto.Server.Client wsClient;
        /// <summary>
        /// Both contexts are read from Cache on every Initialize. sContext supplies OrgUnitID and
        /// the per-call key; cContext supplies the resident ID and episode ID written into the
        /// saved row.
        /// </summary>
        private SecurityContext sContext;
        private ClientContext cContext;

        /// <summary>
        /// Assessment indicator part of the HIPPS code. SetHIPPS sets it from the service;
        /// PopulateUI sets it from the stored HIPPS after its first three characters. It is passed
        /// to frmAlternateRUGs.
        /// </summary>
        private string mstrAICode = string.Empty;

        /// <summary>
        /// dsCache holds the lookup tables MDS3_A0310A/B/C and xAcuity from the cache key
        /// MDS3ManualAcuitySupport. dsRecord is the "AcuityDS" set sent to SetActivity, with its
        /// SetActivity and AcuityScore tables.
        /// </summary>
        private DataSet dsCache;
        private DataSet dsRecord;

        /// <summary>
        /// After Initialize it holds exactly one row, which btnSave reads as Rows[0]. Plain columns
        /// take the edited values; the Orig* columns take the values as loaded when editing.
        /// </summary>
        private DataTable mdtRecord;
        /// <summary>
        /// The parent's Acuity row for this span with xRUGTypeID 0. Only PopulateUI assigns it, and
        /// btnSave reads it only when SpanID is nonzero.
        /// </summary>
        private DataRow mdrOriginal;
        /// <summary>
        /// Copy of the cached xAcuity table with SE-prefixed entries renamed. It backs the case-mix
        /// combo and the code lookup in SetHIPPS.
        /// </summary>
        private DataTable mdtxAcuity;
        /// <summary>
        /// One row per RUG type for the span. The xRUGTypeID 0 row mirrors the chosen case mix and
        /// HIPPS; rows above 0 are alternates from frmAlternateRUGs. btnOtherRUGs can swap in a new
        /// table, which is why btnSave re-adds it to dsRecord.
        /// </summary>
        private DataTable mdtAcuityScore;

        /// <summary>
        /// Set by the edit handlers and cleared at the end of PopulateUI. btnCancel asks for
        /// confirmation only when both this flag and EditMode are true.
        /// </summary>
        private bool mblnHasFormDataChanged;

        /// <summary>
        /// 0 marks a new span and any other value an existing one. btnSave and btnCancel branch on
        /// this.
        /// </summary>
        private int mintSpanID;
        /// <summary>
        /// SetReadOnly sets this to the inverse of its flag; it goes false after a save attempt
        /// reaches the service and on cancel. SetHIPPS enables Other RUGs only while it is true.
        /// </summary>
        private bool mblnIsEditMode;
		/// <summary>
		/// -1 means no linked assessment. The assessment picker sets it; ClearUI and the clear
		/// button reset it. It is saved into the row as MDS3AssessmentID.
		/// </summary>
		private int MDS3AssessmentID = -1;
        /// <summary>
        /// Taken from the selected payor's row in btnOtherRUGs when that column is not null.
        /// Otherwise the earlier value, starting at DateTime.MinValue, is passed on.
        /// </summary>
        private DateTime ESEffectiveDate = DateTime.MinValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only; no data is bound until Initialize is called.
        /// </summary>
        public PanelAcuity3()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the value. Initialize(int) is what writes it into the record and
        /// loads the UI.
        /// </summary>
        public int SpanID
        {
            set { this.mintSpanID = value; }
            get { return this.mintSpanID; }
        }

        public bool EditMode
        {
            set { this.mblnIsEditMode = value; }
            get { return this.mblnIsEditMode; }
        }

        #endregion

        #region Public Methods

        // Init to adds
        public bool Initialize()
        {
            // Both objects are fetched on every call, so a context replaced in the cache is picked
            // up on re-initialization.
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            // Init data sources
            this.InitDataSources();

            // Init record
            this.mintSpanID = 0;
            // InitDataSources has just cleared mdtRecord, so repeated calls still leave a single
            // row.
            this.mdtRecord.Rows.Add(mdtRecord.NewRow());
            this.mdtRecord.Rows[0]["SpanID"] = mintSpanID;

            // Clear UI
            this.ClearUI();

            // Returns true on every path; failures surface as exceptions instead.
            return true;
        }

        // Init to edit
        public bool Initialize(int SpanID)
        {
            // Runs the add path first so the data sources, the blank row and the cleared controls
            // exist before the existing span is loaded over them.
            this.Initialize();

            // Init record
            this.mintSpanID = SpanID;
            // The row created by Initialize() is reused; only its SpanID changes from 0 to the
            // edited span.
            this.mdtRecord.Rows[0]["SpanID"] = mintSpanID;

            // Populate UI
            this.PopulateUI();

            return true;
        }

        #endregion

        #region Unique Functions

        // Initialize Data Tables and DataSources
        private void InitDataSources()
        {
            // Init client
            if (this.wsMDS == null)
            {
                // Created once per control instance; later Initialize calls reuse the same
                // proxies.
                this.wsMDS = new Velreto.Server.MDS();
                this.wsClient = new Velreto.Server.Client();
            }

            // Init Cache
            if (this.dsCache == null)
            {
                // Read only on the first call, so later Initialize calls keep the data set fetched
                // first.
                this.dsCache = (DataSet)Cache.GetCacheObject("MDS3ManualAcuitySupport");
            }

            // Initialize record structure
            if (this.dsRecord == null)
            {
                // The schema is built once per instance. The table and column names below are what
                // SetActivity receives.
                this.dsRecord = new DataSet("AcuityDS");

                // Main DataTable
                mdtRecord = new DataTable("SetActivity");
                mdtRecord.Columns.Add("TypeID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("EntityID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("EpisodeID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("SpanID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("AssessmentDate", System.Type.GetType("System.DateTime"));
                mdtRecord.Columns.Add("MDS3_A0310A", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("MDS3_A0310B", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("MDS3_A0310C", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("MDS3_O0450A", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("EffectiveDate", System.Type.GetType("System.DateTime"));
                mdtRecord.Columns.Add("EndDate", System.Type.GetType("System.DateTime"));
                mdtRecord.Columns.Add("xAcuityID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("HIPPS", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("Notes", System.Type.GetType("System.String"));
                // Orig values-new
                mdtRecord.Columns.Add("OrigAssessmentDate", System.Type.GetType("System.DateTime"));
                // The Orig* columns are filled only when editing an existing span (SpanID not 0)
                // and stay null for a new one.
                mdtRecord.Columns.Add("OrigMDS3_A0310A", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("OrigMDS3_A0310B", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("OrigMDS3_A0310C", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("OrigMDS3_O0450A", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("OrigEffectiveDate", System.Type.GetType("System.DateTime"));
                mdtRecord.Columns.Add("OrigEndDate", System.Type.GetType("System.DateTime"));
                mdtRecord.Columns.Add("OrigxAcuityID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("OrigHIPPS", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("OrigNotes", System.Type.GetType("System.String"));
                mdtRecord.Columns.Add("MDS3AssessmentID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("OrigMDS3AssessmentID", System.Type.GetType("System.Int32"));
                mdtRecord.Columns.Add("PayorID", System.Type.GetType("System.Int32"));
			mdtRecord.Columns.Add("OrigPayorID", System.Type.GetType("System.Int32"));
			
                // The record table is added to dsRecord here. The AcuityScore table may later be
                // replaced by btnSave.
                dsRecord.Tables.Add(mdtRecord);

                // Alternate RUGs DataTable
                mdtAcuityScore = new DataTable("AcuityScore");
                // Same columns as the rows PopulateUI copies from the parent's Acuity table.
                mdtAcuityScore.Columns.Add("AcuityID", System.Type.GetType("System.Int32"));
                mdtAcuityScore.Columns.Add("xAcuityID", System.Type.GetType("System.Int32"));
                mdtAcuityScore.Columns.Add("xRUGTypeID", System.Type.GetType("System.Int32"));
                mdtAcuityScore.Columns.Add("HIPPS", System.Type.GetType("System.String"));
                dsRecord.Tables.Add(mdtAcuityScore);
            }

            // Both tables are emptied on every call so that re-initializing does not stack a
            // second record row or leave alternates from an earlier span.
            this.mdtRecord.Clear();
            this.mdtAcuityScore.Clear();

            // Combo boxes
            ((ComboBox)this.cboA0310A).DataSource = null;
            ((ComboBox)this.cboA0310A).DisplayMember = "Description";
            ((ComboBox)this.cboA0310A).ValueMember = "Code";
            ((ComboBox)this.cboA0310A).DataSource = this.dsCache.Tables["MDS3_A0310A"];

            ((ComboBox)this.cboA0310B).DataSource = null;
            ((ComboBox)this.cboA0310B).DisplayMember = "Description";
            ((ComboBox)this.cboA0310B).ValueMember = "Code";
            ((ComboBox)this.cboA0310B).DataSource = this.dsCache.Tables["MDS3_A0310B"];

            ((ComboBox)this.cboA0310C).DataSource = null;
            ((ComboBox)this.cboA0310C).DisplayMember = "Description";
            ((ComboBox)this.cboA0310C).ValueMember = "Code";
            ((ComboBox)this.cboA0310C).DataSource = this.dsCache.Tables["MDS3_A0310C"];

            ((ComboBox)this.cboCaseMix).DataSource = null;
            ((ComboBox)this.cboCaseMix).DisplayMember = "Description";
            ((ComboBox)this.cboCaseMix).ValueMember = "xAcuityID";

            // Copied so the renaming below does not change the cached table, which btnOtherRUGs
            // still passes on unrenamed.
            mdtxAcuity = this.dsCache.Tables["xAcuity"].Copy();
            foreach (DataRow drow in mdtxAcuity.Rows)
            {
                // Only rows whose Description starts with "SE" change. Replace rewrites every "SE"
                // in both Description and Code, so a Code of "SE1" becomes "ES1".
                if (drow["Description"].ToString().StartsWith("SE"))
                {
                    drow["Description"] = drow["Description"].ToString().Replace("SE", "ES");
                    drow["Code"] = drow["Code"].ToString().Replace("SE", "ES");
                }
            }
            // Marks the renamed rows unchanged so they carry no pending edits.
            mdtxAcuity.AcceptChanges();

            // The combo binds through the table's DefaultView, so the list shows in Code order.
            mdtxAcuity.DefaultView.Sort = "Code";
            ((ComboBox)this.cboCaseMix).DataSource = mdtxAcuity;

            // fill the combo for payors
            DataSet dsPayors = ((PanelResActivity)this.Parent).mdsInsurance;
            ((ComboBox)this.cboPayor).DataSource = null;
            ((ComboBox)this.cboPayor).ValueMember = "PayorID";
            ((ComboBox)this.cboPayor).DisplayMember = "InsuranceName";
            ((ComboBox)this.cboPayor).DataSource = dsPayors.Tables[2];
        }

        // Clears UI
        private void ClearUI()
        {
            // Empty dates are what IsValid reports as required fields.
            this.dtAssessment.Text = this.dtEffective.Text = this.dtEndDate.Text = string.Empty;
            // Index 0 is treated as "nothing chosen" by IsValid and SetHIPPS, so all four combos
            // start there.
            this.cboA0310A.SelectedIndex = this.cboA0310B.SelectedIndex = this.cboA0310C.SelectedIndex = this.cboCaseMix.SelectedIndex = 0;
            this.txtHIPPS.Text = this.txtNotes.Text = string.Empty;
            this.mstrAICode = string.Empty;
            this.lblHasOtherRUG.Visible = false;
            this.chkResumption.Checked = false;
            this.MDS3AssessmentID = -1;
            this.txtAssessment.Text = "";

            // IsValid rejects a payor index of 0 or less, so this starts on the first entry it
            // accepts.
            this.cboPayor.SelectedIndex = 1;
            // Drops any primary or alternate RUG rows left from an earlier span.
            this.mdtAcuityScore.Clear();
        }

        // Populates UI
        private void PopulateUI()
        {
            // The span is read from the parent's activity data rather than fetched here.
            DataTable dtAcuity = ((PanelResActivity)this.Parent).dsActivity.Tables["Acuity"];
            // Takes the primary row (xRUGTypeID 0) of this span; indexing [0] throws when the
            // parent has no such row.
            this.mdrOriginal = dtAcuity.Select("AcuityID = " + SpanID + " AND xRUGTypeID = 0")[0];

            // Each lookup falls back on failure: index 0 for the A0310 and case-mix combos, and -1
            // (no selection) for the payor.
            try { this.cboA0310A.SelectedValue = this.mdrOriginal["MDS3_A0310A"]; }
            catch { this.cboA0310A.SelectedIndex = 0; }
            try { this.cboA0310B.SelectedValue = this.mdrOriginal["MDS3_A0310B"]; }
            catch { this.cboA0310B.SelectedIndex = 0; }
            try { this.cboA0310C.SelectedValue = this.mdrOriginal["MDS3_A0310C"]; }
            catch { this.cboA0310C.SelectedIndex = 0; }
            try { this.cboPayor.SelectedValue = this.mdrOriginal["PayorID"]; }
            catch { this.cboPayor.SelectedIndex = -1; }

            // Setting Checked can fire CheckedChanged and run SetHIPPS while the case mix is still
            // at index 0. That blanks txtHIPPS and drops the primary score row, which is why the
            // HIPPS text and the score table are filled only below.
            this.chkResumption.Checked = false;
            try { this.chkResumption.Checked = (this.mdrOriginal["MDS3_O0450A"].ToString() == "1") ? true : false; }
            catch { }
            // Assigning SelectedValue does not raise SelectionChangeCommitted, so this does not
            // rerun SetHIPPS.
            try { this.cboCaseMix.SelectedValue = this.mdrOriginal["xAcuityID"]; }
            catch { this.cboCaseMix.SelectedIndex = 0; }
            this.txtHIPPS.Text = this.mdrOriginal["HIPPS"].ToString();
            // A null date fails the cast and leaves the picker blank; valid dates are shown as
            // MM/dd/yyyy.
            try { this.dtAssessment.Text = ((DateTime)this.mdrOriginal["AssessmentDate"]).ToString("MM/dd/yyyy"); }
            catch { this.dtAssessment.Text = ""; }
            try { this.dtEffective.Text = ((DateTime)this.mdrOriginal["EffectiveDate"]).ToString("MM/dd/yyyy"); }
            catch { this.dtEffective.Text = ""; }
            try { this.dtEndDate.Text = ((DateTime)this.mdrOriginal["EndDate"]).ToString("MM/dd/yyyy"); }
            catch { this.dtEndDate.Text = ""; }
            this.txtNotes.Text = this.mdrOriginal["Notes"].ToString();

            // Not wrapped like the fields above, so the row must hold a value that converts to an
            // integer.
            this.MDS3AssessmentID = Convert.ToInt32(mdrOriginal["MDS3AssessmentID"].ToString());
            this.txtAssessment.Text = mdrOriginal["MDS3Assessment"].ToString();

            // For a stored HIPPS "ABC12" the code becomes "12". Shorter values keep the empty code
            // set by ClearUI.
            if (mdrOriginal["HIPPS"].ToString().Length > 3)
            {
                this.mstrAICode = mdrOriginal["HIPPS"].ToString().Substring(3);
            }

            // Other RUGs
            this.mdtAcuityScore.Clear();

            // Copies every row of the span, the primary one included, sorted by xRUGTypeID so the
            // primary row comes first.
            foreach (DataRow drow in dtAcuity.Select("AcuityID = " + SpanID, "xRUGTypeID"))
            {
                DataRow drowNew = this.mdtAcuityScore.NewRow();
                drowNew["AcuityID"] = drow["AcuityID"];
                drowNew["xAcuityID"] = drow["xAcuityID"];
                drowNew["xRUGTypeID"] = drow["xRUGTypeID"];
                drowNew["HIPPS"] = drow["HIPPS"];
                this.mdtAcuityScore.Rows.Add(drowNew);
            }

            // The red asterisk appears when at least one alternate row (xRUGTypeID above 0)
            // exists.
            this.lblHasOtherRUG.Visible = (this.mdtAcuityScore.Select("xRUGTypeID > 0").Length > 0);

            // Reset last because the checkbox handler above can set the flag while loading.
            this.mblnHasFormDataChanged = false;
        }

        // Sets read only fields on form when viewing my records
        public void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
        {
            // The flag set to true locks every editable control; false unlocks them.
            this.cboA0310A.Enabled = this.cboA0310B.Enabled = this.cboA0310C.Enabled = !bFlag;
            this.cboCaseMix.Enabled = this.cboPayor.Enabled = !bFlag;
            // A true flag always disables the checkbox. A false flag enables it only when A0310C
            // is "2" or "3"; otherwise its current Enabled state stays as it is.
            if (bFlag || ((this.cboA0310C.SelectedValue != null && this.cboA0310C.SelectedValue.ToString() == "2") || (this.cboA0310C.SelectedValue != null && this.cboA0310C.SelectedValue.ToString() == "3"))) this.chkResumption.Enabled = !bFlag;

            this.dtAssessment.SetReadOnly(bFlag);
            this.dtEffective.SetReadOnly(bFlag);
            this.dtEndDate.SetReadOnly(bFlag);
            // Tab stops follow the editable state so read-only pickers and notes are skipped when
            // tabbing.
            this.dtAssessment.TabStop = this.dtEffective.TabStop = this.dtEndDate.TabStop = this.txtNotes.TabStop = !bFlag;
            this.txtNotes.ReadOnly = bFlag;
            this.btnAssessment.Enabled = !bFlag;
            this.btnClearAssessment.Enabled = !bFlag;

            this.btnSave.Enabled = this.btnCancel.Enabled = !bFlag;
            // Other RUGs also needs a HIPPS code, since alternates are built against it.
            this.btnOtherRUGs.Enabled = (!bFlag && this.txtHIPPS.Text.Length > 0);

            this.EditMode = !bFlag;

            // Both boxes are filled only by code, so they stay read-only in either mode.
            this.txtHIPPS.ReadOnly = true;
            this.txtAssessment.ReadOnly = true;
        }

        #endregion

        #region Event Handling

        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsValid shows its own error list, so this only stops the save.
            if (this.IsValid() == false)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Get a shorthand row ref
            DataRow drow = this.mdtRecord.Rows[0];

            // Set Row values
            drow["TypeID"] = 12;
            // The resident and episode come from the ClientContext cached at Initialize.
            drow["EntityID"] = cContext.ID;
            drow["EpisodeID"] = cContext.EpisodeID;
            // A missing selection is stored as an empty string rather than null.
            drow["MDS3_A0310A"] = this.cboA0310A.SelectedValue ?? string.Empty;
            drow["MDS3_A0310B"] = this.cboA0310B.SelectedValue ?? string.Empty;
            drow["MDS3_A0310C"] = this.cboA0310C.SelectedValue ?? string.Empty;
            drow["MDS3_O0450A"] = (this.chkResumption.Checked) ? "1" : "0";
            // Unlike the A0310 fields, a null case-mix value is not replaced by a default.
            drow["xAcuityID"] = this.cboCaseMix.SelectedValue;
            drow["HIPPS"] = this.txtHIPPS.Text;
            // IsValid has already required these three texts to be non-empty valid dates, so the
            // Parse calls here expect to succeed.
            drow["AssessmentDate"] = DateTime.Parse(this.dtAssessment.Text);
            drow["EffectiveDate"] = DateTime.Parse(this.dtEffective.Text);
            drow["EndDate"] = DateTime.Parse(this.dtEndDate.Text);
			drow["MDS3AssessmentID"] = this.MDS3AssessmentID;
            drow["Notes"] = this.txtNotes.Text;
            drow["PayorID"] = this.cboPayor.SelectedValue;

            // Edits only. The Orig* columns carry the values as they were loaded, next to the new
            // ones.
            if (this.SpanID != 0)
            {
                drow["OrigAssessmentDate"] = this.mdrOriginal["AssessmentDate"];
                drow["OrigMDS3_A0310A"] = this.mdrOriginal["MDS3_A0310A"];
                drow["OrigMDS3_A0310B"] = this.mdrOriginal["MDS3_A0310B"];
                drow["OrigMDS3_A0310C"] = this.mdrOriginal["MDS3_A0310C"];
                drow["OrigEffectiveDate"] = this.mdrOriginal["EffectiveDate"];
                drow["OrigEndDate"] = this.mdrOriginal["EndDate"];
                drow["OrigxAcuityID"] = this.mdrOriginal["xAcuityID"];
                drow["OrigHIPPS"] = this.mdrOriginal["HIPPS"];
                drow["OrigNotes"] = this.mdrOriginal["Notes"];
                drow["OrigMDS3_O0450A"] = this.mdrOriginal["MDS3_O0450A"];
                drow["OrigMDS3AssessmentID"] = this.mdrOriginal["MDS3AssessmentID"];
                drow["OrigPayorID"] = this.mdrOriginal["PayorID"];
            }

            // Any exception from the checks or the save is caught below, and the record is left
            // unsaved.
            try
            {
                //checks to ensure end dates are not past the episode 
                int result = this.wsClient.CheckActivityState(12, 0, (Int32)drow["SpanID"], CommonFunctions.TZConvertDate((DateTime)drow["EffectiveDate"], "facility", "server"), this.cContext.ID, sContext.OrgUnitID, (int)drow["EpisodeID"], sContext.GenerateKey());
                // The effective date is converted from facility to server time before the episode
                // check. Each rejection shows a message and sends nothing.
                if (result == (int)ConnectionManager.StoredProcReturnValues.ACTIVITY_DATE_CANNOT_BE_BEFORE_EPISODE_START || result == (int)ConnectionManager.StoredProcReturnValues.ACTIVITY_DATE_CANNOT_BE_AFTER_EPISODE_END || result == (int)ConnectionManager.StoredProcReturnValues.SPAN_DATE_CANNOT_OCCUR_OUTSIDE_OF_EPISODE)
                {
                    MessageBox.Show("Acuity records must fall within the current episode.");
                    // do not save
                }
                else if (result == (int)ConnectionManager.StoredProcReturnValues.ACTIVITY_CANNOT_OCCUR_IN_FUTURE)
                {
                    MessageBox.Show("Effective Date cannot be in the future.");
                    // do not save
                }
                else
                {
                    // btnOtherRUGs may have swapped mdtAcuityScore for a copy that is not in
                    // dsRecord. Removing by name and adding the current table makes the save carry
                    // the latest selections.
                    dsRecord.Tables.Remove("AcuityScore");
                    dsRecord.Tables.Add(mdtAcuityScore);

                    // Process Dates and Times
                    CommonFunctions.TZProcessDataSet(dsRecord,
                                                    "facility",
                                                    "server",
                                                    new string[] { },
                                                    new string[] { "AssessmentDate" });

                    // The first result row carries ReturnValue (the saved ID, or -1) and the
                    // AcuityUpdateSuccess flag.
                    DataTable dtResult = wsClient.SetActivity(dsRecord, sContext.GenerateKey());
                    int iUpdateID = (int)dtResult.Rows[0]["ReturnValue"];

                    // Cleared whenever the save reaches the service, whatever the outcome.
                    this.EditMode = false;

                    // -1 is reported as another user's save. The parent reloads, and dsRecord is
                    // not cleared on this path.
                    if (iUpdateID == -1)
                    {
                        // Restored before the dialog so the wait cursor is not shown over it.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Warning: Another user saved changes to this record while you were working with it. Please refresh.");

                        ((PanelResActivity)this.Parent).OnDataChanged();
                    }
                    else
                    {
                        // The record is saved even when this flag is false; the user only gets a
                        // warning.
                        if (!Convert.ToBoolean(dtResult.Rows[0]["AcuityUpdateSuccess"]))
                        {
                            MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Empties the sent tables before the parent refreshes onto the returned
                        // ID.
                        dsRecord.Clear();

                        // Refresh data
                        ((PanelResActivity)this.Parent).iCurrentID = iUpdateID;
                        ((PanelResActivity)this.Parent).iType = 12;
                        ((PanelResActivity)this.Parent).OnDataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                // Service or parsing errors are shown in the shared error form and the panel stays
                // in its current state.
                frmUnityError fErr = new frmUnityError();
                fErr.Initialize(ex);
                fErr.ShowDialog();
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is only asked when the panel is editable and a handler has flagged a
            // change.
            if (EditMode && this.mblnHasFormDataChanged)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }

            this.EditMode = false;

            // An existing span is reloaded from the parent's data and returned to read-only. For a
            // new span the parent re-initializes instead.
            if (this.SpanID != 0)
            {
                this.ClearUI();
                this.PopulateUI();
                this.SetReadOnly(this.Controls, true);
                ((PanelResActivity)this.Parent).ResetMenuButtonAccess("Acuity");
            }
            else
            {
                ((PanelResActivity)this.Parent).Initialize();
            }
        }

        private void btnOtherRUGs_Click(object sender, EventArgs e)
        {
            // Defaults to the current time when the effective date is blank.
            DateTime dtEffective = DateTime.Now;

            if (this.dtEffective.Text.Length > 0)
            {
                dtEffective = DateTime.Parse(this.dtEffective.Text);
            }

            // Reads the selected payor's row; the ES effective date changes only when that column
            // is not null.
            DataRowView drv = (DataRowView)this.cboPayor.SelectedItem;
            if (drv["ESEffectiveDate"] != DBNull.Value)
            {
                this.ESEffectiveDate = (DateTime)drv["ESEffectiveDate"];
            }

            frmAlternateRUGs frmChild = new frmAlternateRUGs();

            // Passes the unrenamed cached xAcuity copy, the live score table (so the form can see
            // the primary row) and the current assessment indicator code.
            frmChild.Initialize(((PanelResActivity)this.Parent).dsActivity.Tables["xRUGType"], this.dsCache.Tables["xAcuity"].Copy(), this.mdtAcuityScore, this.SpanID, this.mstrAICode, this.ESEffectiveDate, dtEffective);
            frmChild.StartPosition = FormStartPosition.CenterParent;

            // On OK the table is replaced by a copy of the form's selections; on cancel it is
            // kept.
            if (frmChild.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                this.mdtAcuityScore = frmChild.RUGSelections.Copy();
            }

            // Refreshed on either outcome.
            this.lblHasOtherRUG.Visible = (this.mdtAcuityScore.Select("xRUGTypeID > 0").Length > 0);
        }

        private bool IsValid()
        {
            // Collects every problem so the user sees them all in one message.
            System.Text.StringBuilder sbError = new System.Text.StringBuilder();

            // The three blank-selection checks run only when no payor is chosen. That same case
            // also fails the payor check at the end, so these messages only ever appear next to
            // it.
            if (this.cboPayor.SelectedIndex <= 0)
            {
                if (this.cboA0310A.SelectedIndex == 0)
                {
                    sbError.AppendLine("Invalid Federal OBRA Reason For Assessment");
                }
                if (this.cboA0310B.SelectedIndex == 0)
                {
                    sbError.AppendLine("Invalid VELLABEX Assessment");
                }
                if (this.cboA0310C.SelectedIndex == 0)
                {
                    sbError.AppendLine("Invalid VELLABEX Other Reason for Assessment - OMRA");
                }
            }

            //Check for invalid A0310 values. Total errors checked during MDS 3 import and at AICode generation
            if (sbError.Length == 0 && this.cboA0310A.SelectedValue != null && this.cboA0310B.SelectedValue != null && this.cboA0310C.SelectedValue != null && this.cboA0310A.SelectedIndex > 0 && this.cboA0310B.SelectedIndex > 0 && this.cboA0310C.SelectedIndex > 0)
            {
                // Runs only when no errors are recorded yet and all three combos have a real
                // selection. The service answers "X" for a combination it rejects.
                if (this.wsMDS.MDS3_AssessmentAICode(this.cboA0310A.SelectedValue.ToString(), this.cboA0310B.SelectedValue.ToString(), this.cboA0310C.SelectedValue.ToString(), (this.chkResumption.Checked)?"1":"0", false, this.sContext.GenerateKey()) == "X")
                {
                    sbError.AppendLine("Invalid Federal Reason / VELLABEX Assessment Type combination");
                }
            }

            // Assessment Date
            if (this.dtAssessment.Text.Length == 0)
            {
                // CheckValidDate is asked only for non-empty text; empty text gets the "required"
                // message instead.
                sbError.AppendLine("The Assessment Date is required.");
            }
            else if (!this.dtAssessment.CheckValidDate())
            {
                sbError.AppendLine("The Assessment Date is invalid.");
            }

            // EffectiveDate
            if (this.dtEffective.Text.Length == 0)
            {
                sbError.AppendLine("Effective Date is required.");
            }
            else if (!this.dtEffective.CheckValidDate())
            {
                sbError.AppendLine("The Effective Date is invalid.");
            }
            else if (Convert.ToDateTime(this.dtEffective.Text) < new DateTime(2010, 10, 1))
            {
                // Besides the error, the field is moved to 10/01/2010, so the next Save starts
                // from the earliest allowed date.
                sbError.AppendLine("Version 3.0 acuity records cannot begin before 10/1/2010. Start this record at 10/1/2010 and create a 2.0 acuity record to cover the prior days.");
                this.dtEffective.Text = "10/01/2010";
            }

            // EndDate
            if (this.dtEndDate.Text.Trim().Length == 0)
            {
                sbError.AppendLine("Payment End Date is required.");
            }
            else if (!this.dtEndDate.CheckValidDate())
            {
                sbError.AppendLine("The Payment End Date is invalid.");
            }
            else if (Convert.ToDateTime(this.dtEndDate.Text) < new DateTime(2010, 10, 1))
            {
                // Same cutoff as the effective date, but the end date text is left unchanged.
                sbError.AppendLine("Version 3.0 acuity records cannot occur before 10/1/2010. Start this record at 10/1/2010 and create a 2.0 acuity record to cover the prior days.");
            }

            // Case mix group
            if (this.cboCaseMix.SelectedIndex < 1)
            {
                // An index below 1 covers both no selection (-1) and the placeholder entry (0).
                sbError.AppendLine("Case Mix Group is required.");
            }

            // HIPPS Code
            if (this.txtHIPPS.Text.Trim().Length == 0)
            {
                // The HIPPS text comes only from SetHIPPS or the loaded row, so an empty box means
                // the selections gave no valid code.
                sbError.AppendLine("A valid HIPPS Code is required.");
            }
            //new validation: The user should select a Payor, so it will check the Payor Type (Medicare Part A vs Medicare Advantage)
            if (this.cboPayor.SelectedIndex <= 0)
            {
                // Index 0 or less counts as no payor.
                sbError.AppendLine("A Payor for this Acuity record must be selected.");
            }

            // Display any messages
            if (sbError.Length > 0)
            {
                // One dialog lists every collected line.
                MessageBox.Show(sbError.ToString(), "Error: Acuity");
            }

            // Are we good?
            return (sbError.Length == 0);
        }

        /// <summary>
        /// Wired to the three A0310 combos and the case-mix combo. SelectionChangeCommitted fires
        /// on user changes only, not when SelectedValue is set in code.
        /// </summary>
        private void cmb_OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // HIPPS is recomputed before the resumption state is adjusted. Unchecking below fires
            // CheckedChanged, which recomputes it again with "0".
            SetHIPPS();
            // Resumption is only allowed for A0310C values "2" or "3". Any other value clears and
            // disables it.
            if ((this.cboA0310C.SelectedValue != null && this.cboA0310C.SelectedValue.ToString() == "2") || (this.cboA0310C.SelectedValue != null && this.cboA0310C.SelectedValue.ToString() == "3"))
            {
                this.chkResumption.Enabled = true;
            }
            else
            {
                this.chkResumption.Checked = false;
                this.chkResumption.Enabled = false;
            }
            this.mblnHasFormDataChanged = true;
        }

        private void SetHIPPS()
        {
            // Both are reset first, so any path that produces no code leaves Other RUGs disabled
            // and the code empty.
            this.btnOtherRUGs.Enabled = false;
            this.mstrAICode = string.Empty;
            DataRow[] drows;

            // A code is built only when all four combos are past index 0.
            if (this.cboA0310A.SelectedIndex > 0 && this.cboA0310B.SelectedIndex > 0 && this.cboA0310C.SelectedIndex > 0 && this.cboCaseMix.SelectedIndex > 0)
            {
                if (this.cboA0310A.SelectedValue == null || this.cboA0310B.SelectedValue == null || this.cboA0310C.SelectedValue == null)
                {
                    // Null values skip the service and use the code "00".
                    this.mstrAICode = "00";
                }
                else
                {
                    // The resumption checkbox is sent as "1" or "0", so toggling it can change the
                    // code.
                    this.mstrAICode = this.wsMDS.MDS3_AssessmentAICode(this.cboA0310A.SelectedValue.ToString(), this.cboA0310B.SelectedValue.ToString(), this.cboA0310C.SelectedValue.ToString(), (this.chkResumption.Checked)?"1":"0", false, this.sContext.GenerateKey());
                }

                // "X" shows a message and falls through to clearing the HIPPS text and the primary
                // row.
                if (this.mstrAICode == "X")
                {
                    MessageBox.Show("Invalid Federal Reason / VELLABEX Assessment Type combination.");
                }
                else
                {
                    // Case-mix Code from the renamed table plus the indicator code. A Code "ABC"
                    // with code "12" gives "ABC12", which PopulateUI later splits after three
                    // characters.
                    this.txtHIPPS.Text = this.mdtxAcuity.Select("xAcuityID=" + this.cboCaseMix.SelectedValue)[0]["Code"] + this.mstrAICode;
                    // Other RUGs becomes available only in edit mode.
                    this.btnOtherRUGs.Enabled = this.mblnIsEditMode;

                    // The primary row is updated in place when present; otherwise one is added
                    // with AcuityID set to the span ID, which is 0 for a new span.
                    drows = this.mdtAcuityScore.Select("xRUGTypeID = 0");
                    if (drows.Length > 0)
                    {
                        drows[0]["xAcuityID"] = this.cboCaseMix.SelectedValue;
                        drows[0]["HIPPS"] = this.txtHIPPS.Text;
                    }
                    else
                    {
                        DataRow drow = this.mdtAcuityScore.NewRow();
                        drow["xRUGTypeID"] = 0;
                        drow["xAcuityID"] = this.cboCaseMix.SelectedValue;
                        drow["HIPPS"] = this.txtHIPPS.Text;
                        drow["AcuityID"] = this.mintSpanID;
                        this.mdtAcuityScore.Rows.Add(drow);
                    }
                    // Commits the change so the table holds no pending edits.
                    this.mdtAcuityScore.AcceptChanges();
                    // Returns early, so the asterisk is not recomputed on success.
                    return;
                }
            }

            // Without a valid code the HIPPS box is blanked and only the primary row is removed;
            // alternate rows stay.
            this.txtHIPPS.Text = "";
            drows = this.mdtAcuityScore.Select("xRUGTypeID = 0");
            if (drows.Length > 0)
            {
                this.mdtAcuityScore.Rows.Remove(drows[0]);
                this.mdtAcuityScore.AcceptChanges();
            }

            // The asterisk reflects whatever alternates remain after the primary row is removed.
            this.lblHasOtherRUG.Visible = (this.mdtAcuityScore.Select("xRUGTypeID > 0").Length > 0);
        }

        /// <summary>
        /// Wired to the notes text and the effective and end date pickers; the assessment date
        /// picker has no handler.
        /// </summary>
        private void FormDataChanged(object sender, EventArgs e)
        {
            this.mblnHasFormDataChanged = true;
        }

        /// <summary>
        /// The indicator code depends on the resumption flag, so HIPPS is rebuilt on every toggle.
        /// </summary>
        private void chkResumption_CheckedChanged(object sender, EventArgs e)
        {
            this.SetHIPPS();
            this.mblnHasFormDataChanged = true;
        }

        #endregion

        /// <summary>
        /// Only the link is removed; the selections and date copied from the assessment stay.
        /// </summary>
        private void btnClearAssessment_Click(object sender, EventArgs e)
        {
            this.MDS3AssessmentID = -1;
            this.txtAssessment.Text = "";
        }

        private void btnAssessment_Click(object sender, EventArgs e)
        {
            // The picker opens with the currently linked assessment ID.
            frmMDSAssessmentSelect frm = new frmMDSAssessmentSelect();
            frm.Initialize(this.MDS3AssessmentID);
            frm.StartPosition = FormStartPosition.CenterParent;

            // On OK the assessment's reasons, resumption flag, date, ID, description and case mix
            // are copied into the controls.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.cboA0310A.SelectedValue = frm.A0310A;
                this.cboA0310B.SelectedValue = frm.A0310B;
                this.cboA0310C.SelectedValue = frm.A0310C;
                // Changing Checked here can run SetHIPPS with the previous case mix before it is
                // replaced below.
                this.chkResumption.Checked = frm.ResumeTherapy;
                DateTime dtAssessment = frm.AssessmentDate;
                this.dtAssessment.Text = dtAssessment.ToString("MM/dd/yyyy");
                this.MDS3AssessmentID = frm.MDS3AssessmentID;
                this.txtAssessment.Text = frm.Description;
                this.cboCaseMix.SelectedValue = frm.xAcuityID;
                // Assigning SelectedValue in code does not raise SelectionChangeCommitted, so
                // HIPPS is rebuilt here explicitly.
                this.SetHIPPS();
            }
        }
    }
}
