/*
 * Shows one MDS record's section AA (name, gender, birthdate, race, SSN, Medicare, Medicaid and
 * provider numbers, primary reason and assessment codes) and lets the user edit and save it.
 * Initialize checks access, loads the section and its MDSNA rows from the service into ds, adds
 * copies of cached lookup tables, fills the choice lists on the first call, then ClearUI and
 * PopulateUI copy the first AA row into the controls and SetReadOnly locks them. Edit unlocks the
 * fields. Save runs IsValid, writes the controls back into that same row, sends ds to the service
 * and calls Initialize again on success. Cancel reloads through Initialize. MDSNA rows, found by
 * ID, decide when the dash placeholders count as valid answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// PanelQTabAA contains the fields of MDS section AA.
	/// </summary>
	public class PanelQTabAA : MDSTabBase, iMDSTab
	{
		#region Components
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.TextBox txtMiddleName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox	groupBox1;
        private System.Windows.Forms.GroupBox	groupBox2;
        private System.Windows.Forms.GroupBox	groupBox3;
        private System.Windows.Forms.GroupBox	groupBox4;
        private Velreto.Client.Common.CustomComboBox cmbRaceEthnicity;
        private System.Windows.Forms.GroupBox	groupBox5;
        private System.Windows.Forms.Label	label2;
        private System.Windows.Forms.Label	label3;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.GroupBox	groupBox6;
        private System.Windows.Forms.Label	label4;
        private System.Windows.Forms.Label	label5;
        private System.Windows.Forms.TextBox	txtStateProviderNo;
        private System.Windows.Forms.TextBox	txtFederalProviderNo;
        private System.Windows.Forms.GroupBox groupBox7;
        private Velreto.Client.Common.CheckBoxList cblPrimaryReason;
        private System.Windows.Forms.GroupBox	Groupbox;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
        private System.Windows.Forms.TextBox txtMedicaidNumber;
        private System.Windows.Forms.TextBox txtMedicareNumber;
        private System.Windows.Forms.TextBox txtSuffix;
        private Velreto.Client.Common.CustomComboBox cmbGender;
        private System.Windows.Forms.GroupBox groupBox8;
        private Velreto.Client.Common.CheckBoxList cblAssessmentType;
        /// <summary>
        /// Data set for the current MDS record plus the copied lookup tables; each Initialize
        /// replaces it, PopulateUI reads it and Save writes into it and sends it back.
        /// </summary>
        private DataSet ds;
        private Label lblMDSDate;
        private Label label6;
        private Velreto.Client.Common.VelretoButton btnDashboard;  
        /// <summary>
        /// Dispose releases this only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
		#endregion
        /// <summary>
        /// Fixed key handed out by VisitedName.
        /// </summary>
        private string visitedname = "VisitedAA";
        #region Constructor
        /// <summary>
        /// PanelQTabAA Constructor
        /// </summary>
        public PanelQTabAA()
		{
			// Only builds the controls; no data is loaded until Initialize is called with an MDS
			// ID.
			InitializeComponent();
		}

        #endregion

        #region Properties
        /// <summary>
        /// Get the MDS sections for this tab.
        /// </summary>
        public string[] MDSSections
        {
            get
            {
                // A new one-element array is built on each get, so a caller that changes it does
                // not affect later calls.
                return new string[] { "AA" };
            }
        }

        public string VisitedName
        {
            get { return visitedname; }
        }

        
        #endregion

        #region Methods

        /// <summary>
        /// Loads the record and puts the panel in read-only mode, returning false and hiding the
        /// panel when the access check fails. Cancel and a successful Save call this again, so each
        /// step here must cope with repeated calls: ds is fetched fresh each time, while the lists
        /// and combo bindings are set up only once.
        /// </summary>
        public override bool Initialize(int pMDSID)
        {
            // The base runs first; MDSID, which is used below, is read only after this call.
            base.Initialize(pMDSID);
            //Security
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Quarterly AA", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                // Returning here comes before any data is fetched, so ds and the controls keep
                // what an earlier call left in them.
                return false;
            }
            else
            {
                this.Visible = true;
            }

            //enable the dashboard button
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
            {
                btnDashboard.Visible = true;
                List<int> filter = new List<int>();
                filter.Add(0);
                // The button is enabled only when HasDashboards reports a dashboard for a filter
                // list holding just 0, the same value btnDashboard_Click passes.
                btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(filter);
            }

            //populate the data
            ds = wsMDS.GetMDSSectionAA(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            //Using mdsna data to determine which answers are valid.
            DataTable dt = ds.Tables["MDSNA"];
            // Rows.Find below needs a primary key, so it must be set before any MDSNA lookup.
            dt.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };

            //add the support tables
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMedicareRace"].Copy());
            // An "NA" race option with ID -2 is added only when this MDSNA row exists and its
            // Enable is 1; otherwise the list offers only the cached codes.
            DataRow newrow = ds.Tables["MDSNA"].Rows.Find(85);
            if (newrow != null && (int)newrow["Enable"] == 1)
            {
                // The race table is a Copy of the cached one, so this extra row changes only this
                // panel's data set. The values fill the columns in order, ID first, so the copied
                // table needs at least three columns.
                ds.Tables["xMedicareRace"].Rows.Add(new object[] { -2, "NA", "" });
            }
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
            // Adding a table whose name already exists in ds throws, so this relies on the freshly
            // fetched data set not already holding these names.
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());

            //populate the dropdowns
            if (cblPrimaryReason.Count == 0)
            {
                // The Count check makes this block run only on the first Initialize. On later
                // calls the combo boxes stay bound to the lookup tables of the data set they were
                // first given.
                foreach (DataRow row in ds.Tables["xMDSPrimaryReason"].Rows)
                {
                    // The reason with ID -1 is never offered as a choice.
                    if ((int)row["xMDSPrimaryReasonID"] == -1)
                    {//do nothing
                    }
                    else
                    {
                        // The ID is stored as a string, and PopulateUI checks an item by passing
                        // that same string form of the row's ID.
                        cblPrimaryReason.AddItem(row["Description"].ToString(), false, false, row["xMDSPrimaryReasonID"].ToString(), "");
                    }
                }
                foreach (DataRow row in ds.Tables["xMDSAssessmentType"].Rows)
                {
                    // The assessment type with ID 0 is never offered as a choice.
                    if ((int)row["xMDSAssessmentTypeID"] != 0)
                    {
                        cblAssessmentType.AddItem(row["Description"].ToString(), false, false, row["xMDSAssessmentTypeID"].ToString(), "");
                    }
                }
                //cmbGender
                cmbGender.ValueMember = "xGenderID";
                cmbGender.DisplayMember = "Description";
                // ValueMember and DisplayMember are set before DataSource, so the binding uses the
                // ID column as the value from the start.
                cmbGender.DataSource = ds.Tables["xGender"];

                //cmbRaceEthnicity
                cmbRaceEthnicity.ValueMember = "xMedicareRaceID";
                cmbRaceEthnicity.DisplayMember = "Description";
                cmbRaceEthnicity.DataSource = ds.Tables["xMedicareRace"];
            }

            //Set the UI
            ClearUI();
            // ClearUI runs first, so a field whose stored value cannot be shown keeps its default
            // instead of a value from the previous record.
            PopulateUI();

            //set the readonly flag
            SetReadOnly(this.Controls, true);
            // Both lists and the parent tab page scroll back to the top. Parent is cast to
            // TabPage, so the panel must sit directly on a tab page.
            cblAssessmentType.AutoScrollPosition = new System.Drawing.Point(0, 0);
            cblPrimaryReason.AutoScrollPosition = new System.Drawing.Point(0, 0);
            ((TabPage)Parent).AutoScrollPosition = new System.Drawing.Point(0, 0);
            
            //disable edit if completed
            if (!(ds.Tables["AA"].Rows[0]["SubmissionDate"] == DBNull.Value)) { btnEdit.Enabled = false; }
            // These checks must come after SetReadOnly(true), which enables btnEdit; each check
            // can only switch it back off.
            if (ds.Tables["AA"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["AA"].Rows[0]["AT2"] == 2) { btnEdit.Enabled = false; }
            // Submission status 3 locks editing only when the facility has MDSEnableLocking set to
            // 1.
            if (ds.Tables["AA"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["AA"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
            {
                // The && stops early, so MDSEnableLocking is read only when the status is 3. At
                // that point FacilityAttribute needs a first row with a non-null value there.
                btnEdit.Enabled = false;
            }
            //Security
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly AA");

            // Panel security is applied last in Initialize, so nothing above overrides what it
            // sets on the controls.
            return true;
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and then the base class cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Builds and lays out the controls. Each input's AccessibleName is its MDS item code, and
        /// each input's Enter event goes to OnMDSFieldFocus. MaxLength limits the typed length of
        /// the middle initial and the number fields.
        /// </summary>
        private void InitializeComponent() {
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbGender = new Velreto.Client.Common.CustomComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtpDOB = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbRaceEthnicity = new Velreto.Client.Common.CustomComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.txtMedicareNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtStateProviderNo = new System.Windows.Forms.TextBox();
            this.txtFederalProviderNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtMedicaidNumber = new System.Windows.Forms.TextBox();
            this.Groupbox = new System.Windows.Forms.GroupBox();
            this.cblPrimaryReason = new Velreto.Client.Common.CheckBoxList();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cblAssessmentType = new Velreto.Client.Common.CheckBoxList();
            this.lblMDSDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.Groupbox.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(328, 27);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(39, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "c. Last";
            // 
            // txtFirstName
            // 
            this.txtFirstName.AccessibleName = "AA1A";
            this.txtFirstName.Location = new System.Drawing.Point(52, 24);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(128, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtLastName
            // 
            this.txtLastName.AccessibleName = "AA1C";
            this.txtLastName.Location = new System.Drawing.Point(373, 24);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(128, 20);
            this.txtLastName.TabIndex = 5;
            this.txtLastName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(8, 27);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(38, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "a. First";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = true;
            this.lblMiddleName.Location = new System.Drawing.Point(200, 27);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(63, 13);
            this.lblMiddleName.TabIndex = 2;
            this.lblMiddleName.Text = "b. Mid Initial";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "AA1B";
            this.txtMiddleName.Location = new System.Drawing.Point(269, 24);
            this.txtMiddleName.MaxLength = 1;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(32, 20);
            this.txtMiddleName.TabIndex = 3;
            this.txtMiddleName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(512, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "d. Suffix";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSuffix);
            this.groupBox1.Controls.Add(this.txtMiddleName);
            this.groupBox1.Controls.Add(this.txtLastName);
            this.groupBox1.Controls.Add(this.txtFirstName);
            this.groupBox1.Controls.Add(this.lblFirstName);
            this.groupBox1.Controls.Add(this.lblMiddleName);
            this.groupBox1.Controls.Add(this.lblLastName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(624, 56);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Name";
            // 
            // txtSuffix
            // 
            this.txtSuffix.AccessibleName = "AA1D";
            this.txtSuffix.Location = new System.Drawing.Point(563, 24);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(55, 20);
            this.txtSuffix.TabIndex = 7;
            this.txtSuffix.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbGender);
            this.groupBox2.Location = new System.Drawing.Point(632, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(120, 56);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Gender";
            // 
            // cmbGender
            // 
            this.cmbGender.AccessibleName = "AA2";
            this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.Location = new System.Drawing.Point(8, 24);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(104, 21);
            this.cmbGender.TabIndex = 0;
            this.cmbGender.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtpDOB);
            this.groupBox3.Location = new System.Drawing.Point(8, 96);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(136, 56);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Birthdate";
            // 
            // dtpDOB
            // 
            this.dtpDOB.AccessibleName = "AA3";
            this.dtpDOB.Location = new System.Drawing.Point(6, 24);
            this.dtpDOB.LowCalendar = 0;
            this.dtpDOB.MonthOnly = false;
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Size = new System.Drawing.Size(120, 24);
            this.dtpDOB.TabIndex = 0;
            this.dtpDOB.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbRaceEthnicity);
            this.groupBox4.Location = new System.Drawing.Point(144, 96);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 56);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "4. Race/Ethnicity";
            // 
            // cmbRaceEthnicity
            // 
            this.cmbRaceEthnicity.AccessibleName = "AA4";
            this.cmbRaceEthnicity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRaceEthnicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaceEthnicity.Location = new System.Drawing.Point(6, 24);
            this.cmbRaceEthnicity.Name = "cmbRaceEthnicity";
            this.cmbRaceEthnicity.Size = new System.Drawing.Size(184, 21);
            this.cmbRaceEthnicity.TabIndex = 0;
            this.cmbRaceEthnicity.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSSN);
            this.groupBox5.Controls.Add(this.txtMedicareNumber);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Location = new System.Drawing.Point(360, 96);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(392, 56);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "5. Social Security and Medicare Numbers";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "AA5A";
            this.txtSSN.Location = new System.Drawing.Point(55, 24);
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(144, 20);
            this.txtSSN.TabIndex = 1;
            this.txtSSN.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtMedicareNumber
            // 
            this.txtMedicareNumber.AccessibleName = "AA5B";
            this.txtMedicareNumber.Location = new System.Drawing.Point(277, 24);
            this.txtMedicareNumber.MaxLength = 12;
            this.txtMedicareNumber.Name = "txtMedicareNumber";
            this.txtMedicareNumber.Size = new System.Drawing.Size(107, 20);
            this.txtMedicareNumber.TabIndex = 3;
            this.txtMedicareNumber.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "b. Medicare";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "a. SSN";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtStateProviderNo);
            this.groupBox6.Controls.Add(this.txtFederalProviderNo);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(8, 152);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(408, 56);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "6. Facility Provider Number";
            // 
            // txtStateProviderNo
            // 
            this.txtStateProviderNo.AccessibleName = "AA6A";
            this.txtStateProviderNo.Location = new System.Drawing.Point(66, 22);
            this.txtStateProviderNo.MaxLength = 15;
            this.txtStateProviderNo.Name = "txtStateProviderNo";
            this.txtStateProviderNo.Size = new System.Drawing.Size(96, 20);
            this.txtStateProviderNo.TabIndex = 1;
            this.txtStateProviderNo.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtFederalProviderNo
            // 
            this.txtFederalProviderNo.AccessibleName = "AA6B";
            this.txtFederalProviderNo.Location = new System.Drawing.Point(252, 22);
            this.txtFederalProviderNo.MaxLength = 12;
            this.txtFederalProviderNo.Name = "txtFederalProviderNo";
            this.txtFederalProviderNo.Size = new System.Drawing.Size(112, 20);
            this.txtFederalProviderNo.TabIndex = 3;
            this.txtFederalProviderNo.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(192, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "b. Federal";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "a. State";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtMedicaidNumber);
            this.groupBox7.Location = new System.Drawing.Point(416, 152);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(336, 56);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "7. Medicaid Number";
            // 
            // txtMedicaidNumber
            // 
            this.txtMedicaidNumber.AccessibleName = "AA7";
            this.txtMedicaidNumber.Location = new System.Drawing.Point(20, 22);
            this.txtMedicaidNumber.MaxLength = 14;
            this.txtMedicaidNumber.Name = "txtMedicaidNumber";
            this.txtMedicaidNumber.Size = new System.Drawing.Size(112, 20);
            this.txtMedicaidNumber.TabIndex = 0;
            this.txtMedicaidNumber.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // Groupbox
            // 
            this.Groupbox.Controls.Add(this.cblPrimaryReason);
            this.Groupbox.Location = new System.Drawing.Point(8, 213);
            this.Groupbox.Name = "Groupbox";
            this.Groupbox.Size = new System.Drawing.Size(744, 275);
            this.Groupbox.TabIndex = 8;
            this.Groupbox.TabStop = false;
            this.Groupbox.Text = "8 a. Primary Reason for Assessment";
            // 
            // cblPrimaryReason
            // 
            this.cblPrimaryReason.AccessibleName = "AA8A";
            this.cblPrimaryReason.AutoScroll = true;
            this.cblPrimaryReason.BackColor = System.Drawing.SystemColors.Window;
            this.cblPrimaryReason.EnableInside = true;
            this.cblPrimaryReason.HasChanged = false;
            this.cblPrimaryReason.LabelSize = 3;
            this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.MultipleSelections;
            this.cblPrimaryReason.Location = new System.Drawing.Point(8, 19);
            this.cblPrimaryReason.Name = "cblPrimaryReason";
            this.cblPrimaryReason.Size = new System.Drawing.Size(728, 248);
            this.cblPrimaryReason.TabIndex = 0;
            this.cblPrimaryReason.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(672, 717);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(586, 717);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cblAssessmentType);
            this.groupBox8.Location = new System.Drawing.Point(8, 488);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(744, 224);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "8 b. Codes for Assessment";
            // 
            // cblAssessmentType
            // 
            this.cblAssessmentType.AccessibleName = "AA8B";
            this.cblAssessmentType.AutoScroll = true;
            this.cblAssessmentType.BackColor = System.Drawing.SystemColors.Window;
            this.cblAssessmentType.EnableInside = true;
            this.cblAssessmentType.HasChanged = false;
            this.cblAssessmentType.LabelSize = 3;
            this.cblAssessmentType.ListType = Velreto.Client.Common.CheckBoxListType.MultipleSelections;
            this.cblAssessmentType.Location = new System.Drawing.Point(8, 19);
            this.cblAssessmentType.Name = "cblAssessmentType";
            this.cblAssessmentType.Size = new System.Drawing.Size(728, 200);
            this.cblAssessmentType.TabIndex = 0;
            this.cblAssessmentType.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // lblMDSDate
            // 
            this.lblMDSDate.Location = new System.Drawing.Point(619, 12);
            this.lblMDSDate.Name = "lblMDSDate";
            this.lblMDSDate.Size = new System.Drawing.Size(88, 16);
            this.lblMDSDate.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(571, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "ARD:";
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDashboard.Icon = "graph_24";
            this.btnDashboard.Location = new System.Drawing.Point(718, 8);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(34, 33);
            this.btnDashboard.TabIndex = 33;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Visible = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // PanelQTabAA
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.lblMDSDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.Groupbox);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox7);
            this.Name = "PanelQTabAA";
            this.Size = new System.Drawing.Size(760, 760);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.Groupbox.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		
		/// <summary>
		/// Set panel read only.
		/// </summary>
		/// <param name="coll">Panel.</param>
		/// <param name="bFlag">The read only flag.</param>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// Walks the whole control tree recursively, so this also reaches fields nested inside
			// the group boxes.
			foreach(Control c in coll)
			{
				// Text boxes become read-only instead of disabled, and TabStop is turned off so
				// Tab skips them while locked.
				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				// Combo boxes are disabled, since a drop-down list has no read-only mode.
				if(c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				// The date picker switches modes through its own SetReadOnly method.
				if (c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				// Edit is enabled when read-only, while Save and Cancel are enabled only in edit
				// mode.
				if (c is Button)
				{
					//we don't want to change the state of this button
					if (((Button)c).Name == "btnDashboard") { continue; }

					//edit/save/cancel buttons work backwards from the other buttons.
					if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
					    c.Enabled = !bFlag;
					else
					    ((Button)c).Enabled = bFlag;
				}
				// Fields sit inside group boxes, so child collections are walked as well.
				SetReadOnly(c.Controls, bFlag);
			}

			// editmode mirrors the last flag passed in, and Cancel uses it to decide whether to
			// ask for confirmation.
			editmode = !bFlag;
            // The check box lists have EnableInside turned off after every call, whether entering
            // or leaving edit mode.
            cblAssessmentType.EnableInside = false;
            cblPrimaryReason.EnableInside = false;
		}

        /// <summary>
        /// Populate the user interface.
        /// </summary>
        private void PopulateUI()
        {
            // Reads the first AA row; Initialize, IsValid and Save all assume the service returned
            // at least one.
            DataRow row = ds.Tables["AA"].Rows[0];

            //set properties
            txtLastName.Text = row["AA1C"].ToString();
            // A null column becomes an empty string through ToString, so missing values show as
            // blank fields.
            txtFirstName.Text = row["AA1A"].ToString();
            txtMiddleName.Text = row["AA1B"].ToString();
            txtSuffix.Text = row["AA1D"].ToString();
            txtMedicareNumber.Text = row["AA5B"].ToString();
            txtMedicaidNumber.Text = row["AA7"].ToString();
            txtStateProviderNo.Text = row["AA6A"].ToString();
            txtFederalProviderNo.Text = row["AA6B"].ToString();
            // The all-dash SSN placeholder is shown as stored, while any other value goes through
            // SSN formatting.
            if (row["AA5A"].ToString() == "-----------")
            {
                txtSSN.Text = row["AA5A"].ToString();
            }
            else
            {
                // Any value other than the placeholder, including an empty one, goes through
                // TextSSN.
                txtSSN.Text = Velreto.Client.Common.Format.TextSSN(row["AA5A"].ToString());
            }
            //date
            try
            {
                // The stored date 1800-01-01 stands for the dash placeholder. A null or non-date
                // value makes the cast throw, so the picker stays blank from ClearUI.
                if ((DateTime)row["AA3"] == DateTime.Parse("01/01/1800"))
                {
                    dtpDOB.Text = "----------";
                }
                else
                {
                    // Example: a stored date of 5 March 1942 is shown as "03/05/1942".
                    dtpDOB.Text = ((DateTime)row["AA3"]).ToString("MM/dd/yyyy");
                }
            }
            catch { }

            //dropdown
            try
            {
                // A null or unknown code leaves the default selection from ClearUI.
                cmbGender.SelectedValue = (int)row["AA2"];
            }
            catch { }
            try
            {
                // Gender and race each have their own try block, so a failure setting one does not
                // stop the other from being set.
                cmbRaceEthnicity.SelectedValue = (int)row["AA4"];
            }
            catch { }

            //cblPrimaryReason
            cblPrimaryReason.SetChecked(row["xMDSPrimaryReasonID"].ToString(), true);
            //MDSAssessmentType
            cblAssessmentType.SetChecked(row["xMDSAssessmentTypeID"].ToString(), true);
        }

        /// <summary>
        /// Clear the user interface. (reset back to default)
        /// </summary>
        private void ClearUI()
        {
            // Every field is reset here, so a field PopulateUI cannot fill does not keep the
            // previous record's value.
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddleName.Text = "";
            txtSuffix.Text = "";
            txtMedicareNumber.Text = "";
            txtMedicaidNumber.Text = "";
            txtStateProviderNo.Text = "";
            txtFederalProviderNo.Text = "";
            txtSSN.Text = "";
            dtpDOB.Text = "";
            // Setting index 0 selects the first row of the bound table. In Initialize this runs
            // after the binding is set, and it throws if a combo has no items.
            cmbGender.SelectedIndex = 0;
            cmbRaceEthnicity.SelectedIndex = 0;
            cblPrimaryReason.ClearChecked();
            cblAssessmentType.ClearChecked();

            return;
        }

        /// <summary>
        /// Runs four independent checks: birthdate, SSN, Medicare and Medicaid. Each check first
        /// resets bEnable, then looks up its own MDSNA row, which when enabled lets that field's
        /// dash placeholder through. Failures add a line to strError and set bReturn to false, and
        /// nothing is written to ds.
        /// </summary>
        private bool IsValid()
        {
            bool bReturn = true;
            string strError = "";
            bool bEnable = false;

            // When this MDSNA row is enabled, the dash placeholder is accepted as a birthdate.
            // Otherwise a non-blank date must be valid and not in the future.
            DataRow row = ds.Tables["MDSNA"].Rows.Find(92);
            if (row != null && (int)row["Enable"] == 1)
            {
                if (dtpDOB.Text == "----------") bEnable = true;
            }
            // A blank birthdate passes; only a non-blank date that fails CheckValidDate or is in
            // the future is rejected.
            if (!bEnable && dtpDOB.Text.Trim().Length > 0)
            {
                if (!bEnable && (!dtpDOB.CheckValidDate() || dtpDOB.IsFuture()))
                {
                    bReturn = false;
                    strError += "Invalid Date of Birth\n";
                }
            }

            bEnable = false;
            // With this MDSNA row enabled, the dash placeholder is an accepted SSN. Without it,
            // the placeholder itself is rejected.
            row = ds.Tables["MDSNA"].Rows.Find(93);
            if (row != null && (int)row["Enable"] == 1)
            {
                if (txtSSN.Text == "-----------") bEnable = true;
            }
            // A blank SSN passes without being checked.
            if (!bEnable && txtSSN.Text.Trim().Length > 0)
            {
                if (!Velreto.Client.Common.Format.CheckSSN(txtSSN.Text.Trim()) || txtSSN.Text == "-----------")
                {
                    bReturn = false;
                    strError += "Invalid SSN\n";
                }
            }

            bEnable = false;
            row = ds.Tables["MDSNA"].Rows.Find(94);
            if (row != null && (int)row["Enable"] == 1)
            {
                if (txtMedicareNumber.Text == "------------") bEnable = true;
            }
            // Any dash in the Medicare number is rejected unless it is the accepted placeholder.
            if (!bEnable && txtMedicareNumber.Text.IndexOf("-") > -1)
            {
                // Example: "1234-5678" is rejected, while a number with no dashes passes
                // regardless of its length or characters.
                bReturn = false;
                strError += "Invalid Medicare Number\n";
            }

            bEnable = false;
            row = ds.Tables["MDSNA"].Rows.Find(95);
            if (row != null && (int)row["Enable"] == 1)
            {
                if (txtMedicaidNumber.Text == "--------------") bEnable = true;
            }
            // CheckMCDNum returns an error text, or an empty string when the number passes.
            // Numbers starting with "+" or "N" skip this check.
            string strNumCheck = Velreto.Client.Common.Format.CheckMCDNum(txtMedicaidNumber.Text.Trim());
            // Example: "N1234" passes even when CheckMCDNum returns an error. The prefix tests are
            // only reached after CheckMCDNum has returned a non-empty message.
            if (!bEnable && strNumCheck != "" && txtMedicaidNumber.Text.Trim().Substring(0,1) != "+" && txtMedicaidNumber.Text.Trim().Substring(0,1) != "N")
            {
                bReturn = false;
                strError += strNumCheck;
            }

            // All failures are gathered into one message rather than stopping at the first.
            if (!bReturn)
            {
				// Example: a bad birthdate and a bad SSN together show "Invalid Date of Birth" and
				// "Invalid SSN" on separate lines.
				MessageBox.Show(strError, "Error: MDS Section AA");
            }

			return bReturn;
        }
        #endregion

        #region Event Handlers
        /// <summary>
		/// event handler for btnEdit clicked event.
		/// </summary>
		/// <param name="sender">Object.</param>
		/// <param name="e">Event arguments.</param>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			//set read only to false. 
			SetReadOnly(this.Controls, false);
            ((TabPage)Parent).AutoScrollPosition = new System.Drawing.Point(0, 0);
			// Focus goes to the first name box, the first field in the form.
			txtFirstName.Focus();
            
			//Security
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly AA");
		}


		/// <summary>
		/// event handler for btnCancel clicked event
		/// </summary>
		/// <param name="sender">Object.</param>
		/// <param name="e">Event arguments.</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				// Confirmation is asked only in edit mode, and answering No keeps the edits.
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}

			// Reloading from the service throws away unsaved edits and returns the panel to
			// read-only.
			Initialize(MDSID);
            ((TabPage)Parent).AutoScrollPosition = new System.Drawing.Point(0, 0);
		}

		/// <summary>
		/// event handler for btnSave clicked event
		/// </summary>
		/// <param name="sender">Object.</param>
		/// <param name="e">Event arguments.</param>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//if the ui is valid, save changes and reinitialize the panel.
			if (IsValid())
			{
                // Writes into the same row that PopulateUI read. BeginEdit holds the changes as
                // proposed values until EndEdit commits them.
                DataRow row = ds.Tables["AA"].Rows[0];
                row.BeginEdit();

                //save
                row["AA1C"] = txtLastName.Text.Trim();
                // Text fields are trimmed before saving, so leading and trailing spaces are never
                // stored.
                row["AA1A"] = txtFirstName.Text.Trim();
                row["AA1B"] = txtMiddleName.Text.Trim();
                // The text is converted by the DataRow. If conversion fails, the dash placeholder
                // is saved as 1800-01-01, matching PopulateUI, and anything else is saved as null.
                try { row["AA3"] = dtpDOB.Text.Trim(); }
                catch 
                {
                    // Trimming here means a placeholder typed with surrounding spaces is still
                    // recognized.
                    if (dtpDOB.Text.Trim() == "----------") { row["AA3"] = DateTime.Parse("01/01/1800"); }
                    else { row["AA3"] = DBNull.Value; }
                }

                // This tests the text box. A normal SSN has its dashes removed, so "123-45-6789"
                // is saved as "123456789", while the placeholder is saved as typed.
                if (txtSSN.Text.Trim() != "-----------")
                {
                    row["AA5A"] = txtSSN.Text.Trim().Replace("-", "");
                }
                else
                {
                    row["AA5A"] = txtSSN.Text.Trim();
                }

                // Stores the ID of the selected item, because ValueMember is the ID column.
                row["AA2"] = cmbGender.SelectedValue;
                row["AA4"] = cmbRaceEthnicity.SelectedValue;
                row["AA1D"] = txtSuffix.Text.Trim();
                row["AA5B"] = txtMedicareNumber.Text.Trim();
                row["AA7"] = txtMedicaidNumber.Text.Trim();
                row["AA6A"] = txtStateProviderNo.Text.Trim();
                row["AA6B"] = txtFederalProviderNo.Text.Trim();

                row.EndEdit();

                // The service is called only when something actually changed, so an unchanged Save
                // does nothing.
                if (ds.HasChanges())
                {
                    // The whole data set is sent, including MDSNA and the copied lookup tables.
                    // The key from GenerateKey travels with it, as it does on load.
                    int iRecordAffected = wsMDS.SetMDSSectionAA(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Only a result of zero counts as success. Any other value leaves the edits on
                    // screen with an error.
                    if (iRecordAffected == 0)
                    {
                        // Reloading after a successful save returns the panel to read-only with
                        // the server's values.
                        Initialize(MDSID);
                        // TabVisited is called only after a successful save and reload.
                        TabVisited();
                    }
                    else
                    {
                        // On failure, Initialize is not called, so the panel stays in edit mode
                        // and the typed values remain on screen.
                        MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AA");
                    }
                }
			}
		}

        #endregion

        #region Event Handlers - Buttons
        private void btnDashboard_Click(object sender, EventArgs e)
        {
            // Passes 0, the same value used in the HasDashboards filter in Initialize, together
            // with the parent form's assessment reference date.
            MDSDashboardHelper.ShowMDSDashboard(0, pnlParentForm.AssessmentReferenceDate);
        }
        #endregion

        #region EventHandler Focus
        private void OnMDSFieldFocus(object sender, System.EventArgs e)
        {
            // Focusing any MDS field shows that field's previous answer.
            ShowPreviousAnswer(sender);
        }
        #endregion
    }
}
