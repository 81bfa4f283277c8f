/*
 * Runs a multi-step admission wizard and then saves the result as a new resident episode. Step
 * panels share the public dsAdmissionWizard DataSet, which BuildDataSet defines and Initialize
 * clears and seeds. The panels' eNext, eBack, eCancel and eSave events drive MoveNext, MoveBack,
 * Cancel and Save. Save first runs IsValid, then sends the dataset to the server and reloads the
 * new client by episode number. It then copies the checked insurance and diagnosis rows, and
 * optionally resident funds, onto the new episode, updates the cached ClientContext and queues
 * census and clinical events before resetting the wizard.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.EMR;

namespace Velreto.Client.Census {
	/// <summary>
	/// Hosts the step panels as docked children of this control and shows exactly one at a time,
	/// chosen by CurrentPanel.
	/// </summary>
	public class PanelAdmission : CustomUserControl {
    
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Default step list of seven panels; the constructor replaces it with a six-panel list when
    /// the security context's OrgUnitType is 2.
    /// </summary>
    private iWizardPanel[] arrAdmission = new iWizardPanel[7] {new PanelAdmissionWizard1(),new PanelAdmissionWizard2(),new PanelAdmissionWizard3(),new PanelAdmissionWizard4(),new PanelAdmissionWizard5(),new PanelAdmissionWizard6(),new PanelAdmissionWizard7()};
    /// <summary>
    /// Index into arrAdmission of the visible step. Initialize resets it to 0, and MoveNext and
    /// MoveBack change it by one.
    /// </summary>
    private int CurrentPanel;
    /// <summary>
    /// Server proxy, created anew by IsValid and again by Save, so each validation and save works
    /// with a fresh instance.
    /// </summary>
    private Server.Client c;
    /// <summary>
    /// Reset to false by Initialize, Save and ShowCurrentPanel. It becomes true only when
    /// ShowCurrentPanel displays a step after the first. Other code reads it through CheckEditMode.
    /// </summary>
    public bool EditMode = false;
    public bool blnNewResident = false;
    /// <summary>
    /// Turned on by Initialize when the facility's RFAutoTransfer attribute is 1. Save then also
    /// calls CopyResidentFundInfomation for the new episode.
    /// </summary>
    public bool blnCopyResFund = false;
    /// <summary>
    /// Created lazily by BuildDataSet on the first Initialize and reused afterwards. Only its rows
    /// are cleared between admissions.
    /// </summary>
    public DataSet dsAdmissionWizard = null;
    public string strLastName = "";
    public string strFirstName = "";
    public string strMI = "";
    public string PreviousEpisodeNumber = "";
    public string NewEpisodeNumber = "";

		public PanelAdmission() {
				InitializeComponent();

                // With OrgUnitType 2 the panel for wizard 6 is left out, and arrSecurity and
                // arrPanelName are resized to match. The loops below and ShowCurrentPanel index
                // all three arrays with the same position, so their lengths must stay equal.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2) {
                    arrAdmission = new iWizardPanel[6] { new PanelAdmissionWizard1(), new PanelAdmissionWizard2(), new PanelAdmissionWizard3(), new PanelAdmissionWizard4(), new PanelAdmissionWizard5(),new PanelAdmissionWizard7() };
                    arrSecurity = new int[6];
                    arrPanelName = new string[6] { "Admission Wizard 1", "Admission Wizard 2", "Admission Wizard 3", "Admission Wizard 4", "Admission Wizard 5", "Admission Wizard 7" };
                }

                // Every panel is parented to this control, hidden and docked to fill it. All four
                // navigation events of every panel are routed to the handlers of this one control.
                for (int i = 0; i < arrAdmission.Length; i++) {
                    ((UserControl)arrAdmission[i]).Parent = this;
                    ((UserControl)arrAdmission[i]).Visible = false;
                    ((UserControl)arrAdmission[i]).Dock = DockStyle.Fill;
                    arrAdmission[i].eNext += new EventHandler(MoveNext);
                    arrAdmission[i].eBack += new EventHandler(MoveBack);
                    arrAdmission[i].eCancel += new EventHandler(Cancel);
                    arrAdmission[i].eSave += new EventHandler(Save);
                }
				// Looks up each panel's access level once, by its display name, and keeps it for
				// the life of the control. ShowCurrentPanel refuses to display a panel whose
				// stored value is 3.
				for (int i = 0; i < arrSecurity.Length; i++) {
					arrSecurity[i] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(arrPanelName[i].ToString(), "", 0, true);
				}
		}

		/// <summary>
		/// Standard designer disposal of the components container, followed by the base control's
		/// own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
				if (disposing && components != null) {
						components.Dispose();
				}
				base.Dispose(disposing);
		}
        /// <summary>
        /// These field initializers run before the constructor body even though they appear after
        /// it. The constructor can therefore overwrite both arrays for the six-panel case.
        /// </summary>
        public int[] arrSecurity = new int[7];
        private string[] arrPanelName = new string[7] { "Admission Wizard 1", "Admission Wizard 2", "Admission Wizard 3", "Admission Wizard 4", "Admission Wizard 5", "Admission Wizard 6", "Admission Wizard 7" };
        /// <summary>
        /// Gates the reset work in Initialize. Initialize sets it back to true at the end, so
        /// setting it to false from outside suppresses exactly one reset. Cancel, Save and
        /// CheckEditMode set it to true before the next call.
        /// </summary>
        public bool bInitialize = true;
        
        /// <summary>
        /// Shows the control and refreshes blnCopyResFund. When bInitialize is set, it also empties
        /// the dataset, seeds blank address rows and returns the wizard to its first step.
        /// </summary>
        public void Initialize() {
            base.Visible = true;
            // Filters the cached FacilityAttribute table to the current org unit's row. A matching
            // row with a numeric RFAutoTransfer value must exist, or the indexing or int.Parse
            // below throws.
            DataView dvFacilities = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"], "FacilityID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
            if (int.Parse(dvFacilities[0]["RFAutoTransfer"].ToString()) == 1) {
                blnCopyResFund = true;
            }
            if (bInitialize) {
            Cursor.Current = Cursors.WaitCursor; 
            // The schema is built only once per control. Later admissions reuse the same tables
            // after clearing them.
            if (dsAdmissionWizard == null) {
								BuildDataSet();
						} 
						// Clearing every table drops the rows left over from the previous
						// admission, including the temporary rows Save's placeholders added, while
						// keeping the schema.
						foreach(DataTable t in dsAdmissionWizard.Tables) {
                    t.Clear();
						}
						// Adds one blank ResidentAddress row per address type in the cached
						// xAddress table. ResidentAddress is keyed on xAddressID, so a repeated
						// type would raise a constraint error here.
						foreach (DataRow r in ((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xAddress"].Rows) {
                    DataRow drNew = dsAdmissionWizard.Tables["ResidentAddress"].NewRow();
                    // The ClientID comes from the cached ClientContext. After a successful Save,
                    // that is the client that Save has just written into the context.
                    drNew["ClientID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
                    drNew["xAddressID"] = r["xAddressID"];
                    drNew["Address1"] = "";
                    drNew["Address2"] = "";
                    // AddressID 0 marks the row as not yet stored. Save relies on this to tell a
                    // blank new address, which is skipped, from a stored address that has been
                    // blanked, which is deleted.
                    drNew["AddressID"] = 0;
                    drNew["City"] = "";
                    drNew["xStateID"] = 0;
                    drNew["ZIP"] = "";
                    dsAdmissionWizard.Tables["ResidentAddress"].Rows.Add(drNew);
            }
            // Back to the first step. The first panel is initialized only if it is not already.
            // ShowCurrentPanel hides the rest and clears their initialized flags.
            EditMode = false;
            CurrentPanel = 0;
            if (!arrAdmission[CurrentPanel].IsInitialized) { arrAdmission[CurrentPanel].Initialize(); }
            ShowCurrentPanel();
            Cursor.Current = Cursors.Default;
            }
            bInitialize = true;
		}

		/// <summary>
		/// Defines the empty schema of every wizard table and adds no rows. IsValid and Save read
		/// Rows[0] of Client and Episode, so those rows must be added elsewhere before Save runs.
		/// </summary>
		private void BuildDataSet() {
				#region Create
				#region Create dsAdmissionWizard
				dsAdmissionWizard = new DataSet();
        DataTable tbl;
        #region Build Admission Client Table
        // One row per admission holds the demographic fields. IsValid checks LastName, FirstName,
        // DOB, xGenderID and the SSN/SSN_NA pair on it.
        tbl = new DataTable("Client");
        tbl.Columns.Add(new DataColumn("ClientID",typeof(int)));
				tbl.Columns.Add(new DataColumn("ResidentID",typeof(string)));
                tbl.Columns.Add(new DataColumn("FirstName",typeof(string)));
                tbl.Columns.Add(new DataColumn("LastName",typeof(string)));
                tbl.Columns.Add(new DataColumn("MiddleName",typeof(string)));
                tbl.Columns.Add(new DataColumn("MedicalRecordNumber",typeof(string)));
                tbl.Columns.Add(new DataColumn("SSN",typeof(string)));
                tbl.Columns.Add(new DataColumn("SSN_NA",typeof(int)));
                tbl.Columns.Add(new DataColumn("DOB",typeof(DateTime)));
                tbl.Columns.Add(new DataColumn("xSalutationID",typeof(int)));
                tbl.Columns.Add(new DataColumn("Nickname",typeof(string)));
                tbl.Columns.Add(new DataColumn("Maiden",typeof(string)));
                tbl.Columns.Add(new DataColumn("xSuffixID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xGenderID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xRaceID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xLang1ID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xLang2ID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xMaritalStatusID",typeof(int)));
                tbl.Columns.Add(new DataColumn("BirthPlace",typeof(string)));
                tbl.Columns.Add(new DataColumn("xNationalityID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xReligionID",typeof(int)));
                tbl.Columns.Add(new DataColumn("Occupation",typeof(string)));
                tbl.Columns.Add(new DataColumn("xCitizenshipID",typeof(int)));
                tbl.Columns.Add(new DataColumn("xCountyID",typeof(int)));
                tbl.Columns.Add(new DataColumn("Notes",typeof(string)));
				tbl.Columns.Add(new DataColumn("PrimaryPhysicianID",typeof(int)));
				tbl.Columns.Add(new DataColumn("Linking_ID",typeof(string)));
                tbl.Columns.Add(new DataColumn("ClinicalID",typeof(long)));
                dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission Client Table
				#region Build Admission ClientPhoneNumber Table
				// Phone numbers entered in the wizard. Rows are added and removed elsewhere; this
				// method only defines the columns.
				tbl = new DataTable("ResidentPhoneNumber");
				tbl.Columns.Add(new DataColumn("xPhoneNumberID",typeof(int)));
				tbl.Columns.Add(new DataColumn("PhoneNumberID",typeof(int)));
				tbl.Columns.Add(new DataColumn("Number",typeof(string)));
				dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission ClientPhoneNumber Table
        #region Build Admission ClientPhoneNumber Delete Table
        // Holds only the PhoneNumberID values of numbers to remove.
        tbl = new DataTable("ResidentPhoneNumberDelete");
        tbl.Columns.Add(new DataColumn("PhoneNumberID",typeof(int)));
        dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission ClientPhoneNumber Delete Table
				#region Build Admission Client Address
				// One row per address type, seeded by Initialize. Save splits these rows into
				// AddressUpdate and AddressDelete tables.
				tbl = new DataTable("ResidentAddress");
				tbl.Columns.Add(new DataColumn("ClientID",typeof(int)));
				tbl.Columns.Add(new DataColumn("xAddressID",typeof(int)));
				tbl.Columns.Add(new DataColumn("AddressID",typeof(int)));
				tbl.Columns.Add(new DataColumn("Address1",typeof(string)));
				tbl.Columns.Add(new DataColumn("Address2",typeof(string)));
				tbl.Columns.Add(new DataColumn("City",typeof(string)));
				tbl.Columns.Add(new DataColumn("xStateID",typeof(int)));
				tbl.Columns.Add(new DataColumn("ZIP",typeof(string)));
				// The key on xAddressID permits at most one address row per type.
				tbl.PrimaryKey = new DataColumn[] {tbl.Columns["xAddressID"]};
				dsAdmissionWizard.Tables.Add(tbl);
				#endregion Build Admission Client Address
        #region Build Admission Episode Table
        // The first row supplies xSpanID and BeginDate for validation. It also supplies
        // EpisodeNumber and FacilityID, which Save uses to find the saved client again, and the
        // referral fields written into the census event.
        tbl = new DataTable("Episode");
        tbl.Columns.Add(new DataColumn("SpanID",typeof(int)));
        tbl.Columns.Add(new DataColumn("xSpanID",typeof(int)));
        tbl.Columns.Add(new DataColumn("EpisodeNumber",typeof(string)));
        tbl.Columns.Add(new DataColumn("BeginDate",typeof(DateTime)));
        tbl.Columns.Add(new DataColumn("xReferringOrgID",typeof(int)));
        tbl.Columns.Add(new DataColumn("xReferringCatID",typeof(int)));
        tbl.Columns.Add(new DataColumn("FacilityID",typeof(int)));
				tbl.Columns.Add(new DataColumn("PreferredOrgUnitID",typeof(int)));
				tbl.Columns.Add(new DataColumn("EndDate",typeof(DateTime)));
				tbl.Columns.Add(new DataColumn("xDischargeReasonID",typeof(int)));
				tbl.Columns.Add(new DataColumn("AuthorizingClinician",typeof(int)));
				tbl.Columns.Add(new DataColumn("DischargeDescription",typeof(string)));
				tbl.Columns.Add(new DataColumn("ReferringPhysician",typeof(int)));
				tbl.Columns.Add(new DataColumn("ReferringOrg",typeof(string)));
				tbl.Columns.Add(new DataColumn("ReferringCat",typeof(string)));
        dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission Episode Table
        #region Build Admission LevelOfCare Table
        // Save looks this table up as "LevelofCare". DataTableCollection still finds it because it
        // falls back to a case-insensitive name match.
        tbl = new DataTable("LevelOfCare");        
        tbl.Columns.Add(new DataColumn("xLevelOfCareID",typeof(int)));
        tbl.Columns.Add(new DataColumn("AuthorizingClinician",typeof(int)));
        tbl.Columns.Add(new DataColumn("Description",typeof(string)));
				tbl.Columns.Add(new DataColumn("LCBeginDate", typeof(DateTime)));
        dsAdmissionWizard.Tables.Add(tbl);
        #endregion BuildAdmission LevelOfCare Table
        #region Build Admission Bed Table
        // Bed assignment for the admission. IsValid requires a nonzero OrgUnitID for admissions,
        // except when OrgUnitType is 2, and otherwise fills in a placeholder row.
        tbl = new DataTable("ClientBed");
        tbl.Columns.Add(new DataColumn("xClientBedReasonID",typeof(int)));
				tbl.Columns.Add(new DataColumn("ClientBedAuthorizingClinician",typeof(int)));
                tbl.Columns.Add(new DataColumn("ClientBedDescription",typeof(string)));
                tbl.Columns.Add(new DataColumn("OrgUnitID",typeof(int)));
                tbl.Columns.Add(new DataColumn("ClientBedBeginDate",typeof(DateTime)));
                dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission ClientBed Table
        #region Build Admission ResInsurance Table
        // Checked marks the insurance rows that Save copies to the new episode. Priority fixes the
        // order in which they are copied.
        tbl = new DataTable("ResInsurance");
        tbl.Columns.Add(new DataColumn("Checked", typeof(bool)));
        tbl.Columns.Add(new DataColumn("XREFInsuranceSpanID", typeof(int)));
        tbl.Columns.Add(new DataColumn("Priority", typeof(int)));
        tbl.Columns.Add(new DataColumn("InsuranceID", typeof(int)));
        tbl.Columns.Add(new DataColumn("InsuranceName", typeof(string)));
        tbl.Columns.Add(new DataColumn("BeginDate", typeof(DateTime)));
        tbl.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
        tbl.Columns.Add(new DataColumn("IDNumber", typeof(string)));
				tbl.Columns.Add(new DataColumn("PDesc", typeof(string)));
				tbl.Columns.Add(new DataColumn("VDesc", typeof(string)));
        dsAdmissionWizard.Tables.Add(tbl);
        #endregion Build Admission ResInsurance Table
				#region Build Admission ResDiagnosis Table
				// Checked diagnoses are sent one at a time by Save. xDiagnosisVersionID decides
				// whether xDiagnosisID or Code identifies the diagnosis.
				tbl = new DataTable("ResDiagnosis");
        tbl.Columns.Add(new DataColumn("Checked", typeof(bool)));
        tbl.Columns.Add(new DataColumn("EpisodeDiagnosisID", typeof(int)));
				tbl.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
				tbl.Columns.Add(new DataColumn("xDiagnosisID", typeof(int)));
				tbl.Columns.Add(new DataColumn("Rank", typeof(int)));
				tbl.Columns.Add(new DataColumn("OnsetDate", typeof(DateTime)));
				tbl.Columns.Add(new DataColumn("Code", typeof(string)));
				tbl.Columns.Add(new DataColumn("Description", typeof(string)));
				tbl.Columns.Add(new DataColumn("Status", typeof(string)));
				tbl.Columns.Add(new DataColumn("ExacerbationDate", typeof(DateTime)));
				tbl.Columns.Add(new DataColumn("ClinicianName", typeof(string)));
				tbl.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
				tbl.Columns.Add(new DataColumn("Notes", typeof(string)));
                tbl.Columns.Add(new DataColumn("xDiagnosisVersionID", typeof(int)));
                tbl.Columns.Add(new DataColumn("ICD10Code", typeof(string)));
                tbl.Columns.Add(new DataColumn("isAdmission", typeof(int)));
                tbl.Columns.Add(new DataColumn("isPrimary", typeof(int)));
                tbl.Columns.Add(new DataColumn("isInterim", typeof(int)));
                tbl.Columns.Add(new DataColumn("isHistorical", typeof(int)));
                tbl.Columns.Add(new DataColumn("isDischarge", typeof(int)));
                tbl.Columns.Add(new DataColumn("isMedicare", typeof(int)));
                tbl.Columns.Add(new DataColumn("DoNotBill", typeof(int)));
                dsAdmissionWizard.Tables.Add(tbl);
				#endregion Build Admission ResDiagnosis Table
				#region Build Admission ResFund Table
                // Resident fund rows. Amount and the auto flags are stored as strings.
                tbl = new DataTable("ResFund");
                tbl.Columns.Add(new DataColumn("FundID", typeof(int)));
                tbl.Columns.Add(new DataColumn("Amount", typeof(string)));
                tbl.Columns.Add(new DataColumn("Description", typeof(string)));
                tbl.Columns.Add(new DataColumn("AutoDeposit", typeof(string)));
                tbl.Columns.Add(new DataColumn("AutoWithdraw", typeof(string)));
                dsAdmissionWizard.Tables.Add(tbl);
                #endregion Build Admission ResFund Table
				#endregion Create dsAdmissionWizard
				#endregion Create
		}

    /// <summary>
    /// Sets only the control's name and its default size; the panels are added by the constructor.
    /// </summary>
    private void InitializeComponent() {
        this.Name = "PanelAdmission";
        this.Size = new System.Drawing.Size(800, 600);
    }

	/// <summary>
	/// Asks for confirmation. Yes forces a full reset, discarding everything entered; No leaves the
	/// wizard and its data untouched.
	/// </summary>
	private void Cancel(object sender,EventArgs e)
	{
				if (MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
            bInitialize = true;
            Initialize();
      }
	}

    /// <summary>
    /// Does nothing unless IsValid passes. Once the main save has succeeded, failures in the
    /// insurance, diagnosis and fund copies are reported or ignored without undoing that save.
    /// </summary>
    private void Save(object sender, EventArgs e) {
        // IsValid can also write placeholder values into the dataset and shows its own message box
        // when validation fails.
        if (IsValid()) {
            Cursor.Current = Cursors.WaitCursor;
            c = new Velreto.Server.Client();
            c.Timeout = 1000000;
            //Create View of Address Record Changes
            DataTable tblAddressUpdate = dsAdmissionWizard.Tables["ResidentAddress"].Clone();
            tblAddressUpdate.TableName = "AddressUpdate";
            dsAdmissionWizard.Tables.Add(tblAddressUpdate);
            DataTable tblAddressDelete = new DataTable("AddressDelete");
            tblAddressDelete.Columns.Add(new DataColumn("AddressID", typeof(int)));
            dsAdmissionWizard.Tables.Add(tblAddressDelete);
            foreach (DataRow addRow in dsAdmissionWizard.Tables["ResidentAddress"].Rows) {
                // An address counts as filled if any text field is non-empty or a state other than
                // 0 is chosen. For example, a row with only City filled goes to AddressUpdate,
                // while an all-blank row with AddressID 7 goes to AddressDelete.
                if (addRow["Address1"].ToString().Length > 0 || addRow["Address2"].ToString().Length > 0 || addRow["City"].ToString().Length > 0 || (addRow["xStateID"].ToString().Length > 0 && addRow["xStateID"].ToString() != "0") || addRow["ZIP"].ToString().Length > 0) {
                    DataRow changeRow = dsAdmissionWizard.Tables["AddressUpdate"].NewRow();
                    changeRow["AddressID"] = addRow["AddressID"];
                    changeRow["ClientID"] = addRow["ClientID"];
                    changeRow["xAddressID"] = addRow["xAddressID"];
                    changeRow["Address1"] = addRow["Address1"];
                    changeRow["Address2"] = addRow["Address2"];
                    changeRow["City"] = addRow["City"];
                    changeRow["xStateID"] = addRow["xStateID"];
                    changeRow["ZIP"] = addRow["ZIP"];
                    dsAdmissionWizard.Tables["AddressUpdate"].Rows.Add(changeRow);
                } else if ((int)addRow["AddressID"] > 0) {
                    DataRow deleteRow = dsAdmissionWizard.Tables["AddressDelete"].NewRow();
                    deleteRow["AddressID"] = addRow["AddressID"];
                    dsAdmissionWizard.Tables["AddressDelete"].Rows.Add(deleteRow);
                }
            }
            // Both dates are formatted before TZProcessDataSet converts the dataset. The event
            // strings therefore carry the times as entered, on a 12-hour clock with AM/PM.
            string stDate = DateTime.Parse(dsAdmissionWizard.Tables["Episode"].Rows[0]["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
            string stLCDate = "";
            // The level-of-care date is optional. It stays empty when the table has no row or its
            // date cannot be parsed.
            try { stLCDate = DateTime.Parse(dsAdmissionWizard.Tables["LevelofCare"].Rows[0]["LCBeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt"); } catch { }

            // Converts the dataset's time values from facility time to server time before sending.
            // The catch block below applies the reverse conversion, so a failed save leaves the
            // entries as the user typed them.
            CommonFunctions.TZProcessDataSet(dsAdmissionWizard, "facility", "server", new String[] { }, new String[] { "DOB", "ResInsurance~BeginDate", "ResInsurance~EndDate", "OnsetDate", "ExacerbationDate" });

            try {
                // After saving, the client is fetched again by the wizard's episode number and
                // facility. Rows[0] of the result is treated as the new admission and supplies
                // EpisodeID and ClientID for every later call.
                c.SetAdmissionWizard(dsAdmissionWizard, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                DataSet dsClient = c.GetClientSearchResults("", "", "", "", "", "", 0, dsAdmissionWizard.Tables["Episode"].Rows[0]["EpisodeNumber"].ToString(), "", "", "", (int)dsAdmissionWizard.Tables["Episode"].Rows[0]["FacilityID"], 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                CommonFunctions.TZProcessDataSet(dsClient, "server", "facility", new String[] { }, new String[] { "DOB" });
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).LogAccess("Admission Wizard Save", (int)dsClient.Tables["Client"].Rows[0]["EpisodeID"], Velreto.SecurityCache.LogAccessType.Creation);
					 // The span type label comes from the saved record: xSpanID 10 gives Referral,
					 // 11 gives Preadmit, and any other value gives Admission.
					 string stSpan = "Admission";
					 if ((int)dsClient.Tables["Client"].Rows[0]["xSpanID"] == 10) { stSpan = "Referral"; }
					 if ((int)dsClient.Tables["Client"].Rows[0]["xSpanID"] == 11) { stSpan = "Preadmit"; }

					 // Builds a comma-separated list of key=value pairs for the census event
					 // queued at the end of Save.
					 string stEvent = "EditType=Add,AdmissionType=" + stSpan + ",AdmissionSource=" + dsAdmissionWizard.Tables["Episode"].Rows[0]["ReferringCat"].ToString() + ",AdmissionSourceID=" +
							dsAdmissionWizard.Tables["Episode"].Rows[0]["xReferringCatID"].ToString() + ",ReferringOrg=" +
							dsAdmissionWizard.Tables["Episode"].Rows[0]["ReferringOrg"].ToString() + ",ReferringOrgID=" +
							dsAdmissionWizard.Tables["Episode"].Rows[0]["xReferringOrgID"].ToString() + ",DateTime=" + stDate;

					 // The level-of-care event is built only for an admission and is queued only
					 // in that case.
					 string stLC = "";
					 if (stSpan == "Admission") {
						 // Commas are stripped from the description because a comma separates the
						 // event's fields.
						 stLC = "EditType=Add,LevelofCare=" + dsAdmissionWizard.Tables["LevelofCare"].Rows[0]["Description"].ToString().Replace(",", "") +
								 ",LevelofCareID=" + dsAdmissionWizard.Tables["LevelofCare"].Rows[0]["xLevelofCareID"].ToString() + ",DateTime=" + stLCDate;
					 }

                //Copy checked insurance information to the new episode in priority order
                try {
                    // Priorities are renumbered from 1 in sorted order, regardless of the stored
                    // values. For example, checked rows with Priority 2 and 5 are copied as
                    // priorities 1 and 2.
                    int intPriority = 1;
                    // ToTable takes a snapshot of the checked rows sorted by Priority, so the loop
                    // works on a copy rather than on the live table.
                    foreach (DataRow dr in new DataView(dsAdmissionWizard.Tables["ResInsurance"], "Checked=true", "Priority ASC", DataViewRowState.CurrentRows).ToTable().Rows) {
                        c.CopyResidentInsuranceInformation((int)dr["XREFInsuranceSpanID"], (int)dsClient.Tables["Client"].Rows[0]["EpisodeID"], intPriority, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        intPriority++;
                    }
                }
                catch (Exception ex) {
                    // An insurance copy failure is shown to the user, but the rest of the save
                    // continues. Copies made before the failure are kept.
                    frmUnityError f = new frmUnityError();
                    f.Initialize(ex);
                    f.ShowDialog();
                }
                try {
                    // A one-table dataset in the shape SetDiagnosis takes. It is reused for every
                    // checked diagnosis.
                    DataTable tblEpisodeDiag = new DataTable("EpisodeDiagnosis");
                    tblEpisodeDiag.Columns.Add(new DataColumn("EpisodeDiagnosisID", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("xDiagnosisID", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("OnsetDate", typeof(DateTime)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("ExacerbationDate", typeof(DateTime)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("Notes", typeof(string)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("DiagnosisDescription", typeof(string)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("xDiagnosisVersionID", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("ICD10Code", typeof(string)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isAdmission", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isPrimary", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isInterim", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isHistorical", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isDischarge", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("isMedicare", typeof(int)));
                    tblEpisodeDiag.Columns.Add(new DataColumn("DoNotBill", typeof(int)));

                    DataSet dsDiagChange = new DataSet();
                    dsDiagChange.Tables.Add(tblEpisodeDiag);
                    CommonFunctions.TZProcessDataSet(dsDiagChange, "server", "server");
                    // Each checked diagnosis is sent in its own SetDiagnosis call, attached to the
                    // new EpisodeID with EpisodeDiagnosisID 0.
                    foreach (DataRow dr in new DataView(dsAdmissionWizard.Tables["ResDiagnosis"], "Checked=true", "", DataViewRowState.CurrentRows).ToTable().Rows) {
                        DataRow drNew = tblEpisodeDiag.NewRow();
                        drNew["EpisodeDiagnosisID"] = 0;
                        drNew["EpisodeID"] = dsClient.Tables["Client"].Rows[0]["EpisodeID"];
                        // Version 2 diagnoses are identified by their code, stored as ICD10Code
                        // with a null xDiagnosisID. Every other version keeps xDiagnosisID and
                        // leaves ICD10Code null.
                        if ((int)dr["xDiagnosisVersionID"] == 2) {
                            drNew["xDiagnosisID"] = System.DBNull.Value;
                            drNew["ICD10Code"] = dr["Code"].ToString();
                        } else {
                            drNew["xDiagnosisID"] = dr["xDiagnosisID"];
                            drNew["ICD10Code"] = System.DBNull.Value;
                        }
                        drNew["OnsetDate"] = dr["OnsetDate"];
                        drNew["ExacerbationDate"] = dr["ExacerbationDate"];
                        drNew["Notes"] = dr["Notes"].ToString();
                        if (dr["ClinicianID"] == null) {
                            drNew["ClinicianID"] = 0;
                        }
                        else {
                            drNew["ClinicianID"] = dr["ClinicianID"];
                        }
                        drNew["DiagnosisDescription"] = dr["Description"].ToString();
                        drNew["xDiagnosisVersionID"] = dr["xDiagnosisVersionID"];
                        drNew["isAdmission"] = dr["isAdmission"];
                        drNew["isPrimary"] = dr["isPrimary"];
                        drNew["isInterim"] = dr["isInterim"];
                        drNew["isHistorical"] = dr["isHistorical"];
                        drNew["isDischarge"] = dr["isDischarge"];
                        drNew["isMedicare"] = dr["isMedicare"];
                        drNew["DoNotBill"] = dr["DoNotBill"];
                        // Clearing before the add makes each SetDiagnosis call carry exactly one
                        // row.
                        tblEpisodeDiag.Rows.Clear();
                        tblEpisodeDiag.Rows.Add(drNew);
                        //Copy all diagnosis to new episode
                        c.SetDiagnosis(dsDiagChange, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                }
                catch (Exception ex) {
                    frmUnityError f = new frmUnityError();
                    f.Initialize(ex);
                    f.ShowDialog();
                }
                // The fund copy runs only when the facility's RFAutoTransfer attribute enabled it
                // during Initialize.
                if (blnCopyResFund) {
                    try {    
                        c.CopyResidentFundInfomation((int)dsClient.Tables["Client"].Rows[0]["EpisodeID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						}
                    catch {
                        //Do nothing if error is occured.  Main record was inserted
						}
				}
				#region Set Client Context
				// Fetches the earliest admit date for this client at this facility. It becomes
				// SqlDateTime.Null when the server returns DBNull.
				DataSet dsOriginalDate = c.GetOriginalAdmitDate((int)dsClient.Tables["Client"].Rows[0]["ClientID"],(int)dsAdmissionWizard.Tables["Episode"].Rows[0]["FacilityID"],((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				CommonFunctions.TZProcessDataSet(dsOriginalDate,"server","facility");
				SqlDateTime admitOriginal;
				if (dsOriginalDate.Tables["Span"].Rows[0]["BeginDate"] != DBNull.Value) {
					admitOriginal=SqlDateTime.Parse(dsOriginalDate.Tables["Span"].Rows[0]["BeginDate"].ToString());
				} else {
					admitOriginal=SqlDateTime.Null;
				}
				SqlDateTime endDate;
				// A missing or unparsable end date, such as the empty text of DBNull, becomes
				// SqlDateTime.Null.
				try{ endDate= SqlDateTime.Parse(dsClient.Tables["Client"].Rows[0]["EndDate"].ToString()); }catch{ endDate= SqlDateTime.Null; }
				SqlDateTime dob;
				if (dsClient.Tables["Client"].Rows[0]["DOB"] == DBNull.Value) { dob = SqlDateTime.Null; } else { dob = (SqlDateTime)(DateTime)dsClient.Tables["Client"].Rows[0]["DOB"]; }


				// Looks up the current unit, room and bed for the new episode. All three names
				// stay empty when no LocationBed row comes back.
				Server.Span span = new Server.Span();

				//get unit, room, bed
				DataSet dsSpan = span.GetLocationCurrent((int)dsClient.Tables["Client"].Rows[0]["EpisodeID"],((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				string stBedName="";
				string stUnitName="";
				string stRoomName="";
				if (dsSpan.Tables["LocationBed"].Rows.Count>0) {
					stBedName=dsSpan.Tables["LocationBed"].Rows[0]["BedName"].ToString();
					stUnitName=dsSpan.Tables["LocationBed"].Rows[0]["UnitName"].ToString();
					stRoomName=dsSpan.Tables["LocationBed"].Rows[0]["RoomName"].ToString();
				}
				EditMode=false;

				// Writes the saved client into the cached ClientContext. The Initialize call below
				// reads its ID when it seeds the next set of blank address rows.
				DataRow drClient=dsClient.Tables["Client"].Rows[0];
				((ClientContext)Cache.GetCacheObject("ClientContext")).Set(
					Convert.ToInt32(drClient["ClientID"]),
					Convert.ToString(drClient["ClientNumber"]),
					Convert.ToInt32(drClient["EpisodeID"]),
					Convert.ToString(drClient["EpisodeNumber"]),
					(SqlDateTime)Convert.ToDateTime(drClient["BeginDate"])
					,endDate,
					admitOriginal,
					Convert.ToString(drClient["FirstName"]),
					Convert.ToString(drClient["EntityName"]),
					Convert.ToString(drClient["MiddleName"]),
					Convert.ToString(drClient["Gender"]),
					dob,
					stUnitName,
					stRoomName,
					stBedName,
					drClient["Status"]!=null && drClient["Status"]!=DBNull.Value?Convert.ToString(drClient["Status"]):""
					,0,
					""
					);
				((ClientContext)Cache.GetCacheObject("ClientContext")).xSpanID = Convert.ToInt32(drClient["xSpanID"]);
				// The census event is queued for every span type. The clinical level-of-care event
				// follows only for an admission.
				string s1 = Velreto.Client.EMR.Common.BuildEventData(stEvent);
				Velreto.Client.EMR.Common.InsertQueue(MessageType.Census, s1);
                if (stSpan == "Admission") {
                    //Add CarePlan Category Event for new resident
                    s1 = Velreto.Client.EMR.Common.BuildEventData(stLC);
						  Velreto.Client.EMR.Common.InsertQueue(MessageType.Clinical, s1);
                }
				#endregion Set Client Context
				// After a successful save, the wizard is reset for the next admission.
				bInitialize = true;
				Initialize();
            } catch (Exception ex) {
								// Any failure from the main save onward is shown in the error
								// form, and the dataset's times are converted back to facility
								// time. The return skips the cursor reset below, but the finally
								// block still runs.
								frmUnityError f = new frmUnityError();
								f.Initialize(ex);
								f.ShowDialog();
								CommonFunctions.TZProcessDataSet(dsAdmissionWizard, "server", "facility", new String[] { }, new String[] { "DOB", "ResInsurance~BeginDate", "ResInsurance~EndDate", "OnsetDate", "ExacerbationDate" });
								return;
				} finally {
            // Removes the temporary address tables on every path, so dsAdmissionWizard keeps only
            // the tables BuildDataSet defined.
            if(dsAdmissionWizard.Tables["AddressUpdate"] != null)
               dsAdmissionWizard.Tables.Remove("AddressUpdate");
            if (dsAdmissionWizard.Tables["AddressDelete"] != null)
               dsAdmissionWizard.Tables.Remove("AddressDelete");
				}

				Cursor.Current=Cursors.Default;
		}
	}

		/// <summary>
		/// Stores the current panel's edits without validating them and steps back one panel.
		/// Unlike MoveNext, it does not re-run Initialize on the earlier panel.
		/// </summary>
		private void MoveBack(object sender,EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			arrAdmission[CurrentPanel].SaveChanges();
			CurrentPanel--;
			ShowCurrentPanel();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Moves forward only when the current panel's IsValid passes. The next panel is
		/// initialized only if its flag is clear.
		/// </summary>
		private void MoveNext(object sender,EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			if (arrAdmission[CurrentPanel].IsValid())
			{
				arrAdmission[CurrentPanel].SaveChanges();
				CurrentPanel++;
				if (!arrAdmission[CurrentPanel].IsInitialized) { arrAdmission[CurrentPanel].Initialize(); }
				ShowCurrentPanel();
			}
			Cursor.Current = Cursors.Default;
		}

    /// <summary>
    /// Hides every other panel and clears its IsInitialized flag. A panel reached again by MoveNext
    /// is therefore initialized again. EditMode is true only when a step past the first is
    /// displayed.
    /// </summary>
    private void ShowCurrentPanel() {
			EditMode = false;
            SuspendLayout();
			for (int i = 0; i < arrAdmission.Length; i++) {
                if (i != CurrentPanel) { arrAdmission[i].IsInitialized = false; ((UserControl)arrAdmission[i]).Visible = false; }
        }
        // When the stored access value for this panel is 3, no panel is populated or shown,
        // leaving the host empty.
        if (arrSecurity[CurrentPanel] != 3) {
                arrAdmission[CurrentPanel].PopulateUI();
                ((UserControl)arrAdmission[CurrentPanel]).Visible = true;
                ((UserControl)arrAdmission[CurrentPanel]).Focus();
				if (CurrentPanel > 0) EditMode = true;
        }
        ResumeLayout(false); //draw to screen all changes we suspended
        PerformLayout();
		}
		
		/// <summary>
		/// Collects every failed rule into one list and shows it in a single message box. Along the
		/// way it fills blank fields with placeholders, which stay in the dataset even when it
		/// returns false.
		/// </summary>
		private bool IsValid()
		{
				ArrayList al = new ArrayList();
				bool bValid = true;
        c = new Velreto.Server.Client();
        // Requires a first row in both Episode and Client. The (int) casts below also require
        // xSpanID and ClientID to hold values rather than DBNull.
        DataRow dr = dsAdmissionWizard.Tables["Episode"].Rows[0];
				DataRow drClient = dsAdmissionWizard.Tables["Client"].Rows[0];
				if ((int)dr["xSpanID"] == 0)
				{
					al.Add("Admission Type Required.");
					bValid = false;
				}
				if (dr["BeginDate"] == DBNull.Value)
				{
					al.Add("Begin Date Required");
					bValid = false;
				}
                //Check if Resident_ID is in use
                if (c.CheckResidentNumber(drClient["ResidentID"].ToString(), (int)drClient["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0) {
										al.Add("Invalid Resident ID.  Resident ID is already in use.");
										bValid = false;
								}
								//Validate Activity State Flow
								if (bValid) {
								int intRet = c.CheckActivityState((int)dr["xSpanID"], 0, 0, CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"), (int)dsAdmissionWizard.Tables["Client"].Rows[0]["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
								// Each listed negative code adds its message. Any other return
								// value passes this check.
								switch (intRet) {
										case -1:
												al.Add("Please enter a valid begin date.  Begin date can't greater than today's date.");
												bValid = false;
												break;
										case -2:
												al.Add("Resident must be in a referral or discharge status to add a referral or preadmission.");
												bValid = false;
												break;
										case -3:
												al.Add("Next record after a preadmission must be an admission.");
												bValid = false;
												break;
										case -10:
												al.Add("Resident must be in a referral, preadmit or discharge status to be admitted.");
												bValid = false;
												break;
										case -11:
												al.Add("An admission can have no activity records after it.");
												bValid = false;
												break;
								}
								}
                    // xSpanID 1 requires a level of care and, unless OrgUnitType is 2, a bed
                    // record. The else branch instead inserts placeholder rows for other span
                    // types.
                    if ((int)dsAdmissionWizard.Tables["Episode"].Rows[0]["xSpanID"] == 1)
                    {
                        if (dsAdmissionWizard.Tables["LevelOfCare"].Rows.Count == 0)
                        {
                            al.Add("Level Of Care Required");
                            bValid = false;
                        }
                        else
                        {
                            if ((int)dsAdmissionWizard.Tables["LevelOfCare"].Rows[0]["xLevelOfCareID"] == 0)
                            {
                                al.Add("Level Of Care Required");
                                bValid = false;
                            }
                        }
                        // When OrgUnitType is 2, a missing bed is not an error. A placeholder row
                        // is added, and its blank int and string columns are set to 0 and an empty
                        // string.
                        if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType != 2)
                        {
                            if(dsAdmissionWizard.Tables["ClientBed"].Rows.Count == 0)
                            {
                                al.Add("Bed Record Required");
                                bValid = false;
                            }
										else if((int)dsAdmissionWizard.Tables["ClientBed"].Rows[0]["OrgUnitID"] == 0)
                            {
                                al.Add("Bed Record Required");
                                bValid = false;
                            }
                        }
                        else
                        {
                            if (dsAdmissionWizard.Tables["ClientBed"].Rows.Count == 0)
                            {
                                DataRow drNew = dsAdmissionWizard.Tables["ClientBed"].NewRow();
                                drNew["OrgUnitID"] = 0;
                                dsAdmissionWizard.Tables["ClientBed"].Rows.Add(drNew);
                            }
                            for (int i = 0; i < dsAdmissionWizard.Tables["ClientBed"].Columns.Count; i++)
                            {
                                // DBNull's text is empty, so this test catches unset cells.
                                // DateTime columns are left as DBNull, because only int and string
                                // columns get a value.
                                if (dsAdmissionWizard.Tables["ClientBed"].Rows[0][i].ToString().Length == 0)
                                {
                                    if (dsAdmissionWizard.Tables["ClientBed"].Columns[i].DataType == typeof(int)) 
                                    {
                                        dsAdmissionWizard.Tables["ClientBed"].Rows[0][i] = 0;
                                    }
                                    if (dsAdmissionWizard.Tables["ClientBed"].Columns[i].DataType == typeof(string))
                                    {
                                        dsAdmissionWizard.Tables["ClientBed"].Rows[0][i] = "";
                                    }
                                }
                            }
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["LastName"].ToString().Length == 0)
                        {
                            al.Add("Last Name is Required");
                            bValid = false;
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["FirstName"].ToString().Length == 0)
                        {
                            al.Add("First Name is Required");
                            bValid = false;
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["DOB"].ToString().Length == 0)
                        {
                            bValid = false;
                            al.Add("Date of Birth is Required");
                        }
                        // The cast throws when xGenderID is DBNull, and the catch then treats an
                        // empty value as missing. Both 0 and unset therefore produce "Gender
                        // Required".
                        try
                        {
                            if ((int)dsAdmissionWizard.Tables["Client"].Rows[0]["xGenderID"] == 0)
                            {
                                bValid = false;
                                al.Add("Gender Required");
                            }
                        }
                        catch
                        {
                            if (dsAdmissionWizard.Tables["Client"].Rows[0]["xGenderID"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("Gender Required");
                            }
                        }
                        try
                        {
                            // An SSN is required unless SSN_NA is nonzero. An unset SSN_NA fails
                            // the cast, and the catch applies the same rule using empty text.
                            if ((int)dsAdmissionWizard.Tables["Client"].Rows[0]["SSN_NA"] == 0 && dsAdmissionWizard.Tables["Client"].Rows[0]["SSN"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("If SSN is not available, SSN N/A must be checked");
                            }
                        }
                        catch
                        {
                            if (dsAdmissionWizard.Tables["Client"].Rows[0]["SSN_NA"].ToString().Length == 0 && dsAdmissionWizard.Tables["Client"].Rows[0]["SSN"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("If SSN is not available, SSN N/A must be checked");
                            }
                        }
                    }
                    else
                    {
                        //Add Placeholder records for xLevelOfCare and ClientBed
                        DataRow drNew;
                        // Non-admission spans get a level-of-care placeholder with xLevelOfCareID
                        // -1 and a bed placeholder with OrgUnitID 0, so later code always finds a
                        // first row.
                        if (dsAdmissionWizard.Tables["LevelOfCare"].Rows.Count == 0)
                        {
                            drNew = dsAdmissionWizard.Tables["LevelOfCare"].NewRow();
                            drNew["xLevelOfCareID"] = -1;
                            dsAdmissionWizard.Tables["LevelOfCare"].Rows.Add(drNew);
                        }
                        if (dsAdmissionWizard.Tables["ClientBed"].Rows.Count == 0)
                        {
                            drNew = dsAdmissionWizard.Tables["ClientBed"].NewRow();
                            drNew["OrgUnitID"] = 0;
                            dsAdmissionWizard.Tables["ClientBed"].Rows.Add(drNew);
                        }
                        // Blank int and string cells in Client, Episode, LevelOfCare and ClientBed
                        // become 0 or an empty string. A blank name is still caught by the length
                        // checks below, because it stays empty.
                        for (int i = 0; i < dsAdmissionWizard.Tables["Client"].Columns.Count; i++)
                        {
                            if (dsAdmissionWizard.Tables["Client"].Rows[0][i].ToString().Length == 0)
                            {
                                if (dsAdmissionWizard.Tables["Client"].Columns[i].DataType == typeof(int))
                                {
                                    dsAdmissionWizard.Tables["Client"].Rows[0][i] = 0;
                                }
                                if (dsAdmissionWizard.Tables["Client"].Columns[i].DataType == typeof(string))
                                {
                                    dsAdmissionWizard.Tables["Client"].Rows[0][i] = "";
                                }
                            }
                        }
                        for (int i = 0; i < dsAdmissionWizard.Tables["Episode"].Columns.Count; i++)
                        {
                            if (dsAdmissionWizard.Tables["Episode"].Rows[0][i].ToString().Length == 0)
                            {
                                if (dsAdmissionWizard.Tables["Episode"].Columns[i].DataType == typeof(int))
                                {
                                    dsAdmissionWizard.Tables["Episode"].Rows[0][i] = 0;
                                }
                                if (dsAdmissionWizard.Tables["Episode"].Columns[i].DataType == typeof(string))
                                {
                                    dsAdmissionWizard.Tables["Episode"].Rows[0][i] = "";
                                }
                            }
                        }
                        for (int i = 0; i < dsAdmissionWizard.Tables["LevelOfCare"].Columns.Count; i++)
                        {
                            if(dsAdmissionWizard.Tables["LevelOfCare"].Rows[0][i].ToString().Length == 0)
                            {
                                if(dsAdmissionWizard.Tables["LevelOfCare"].Columns[i].DataType == typeof(int))
                                {
                                    dsAdmissionWizard.Tables["LevelOfCare"].Rows[0][i] = 0;
                                }
								 if (dsAdmissionWizard.Tables["LevelOfCare"].Columns[i].DataType == typeof(string))
                                {
                                    dsAdmissionWizard.Tables["LevelOfCare"].Rows[0][i] = "";
                                }
                            }
                        }
                        for (int i = 0; i < dsAdmissionWizard.Tables["ClientBed"].Columns.Count; i++)
                        {
                            if(dsAdmissionWizard.Tables["ClientBed"].Rows[0][i].ToString().Length == 0)
                            {
                                if(dsAdmissionWizard.Tables["ClientBed"].Columns[i].DataType == typeof(int))
                                {
                                    dsAdmissionWizard.Tables["ClientBed"].Rows[0][i] = 0;
                                }
                                if (dsAdmissionWizard.Tables["ClientBed"].Columns[i].DataType == typeof(string))
                                {
                                    dsAdmissionWizard.Tables["ClientBed"].Rows[0][i] = "";
                                }
                            }
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["LastName"].ToString().Length == 0)
                        {
                            al.Add("Last Name is Required");
                            bValid = false;
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["FirstName"].ToString().Length == 0)
                        {
                            al.Add("First Name is Required");
                            bValid = false;
                        }
                        if (dsAdmissionWizard.Tables["Client"].Rows[0]["DOB"].ToString().Length == 0)
                        {
                            bValid = false;
                            al.Add("Date of Birth is Required");
                        }
                        try
                        {
                            // Here the fill loop above has already turned a blank xGenderID into
                            // 0, so the cast succeeds and the 0 test produces the message.
                            if ((int)dsAdmissionWizard.Tables["Client"].Rows[0]["xGenderID"] == 0)
                            {
                                bValid = false;
                                al.Add("Gender Required");
                            }
                        }
                        catch
                        {
                            if (dsAdmissionWizard.Tables["Client"].Rows[0]["xGenderID"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("Gender Required");
                            }
                        }
                        try
                        {
                            if ((int)dsAdmissionWizard.Tables["Client"].Rows[0]["SSN_NA"] == 0 && dsAdmissionWizard.Tables["Client"].Rows[0]["SSN"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("If SSN is not available, SSN N/A must be checked");
                            }
                        }
                        catch
                        {
                            if (dsAdmissionWizard.Tables["Client"].Rows[0]["SSN_NA"].ToString().Length == 0 && dsAdmissionWizard.Tables["Client"].Rows[0]["SSN"].ToString().Length == 0)
                            {
                                bValid = false;
                                al.Add("If SSN is not available, SSN N/A must be checked");
                            }
                        }
                    }
				// Joins the messages one per line, in the order the rules were checked.
				if (!bValid)
				{
						string s = "";
						for (int i=0; i < al.Count; i++)
						{
								s += al[i].ToString() + "\n";
						}
						MessageBox.Show(s);
				}
				
				return bValid;
		}


    /// <summary>
    /// Reports whether a step past the first is showing. It also re-arms bInitialize, so the next
    /// Initialize call resets the wizard.
    /// </summary>
    public bool CheckEditMode() {
		bInitialize = true;
        return EditMode;
    }
}
}
