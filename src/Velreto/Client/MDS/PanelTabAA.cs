/*
 * Shows and edits one assessment's section AA answers (name, gender, birth date, race, SSN,
 * Medicare and Medicaid numbers, provider numbers, primary reason and assessment codes) in a
 * Windows Forms tab. Initialize checks access, fetches the section DataSet from the web service
 * into ds, adds copies of cached reference tables, fills the controls through ClearUI then
 * PopulateUI, and locks the tab read-only. Edit unlocks the fields through SetReadOnly. Save runs
 * IsValid, writes every control back into the single AA row and sends the DataSet, then reloads by
 * calling Initialize again. Cancel also reloads through Initialize, so Initialize must tolerate
 * repeated calls on the same tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
    /// <summary>
    /// Summary description for PanelTabAA.
    /// </summary>
    public class PanelTabAA : MDSTabBase, iMDSTab
    {
        /// <summary>
        /// Each input's AccessibleName in InitializeComponent is the section column it shows, for
        /// example txtFirstName is AA1A and txtSSN is AA5A. PopulateUI and btnSave_Click read and
        /// write those same column names.
        /// </summary>
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.TextBox txtMiddleName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Velreto.Client.Common.CustomComboBox cmbRaceEthnicity;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtStateProviderNo;
        private System.Windows.Forms.TextBox txtFederalProviderNo;
        private System.Windows.Forms.GroupBox groupBox7;
        private Velreto.Client.Common.CheckBoxList cblPrimaryReason;
        private System.Windows.Forms.GroupBox Groupbox;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnEdit;
        /// <summary>
        /// The picker's Text holds one of three values: a MM/dd/yyyy date, ten dashes for a
        /// not-applicable birth date, or an empty string for no date.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
        private System.Windows.Forms.TextBox txtMedicaidNumber;
        private System.Windows.Forms.TextBox txtMedicareNumber;
        private System.Windows.Forms.TextBox txtSuffix;
        private Velreto.Client.Common.CustomComboBox cmbGender;
        private System.Windows.Forms.GroupBox groupBox8;
        private Velreto.Client.Common.CheckBoxList cblAssessmentType;
        /// <summary>
        /// Holds the AA, MDSNA and FacilityAttribute tables returned by the web service, plus the
        /// reference tables Initialize copies in. Each Initialize call assigns a new DataSet.
        /// PopulateUI, IsValid and btnSave_Click all read the current one.
        /// </summary>
        private DataSet ds;
        private Velreto.Client.Common.VelretoButton btnDashboard;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PanelTabAA()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Section codes this tab edits.
        /// </summary>
        public string[] MDSSections
        {
            // A new one-element array is built on every get, so a caller that changes the returned
            // array does not affect later reads.
            get { return new string[] { "AA" }; }
        }

        /// <summary>
        /// Name of the visited flag for this section. It is exposed read-only through VisitedName
        /// and has no setter in this class.
        /// </summary>
        private string visitedname = "VisitedAA";
        public string VisitedName
        {
            get { return visitedname; }
        }

        /// <summary>
        /// Returns false only when access is denied and the tab is hidden. Otherwise it returns
        /// true once the data is loaded, displayed and locked. Cancel and a successful Save both
        /// call it again, which fetches a fresh DataSet each time.
        /// </summary>
        public override bool Initialize(int pMDSID)
        {
            // The base call sets MDSID, which the web service call below uses.
            base.Initialize(pMDSID);

            // Set Page Security
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Full AA", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                // An access level above 2 hides the tab, and returning false stops the load before
                // any data is fetched.
                Visible = false;
                return false;
            }
            else
                Visible = true;

            // The dashboard button is shown only when EnableCareChart is 1; otherwise it stays
            // hidden, as set in InitializeComponent. It is enabled only when dashboards exist for
            // section ID 0, the same ID btnDashboard_Click passes.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
            {
                btnDashboard.Visible = true;
                List<int> xMDSSectionIDList = new List<int>();
                xMDSSectionIDList.Add(0);
                btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(xMDSSectionIDList);
            }            

            // Get MDS Section data
            ds = wsMDS.GetMDSSectionAA(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            DataTable dt;
            DataRow dr;

            //
            // Build race/ethnicity answer source
            //
            dt = ds.Tables["MDSNA"];
            // The primary key is required by Rows.Find, which IsValid also uses for its NA
            // lookups.
            dt.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };

            // Reference tables are copied into this section's DataSet so that rows added here,
            // such as the NA race option, do not change the cached table shared with other
            // screens.
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMedicareRace"].Copy());
            // When this NA row is enabled, a race option with ID -2 is added so the not-applicable
            // answer can be selected and saved.
            dr = ds.Tables["MDSNA"].Rows.Find(85);
            // Find returns null when MDSNA has no row 85, and then no NA race option is added.
            if (dr != null)
                if ((int)dr["Enable"] == 1)
                    ds.Tables["xMedicareRace"].Rows.Add(new object[] { -2, "NA", "" });

            // Gender values come from the client support cache rather than the MDS support set.
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());

            // These two tables supply the checkbox items. Their ID columns are the values
            // PopulateUI later matches through SetChecked.
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());

            // The answer lists and combo bindings are built only on the first call; later calls
            // from Cancel or Save refill values without adding duplicate checkbox items.
            if (cblPrimaryReason.Count == 0)
            {
                foreach (DataRow rowReason in ds.Tables["xMDSPrimaryReason"].Rows)
                {
                    // The reason row with ID -1 and the assessment type with ID 0 are left out of
                    // the checkbox lists.
                    if ((int)rowReason["xMDSPrimaryReasonID"] != -1)
                    {
                        // The item value is the ID as text, for example "3" for a reason with ID
                        // 3. This is the same form PopulateUI passes to SetChecked, so the stored
                        // answer can be found again.
                        cblPrimaryReason.AddItem(rowReason["Description"].ToString(), false, false, rowReason["xMDSPrimaryReasonID"].ToString(), "");
                    }                    
                }

                foreach (DataRow rowType in ds.Tables["xMDSAssessmentType"].Rows)
                {
                    if ((int)rowType["xMDSAssessmentTypeID"] != 0)
                    {
                        cblAssessmentType.AddItem(rowType["Description"].ToString(), false, false, rowType["xMDSAssessmentTypeID"].ToString(), "");
                    }
                }

                // ValueMember and DisplayMember are set before DataSource, so SelectedValue yields
                // xGenderID as soon as the combo is bound.
                cmbGender.ValueMember = "xGenderID";
                cmbGender.DisplayMember = "Description";
                cmbGender.DataSource = ds.Tables["xGender"];

                cmbRaceEthnicity.ValueMember = "xMedicareRaceID";
                cmbRaceEthnicity.DisplayMember = "Description";
                cmbRaceEthnicity.DataSource = ds.Tables["xMedicareRace"];
            }

            // The UI is cleared before populating so that fields whose cast fails in PopulateUI
            // keep the cleared value instead of the one from a previous load.
            ClearUI();
            PopulateUI();
            // The tab always opens read-only; editing starts through btnEdit_Click.
            SetReadOnly(Controls, true);

            // reset scroll position
            cblAssessmentType.AutoScrollPosition = new Point(0, 0);
            cblPrimaryReason.AutoScrollPosition = new Point(0, 0);
            ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);

            //only enable edit button if it is not submitted
            if (ds.Tables["AA"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
            {
                // Edit stays disabled when a submission date exists, when AT2 is 2, or when the
                // status is 3 and the facility has locking enabled. These checks run after
                // SetReadOnly, which would otherwise enable the button.
                btnEdit.Enabled = false;
            }

            // AT2 -- if 2, disable edit button
            if (ds.Tables["AA"].Rows[0]["AT2"] != System.DBNull.Value && (int)ds.Tables["AA"].Rows[0]["AT2"] == 2)
                btnEdit.Enabled = false;
            
            // disable edit if MDS is already submitted and locking is enabled
            if (ds.Tables["AA"].Rows[0]["SubmissionStatus"] != System.DBNull.Value &&
                (int)ds.Tables["AA"].Rows[0]["SubmissionStatus"] == 3 &&
                (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
            {
                btnEdit.Enabled = false;
            }

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Full AA");

            // Reaching this point means the data is loaded, the tab is visible and the Edit button
            // state reflects the submission and locking checks.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released, and only when disposing is true.
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.lblLastName.Location = new System.Drawing.Point(296, 27);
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
            this.txtFirstName.Size = new System.Drawing.Size(120, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // txtLastName
            // 
            this.txtLastName.AccessibleName = "AA1C";
            this.txtLastName.Location = new System.Drawing.Point(341, 24);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(136, 20);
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
            this.lblMiddleName.Location = new System.Drawing.Point(184, 27);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(63, 13);
            this.lblMiddleName.TabIndex = 2;
            this.lblMiddleName.Text = "b. Mid Initial";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "AA1B";
            this.txtMiddleName.Location = new System.Drawing.Point(253, 24);
            this.txtMiddleName.MaxLength = 1;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(32, 20);
            this.txtMiddleName.TabIndex = 3;
            this.txtMiddleName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(488, 27);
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
            this.groupBox1.Size = new System.Drawing.Size(608, 56);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Name";
            // 
            // txtSuffix
            // 
            this.txtSuffix.AccessibleName = "AA1D";
            this.txtSuffix.Location = new System.Drawing.Point(539, 24);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(56, 20);
            this.txtSuffix.TabIndex = 7;
            this.txtSuffix.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbGender);
            this.groupBox2.Location = new System.Drawing.Point(616, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(136, 56);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Gender";
            // 
            // cmbGender
            // 
            this.cmbGender.AccessibleName = "AA2";
            this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.Location = new System.Drawing.Point(6, 24);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(112, 21);
            this.cmbGender.TabIndex = 0;
            this.cmbGender.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtpDOB);
            this.groupBox3.Location = new System.Drawing.Point(8, 96);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(144, 56);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Birthdate";
            // 
            // dtpDOB
            // 
            this.dtpDOB.AccessibleName = "AA3";
            this.dtpDOB.Location = new System.Drawing.Point(8, 24);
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
            this.groupBox4.Location = new System.Drawing.Point(152, 96);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(208, 56);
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
            this.cmbRaceEthnicity.Size = new System.Drawing.Size(192, 21);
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
            this.txtMedicareNumber.Location = new System.Drawing.Point(269, 24);
            this.txtMedicareNumber.MaxLength = 12;
            this.txtMedicareNumber.Name = "txtMedicareNumber";
            this.txtMedicareNumber.Size = new System.Drawing.Size(112, 20);
            this.txtMedicareNumber.TabIndex = 3;
            this.txtMedicareNumber.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 27);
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
            this.txtMedicaidNumber.Location = new System.Drawing.Point(13, 22);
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
            this.Groupbox.Size = new System.Drawing.Size(744, 283);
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
            this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.SingleReason;
            this.cblPrimaryReason.Location = new System.Drawing.Point(8, 19);
            this.cblPrimaryReason.Name = "cblPrimaryReason";
            this.cblPrimaryReason.Size = new System.Drawing.Size(728, 256);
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
            this.btnCancel.Location = new System.Drawing.Point(672, 748);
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
            this.btnSave.Location = new System.Drawing.Point(586, 748);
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
            this.groupBox8.Location = new System.Drawing.Point(8, 496);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(744, 248);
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
            this.cblAssessmentType.ListType = Velreto.Client.Common.CheckBoxListType.SingleReason;
            this.cblAssessmentType.Location = new System.Drawing.Point(8, 19);
            this.cblAssessmentType.Name = "cblAssessmentType";
            this.cblAssessmentType.Size = new System.Drawing.Size(728, 224);
            this.cblAssessmentType.TabIndex = 0;
            this.cblAssessmentType.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
            // PanelTabAA
            // 
            this.Controls.Add(this.btnDashboard);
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
            this.Name = "PanelTabAA";
            this.Size = new System.Drawing.Size(760, 791);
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
        #endregion

        /// <summary>
        /// Walks the given controls recursively. bFlag true makes them read-only, and false makes
        /// them editable. Text boxes and date pickers also leave the tab order while read-only, so
        /// Tab skips them.
        /// </summary>
        private void SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
        {
            foreach (Control ctl in coll)
            {
                if (ctl is TextBox)
                {
                    ((TextBox)ctl).ReadOnly = bFlag;
                    ((TextBox)ctl).TabStop  = !bFlag;
                }
                // The combos are disabled instead of being made read-only, which also keeps them
                // out of the tab order while locked.
                if (ctl is CustomComboBox)
                    ((CustomComboBox)ctl).Enabled = !bFlag;

                if (ctl is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
                    ctl.TabStop = !bFlag;
                }

                if (ctl is Button)
                {
                    // The dashboard button keeps the enabled state set in Initialize and is not
                    // affected by edit mode.
                    if (((Button)ctl).Name == "btnDashboard")
                        continue;

                    // Save and Cancel follow edit mode, while every other button, including Edit,
                    // gets the opposite state, so Edit is enabled only while read-only. Initialize
                    // disables Edit again afterwards for submitted or locked assessments.
                    if (ctl.Name == "btnSave" || ctl.Name == "btnCancel")
                        ctl.Enabled = !bFlag;
                    else
                        ((Button)ctl).Enabled = bFlag;
                }

                // Recursion reaches controls nested inside the group boxes, which hold all the
                // input fields.
                SetReadOnly(ctl.Controls, bFlag);
            }
            // editmode is true only while the fields are writable; btnCancel_Click asks before
            // discarding changes only in that state.
            editmode = !bFlag;
            // These run after the loop and on every call, so the checkbox lists get EnableInside
            // false in both read-only and edit mode.
            cblAssessmentType.EnableInside = false;
            cblPrimaryReason.EnableInside = false;
        }

        /// <summary>
        /// Copies the single section row into the controls. Text fields use ToString, so a DBNull
        /// column shows as an empty box rather than throwing.
        /// </summary>
        private void PopulateUI()
        {
            // The section data is expected to hold exactly one row for this assessment, which both
            // display and save use.
            DataRow dr = ds.Tables["AA"].Rows[0];

            // Display fields
            txtLastName.Text = dr["AA1C"].ToString();
            txtFirstName.Text = dr["AA1A"].ToString();
            txtMiddleName.Text = dr["AA1B"].ToString();
            txtSuffix.Text = dr["AA1D"].ToString();

            txtMedicareNumber.Text = dr["AA5B"].ToString();
            txtMedicaidNumber.Text = dr["AA7"].ToString();
            txtStateProviderNo.Text = dr["AA6A"].ToString();
            txtFederalProviderNo.Text = dr["AA6B"].ToString();

            //check to see if not applicable for request for this MDS
            if (dr["AA5A"].ToString() == "-----------")
                txtSSN.Text = dr["AA5A"].ToString();
            else
                txtSSN.Text = Format.TextSSN(dr["AA5A"].ToString());

            // date of birth
            try
            {
                // The value 01/01/1800 is the stored marker for a not-applicable birth date; it is
                // shown as dashes, and btnSave_Click writes it back when the picker holds dashes.
                // A DBNull birth date fails the cast and the catch leaves the picker blank.
                if ((DateTime)dr["AA3"] == DateTime.Parse("01/01/1800"))
                    dtpDOB.Text = "----------";
                else
                    dtpDOB.Text = ((DateTime)dr["AA3"]).ToString("MM/dd/yyyy");
            }
            catch { }

            // drop down fields
            try { cmbGender.SelectedValue = (int)dr["AA2"]; } catch { }
            // The casts throw on DBNull, and the empty catch keeps the combo at the first item
            // chosen in ClearUI.
            try { cmbRaceEthnicity.SelectedValue = (int)dr["AA4"]; } catch { }

            // check box list fields

            cblPrimaryReason.SetChecked(dr["xMDSPrimaryReasonID"].ToString(), true);

            // ClearUI unchecked both lists first, so after these two calls only the stored answer
            // is checked in each list. The ID text is matched against the item values added in
            // Initialize.
            cblAssessmentType.SetChecked(dr["xMDSAssessmentTypeID"].ToString(), true);
        }

        /// <summary>
        /// Resets every field to blank and both combos to their first item. SelectedIndex 0 needs
        /// bound, non-empty combos, and the first Initialize call binds them before it calls
        /// ClearUI.
        /// </summary>
        private void ClearUI()
        {
            // Clear display fields
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddleName.Text = "";
            txtSuffix.Text = "";
            txtMedicareNumber.Text = "";
            txtMedicaidNumber.Text = "";
            txtStateProviderNo.Text = "";
            txtFederalProviderNo.Text = "";
            txtSSN.Text = "";

            // clear date
            dtpDOB.Text = "";

            // clear drop downs
            cmbGender.SelectedIndex = 0;
            cmbRaceEthnicity.SelectedIndex = 0;
            
            // Clear checkbox lists
            cblPrimaryReason.ClearChecked();
            cblAssessmentType.ClearChecked();
        }

        /// <summary>
        /// Checks the birth date, SSN, Medicare number and Medicaid number in turn. Every failure
        /// is gathered into one message so all problems are reported together. Returns false if any
        /// check fails. Each check resets NA and looks up its own MDSNA row (92, 93, 94, 95) to
        /// decide whether the field's dashed not-applicable value is allowed.
        /// </summary>
        private bool IsValid()
        {
            bool blnRes = true;
            string sErrorMessage = "";
            bool NA = false;

            //
            // check date of birth
            //
            DataRow drNA = ds.Tables["MDSNA"].Rows.Find(92); // DOB
            // When row 92 is enabled, the ten-dash picker text marks the birth date not
            // applicable, and the date checks below are skipped.
            if (drNA != null)
                if ((int)drNA["Enable"] == 1)
                    if (dtpDOB.Text == "----------")
                        NA = true;

            // An empty birth date is not checked, so it passes validation.
            if (!NA && dtpDOB.Text.Trim().Length > 0)
                if (!NA && (dtpDOB.CheckValidDate() == false || dtpDOB.IsFuture()))
                {
                    blnRes = false;
                    sErrorMessage += "Invalid Date of Birth\n";
                }

            //
            // check SSN
            //
            NA = false;
            drNA = ds.Tables["MDSNA"].Rows.Find(93); // SSN
            if (drNA != null)
                if ((int)drNA["Enable"] == 1)
                    if (txtSSN.Text == "-----------")
                        NA = true;

            // The dashed SSN is accepted only through the NA flag above; without an enabled NA row
            // 93 it is reported as invalid.
            if (!NA && txtSSN.Text.Trim().Length > 0)
                if (Format.CheckSSN(txtSSN.Text.Trim()) == false || txtSSN.Text == "-----------")
                {
                    blnRes = false;
                    sErrorMessage += "Invalid SSN\n";
                }

            //
            //  check medicare number
            //
            NA = false;
            // The Medicare not-applicable value is twelve dashes, which fills the box's MaxLength
            // of 12. The SSN uses eleven, matching its MaxLength of 11.
            drNA = ds.Tables["MDSNA"].Rows.Find(94); // MCA
            if (drNA != null)
                if ((int)drNA["Enable"] == 1)
                    if (txtMedicareNumber.Text == "------------")
                        NA = true;

            // Any dash in the Medicare number fails validation unless the NA row 94 is enabled and
            // the field is exactly the twelve-dash not-applicable value.
            if (!NA && txtMedicareNumber.Text.IndexOf("-") > -1)
            {
                blnRes = false;
                sErrorMessage += "Invalid Medicare Number\n";
            }

            //
            // check medicaid number
            //
            NA = false;
            // The Medicaid not-applicable value is fourteen dashes, the full MaxLength of that
            // box.
            drNA = ds.Tables["MDSNA"].Rows.Find(95); // MCD
            if (drNA != null)
                if ((int)drNA["Enable"] == 1)
                    if (txtMedicaidNumber.Text == "--------------")
                        NA = true;

            // A non-empty string from CheckMCDNum is treated as the error text and appended as-is
            // to the message.
            String ErMsg = Format.CheckMCDNum(txtMedicaidNumber.Text.Trim());
            // An error from the Medicaid check is ignored when the number is marked not applicable
            // or when its first character is "+" or "N".
            if (!NA && ErMsg != "" && txtMedicaidNumber.Text.Trim().Substring(0,1) != "+" && txtMedicaidNumber.Text.Trim().Substring(0,1) !="N")
            {
                blnRes = false;
                sErrorMessage += ErMsg;
            }

            // One message box lists every failed check. For example, when the SSN and Medicare
            // checks both fail, it shows "Invalid SSN" and "Invalid Medicare Number" on separate
            // lines.
            if (!blnRes)
                MessageBox.Show(sErrorMessage, "Error: MDS Section AA");

            return blnRes;
        }

        #region Button Handlers

        /// <summary>
        /// Switches to edit mode. SetReadOnly with false makes the fields writable, enables Save
        /// and Cancel, disables Edit and sets editmode.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Panel security is applied again after unlocking so that fields the user may not edit
            // stay locked.
            SetReadOnly(Controls, false);
            ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
            // Focus goes to the first name box, which is the first input of item 1.
            txtFirstName.Focus();
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS Full AA");
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // In read-only mode the tab reloads at once; the question is asked only while editing.
            if (editmode)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }
            // Reloading from the server discards unsaved edits and returns to read-only mode.
            Initialize(MDSID);
            ((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Nothing is written unless IsValid passes. After a failed check the tab stays in edit
        /// mode with the user's entries left as typed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (IsValid())
            {
                DataRow dr = ds.Tables["AA"].Rows[0];
                // BeginEdit defers the row's change events until EndEdit, so the assignments below
                // apply as one edit.
                dr.BeginEdit();
                dr["AA1C"] = txtLastName.Text.Trim();
                dr["AA1A"] = txtFirstName.Text.Trim();
                dr["AA1B"] = txtMiddleName.Text.Trim();

                // date fields
                try
                {
                    // Assigning the picker text to the date column converts it, so a blank or
                    // dashed value throws and falls to the catch, which stores the placeholder
                    // date for a dashed value and DBNull otherwise.
                    dr["AA3"] = dtpDOB.Text.Trim();
                }
                catch
                {
                    if (dtpDOB.Text.Trim() == "----------")				
                        dr["AA3"] = System.DateTime.Parse("01/01/1800");
                    else
                        dr["AA3"] = System.DBNull.Value;
                }

                // The dashes are kept only when the entered value is the dashed not-applicable value;
                // otherwise separators are stripped, so the formatted 11-character display is saved as
                // digits only.
                if (txtSSN.Text.Trim() != "-----------")
                    dr["AA5A"] = txtSSN.Text.Trim().Replace("-", "");
                else
                    dr["AA5A"] = txtSSN.Text.Trim();

                // drop down fields
                dr["AA2"] = cmbGender.SelectedValue;
                // Race saves the xMedicareRaceID value, which is -2 when the NA option added in
                // Initialize is selected.
                dr["AA4"] = cmbRaceEthnicity.SelectedValue;
                dr["AA1D"] = txtSuffix.Text.Trim();
                
                // These number fields are saved as trimmed text, with dashes kept. The SSN above
                // is the only field that has its separators stripped.
                dr["AA5B"] = txtMedicareNumber.Text.Trim();
                dr["AA7"] = txtMedicaidNumber.Text.Trim();
                dr["AA6A"] = txtStateProviderNo.Text.Trim();
                dr["AA6B"] = txtFederalProviderNo.Text.Trim();

                dr.EndEdit();

                // The web service is called only when a field actually differs from the loaded
                // values.
                if (ds.HasChanges())
                {
                    // The whole DataSet is sent, including the copied reference tables. A result
                    // of 0 counts as success. Any other value shows a generic error and leaves the
                    // tab in edit mode, with the edited values still in the row.
                    int Results = wsMDS.SetMDSSectionAA(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    
                    if (Results == 0)
                    {
                        // On success the tab reloads from the server, which also returns it to
                        // read-only mode.
                        Initialize(MDSID);

                        // Refresh the color
                        TabVisited();
                    }
                    else
                        MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AA");
                }
            } // End VALID
        }
       
        /// <summary>
        /// Opens the dashboard for section ID 0, the same ID checked in Initialize, using the
        /// parent form's assessment reference date.
        /// </summary>
        private void btnDashboard_Click(object sender, EventArgs e)
        {
            MDSDashboardHelper.ShowMDSDashboard(0, this.pnlParentForm.AssessmentReferenceDate);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared by every input field so the previous assessment's answer is shown for the field
        /// that gets focus.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            // The sender is the focused control. Its AccessibleName, set in InitializeComponent,
            // holds its item code, such as AA5A for the SSN box.
            ShowPreviousAnswer(sender);
        }
        
        #endregion
    }
}
