/*
 * Shows and edits one resident's demographic record in a panel: names and identity fields, a set
 * of lookup-backed coded values, one address per address type, five phone slots, three identifier
 * slots and free notes. Initialize reads the cached security and client contexts and copies the
 * cached lookup tables into xds. On a fresh load it binds the combos, then fetches the record with
 * GetClient, spreads it across the controls and the working DataSet ds, and leaves the panel
 * read-only. Pressing Edit sets Action to "Edit", which is the flag SetEditLevel, SetPhone and
 * SetUniqueID consult before unlocking boxes. SaveChanges runs IsValid, writes the controls back
 * into the Client row, builds temporary address tables and phone and identifier rows, sends ds to
 * SetClient and then strips the temporary rows again. Initialize has to run first, because every
 * handler that applies panel security relies on the contexts it loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;

using Telerik.WinControls.UI;

using Velreto.Server;
using Velreto.Client.Common;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for PanelClient.
	/// </summary>
	public class PanelClient : CustomUserControl
	{
		private System.ComponentModel.IContainer components;
        private VelretoButton btnCancel;
		private VelretoButton btnSave;
		private GroupBox grpDemographics;
		private GroupBox grpNotes;
		private GroupBox grpAddress;
		private CustomComboBox cmbAddressType;
		private Label lblType;
		private TextBox txtZIP;
		private Label lblZIP;
		private CustomComboBox cmbState;
		private Label lblState;
		private TextBox txtCity;
		private Label lblCity;
		private TextBox txtAddress2;
		private Label lblAddress2;
		private TextBox txtAddress1;
		private Label lblAddress1;
		private GroupBox grpName;
		private CustomComboBox cmbSuffix;
		private Label lblSuffix;
		private CustomComboBox cmbLanguage2;
		private Label lblLanguage2;
		private CustomComboBox cmbMaritalStatus;
		private CustomComboBox cmbLanguage1;
		private Label lblMaritalStatus;
		private Label lblLanguage1;
		private CustomComboBox cmbRace;
		private Label lblRace;
		private CustomComboBox cmbGender;
		private Label lblGender;
		private Label lblNickName;
		private TextBox txtMotherMaidenName;
		private Label lblTitle;
		private TextBox txtNickName;
		private Label lblMaidenName;
		private Label lblNationality;
		private CustomComboBox cmbNationality;
		private CustomComboBox cmbReligion;
		private Label lblReligion;
		private Label lblBirthPlace;
		private TextBox txtBirthPlace;
		private Label lblOccupation;
		private TextBox txtOccupation;
		private Label lblCitizenship;
		private Label lblCounty;
		private CustomComboBox cmbCounty;
		private GroupBox grpPhone;
		private TextBox txtPhone5;
		private CustomComboBox cmbPhone5;
		private TextBox txtPhone4;
		private CustomComboBox cmbPhone4;
		private TextBox txtPhone2;
		private CustomComboBox cmbPhone2;
		private TextBox txtPhone3;
		private CustomComboBox cmbPhone3;
		private TextBox txtPhone1;
		private CustomComboBox cmbPhone1;
        /// <summary>
        /// The working DataSet handed to SetClient, with its schema built once in the constructor.
        /// Between saves the Client table holds the one loaded row and Address holds one row per
        /// address type. PhoneNumber, PhoneNumberDelete and UniqueIdentifier are filled only inside
        /// SaveChanges and emptied again in its finally block.
        /// </summary>
        private DataSet ds = new DataSet();
		/// <summary>
		/// A fresh copy of the cached lookup tables plus the Clinician table, made on every
		/// successful Initialize. The combos stay bound to the copy from their first binding, so
		/// later copies drive the address row loop in Initialize and the short-description lookup
		/// in btnPrintLabels_Click.
		/// </summary>
		private DataSet xds;
		/// <summary>
		/// Server proxy used by Initialize for GetClient and by SaveChanges for SetClient; IsValid
		/// creates a separate instance for its resident number check.
		/// </summary>
		private Server.Client c = new Server.Client();
		/// <summary>
		/// A blank value means read-only, and "Edit" means the user pressed Edit. Phone and
		/// identifier boxes unlock only when this is non-blank.
		/// </summary>
		private string Action = "";
		private VelretoButton btnEdit;
		/// <summary>
		/// The index that cmbPhone_Leave restores when a phone type duplicates another slot. One
		/// value serves all five combos: cmbPhone_Click records it and Initialize resets it to 0.
		/// </summary>
		private int iprevPhoneIndex;
		/// <summary>
		/// Its Text is the value IsValid checks and SaveChanges parses. Its editability is switched
		/// through its own SetReadOnly method, not through the ReadOnly property used for text
		/// boxes.
		/// </summary>
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.TextBox txtMedRec;
		private System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.Label lblSSN;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblPrimaryPhysician;
		private Velreto.Client.Common.CustomComboBox cmbPrimaryPhysician;
		/// <summary>
		/// The address type index last committed in cmbAddressType_OnSelectionChangeCommitted; a
		/// value of 0 skips the ZIP check there. Initialize does not reset it, so it keeps its
		/// value across reloads.
		/// </summary>
		private int iprevAddressIndex;
		private Label lblMedRec;
		private Label lblMedicaid;
		private Label lblMcdNumber;
		private Label lblMedicare;
		private Label lblMcrNumber;
		/// <summary>
		/// True after btnEdit_Click and false after each Initialize; callers can read it only
		/// through CheckEditMode.
		/// </summary>
		private bool EditMode;
		/// <summary>
		/// These hold the server IDs of the numbers loaded into slots 1-5. A value of 0 means the
		/// slot had no stored number.
		/// </summary>
		private int PhoneNumberID1 = 0;
		private int PhoneNumberID2 = 0;
		private int PhoneNumberID3 = 0;
		private int PhoneNumberID4 = 0;
		private CustomComboBox cmbTitle;
		private Label label1;
		private CustomComboBox cmbCitizenShip;
		private TextBox txtResidentID;
		private GroupBox groupBox1;
		private TextBox tbxUniqueID1;
		private TextBox tbxUniqueID2;
		private TextBox tbxUniqueID3;
		private TextBox txtNotes;
		private CustomComboBox cmbUniqueID3;
		private CustomComboBox cmbUniqueID2;
		private CustomComboBox cmbUniqueID1;
		private VelretoButton btnPrintLabels;
		private VelretoButton btnResidentFlags;
		private Label label2;
		/// <summary>
		/// Server ID for phone slot 5, with the same meaning as the four fields declared next to
		/// slot 1.
		/// </summary>
		private int PhoneNumberID5 = 0;
		/// <summary>
		/// Loaded from the cache by Initialize and null before that. Every CheckAccess,
		/// SetPanelSecurity and GenerateKey call in the panel goes through it.
		/// </summary>
		private SecurityContext sContext;
		private System.Windows.Forms.CheckBox chkSSNNA;
		/// <summary>
		/// Also loaded from the cache by Initialize. It supplies the resident ID, episode ID,
		/// admission date, DOB and unit used for loading, validation, saving and labels.
		/// </summary>
		private ClientContext cContext;
		/// <summary>
		/// This is true while Initialize fills the fields, so the SSN N/A handler does not prompt.
		/// </summary>
		private bool inInit;

		/// <summary>
		/// Builds the schema of ds once per control. Initialize and SaveChanges only clear or add
		/// rows and temporary tables, so the column names set here are what both methods index by.
		/// </summary>
		public PanelClient()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // This DataSet is what SetClient receives. The Client table always holds the one
            // resident row loaded by Initialize.
            System.Data.DataTable dt = new System.Data.DataTable("Client");
            dt.Columns.Add(new System.Data.DataColumn("ClientID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("ResidentID", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FirstName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("LastName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("MiddleName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("MedicalRecordNumber", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("SSN", typeof(string)));
            // Holds 1 when the SSN N/A box is checked and 0 otherwise. Initialize casts it
            // straight to int.
            dt.Columns.Add(new System.Data.DataColumn("SSN_NA", typeof(int)));
            // Typed as DateTime so SaveChanges can store either the parsed date or DBNull when
            // parsing fails.
            dt.Columns.Add(new System.Data.DataColumn("DOB", typeof(System.DateTime)));
            dt.Columns.Add(new System.Data.DataColumn("xSalutationID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("Nickname", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("Maiden", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xSuffixID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xGenderID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xRaceID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xLang1ID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xLang2ID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xMaritalStatusID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("BirthPlace", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xNationalityID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xReligionID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("Occupation", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xCitizenshipID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xCountyID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("Notes", typeof(string)));
            // Written from cmbPrimaryPhysician.SelectedValue, or 0 when reading that value throws.
            dt.Columns.Add(new System.Data.DataColumn("PrimaryPhysicianID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("FacilityID", typeof(int)));
            this.ds.Tables.Add(dt);

            dt = new System.Data.DataTable("PhoneNumber");
            // The phone type, taken from the xPhoneNumber lookup through the slot's combo.
            dt.Columns.Add(new System.Data.DataColumn("xPhoneNumberID", typeof(int)));
            // A value of 0 here marks a number that is new to the server. Otherwise it carries the
            // stored PhoneNumberID of the slot.
            dt.Columns.Add(new System.Data.DataColumn("PhoneNumberID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("Number", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientID", typeof(int)));
            // With the type as key, two rows of the same type cannot coexist: a second Rows.Add
            // with an equal key throws ConstraintException. This matches the rule cmbPhone_Leave
            // enforces on the combos.
            dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns["xPhoneNumberID"] };
            this.ds.Tables.Add(dt);

            // Holds the server IDs of phone numbers to remove on save.
            dt = new System.Data.DataTable("PhoneNumberDelete");
            dt.Columns.Add(new System.Data.DataColumn("PhoneNumberID", typeof(int)));
            this.ds.Tables.Add(dt);

            // No primary key is set, so rows with repeated types could be added. IsValid's
            // duplicate check on display text is what keeps the three slots apart.
            dt = new System.Data.DataTable("UniqueIdentifier");
            dt.Columns.Add(new System.Data.DataColumn("xUniqueIdentifierID", typeof(int)));
            // Despite its name, SaveChanges fills this int column with cContext.ID, not with the
            // text resident number held in the Client table's ResidentID column.
            dt.Columns.Add(new System.Data.DataColumn("ResidentID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("UniqueValue", typeof(string)));
            this.ds.Tables.Add(dt);

            dt = new System.Data.DataTable("Address");
            // The server's address ID, or 0 for a placeholder that Initialize created for a type
            // with no stored address.
            dt.Columns.Add(new System.Data.DataColumn("AddressID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("xAddressID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("Address1", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("Address2", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("City", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xStateID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("ZIP", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientID", typeof(int)));
            // Keyed on address type, so the table can hold at most one row per type; adding a
            // second row for a type would throw ConstraintException.
            dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns["xAddressID"] };
            this.ds.Tables.Add(dt);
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
			// Runs whether or not disposing is true, so the base control releases its own
			// resources on both paths.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.lblMcrNumber = new System.Windows.Forms.Label();
            this.lblMedicare = new System.Windows.Forms.Label();
            this.lblMcdNumber = new System.Windows.Forms.Label();
            this.lblMedicaid = new System.Windows.Forms.Label();
            this.grpDemographics = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbUniqueID3 = new Velreto.Client.Common.CustomComboBox();
            this.cmbUniqueID2 = new Velreto.Client.Common.CustomComboBox();
            this.cmbUniqueID1 = new Velreto.Client.Common.CustomComboBox();
            this.tbxUniqueID1 = new System.Windows.Forms.TextBox();
            this.tbxUniqueID2 = new System.Windows.Forms.TextBox();
            this.tbxUniqueID3 = new System.Windows.Forms.TextBox();
            this.grpNotes = new System.Windows.Forms.GroupBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.cmbAddressType = new Velreto.Client.Common.CustomComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtZIP = new System.Windows.Forms.TextBox();
            this.lblZIP = new System.Windows.Forms.Label();
            this.cmbState = new Velreto.Client.Common.CustomComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.txtResidentID = new System.Windows.Forms.TextBox();
            this.chkSSNNA = new System.Windows.Forms.CheckBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCitizenShip = new Velreto.Client.Common.CustomComboBox();
            this.cmbTitle = new Velreto.Client.Common.CustomComboBox();
            this.cmbPrimaryPhysician = new Velreto.Client.Common.CustomComboBox();
            this.lblPrimaryPhysician = new System.Windows.Forms.Label();
            this.dtpDOB = new Velreto.Client.Common.DateTimePickerCustom();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.lblMedRec = new System.Windows.Forms.Label();
            this.txtMedRec = new System.Windows.Forms.TextBox();
            this.lblDOB = new System.Windows.Forms.Label();
            this.cmbSuffix = new Velreto.Client.Common.CustomComboBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.cmbLanguage2 = new Velreto.Client.Common.CustomComboBox();
            this.lblLanguage2 = new System.Windows.Forms.Label();
            this.cmbMaritalStatus = new Velreto.Client.Common.CustomComboBox();
            this.cmbLanguage1 = new Velreto.Client.Common.CustomComboBox();
            this.lblMaritalStatus = new System.Windows.Forms.Label();
            this.lblLanguage1 = new System.Windows.Forms.Label();
            this.cmbRace = new Velreto.Client.Common.CustomComboBox();
            this.lblRace = new System.Windows.Forms.Label();
            this.cmbGender = new Velreto.Client.Common.CustomComboBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblNickName = new System.Windows.Forms.Label();
            this.txtMotherMaidenName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtNickName = new System.Windows.Forms.TextBox();
            this.lblMaidenName = new System.Windows.Forms.Label();
            this.lblNationality = new System.Windows.Forms.Label();
            this.cmbNationality = new Velreto.Client.Common.CustomComboBox();
            this.cmbReligion = new Velreto.Client.Common.CustomComboBox();
            this.lblReligion = new System.Windows.Forms.Label();
            this.lblBirthPlace = new System.Windows.Forms.Label();
            this.txtBirthPlace = new System.Windows.Forms.TextBox();
            this.lblOccupation = new System.Windows.Forms.Label();
            this.txtOccupation = new System.Windows.Forms.TextBox();
            this.lblCitizenship = new System.Windows.Forms.Label();
            this.lblCounty = new System.Windows.Forms.Label();
            this.cmbCounty = new Velreto.Client.Common.CustomComboBox();
            this.grpPhone = new System.Windows.Forms.GroupBox();
            this.txtPhone5 = new System.Windows.Forms.TextBox();
            this.cmbPhone5 = new Velreto.Client.Common.CustomComboBox();
            this.txtPhone4 = new System.Windows.Forms.TextBox();
            this.cmbPhone4 = new Velreto.Client.Common.CustomComboBox();
            this.txtPhone2 = new System.Windows.Forms.TextBox();
            this.cmbPhone2 = new Velreto.Client.Common.CustomComboBox();
            this.txtPhone3 = new System.Windows.Forms.TextBox();
            this.cmbPhone3 = new Velreto.Client.Common.CustomComboBox();
            this.txtPhone1 = new System.Windows.Forms.TextBox();
            this.cmbPhone1 = new Velreto.Client.Common.CustomComboBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnResidentFlags = new Velreto.Client.Common.VelretoButton();
            this.btnPrintLabels = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpDemographics.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpNotes.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpName.SuspendLayout();
            this.grpPhone.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.label2.Location = new System.Drawing.Point(547, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "Resident Flags";
            // 
            // lblMcrNumber
            // 
            this.lblMcrNumber.AccessibleName = "Medicare Number";
            this.lblMcrNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMcrNumber.Location = new System.Drawing.Point(389, 12);
            this.lblMcrNumber.Name = "lblMcrNumber";
            this.lblMcrNumber.Size = new System.Drawing.Size(154, 15);
            this.lblMcrNumber.TabIndex = 4;
            // 
            // lblMedicare
            // 
            this.lblMedicare.AutoSize = true;
            this.lblMedicare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedicare.Location = new System.Drawing.Point(312, 12);
            this.lblMedicare.Name = "lblMedicare";
            this.lblMedicare.Size = new System.Drawing.Size(75, 16);
            this.lblMedicare.TabIndex = 3;
            this.lblMedicare.Text = "Medicare #";
            // 
            // lblMcdNumber
            // 
            this.lblMcdNumber.AccessibleName = "Medicaid Number";
            this.lblMcdNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMcdNumber.Location = new System.Drawing.Point(167, 12);
            this.lblMcdNumber.Name = "lblMcdNumber";
            this.lblMcdNumber.Size = new System.Drawing.Size(135, 15);
            this.lblMcdNumber.TabIndex = 2;
            // 
            // lblMedicaid
            // 
            this.lblMedicaid.AutoSize = true;
            this.lblMedicaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedicaid.Location = new System.Drawing.Point(91, 12);
            this.lblMedicaid.Name = "lblMedicaid";
            this.lblMedicaid.Size = new System.Drawing.Size(74, 16);
            this.lblMedicaid.TabIndex = 1;
            this.lblMedicaid.Text = "Medicaid #";
            // 
            // grpDemographics
            // 
            this.grpDemographics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpDemographics.Controls.Add(this.groupBox1);
            this.grpDemographics.Controls.Add(this.grpNotes);
            this.grpDemographics.Controls.Add(this.grpAddress);
            this.grpDemographics.Controls.Add(this.grpName);
            this.grpDemographics.Controls.Add(this.grpPhone);
            this.grpDemographics.Controls.Add(this.btnSave);
            this.grpDemographics.Controls.Add(this.btnCancel);
            this.grpDemographics.Location = new System.Drawing.Point(5, 37);
            this.grpDemographics.Name = "grpDemographics";
            this.grpDemographics.Size = new System.Drawing.Size(786, 560);
            this.grpDemographics.TabIndex = 5;
            this.grpDemographics.TabStop = false;
            this.grpDemographics.Text = "Demographics";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbUniqueID3);
            this.groupBox1.Controls.Add(this.cmbUniqueID2);
            this.groupBox1.Controls.Add(this.cmbUniqueID1);
            this.groupBox1.Controls.Add(this.tbxUniqueID1);
            this.groupBox1.Controls.Add(this.tbxUniqueID2);
            this.groupBox1.Controls.Add(this.tbxUniqueID3);
            this.groupBox1.Location = new System.Drawing.Point(440, 388);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 105);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unique Identifiers";
            // 
            // cmbUniqueID3
            // 
            this.cmbUniqueID3.AccessibleName = "";
            this.cmbUniqueID3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUniqueID3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUniqueID3.Location = new System.Drawing.Point(7, 73);
            this.cmbUniqueID3.Name = "cmbUniqueID3";
            this.cmbUniqueID3.Size = new System.Drawing.Size(176, 21);
            this.cmbUniqueID3.TabIndex = 4;
            this.cmbUniqueID3.SelectedIndexChanged += new System.EventHandler(this.cmbUniqueID3_SelectedIndexChanged);
            // 
            // cmbUniqueID2
            // 
            this.cmbUniqueID2.AccessibleName = "";
            this.cmbUniqueID2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUniqueID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUniqueID2.Location = new System.Drawing.Point(6, 47);
            this.cmbUniqueID2.Name = "cmbUniqueID2";
            this.cmbUniqueID2.Size = new System.Drawing.Size(177, 21);
            this.cmbUniqueID2.TabIndex = 2;
            this.cmbUniqueID2.SelectedIndexChanged += new System.EventHandler(this.cmbUniqueID2_SelectedIndexChanged);
            // 
            // cmbUniqueID1
            // 
            this.cmbUniqueID1.AccessibleName = "";
            this.cmbUniqueID1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUniqueID1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUniqueID1.Location = new System.Drawing.Point(6, 21);
            this.cmbUniqueID1.Name = "cmbUniqueID1";
            this.cmbUniqueID1.Size = new System.Drawing.Size(177, 21);
            this.cmbUniqueID1.TabIndex = 0;
            this.cmbUniqueID1.SelectedIndexChanged += new System.EventHandler(this.cmbUniqueID1_SelectedIndexChanged);
            // 
            // tbxUniqueID1
            // 
            this.tbxUniqueID1.Location = new System.Drawing.Point(189, 21);
            this.tbxUniqueID1.Name = "tbxUniqueID1";
            this.tbxUniqueID1.Size = new System.Drawing.Size(135, 20);
            this.tbxUniqueID1.TabIndex = 1;
            // 
            // tbxUniqueID2
            // 
            this.tbxUniqueID2.Location = new System.Drawing.Point(189, 47);
            this.tbxUniqueID2.Name = "tbxUniqueID2";
            this.tbxUniqueID2.Size = new System.Drawing.Size(135, 20);
            this.tbxUniqueID2.TabIndex = 3;
            // 
            // tbxUniqueID3
            // 
            this.tbxUniqueID3.Location = new System.Drawing.Point(189, 73);
            this.tbxUniqueID3.Name = "tbxUniqueID3";
            this.tbxUniqueID3.Size = new System.Drawing.Size(135, 20);
            this.tbxUniqueID3.TabIndex = 5;
            // 
            // grpNotes
            // 
            this.grpNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNotes.Controls.Add(this.txtNotes);
            this.grpNotes.Location = new System.Drawing.Point(440, 275);
            this.grpNotes.Name = "grpNotes";
            this.grpNotes.Size = new System.Drawing.Size(336, 111);
            this.grpNotes.TabIndex = 3;
            this.grpNotes.TabStop = false;
            this.grpNotes.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtNotes.Location = new System.Drawing.Point(8, 16);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(318, 89);
            this.txtNotes.TabIndex = 0;
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.cmbAddressType);
            this.grpAddress.Controls.Add(this.lblType);
            this.grpAddress.Controls.Add(this.txtZIP);
            this.grpAddress.Controls.Add(this.lblZIP);
            this.grpAddress.Controls.Add(this.cmbState);
            this.grpAddress.Controls.Add(this.lblState);
            this.grpAddress.Controls.Add(this.txtCity);
            this.grpAddress.Controls.Add(this.lblCity);
            this.grpAddress.Controls.Add(this.txtAddress2);
            this.grpAddress.Controls.Add(this.lblAddress2);
            this.grpAddress.Controls.Add(this.txtAddress1);
            this.grpAddress.Controls.Add(this.lblAddress1);
            this.grpAddress.Location = new System.Drawing.Point(8, 275);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(235, 218);
            this.grpAddress.TabIndex = 1;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // cmbAddressType
            // 
            this.cmbAddressType.AccessibleName = "";
            this.cmbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressType.Location = new System.Drawing.Point(64, 17);
            this.cmbAddressType.Name = "cmbAddressType";
            this.cmbAddressType.Size = new System.Drawing.Size(160, 21);
            this.cmbAddressType.TabIndex = 0;
            this.cmbAddressType.SelectionChangeCommitted += new System.EventHandler(this.cmbAddressType_OnSelectionChangeCommitted);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(5, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 23);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type";
            // 
            // txtZIP
            // 
            this.txtZIP.AccessibleName = "Address";
            this.txtZIP.Location = new System.Drawing.Point(153, 190);
            this.txtZIP.MaxLength = 10;
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.Size = new System.Drawing.Size(71, 20);
            this.txtZIP.TabIndex = 5;
            this.txtZIP.Leave += new System.EventHandler(this.txtZIP_OnLeave);
            // 
            // lblZIP
            // 
            this.lblZIP.Location = new System.Drawing.Point(120, 193);
            this.lblZIP.Name = "lblZIP";
            this.lblZIP.Size = new System.Drawing.Size(27, 16);
            this.lblZIP.TabIndex = 10;
            this.lblZIP.Text = "ZIP";
            // 
            // cmbState
            // 
            this.cmbState.AccessibleName = "Address";
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.DropDownWidth = 120;
            this.cmbState.Location = new System.Drawing.Point(64, 190);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(53, 21);
            this.cmbState.TabIndex = 4;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(5, 193);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(39, 16);
            this.lblState.TabIndex = 10;
            this.lblState.Text = "State";
            // 
            // txtCity
            // 
            this.txtCity.AccessibleName = "Address";
            this.txtCity.Location = new System.Drawing.Point(64, 147);
            this.txtCity.MaxLength = 100;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(160, 20);
            this.txtCity.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(5, 150);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(56, 16);
            this.lblCity.TabIndex = 9;
            this.lblCity.Text = "City";
            // 
            // txtAddress2
            // 
            this.txtAddress2.AccessibleName = "Address";
            this.txtAddress2.Location = new System.Drawing.Point(64, 104);
            this.txtAddress2.MaxLength = 40;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(160, 20);
            this.txtAddress2.TabIndex = 2;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(5, 107);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(64, 16);
            this.lblAddress2.TabIndex = 8;
            this.lblAddress2.Text = "Address 2";
            // 
            // txtAddress1
            // 
            this.txtAddress1.AccessibleName = "Address";
            this.txtAddress1.Location = new System.Drawing.Point(64, 61);
            this.txtAddress1.MaxLength = 40;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(160, 20);
            this.txtAddress1.TabIndex = 1;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(6, 64);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(59, 16);
            this.lblAddress1.TabIndex = 7;
            this.lblAddress1.Text = "Address 1";
            // 
            // grpName
            // 
            this.grpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpName.Controls.Add(this.txtSSN);
            this.grpName.Controls.Add(this.txtResidentID);
            this.grpName.Controls.Add(this.chkSSNNA);
            this.grpName.Controls.Add(this.lblSSN);
            this.grpName.Controls.Add(this.label1);
            this.grpName.Controls.Add(this.cmbCitizenShip);
            this.grpName.Controls.Add(this.cmbTitle);
            this.grpName.Controls.Add(this.cmbPrimaryPhysician);
            this.grpName.Controls.Add(this.lblPrimaryPhysician);
            this.grpName.Controls.Add(this.dtpDOB);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.lblLastName);
            this.grpName.Controls.Add(this.lblFirstName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.lblMiddleName);
            this.grpName.Controls.Add(this.txtMiddleName);
            this.grpName.Controls.Add(this.lblMedRec);
            this.grpName.Controls.Add(this.txtMedRec);
            this.grpName.Controls.Add(this.lblDOB);
            this.grpName.Controls.Add(this.cmbSuffix);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.cmbLanguage2);
            this.grpName.Controls.Add(this.lblLanguage2);
            this.grpName.Controls.Add(this.cmbMaritalStatus);
            this.grpName.Controls.Add(this.cmbLanguage1);
            this.grpName.Controls.Add(this.lblMaritalStatus);
            this.grpName.Controls.Add(this.lblLanguage1);
            this.grpName.Controls.Add(this.cmbRace);
            this.grpName.Controls.Add(this.lblRace);
            this.grpName.Controls.Add(this.cmbGender);
            this.grpName.Controls.Add(this.lblGender);
            this.grpName.Controls.Add(this.lblNickName);
            this.grpName.Controls.Add(this.txtMotherMaidenName);
            this.grpName.Controls.Add(this.lblTitle);
            this.grpName.Controls.Add(this.txtNickName);
            this.grpName.Controls.Add(this.lblMaidenName);
            this.grpName.Controls.Add(this.lblNationality);
            this.grpName.Controls.Add(this.cmbNationality);
            this.grpName.Controls.Add(this.cmbReligion);
            this.grpName.Controls.Add(this.lblReligion);
            this.grpName.Controls.Add(this.lblBirthPlace);
            this.grpName.Controls.Add(this.txtBirthPlace);
            this.grpName.Controls.Add(this.lblOccupation);
            this.grpName.Controls.Add(this.txtOccupation);
            this.grpName.Controls.Add(this.lblCitizenship);
            this.grpName.Controls.Add(this.lblCounty);
            this.grpName.Controls.Add(this.cmbCounty);
            this.grpName.Location = new System.Drawing.Point(8, 16);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(768, 256);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "SSN";
            this.txtSSN.Location = new System.Drawing.Point(562, 25);
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(86, 20);
            this.txtSSN.TabIndex = 2;
            this.txtSSN.Leave += new System.EventHandler(this.txtSSN_OnLeave);
            // 
            // txtResidentID
            // 
            this.txtResidentID.AccessibleName = "Resident ID";
            this.txtResidentID.Location = new System.Drawing.Point(602, 228);
            this.txtResidentID.MaxLength = 20;
            this.txtResidentID.Name = "txtResidentID";
            this.txtResidentID.Size = new System.Drawing.Size(120, 20);
            this.txtResidentID.TabIndex = 23;
            // 
            // chkSSNNA
            // 
            this.chkSSNNA.AutoSize = true;
            this.chkSSNNA.Location = new System.Drawing.Point(655, 26);
            this.chkSSNNA.Name = "chkSSNNA";
            this.chkSSNNA.Size = new System.Drawing.Size(71, 17);
            this.chkSSNNA.TabIndex = 3;
            this.chkSSNNA.Text = "SSN N/A";
            this.chkSSNNA.UseVisualStyleBackColor = true;
            this.chkSSNNA.CheckedChanged += new System.EventHandler(this.chkSSNNA_CheckedChanged);
            // 
            // lblSSN
            // 
            this.lblSSN.Location = new System.Drawing.Point(524, 27);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(32, 17);
            this.lblSSN.TabIndex = 4;
            this.lblSSN.Text = "SS#";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(524, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Resident #";
            // 
            // cmbCitizenShip
            // 
            this.cmbCitizenShip.AccessibleName = "Citizenship";
            this.cmbCitizenShip.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCitizenShip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCitizenShip.Location = new System.Drawing.Point(350, 198);
            this.cmbCitizenShip.Name = "cmbCitizenShip";
            this.cmbCitizenShip.Size = new System.Drawing.Size(130, 21);
            this.cmbCitizenShip.TabIndex = 20;
            // 
            // cmbTitle
            // 
            this.cmbTitle.AccessibleName = "Title";
            this.cmbTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.Location = new System.Drawing.Point(116, 82);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(127, 21);
            this.cmbTitle.TabIndex = 7;
            // 
            // cmbPrimaryPhysician
            // 
            this.cmbPrimaryPhysician.AccessibleName = "Primary Physician";
            this.cmbPrimaryPhysician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrimaryPhysician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimaryPhysician.Location = new System.Drawing.Point(116, 227);
            this.cmbPrimaryPhysician.Name = "cmbPrimaryPhysician";
            this.cmbPrimaryPhysician.Size = new System.Drawing.Size(206, 21);
            this.cmbPrimaryPhysician.TabIndex = 22;
            // 
            // lblPrimaryPhysician
            // 
            this.lblPrimaryPhysician.AutoSize = true;
            this.lblPrimaryPhysician.Location = new System.Drawing.Point(9, 230);
            this.lblPrimaryPhysician.Name = "lblPrimaryPhysician";
            this.lblPrimaryPhysician.Size = new System.Drawing.Size(89, 13);
            this.lblPrimaryPhysician.TabIndex = 42;
            this.lblPrimaryPhysician.Text = "Primary Physician";
            // 
            // dtpDOB
            // 
            this.dtpDOB.AccessibleName = "DOB";
            this.dtpDOB.Location = new System.Drawing.Point(350, 25);
            this.dtpDOB.LowCalendar = 0;
            this.dtpDOB.MonthOnly = false;
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Size = new System.Drawing.Size(136, 24);
            this.dtpDOB.TabIndex = 1;
            // 
            // txtLastName
            // 
            this.txtLastName.AccessibleName = "Last Name";
            this.txtLastName.Location = new System.Drawing.Point(116, 53);
            this.txtLastName.MaxLength = 30;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(127, 20);
            this.txtLastName.TabIndex = 4;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(9, 56);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(34, 20);
            this.lblLastName.TabIndex = 6;
            this.lblLastName.Text = "Last";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(279, 56);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(32, 20);
            this.lblFirstName.TabIndex = 8;
            this.lblFirstName.Text = "First";
            // 
            // txtFirstName
            // 
            this.txtFirstName.AccessibleName = "First Name";
            this.txtFirstName.Location = new System.Drawing.Point(350, 53);
            this.txtFirstName.MaxLength = 20;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(112, 20);
            this.txtFirstName.TabIndex = 5;
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.Location = new System.Drawing.Point(524, 57);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(76, 20);
            this.lblMiddleName.TabIndex = 10;
            this.lblMiddleName.Text = "Middle Initial";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "Middle Initial";
            this.txtMiddleName.Location = new System.Drawing.Point(602, 54);
            this.txtMiddleName.MaxLength = 1;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(120, 20);
            this.txtMiddleName.TabIndex = 6;
            // 
            // lblMedRec
            // 
            this.lblMedRec.Location = new System.Drawing.Point(9, 28);
            this.lblMedRec.Name = "lblMedRec";
            this.lblMedRec.Size = new System.Drawing.Size(56, 16);
            this.lblMedRec.TabIndex = 0;
            this.lblMedRec.Text = "MedRec#";
            // 
            // txtMedRec
            // 
            this.txtMedRec.AccessibleName = "Medical Record Number";
            this.txtMedRec.Location = new System.Drawing.Point(116, 24);
            this.txtMedRec.MaxLength = 11;
            this.txtMedRec.Name = "txtMedRec";
            this.txtMedRec.Size = new System.Drawing.Size(127, 20);
            this.txtMedRec.TabIndex = 0;
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(279, 28);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(32, 17);
            this.lblDOB.TabIndex = 2;
            this.lblDOB.Text = "DOB";
            // 
            // cmbSuffix
            // 
            this.cmbSuffix.AccessibleName = "Suffix";
            this.cmbSuffix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSuffix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuffix.Location = new System.Drawing.Point(116, 112);
            this.cmbSuffix.Name = "cmbSuffix";
            this.cmbSuffix.Size = new System.Drawing.Size(88, 21);
            this.cmbSuffix.TabIndex = 10;
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(9, 115);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(48, 16);
            this.lblSuffix.TabIndex = 18;
            this.lblSuffix.Text = "Suffix";
            // 
            // cmbLanguage2
            // 
            this.cmbLanguage2.AccessibleName = "Language 2";
            this.cmbLanguage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage2.Location = new System.Drawing.Point(350, 141);
            this.cmbLanguage2.Name = "cmbLanguage2";
            this.cmbLanguage2.Size = new System.Drawing.Size(112, 21);
            this.cmbLanguage2.TabIndex = 14;
            // 
            // lblLanguage2
            // 
            this.lblLanguage2.Location = new System.Drawing.Point(279, 144);
            this.lblLanguage2.Name = "lblLanguage2";
            this.lblLanguage2.Size = new System.Drawing.Size(50, 16);
            this.lblLanguage2.TabIndex = 26;
            this.lblLanguage2.Text = "Lang 2";
            // 
            // cmbMaritalStatus
            // 
            this.cmbMaritalStatus.AccessibleName = "Marital Status";
            this.cmbMaritalStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaritalStatus.DropDownWidth = 120;
            this.cmbMaritalStatus.Location = new System.Drawing.Point(602, 142);
            this.cmbMaritalStatus.Name = "cmbMaritalStatus";
            this.cmbMaritalStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbMaritalStatus.TabIndex = 15;
            // 
            // cmbLanguage1
            // 
            this.cmbLanguage1.AccessibleName = "Language 1";
            this.cmbLanguage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage1.DropDownWidth = 120;
            this.cmbLanguage1.Location = new System.Drawing.Point(116, 141);
            this.cmbLanguage1.Name = "cmbLanguage1";
            this.cmbLanguage1.Size = new System.Drawing.Size(107, 21);
            this.cmbLanguage1.TabIndex = 13;
            // 
            // lblMaritalStatus
            // 
            this.lblMaritalStatus.Location = new System.Drawing.Point(524, 145);
            this.lblMaritalStatus.Name = "lblMaritalStatus";
            this.lblMaritalStatus.Size = new System.Drawing.Size(56, 16);
            this.lblMaritalStatus.TabIndex = 28;
            this.lblMaritalStatus.Text = "Mar Stat";
            // 
            // lblLanguage1
            // 
            this.lblLanguage1.Location = new System.Drawing.Point(9, 144);
            this.lblLanguage1.Name = "lblLanguage1";
            this.lblLanguage1.Size = new System.Drawing.Size(43, 19);
            this.lblLanguage1.TabIndex = 24;
            this.lblLanguage1.Text = "Lang 1";
            // 
            // cmbRace
            // 
            this.cmbRace.AccessibleName = "Race";
            this.cmbRace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRace.DropDownWidth = 200;
            this.cmbRace.Location = new System.Drawing.Point(602, 113);
            this.cmbRace.Name = "cmbRace";
            this.cmbRace.Size = new System.Drawing.Size(121, 21);
            this.cmbRace.TabIndex = 12;
            // 
            // lblRace
            // 
            this.lblRace.Location = new System.Drawing.Point(524, 116);
            this.lblRace.Name = "lblRace";
            this.lblRace.Size = new System.Drawing.Size(34, 17);
            this.lblRace.TabIndex = 22;
            this.lblRace.Text = "Race";
            // 
            // cmbGender
            // 
            this.cmbGender.AccessibleName = "Gender";
            this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.DropDownWidth = 120;
            this.cmbGender.Location = new System.Drawing.Point(350, 112);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(112, 21);
            this.cmbGender.TabIndex = 11;
            // 
            // lblGender
            // 
            this.lblGender.Location = new System.Drawing.Point(279, 115);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(48, 24);
            this.lblGender.TabIndex = 20;
            this.lblGender.Text = "Gender";
            // 
            // lblNickName
            // 
            this.lblNickName.Location = new System.Drawing.Point(279, 85);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(58, 20);
            this.lblNickName.TabIndex = 14;
            this.lblNickName.Text = "Nickname";
            // 
            // txtMotherMaidenName
            // 
            this.txtMotherMaidenName.AccessibleName = "Maiden Name";
            this.txtMotherMaidenName.Location = new System.Drawing.Point(602, 83);
            this.txtMotherMaidenName.MaxLength = 30;
            this.txtMotherMaidenName.Name = "txtMotherMaidenName";
            this.txtMotherMaidenName.Size = new System.Drawing.Size(120, 20);
            this.txtMotherMaidenName.TabIndex = 9;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(9, 85);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(32, 16);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "Title";
            // 
            // txtNickName
            // 
            this.txtNickName.AccessibleName = "Nickname";
            this.txtNickName.Location = new System.Drawing.Point(350, 82);
            this.txtNickName.MaxLength = 30;
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(112, 20);
            this.txtNickName.TabIndex = 8;
            // 
            // lblMaidenName
            // 
            this.lblMaidenName.Location = new System.Drawing.Point(524, 86);
            this.lblMaidenName.Name = "lblMaidenName";
            this.lblMaidenName.Size = new System.Drawing.Size(48, 16);
            this.lblMaidenName.TabIndex = 16;
            this.lblMaidenName.Text = "Maiden";
            // 
            // lblNationality
            // 
            this.lblNationality.Location = new System.Drawing.Point(279, 173);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(61, 17);
            this.lblNationality.TabIndex = 32;
            this.lblNationality.Text = "Nationality";
            // 
            // cmbNationality
            // 
            this.cmbNationality.AccessibleName = "Nationality";
            this.cmbNationality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNationality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNationality.DropDownWidth = 120;
            this.cmbNationality.Location = new System.Drawing.Point(350, 170);
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Size = new System.Drawing.Size(112, 21);
            this.cmbNationality.TabIndex = 17;
            // 
            // cmbReligion
            // 
            this.cmbReligion.AccessibleName = "Religion";
            this.cmbReligion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReligion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReligion.DropDownWidth = 120;
            this.cmbReligion.Location = new System.Drawing.Point(602, 171);
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.Size = new System.Drawing.Size(121, 21);
            this.cmbReligion.TabIndex = 18;
            // 
            // lblReligion
            // 
            this.lblReligion.Location = new System.Drawing.Point(524, 175);
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Size = new System.Drawing.Size(64, 16);
            this.lblReligion.TabIndex = 34;
            this.lblReligion.Text = "Religion";
            // 
            // lblBirthPlace
            // 
            this.lblBirthPlace.Location = new System.Drawing.Point(9, 173);
            this.lblBirthPlace.Name = "lblBirthPlace";
            this.lblBirthPlace.Size = new System.Drawing.Size(60, 16);
            this.lblBirthPlace.TabIndex = 30;
            this.lblBirthPlace.Text = "Birthplace";
            // 
            // txtBirthPlace
            // 
            this.txtBirthPlace.AccessibleName = "Birthplace";
            this.txtBirthPlace.Location = new System.Drawing.Point(116, 170);
            this.txtBirthPlace.MaxLength = 30;
            this.txtBirthPlace.Name = "txtBirthPlace";
            this.txtBirthPlace.Size = new System.Drawing.Size(107, 20);
            this.txtBirthPlace.TabIndex = 16;
            // 
            // lblOccupation
            // 
            this.lblOccupation.Location = new System.Drawing.Point(9, 201);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(70, 16);
            this.lblOccupation.TabIndex = 36;
            this.lblOccupation.Text = "Occupation";
            // 
            // txtOccupation
            // 
            this.txtOccupation.AccessibleName = "Occupation";
            this.txtOccupation.Location = new System.Drawing.Point(116, 198);
            this.txtOccupation.MaxLength = 30;
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Size = new System.Drawing.Size(107, 20);
            this.txtOccupation.TabIndex = 19;
            // 
            // lblCitizenship
            // 
            this.lblCitizenship.Location = new System.Drawing.Point(279, 201);
            this.lblCitizenship.Name = "lblCitizenship";
            this.lblCitizenship.Size = new System.Drawing.Size(64, 16);
            this.lblCitizenship.TabIndex = 38;
            this.lblCitizenship.Text = "Citizenship";
            // 
            // lblCounty
            // 
            this.lblCounty.Location = new System.Drawing.Point(524, 202);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(40, 15);
            this.lblCounty.TabIndex = 40;
            this.lblCounty.Text = "County";
            // 
            // cmbCounty
            // 
            this.cmbCounty.AccessibleName = "County";
            this.cmbCounty.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounty.Location = new System.Drawing.Point(602, 199);
            this.cmbCounty.Name = "cmbCounty";
            this.cmbCounty.Size = new System.Drawing.Size(121, 21);
            this.cmbCounty.TabIndex = 21;
            // 
            // grpPhone
            // 
            this.grpPhone.Controls.Add(this.txtPhone5);
            this.grpPhone.Controls.Add(this.cmbPhone5);
            this.grpPhone.Controls.Add(this.txtPhone4);
            this.grpPhone.Controls.Add(this.cmbPhone4);
            this.grpPhone.Controls.Add(this.txtPhone2);
            this.grpPhone.Controls.Add(this.cmbPhone2);
            this.grpPhone.Controls.Add(this.txtPhone3);
            this.grpPhone.Controls.Add(this.cmbPhone3);
            this.grpPhone.Controls.Add(this.txtPhone1);
            this.grpPhone.Controls.Add(this.cmbPhone1);
            this.grpPhone.Location = new System.Drawing.Point(245, 275);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(193, 218);
            this.grpPhone.TabIndex = 2;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Phone";
            // 
            // txtPhone5
            // 
            this.txtPhone5.AccessibleName = "Phone";
            this.txtPhone5.Location = new System.Drawing.Point(85, 190);
            this.txtPhone5.MaxLength = 50;
            this.txtPhone5.Name = "txtPhone5";
            this.txtPhone5.Size = new System.Drawing.Size(103, 20);
            this.txtPhone5.TabIndex = 9;
            this.txtPhone5.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone5
            // 
            this.cmbPhone5.AccessibleName = "Phone";
            this.cmbPhone5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone5.Location = new System.Drawing.Point(4, 190);
            this.cmbPhone5.Name = "cmbPhone5";
            this.cmbPhone5.Size = new System.Drawing.Size(81, 21);
            this.cmbPhone5.TabIndex = 8;
            this.cmbPhone5.SelectedIndexChanged += new System.EventHandler(this.cmbPhone5_SelectedIndexChanged);
            this.cmbPhone5.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone4
            // 
            this.txtPhone4.AccessibleName = "Phone";
            this.txtPhone4.Location = new System.Drawing.Point(85, 147);
            this.txtPhone4.MaxLength = 50;
            this.txtPhone4.Name = "txtPhone4";
            this.txtPhone4.Size = new System.Drawing.Size(103, 20);
            this.txtPhone4.TabIndex = 7;
            this.txtPhone4.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone4
            // 
            this.cmbPhone4.AccessibleName = "Phone";
            this.cmbPhone4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone4.Location = new System.Drawing.Point(4, 147);
            this.cmbPhone4.Name = "cmbPhone4";
            this.cmbPhone4.Size = new System.Drawing.Size(81, 21);
            this.cmbPhone4.TabIndex = 6;
            this.cmbPhone4.SelectedIndexChanged += new System.EventHandler(this.cmbPhone4_SelectedIndexChanged);
            this.cmbPhone4.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone2
            // 
            this.txtPhone2.AccessibleName = "Phone";
            this.txtPhone2.Location = new System.Drawing.Point(84, 60);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Size = new System.Drawing.Size(103, 20);
            this.txtPhone2.TabIndex = 3;
            this.txtPhone2.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone2
            // 
            this.cmbPhone2.AccessibleName = "Phone";
            this.cmbPhone2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone2.Location = new System.Drawing.Point(3, 60);
            this.cmbPhone2.Name = "cmbPhone2";
            this.cmbPhone2.Size = new System.Drawing.Size(81, 21);
            this.cmbPhone2.TabIndex = 2;
            this.cmbPhone2.SelectedIndexChanged += new System.EventHandler(this.cmbPhone2_SelectedIndexChanged);
            this.cmbPhone2.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone3
            // 
            this.txtPhone3.AccessibleName = "Phone";
            this.txtPhone3.Location = new System.Drawing.Point(84, 104);
            this.txtPhone3.MaxLength = 50;
            this.txtPhone3.Name = "txtPhone3";
            this.txtPhone3.Size = new System.Drawing.Size(103, 20);
            this.txtPhone3.TabIndex = 5;
            this.txtPhone3.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone3
            // 
            this.cmbPhone3.AccessibleName = "Phone";
            this.cmbPhone3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone3.Location = new System.Drawing.Point(3, 103);
            this.cmbPhone3.Name = "cmbPhone3";
            this.cmbPhone3.Size = new System.Drawing.Size(81, 21);
            this.cmbPhone3.TabIndex = 4;
            this.cmbPhone3.SelectedIndexChanged += new System.EventHandler(this.cmbPhone3_SelectedIndexChanged);
            this.cmbPhone3.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone1
            // 
            this.txtPhone1.AccessibleName = "Phone";
            this.txtPhone1.Location = new System.Drawing.Point(84, 17);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(104, 20);
            this.txtPhone1.TabIndex = 1;
            this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone1
            // 
            this.cmbPhone1.AccessibleName = "Phone";
            this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone1.Location = new System.Drawing.Point(3, 17);
            this.cmbPhone1.Name = "cmbPhone1";
            this.cmbPhone1.Size = new System.Drawing.Size(81, 21);
            this.cmbPhone1.TabIndex = 0;
            this.cmbPhone1.SelectedIndexChanged += new System.EventHandler(this.cmbPhone1_SelectedIndexChanged);
            this.cmbPhone1.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(610, 522);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(696, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnResidentFlags
            // 
            this.btnResidentFlags.AccessibleName = "Resident Flag Editor";
            this.btnResidentFlags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResidentFlags.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResidentFlags.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResidentFlags.Icon = "";
            this.btnResidentFlags.Location = new System.Drawing.Point(636, 9);
            this.btnResidentFlags.Name = "btnResidentFlags";
            this.btnResidentFlags.ReadOnlyDisabled = true;
            this.btnResidentFlags.Size = new System.Drawing.Size(32, 23);
            this.btnResidentFlags.TabIndex = 7;
            this.btnResidentFlags.Text = "...";
            this.btnResidentFlags.UseVisualStyleBackColor = false;
            this.btnResidentFlags.Click += new System.EventHandler(this.btnResidentFlags_Click);
            // 
            // btnPrintLabels
            // 
            this.btnPrintLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintLabels.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrintLabels.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabels.Icon = "print_24";
            this.btnPrintLabels.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintLabels.Location = new System.Drawing.Point(681, 4);
            this.btnPrintLabels.Name = "btnPrintLabels";
            this.btnPrintLabels.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnPrintLabels.ReadOnlyDisabled = false;
            this.btnPrintLabels.Size = new System.Drawing.Size(110, 32);
            this.btnPrintLabels.TabIndex = 6;
            this.btnPrintLabels.Text = "Print Labels";
            this.btnPrintLabels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintLabels.UseVisualStyleBackColor = false;
            this.btnPrintLabels.Click += new System.EventHandler(this.btnPrintLabels_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(5, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PanelClient
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnResidentFlags);
            this.Controls.Add(this.btnPrintLabels);
            this.Controls.Add(this.lblMcrNumber);
            this.Controls.Add(this.lblMedicare);
            this.Controls.Add(this.lblMcdNumber);
            this.Controls.Add(this.lblMedicaid);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpDemographics);
            this.Name = "PanelClient";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelClient_VisibleChanged);
            this.grpDemographics.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpNotes.ResumeLayout(false);
            this.grpNotes.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.grpPhone.ResumeLayout(false);
            this.grpPhone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Component Designer generated code

		/// <summary>
		/// Loads the current resident and resets the panel to read-only. It returns false, with the
		/// panel hidden and ds emptied, when the access check fails, and true otherwise.
		/// btnCancel_Click calls it again to throw away edits, so each step here has to cope with
		/// leftovers from an earlier load: rows, bindings, check box state and combo selections.
		/// </summary>
		public bool Initialize()
		{
			// Cleared first so CheckEditMode reports false even when the access check below
			// returns early.
			EditMode = false;
            // Raised before any field is touched. It is lowered only at the very end of a full
            // load.
            inInit = true;
            // Both cache entries must be present. A missing one leaves the field null, and the
            // CheckAccess call below then throws NullReferenceException.
            cContext = (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");
            sContext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            // Emptied before the access check so a reload never adds a second Client row or
            // duplicate Address keys.
            ds.Clear();
            // An access level above 2 hides the panel, and the caller gets false without anything
            // being loaded.
            if (sContext.CheckAccess("Demographics", "", cContext.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                // Hiding a visible panel raises PanelClient_VisibleChanged, which unbinds
                // cmbReligion so that a later successful load rebinds every lookup.
                this.Visible = false;
                return false;
            }

            this.Visible = true;

			// Copies are taken so that binding and filtering here do not touch the cached sets.
			// The Clinician table is copied too, because a DataTable can belong to only one
			// DataSet.
			xds = ((System.Data.DataSet)Cache.GetCacheObject("ClientSupport")).Copy();
			xds.Tables.Add(((System.Data.DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());

			// Lookups are bound only when cmbReligion is empty, which is the first load and any
			// load after the panel was hidden. Otherwise the combos keep the tables from the copy
			// they were first bound to, and the new xds copy is used only by the label printing
			// lookup.
			if (cmbReligion.Items.Count == 0)
			{
				// The org unit filters both the county list and the physician list below.
				int iOrgID = sContext.OrgUnitID;
				// Converted once so it can be concatenated into the two RowFilter expressions.
				string val = iOrgID.ToString();

				cmbReligion.DisplayMember = "Description";
				cmbReligion.ValueMember = "xReligionID";
				cmbReligion.DataSource = xds.Tables["xReligion"].DefaultView;

				// Combos bound to different tables can share the panel's BindingContext, because
				// each table gets its own CurrencyManager there.
				cmbRace.DisplayMember = "Description";
				cmbRace.ValueMember = "xRaceID";
				cmbRace.DataSource = xds.Tables["xRace"].DefaultView;

				// Combos that share one table or view each get their own BindingContext. Otherwise
				// they would share one CurrencyManager, and choosing an item in one would change
				// the others. This matters for the five phone combos, the two language combos and
				// the three identifier combos.
				cmbNationality.BindingContext = new System.Windows.Forms.BindingContext();
				cmbNationality.DisplayMember = "Description";
				cmbNationality.ValueMember = "xNationalityID";
				cmbNationality.DataSource = xds.Tables["xNationality"].DefaultView;

				cmbMaritalStatus.DisplayMember = "Description";
				cmbMaritalStatus.ValueMember = "xMaritalStatusID";
				cmbMaritalStatus.DataSource = xds.Tables["xMaritalStatus"].DefaultView;

				cmbGender.DisplayMember = "Description";
				cmbGender.ValueMember = "xGenderID";
				cmbGender.DataSource = xds.Tables["xGender"].DefaultView;

				// County items show the FullDescription column instead of Description.
				cmbCounty.DisplayMember = "FullDescription";
				cmbCounty.ValueMember = "xCountyID";
				// Only counties for the user's org unit are listed. The filter value is an int, so
				// it is always numeric.
				cmbCounty.DataSource = new DataView(xds.Tables["xCounty"], "OrgUnitID = " + val, "", DataViewRowState.CurrentRows);

				// States show their ShortDesc. The combo is 53 pixels wide with a 120 pixel
				// drop-down.
				cmbState.DisplayMember = "ShortDesc";
				cmbState.ValueMember = "xStateID";
				cmbState.DataSource = xds.Tables["xState"].DefaultView;

				// One view serves both language combos, which is why each of them gets a new
				// BindingContext below.
				DataView dv = xds.Tables["xLanguage"].DefaultView;

				cmbLanguage1.BindingContext = new System.Windows.Forms.BindingContext();
				cmbLanguage1.DisplayMember = "Description";
				cmbLanguage1.ValueMember = "xLanguageID";
				cmbLanguage1.DataSource = dv;

				cmbLanguage2.BindingContext = new System.Windows.Forms.BindingContext();
				cmbLanguage2.DisplayMember = "Description";
				cmbLanguage2.ValueMember = "xLanguageID";
				cmbLanguage2.DataSource = dv;

				cmbTitle.DisplayMember = "Description";
				cmbTitle.ValueMember = "xSalutationID";
				cmbTitle.DataSource = xds.Tables["xSalutation"].DefaultView;

				// The five phone type combos bind the table itself, not a view. Each has its own
				// BindingContext so that their selections move independently.
				DataTable pnTable = xds.Tables["xPhoneNumber"];

				cmbPhone1.BindingContext = new System.Windows.Forms.BindingContext();
				cmbPhone1.DisplayMember = "Description";
				cmbPhone1.ValueMember = "xPhoneNumberID";
				cmbPhone1.DataSource = pnTable;

				cmbPhone2.BindingContext = new System.Windows.Forms.BindingContext();
				cmbPhone2.DisplayMember = "Description";
				cmbPhone2.ValueMember = "xPhoneNumberID";
				cmbPhone2.DataSource = pnTable;

				cmbPhone3.BindingContext = new System.Windows.Forms.BindingContext();
				cmbPhone3.DisplayMember = "Description";
				cmbPhone3.ValueMember = "xPhoneNumberID";
				cmbPhone3.DataSource = pnTable;

				cmbPhone4.BindingContext = new System.Windows.Forms.BindingContext();
				cmbPhone4.DisplayMember = "Description";
				cmbPhone4.ValueMember = "xPhoneNumberID";
				cmbPhone4.DataSource = pnTable;

				cmbPhone5.BindingContext = new System.Windows.Forms.BindingContext();
				cmbPhone5.DisplayMember = "Description";
				cmbPhone5.ValueMember = "xPhoneNumberID";
				cmbPhone5.DataSource = pnTable;

				// The items of this combo follow the xAddress row order, which is the same order
				// the Address rows are built in further down. The type handler relies on that
				// one-to-one order.
				cmbAddressType.DisplayMember = "Description";
				cmbAddressType.ValueMember = "xAddressID";
				cmbAddressType.DataSource = xds.Tables["xAddress"];

				cmbCitizenShip.DisplayMember = "Description";
				cmbCitizenShip.ValueMember = "xCitizenshipID";
				cmbCitizenShip.DataSource = xds.Tables["xCitizenship"].DefaultView;

				// Bound to the table instead of its DefaultView; selecting by SelectedValue works
				// the same either way.
				cmbSuffix.DisplayMember = "Description";
				cmbSuffix.ValueMember = "xSuffixID";
				cmbSuffix.DataSource = xds.Tables["xSuffix"];

				cmbPrimaryPhysician.DisplayMember = "ClinicianName";
				// ClinicianID values come from the copied Clinician table, the one table added to
				// xds on top of the ClientSupport copy.
				cmbPrimaryPhysician.ValueMember = "ClinicianID";
				// Only physicians for the user's org unit are listed, active ones first, then by
				// name.
				cmbPrimaryPhysician.DataSource = new DataView(xds.Tables["Clinician"], "OrgUnitID = " + val, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

				// Each identifier combo gets its own BindingContext because all three share the
				// xUniqueIdentifier table.
				cmbUniqueID1.BindingContext = new System.Windows.Forms.BindingContext();
				cmbUniqueID1.DisplayMember = "Description";
				cmbUniqueID1.ValueMember = "xUniqueIdentifierID";
				cmbUniqueID1.DataSource = xds.Tables["xUniqueIdentifier"];

				cmbUniqueID2.BindingContext = new System.Windows.Forms.BindingContext();
				cmbUniqueID2.DisplayMember = "Description";
				cmbUniqueID2.ValueMember = "xUniqueIdentifierID";
				cmbUniqueID2.DataSource = xds.Tables["xUniqueIdentifier"];

				cmbUniqueID3.BindingContext = new System.Windows.Forms.BindingContext();
				cmbUniqueID3.DisplayMember = "Description";
				cmbUniqueID3.ValueMember = "xUniqueIdentifierID";
				cmbUniqueID3.DataSource = xds.Tables["xUniqueIdentifier"];

				// Applies the lock rule to the three identifier boxes once their combos have
				// items, so each box matches its combo before the stored values are loaded further
				// down.
				SetUniqueID(1);
				SetUniqueID(2);
				SetUniqueID(3);
			}

			// The returned set must hold Client, Entity, Address, Insurance, PhoneNumber and
			// UniqueIdentifier tables. Each is indexed by name below, and a missing one ends in
			// NullReferenceException.
			DataSet dsClient = c.GetClient(cContext.ID, sContext.GenerateKey());

			// The returned Address table gets a key on xAddressID so the lookup loop below can use
			// Rows.Contains and Find.
			dsClient.Tables["Address"].PrimaryKey = new System.Data.DataColumn[] { dsClient.Tables["Address"].Columns["xAddressID"] };
			// GetClient must return at least one Client row and one Entity row. Rows[0] throws
			// otherwise.
			DataRow dr = dsClient.Tables["Client"].Rows[0];
			// ds was cleared above, so the row added here becomes Rows[0], the one row SaveChanges
			// updates.
			DataTable dt = ds.Tables["Client"];
			DataRow row = dt.NewRow();
			dt.Rows.Add(row);
			row["ClientID"] = dr["ClientID"];
			// The server's ClientNumber becomes the panel's resident number. It is shown in
			// txtResidentID and checked by CheckResidentNumber during validation.
			row["ResidentID"] = dr["ClientNumber"];
			row["MedicalRecordNumber"] = dr["MedicalRecordNumber"];
			row["FirstName"] = dr["FirstName"];
			row["MiddleName"] = dr["MiddleName"];
			row["SSN"] = dr["SSN"];
			row["SSN_NA"] = dr["SSN_NA"];
			row["DOB"] = dr["DOB"];
			row["Nickname"] = dr["Nickname"];
			// The server names the language columns xLangID1 and xLangID2, while the panel table
			// uses xLang1ID and xLang2ID.
			row["xLang1ID"] = dr["xLangID1"];
			row["xLang2ID"] = dr["xLangID2"];
			row["xNationalityID"] = dr["xNationalityID"];
			row["xCitizenshipID"] = dr["xCitizenshipID"];
			// The column was created as BirthPlace. The lookup "Birthplace" still finds it,
			// because DataColumnCollection falls back to a case-insensitive match when no exact
			// name exists.
			row["Birthplace"] = dr["Birthplace"];
			row["xGenderID"] = dr["xGenderID"];
			row["xRaceID"] = dr["xRaceID"];
			row["xMaritalStatusID"] = dr["xMaritalStatusID"];
			row["xReligionID"] = dr["xReligionID"];
			// The server's MotherMaidenName maps to Maiden, which is shown in txtMotherMaidenName.
			row["Maiden"] = dr["MotherMaidenName"];
			row["Occupation"] = dr["Occupation"];
			row["xSalutationID"] = dr["xSalutationID"];
			row["xCountyID"] = dr["xCountyID"];
			row["Notes"] = dr["Notes"];
			row["xSuffixID"] = dr["xSuffixID"];
			row["PrimaryPhysicianID"] = dr["PrimaryPhysicianID"];
			// FacilityID comes from the security context's org unit, not from the server record.
			row["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

			// The last name comes from the first Entity row's EntityName, not from the Client
			// table.
			dr = dsClient.Tables["Entity"].Rows[0];
			row["LastName"] = dr["EntityName"];

			// The boxes are filled from the panel row, not the server row, so the column mapping
			// above is the one place where server names are translated.
			txtResidentID.Text = row["ResidentID"].ToString();
            txtFirstName.Text = row["FirstName"].ToString();
            txtLastName.Text = row["LastName"].ToString();
            txtMiddleName.Text = row["MiddleName"].ToString();
            txtMedRec.Text = row["MedicalRecordNumber"].ToString();

            // SSN_NA must be a non-null int. A DBNull value makes this cast throw.
            if ((int)row["SSN_NA"] == 1)
            {
                // Setting Checked raises chkSSNNA_CheckedChanged. While inInit is true, that
                // handler does nothing when the box still holds text from an earlier load. That is
                // why the SSN box is disabled here directly.
                chkSSNNA.Checked = true;
                txtSSN.Enabled = false;
            }
            else
            {
                // Unchecking runs the handler's else branch only if the box was checked before.
                // That branch re-enables and unlocks a txtSSN left disabled by an earlier load.
                chkSSNNA.Checked = false;
            }
            
            // The SSN box is blanked so a record marked N/A never shows an SSN left over from the
            // previous record.
            txtSSN.Text = "";
            
            // Only a record not marked N/A gets its SSN formatted into the box.
            if (!chkSSNNA.Checked)
			{
                // TextSSN returning "Error" is shown as a blank box instead of the word.
                string tmpSSN = Velreto.Client.Common.Format.TextSSN(row["SSN"].ToString());

                if (tmpSSN.Equals("Error"))
				{
					tmpSSN = "";
				}

				txtSSN.Text = tmpSSN;
				// The box is already unchecked here, so this assignment raises no CheckedChanged.
				chkSSNNA.Checked = false;
			}

			try
			{
				// A DBNull DOB makes the cast throw, and the picker is left blank.
				dtpDOB.Text = ((DateTime)dt.Rows[0]["DOB"]).ToString("MM/dd/yyyy");
			}
			catch
			{
				dtpDOB.Text = "";
			}
			// Each coded field is shown by setting SelectedValue to the stored ID, which selects
			// the lookup row whose value member matches.
			cmbTitle.SelectedValue = dt.Rows[0]["xSalutationID"];
            txtNickName.Text = dt.Rows[0]["Nickname"].ToString();
            txtMotherMaidenName.Text = dt.Rows[0]["Maiden"].ToString();
			cmbSuffix.SelectedValue = dt.Rows[0]["xSuffixID"];
			cmbGender.SelectedValue = dt.Rows[0]["xGenderID"];
			cmbRace.SelectedValue = dt.Rows[0]["xRaceID"];
			// The two language combos can show the same language, because they select
			// independently through separate BindingContexts.
			cmbLanguage1.SelectedValue = dt.Rows[0]["xLang1ID"];
			cmbLanguage2.SelectedValue = dt.Rows[0]["xLang2ID"];
			cmbMaritalStatus.SelectedValue = dt.Rows[0]["xMaritalStatusID"];
            txtBirthPlace.Text = dt.Rows[0]["Birthplace"].ToString();
			cmbNationality.SelectedValue = dt.Rows[0]["xNationalityID"];
            cmbReligion.SelectedValue = dt.Rows[0]["xReligionID"];
            txtOccupation.Text = dt.Rows[0]["Occupation"].ToString();
			cmbCitizenShip.SelectedValue = dt.Rows[0]["xCitizenshipID"];
			// The county list was filtered to the user's org unit, so a stored county from another
			// unit is not among the items.
			cmbCounty.SelectedValue = dt.Rows[0]["xCountyID"];
            txtNotes.Text = dt.Rows[0]["Notes"].ToString();
			try
			{
				// Unlike the other combos, this assignment is guarded. A throw falls back to the
				// first physician in the filtered, active-first list.
				cmbPrimaryPhysician.SelectedValue = dt.Rows[0]["PrimaryPhysicianID"];
			}
			catch
			{
				cmbPrimaryPhysician.SelectedIndex = 0;
			}

            // Only the first Insurance row is shown. The numbers go into labels, so they are
            // display-only and SaveChanges does not send them.
            if (dsClient.Tables["Insurance"].Rows.Count > 0)
            {
                dr = dsClient.Tables["Insurance"].Rows[0];
                lblMcdNumber.Text = dr["MedicaidNumber"].ToString();
                lblMcrNumber.Text = dr["MedicareNumber"].ToString();
            }
            else
            {
                lblMcdNumber.Text = "";
                lblMcrNumber.Text = "";
            }

			// Builds one Address row per address type, in the order of the xAddress lookup rows.
			// Types the resident has no address for get a placeholder with AddressID 0 and blank
			// fields. The Address rows therefore always line up one-to-one with the cmbAddressType
			// items, which is what lets the type handler use SelectedIndex as the binding
			// position. The 0 AddressID also tells SaveChanges that a blank row has nothing on the
			// server to delete.
			foreach (DataRow drRow in xds.Tables["xAddress"].Rows)
			{
                // Contains and Find rely on the key that was set on the server's Address table at
                // the start of this load.
                if (dsClient.Tables["Address"].Rows.Contains(drRow["xAddressID"]))
				{
                    dr = dsClient.Tables["Address"].Rows.Find(drRow["xAddressID"]);
					row = ds.Tables["Address"].NewRow();
					row["AddressID"] = dr["AddressID"];
					// The server row's EntityID is kept as the address's ClientID.
					row["ClientID"] = dr["EntityID"];
					row["xAddressID"] = dr["xAddressID"];
					row["Address1"] = dr["Address1"];
					row["Address2"] = dr["Address2"];
					row["City"] = dr["City"];
					row["xStateID"] = dr["xStateID"];
					row["ZIP"] = dr["ZIP"];
					ds.Tables["Address"].Rows.Add(row);
				}
				else
				{
					row = ds.Tables["Address"].NewRow();
                    // Placeholders take the resident ID from the client context.
                    row["ClientID"] = cContext.ID;
					row["AddressID"] = 0;
					row["xAddressID"] = drRow["xAddressID"];
					row["Address1"] = "";
					row["Address2"] = "";
					row["City"] = "";
					// xStateID 0 is stored, which SaveChanges reads as no state (as "0").
					row["xStateID"] = 0;
					row["ZIP"] = "";
					ds.Tables["Address"].Rows.Add(row);
				}
			}

			DataTable dtmp = ds.Tables["Address"];
			// Each bound control carries exactly one binding from an earlier load. It is removed
			// before rebinding, because adding a second binding to the same property throws
			// ArgumentException.
			if (txtAddress1.DataBindings.Count > 0)
			{
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}

			// The bindings go to the table itself, so they share the CurrencyManager that this
			// method and the type handler fetch with BindingContext[ds.Tables["Address"]].
			txtAddress1.DataBindings.Add("Text", dtmp, "Address1");
			txtAddress2.DataBindings.Add("Text", dtmp, "Address2");
			txtCity.DataBindings.Add("Text", dtmp, "City");
			// The state combo's SelectedValue follows the current row's xStateID; placeholders
			// hold 0 there.
			cmbState.DataBindings.Add("SelectedValue", dtmp, "xStateID");
			txtZIP.DataBindings.Add("Text", dtmp, "ZIP");
			// The text boxes bind through the panel's BindingContext, so moving this
			// CurrencyManager switches which Address row they show. Setting
			// cmbAddressType.SelectedValue in code does not raise SelectionChangeCommitted, so the
			// position is moved by hand. It goes to the first row with an Address1, or stays at 0
			// if there is none.
			CurrencyManager cmgr = (CurrencyManager)BindingContext[ds.Tables["Address"]];
			cmgr.Position = 0;
			// i counts rows in table order, which is also combo item order. For example, with
			// types N/A, Home and Mailing where only Mailing is filled, the loop stops at i = 2,
			// selects Mailing and moves the position to row 2.
			int i = 0;
			foreach (DataRow drRow in ds.Tables["Address"].Rows)
			{
				if (drRow["Address1"].ToString() != "")
				{
					// Showing the matching type in the combo keeps the combo and the position in
					// step, as the handler does after a user choice.
					cmbAddressType.SelectedValue = (int)drRow["xAddressID"];
					cmgr.Position = i;
					break;
				}
				i++;
			}

			// Phone rows are read by position, up to five. A missing row throws IndexOutOfRange,
			// and the catch leaves that slot blank with server ID 0.
			try
			{
                // Setting the type raises SelectedIndexChanged whenever the selection changes,
                // which runs SetPhone for this slot before the number is loaded.
                cmbPhone1.SelectedValue = dsClient.Tables["PhoneNumber"].Rows[0]["xPhoneNumberID"];
                txtPhone1.Text = dsClient.Tables["PhoneNumber"].Rows[0]["Number"].ToString();
				// This is the server ID of the stored number. SaveChanges deletes by it when the
				// slot is emptied.
				this.PhoneNumberID1 = (int)dsClient.Tables["PhoneNumber"].Rows[0]["PhoneNumberID"];
			}
			catch
			{
				txtPhone1.Text = "";
				this.PhoneNumberID1 = 0;
			}

			try
			{
                cmbPhone2.SelectedValue = dsClient.Tables["PhoneNumber"].Rows[1]["xPhoneNumberID"];
                txtPhone2.Text = dsClient.Tables["PhoneNumber"].Rows[1]["Number"].ToString();
				this.PhoneNumberID2 = (int)dsClient.Tables["PhoneNumber"].Rows[1]["PhoneNumberID"];
			}
			catch
			{
				txtPhone2.Text = "";
				this.PhoneNumberID2 = 0;
			}

			try
			{
                cmbPhone3.SelectedValue = dsClient.Tables["PhoneNumber"].Rows[2]["xPhoneNumberID"];
                txtPhone3.Text = dsClient.Tables["PhoneNumber"].Rows[2]["Number"].ToString();
				this.PhoneNumberID3 = (int)dsClient.Tables["PhoneNumber"].Rows[2]["PhoneNumberID"];
			}
			catch
			{
				txtPhone3.Text = "";
				this.PhoneNumberID3 = 0;
			}

			try
			{
                cmbPhone4.SelectedValue = dsClient.Tables["PhoneNumber"].Rows[3]["xPhoneNumberID"];
                txtPhone4.Text = dsClient.Tables["PhoneNumber"].Rows[3]["Number"].ToString();
				this.PhoneNumberID4 = (int)dsClient.Tables["PhoneNumber"].Rows[3]["PhoneNumberID"];
			}
			catch
			{
				txtPhone4.Text = "";
				this.PhoneNumberID4 = 0;
			}

			try
			{
                cmbPhone5.SelectedValue = dsClient.Tables["PhoneNumber"].Rows[4]["xPhoneNumberID"];
                txtPhone5.Text = dsClient.Tables["PhoneNumber"].Rows[4]["Number"].ToString();
				this.PhoneNumberID5 = (int)dsClient.Tables["PhoneNumber"].Rows[4]["PhoneNumberID"];
			}
			catch
			{
				txtPhone5.Text = "";
				this.PhoneNumberID5 = 0;
			}

			// After a reload, a duplicate phone type reverts to index 0 until the user clicks a
			// combo.
			iprevPhoneIndex = 0;

			try
			{
                // The combo is set before the text on purpose. Setting it raises
                // SelectedIndexChanged, and SetUniqueID clears the text box whenever Action is
                // blank. Action is blank on the first load, and it is cleared before the read-only
                // view is shown.
                cmbUniqueID1.SelectedValue = dsClient.Tables["UniqueIdentifier"].Rows[0]["xUniqueIdentifierID"];
                tbxUniqueID1.Text = dsClient.Tables["UniqueIdentifier"].Rows[0]["UniqueValue"].ToString();
			}
			catch
			{
				cmbUniqueID1.SelectedIndex = 0;
				tbxUniqueID1.Text = "";
			}

			try
			{
                cmbUniqueID2.SelectedValue = dsClient.Tables["UniqueIdentifier"].Rows[1]["xUniqueIdentifierID"];
                tbxUniqueID2.Text = dsClient.Tables["UniqueIdentifier"].Rows[1]["UniqueValue"].ToString();
			}
			catch
			{
				cmbUniqueID2.SelectedIndex = 0;
				tbxUniqueID2.Text = "";
			}

			try
			{
                cmbUniqueID3.SelectedValue = dsClient.Tables["UniqueIdentifier"].Rows[2]["xUniqueIdentifierID"];
                tbxUniqueID3.Text = dsClient.Tables["UniqueIdentifier"].Rows[2]["UniqueValue"].ToString();
			}
			catch
			{
				cmbUniqueID3.SelectedIndex = 0;
				tbxUniqueID3.Text = "";
			}

			// Panel security is applied here and again inside SetEditLevel. The address and button
			// settings below come after both.
			this.sContext.SetPanelSecurity(this.Controls, "Demographics");
			this.SetEditLevel(0); //Set all controls ReadOnly

			// These come after SetEditLevel and its security pass, so the address group ends the
			// load locked whatever those passes set.
			this.txtAddress1.ReadOnly = true;
			this.txtAddress2.ReadOnly = true;
			this.txtCity.ReadOnly = true;
			this.cmbState.Enabled = false;
			this.txtZIP.ReadOnly = true;
			this.cmbState.Enabled = false;
			// Save and Cancel stay disabled until btnEdit_Click enables them.
			this.btnSave.Enabled = false;
			this.btnCancel.Enabled = false;

			// Cleared before SetPhone so that all five phone boxes end the load locked. This
			// includes boxes the combo handlers unlocked while a reload from Cancel still had
			// Action set to "Edit".
			Action = "";

			//Disable phone text boxes before edit is clicked
			SetPhone(0);
            // Cleared only after all fields are loaded, so changing the N/A box later prompts
            // before removing an SSN.
            inInit = false;
			return true;
		}

		/// <summary>
		/// Runs every check instead of stopping at the first failure, collects one message line per
		/// failed rule and shows them together. It returns true only if no rule failed.
		/// </summary>
		public bool IsValid()
		{
			string strError = "";
			bool bolRet = true;

            // Because of Trim, a blank or whitespace-only name counts as missing.
            if (this.txtLastName.Text.Trim().Length == 0)
			{
				bolRet = false;
				strError += "Last Name Required\n";
			}
            if (this.txtFirstName.Text.Trim().Length == 0)
			{
				bolRet = false;
				strError += "First Name Required\n";
			}
			// A blank date gives only this message, since the next two checks need non-blank text.
			if (this.dtpDOB.Text.Trim().Length == 0)
			{
				bolRet = false;
				strError += "Date of Birth Required\n";
			}
			// CheckValidDate decides validity. A date it rejects gets this message and skips the
			// admission date comparison below.
			if (this.dtpDOB.Text.Trim().Length > 0 && !this.dtpDOB.CheckValidDate())
			{
				bolRet = false;
				strError += "Invalid Date of Birth\n";
			}
			// CheckValidDate guards the Parse call, which uses the current culture. A birth date
			// after the episode start is rejected.
			if (this.dtpDOB.Text.Trim().Length > 0 && this.dtpDOB.CheckValidDate() && DateTime.Parse(this.dtpDOB.Text.Trim()) > this.cContext.EpisodeBegin)
			{
                bolRet = false;
				strError += "Date of Birth Cannot Be After Admission Date\n";
			}
			// Checked by display text, so any selected gender with a non-blank description passes.
			if (this.cmbGender.Text.Trim().Length == 0)
			{
				bolRet = false;
				strError += "Gender Required\n";
			}

            // With N/A checked, the SSN box is neither required nor format checked.
            if (!chkSSNNA.Checked)
            {

                if (this.txtSSN.Text.Trim().Length == 0)
                {
                    bolRet = false;
                    strError += "If SSN is not available, SSN N/A must be checked\n";
                }

                if (!Format.CheckSSN(this.txtSSN.Text.Trim()))
                {
                    bolRet = false;
                    strError += "Invalid SSN\n";
                }
            }

			// Only the address row currently bound to txtZIP is checked here. ZIPs of other real
			// types were checked when the user switched away from them through the type combo.
			if (!Format.CheckZIP(this.txtZIP.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid ZIP\n";
			}
			// Index 0 of a phone type combo is treated as no type chosen.
			if (this.txtPhone1.Text.Trim().Length > 0 && this.cmbPhone1.SelectedIndex == 0)
			{
				bolRet = false;
				strError += "Phone Number 1 Type Required\n";
			}
			// A type shown as "Email" skips the phone format check. The match is on display text.
			if (this.cmbPhone1.Text.Trim() != "Email" && !Format.CheckPhone(this.txtPhone1.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid Phone Number 1\n";
			}
			// The same two checks repeat for slots 2 to 5, each with its own slot number in the
			// message.
			if (this.txtPhone2.Text.Trim().Length > 0 && this.cmbPhone2.SelectedIndex == 0)
			{
				bolRet = false;
				strError += "Phone Number 2 Type Required\n";
			}
			if (this.cmbPhone2.Text.Trim() != "Email" && !Format.CheckPhone(this.txtPhone2.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid Phone Number 2\n";
			}
			if (this.txtPhone3.Text.Trim().Length > 0 && this.cmbPhone3.SelectedIndex == 0)
			{
				bolRet = false;
				strError += "Phone Number 3 Type Required\n";
			}
			if (this.cmbPhone3.Text.Trim() != "Email" && !Format.CheckPhone(this.txtPhone3.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid Phone Number 3\n";
			}
			if (this.txtPhone4.Text.Trim().Length > 0 && this.cmbPhone4.SelectedIndex == 0)
			{
				bolRet = false;
				strError += "Phone Number 4 Type Required\n";
			}
			if (this.cmbPhone4.Text.Trim() != "Email" && !Format.CheckPhone(this.txtPhone4.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid Phone Number 4\n";
			}
			if (this.txtPhone5.Text.Trim().Length > 0 && this.cmbPhone5.SelectedIndex == 0)
			{
				bolRet = false;
				strError += "Phone Number 5 Type Required\n";
			}
			if (this.cmbPhone5.Text.Trim() != "Email" && !Format.CheckPhone(this.txtPhone5.Text.Trim()))
			{
				bolRet = false;
				strError += "Invalid Phone Number 5\n";
			}
            // This is a separate proxy from the field c, and only the sign of the result is read.
            Server.Client client = new Server.Client();
            // This is a server round trip on every validation. The current resident's ID is
            // passed, and a negative result is reported as the number already being in use.
            if (client.CheckResidentNumber(this.txtResidentID.Text.Trim(), cContext.ID, sContext.GenerateKey()) < 0)
            {
                bolRet = false;
                strError += "Invalid Resident ID.  Resident ID is already in use\n";
            }
            // This check runs after the server check, so a blank resident number is still sent to
            // CheckResidentNumber and can add a second message.
            if (this.txtResidentID.Text.Trim().Length == 0)
            {
                bolRet = false;
                strError += "Resident ID is required.\n";
            }
            // A chosen identifier type with no value fails. The test reads the combo's display
            // text, not its index.
            if (this.cmbUniqueID1.Text.Trim().Length > 0 && this.tbxUniqueID1.Text.Trim().Length == 0)
            {
                bolRet = false;
                strError += "You must enter a value for Unique Identifier 1.\n";
            }
            if (this.cmbUniqueID2.Text.Trim().Length > 0 && this.tbxUniqueID2.Text.Trim().Length == 0)
            {
                bolRet = false;
                strError += "You must enter a value for Unique Identifier 2.\n";
            }
            if (this.cmbUniqueID3.Text.Trim().Length > 0 && this.tbxUniqueID3.Text.Trim().Length == 0)
            {
                bolRet = false;
                strError += "You must enter a value for Unique Identifier 3.\n";
            }

            // Identifier types are compared by display text, and blank slots are ignored.
            if ((cmbUniqueID1.Text.Trim() == cmbUniqueID2.Text.Trim() && cmbUniqueID1.Text.Trim().Length > 0 && cmbUniqueID2.Text.Trim().Length > 0) ||
               (cmbUniqueID1.Text.Trim() == cmbUniqueID3.Text.Trim() && cmbUniqueID1.Text.Trim().Length > 0 && cmbUniqueID3.Text.Trim().Length > 0) ||
               (cmbUniqueID2.Text.Trim() == cmbUniqueID3.Text.Trim() && cmbUniqueID2.Text.Trim().Length > 0 && cmbUniqueID3.Text.Trim().Length > 0))
                {
                    bolRet = false;
                    strError += "You may only have one value per Unique Identifer.\n";
                }               
			
			// All failures are gathered and shown in one message box.
			if(!bolRet)
				System.Windows.Forms.MessageBox.Show(strError, "Please correct the following Error(s):");

			// By the time callers get false, the message box has already been shown and closed.
			return bolRet;
		}

		/// <summary>
		/// Validates, copies the panel into ds and sends it with SetClient. It returns true only
		/// when SetClient returns 0; a validation failure, a non-zero result and an exception all
		/// give false. Once SetClient has been called, the success, failure and finally branches
		/// remove the temporary tables and clear the phone and identifier rows, while the Client
		/// and Address rows stay in ds.
		/// </summary>
		public bool SaveChanges()
		{
			if (IsValid())
			{
				// This is the row loaded by Initialize; calling this method before a successful
				// Initialize throws on Rows[0].
				DataRow dr = ds.Tables["Client"].Rows[0];
				// The medical record number is stored as typed, without the Trim applied to the
				// names and the other text fields.
				dr["MedicalRecordNumber"] = this.txtMedRec.Text;
				// "NickName" reaches the Nickname column through DataColumnCollection's
				// case-insensitive fallback when no exact name matches.
				dr["NickName"] = this.txtNickName.Text;
				// The SSN is stored without dashes. It is blank when N/A is checked.
				dr["SSN"] = this.txtSSN.Text.Replace("-", "");

                if (chkSSNNA.Checked)
                {
                    dr["SSN_NA"] = 1;
                }
                else
                {
                    dr["SSN_NA"] = 0;
                }

				// The current culture's format is cloned because the live DateTimeFormat can be
				// read-only. With a Gregorian calendar (the plain one: Mono accepts no US English
				// variant for any culture) and TwoDigitYearMax 1999,
				// two-digit years fall in 1900-1999. For example, "01/02/45" becomes 1945 and
				// "01/02/05" becomes 1905. An unparseable date is stored as DBNull.
				DateTimeFormatInfo tdate = (DateTimeFormatInfo)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Clone();
				tdate.Calendar = new GregorianCalendar();
				tdate.Calendar.TwoDigitYearMax = 1999;
				try
				{
					// Initialize writes the picker as MM/dd/yyyy with four digits, so the 1999
					// limit affects only two-digit years the user types.
					dr["DOB"] = DateTime.Parse(this.dtpDOB.Text, tdate);
				}
				catch
				{
					dr["DOB"] = DBNull.Value;
				}
				// Lookup IDs are copied straight from SelectedValue, whatever item each combo
				// shows at save time.
				dr["xGenderID"] = this.cmbGender.SelectedValue;
				dr["xRaceID"] = this.cmbRace.SelectedValue;
				dr["xNationalityID"] = this.cmbNationality.SelectedValue;
				dr["xMaritalStatusID"] = this.cmbMaritalStatus.SelectedValue;
				dr["xReligionID"] = this.cmbReligion.SelectedValue;
				dr["Maiden"] = this.txtMotherMaidenName.Text.Trim();
				dr["BirthPlace"] = this.txtBirthPlace.Text.Trim();
				dr["xCitizenshipID"] = this.cmbCitizenShip.SelectedValue;
				dr["Occupation"] = this.txtOccupation.Text.Trim();
				dr["xLang1ID"] = this.cmbLanguage1.SelectedValue;
				dr["xLang2ID"] = this.cmbLanguage2.SelectedValue;
				dr["xSalutationID"] = this.cmbTitle.SelectedValue;
				dr["xCountyID"] = this.cmbCounty.SelectedValue;
				dr["Notes"] = this.txtNotes.Text.Trim();
				dr["xSuffixID"] = this.cmbSuffix.SelectedValue;
				try
				{
					// The guard mirrors Initialize: if reading or storing the physician value
					// throws, 0 is stored instead.
					dr["PrimaryPhysicianID"] = this.cmbPrimaryPhysician.SelectedValue;
				}
				catch
				{
					dr["PrimaryPhysicianID"] = 0;
				}
				dr["FirstName"] = this.txtFirstName.Text.Trim();
				dr["MiddleName"] = this.txtMiddleName.Text.Trim();
				dr["LastName"] = this.txtLastName.Text.Trim();
				// The trimmed resident number is the same text that IsValid checked with
				// CheckResidentNumber.
				dr["ResidentID"] = this.txtResidentID.Text.Trim();

				//Populate the Address table for update
				this.cmbAddressType.SelectedIndex = 0;

				// Clone copies only the schema, including the xAddressID key, not the rows.
				// AddressUpdate and AddressDelete exist only for one save and are removed on every
				// path. If either were left behind, the next save's Tables.Add would throw
				// DuplicateNameException for the repeated name.
				DataTable dt = ds.Tables["Address"].Clone();
				// The rename must come before Tables.Add, because the clone is still named Address
				// and ds already holds a table with that name.
				dt.TableName = "AddressUpdate";
				ds.Tables.Add(dt);

				// Holds the server AddressIDs of the types the user emptied.
				dt = new DataTable("AddressDelete");
				dt.Columns.Add(new System.Data.DataColumn("AddressID", typeof(int)));
				ds.Tables.Add(dt);

				DataRow row;
				// Every address type row is examined, not just the one on screen, so edits made
				// under several types in one session are all saved.
				foreach (DataRow drRow in ds.Tables["Address"].Rows)
				{
					// A row counts as filled if any field is non-blank. A state of "0" counts as
					// blank, because the placeholders store 0 there. A blank row with a server
					// AddressID above 0 is queued for deletion, and blank placeholders are
					// dropped.
					if (drRow["Address1"].ToString().Length > 0 || drRow["Address2"].ToString().Length > 0 || drRow["City"].ToString().Length > 0 || ((drRow["xStateID"].ToString().Length > 0 && drRow["xStateID"].ToString() != "0") || drRow["ZIP"].ToString().Length > 0))
					{
						// The filled row is copied whole, including AddressID 0 for a type that is
						// new to the server.
						DataRow drNew = ds.Tables["AddressUpdate"].NewRow();
						drNew["AddressID"] = drRow["AddressID"];
                        drNew["ClientID"] = drRow["ClientID"];
						drNew["xAddressID"] = drRow["xAddressID"];
						drNew["Address1"] = drRow["Address1"];
						drNew["Address2"] = drRow["Address2"];
						drNew["City"] = drRow["City"];
						drNew["xStateID"] = drRow["xStateID"];
						drNew["ZIP"] = drRow["ZIP"];
						ds.Tables["AddressUpdate"].Rows.Add(drNew);
					}
					else if ((int)drRow["AddressID"] > 0)
					{
						DataRow drNew = ds.Tables["AddressDelete"].NewRow();
						drNew["AddressID"] = drRow["AddressID"];
						ds.Tables["AddressDelete"].Rows.Add(drNew);
					}
				}

				// This table is empty here, because the previous save's finally block cleared it.
				// A slot is sent when its type is not index 0 and its text is non-blank. For
				// example, if slot 2 was loaded with server ID 57 and the user blanks its text, 57
				// is queued in PhoneNumberDelete. A number typed into an empty slot goes in with
				// PhoneNumberID 0.
				DataTable pnTable = ds.Tables["PhoneNumber"];

				//Populate the Phone Table for update

                if (cmbPhone1.SelectedIndex != 0 && (txtPhone1.Text.Trim().Length > 0))
                {
                    row = pnTable.NewRow();
                    row["xPhoneNumberID"] = cmbPhone1.SelectedValue;
                    // The number is stored through TextPhone, the same formatting the phone boxes'
                    // Leave handler applies.
                    row["Number"] = Format.TextPhone(txtPhone1.Text.Trim());
                    row["PhoneNumberID"] = PhoneNumberID1;
                    pnTable.Rows.Add(row);
                }
                else if (PhoneNumberID1 > 0)
                {
                    // The slot had a stored number but is now blank or typeless, so its server ID
                    // is queued for removal.
                    row = ds.Tables["PhoneNumberDelete"].NewRow();
                    row["PhoneNumberID"] = PhoneNumberID1;
                    ds.Tables["PhoneNumberDelete"].Rows.Add(row);
                }

                if (cmbPhone2.SelectedIndex != 0 && (txtPhone2.Text.Trim().Length > 0))
                {
                    // Slots 2 to 5 follow the same send-or-delete rule as slot 1.
                    row = pnTable.NewRow();
                    row["xPhoneNumberID"] = cmbPhone2.SelectedValue;
                    row["Number"] = Format.TextPhone(txtPhone2.Text.Trim());
                    row["PhoneNumberID"] = PhoneNumberID2;
                    pnTable.Rows.Add(row);
                }
                else if (PhoneNumberID2 > 0)
                {
                    row = ds.Tables["PhoneNumberDelete"].NewRow();
                    row["PhoneNumberID"] = PhoneNumberID2;
                    ds.Tables["PhoneNumberDelete"].Rows.Add(row);
                }

                if (cmbPhone3.SelectedIndex != 0 && (txtPhone3.Text.Trim().Length > 0))
                {
                    row = pnTable.NewRow();
                    row["xPhoneNumberID"] = cmbPhone3.SelectedValue;
                    row["Number"] = Format.TextPhone(txtPhone3.Text.Trim());
                    row["PhoneNumberID"] = PhoneNumberID3;
                    pnTable.Rows.Add(row);
                }
                else if (this.PhoneNumberID3 > 0)
                {
                    row = ds.Tables["PhoneNumberDelete"].NewRow();
                    row["PhoneNumberID"] = PhoneNumberID3;
                    ds.Tables["PhoneNumberDelete"].Rows.Add(row);
                }

                if (cmbPhone4.SelectedIndex != 0 && (txtPhone4.Text.Trim().Length > 0))
                {
                    row = pnTable.NewRow();
                    row["xPhoneNumberID"] = cmbPhone4.SelectedValue;
                    row["Number"] = Format.TextPhone(txtPhone4.Text.Trim());
                    row["PhoneNumberID"] = PhoneNumberID4;
                    pnTable.Rows.Add(row);
                }
                else if (PhoneNumberID4 > 0)
                {
                    row = ds.Tables["PhoneNumberDelete"].NewRow();
                    row["PhoneNumberID"] = PhoneNumberID4;
                    ds.Tables["PhoneNumberDelete"].Rows.Add(row);
                }

                if (cmbPhone5.SelectedIndex != 0 && (txtPhone5.Text.Trim().Length > 0))
                {
                    row = pnTable.NewRow();
                    row["xPhoneNumberID"] = cmbPhone5.SelectedValue;
                    row["Number"] = Format.TextPhone(txtPhone5.Text.Trim());
                    row["PhoneNumberID"] = PhoneNumberID5;
                    pnTable.Rows.Add(row);
                }
                else if (PhoneNumberID5 > 0)
                {
                    row = ds.Tables["PhoneNumberDelete"].NewRow();
                    row["PhoneNumberID"] = PhoneNumberID5;
                    ds.Tables["PhoneNumberDelete"].Rows.Add(row);
                }

                // Populate Unique ID Table

                DataTable dtUID = ds.Tables["UniqueIdentifier"];

                // Only filled identifier slots are sent, tagged with the current resident's ID.
                // There is no delete table for identifiers.
                if (cmbUniqueID1.SelectedIndex != 0 && (this.tbxUniqueID1.Text.Trim().Length > 0 ))
                {
                    row = dtUID.NewRow();
                    row["xUniqueIdentifierID"] = this.cmbUniqueID1.SelectedValue;
                    row["ResidentID"] = cContext.ID;
                    row["UniqueValue"] = this.tbxUniqueID1.Text.Trim();
                    ds.Tables["UniqueIdentifier"].Rows.Add(row);

                }

                // Slots 2 and 3 follow the same rule: a slot whose type is index 0 or whose value
                // is blank is left out.
                if (cmbUniqueID2.SelectedIndex != 0 && (this.tbxUniqueID2.Text.Trim().Length > 0 ))
                {
                    row = dtUID.NewRow();
                    row["xUniqueIdentifierID"] = this.cmbUniqueID2.SelectedValue;
                    row["ResidentID"] = cContext.ID;
                    row["UniqueValue"] = this.tbxUniqueID2.Text.Trim();
                    ds.Tables["UniqueIdentifier"].Rows.Add(row);
                }

                if (cmbUniqueID3.SelectedIndex != 0 && (this.tbxUniqueID3.Text.Trim().Length > 0 ))
                {
                    row = dtUID.NewRow();
                    row["xUniqueIdentifierID"] = this.cmbUniqueID3.SelectedValue;
                    row["ResidentID"] = cContext.ID;
                    row["UniqueValue"] = this.tbxUniqueID3.Text.Trim();
                    ds.Tables["UniqueIdentifier"].Rows.Add(row);
                }

				// Runs on the whole DataSet just before it is sent, so it covers the Client row
				// and every temporary and row table built above.
				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "server");

				try
				{
					// A return value of 0 from SetClient is treated as success. Any other value
					// shows an error and returns false.
					if (c.SetClient(ds, sContext.GenerateKey()) == 0)
					{
                        // Runs only on success. btnResidentFlags_Click makes the same call with 0
                        // as the second argument.
                        cContext.Set(cContext.EpisodeID, 1);
                        // Removed here on success, so the finally block finds them gone and skips
                        // its own Remove calls.
                        ds.Tables.Remove("AddressUpdate");
                        ds.Tables.Remove("AddressDelete");
                        return true;
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("There was an error saving your data.");
						//There was an error trying to save the data, so clear the PhoneNumber table.  
						ds.Tables["PhoneNumber"].Clear();
						// Emptied here and again in finally, so a failed attempt leaves no queued
						// phone deletions.
						ds.Tables["PhoneNumberDelete"].Clear();
                        ds.Tables.Remove("AddressUpdate");
                        ds.Tables.Remove("AddressDelete");
						return false;
					}
				}
				catch (Exception ex)
				{
					// The error form reports the exception. The finally block still cleans up, and
					// the method then returns false.
					frmUnityError frmError = new frmUnityError();
					frmError.Initialize(ex);
					frmError.ShowDialog();
				}
				finally
				{
					//Ensure all temp tables are removed
					if (ds.Tables["AddressUpdate"] != null) ds.Tables.Remove("AddressUpdate");
					if (ds.Tables["AddressDelete"] != null) ds.Tables.Remove("AddressDelete");
					// These three tables are emptied after every attempt, so the next save starts
					// from the Client and Address rows alone.
					ds.Tables["PhoneNumber"].Clear();
					ds.Tables["PhoneNumberDelete"].Clear();
					ds.Tables["UniqueIdentifier"].Clear();
				}
			}
			// Also reached when validation fails or the save threw, after the error form has been
			// shown.
			return false;
		}

		/// <summary>
		/// The result is ignored, so after a save the panel stays in edit mode with Save enabled,
		/// whether the save worked or not.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		/// <summary>
		/// Only a Yes answer discards anything; No leaves the edits in place.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
			{
				// Reloading from the server discards every unsaved edit and returns the panel to
				// read-only.
				Initialize();
				// Initialize already clears Action on a full load. This line also clears it when
				// Initialize returns false at the access check.
				Action = "";
			}
		}

		/// <summary>
		/// Moves the shared address bindings to the row of the chosen type and sets whether the
		/// address fields can be edited. It runs only on user choices, not when SelectedIndex is
		/// set in code.
		/// </summary>
		private void cmbAddressType_OnSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// A ZIP is checked only when leaving a real address type. If it is invalid, the combo
			// reverts and the position stays on the old row, so the bad ZIP stays in view.
			if (iprevAddressIndex != 0)
			{
				// The ZIP of the row being left is checked before the position moves, while its
				// text is still in the box.
				if (!Format.CheckZIP(this.txtZIP.Text))
				{
					MessageBox.Show("Invalid ZIP");
					// Setting SelectedIndex in code raises no SelectionChangeCommitted, so this
					// revert does not run the handler again.
					this.cmbAddressType.SelectedIndex = this.iprevAddressIndex;
					return;
				}
			}

			((CurrencyManager)BindingContext[ds.Tables["Address"]]).Position = this.cmbAddressType.SelectedIndex;
			// Recorded only after a committed move, so a reverted choice keeps the earlier index.
			iprevAddressIndex = this.cmbAddressType.SelectedIndex;
            // Index 0 is the N/A type, whose fields stay read-only even in edit mode.
            if (this.cmbAddressType.SelectedIndex == 0) //N/A
            {
                this.txtAddress1.ReadOnly = true;
                this.txtAddress2.ReadOnly = true;
                this.txtCity.ReadOnly = true;
                this.cmbState.Enabled = false;
                this.txtZIP.ReadOnly = true;
            }
            else if (Action == "Edit")//Enable text boxes when user clicks edit button
            {
                this.txtAddress1.ReadOnly = false;
                this.txtAddress2.ReadOnly = false;
                this.txtCity.ReadOnly = false;
                this.cmbState.Enabled = true;
                this.txtZIP.ReadOnly = false;
            }

			// Applied last so that security settings override the read-only changes above.
			sContext.SetPanelSecurity(this.Controls, "Demographics");
		}

		//Local routine to set the proper edit level for panel controls
		//0 = ReadOnly, 1 = Edit, any other level = ReadOnly
		private void SetEditLevel(int iLevel)
		{
            // bolReadOnlyCombo is passed to Enabled, so true means combo boxes and check boxes are
            // usable. Level 1 makes text editable and enables combos. Every other level does the
            // reverse.
            bool bolReadOnlyText, bolReadOnlyCombo;
            switch (iLevel)
			{
                case 0: // read only
					bolReadOnlyText = true;
					bolReadOnlyCombo = false;
					break;
                case 1: // editable
					bolReadOnlyText = false;
					bolReadOnlyCombo = true;
					break;
                default: // read only
					bolReadOnlyText = true;
					bolReadOnlyCombo = false;
					break;
			}

			// Walks the whole control tree, including the group boxes that hold most of the
			// fields.
			SetReadOnly(this.Controls, bolReadOnlyText, bolReadOnlyCombo);

			//Call SetReadOnly on DateTimePicker as it uses a custom method to set editable/readonly
			dtpDOB.SetReadOnly(!bolReadOnlyCombo);

			//Enable cmbAddressType even if user is read-only so user can see address info
            cmbAddressType.Enabled = true;
            // Set after SetReadOnly, which disabled this combo along with the others at level 0.
            cmbAddressType.TabStop = true;

			// Applied last, so security can override the level just set.
			sContext.SetPanelSecurity(this.Controls, "Demographics");
		}

		//Local routine to set readonly for textboxes and combo boxes
		private void SetReadOnly(Control.ControlCollection collControl, bool pblnReadOnlyText, bool pblnReadOnlyCombo)
		{
			// Recurses into any control that has children, which is how the nested group boxes are
			// reached.
			foreach (Control C in collControl)
			{
                // Check boxes share the combo flag with CustomComboBox controls. Other control
                // types are left to their own handling.
                if (C is TextBox)
                {
                    ((TextBox)C).ReadOnly = pblnReadOnlyText;
                    ((TextBox)C).TabStop = !pblnReadOnlyText;
                }
				else if (C is CustomComboBox)
				{
					((ComboBox)C).Enabled = pblnReadOnlyCombo;
					((ComboBox)C).TabStop = pblnReadOnlyCombo;
                }
                else if (C is CheckBox)
                {
                    ((CheckBox)C).Enabled = pblnReadOnlyCombo;
                    ((CheckBox)C).TabStop = pblnReadOnlyCombo;
                }

				if (C.Controls.Count > 0)
				{
					SetReadOnly(C.Controls, pblnReadOnlyText, pblnReadOnlyCombo);
				}
			}
            // The flags button follows the text setting, so it is enabled only while text boxes
            // are read-only, outside edit mode.
            btnResidentFlags.Enabled = pblnReadOnlyText;

            // Enabled is not touched here, so an SSN box that the N/A handler disabled stays
            // disabled in edit mode.
            if (chkSSNNA.Checked)
            {
                txtSSN.ReadOnly = pblnReadOnlyText;
                txtSSN.TabStop = !pblnReadOnlyText;
            }
		}

		//Disallow duplicate phone number types.
		private void cmbPhone_Leave(object sender, System.EventArgs e)
		{
			// The loop variable c hides the server proxy field of the same name inside this loop.
			// Text boxes in the group fail the type name test and are skipped. For example, if
			// slot 1 shows Home and the user clicks slot 3 while it shows index 2 and picks Home,
			// slot 3 goes back to index 2 on leaving, which also runs its SelectedIndexChanged
			// handler.
			foreach (Control c in this.grpPhone.Controls)
			{
				// The combo type is matched by its full type name, and every other phone combo in
				// the group is compared by display text. A blank type is never a duplicate.
				if (c.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox") && !((ComboBox)sender).Text.Equals("") && !c.Equals(sender) && ((ComboBox)c).Text.Equals(((ComboBox)sender).Text))
				{
					MessageBox.Show("Cannot enter duplicate phone number types");
					((ComboBox)sender).SelectedIndex = iprevPhoneIndex;
				}
			}
		}

		private void cmbPhone_Click(object sender, System.EventArgs e)
		{
			// Records the index to revert to on a duplicate. A type changed without a click
			// reverts to the index from the last click, or 0 after a load.
			iprevPhoneIndex = ((ComboBox)sender).SelectedIndex;
		}

		/// <summary>
		/// Switches the panel from the read-only view to editing. The order matters: Action is set
		/// first, then the level and security are applied, and then the N/A address lock and the
		/// phone and identifier boxes, all of which read Action.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Action must be "Edit" before SetPhone and SetUniqueID run, because both unlock a
			// text box only when Action is non-blank.
			this.Action = "Edit";
			// Level 1 makes every text box editable, including address, phone and identifier boxes
			// that the steps below lock again.
			SetEditLevel(1);
			this.btnSave.Enabled = true;
			this.btnCancel.Enabled = true;
			// Security is reapplied after Save and Cancel are enabled, so it can still switch them
			// off.
			this.sContext.SetPanelSecurity(this.Controls, "Demographics");

			//If address type is N/A, current address comes in as blank and 
			//setting this to N/A after the edit button is pressed will 
			//leave addressfields on edit mode.  
			//Selected index check ensures address fields are disabled if N/A used.
			if (this.cmbAddressType.SelectedIndex == 0) //N/A
			{
				this.txtAddress1.ReadOnly = true;
				this.txtAddress2.ReadOnly = true;
				this.txtCity.ReadOnly = true;
				this.cmbState.Enabled = false;
				this.txtZIP.ReadOnly = true;
			}
			// CheckEditMode reports true from here until the next Initialize.
			EditMode = true;

			//Enable phone text boxes after edit is clicked
			this.SetPhone(0);

			//Enable unique id text boxes after edit is clicked
			this.SetUniqueID(1);
			// Boxes whose type is index 0 are locked and blanked; boxes with a chosen type keep
			// the value loaded by Initialize.
			this.SetUniqueID(2);
			this.SetUniqueID(3);
		}

		//This takes the entered SSN and updates it to standard format.  If the entry is bad,
		//It will allow it, just not reformat it.  Validation will keep us from saving.
		private void txtSSN_OnLeave(object sender, System.EventArgs e)
		{
			if (Format.CheckSSN(this.txtSSN.Text))
			{
				this.txtSSN.Text = Format.TextSSN(this.txtSSN.Text);
			}
		}

		/// <summary>
		/// Format a phone number
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtPhone_OnLeave(object sender, System.EventArgs e)
		{
			//This takes the entered phone number and updates it to standard format.  
			//If the entry is bad, It will allow it, just not reformat it.  
			//Validation will keep us from saving.
			try
			{
				// A throw from CheckPhone or TextPhone clears the box instead of leaving the text
				// as entered.
				if (Format.CheckPhone(((System.Windows.Forms.TextBox)sender).Text))
				{
					((System.Windows.Forms.TextBox)sender).Text = Format.TextPhone(((System.Windows.Forms.TextBox)sender).Text);
				}
			}
			catch
			{
				((System.Windows.Forms.TextBox)sender).SelectionStart = 0;
				((System.Windows.Forms.TextBox)sender).Text = "";
			}
			((System.Windows.Forms.TextBox)sender).SelectionStart = 0;

		}

		/// <summary>
		/// Format ZIP code
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtZIP_OnLeave(object sender, System.EventArgs e)
		{
			//This takes the entered ZIP and updates it to standard format.  If the entry is bad,
			//It will allow it, just not reformat it.  Validation will keep us from saving.
			if (Format.CheckZIP(((System.Windows.Forms.TextBox)sender).Text))
			{
				((System.Windows.Forms.TextBox)sender).Text = Format.TextZIP(((System.Windows.Forms.TextBox)sender).Text);
			}
		}

		public bool CheckEditMode()
		{
			// EditMode turns true on Edit and goes back to false only when Initialize runs.
			return this.EditMode;
		}
        
		/// <summary>
		/// A phone box is editable only in edit mode with a type other than index 0 chosen. Its
		/// text is kept when it is locked. Values 1-5 update one slot, and any other value updates
		/// all five.
		/// </summary>
		private void SetPhone(int phone)
		{
			// For example, cmbPhone3 at index 2 with Action "Edit" unlocks txtPhone3. The same
			// index with Action blank locks it, and index 0 locks it in both cases.
			switch (phone)
			{
                case 1:
					if (this.cmbPhone1.SelectedIndex > 0 && this.Action != "")
						this.txtPhone1.ReadOnly = false;
					else
						this.txtPhone1.ReadOnly = true;
					break;
                case 2:
					if (this.cmbPhone2.SelectedIndex > 0 && this.Action != "")
						this.txtPhone2.ReadOnly = false;
					else
						this.txtPhone2.ReadOnly = true;
					break;
                case 3:
					if (this.cmbPhone3.SelectedIndex > 0 && this.Action != "")
						this.txtPhone3.ReadOnly = false;
					else
						this.txtPhone3.ReadOnly = true;
					break;
                case 4:
					if (this.cmbPhone4.SelectedIndex > 0 && this.Action != "")
						this.txtPhone4.ReadOnly = false;
					else
						this.txtPhone4.ReadOnly = true;
					break;
                case 5:
					if (this.cmbPhone5.SelectedIndex > 0 && this.Action != "")
						this.txtPhone5.ReadOnly = false;
					else
						this.txtPhone5.ReadOnly = true;
					break;
                // Reached with 0 from Initialize and btnEdit_Click, which updates all five slots.
                default:
					if (this.cmbPhone1.SelectedIndex > 0 && this.Action != "")
						this.txtPhone1.ReadOnly = false;
					else
						this.txtPhone1.ReadOnly = true;

					if (this.cmbPhone2.SelectedIndex > 0 && this.Action != "")
						this.txtPhone2.ReadOnly = false;
					else
						this.txtPhone2.ReadOnly = true;

					if (this.cmbPhone3.SelectedIndex > 0 && this.Action != "")
						this.txtPhone3.ReadOnly = false;
					else
						this.txtPhone3.ReadOnly = true;

					if (this.cmbPhone4.SelectedIndex > 0 && this.Action != "")
						this.txtPhone4.ReadOnly = false;
					else
						this.txtPhone4.ReadOnly = true;

					if (this.cmbPhone5.SelectedIndex > 0 && this.Action != "")
						this.txtPhone5.ReadOnly = false;
					else
						this.txtPhone5.ReadOnly = true;
					break;
			}
			// Applied after every call, so security can relock a box unlocked above.
			sContext.SetPanelSecurity(this.Controls, "Demographics");
		}

        /// <summary>
        /// Unlike phones, a locked identifier box also loses its text. IDs outside 1-3 do nothing.
        /// </summary>
        private void SetUniqueID(int ID)
        {
            // Unlike SetPhone, no security pass follows the change.
            switch (ID)
            {
                case 1:
                    if (this.cmbUniqueID1.SelectedIndex > 0 && this.Action != "")
                    {
                        this.tbxUniqueID1.ReadOnly = false;
                        this.tbxUniqueID1.TabStop = true;
                    }
                    else
                    {
                        this.tbxUniqueID1.ReadOnly = true;
                        // Blanking the value means SaveChanges sends nothing for this slot and
                        // label printing leaves it out, since both need non-blank text.
                        this.tbxUniqueID1.Text = "";
                        this.tbxUniqueID1.TabStop = false;
                    }
                    break;
                case 2:
                    if (this.cmbUniqueID2.SelectedIndex > 0 && this.Action != "")
                    {
                        this.tbxUniqueID2.ReadOnly = false;
                        this.tbxUniqueID2.TabStop = true;
                    }
                    else
                    {
                        this.tbxUniqueID2.ReadOnly = true;
                        this.tbxUniqueID2.Text = "";
                        this.tbxUniqueID2.TabStop = false;
                    }
                    break;
                case 3:
                    if (this.cmbUniqueID3.SelectedIndex > 0 && this.Action != "")
                    {
                        this.tbxUniqueID3.ReadOnly = false;
                        this.tbxUniqueID3.TabStop = true;
                    }
                    else
                    {
                        this.tbxUniqueID3.ReadOnly = true;
                        this.tbxUniqueID3.Text = "";
                        this.tbxUniqueID3.TabStop = false;
                    }
                    break;
            }
        }

		/// <summary>
		/// Fires both on user choices and when Initialize sets this slot's SelectedValue.
		/// Initialize ends with SetPhone(0) after clearing Action, which relocks any box unlocked
		/// during loading.
		/// </summary>
		private void cmbPhone1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetPhone(1);
		}

		private void cmbPhone2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetPhone(2);
		}

		private void cmbPhone3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetPhone(3);
		}

		private void cmbPhone4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetPhone(4);
		}

		private void cmbPhone5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetPhone(5);
		}

		private void PanelClient_VisibleChanged(object sender, System.EventArgs e)
		{
			// Only hiding unbinds; showing the panel does nothing here.
			if (!this.Visible)
			{
				// Clearing this DataSource empties cmbReligion.Items. The Items.Count check in
				// Initialize then fails, so the next Initialize rebinds every lookup combo to its
				// fresh copy of the cached tables.
				this.cmbReligion.DataSource = null;
			}
		}

		/// <summary>
		/// In edit mode, choosing a type unlocks the value box, and choosing index 0 locks and
		/// blanks it.
		/// </summary>
		private void cmbUniqueID1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetUniqueID(1);
		}

		private void cmbUniqueID2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetUniqueID(2);
		}

		private void cmbUniqueID3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetUniqueID(3);
		}

		/// <summary>
		/// Builds a LabelInfo DataSet with one ResidentInfo row and up to three UniqueIdentifier
		/// rows and passes it to FormPrintLabels. Nothing is saved.
		/// </summary>
		private void btnPrintLabels_Click(object sender, System.EventArgs e)
		{
			FormPrintLabels fpl = new FormPrintLabels();
			DataSet dsLabels = new DataSet("LabelInfo");
			DataTable dtResInfo = new DataTable("ResidentInfo");
			dtResInfo.Columns.Add(new System.Data.DataColumn("Unit", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("MedRec", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("ResidentNumber", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("ResidentName", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("AdmitDate", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("Gender", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("Age", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("DOB", typeof(string)));
			dtResInfo.Columns.Add(new System.Data.DataColumn("Clinician", typeof(string)));

			DataRow rowResInfo = dtResInfo.NewRow();

			rowResInfo["Unit"] = this.cContext.LocationUnit;
			rowResInfo["MedRec"] = this.txtMedRec.Text;
			// Name and medical record number come from the text boxes, so they include unsaved
			// edits. The resident number, admit date and DOB come from the client context.
			rowResInfo["ResidentName"] = this.txtLastName.Text + ", " + this.txtFirstName.Text;
			rowResInfo["ResidentNumber"] = this.cContext.ClientNumber;
            // Formatted with the current culture's default date and time pattern.
            rowResInfo["AdmitDate"] = this.cContext.EpisodeBegin.ToString();
			rowResInfo["Gender"] = this.cmbGender.Text;
			// The age is computed from the context DOB against today, so an unsaved DOB edit does
			// not change it.
			rowResInfo["Age"] = CommonFunctions.GetAge((DateTime)cContext.DOB, DateTime.Today);
			rowResInfo["DOB"] = this.cContext.DOB.ToString();
			// Gender and clinician are taken from the combos' display text.
			rowResInfo["Clinician"] = this.cmbPrimaryPhysician.Text;

            dtResInfo.Rows.Add(rowResInfo);

			dsLabels.Tables.Add(dtResInfo);

            DataTable dtUniqueID = new DataTable("UniqueIdentifier");
            dtUniqueID.Columns.Add(new System.Data.DataColumn("UID", typeof(int)));
            dtUniqueID.Columns.Add(new System.Data.DataColumn("UniqueDesc", typeof(string)));
            dtUniqueID.Columns.Add(new System.Data.DataColumn("UniqueShortDesc", typeof(string)));
            dtUniqueID.Columns.Add(new System.Data.DataColumn("UniqueValue", typeof(string)));

            // A slot gets a row only when its box holds text. Boxes whose type is index 0 have
            // been blanked by SetUniqueID, so they are left out.
            if (this.tbxUniqueID1.Text.Length > 0)
            {
                DataRow dr = dtUniqueID.NewRow();
                // UID records the slot number, 1 to 3.
                dr["UID"] = 1;
                dr["UniqueDesc"] = this.cmbUniqueID1.Text;
                // Select must find the chosen type in the lookup table, because indexing with [0]
                // throws on an empty result.
                dr["UniqueShortDesc"] = xds.Tables["xUniqueIdentifier"].Select("xUniqueIdentifierID = " + this.cmbUniqueID1.SelectedValue.ToString())[0]["ShortDesc"].ToString();
                dr["UniqueValue"] = this.tbxUniqueID1.Text;

                dtUniqueID.Rows.Add(dr);
            }

            if (this.tbxUniqueID2.Text.Length > 0)
            {
                DataRow dr = dtUniqueID.NewRow();
                dr["UID"] = 2;
                dr["UniqueDesc"] = this.cmbUniqueID2.Text;
                dr["UniqueShortDesc"] = xds.Tables["xUniqueIdentifier"].Select("xUniqueIdentifierID = " + this.cmbUniqueID2.SelectedValue.ToString())[0]["ShortDesc"].ToString();
                dr["UniqueValue"] = this.tbxUniqueID2.Text;

                dtUniqueID.Rows.Add(dr);
            }

            if (this.tbxUniqueID3.Text.Length > 0)
            {
                DataRow dr = dtUniqueID.NewRow();
                dr["UID"] = 3;
                dr["UniqueDesc"] = this.cmbUniqueID3.Text;
                dr["UniqueShortDesc"] = xds.Tables["xUniqueIdentifier"].Select("xUniqueIdentifierID = " + this.cmbUniqueID3.SelectedValue.ToString())[0]["ShortDesc"].ToString();
                dr["UniqueValue"] = this.tbxUniqueID3.Text;

                dtUniqueID.Rows.Add(dr);
            }

            dsLabels.Tables.Add(dtUniqueID);

			fpl.Initialize(dsLabels);
			// Modal, with a new dialog created on each click.
			fpl.ShowDialog();
		}

		private void btnResidentFlags_Click(object sender, EventArgs e)
		{
			FormResidentFlagEditor FRFE = new FormResidentFlagEditor();
			FRFE.StartPosition = FormStartPosition.CenterParent;
			FRFE.Initialize();
			FRFE.ShowDialog(this);
			// cContext.Set runs only when the editor closes with OK; any other result changes
			// nothing.
			if (FRFE.DialogResult == DialogResult.OK)
			{
				cContext.Set(cContext.EpisodeID, 0);
			}

		}

        /// <summary>
        /// The prompt is skipped while inInit is true, and Initialize then handles the box itself.
        /// Declining the prompt unchecks the box, which runs this handler again through the branch
        /// that re-enables the SSN box.
        /// </summary>
        private void chkSSNNA_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSSNNA.Checked)
            {
                // When the box holds text and no load is running, the user is asked first. When
                // the box is empty, it is locked at once.
                if (txtSSN.Text.Length > 0)
                {
                    // During Initialize, a checked box with leftover text is left alone here, and
                    // Initialize disables the SSN box and blanks it itself.
                    if (!inInit)
                    {
                        if (MessageBox.Show("If you continue the existing SSN will be removed?", "Continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            txtSSN.Enabled = false;
                            txtSSN.TabStop = false;
                            txtSSN.ReadOnly = true;
                            txtSSN.Text = "";
                        }
                        else
                        {
                            // Unchecking re-enters this handler and runs the else branch.
                            chkSSNNA.Checked = false;
                        }
                    }
                }
                else
                {
                    txtSSN.Enabled = false;
                    txtSSN.TabStop = false;
                    txtSSN.ReadOnly = true;
                }
            }
            else
            {
                // When Initialize unchecks the box, this branch unlocks txtSSN, and the
                // SetEditLevel(0) call later in Initialize makes it read-only again.
                txtSSN.Enabled = true;
                txtSSN.TabStop = true;
                txtSSN.ReadOnly = false;
            }
        }
	}
}
