/*
 * Edits the demographics step of the resident admission wizard. It fills lookup combo boxes from
 * cached support tables, shows the parent panel's Client, ResidentPhoneNumber and ResidentAddress
 * rows, checks the entries, and writes them back into the parent's dataset. Initialize must run
 * before PopulateUI, IsValid and SaveChanges, because it assigns ds and binds the lists those
 * methods read. Save runs IsValid and then SaveChanges before raising eSave, while Back, Next and
 * Cancel raise their events without either step. Five PhoneNumberID fields remember which stored
 * phone row each slot came from, so SaveChanges can rebuild the phone table and queue removed
 * numbers for deletion.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.EMR;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for PanelAdmissionWizard4.
	/// </summary>
	public class PanelAdmissionWizard4 : Common.CustomUserControl, iWizardPanel
	{
		private System.Windows.Forms.GroupBox grpDemographics;
		private Velreto.Client.Common.CustomComboBox cmbCitizenShip;
		private System.Windows.Forms.TextBox txtOccupation;
		private System.Windows.Forms.Label lblOccupation;
		private System.Windows.Forms.Label lblCitizenship;
		private System.Windows.Forms.TextBox txtBirthPlace;
		private System.Windows.Forms.Label lblBirthPlace;
		private Velreto.Client.Common.CustomComboBox cmbCounty;
		private System.Windows.Forms.Label lblCounty;
		private System.Windows.Forms.GroupBox grpAddress;
		private Velreto.Client.Common.CustomComboBox cmbAddressType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TextBox txtZIP;
		private System.Windows.Forms.Label lblZIP;
		private Velreto.Client.Common.CustomComboBox cmbState;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.GroupBox grpName;
		private Velreto.Client.Common.CustomComboBox cmbLanguage2;
		private System.Windows.Forms.Label lblLanguage2;
		private Velreto.Client.Common.CustomComboBox cmbMaritalStatus;
		private Velreto.Client.Common.CustomComboBox cmbLanguage1;
		private System.Windows.Forms.Label lblMaritalStatus;
		private System.Windows.Forms.Label lblLanguage1;
		private Velreto.Client.Common.CustomComboBox cmbRace;
		private System.Windows.Forms.Label lblRace;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		private System.Windows.Forms.Label lblGender;
		private System.Windows.Forms.Label lblNickName;
		private System.Windows.Forms.TextBox txtMotherMaidenName;
		private System.Windows.Forms.Label lblTitle;
		private Velreto.Client.Common.CustomComboBox cmbTitle;
		private System.Windows.Forms.TextBox txtNickName;
		private System.Windows.Forms.Label lblMaidenName;
		private System.Windows.Forms.Label lblNationality;
		private Velreto.Client.Common.CustomComboBox cmbNationality;
		private Velreto.Client.Common.CustomComboBox cmbReligion;
		private System.Windows.Forms.Label lblReligion;
		private System.Windows.Forms.GroupBox grpPhone;
		private System.Windows.Forms.TextBox txtPhone5;
		private Velreto.Client.Common.CustomComboBox cmbPhone5;
		private System.Windows.Forms.TextBox txtPhone4;
		private Velreto.Client.Common.CustomComboBox cmbPhone4;
		private System.Windows.Forms.TextBox txtPhone2;
		private Velreto.Client.Common.CustomComboBox cmbPhone2;
		private System.Windows.Forms.TextBox txtPhone3;
		private Velreto.Client.Common.CustomComboBox cmbPhone3;
		private System.Windows.Forms.TextBox txtPhone1;
		private Velreto.Client.Common.CustomComboBox cmbPhone1;
		private System.Windows.Forms.Label lblSuffix;
		private Velreto.Client.Common.CustomComboBox cmbSuffix;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.GroupBox grpNotes;
        private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The parent panel's admission dataset, assigned in Initialize. Loading, checking and
		/// saving on this panel read or write its Client, Episode, ResidentAddress and phone
		/// tables.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// A copy of the cached ClientSupport set plus a copy of the Clinician table. It is used
		/// only as the source of the lookup lists.
		/// </summary>
		private System.Data.DataSet xds;
		/// <summary>
		/// Address type index that was shown before the latest committed change. A bad ZIP puts the
		/// combo back to this index.
		/// </summary>
		private int iprevAddressIndex;
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.Label lblMedicare;
		private System.Windows.Forms.TextBox txtMedRec;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblPrimaryPhysician;
		private Velreto.Client.Common.CustomComboBox cmbPrimaryPhysician;
		/// <summary>
		/// Index of the phone type combo that was clicked last. All five phone combos share this
		/// one field, and cmbPhone_Leave restores it on a duplicate.
		/// </summary>
		private int iprevPhoneIndex;
		/// <summary>
		/// Backs IsInitialized and is set only at the end of a successful Initialize.
		/// </summary>
		private bool mblnIsInitialized;
		/// <summary>
		/// Stored PhoneNumberID of the phone row shown in slot 1, or 0 when the slot was not loaded
		/// from an existing row. The fields for slots 2 to 5 follow the same rule.
		/// </summary>
		private int PhoneNumberID1;
		private int PhoneNumberID2;
		private int PhoneNumberID3;
		private int PhoneNumberID4;
		private System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.CheckBox chkSSNNA;
		private System.Windows.Forms.Label lblSSN;
		private int PhoneNumberID5;
		/// <summary>
		/// Raised to the hosting panel by the four buttons. Of the four, only eSave waits for
		/// IsValid and SaveChanges to succeed.
		/// </summary>
		public event EventHandler eBack;
		public event EventHandler eNext;
		public event EventHandler eSave;
		public event EventHandler eCancel;

		public PanelAdmissionWizard4()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Initialize sets this true on success; the hidden-panel return leaves it unchanged. The
		/// setter lets the host reset it.
		/// </summary>
		public bool IsInitialized
		{
			get { return mblnIsInitialized; }
			set { mblnIsInitialized = value; }
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.grpDemographics = new System.Windows.Forms.GroupBox();
            this.grpNotes = new System.Windows.Forms.GroupBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.cmbAddressType = new Velreto.Client.Common.CustomComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtZIP = new System.Windows.Forms.TextBox();
            this.cmbState = new Velreto.Client.Common.CustomComboBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblZIP = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.chkSSNNA = new System.Windows.Forms.CheckBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.cmbPrimaryPhysician = new Velreto.Client.Common.CustomComboBox();
            this.lblPrimaryPhysician = new System.Windows.Forms.Label();
            this.dtpDOB = new Velreto.Client.Common.DateTimePickerCustom();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.lblMedicare = new System.Windows.Forms.Label();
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
            this.cmbTitle = new Velreto.Client.Common.CustomComboBox();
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
            this.cmbCitizenShip = new Velreto.Client.Common.CustomComboBox();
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
            this.grpDemographics.SuspendLayout();
            this.grpNotes.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpName.SuspendLayout();
            this.grpPhone.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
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
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(626, 560);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleName = "Next Button";
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(540, 560);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.ReadOnlyDisabled = true;
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(454, 560);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // grpDemographics
            // 
            this.grpDemographics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDemographics.Controls.Add(this.grpNotes);
            this.grpDemographics.Controls.Add(this.grpAddress);
            this.grpDemographics.Controls.Add(this.grpName);
            this.grpDemographics.Controls.Add(this.grpPhone);
            this.grpDemographics.Location = new System.Drawing.Point(3, 3);
            this.grpDemographics.Name = "grpDemographics";
            this.grpDemographics.Size = new System.Drawing.Size(789, 538);
            this.grpDemographics.TabIndex = 0;
            this.grpDemographics.TabStop = false;
            this.grpDemographics.Text = "Demographics";
            // 
            // grpNotes
            // 
            this.grpNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNotes.Controls.Add(this.txtNotes);
            this.grpNotes.Location = new System.Drawing.Point(440, 301);
            this.grpNotes.Name = "grpNotes";
            this.grpNotes.Size = new System.Drawing.Size(341, 224);
            this.grpNotes.TabIndex = 3;
            this.grpNotes.TabStop = false;
            this.grpNotes.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(8, 16);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(325, 190);
            this.txtNotes.TabIndex = 0;
            // 
            // grpAddress
            // 
            this.grpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAddress.Controls.Add(this.cmbAddressType);
            this.grpAddress.Controls.Add(this.lblType);
            this.grpAddress.Controls.Add(this.txtZIP);
            this.grpAddress.Controls.Add(this.cmbState);
            this.grpAddress.Controls.Add(this.txtCity);
            this.grpAddress.Controls.Add(this.txtAddress2);
            this.grpAddress.Controls.Add(this.txtAddress1);
            this.grpAddress.Controls.Add(this.lblZIP);
            this.grpAddress.Controls.Add(this.lblState);
            this.grpAddress.Controls.Add(this.lblCity);
            this.grpAddress.Controls.Add(this.lblAddress2);
            this.grpAddress.Controls.Add(this.lblAddress1);
            this.grpAddress.Location = new System.Drawing.Point(8, 301);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(240, 224);
            this.grpAddress.TabIndex = 1;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // cmbAddressType
            // 
            this.cmbAddressType.AccessibleName = "Address";
            this.cmbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressType.Location = new System.Drawing.Point(64, 19);
            this.cmbAddressType.Name = "cmbAddressType";
            this.cmbAddressType.Size = new System.Drawing.Size(160, 21);
            this.cmbAddressType.TabIndex = 1;
            this.cmbAddressType.SelectionChangeCommitted += new System.EventHandler(this.cmbAddressType_SelectionChangeCommitted);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 22);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // txtZIP
            // 
            this.txtZIP.AccessibleName = "Address";
            this.txtZIP.Location = new System.Drawing.Point(160, 185);
            this.txtZIP.MaxLength = 10;
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.Size = new System.Drawing.Size(64, 20);
            this.txtZIP.TabIndex = 11;
            this.txtZIP.Leave += new System.EventHandler(this.txtZIP_OnLeave);
            // 
            // cmbState
            // 
            this.cmbState.AccessibleName = "Address";
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.DropDownWidth = 120;
            this.cmbState.Location = new System.Drawing.Point(64, 185);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(53, 21);
            this.cmbState.TabIndex = 9;
            // 
            // txtCity
            // 
            this.txtCity.AccessibleName = "Address";
            this.txtCity.Location = new System.Drawing.Point(64, 144);
            this.txtCity.MaxLength = 40;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(160, 20);
            this.txtCity.TabIndex = 7;
            // 
            // txtAddress2
            // 
            this.txtAddress2.AccessibleName = "Address";
            this.txtAddress2.Location = new System.Drawing.Point(64, 103);
            this.txtAddress2.MaxLength = 40;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(160, 20);
            this.txtAddress2.TabIndex = 5;
            // 
            // txtAddress1
            // 
            this.txtAddress1.AccessibleName = "Address";
            this.txtAddress1.Location = new System.Drawing.Point(64, 61);
            this.txtAddress1.MaxLength = 40;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(160, 20);
            this.txtAddress1.TabIndex = 3;
            // 
            // lblZIP
            // 
            this.lblZIP.AutoSize = true;
            this.lblZIP.Location = new System.Drawing.Point(127, 188);
            this.lblZIP.Name = "lblZIP";
            this.lblZIP.Size = new System.Drawing.Size(24, 13);
            this.lblZIP.TabIndex = 10;
            this.lblZIP.Text = "ZIP";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(6, 188);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(32, 13);
            this.lblState.TabIndex = 8;
            this.lblState.Text = "State";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(6, 147);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(24, 13);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "City";
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(6, 106);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(54, 13);
            this.lblAddress2.TabIndex = 4;
            this.lblAddress2.Text = "Address 2";
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(6, 64);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(54, 13);
            this.lblAddress1.TabIndex = 2;
            this.lblAddress1.Text = "Address 1";
            // 
            // grpName
            // 
            this.grpName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpName.Controls.Add(this.txtSSN);
            this.grpName.Controls.Add(this.chkSSNNA);
            this.grpName.Controls.Add(this.lblSSN);
            this.grpName.Controls.Add(this.cmbPrimaryPhysician);
            this.grpName.Controls.Add(this.lblPrimaryPhysician);
            this.grpName.Controls.Add(this.dtpDOB);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.lblLastName);
            this.grpName.Controls.Add(this.lblFirstName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.lblMiddleName);
            this.grpName.Controls.Add(this.txtMiddleName);
            this.grpName.Controls.Add(this.lblMedicare);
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
            this.grpName.Controls.Add(this.cmbTitle);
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
            this.grpName.Controls.Add(this.cmbCitizenShip);
            this.grpName.Controls.Add(this.lblCounty);
            this.grpName.Controls.Add(this.cmbCounty);
            this.grpName.Location = new System.Drawing.Point(8, 13);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(773, 278);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Enter += new System.EventHandler(this.grpName_Enter);
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "SSN";
            this.txtSSN.Location = new System.Drawing.Point(574, 20);
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(86, 20);
            this.txtSSN.TabIndex = 5;
            // 
            // chkSSNNA
            // 
            this.chkSSNNA.AutoSize = true;
            this.chkSSNNA.Location = new System.Drawing.Point(666, 22);
            this.chkSSNNA.Name = "chkSSNNA";
            this.chkSSNNA.Size = new System.Drawing.Size(71, 17);
            this.chkSSNNA.TabIndex = 46;
            this.chkSSNNA.Text = "SSN N/A";
            this.chkSSNNA.UseVisualStyleBackColor = true;
            this.chkSSNNA.CheckedChanged += new System.EventHandler(this.chkSSNNA_CheckedChanged);
            // 
            // lblSSN
            // 
            this.lblSSN.Location = new System.Drawing.Point(536, 23);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(32, 17);
            this.lblSSN.TabIndex = 4;
            this.lblSSN.Text = "SS#";
            // 
            // cmbPrimaryPhysician
            // 
            this.cmbPrimaryPhysician.AccessibleName = "Primary Physician";
            this.cmbPrimaryPhysician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrimaryPhysician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimaryPhysician.Location = new System.Drawing.Point(106, 235);
            this.cmbPrimaryPhysician.Name = "cmbPrimaryPhysician";
            this.cmbPrimaryPhysician.Size = new System.Drawing.Size(211, 21);
            this.cmbPrimaryPhysician.TabIndex = 43;
            // 
            // lblPrimaryPhysician
            // 
            this.lblPrimaryPhysician.Location = new System.Drawing.Point(5, 238);
            this.lblPrimaryPhysician.Name = "lblPrimaryPhysician";
            this.lblPrimaryPhysician.Size = new System.Drawing.Size(104, 16);
            this.lblPrimaryPhysician.TabIndex = 42;
            this.lblPrimaryPhysician.Text = "Primary Physician";
            // 
            // dtpDOB
            // 
            this.dtpDOB.AccessibleName = "DOB";
            this.dtpDOB.Location = new System.Drawing.Point(371, 21);
            this.dtpDOB.LowCalendar = 0;
            this.dtpDOB.MonthOnly = false;
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Size = new System.Drawing.Size(136, 24);
            this.dtpDOB.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.AccessibleName = "Last Name";
            this.txtLastName.Location = new System.Drawing.Point(106, 52);
            this.txtLastName.MaxLength = 30;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(115, 20);
            this.txtLastName.TabIndex = 7;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(5, 55);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(34, 20);
            this.lblLastName.TabIndex = 6;
            this.lblLastName.Text = "Last";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(299, 55);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(32, 20);
            this.lblFirstName.TabIndex = 8;
            this.lblFirstName.Text = "First";
            // 
            // txtFirstName
            // 
            this.txtFirstName.AccessibleName = "First Name";
            this.txtFirstName.Location = new System.Drawing.Point(368, 52);
            this.txtFirstName.MaxLength = 20;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(112, 20);
            this.txtFirstName.TabIndex = 9;
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.Location = new System.Drawing.Point(536, 59);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(80, 20);
            this.lblMiddleName.TabIndex = 10;
            this.lblMiddleName.Text = "Middle Initial";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "Middle Name";
            this.txtMiddleName.Location = new System.Drawing.Point(624, 56);
            this.txtMiddleName.MaxLength = 1;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(136, 20);
            this.txtMiddleName.TabIndex = 11;
            // 
            // lblMedicare
            // 
            this.lblMedicare.Location = new System.Drawing.Point(6, 23);
            this.lblMedicare.Name = "lblMedicare";
            this.lblMedicare.Size = new System.Drawing.Size(56, 16);
            this.lblMedicare.TabIndex = 0;
            this.lblMedicare.Text = "MedRec#";
            // 
            // txtMedRec
            // 
            this.txtMedRec.AccessibleName = "Medical Record Number";
            this.txtMedRec.Location = new System.Drawing.Point(109, 20);
            this.txtMedRec.MaxLength = 11;
            this.txtMedRec.Name = "txtMedRec";
            this.txtMedRec.Size = new System.Drawing.Size(115, 20);
            this.txtMedRec.TabIndex = 1;
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(300, 23);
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
            this.cmbSuffix.Location = new System.Drawing.Point(106, 112);
            this.cmbSuffix.Name = "cmbSuffix";
            this.cmbSuffix.Size = new System.Drawing.Size(88, 21);
            this.cmbSuffix.TabIndex = 19;
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(5, 115);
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
            this.cmbLanguage2.Location = new System.Drawing.Point(368, 143);
            this.cmbLanguage2.Name = "cmbLanguage2";
            this.cmbLanguage2.Size = new System.Drawing.Size(112, 21);
            this.cmbLanguage2.TabIndex = 27;
            // 
            // lblLanguage2
            // 
            this.lblLanguage2.Location = new System.Drawing.Point(299, 146);
            this.lblLanguage2.Name = "lblLanguage2";
            this.lblLanguage2.Size = new System.Drawing.Size(47, 16);
            this.lblLanguage2.TabIndex = 26;
            this.lblLanguage2.Text = "Lang 2";
            // 
            // cmbMaritalStatus
            // 
            this.cmbMaritalStatus.AccessibleName = "Marital Status";
            this.cmbMaritalStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaritalStatus.DropDownWidth = 120;
            this.cmbMaritalStatus.Location = new System.Drawing.Point(624, 147);
            this.cmbMaritalStatus.Name = "cmbMaritalStatus";
            this.cmbMaritalStatus.Size = new System.Drawing.Size(136, 21);
            this.cmbMaritalStatus.TabIndex = 29;
            // 
            // cmbLanguage1
            // 
            this.cmbLanguage1.AccessibleName = "Language 1";
            this.cmbLanguage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage1.DropDownWidth = 120;
            this.cmbLanguage1.Location = new System.Drawing.Point(106, 143);
            this.cmbLanguage1.Name = "cmbLanguage1";
            this.cmbLanguage1.Size = new System.Drawing.Size(115, 21);
            this.cmbLanguage1.TabIndex = 25;
            // 
            // lblMaritalStatus
            // 
            this.lblMaritalStatus.Location = new System.Drawing.Point(536, 150);
            this.lblMaritalStatus.Name = "lblMaritalStatus";
            this.lblMaritalStatus.Size = new System.Drawing.Size(56, 16);
            this.lblMaritalStatus.TabIndex = 28;
            this.lblMaritalStatus.Text = "Mar Stat";
            // 
            // lblLanguage1
            // 
            this.lblLanguage1.Location = new System.Drawing.Point(5, 146);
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
            this.cmbRace.Location = new System.Drawing.Point(624, 116);
            this.cmbRace.Name = "cmbRace";
            this.cmbRace.Size = new System.Drawing.Size(136, 21);
            this.cmbRace.TabIndex = 23;
            // 
            // lblRace
            // 
            this.lblRace.Location = new System.Drawing.Point(536, 119);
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
            this.cmbGender.Location = new System.Drawing.Point(368, 112);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(112, 21);
            this.cmbGender.TabIndex = 21;
            // 
            // lblGender
            // 
            this.lblGender.Location = new System.Drawing.Point(299, 115);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(47, 24);
            this.lblGender.TabIndex = 20;
            this.lblGender.Text = "Gender";
            // 
            // lblNickName
            // 
            this.lblNickName.Location = new System.Drawing.Point(299, 85);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(63, 20);
            this.lblNickName.TabIndex = 14;
            this.lblNickName.Text = "Nickname";
            // 
            // txtMotherMaidenName
            // 
            this.txtMotherMaidenName.AccessibleName = "Maiden Name";
            this.txtMotherMaidenName.Location = new System.Drawing.Point(624, 86);
            this.txtMotherMaidenName.MaxLength = 30;
            this.txtMotherMaidenName.Name = "txtMotherMaidenName";
            this.txtMotherMaidenName.Size = new System.Drawing.Size(136, 20);
            this.txtMotherMaidenName.TabIndex = 17;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(5, 85);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(32, 16);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "Title";
            // 
            // cmbTitle
            // 
            this.cmbTitle.AccessibleName = "Title";
            this.cmbTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.ItemHeight = 15;
            this.cmbTitle.Location = new System.Drawing.Point(106, 82);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(88, 21);
            this.cmbTitle.TabIndex = 13;
            // 
            // txtNickName
            // 
            this.txtNickName.AccessibleName = "Nickname";
            this.txtNickName.Location = new System.Drawing.Point(368, 82);
            this.txtNickName.MaxLength = 30;
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(112, 20);
            this.txtNickName.TabIndex = 15;
            // 
            // lblMaidenName
            // 
            this.lblMaidenName.Location = new System.Drawing.Point(536, 89);
            this.lblMaidenName.Name = "lblMaidenName";
            this.lblMaidenName.Size = new System.Drawing.Size(48, 16);
            this.lblMaidenName.TabIndex = 16;
            this.lblMaidenName.Text = "Maiden";
            // 
            // lblNationality
            // 
            this.lblNationality.Location = new System.Drawing.Point(299, 177);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(63, 17);
            this.lblNationality.TabIndex = 32;
            this.lblNationality.Text = "Nationality";
            // 
            // cmbNationality
            // 
            this.cmbNationality.AccessibleName = "Nationality";
            this.cmbNationality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNationality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNationality.DropDownWidth = 120;
            this.cmbNationality.Location = new System.Drawing.Point(368, 174);
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Size = new System.Drawing.Size(112, 21);
            this.cmbNationality.TabIndex = 33;
            // 
            // cmbReligion
            // 
            this.cmbReligion.AccessibleName = "Religion";
            this.cmbReligion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReligion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReligion.DropDownWidth = 120;
            this.cmbReligion.Location = new System.Drawing.Point(624, 178);
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.Size = new System.Drawing.Size(136, 21);
            this.cmbReligion.TabIndex = 35;
            // 
            // lblReligion
            // 
            this.lblReligion.Location = new System.Drawing.Point(536, 181);
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Size = new System.Drawing.Size(64, 16);
            this.lblReligion.TabIndex = 34;
            this.lblReligion.Text = "Religion";
            // 
            // lblBirthPlace
            // 
            this.lblBirthPlace.Location = new System.Drawing.Point(5, 177);
            this.lblBirthPlace.Name = "lblBirthPlace";
            this.lblBirthPlace.Size = new System.Drawing.Size(60, 16);
            this.lblBirthPlace.TabIndex = 30;
            this.lblBirthPlace.Text = "Birthplace";
            // 
            // txtBirthPlace
            // 
            this.txtBirthPlace.AccessibleName = "Birthplace";
            this.txtBirthPlace.Location = new System.Drawing.Point(106, 174);
            this.txtBirthPlace.MaxLength = 30;
            this.txtBirthPlace.Name = "txtBirthPlace";
            this.txtBirthPlace.Size = new System.Drawing.Size(115, 20);
            this.txtBirthPlace.TabIndex = 31;
            // 
            // lblOccupation
            // 
            this.lblOccupation.Location = new System.Drawing.Point(5, 208);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(64, 16);
            this.lblOccupation.TabIndex = 36;
            this.lblOccupation.Text = "Occupation";
            // 
            // txtOccupation
            // 
            this.txtOccupation.AccessibleName = "Occupation";
            this.txtOccupation.Location = new System.Drawing.Point(106, 205);
            this.txtOccupation.MaxLength = 30;
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Size = new System.Drawing.Size(115, 20);
            this.txtOccupation.TabIndex = 37;
            // 
            // lblCitizenship
            // 
            this.lblCitizenship.Location = new System.Drawing.Point(300, 208);
            this.lblCitizenship.Name = "lblCitizenship";
            this.lblCitizenship.Size = new System.Drawing.Size(63, 16);
            this.lblCitizenship.TabIndex = 38;
            this.lblCitizenship.Text = "Citizenship";
            // 
            // cmbCitizenShip
            // 
            this.cmbCitizenShip.AccessibleName = "Citizenship";
            this.cmbCitizenShip.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCitizenShip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCitizenShip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCitizenShip.ItemHeight = 16;
            this.cmbCitizenShip.Location = new System.Drawing.Point(368, 205);
            this.cmbCitizenShip.Name = "cmbCitizenShip";
            this.cmbCitizenShip.Size = new System.Drawing.Size(112, 22);
            this.cmbCitizenShip.TabIndex = 39;
            // 
            // lblCounty
            // 
            this.lblCounty.Location = new System.Drawing.Point(536, 212);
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
            this.cmbCounty.Location = new System.Drawing.Point(624, 209);
            this.cmbCounty.Name = "cmbCounty";
            this.cmbCounty.Size = new System.Drawing.Size(136, 21);
            this.cmbCounty.TabIndex = 41;
            // 
            // grpPhone
            // 
            this.grpPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.grpPhone.Location = new System.Drawing.Point(248, 301);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(192, 224);
            this.grpPhone.TabIndex = 2;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Phone";
            // 
            // txtPhone5
            // 
            this.txtPhone5.AccessibleName = "Phone";
            this.txtPhone5.Location = new System.Drawing.Point(80, 185);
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
            this.cmbPhone5.Location = new System.Drawing.Point(3, 185);
            this.cmbPhone5.Name = "cmbPhone5";
            this.cmbPhone5.Size = new System.Drawing.Size(77, 21);
            this.cmbPhone5.TabIndex = 8;
            this.cmbPhone5.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone4
            // 
            this.txtPhone4.AccessibleName = "Phone";
            this.txtPhone4.Location = new System.Drawing.Point(80, 144);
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
            this.cmbPhone4.Location = new System.Drawing.Point(3, 144);
            this.cmbPhone4.Name = "cmbPhone4";
            this.cmbPhone4.Size = new System.Drawing.Size(77, 21);
            this.cmbPhone4.TabIndex = 6;
            this.cmbPhone4.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone2
            // 
            this.txtPhone2.AccessibleName = "Phone";
            this.txtPhone2.Location = new System.Drawing.Point(80, 61);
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
            this.cmbPhone2.Location = new System.Drawing.Point(3, 61);
            this.cmbPhone2.Name = "cmbPhone2";
            this.cmbPhone2.Size = new System.Drawing.Size(77, 21);
            this.cmbPhone2.TabIndex = 2;
            this.cmbPhone2.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone3
            // 
            this.txtPhone3.AccessibleName = "Phone";
            this.txtPhone3.Location = new System.Drawing.Point(80, 103);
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
            this.cmbPhone3.Size = new System.Drawing.Size(77, 21);
            this.cmbPhone3.TabIndex = 4;
            this.cmbPhone3.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtPhone1
            // 
            this.txtPhone1.AccessibleName = "Phone";
            this.txtPhone1.Location = new System.Drawing.Point(80, 19);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(103, 20);
            this.txtPhone1.TabIndex = 1;
            this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone1
            // 
            this.cmbPhone1.AccessibleName = "Phone";
            this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone1.Location = new System.Drawing.Point(3, 19);
            this.cmbPhone1.Name = "cmbPhone1";
            this.cmbPhone1.Size = new System.Drawing.Size(77, 21);
            this.cmbPhone1.TabIndex = 0;
            this.cmbPhone1.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // PanelAdmissionWizard4
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.grpDemographics);
            this.Name = "PanelAdmissionWizard4";
            this.Size = new System.Drawing.Size(800, 600);
            this.grpDemographics.ResumeLayout(false);
            this.grpNotes.ResumeLayout(false);
            this.grpNotes.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.grpPhone.ResumeLayout(false);
            this.grpPhone.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// On security level 3 the panel is hidden and false is returned. Otherwise every lookup
		/// and the address fields are bound, the form is cleared, panel security is applied and
		/// true is returned. The combos must have their lists before ClearUI sets each index to 0.
		/// </summary>
		public bool Initialize()
		{
			// Security level 3 for this panel hides it and turns off the parent's edit mode. The
			// false return tells the caller the step was not set up, so none of the bindings below
			// exist.
			if (((PanelAdmission) this.Parent).arrSecurity[3] == 3)
			{
				((PanelAdmission) this.Parent).EditMode = false;
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
			}

			//create data sets for combo boxes
			xds = ((System.Data.DataSet) Cache.GetCacheObject("ClientSupport")).Copy();
			// The Clinician table is copied rather than added directly, because a DataTable can
			// belong to only one DataSet and the original stays in the cached ClinicianSupport
			// set.
			xds.Tables.Add(((System.Data.DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());

			// Each lookup combo displays one column and carries its table's ID column as
			// SelectedValue. SaveChanges copies those values straight into the Client row, and
			// PopulateUI selects combo entries by the same columns.
			cmbReligion.DisplayMember = "Description";
			cmbReligion.ValueMember = "xReligionID";
			cmbReligion.DataSource = xds.Tables["xReligion"].DefaultView;

			cmbRace.DisplayMember = "Description";
			cmbRace.ValueMember = "xRaceID";
			cmbRace.DataSource = xds.Tables["xRace"].DefaultView;

			cmbNationality.DisplayMember = "Description";
			cmbNationality.ValueMember = "xNationalityID";
			cmbNationality.DataSource = xds.Tables["xNationality"].DefaultView;

			cmbMaritalStatus.DisplayMember = "Description";
			cmbMaritalStatus.ValueMember = "xMaritalStatusID";
			cmbMaritalStatus.DataSource = xds.Tables["xMaritalStatus"].DefaultView;

			cmbGender.DisplayMember = "Description";
			cmbGender.ValueMember = "xGenderID";
			cmbGender.DataSource = xds.Tables["xGender"].DefaultView;

			cmbCounty.DisplayMember = "FullDescription";
			cmbCounty.ValueMember = "xCountyID";
			// Only counties for the signed-in user's org unit are listed. The filter is built by
			// string concatenation, so OrgUnitID is read as a plain number.
			cmbCounty.DataSource = new DataView(xds.Tables["xCounty"], "OrgUnitID = " + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, "", System.Data.DataViewRowState.CurrentRows);

			// State shows the short code. Its SelectedValue is also bound below to xStateID of the
			// current ResidentAddress row.
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID";
			cmbState.DataSource = xds.Tables["xState"].DefaultView;

			cmbLanguage1.DisplayMember = "Description";
			cmbLanguage1.ValueMember = "xLanguageID";
			cmbLanguage1.DataSource = xds.Tables["xLanguage"].DefaultView;

			// Language 2 gets its own binding context because it binds the same xLanguage view as
			// Language 1. With a shared context, picking one language would move the other to the
			// same row.
			this.cmbLanguage2.BindingContext = new BindingContext();
			cmbLanguage2.DisplayMember = "Description";
			cmbLanguage2.ValueMember = "xLanguageID";
			cmbLanguage2.DataSource = xds.Tables["xLanguage"].DefaultView;

			cmbTitle.DisplayMember = "Description";
			cmbTitle.ValueMember = "xSalutationID";
			cmbTitle.DataSource = xds.Tables["xSalutation"].DefaultView;

			// Each phone type combo binds the same xPhoneNumber table, so each needs its own
			// context for the five selections to stay independent.
			this.cmbPhone1.BindingContext = new BindingContext();
			this.cmbPhone2.BindingContext = new BindingContext();
			this.cmbPhone3.BindingContext = new BindingContext();
			this.cmbPhone4.BindingContext = new BindingContext();
			this.cmbPhone5.BindingContext = new BindingContext();

			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID";
			cmbPhone1.DataSource = xds.Tables["xPhoneNumber"];

			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID";
			cmbPhone2.DataSource = xds.Tables["xPhoneNumber"];

			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID";
			cmbPhone3.DataSource = xds.Tables["xPhoneNumber"];

			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID";
			cmbPhone4.DataSource = xds.Tables["xPhoneNumber"];
			
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID";
			cmbPhone5.DataSource = xds.Tables["xPhoneNumber"];

			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID";
			// Rows in xAddress are matched to ResidentAddress rows by position in
			// cmbAddressType_SelectionChangeCommitted. Both tables must therefore list address
			// types in the same order.
			cmbAddressType.DataSource = xds.Tables["xAddress"];

			this.cmbCitizenShip.BindingContext = new BindingContext();
			cmbCitizenShip.DisplayMember = "Description";
			cmbCitizenShip.ValueMember = "xCitizenshipID";
			cmbCitizenShip.DataSource = xds.Tables["xCitizenship"].DefaultView;

			cmbSuffix.DisplayMember = "Description";
			cmbSuffix.ValueMember = "xSuffixID";
			cmbSuffix.DataSource = xds.Tables["xSuffix"].DefaultView;

			cmbPrimaryPhysician.DisplayMember = "ClinicianName";
			cmbPrimaryPhysician.ValueMember = "ClinicianID";
			// Active clinicians are listed first, then by name, limited to the user's org unit.
			cmbPrimaryPhysician.DataSource = new DataView(xds.Tables["Clinician"], "OrgUnitID = " + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, "ActiveStatus DESC, ClinicianName", System.Data.DataViewRowState.CurrentRows);

			// The name fields are shown for reference only; they are filled from the Client row in
			// PopulateUI and never written back in SaveChanges.
			txtFirstName.ReadOnly = true;
			this.txtFirstName.TabStop = false;

			txtLastName.ReadOnly = true;
			this.txtLastName.TabStop = false;

			txtMiddleName.ReadOnly = true;
			this.txtMiddleName.TabStop = false;

			// For a new resident, SSN, gender, suffix and DOB are locked on this step.
			if (((PanelAdmission) this.Parent).blnNewResident)
			{
				// The text box and picker are locked with ReadOnly and the combos and check box
				// with Enabled. TabStop false makes tabbing skip the locked fields.
				this.txtSSN.ReadOnly = true;
				this.chkSSNNA.Enabled = false;
				this.txtSSN.TabStop = false;
				this.cmbGender.Enabled = false;
				this.cmbSuffix.Enabled = false;
				this.dtpDOB.SetReadOnly(true);
				this.dtpDOB.TabStop = false;
			}
			else
			{
				// This branch unlocks all four again. Without it, a panel first set up for a new
				// resident would stay locked when Initialize runs again for an existing one.
				this.txtSSN.ReadOnly = false;
				this.chkSSNNA.Enabled = true;
				this.txtSSN.TabStop = true;
				this.cmbGender.Enabled = true;
				this.cmbSuffix.Enabled = true;
				this.dtpDOB.SetReadOnly(false);
				this.dtpDOB.TabStop = true;
			}

			// SaveChanges and the address bindings write into the tables of this dataset, which
			// comes from the parent panel.
			ds = ((PanelAdmission) this.Parent).dsAdmissionWizard;

			DataTable dtAddresses = ds.Tables["ResidentAddress"];

			// Initialize can run again on the same panel. Adding a second binding for the same
			// property throws, so the old address bindings are removed first. The five are always
			// added together, so checking one is enough.
			if (this.txtAddress1.DataBindings.Count > 0)
			{
				// RemoveAt(0) drops the binding each control got from the Add calls below on the
				// earlier run.
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}
			
			// These fields follow the ResidentAddress row at the current position of this panel's
			// currency manager. Moving that position is how the address type combo switches
			// addresses.
			txtAddress1.DataBindings.Add("Text", dtAddresses, "Address1");
			txtAddress2.DataBindings.Add("Text", dtAddresses, "Address2");
			txtCity.DataBindings.Add("Text", dtAddresses, "City");
			cmbState.DataBindings.Add("SelectedValue", dtAddresses, "xStateID");
			txtZIP.DataBindings.Add("Text", dtAddresses, "ZIP");

			// ClearUI must run after ds is assigned, because it resets the ResidentAddress
			// position through ds.
			ClearUI();

			//sets the security levels for this window
			((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,
				"Admission Wizard 4");

			// After ClearUI the address type is at index 0, and that entry is always read-only, so
			// the address fields start locked to match.
			txtAddress1.ReadOnly = true;
			txtAddress2.ReadOnly = true;
			txtCity.ReadOnly = true;
			cmbState.Enabled = false;
			txtZIP.ReadOnly = true;

			mblnIsInitialized = true;

			return true;
		}

		/// <summary>
		/// Copies the form into Client row 0 and rebuilds the phone tables. Address edits are not
		/// copied here, because the bound address controls reach ResidentAddress through their data
		/// bindings. Each path that completes returns true.
		/// </summary>
		public bool SaveChanges()
		{
			//SAVE general resident
			DataRow drNew = ds.Tables["Client"].Rows[0];

			drNew["MedicalRecordNumber"] = txtMedRec.Text;
			drNew["NickName"] = txtNickName.Text;
			// Dashes are stripped, so "123-45-6789" is stored as "123456789". PopulateUI passes
			// this stored form to TextSSN for display.
			drNew["SSN"] = txtSSN.Text.Replace("-", "");

			// SSN_NA is stored as 1 or 0, the int that PopulateUI casts back when it sets the
			// check box.
			if (this.chkSSNNA.Checked)
				drNew["SSN_NA"] = 1;
			else
				drNew["SSN_NA"] = 0;

			System.Globalization.DateTimeFormatInfo dtfi;
			// The format is cloned because a culture's DateTimeFormat can be read-only, and
			// setting Calendar on a read-only instance throws.
			dtfi = (System.Globalization.DateTimeFormatInfo)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Clone();
			// The plain Gregorian calendar: Mono accepts no US English variant for any culture.
			dtfi.Calendar = new System.Globalization.GregorianCalendar();
			

			// A two-digit year is placed in 1900–1999, so "1/2/45" parses as 1945 and "1/2/05" as
			// 1905. This fits birth dates of residents.
			dtfi.Calendar.TwoDigitYearMax = 1999;			

			
			try
			{
				// Text that cannot be parsed stores DBNull rather than stopping the save. IsValid
				// is expected to have rejected such text already.
				drNew["DOB"] = DateTime.Parse(dtpDOB.Text, dtfi);
			} 
			catch
			{
				drNew["DOB"] = System.DBNull.Value;
			} 

			// SelectedValue is written as it is. PopulateUI sets the same combos from these
			// columns, so the IDs carry over between save and load.
			drNew["xGenderID"] = cmbGender.SelectedValue;
			drNew["xRaceID"] = cmbRace.SelectedValue;
			drNew["xNationalityID"] = cmbNationality.SelectedValue; 
			drNew["xMaritalStatusID"] = cmbMaritalStatus.SelectedValue; 
			drNew["xReligionID"] = cmbReligion.SelectedValue; 
			drNew["Maiden"] = txtMotherMaidenName.Text; 
			drNew["BirthPlace"] = txtBirthPlace.Text; 
			drNew["xCitizenshipID"] = cmbCitizenShip.SelectedValue; 
			drNew["Occupation"] = txtOccupation.Text; 
			drNew["xLang1ID"] = cmbLanguage1.SelectedValue; 
			drNew["xLang2ID"] = cmbLanguage2.SelectedValue; 
			drNew["xSalutationID"] = cmbTitle.SelectedValue; 
			drNew["xCountyID"] = cmbCounty.SelectedValue;
			drNew["Notes"] = txtNotes.Text;
			drNew["xSuffixID"] = cmbSuffix.SelectedValue;

			// With no physician selected, 0 is stored instead of a null SelectedValue.
			if (cmbPrimaryPhysician.SelectedIndex == -1)
				drNew["PrimaryPhysicianID"] = 0;
			else
				drNew["PrimaryPhysicianID"] = cmbPrimaryPhysician.SelectedValue;

			//SAVE ResidentAddress
			cmbAddressType.SelectedIndex = 0;

			//first blank out ResidentPhoneNumber
			ds.Tables["ResidentPhoneNumber"].Clear();
			// DataTable.Clear removes rows outright rather than marking them Deleted, so the
			// table's changes cannot show which stored numbers were removed. Stored numbers that
			// are dropped are therefore listed in ResidentPhoneNumberDelete, and both tables are
			// rebuilt from the five slots on each save.
			ds.Tables["ResidentPhoneNumberDelete"].Clear();

			//see if there's a ResidentPhoneNumber record
			DataRow drPhone;
			DataTable dtPhone = ds.Tables["ResidentPhoneNumber"];

			// Index 0 of a phone type combo counts as "no type". A slot is kept only when it has
			// both a type and text.
			if (cmbPhone1.SelectedIndex != 0  && txtPhone1.Text.Length > 0)
			{
				// A slot that was not loaded carries PhoneNumberID 0. A loaded slot keeps the ID
				// of the row it came from.
				drPhone = dtPhone.NewRow();
				drPhone["PhoneNumberID"] = PhoneNumberID1;
				drPhone["xPhoneNumberID"] = cmbPhone1.SelectedValue;
				drPhone["Number"] = txtPhone1.Text;
				dtPhone.Rows.Add(drPhone);
			}
			else
			{
				// A slot that is now empty or untyped is queued for deletion only if it was loaded
				// with an existing ID. New blank slots produce nothing.
				if (PhoneNumberID1 > 0)
				{
					//PhoneNumber was deleted so remove the record
					drPhone = ds.Tables["ResidentPhoneNumberDelete"].NewRow();
					drPhone["PhoneNumberID"] = PhoneNumberID1;
					ds.Tables["ResidentPhoneNumberDelete"].Rows.Add(drPhone);
				}
			}

			// Slots 2 to 5 repeat the rule of slot 1. Only the order of the three assignments
			// differs, and that does not change the row.
			if (cmbPhone2.SelectedIndex != 0 && txtPhone2.Text.Length > 0)
			{
				drPhone = dtPhone.NewRow();
				drPhone["xPhoneNumberID"] = cmbPhone2.SelectedValue;
				drPhone["Number"] = txtPhone2.Text;
				drPhone["PhoneNumberID"] = PhoneNumberID2;
				dtPhone.Rows.Add(drPhone);
			}
			else
			{
				// Example: slot 2 was loaded with PhoneNumberID2 = 57, and the user blanks its
				// number. This branch runs, 57 > 0, and a delete row with ID 57 is added. If
				// PhoneNumberID2 were 0, nothing would be written.
				if (PhoneNumberID2 > 0)
				{
					//PhoneNumber was deleted so remove the PhoneNumber
					drPhone = ds.Tables["ResidentPhoneNumberDelete"].NewRow();
					drPhone["PhoneNumberID"] = PhoneNumberID2;
					ds.Tables["ResidentPhoneNumberDelete"].Rows.Add(drPhone);
				}
			}

			if (cmbPhone3.SelectedIndex != 0  && txtPhone3.Text.Length > 0)
			{
				drPhone = dtPhone.NewRow();
				drPhone["xPhoneNumberID"] = cmbPhone3.SelectedValue;
				drPhone["Number"] = txtPhone3.Text;
				drPhone["PhoneNumberID"] = PhoneNumberID3;
				dtPhone.Rows.Add(drPhone);
			}
			else
			{
				if (PhoneNumberID3 > 0)
				{
					//PhoneNumber was deleted so remove the PhoneNumber
					drPhone = ds.Tables["ResidentPhoneNumberDelete"].NewRow();
					drPhone["PhoneNumberID"] = PhoneNumberID3;
					ds.Tables["ResidentPhoneNumberDelete"].Rows.Add(drPhone);
				}
			}

			if (cmbPhone4.SelectedIndex != 0  && txtPhone4.Text.Length > 0)
			{
				drPhone = dtPhone.NewRow();
				drPhone["xPhoneNumberID"] = cmbPhone4.SelectedValue;
				drPhone["Number"] = txtPhone4.Text;
				drPhone["PhoneNumberID"] = PhoneNumberID4;
				dtPhone.Rows.Add(drPhone);
			}
			else
			{
				if (PhoneNumberID4 > 0)
				{
					//PhoneNumber was deleted so remove the PhoneNumber
					drPhone = ds.Tables["ResidentPhoneNumberDelete"].NewRow();
					drPhone["PhoneNumberID"] = PhoneNumberID4;
					ds.Tables["ResidentPhoneNumberDelete"].Rows.Add(drPhone);
				}
			}

			if (cmbPhone5.SelectedIndex != 0  && txtPhone5.Text.Length > 0)
			{
				drPhone = dtPhone.NewRow();
				drPhone["xPhoneNumberID"] = cmbPhone5.SelectedValue;
				drPhone["Number"] = txtPhone5.Text;
				drPhone["PhoneNumberID"] = PhoneNumberID5;
				dtPhone.Rows.Add(drPhone);
			}
			else
			{
				if (PhoneNumberID5 > 0)
				{
					//PhoneNumber was deleted so remove the PhoneNumber
					drPhone = ds.Tables["ResidentPhoneNumberDelete"].NewRow();
					drPhone["PhoneNumberID"] = PhoneNumberID5;
					ds.Tables["ResidentPhoneNumberDelete"].Rows.Add(drPhone);
				}
			}

			return true;
		}

		/// <summary>
		/// All checks run and their messages are gathered into one box, so the user sees every
		/// problem at once.
		/// </summary>
		public bool IsValid()
		{
			string strError = "";
			bool blnIsValid = true;
			
			// The DOB text is trimmed here but not in the next two checks, so text of spaces alone
			// also reaches CheckValidDate.
			if (dtpDOB.Text.Trim().Length == 0)
			{
				blnIsValid = false;
				strError += "Date of Birth Required\n";
			}			

			if (dtpDOB.Text.Length > 0 && !dtpDOB.CheckValidDate())
			{
				strError += "Invalid Date of Birth\n";
				blnIsValid = false;
			}

			// This needs a row in Episode with a non-null BeginDate. The DOB here is parsed with
			// the current culture, not the calendar settings used in SaveChanges.
			if (this.dtpDOB.Text.Length > 0 && this.dtpDOB.CheckValidDate() && DateTime.Parse(this.dtpDOB.Text) > (DateTime) ds.Tables["Episode"].Rows[0]["BeginDate"])
			{
				// The comparison is strictly greater, so a DOB equal to BeginDate passes.
				blnIsValid = false;
				strError += "Date of Birth Cannot Be After Admission Date\n";
			}

			// Gender is checked by its displayed text, so it passes whenever the selected row has
			// a description that is not blank.
			if (cmbGender.Text.Trim().Length == 0)
			{
				blnIsValid = false;
				strError += "Gender Required\n";
			}
			
			// An SSN is required and must pass the format check unless SSN N/A is checked.
			if (!this.chkSSNNA.Checked)
			{
				if (txtSSN.Text.Trim().Length == 0)
				{
					blnIsValid = false;
					strError += "If SSN is not available, SSN N/A must be checked";
				}
				else if (!Format.CheckSSN(txtSSN.Text.Trim()))
				{
					blnIsValid = false;
					strError += "Invalid SSN\n";
				}
			}

			// Only the ZIP of the address row now shown is checked. Rows the user left through the
			// address type combo passed CheckZIP at that point.
			if (!Format.CheckZIP(txtZIP.Text))
			{
				blnIsValid = false;
				strError += "Invalid ZIP\n";
			}

			// A number without a type is reported here. Otherwise the matching rule in SaveChanges
			// would drop the number without notice.
			if (txtPhone1.Text.Length > 0 && cmbPhone1.SelectedIndex == 0)
			{
				blnIsValid = false;
				strError += "Phone Number 1 Type Required\n";
			}

			// A slot whose type text is "Email" skips the phone format check, so an address can be
			// stored in the number box.
			if (cmbPhone1.Text != "Email" && !Format.CheckPhone(txtPhone1.Text))
			{
				blnIsValid = false;
				strError += "Invalid Phone Number 1\n";
			}

			if (txtPhone2.Text.Length > 0 && cmbPhone2.SelectedIndex == 0)
			{
				blnIsValid = false;
				strError += "Phone Number 2 Type Required\n";
			}

			if (cmbPhone2.Text != "Email" && !Format.CheckPhone(txtPhone2.Text))
			{
				blnIsValid = false;
				strError += "Invalid Phone Number 2\n";
			}

			if (txtPhone3.Text.Length > 0 && cmbPhone3.SelectedIndex == 0)
			{
				blnIsValid = false;
				strError += "Phone Number 3 Type Required\n";
			}

			if (cmbPhone3.Text != "Email" && !Format.CheckPhone(txtPhone3.Text))
			{
				blnIsValid = false;
				strError += "Invalid Phone Number 3\n";
			}

			if (txtPhone4.Text.Length > 0 && cmbPhone4.SelectedIndex == 0)
			{
				blnIsValid = false;
				strError += "Phone Number 4 Type Required\n";
			}

			if (cmbPhone4.Text != "Email" && !Format.CheckPhone(txtPhone4.Text))
			{
				blnIsValid = false;
				strError += "Invalid Phone Number 4\n";
			}

			if (txtPhone5.Text.Length > 0 && cmbPhone5.SelectedIndex == 0)
			{
				blnIsValid = false;
				strError += "Phone Number 5 Type Required\n";
			}

			if (cmbPhone5.Text != "Email" && !Format.CheckPhone(txtPhone5.Text))
			{
				blnIsValid = false;
				strError += "Invalid Phone Number 5\n";
			}

			if (!blnIsValid)
				System.Windows.Forms.MessageBox.Show(strError, "Please correct the following Error(s):");

			return blnIsValid;
		}
		#region buttons
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			//back button clicked - don't validate or save
			this.eBack(this, new EventArgs());
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			//next button clicked - don't validate or save
			this.eNext(this, new EventArgs());
		}

		/// <summary>
		/// IsValid shows its own message box on failure, so a failed check needs no further notice
		/// here.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				if (SaveChanges())
				{
					//save successful - raise event to parent
					this.eSave(this, new EventArgs());
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.eCancel(this, new EventArgs());
		}
		#endregion

		#region ComboBoxChanged
		private void cmbAddressType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Entry 0 is read-only, so there is nothing to check when leaving it. Leaving any
			// other entry with a bad ZIP puts the combo back and keeps the current address row.
			if (this.iprevAddressIndex != 0)
			{
				// Example: entry 2 shows ZIP "12" and the user picks entry 1. Because
				// iprevAddressIndex is 2, the ZIP is checked, the message is shown, the combo goes
				// back to 2 and the address position stays put.
				if (!Format.CheckZIP(txtZIP.Text))
				{
					MessageBox.Show(("Invalid ZIP"));
					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// this revert does not run the handler again.
					this.cmbAddressType.SelectedIndex = this.iprevAddressIndex;
					return;
				}
			}

			((CurrencyManager) BindingContext[ds.Tables["ResidentAddress"]]).Position = cmbAddressType.SelectedIndex;

			// This is saved only after the move succeeds, so a rejected move keeps the earlier
			// index.
			this.iprevAddressIndex = this.cmbAddressType.SelectedIndex;

			// The fields lock for entry 0 and unlock for any other entry, the same state that
			// Initialize sets at the start.
			if (cmbAddressType.SelectedIndex == 0)
			{
				txtAddress1.ReadOnly = true;
				txtAddress2.ReadOnly = true;
				txtCity.ReadOnly = true;
				cmbState.Enabled = false;
				txtZIP.ReadOnly = true;
			}
			else
			{
				txtAddress1.ReadOnly = false;
				txtAddress2.ReadOnly = false;
				txtCity.ReadOnly = false;
				cmbState.Enabled = true;
				txtZIP.ReadOnly = false;
			}
		}
		#endregion

		#region controlLeave/Click
		/// <summary>
		/// The handler compares type text with the other phone combos in the group. On a duplicate
		/// it restores the index recorded when the combo was clicked.
		/// </summary>
		private void cmbPhone_Leave(object sender, System.EventArgs e)
		{
			//check for duplicates
			foreach (Control ctrl in grpPhone.Controls)
			{
				// The full type name must match exactly, so a subclass of CustomComboBox would not
				// be checked.
				if (ctrl.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
				{
					// A blank type text never counts as a duplicate, and the combo is never
					// compared with itself. Example: two combos both show the same type. Leaving
					// the second finds the first with equal text, shows the message and puts the
					// second back to the index recorded when it was clicked.
					if (!((ComboBox) sender).Text.Equals("") && !ctrl.Equals(sender) && ((ComboBox) ctrl).Text.Equals(((ComboBox) sender).Text))
					{
						System.Windows.Forms.MessageBox.Show(((ComboBox) sender).Text + " has already been entered.  Please enter a different number.");
						((ComboBox) sender).SelectedIndex = this.iprevPhoneIndex;
					}
				}
			}
		}

		/// <summary>
		/// SelectionStart 0 moves the caret to the start of the text, whether or not the text was
		/// reformatted.
		/// </summary>
		private void txtPhone_OnLeave(object sender, System.EventArgs e)
		{
			// Text is reformatted only when it passes the check. Invalid text is left as typed so
			// IsValid can report it.
			if (Format.CheckPhone(((TextBox) sender).Text))
				((TextBox) sender).Text = Format.TextPhone(((TextBox) sender).Text); 
			
			((TextBox) sender).SelectionStart = 0;
		}

		private void txtZIP_OnLeave(object sender, System.EventArgs e)
		{
			// As with phones, only a valid ZIP is reformatted.
			if (Format.CheckZIP(((TextBox) sender).Text))
				((TextBox) sender).Text = Format.TextZIP(((TextBox) sender).Text);
		}

		private void cmbPhone_Click(object sender, System.EventArgs e)
		{
			// This records the selection before the user changes it, so cmbPhone_Leave can restore
			// it.
			this.iprevPhoneIndex = ((ComboBox) sender).SelectedIndex;
		}
		#endregion

		#region clearPopulateUI
		/// <summary>
		/// Resets all fields and the per-slot phone IDs. Only controls up to three levels below
		/// this panel are visited, and type names must match exactly.
		/// </summary>
		public void ClearUI()
		{
			// Both indexes are reset to 0. The first address type change then compares against
			// entry 0, and a duplicate phone type found before any click reverts to index 0.
			this.iprevAddressIndex = 0;
			this.iprevPhoneIndex = 0;

			// With zero IDs, a save made before PopulateUI queues no phone deletions.
			this.PhoneNumberID1 = 0;
			this.PhoneNumberID2 = 0;
			this.PhoneNumberID3 = 0;
			this.PhoneNumberID4 = 0;
			this.PhoneNumberID5 = 0;

			// Unchecking runs chkSSNNA_CheckedChanged, which re-enables the SSN box before its
			// text is blanked.
			this.chkSSNNA.Checked = false;

			this.txtSSN.Text = "";

			//loop to find controls and blank them 
			//current form needs to be 3 levels deep unless you add addtional loops
			foreach (Control ctrl in this.Controls)
			{
				// The deepest controls sit three levels below the panel, for example panel,
				// grpDemographics, grpName, txtMedRec, and likewise txtNotes under grpNotes. The
				// three nested loops reach every text box and custom combo.
				if (ctrl.GetType().ToString().Equals("System.Windows.Forms.TextBox"))
				{
					((TextBox) ctrl).Text = "";
				}

				// Setting SelectedIndex 0 on a combo with no items throws, so every CustomComboBox
				// needs its list first. Initialize binds them all before calling ClearUI.
				if (ctrl.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
				{
					((ComboBox) ctrl).SelectedIndex = 0;
				}

				foreach (Control ctrl2 in ctrl.Controls)
				{
					if (ctrl2.GetType().ToString().Equals("System.Windows.Forms.TextBox"))
					{
						((TextBox) ctrl2).Text = "";
					}

					if (ctrl2.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
					{
						((ComboBox) ctrl2).SelectedIndex = 0;
					}

					foreach (Control ctrl3 in ctrl2.Controls)
					{
						if (ctrl3.GetType().ToString().Equals("System.Windows.Forms.TextBox"))
						{
							((TextBox) ctrl3).Text = "";
						}

						if (ctrl3.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
						{
							((ComboBox) ctrl3).SelectedIndex = 0;
						}
					}
				}
			}
			// The picker is not a TextBox, so the loops skip it and it is cleared here. The
			// address position goes back to row 0 to match index 0 of the type combo.
			this.dtpDOB.ClearDate();
			((CurrencyManager) BindingContext[ds.Tables["ResidentAddress"]]).Position = 0;
		}

		/// <summary>
		/// Loads Client row 0, up to five phone rows and the first filled address into the form,
		/// then places the navigation buttons and sets the group title. The code reads Client row 0
		/// and Episode row 0 and the parent's name strings, so these must exist.
		/// </summary>
		public void PopulateUI()
		{
			DataTable dtResident = ds.Tables["Client"];

			txtFirstName.Text = dtResident.Rows[0]["FirstName"].ToString();
			txtLastName.Text = dtResident.Rows[0]["LastName"].ToString();
			txtMiddleName.Text = dtResident.Rows[0]["MiddleName"].ToString();

			try
			{
				// A null or missing DOB throws on the cast and leaves the picker as ClearUI left
				// it.
				dtpDOB.Text = (((DateTime) dtResident.Rows[0]["DOB"]).ToString("M/d/yyyy"));
			}
			catch{}		

			// SSN_NA must hold an int, since the cast here has no try. The box is set before the
			// SSN text, so when txtSSN is still blank, as ClearUI leaves it, checking it disables
			// the box without the removal prompt.
			if((int) dtResident.Rows[0]["SSN_NA"] == 0)
				this.chkSSNNA.Checked = false;
			else
				this.chkSSNNA.Checked = true;
			
			string value = Format.TextSSN(dtResident.Rows[0]["SSN"].ToString());

			// TextSSN returns "Error" for a value it cannot format, and that is shown as blank.
			if (value.Equals("Error"))
				value = "";

			this.txtSSN.Text = value;
			// Suffix and gender are each set in their own try, before the ID test below. A value
			// that cannot be set leaves just that combo as it was.
			try{cmbSuffix.SelectedValue = dtResident.Rows[0]["xSuffixID"];}catch{}
			
			try{cmbGender.SelectedValue = dtResident.Rows[0]["xGenderID"];}catch{}

			// ClinicalID may be null or of another type; any failure leaves it 0.
			long lngClinicalID = 0;
			try
			{
				lngClinicalID = (long) ds.Tables["Client"].Rows[0]["ClinicalID"];
			}
			catch{}

			// The remaining demographics are loaded only for a resident already known by ClientID
			// or ClinicalID.
			if (((int) ds.Tables["Client"].Rows[0]["ClientID"]) != 0 || lngClinicalID != 0)
			{
				// Unlike the lines above, these assignments have no try, so a missing column here
				// stops PopulateUI.
				txtMedRec.Text = dtResident.Rows[0]["MedicalRecordNumber"].ToString();
				cmbTitle.SelectedValue = dtResident.Rows[0]["xSalutationID"];
				txtNickName.Text = dtResident.Rows[0]["Nickname"].ToString();
				txtMotherMaidenName.Text = dtResident.Rows[0]["Maiden"].ToString();
				cmbRace.SelectedValue = dtResident.Rows[0]["xRaceID"];
				cmbLanguage1.SelectedValue = dtResident.Rows[0]["xLang1ID"];
				cmbLanguage2.SelectedValue = dtResident.Rows[0]["xLang2ID"];
				cmbMaritalStatus.SelectedValue = dtResident.Rows[0]["xMaritalStatusID"];
				txtBirthPlace.Text = dtResident.Rows[0]["Birthplace"].ToString();
				cmbNationality.SelectedValue = dtResident.Rows[0]["xNationalityID"];
				cmbReligion.SelectedValue = dtResident.Rows[0]["xReligionID"];
				txtOccupation.Text = dtResident.Rows[0]["Occupation"].ToString();
				cmbCitizenShip.SelectedValue = dtResident.Rows[0]["xCitizenshipID"];
				cmbCounty.SelectedValue = dtResident.Rows[0]["xCountyID"];
				txtNotes.Text = dtResident.Rows[0]["Notes"].ToString();
				cmbPrimaryPhysician.SelectedValue = dtResident.Rows[0]["PrimaryPhysicianID"];
			}
			// Phone rows 0–4 fill slots 1–5 in table order. A missing row throws and blanks that
			// slot, so fewer than five rows leave the rest empty. A sixth or later row is not
			// shown and is dropped by the rebuild in SaveChanges.
			try
			{
				// SelectedValue is set first. If the Number or ID line of a row then fails, the
				// type combo keeps the new type while the text and ID are blanked.
				cmbPhone1.SelectedValue = ds.Tables["ResidentPhoneNumber"].Rows[0]["xPhoneNumberID"];
				txtPhone1.Text = ds.Tables["ResidentPhoneNumber"].Rows[0]["Number"].ToString();
				this.PhoneNumberID1 = ((int)ds.Tables["ResidentPhoneNumber"].Rows[0]["PhoneNumberID"]);
			}
			catch
			{
				txtPhone1.Text = "";
				this.PhoneNumberID1 = 0;
			}

			try
			{
				cmbPhone2.SelectedValue = ds.Tables["ResidentPhoneNumber"].Rows[1]["xPhoneNumberID"];
				txtPhone2.Text = ds.Tables["ResidentPhoneNumber"].Rows[1]["Number"].ToString();
				this.PhoneNumberID2 = ((int)ds.Tables["ResidentPhoneNumber"].Rows[1]["PhoneNumberID"]);
			}
			catch
			{
				txtPhone2.Text = "";
				this.PhoneNumberID2 = 0;
			}

			try
			{
				cmbPhone3.SelectedValue = ds.Tables["ResidentPhoneNumber"].Rows[2]["xPhoneNumberID"];
				txtPhone3.Text = ds.Tables["ResidentPhoneNumber"].Rows[2]["Number"].ToString();
				this.PhoneNumberID3 = ((int)ds.Tables["ResidentPhoneNumber"].Rows[2]["PhoneNumberID"]);
			}
			catch
			{
				txtPhone3.Text = "";
				this.PhoneNumberID3 = 0;
			}

			try
			{
				cmbPhone4.SelectedValue = ds.Tables["ResidentPhoneNumber"].Rows[3]["xPhoneNumberID"];
				txtPhone4.Text = ds.Tables["ResidentPhoneNumber"].Rows[3]["Number"].ToString();
				this.PhoneNumberID4 = ((int)ds.Tables["ResidentPhoneNumber"].Rows[3]["PhoneNumberID"]);
			}
			catch
			{
				txtPhone4.Text = "";
				this.PhoneNumberID4 = 0;
			}

			try
			{
				cmbPhone5.SelectedValue = ds.Tables["ResidentPhoneNumber"].Rows[4]["xPhoneNumberID"];
				txtPhone5.Text = ds.Tables["ResidentPhoneNumber"].Rows[4]["Number"].ToString();
				this.PhoneNumberID5 = ((int)ds.Tables["ResidentPhoneNumber"].Rows[4]["PhoneNumberID"]);
			}
			catch
			{
				txtPhone5.Text = "";
				this.PhoneNumberID5 = 0;
			}

			CurrencyManager cm = (CurrencyManager) this.BindingContext[ds.Tables["ResidentAddress"]];
			cm.Position = 0;
			int iIndex = 0;

			// The first address with a non-empty Address1 is selected and shown. If none has one,
			// position 0 stays, and the type combo stays where ClearUI left it.
			foreach (DataRow dr in ds.Tables["ResidentAddress"].Rows)
			{
				if (dr["Address1"].ToString() != "")
				{
					// Example: row 0 has an empty Address1 and row 1 has one. The loop selects the
					// xAddressID of row 1 in the type combo, moves the position to 1 and stops.
					cmbAddressType.SelectedValue = (int) dr["xAddressID"];
					cm.Position = iIndex;
					break;
				}

				iIndex++;
			}

			// For any span other than 1, Next is hidden and Back moves into Next's place. For span
			// 1, Back sits one button width to the left, so with Next at X 540 and width 80, Back
			// goes to X 460.
			if ((int) this.ds.Tables["Episode"].Rows[0]["xSpanID"] != 1)
			{
				// Back takes the exact spot of Next, which the designer puts at X 540, Y 560.
				this.btnBack.Location = this.btnNext.Location;
				this.btnNext.Visible = false;
				this.btnNext.Enabled = false;
			}
			else
			{
				this.btnBack.Location = new System.Drawing.Point(this.btnNext.Location.X - this.btnNext.Width, this.btnNext.Location.Y);
				this.btnNext.Visible = true;
				this.btnNext.Enabled = true;
			}

			// With no first name, only the last name is shown; otherwise it reads "Last, First
			// MI".
			grpDemographics.Text = "Demographics - " + (((PanelAdmission) this.Parent).strFirstName.Trim().Length == 0
				? ((PanelAdmission) this.Parent).strLastName
				: ((PanelAdmission) this.Parent).strLastName + ", " + ((PanelAdmission) this.Parent).strFirstName + " " + ((PanelAdmission) this.Parent).strMI);
		}
		#endregion

		private void txtSSN_OnLeave(object sender, System.EventArgs e)
		{
			if (Format.CheckSSN(this.txtSSN.Text))
				this.txtSSN.Text = Format.TextSSN(this.txtSSN.Text);
		}

		private void grpName_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void chkSSNNA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkSSNNA.Checked)
			{
				// Checking N/A with an SSN present asks first. On Yes the text is cleared, but the
				// box stays enabled in this call. On No, unchecking re-enters this handler through
				// the else branch and re-enables the box.
				if (this.txtSSN.Text.Length > 0)
				{
					if (MessageBox.Show("If you continue the existing SSN will be removed?",  "Continue?", System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
					{
						this.txtSSN.Text = "";
					}
					else
					{
						this.chkSSNNA.Checked = false;
					}

					return;
				}

				// Both Enabled and ReadOnly are set, so the box is greyed out and takes no typed
				// input until N/A is unchecked.
				this.txtSSN.Enabled = false;
				this.txtSSN.ReadOnly = true;
			}
			else
			{
				this.txtSSN.Enabled = true;
				this.txtSSN.ReadOnly = false;
			}
		}
	}
}
