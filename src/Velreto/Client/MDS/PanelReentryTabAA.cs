/*
 * Loads one reentry assessment's identification fields from a web service, shows them read-only,
 * and lets an authorised user edit, validate and save them back. Initialize checks access, fetches
 * a fresh DataSet into ds and copies cached lookup tables into it. On the first call only, it
 * binds the lists and combos, then clears, populates and locks the controls and disables Edit
 * according to the submission state. Edit unlocks the controls. Save runs IsValid, writes the
 * controls into the single MDS row, sends the DataSet when it has changes and calls Initialize
 * again on success. Cancel calls Initialize again. Dash strings and the 01/01/1800 date act as
 * not-applicable markers that PopulateUI, IsValid and btnSave_Click must agree on.
 */
namespace Velreto.Client.MDS
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Velreto.Client.Common;
using Velreto.Client.Dashboard;

	/// <summary>
	/// MDSID, wsMDS, editmode, TabVisited and pnlParentForm are not declared in this class, so they
	/// come from MDSTabBase. MDSSections and VisitedName supply the iMDSTab members.
	/// </summary>
	public class PanelReentryTabAA : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.Label lblLastName;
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
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
		private System.Windows.Forms.TextBox txtMedicaidNumber;
		private System.Windows.Forms.TextBox txtMedicareNumber;
		private System.Windows.Forms.TextBox txtSuffix;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		/// <summary>
		/// Holds the single MDS row together with the MDSNA and FacilityAttribute tables and the
		/// copied lookup tables. Every Initialize replaces it, so the other methods always read the
		/// latest load.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.GroupBox grpA;
		private System.Windows.Forms.GroupBox groupBox8;
		public Velreto.Client.Common.DateTimePickerCustom dtpReentry;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox txtMedicalRecord;
		private System.Windows.Forms.GroupBox grp4B;
		private Velreto.Client.Common.CustomComboBox cmbA4B;
		private System.Windows.Forms.GroupBox grpAA;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.GroupBox grpW;
		private System.Windows.Forms.GroupBox grpW1;
		private System.Windows.Forms.TextBox txtW1;
		private System.Windows.Forms.Label label27;
		private Velreto.Client.Common.VelretoButton btnDashboard;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// VisitedName returns this fixed value, and nothing in this class changes it.
		/// </summary>
		private string visitedname = "VisitedAA";
		public PanelReentryTabAA()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public string[] MDSSections
		{
			get
			{
				// A new empty array is returned on each read, so this tab reports no sections.
				return new string[] { };
			}
		}

		public string VisitedName
		{
			get
			{
				return visitedname;
			}
		}

		/// <summary>
		/// Initialize is called when the tab is shown, by Cancel and after a successful Save. Each
		/// call refetches data and leaves the panel read-only, so unsaved edits are lost.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);
			// Access levels above 2 hide the tab and stop loading before any data is fetched.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Reentry AA", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;

			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
			{
				btnDashboard.Visible = true;
				System.Collections.Generic.List<int> pages = new System.Collections.Generic.List<int>();
				// These page numbers match the ones btnDashboard_Click sends, so the button is
				// enabled only when the visible sections have dashboards.
				if (grpAA.Visible) pages.Add(0);
				if (grpA.Visible) pages.Add(3);
				if (grpW.Visible) pages.Add(25);

				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(pages);
			}
			// The primary key set on MDSNA just after this fetch lets Rows.Find look rows up by ID
			// here and in IsValid. Without a key, DataRowCollection.Find throws.
			ds = wsMDS.GetMDSReentrySectionAA(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			//Add the Race constraint table
			ds.Tables["MDSNA"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMedicareRace"].Copy());
			// When MDSNA row 85 is enabled, a race option with ID -2 and text "NA" is added to
			// this tab's copy of the race table. The cached table stays unchanged because only the
			// copy is modified.
			System.Data.DataRow nacheck = ds.Tables["MDSNA"].Rows.Find(new object[] { 85 });
			// The Enable column is cast straight to int, so a null Enable value on row 85 would
			// throw here.
			if (nacheck != null && (int)nacheck["Enable"] == 1)
			{
				ds.Tables["xMedicareRace"].Rows.Add(new object[] { -2, "NA", "" });
			}
			// A DataTable can belong to only one DataSet, so each cached table is copied before it
			// is added. Adding the cached table itself would throw and would also tie it to this
			// panel.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());
			// The lists and combo data sources are bound only on the first Initialize. Later calls
			// from Cancel or Save reuse those bindings, but ds is replaced each time, so the
			// combos stay bound to the first DataSet's tables.
			if (this.cblPrimaryReason.Count == 0)
			{
				foreach (DataRow dr in ds.Tables["xMDSPrimaryReason"].Rows)
				{
					// Only primary reason 9 is offered on this tab.
					if ((int)dr["xMDSPrimaryReasonID"] == 9)
					{
						cblPrimaryReason.AddItem(dr["Description"].ToString(), false, false, dr["xMDSPrimaryReasonID"].ToString(), "");
					}
				}
				this.cmbGender.ValueMember = "xGenderID";
				this.cmbGender.DisplayMember = "Description";
				this.cmbGender.DataSource = ds.Tables["xGender"];
				this.cmbRaceEthnicity.ValueMember = "xMedicareRaceID";
				this.cmbRaceEthnicity.DisplayMember = "Description";
				this.cmbRaceEthnicity.DataSource = ds.Tables["xMedicareRace"];

				// This table is built in code and never added to ds. It is therefore not replaced
				// when Initialize runs again, and cmbA4B keeps its list across reloads.
				DataTable dt = new DataTable("x4B");
				dt.Columns.Add("x4BID", typeof(int));
				dt.Columns.Add("Description", typeof(string));
				// The -1 row gives "Admitted From" a blank first entry. ClearUI selects it by
				// index 0, and a save with nothing picked stores -1 in A4B.
				dt.Rows.Add(new object[] { -1, "" });
				dt.Rows.Add(new object[] { 1, "Private home/apt. with no home health services" });
				dt.Rows.Add(new object[] { 2, "Private hom/apt. with home health services" });
				dt.Rows.Add(new object[] { 3, "Board and care/assisted living/group home" });
				dt.Rows.Add(new object[] { 4, "Nursing home" });
				dt.Rows.Add(new object[] { 5, "Acute care hospital" });
				dt.Rows.Add(new object[] { 6, "Psychiatric hospital, MR/DD facility" });
				dt.Rows.Add(new object[] { 7, "Rehabilitation hospital" });
				dt.Rows.Add(new object[] { 8, "Other" });

				this.cmbA4B.ValueMember = "x4BID";
				this.cmbA4B.DisplayMember = "Description";
				this.cmbA4B.DataSource = dt;
			}
			// ClearUI must come before PopulateUI so that fields whose stored value fails to parse
			// keep their cleared state rather than values from an earlier load.
			ClearUI();
			PopulateUI();
			// Locking runs after PopulateUI, so values are filled in while the controls are still
			// enabled. It also resets Save and Cancel to disabled.
			SetReadOnly(this.Controls, true);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
			// Editing stays disabled once the assessment has a submission date, when AT2 is 2, or
			// when status 3 is combined with facility locking.
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
			{
				btnEdit.Enabled = false;
			}
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
			{
				btnEdit.Enabled = false;
			}
			//Check SubmissionStatus and Facility Attribute
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
			{
				btnEdit.Enabled = false;
			}
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Reentry AA");
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code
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
			this.grpA = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.dtpReentry = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.txtMedicalRecord = new System.Windows.Forms.TextBox();
			this.grp4B = new System.Windows.Forms.GroupBox();
			this.cmbA4B = new Velreto.Client.Common.CustomComboBox();
			this.grpAA = new System.Windows.Forms.GroupBox();
			this.grpW = new System.Windows.Forms.GroupBox();
			this.grpW1 = new System.Windows.Forms.GroupBox();
			this.txtW1 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.btnDashboard = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.Groupbox.SuspendLayout();
			this.grpA.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.grp4B.SuspendLayout();
			this.grpAA.SuspendLayout();
			this.grpW.SuspendLayout();
			this.grpW1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(264, 27);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(48, 20);
			this.lblLastName.TabIndex = 4;
			this.lblLastName.Text = "c. Last";
			// 
			// txtFirstName
			// 
			this.txtFirstName.AccessibleName = "AA1A";
			this.txtFirstName.Location = new System.Drawing.Point(56, 27);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(96, 20);
			this.txtFirstName.TabIndex = 1;
			// 
			// txtLastName
			// 
			this.txtLastName.AccessibleName = "AA1C";
			this.txtLastName.Location = new System.Drawing.Point(312, 27);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(88, 20);
			this.txtLastName.TabIndex = 5;
			// 
			// lblFirstName
			// 
			this.lblFirstName.Location = new System.Drawing.Point(8, 27);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(48, 20);
			this.lblFirstName.TabIndex = 0;
			this.lblFirstName.Text = "a. First";
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.Location = new System.Drawing.Point(160, 27);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(72, 20);
			this.lblMiddleName.TabIndex = 2;
			this.lblMiddleName.Text = "b. Mid Initial";
			// 
			// txtMiddleName
			// 
			this.txtMiddleName.AccessibleName = "AA1B";
			this.txtMiddleName.Location = new System.Drawing.Point(227, 27);
			this.txtMiddleName.MaxLength = 1;
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Size = new System.Drawing.Size(32, 20);
			this.txtMiddleName.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(404, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 20);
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
			this.groupBox1.Location = new System.Drawing.Point(8, 19);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1. Name";
			// 
			// txtSuffix
			// 
			this.txtSuffix.AccessibleName = "AA1D";
			this.txtSuffix.Location = new System.Drawing.Point(452, 27);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(56, 20);
			this.txtSuffix.TabIndex = 7;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbGender);
			this.groupBox2.Location = new System.Drawing.Point(520, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(88, 56);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "2. Gender";
			// 
			// cmbGender
			// 
			this.cmbGender.AccessibleName = "AA2";
			this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGender.Location = new System.Drawing.Point(8, 27);
			this.cmbGender.Name = "cmbGender";
			this.cmbGender.Size = new System.Drawing.Size(72, 21);
			this.cmbGender.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dtpDOB);
			this.groupBox3.Location = new System.Drawing.Point(608, 19);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(120, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "3. Birthdate";
			// 
			// dtpDOB
			// 
			this.dtpDOB.AccessibleName = "AA3";
			this.dtpDOB.Location = new System.Drawing.Point(8, 27);
			this.dtpDOB.LowCalendar = 0;
			this.dtpDOB.MonthOnly = false;
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(104, 24);
			this.dtpDOB.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbRaceEthnicity);
			this.groupBox4.Location = new System.Drawing.Point(8, 75);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(272, 56);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "4. Race/Ethnicity";
			// 
			// cmbRaceEthnicity
			// 
			this.cmbRaceEthnicity.AccessibleName = "AA4";
			this.cmbRaceEthnicity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRaceEthnicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRaceEthnicity.Location = new System.Drawing.Point(8, 24);
			this.cmbRaceEthnicity.Name = "cmbRaceEthnicity";
			this.cmbRaceEthnicity.Size = new System.Drawing.Size(256, 21);
			this.cmbRaceEthnicity.TabIndex = 0;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txtSSN);
			this.groupBox5.Controls.Add(this.txtMedicareNumber);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Location = new System.Drawing.Point(280, 75);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(448, 56);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "5. Social Security and Medicare Numbers";
			// 
			// txtSSN
			// 
			this.txtSSN.AccessibleName = "AA5A";
			this.txtSSN.Location = new System.Drawing.Point(72, 24);
			this.txtSSN.MaxLength = 11;
			this.txtSSN.Name = "txtSSN";
			this.txtSSN.Size = new System.Drawing.Size(144, 20);
			this.txtSSN.TabIndex = 1;
			// 
			// txtMedicareNumber
			// 
			this.txtMedicareNumber.AccessibleName = "AA5B";
			this.txtMedicareNumber.Location = new System.Drawing.Point(320, 24);
			this.txtMedicareNumber.MaxLength = 12;
			this.txtMedicareNumber.Name = "txtMedicareNumber";
			this.txtMedicareNumber.Size = new System.Drawing.Size(112, 20);
			this.txtMedicareNumber.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(248, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "b. Medicare";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "a. SSN";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.txtStateProviderNo);
			this.groupBox6.Controls.Add(this.txtFederalProviderNo);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.label5);
			this.groupBox6.Location = new System.Drawing.Point(8, 131);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(408, 56);
			this.groupBox6.TabIndex = 5;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "6. Facility Provider Number";
			// 
			// txtStateProviderNo
			// 
			this.txtStateProviderNo.AccessibleName = "AA6A";
			this.txtStateProviderNo.Location = new System.Drawing.Point(72, 25);
			this.txtStateProviderNo.MaxLength = 15;
			this.txtStateProviderNo.Name = "txtStateProviderNo";
			this.txtStateProviderNo.Size = new System.Drawing.Size(96, 20);
			this.txtStateProviderNo.TabIndex = 1;
			// 
			// txtFederalProviderNo
			// 
			this.txtFederalProviderNo.AccessibleName = "AA6B";
			this.txtFederalProviderNo.Location = new System.Drawing.Point(256, 25);
			this.txtFederalProviderNo.MaxLength = 12;
			this.txtFederalProviderNo.Name = "txtFederalProviderNo";
			this.txtFederalProviderNo.Size = new System.Drawing.Size(112, 20);
			this.txtFederalProviderNo.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(192, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 20);
			this.label4.TabIndex = 2;
			this.label4.Text = "b. Federal";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "a. State";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.txtMedicaidNumber);
			this.groupBox7.Location = new System.Drawing.Point(408, 131);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(320, 56);
			this.groupBox7.TabIndex = 6;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "7. Medicaid Number";
			// 
			// txtMedicaidNumber
			// 
			this.txtMedicaidNumber.AccessibleName = "AA7";
			this.txtMedicaidNumber.Location = new System.Drawing.Point(24, 25);
			this.txtMedicaidNumber.MaxLength = 14;
			this.txtMedicaidNumber.Name = "txtMedicaidNumber";
			this.txtMedicaidNumber.Size = new System.Drawing.Size(112, 20);
			this.txtMedicaidNumber.TabIndex = 0;
			// 
			// Groupbox
			// 
			this.Groupbox.Controls.Add(this.cblPrimaryReason);
			this.Groupbox.Location = new System.Drawing.Point(8, 195);
			this.Groupbox.Name = "Groupbox";
			this.Groupbox.Size = new System.Drawing.Size(720, 83);
			this.Groupbox.TabIndex = 7;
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
			this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.RadioButtonStacked;
			this.cblPrimaryReason.Location = new System.Drawing.Point(8, 19);
			this.cblPrimaryReason.Name = "cblPrimaryReason";
			this.cblPrimaryReason.Size = new System.Drawing.Size(704, 56);
			this.cblPrimaryReason.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(672, 562);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 4;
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
			this.btnSave.Location = new System.Drawing.Point(586, 562);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 3;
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
			// grpA
			// 
			this.grpA.Controls.Add(this.groupBox8);
			this.grpA.Controls.Add(this.groupBox9);
			this.grpA.Controls.Add(this.grp4B);
			this.grpA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpA.Location = new System.Drawing.Point(8, 328);
			this.grpA.Name = "grpA";
			this.grpA.Size = new System.Drawing.Size(744, 136);
			this.grpA.TabIndex = 2;
			this.grpA.TabStop = false;
			this.grpA.Text = "Section A. Identification and Background Information";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.dtpReentry);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox8.Location = new System.Drawing.Point(8, 19);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(360, 64);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "4a. Date of Reentry";
			// 
			// dtpReentry
			// 
			this.dtpReentry.AccessibleName = "A4A";
			this.dtpReentry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpReentry.Location = new System.Drawing.Point(16, 27);
			this.dtpReentry.LowCalendar = 0;
			this.dtpReentry.MonthOnly = false;
			this.dtpReentry.Name = "dtpReentry";
			this.dtpReentry.Size = new System.Drawing.Size(120, 24);
			this.dtpReentry.TabIndex = 0;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.txtMedicalRecord);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox9.Location = new System.Drawing.Point(8, 83);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(360, 48);
			this.groupBox9.TabIndex = 2;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "6. Medical Record";
			// 
			// txtMedicalRecord
			// 
			this.txtMedicalRecord.AccessibleName = "A6";
			this.txtMedicalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMedicalRecord.Location = new System.Drawing.Point(16, 19);
			this.txtMedicalRecord.MaxLength = 12;
			this.txtMedicalRecord.Name = "txtMedicalRecord";
			this.txtMedicalRecord.Size = new System.Drawing.Size(144, 20);
			this.txtMedicalRecord.TabIndex = 0;
			// 
			// grp4B
			// 
			this.grp4B.Controls.Add(this.cmbA4B);
			this.grp4B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp4B.Location = new System.Drawing.Point(376, 19);
			this.grp4B.Name = "grp4B";
			this.grp4B.Size = new System.Drawing.Size(360, 64);
			this.grp4B.TabIndex = 1;
			this.grp4B.TabStop = false;
			this.grp4B.Text = "4b. Admitted From (At Reentry)";
			// 
			// cmbA4B
			// 
			this.cmbA4B.AccessibleName = "A4B";
			this.cmbA4B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbA4B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbA4B.Location = new System.Drawing.Point(8, 27);
			this.cmbA4B.Name = "cmbA4B";
			this.cmbA4B.Size = new System.Drawing.Size(336, 21);
			this.cmbA4B.TabIndex = 0;
			// 
			// grpAA
			// 
			this.grpAA.Controls.Add(this.groupBox3);
			this.grpAA.Controls.Add(this.groupBox4);
			this.grpAA.Controls.Add(this.Groupbox);
			this.grpAA.Controls.Add(this.groupBox7);
			this.grpAA.Controls.Add(this.groupBox2);
			this.grpAA.Controls.Add(this.groupBox5);
			this.grpAA.Controls.Add(this.groupBox6);
			this.grpAA.Controls.Add(this.groupBox1);
			this.grpAA.Location = new System.Drawing.Point(8, 40);
			this.grpAA.Name = "grpAA";
			this.grpAA.Size = new System.Drawing.Size(744, 288);
			this.grpAA.TabIndex = 1;
			this.grpAA.TabStop = false;
			this.grpAA.Text = "Section AA";
			// 
			// grpW
			// 
			this.grpW.Controls.Add(this.grpW1);
			this.grpW.Location = new System.Drawing.Point(8, 472);
			this.grpW.Name = "grpW";
			this.grpW.Size = new System.Drawing.Size(744, 88);
			this.grpW.TabIndex = 9;
			this.grpW.TabStop = false;
			this.grpW.Text = "Section W";
			// 
			// grpW1
			// 
			this.grpW1.Controls.Add(this.txtW1);
			this.grpW1.Controls.Add(this.label27);
			this.grpW1.Location = new System.Drawing.Point(8, 27);
			this.grpW1.Name = "grpW1";
			this.grpW1.Size = new System.Drawing.Size(728, 56);
			this.grpW1.TabIndex = 0;
			this.grpW1.TabStop = false;
			this.grpW1.Text = "1. National Provider Number";
			// 
			// txtW1
			// 
			this.txtW1.AccessibleName = "W1";
			this.txtW1.Location = new System.Drawing.Point(304, 27);
			this.txtW1.MaxLength = 10;
			this.txtW1.Name = "txtW1";
			this.txtW1.ReadOnly = true;
			this.txtW1.Size = new System.Drawing.Size(100, 20);
			this.txtW1.TabIndex = 1;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 27);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(296, 24);
			this.label27.TabIndex = 0;
			this.label27.Text = "Enter for all assessments and tracking forms, if available.";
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
			// PanelReentryTabAA
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpW);
			this.Controls.Add(this.grpAA);
			this.Controls.Add(this.grpA);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Name = "PanelReentryTabAA";
			this.Size = new System.Drawing.Size(760, 604);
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
			this.grpA.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.grp4B.ResumeLayout(false);
			this.grpAA.ResumeLayout(false);
			this.grpW.ResumeLayout(false);
			this.grpW1.ResumeLayout(false);
			this.grpW1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Utility functions
		/// <summary>
		/// Set the UI to Readonly Mode
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="bFlag"></param>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// The method walks the whole control tree depth first, so controls nested inside group
			// boxes are reached through the recursive call below.
			foreach (Control c in coll)
			{
				// txtW1 is left out so it stays read-only even in edit mode.
				if (c is TextBox && ((TextBox)c).Name != "txtW1")
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				// Combos have no read-only mode, so they are disabled instead, which also keeps
				// them out of the tab order.
				if (c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if (c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				if (c is Button)
				{
					//If the button is Dashboard then we don't control it here.
					if (((Button)c).Name == "btnDashboard")
					{
						continue;
					}
					// Save and Cancel are enabled only while editing, and the other buttons only
					// while read-only, so Edit and Save are never both active.
					if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
					{
						c.Enabled = !bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
				// Every control, including buttons and text boxes, is recursed into, and this is
				// what reaches the contents of every group box.
				SetReadOnly(c.Controls, bFlag);
			}
			// Each nested call also sets editmode, always to !bFlag, so the final value is the
			// same. btnCancel_Click reads it to decide whether to ask before discarding.
			this.editmode = !bFlag;
			// This runs after the recursion, so the primary-reason list stays locked in both modes
			// because its only choice is fixed.
			this.cblPrimaryReason.EnableInside = false;
		}

		private void PopulateUI()
		{
			DataRow dr = ds.Tables["MDS"].Rows[0];
			// ToString on a DBNull value returns an empty string, so null text columns show as
			// blank fields.
			txtLastName.Text = dr["AA1C"].ToString();
			txtFirstName.Text = dr["AA1A"].ToString();
			txtMiddleName.Text = dr["AA1B"].ToString();
			txtSuffix.Text = dr["AA1D"].ToString();
			txtMedicareNumber.Text = dr["AA5B"].ToString();
			txtMedicaidNumber.Text = dr["AA7"].ToString();
			txtStateProviderNo.Text = dr["AA6A"].ToString();
			txtFederalProviderNo.Text = dr["AA6B"].ToString();

			// An SSN stored as eleven dashes is the not-applicable marker and is shown as is,
			// because passing it to Format.TextSSN would lose the exact marker that IsValid
			// compares against.
			if (dr["AA5A"].ToString() == "-----------")
			{
				txtSSN.Text = dr["AA5A"].ToString();
			}
			else
			{
				txtSSN.Text = Format.TextSSN(dr["AA5A"].ToString());
			}
			// Casting a DBNull birthdate to DateTime throws. The empty catch then leaves the
			// picker blank, as ClearUI set it.
			try
			{
				// 01/01/1800 is the stored sentinel for a birthdate marked not applicable. It
				// shows as ten dashes so that IsValid and btnSave_Click recognise the same marker.
				if ((DateTime)dr["AA3"] == DateTime.Parse("01/01/1800"))
				{
					this.dtpDOB.Text = "----------";
				}
				else
				{
					this.dtpDOB.Text = ((DateTime)dr["AA3"]).ToString("MM/dd/yyyy");
				}
			}
			catch
			{
			}

			try
			{
				// A null or unmatched gender value throws or selects nothing. The catch keeps the
				// index 0 that ClearUI chose, and the same applies to race below.
				cmbGender.SelectedValue = (int)dr["AA2"];
			}
			catch
			{
			}

			try
			{
				cmbRaceEthnicity.SelectedValue = (int)dr["AA4"];
			}
			catch
			{
			}
			// The stored reason ID is matched against the item values added in Initialize. Only ID
			// 9 exists, so any other stored reason leaves nothing checked.
			cblPrimaryReason.SetChecked(dr["xMDSPrimaryReasonID"].ToString(), true);
			try
			{
				// A null reentry date throws on the cast, and the catch blanks the picker.
				this.dtpReentry.Text = ((DateTime)dr["A4A"]).ToString("MM/dd/yyyy");
			}
			catch
			{
				this.dtpReentry.Text = "";
			}
			// A null A4B selects index 0, which is the blank -1 row, so a later save stores -1
			// rather than null.
			if (dr["A4B"] != DBNull.Value)
			{
				cmbA4B.SelectedValue = dr["A4B"];
			}
			else
			{
				cmbA4B.SelectedIndex = 0;
			}
			txtMedicalRecord.Text = dr["A6"].ToString();

			// W1 is loaded here and written back on save, but SetReadOnly skips txtW1, so users
			// never edit it.
			txtW1.Text = dr["W1"].ToString();

		}

		/// <summary>
		/// SelectedIndex = 0 needs each combo to be bound already. Initialize therefore calls this
		/// only after the binding block, and an empty bound table would throw here.
		/// </summary>
		private void ClearUI()
		{
			//Code to Clear UI
			txtLastName.Text = "";
			txtFirstName.Text = "";
			txtMiddleName.Text = "";
			txtSuffix.Text = "";
			txtMedicareNumber.Text = "";
			// W1 is cleared like the other fields even though it cannot be edited, so a blank W1
			// column does not leave text from an earlier load.
			txtW1.Text = "";
			txtMedicaidNumber.Text = "";
			txtStateProviderNo.Text = "";
			txtFederalProviderNo.Text = "";

			txtSSN.Text = "";
			dtpDOB.Text = "";

			cmbGender.SelectedIndex = 0;
			cmbRaceEthnicity.SelectedIndex = 0;
			cblPrimaryReason.ClearChecked();
			dtpReentry.ClearDate();
			txtMedicalRecord.Text = "";
			cmbA4B.SelectedIndex = 0;

		}
		#endregion

		#region User Defined Functions
		/// <summary>
		/// To valid the UI is correctly Populated
		/// </summary>
		/// <returns></returns>
		private bool IsValid()
		{
			// Each check adds its own line to errMessage instead of returning early, so one
			// message box lists every failure. For example, a future birthdate with a dashed SSN
			// and marker 93 disabled gives two lines.
			bool valid = true;
			string errMessage = "";
			bool bNA = false;
			// Each MDSNA row, looked up by its xMDSNAID key, turns on a dash marker meaning not
			// applicable for one field. When the row is missing or disabled, the dashes are
			// validated like ordinary input.
			DataRow nacheck = ds.Tables["MDSNA"].Rows.Find(new object[] { 92 }); //Birth Date
			if (nacheck != null && (int)nacheck["Enable"] == 1)
			{
				if (dtpDOB.Text == "----------")
					bNA = true;
			}
			if (!bNA && dtpDOB.Text.Trim().Length > 0)
			{
				if (!bNA && (!dtpDOB.CheckValidDate() || dtpDOB.IsFuture()))
				{
					valid = false;
					errMessage += "Invalid Date of Birth\n";
				}
			}
			
			bNA = false;
			nacheck = ds.Tables["MDSNA"].Rows.Find(new object[] { 93 }); //SSN
			if (nacheck != null && (int)nacheck["Enable"] == 1)
			{
				if (txtSSN.Text == "-----------")
					bNA = true;
			}
			if (!bNA && txtSSN.Text.Trim().Length > 0)
			{
				// The dash check repeats the marker test so that eleven dashes are rejected
				// whenever the SSN marker is not enabled.
				if (!Format.CheckSSN(txtSSN.Text.Trim()) || txtSSN.Text == "-----------")
				{
					valid = false;
					errMessage += "Invalid SSN\n";
				}
			}
			
			bNA = false;
			nacheck = ds.Tables["MDSNA"].Rows.Find(new object[] { 94 }); //Medicare
			if (nacheck != null && (int)nacheck["Enable"] == 1)
			{
				if (txtMedicareNumber.Text == "------------")
					bNA = true;
			}
			// Unlike the other identifiers, any dash in the Medicare number fails validation
			// unless the whole field is the twelve-dash marker and that marker is enabled.
			if (!bNA && txtMedicareNumber.Text.IndexOf("-") > -1)
			{
				valid = false;
				errMessage += "Invalid Medicare Number\n";
			}

			bNA = false;
			nacheck = ds.Tables["MDSNA"].Rows.Find(new object[] { 95 }); //Medicaid
			if (nacheck != null && (int)nacheck["Enable"] == 1)
			{
				if (txtMedicaidNumber.Text == "--------------")
					bNA = true;
			}
			string strschk;
			// CheckMCDNum runs even when the not-applicable marker applies. A non-empty result is
			// added to the message as is, so it must carry its own wording and line break.
			strschk = Format.CheckMCDNum(txtMedicaidNumber.Text.Trim());
			// A Medicaid number starting with "+" or "N" is accepted even when Format.CheckMCDNum
			// reports a problem. An empty string from CheckMCDNum means the number passed.
			// Substring(0, 1) runs only when strschk is non-empty, so an empty field must yield ""
			// here or it would throw.
			if (!bNA && strschk != "" && txtMedicaidNumber.Text.Trim().Substring(0, 1) != "+" && txtMedicaidNumber.Text.Trim().Substring(0, 1) != "N")
			{
				valid = false;
				errMessage += strschk;
			}
			// The reentry date has no not-applicable marker. A blank date passes and is saved as
			// null.
			if (dtpReentry.Text.Trim().Length > 0)
			{
				if (!dtpReentry.CheckValidDate() || dtpReentry.IsFuture())
				{
					valid = false;
					errMessage += "Invalid Reentry Date\n";
				}
			}
			if (!valid)
			{
				MessageBox.Show(errMessage, "Error: MDS Section AA");
			}
			return valid;

		}
		#endregion

		#region Control Events
		/// <summary>
		/// Unlocking does not reload data, so the fields keep whatever the last Initialize showed.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
			// Focus goes to the first name field, the first input in Section AA.
			txtFirstName.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Reentry AA");
		}

		/// <summary>
		/// Cancel never writes to ds. Edits exist only in the controls until Save copies them into
		/// the row.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Outside edit mode Cancel reloads at once without asking, discarding nothing.
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			// Calling Initialize again refetches from the server and relocks the panel, which
			// discards any edits in the controls.
			this.Initialize(MDSID);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// User wants to save the changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				DataRow dr = ds.Tables["MDS"].Rows[0];
				// BeginEdit and EndEdit group all the column writes into one edit of the row.
				// HasChanges below then sees them once the edit ends.
				dr.BeginEdit();
				dr["AA1C"] = txtLastName.Text.Trim();
				dr["AA1A"] = txtFirstName.Text.Trim();
				dr["AA1B"] = txtMiddleName.Text.Trim();
				try
				{
					// Assigning the picker text lets the column convert it. Text that is not a
					// date throws and is handled below.
					dr["AA3"] = dtpDOB.Text.Trim();
				}
				catch
				{
					// A failed assignment lands here. The ten-dash marker is stored as 01/01/1800,
					// the same sentinel PopulateUI turns back into dashes, and any other
					// unparsable text clears the birthdate.
					if (dtpDOB.Text.Trim() == "----------")
					{
						dr["AA3"] = DateTime.Parse("01/01/1800");
					}
					else
					{
						dr["AA3"] = DBNull.Value;
					}

				}
				// The text box decides whether dashes are stripped: an SSN entered as the
				// all-dash marker is written back as typed, while any
				// other value loses its formatting dashes before storage.
				if (txtSSN.Text.Trim() != "-----------")
				{
					dr["AA5A"] = txtSSN.Text.Trim().Replace("-", "");
				}
				else
				{
					dr["AA5A"] = txtSSN.Text.Trim();
				}
				// SelectedValue is written even when nothing was picked. For gender and race that
				// means whatever index 0 holds after ClearUI.
				dr["AA2"] = cmbGender.SelectedValue;
				dr["AA4"] = cmbRaceEthnicity.SelectedValue;
				dr["AA1D"] = txtSuffix.Text.Trim();
				dr["AA5B"] = txtMedicareNumber.Text.Trim();
				dr["AA7"] = txtMedicaidNumber.Text.Trim();
				dr["AA6A"] = txtStateProviderNo.Text.Trim();
				dr["AA6B"] = txtFederalProviderNo.Text.Trim();
				try
				{
					// Blank or unparsable reentry text throws and is stored as null.
					dr["A4A"] = DateTime.Parse(dtpReentry.Text.Trim());
				}
				catch
				{
					dr["A4A"] = DBNull.Value;
				}
				// A4B receives -1 when the blank first row is selected, as set in Initialize.
				dr["A4B"] = cmbA4B.SelectedValue;
				dr["A6"] = txtMedicalRecord.Text.Trim();
				// W1 is written back untrimmed, exactly as loaded, so it does not by itself add a
				// change.
				dr["W1"] = txtW1.Text;
				dr.EndEdit();
				// When nothing changed, no call is made and the panel stays in edit mode.
				if (ds.HasChanges())
				{
					// A result of 0 means success. Any other value shows an error and leaves the
					// panel in edit mode with the entered values kept in both the controls and ds.
					int result = wsMDS.SetMDSReentrySectionAA(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					if (result == 0)
					{
						// Reloading after a successful save returns the panel to read-only with
						// the server's values.
						Initialize(MDSID);
						// TabVisited is called only after a save that succeeded, and after
						// Initialize has reloaded the panel.
						TabVisited();
					}
					else
					{
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AA");
					}

				}

			}
		}

		/// <summary>
		/// The page list is rebuilt from the current section visibility, using the same numbers as
		/// in Initialize. The dashboard is opened for the parent form's assessment reference date.
		/// </summary>
		private void btnDashboard_Click(object sender, System.EventArgs e)
		{
			System.Collections.Generic.List<int> pages = new System.Collections.Generic.List<int>();
			if (grpAA.Visible) pages.Add(0);
			if (grpA.Visible) pages.Add(3);
			if (grpW.Visible) pages.Add(25);

			MDSDashboardHelper.ShowMDSDashboard(pages, pnlParentForm.AssessmentReferenceDate);
		}

		#endregion
	}
}
