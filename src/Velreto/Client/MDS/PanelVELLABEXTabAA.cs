/*
 * Shows and edits one assessment's section AA (name, gender, birthdate, race, SSN, Medicare,
 * provider and Medicaid numbers, and the two reason codes) as a tab panel. Initialize fetches the
 * section from wsMDS into the shared DataSet ds, adds copied lookup tables from the cache, fills
 * the controls and leaves them read-only. Edit unlocks the inputs. Save runs IsValid, writes the
 * controls back into the single AA row and sends the whole set to the server. A successful save or
 * a Cancel calls Initialize again, so ds is replaced and the lookup tables are copied fresh each
 * time. Several items accept a dash-only "not applicable" value only when the matching MDSNA row
 * has Enable set to 1.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// MDS tab for section AA.
	/// </summary>
	public class PanelVELLABEXTabAA : MDSTabBase, iMDSTab
	{
		#region private fields
		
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
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
		private System.Windows.Forms.TextBox txtMedicaidNumber;
		private System.Windows.Forms.TextBox txtMedicareNumber;
		private System.Windows.Forms.TextBox txtSuffix;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		private System.Windows.Forms.GroupBox groupBox8;
		private Velreto.Client.Common.CheckBoxList cblAssessmentType;

 		/// <summary>
 		/// Holds the AA row plus the MDSNA and FacilityAttribute tables returned by the service,
 		/// and the lookup tables copied in Initialize; every method reads row 0 of AA from it.
 		/// </summary>
 		private DataSet ds;
        private Velreto.Client.Common.VelretoButton btnDashboard;
		
		#endregion

		#region constructor
		
		// used in forms designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returned unchanged by VisitedName.
		/// </summary>
		private string visitedname = "VisitedAA";	
        public PanelVELLABEXTabAA()
		{
			InitializeComponent();
		}
		#endregion

		#region Methods Implementation of interface: iMDSTab

		/// <summary>
		/// iMDSTab - Get abbreviations of the sections that you support
		/// </summary>
		public string[] MDSSections
		{
			// A new one-element array is built on each read.
			get{ return new string[]{"AA"}; }
		}
		/// <summary>
		/// iMDSTab - Name of the tab for visited functionality 
		/// </summary>
		public string VisitedName
		{
			get{ return visitedname; }
		}
		/// <summary>
		/// iMDSTab - Here, you get the data set for your tab for the given MDSID and 
		///	supporting tables. You also fill out the UI with the data.
		///	The data is stored until you save it to the data store.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			// The base call comes first because the code below reads this.MDSID and wsMDS.
			base.Initialize(pMDSID);

			// An access level above 2 hides the whole tab and stops loading, so no data is fetched
			// for a user who may not see this section.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS VELLABEX AA","", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				base.Visible = false;
				// Returning false with the panel hidden ends loading before ds is filled, so the
				// other methods must not run for this tab in that case.
				return false;
			}
			
			base.Visible = true;
            
            // When the care chart flag is not 1, the button keeps its designer setting of Visible
            // false.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
            {
                btnDashboard.Visible = true;

                // Panel 0 is the same panel number that the dashboard button click opens.
                List<int> panelNumber = new List<int>();
                panelNumber.Add(0);

                btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(panelNumber);
            }

            // Get the data for tab 
			this.ds = this.wsMDS.GetMDSSectionAA(this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());	

			// Rows.Find below needs a primary key on MDSNA; without it Find throws.
			this.ds.Tables["MDSNA"].PrimaryKey = new DataColumn[] { this.ds.Tables["MDSNA"].Columns["xMDSNAID"]};
			// Copy is required because a DataTable can belong to only one DataSet, and the cached
			// table already belongs to the support set.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMedicareRace"].Copy());

			DataRow drm3;
			drm3 = this.ds.Tables["MDSNA"].Rows.Find(85); //M3 Race
			// When not applicable is enabled for race, an extra choice with id -2 is added so the
			// combo can show and save it.
			if (drm3 != null)
				if ((int)drm3["Enable"] == 1)
					this.ds.Tables["xMedicareRace"].Rows.Add(new object[]{-2,"NA",""});

			// Gender, primary reason and assessment type tables are copied for the same reason as
			// the race table, because each belongs to a cached support set.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());

			// Initialize runs again after Cancel and Save, so the lists and combo bindings are
			// built only on the first call to avoid duplicate items.
			if(cblPrimaryReason.Count == 0)
			{
                // Each item's value is its id as a string, which is the form PopulateUI passes to
                // SetChecked.
                foreach (DataRow dr in ds.Tables["xMDSPrimaryReason"].Rows)
                {
                    // Id -1 is never offered as a primary reason choice.
                    if ((int)dr["xMDSPrimaryReasonID"] != -1)
                        cblPrimaryReason.AddItem(dr["Description"].ToString(), false, false, dr["xMDSPrimaryReasonID"].ToString(), "");
                }

                foreach (DataRow dr in ds.Tables["xMDSAssessmentType"].Rows)
                {
                    // Id 0 is never offered as an assessment type choice.
                    if ((int)dr["xMDSAssessmentTypeID"] != 0)
                        cblAssessmentType.AddItem(dr["Description"].ToString(), false, false, dr["xMDSAssessmentTypeID"].ToString(), "");
                }


                // With these members set, SelectedValue in PopulateUI and btnSave_Click is the id
                // column rather than the description.
                cmbGender.ValueMember="xGenderID";
                cmbGender.DisplayMember = "Description";
                cmbGender.DataSource = ds.Tables["xGender"];

                cmbRaceEthnicity.ValueMember="xMedicareRaceID";
                cmbRaceEthnicity.DisplayMember = "Description";
                cmbRaceEthnicity.DataSource = ds.Tables["xMedicareRace"];
			}

			
			// Clearing before populating keeps values from being left over when a field in the new
			// row is null and its populate step is skipped.
			this.ClearUI();
			this.PopulateUI();
			// Read-only mode also sets editmode to false, which btnCancel_Click checks.
			this.SetReadOnly(Controls, true);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);

			// A submitted assessment cannot be edited.
			if (ds.Tables["AA"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
				btnEdit.Enabled = false;

			// Editing is also blocked when AT2 is 2.
			if ((ds.Tables["AA"].Rows[0]["AT2"] != System.DBNull.Value) && ((int)ds.Tables["AA"].Rows[0]["AT2"] == 2))
				btnEdit.Enabled=false;

           	// Submission status 3 blocks editing only when the facility has MDS locking turned on.
           	if ((ds.Tables["AA"].Rows[0]["SubmissionStatus"] != System.DBNull.Value) && 
				((int)ds.Tables["AA"].Rows[0]["SubmissionStatus"] == 3) &&
				((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1))
				btnEdit.Enabled=false;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS VELLABEX AA");

				
			// Reached only after data is loaded and the edit rules and panel security have been
			// applied.
			return true;
		}		

		#endregion

		#region  Dispose

		/// <summary>
		/// Releases the designer container when disposing; base.Dispose runs in every case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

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
            this.txtFirstName.Size = new System.Drawing.Size(144, 20);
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
            this.lblMiddleName.Location = new System.Drawing.Point(208, 27);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(63, 13);
            this.lblMiddleName.TabIndex = 2;
            this.lblMiddleName.Text = "b. Mid Initial";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "AA1B";
            this.txtMiddleName.Location = new System.Drawing.Point(277, 24);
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
            this.txtSuffix.Size = new System.Drawing.Size(52, 20);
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
            this.groupBox4.Size = new System.Drawing.Size(200, 56);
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
            this.groupBox5.Location = new System.Drawing.Point(352, 96);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 56);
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
            this.txtMedicareNumber.Size = new System.Drawing.Size(112, 20);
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
            this.txtMedicaidNumber.Location = new System.Drawing.Point(23, 22);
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
            this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.Radio;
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
            this.btnCancel.Location = new System.Drawing.Point(672, 733);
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
            this.btnSave.Location = new System.Drawing.Point(586, 733);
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
            this.groupBox8.Size = new System.Drawing.Size(744, 232);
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
            this.cblAssessmentType.ListType = Velreto.Client.Common.CheckBoxListType.Radio;
            this.cblAssessmentType.Location = new System.Drawing.Point(8, 19);
            this.cblAssessmentType.Name = "cblAssessmentType";
            this.cblAssessmentType.Size = new System.Drawing.Size(728, 208);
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
            // PanelVELLABEXTabAA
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
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox3);
            this.Name = "PanelVELLABEXTabAA";
            this.Size = new System.Drawing.Size(760, 776);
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

		#region local methods

		/// <summary> For all controls in the collection coll, set ReadOnly to the value in bFlag.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// Works depth first: each control is set and then its own children, so nested group
			// boxes at any depth are covered.
			foreach(Control c in coll)
			{
				if (c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				// Combo boxes have no read-only mode, so they are disabled instead.
				if (c is CustomComboBox)
					((CustomComboBox)c).Enabled = !bFlag;
				if (c is DateTimePickerCustom)
				{	((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				
				// Buttons are checked by Name, so renaming btnSave, btnCancel or btnDashboard in
				// the designer changes how they behave here.
				if (c is Button)
				{
                    // The dashboard button keeps the enabled state set in Initialize and is never
                    // toggled by edit mode.
                    if (((Button)c).Name == "btnDashboard")
                        continue;

					// Save and Cancel are enabled only while editing; every other button, such as
					// Edit, works the opposite way.
					if ((((Button)c).Name == "btnSave") || (((Button)c).Name == "btnCancel"))
						c.Enabled = ! bFlag;
					else
						((Button)c).Enabled = bFlag;
				}

				// The call recurses so that controls inside the group boxes are reached.
				SetReadOnly(c.Controls, bFlag);
			}
			
			//deal with the checkboxes and radio buttons
			editmode = ! bFlag;

			// Both lists get EnableInside false whatever bFlag is, overriding the designer value
			// of true.
			cblAssessmentType.EnableInside = false;
			cblPrimaryReason.EnableInside = false;
		}
		/// <summary> Set the UI values with the data.
		/// </summary>
		private void PopulateUI()
		{
			// The AA table must hold at least one row; only the first is shown.
			DataRow dr = ds.Tables["AA"].Rows[0];
			// A null column gives an empty string through DBNull.ToString, so blank fields need no
			// null check.
			txtLastName.Text = dr["AA1C"].ToString();
			txtFirstName.Text = dr["AA1A"].ToString();
			txtMiddleName.Text = dr["AA1B"].ToString();
			txtSuffix.Text = dr["AA1D"].ToString();
			txtMedicareNumber.Text = dr["AA5B"].ToString();
			txtMedicaidNumber.Text = dr["AA7"].ToString();
			txtStateProviderNo.Text = dr["AA6A"].ToString();
			txtFederalProviderNo.Text = dr["AA6B"].ToString();

			// A value made only of dashes means not applicable and is shown as stored; anything
			// else is shown in SSN format.
			if (dr["AA5A"].ToString() != "-----------")
				txtSSN.Text = Format.TextSSN(dr["AA5A"].ToString());
			else
				txtSSN.Text = dr["AA5A"].ToString();

			try
			{					
				// 01/01/1800 is the stored marker for a not applicable birthdate. A null date
				// makes the cast throw, and the empty catch leaves the picker blank.
				if ((DateTime)dr["AA3"] == DateTime.Parse("01/01/1800"))
					dtpDOB.Text = "----------";
				else
					dtpDOB.Text = ((DateTime)dr["AA3"]).ToString("MM/dd/yyyy");
			}
			catch
			{}

			// A null gender or race makes the cast throw, so the combo keeps index 0 from ClearUI.
			try
			{cmbGender.SelectedValue = (int)dr["AA2"];}
			catch
			{}

			try
			{cmbRaceEthnicity.SelectedValue = (int)dr["AA4"];}
			catch
			{}

           // A null id becomes an empty string here and is passed on to SetChecked.
           cblPrimaryReason.SetChecked(dr["xMDSPrimaryReasonID"].ToString(), true);
           cblAssessmentType.SetChecked(dr["xMDSAssessmentTypeID"].ToString(), true);
		}

		
		/// <summary> Clear the UI.
		/// </summary>
		private void ClearUI()
		{
			// Text fields are blanked so a null column in the next row cannot leave the previous
			// value on screen.
			txtLastName.Text = "";
			txtFirstName.Text = "";
			txtMiddleName.Text = "";
			txtSuffix.Text = "";
			txtMedicareNumber.Text = "";
			txtMedicaidNumber.Text = "";
			txtStateProviderNo.Text = "";
			txtFederalProviderNo.Text = "";
			txtSSN.Text ="";
			dtpDOB.Text = "";

			// Index 0 requires the combos to be bound already, which Initialize does before it
			// calls ClearUI.
			cmbGender.SelectedIndex = 0;
			cmbRaceEthnicity.SelectedIndex = 0;

			cblPrimaryReason.ClearChecked();
			cblAssessmentType.ClearChecked();

			
		}
		/// <summary> Are all the values in the tab valid and ok to put in database?
		/// </summary>
		private bool IsValid()	
		{
				// Each item below is checked independently, and each failure adds one line to
				// message.
				bool valid = true;
				string message = "";
				
				// fNA is reset before each item so a not applicable result for one item does not
				// carry over to the next.
				bool fNA = false;

				//dob na?
				DataRow dr;
				// The MDSNA rows for ids 92 to 95 hold the not applicable switch for birthdate,
				// SSN, Medicare and Medicaid. A missing row counts the same as a disabled one.
				dr = this.ds.Tables["MDSNA"].Rows.Find(92); //M3 bday
				if (dr != null)
					if ((int)dr["Enable"] == 1)
						if ((this.dtpDOB.Text == "----------") )
							fNA = true;
				
				// An empty birthdate passes; only entered dates are checked for validity and for
				// being in the future.
				if (!fNA)
				if (dtpDOB.Text.Trim().Length > 0)
				if (!fNA && (!dtpDOB.CheckValidDate() || dtpDOB.IsFuture()))
				{
					valid = false;
					message += "Invalid Date of Birth\n";
				}


				//ssn na?
				fNA = false;
				// With not applicable disabled, an SSN of eleven dashes is still rejected by the
				// second half of the test below, even if CheckSSN accepts it.
				dr = this.ds.Tables["MDSNA"].Rows.Find(93); //M3 ssn
				if (dr != null)
					if ((int)dr["Enable"] == 1)
						if ((this.txtSSN.Text == "-----------") )
							fNA = true;
					
				if (!fNA)
				if (txtSSN.Text.Trim().Length > 0)
				if ((!Format.CheckSSN(txtSSN.Text.Trim())) || (txtSSN.Text == "-----------"))
				{
					valid = false;
					message += "Invalid SSN\n";
				}

				//MEdicareNum na?
				fNA = false;
				// Example: twelve dashes with Enable 1 passes. The same value with Enable 0 fails
				// because it contains a dash, and so does 12-34 in either case.
				dr = this.ds.Tables["MDSNA"].Rows.Find(94);
				if (dr != null)
					if ((int)dr["Enable"] == 1)
						if ((this.txtMedicareNumber.Text == "------------") )
							fNA = true;
				
				// Any dash in the Medicare number fails unless it is the allowed not applicable
				// value. An empty number passes.
				if (!fNA)
				if (txtMedicareNumber.Text.IndexOf("-") > -1)
				{
					valid = false;
					message += "Invalid Medicare Number\n";
				}

				//Medicaid na?
				fNA = false;
				dr = this.ds.Tables["MDSNA"].Rows.Find(95);
				if (dr != null)
					if ((int)dr["Enable"] == 1)
						if ((this.txtMedicaidNumber.Text == "--------------") )
							fNA = true;

				// CheckMCDNum returns an empty string when the number is acceptable, or else the
				// error text to show. A number starting with "+" or "N" is accepted even when a
				// message comes back.
				string m = Format.CheckMCDNum(txtMedicaidNumber.Text.Trim());
				// Example: if CheckMCDNum returns a message for "N1234", the number is still
				// accepted because it starts with "N".
				if (!fNA)
					if ( (m != "") && (txtMedicaidNumber.Text.Trim().Substring(0,1) != "+") && (txtMedicaidNumber.Text.Trim().Substring(0,1) != "N"))
				{
					valid = false;
					message += m;
				}

				
								
				// All failures are collected into one message so the user sees every problem at
				// once.
				if (!valid)
				{
					// The box is shown once with every collected line; callers only need the
					// returned flag.
					MessageBox.Show(message, "Error: MDS Section AA");
				}
				return valid;

		}

		#endregion

		#region events
		/// <summary>
		/// Unlocks the inputs and enables Save and Cancel. Panel security is applied after
		/// SetReadOnly so its settings are the last ones written to the controls.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(Controls, false);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
			this.txtFirstName.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS VELLABEX AA");
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// editmode is set by SetReadOnly. The prompt appears only after Edit was pressed, and
			// answering No keeps the edits.
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
					"Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					return;
			}
			
			// Reloading from the server discards unsaved edits and returns the tab to read-only.
			this.Initialize(this.MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				// All fields are written between BeginEdit and EndEdit so the row is updated as
				// one edit.
				DataRow dr = ds.Tables["AA"].Rows[0];
				dr.BeginEdit();
                dr["AA1C"] = txtLastName.Text.Trim();
                dr["AA1A"] = txtFirstName.Text.Trim();
                dr["AA1B"] = txtMiddleName.Text.Trim();

				try
				{
					// The text is converted to the date column type; a blank or dash-only entry
					// fails that conversion and is handled in the catch.
					dr["AA3"] = this.dtpDOB.Text.Trim();
				}
				catch
				{
					// A dash-only entry is stored as the 01/01/1800 marker that PopulateUI reads
					// back as not applicable; anything else that fails to convert becomes null.
					if (this.dtpDOB.Text.Trim() == "----------")
				        dr["AA3"] = DateTime.Parse("01/01/1800"); //-- na
					else
						dr["AA3"] = DBNull.Value;
				}

				// Dashes are removed for storage, for example 123-45-6789 becomes 123456789,
				// unless the entered value is the not applicable marker.
				if (txtSSN.Text.Trim() != "-----------")
					dr["AA5A"] = txtSSN.Text.Trim().Replace("-",""); //- not na
				else
					dr["AA5A"] = txtSSN.Text.Trim(); //--na
				
				// These are the bound id values. A race of -2 is the not applicable choice that
				// Initialize added.
				dr["AA2"] = cmbGender.SelectedValue;
				dr["AA4"] = cmbRaceEthnicity.SelectedValue;
				dr["AA1D"] = txtSuffix.Text.Trim();
				dr["AA5B"] = txtMedicareNumber.Text.Trim();
				dr["AA7"] = txtMedicaidNumber.Text.Trim();
				dr["AA6A"] = txtStateProviderNo.Text.Trim();
				dr["AA6B"] = txtFederalProviderNo.Text.Trim();

				dr.EndEdit();

				// The server is called only when the row really changed.
				if (ds.HasChanges())
				{
                    // The whole DataSet, including the copied lookup tables, is sent along with a
                    // key from the security context.
                    int retVal = wsMDS.SetMDSSectionAA(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// A return of 0 means success. The tab then reloads as read-only and is marked
					// visited; any other value keeps the user's edits on screen.
					if (retVal == 0)
					{
						this.Initialize(this.MDSID);
						TabVisited();
					}
					else
						MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AA");
				}

			}
		}

        /// <summary>
        /// Opens panel 0 with the parent form's assessment reference date, the same panel number
        /// Initialize checked with HasDashboards.
        /// </summary>
        private void btnDashboard_Click(object sender, EventArgs e)
        {
            MDSDashboardHelper.ShowMDSDashboard(0, pnlParentForm.AssessmentReferenceDate);
        }

        #endregion

        /// <summary>
        /// Wired to the Enter event of every input control in InitializeComponent, so focusing any
        /// field passes that control to ShowPreviousAnswer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            ShowPreviousAnswer(sender);
        }

 
 
 
	}
}
