/*
 * Edits the referral source, admitting physician, resident number and preferred bed of an
 * admission held in the parent PanelAdmission's dataset. Initialize builds a private set of cached
 * lookup tables and binds the three combos to it. It then clears the controls and asks the server
 * for an existing preferred bed. PopulateUI reads ds, which Initialize sets, so Initialize must
 * run first. Save runs IsValid, then SaveChanges, then raises eSave. Both the start-up lookup and
 * the select dialog set OrgUnitID and fill the bed, room and unit boxes by climbing the OrgUnit
 * parent chain.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for PanelAdmissionWizard3.
	/// </summary>
	public class PanelAdmissionWizard3 : CustomUserControl, iWizardPanel
	{
		private GroupBox grpAdmissionInformation;
		private VelretoButton btnBack;
		private VelretoButton btnNext;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private TextBox txtEpisode;
		private TextBox txtResidentID;
		private CustomComboBox cmbRefOrg;
		private CustomComboBox cmbRefCat;
		private Label lblEpisodeNumber;
		private Label lblResidentID;
		private Label lblRefOrg;
		private Label lblReferringCategory;

		///<summary>
		///Required designer variable.
		///</summary>
		private Container components;
		/// <summary>
		/// Refers to the parent's dsAdmissionWizard, assigned in Initialize. SaveChanges writes
		/// straight into that shared set, so the parent sees every change.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Private lookup tables rebuilt on each Initialize. Combo bindings and the bed, room and
		/// unit lookups all read from it.
		/// </summary>
		private DataSet xds;
		private Label lblPreferredUnit;
		private Label lblPreferredBed;
		private TextBox txtPreferredBed;
		private VelretoButton btnSelect;
		private TextBox txtPreferredUnit;
		private Label lblPreferredRoom;
		private TextBox txtPreferredRoom;
		/// <summary>
		/// Org unit of the chosen preferred bed, where 0 means none chosen. ClearUI resets it,
		/// while the start-up lookup and OrgUnitSelected set it.
		/// </summary>
		private int OrgUnitID;
		private Label txtReferringPhysician;
		private CustomComboBox cmbReferringPhysician;
		private VelretoButton btnHelp;
		/// <summary>
		/// Set to true only at the end of an Initialize that did not return early. Nothing in this
		/// class sets it back to false except through the property.
		/// </summary>
		private bool mblnIsInitialized;

		#region constructors

		/// <summary>
		/// Only builds the controls. No data is bound until Initialize runs.
		/// </summary>
		public PanelAdmissionWizard3()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion constructors

		#region properties

		public bool IsInitialized
		{
			get { return mblnIsInitialized; }
			set { mblnIsInitialized = value; }
		}

		#endregion properties

		#region event declarations

		/// <summary>
		/// The four button handlers raise these events. Moving between steps and committing the
		/// admission are left to whoever subscribes.
		/// </summary>
		public event EventHandler eBack;
		public event EventHandler eNext;
		public event EventHandler eCancel;
		public event EventHandler eSave;

		#endregion event declarations

		#region Proxy Declarations

		/// <summary>
		/// Initialize replaces this instance with a new proxy on each call.
		/// </summary>
		private Server.Client c = new Server.Client();
		private Server.Maintenance m = new Server.Maintenance();

		#endregion Proxy Declarations

		#region overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// base.Dispose disposes the child controls added in InitializeComponent.
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#endregion overrides

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpAdmissionInformation = new System.Windows.Forms.GroupBox();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.cmbReferringPhysician = new Velreto.Client.Common.CustomComboBox();
			this.txtReferringPhysician = new System.Windows.Forms.Label();
			this.txtPreferredRoom = new System.Windows.Forms.TextBox();
			this.lblPreferredRoom = new System.Windows.Forms.Label();
			this.btnSelect = new Velreto.Client.Common.VelretoButton();
			this.txtPreferredBed = new System.Windows.Forms.TextBox();
			this.lblPreferredBed = new System.Windows.Forms.Label();
			this.txtPreferredUnit = new System.Windows.Forms.TextBox();
			this.lblPreferredUnit = new System.Windows.Forms.Label();
			this.lblReferringCategory = new System.Windows.Forms.Label();
			this.lblRefOrg = new System.Windows.Forms.Label();
			this.lblResidentID = new System.Windows.Forms.Label();
			this.lblEpisodeNumber = new System.Windows.Forms.Label();
			this.cmbRefCat = new Velreto.Client.Common.CustomComboBox();
			this.cmbRefOrg = new Velreto.Client.Common.CustomComboBox();
			this.txtResidentID = new System.Windows.Forms.TextBox();
			this.txtEpisode = new System.Windows.Forms.TextBox();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpAdmissionInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAdmissionInformation
			// 
			this.grpAdmissionInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAdmissionInformation.Controls.Add(this.btnHelp);
			this.grpAdmissionInformation.Controls.Add(this.cmbReferringPhysician);
			this.grpAdmissionInformation.Controls.Add(this.txtReferringPhysician);
			this.grpAdmissionInformation.Controls.Add(this.txtPreferredRoom);
			this.grpAdmissionInformation.Controls.Add(this.lblPreferredRoom);
			this.grpAdmissionInformation.Controls.Add(this.btnSelect);
			this.grpAdmissionInformation.Controls.Add(this.txtPreferredBed);
			this.grpAdmissionInformation.Controls.Add(this.lblPreferredBed);
			this.grpAdmissionInformation.Controls.Add(this.txtPreferredUnit);
			this.grpAdmissionInformation.Controls.Add(this.lblPreferredUnit);
			this.grpAdmissionInformation.Controls.Add(this.lblReferringCategory);
			this.grpAdmissionInformation.Controls.Add(this.lblRefOrg);
			this.grpAdmissionInformation.Controls.Add(this.lblResidentID);
			this.grpAdmissionInformation.Controls.Add(this.lblEpisodeNumber);
			this.grpAdmissionInformation.Controls.Add(this.cmbRefCat);
			this.grpAdmissionInformation.Controls.Add(this.cmbRefOrg);
			this.grpAdmissionInformation.Controls.Add(this.txtResidentID);
			this.grpAdmissionInformation.Controls.Add(this.txtEpisode);
			this.grpAdmissionInformation.Location = new System.Drawing.Point(8, 56);
			this.grpAdmissionInformation.Name = "grpAdmissionInformation";
			this.grpAdmissionInformation.Size = new System.Drawing.Size(784, 304);
			this.grpAdmissionInformation.TabIndex = 0;
			this.grpAdmissionInformation.TabStop = false;
			this.grpAdmissionInformation.Text = "Admission Information";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(726, 153);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 30);
			this.btnHelp.TabIndex = 23;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// cmbReferringPhysician
			// 
			this.cmbReferringPhysician.AccessibleName = "Referring Physician";
			this.cmbReferringPhysician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbReferringPhysician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReferringPhysician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReferringPhysician.Location = new System.Drawing.Point(496, 160);
			this.cmbReferringPhysician.Name = "cmbReferringPhysician";
			this.cmbReferringPhysician.Size = new System.Drawing.Size(224, 21);
			this.cmbReferringPhysician.TabIndex = 9;
			// 
			// txtReferringPhysician
			// 
			this.txtReferringPhysician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtReferringPhysician.Location = new System.Drawing.Point(496, 144);
			this.txtReferringPhysician.Name = "txtReferringPhysician";
			this.txtReferringPhysician.Size = new System.Drawing.Size(152, 16);
			this.txtReferringPhysician.TabIndex = 8;
			this.txtReferringPhysician.Text = "Admitting Physician";
			// 
			// txtPreferredRoom
			// 
			this.txtPreferredRoom.AccessibleName = "Preferred Room";
			this.txtPreferredRoom.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtPreferredRoom.Location = new System.Drawing.Point(192, 240);
			this.txtPreferredRoom.Name = "txtPreferredRoom";
			this.txtPreferredRoom.ReadOnly = true;
			this.txtPreferredRoom.Size = new System.Drawing.Size(120, 20);
			this.txtPreferredRoom.TabIndex = 19;
			this.txtPreferredRoom.TabStop = false;
			// 
			// lblPreferredRoom
			// 
			this.lblPreferredRoom.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblPreferredRoom.Location = new System.Drawing.Point(192, 224);
			this.lblPreferredRoom.Name = "lblPreferredRoom";
			this.lblPreferredRoom.Size = new System.Drawing.Size(104, 16);
			this.lblPreferredRoom.TabIndex = 18;
			this.lblPreferredRoom.Text = "Preferred Room";
			// 
			// btnSelect
			// 
			this.btnSelect.AccessibleName = "Select Button";
			this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.Icon = "";
			this.btnSelect.Location = new System.Drawing.Point(456, 238);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.ReadOnlyDisabled = false;
			this.btnSelect.Size = new System.Drawing.Size(75, 23);
			this.btnSelect.TabIndex = 22;
			this.btnSelect.Text = "Select...";
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// txtPreferredBed
			// 
			this.txtPreferredBed.AccessibleName = "Preferred Bed";
			this.txtPreferredBed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtPreferredBed.Location = new System.Drawing.Point(328, 240);
			this.txtPreferredBed.Name = "txtPreferredBed";
			this.txtPreferredBed.ReadOnly = true;
			this.txtPreferredBed.Size = new System.Drawing.Size(120, 20);
			this.txtPreferredBed.TabIndex = 21;
			this.txtPreferredBed.TabStop = false;
			// 
			// lblPreferredBed
			// 
			this.lblPreferredBed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblPreferredBed.Location = new System.Drawing.Point(328, 224);
			this.lblPreferredBed.Name = "lblPreferredBed";
			this.lblPreferredBed.Size = new System.Drawing.Size(88, 16);
			this.lblPreferredBed.TabIndex = 20;
			this.lblPreferredBed.Text = "Preferred Bed";
			// 
			// txtPreferredUnit
			// 
			this.txtPreferredUnit.AccessibleName = "Preferred Unit";
			this.txtPreferredUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtPreferredUnit.Location = new System.Drawing.Point(56, 240);
			this.txtPreferredUnit.Name = "txtPreferredUnit";
			this.txtPreferredUnit.ReadOnly = true;
			this.txtPreferredUnit.Size = new System.Drawing.Size(120, 20);
			this.txtPreferredUnit.TabIndex = 17;
			this.txtPreferredUnit.TabStop = false;
			// 
			// lblPreferredUnit
			// 
			this.lblPreferredUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblPreferredUnit.Location = new System.Drawing.Point(56, 224);
			this.lblPreferredUnit.Name = "lblPreferredUnit";
			this.lblPreferredUnit.Size = new System.Drawing.Size(80, 16);
			this.lblPreferredUnit.TabIndex = 16;
			this.lblPreferredUnit.Text = "Preferred Unit";
			// 
			// lblReferringCategory
			// 
			this.lblReferringCategory.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblReferringCategory.Location = new System.Drawing.Point(264, 144);
			this.lblReferringCategory.Name = "lblReferringCategory";
			this.lblReferringCategory.Size = new System.Drawing.Size(120, 16);
			this.lblReferringCategory.TabIndex = 6;
			this.lblReferringCategory.Text = "Admission Source";
			// 
			// lblRefOrg
			// 
			this.lblRefOrg.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblRefOrg.Location = new System.Drawing.Point(56, 144);
			this.lblRefOrg.Name = "lblRefOrg";
			this.lblRefOrg.Size = new System.Drawing.Size(144, 16);
			this.lblRefOrg.TabIndex = 4;
			this.lblRefOrg.Text = "Admitting Facility";
			// 
			// lblResidentID
			// 
			this.lblResidentID.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblResidentID.Location = new System.Drawing.Point(264, 56);
			this.lblResidentID.Name = "lblResidentID";
			this.lblResidentID.Size = new System.Drawing.Size(104, 16);
			this.lblResidentID.TabIndex = 2;
			this.lblResidentID.Text = "Resident #";
			// 
			// lblEpisodeNumber
			// 
			this.lblEpisodeNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblEpisodeNumber.Location = new System.Drawing.Point(56, 56);
			this.lblEpisodeNumber.Name = "lblEpisodeNumber";
			this.lblEpisodeNumber.Size = new System.Drawing.Size(80, 16);
			this.lblEpisodeNumber.TabIndex = 0;
			this.lblEpisodeNumber.Text = "Episode #";
			// 
			// cmbRefCat
			// 
			this.cmbRefCat.AccessibleName = "Admission Source";
			this.cmbRefCat.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbRefCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRefCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRefCat.Location = new System.Drawing.Point(264, 160);
			this.cmbRefCat.Name = "cmbRefCat";
			this.cmbRefCat.Size = new System.Drawing.Size(208, 21);
			this.cmbRefCat.TabIndex = 7;
			// 
			// cmbRefOrg
			// 
			this.cmbRefOrg.AccessibleName = "Referring Organization";
			this.cmbRefOrg.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbRefOrg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRefOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRefOrg.Location = new System.Drawing.Point(56, 160);
			this.cmbRefOrg.Name = "cmbRefOrg";
			this.cmbRefOrg.Size = new System.Drawing.Size(184, 21);
			this.cmbRefOrg.TabIndex = 5;
			// 
			// txtResidentID
			// 
			this.txtResidentID.AccessibleName = "Resident ID";
			this.txtResidentID.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtResidentID.Location = new System.Drawing.Point(264, 72);
			this.txtResidentID.MaxLength = 20;
			this.txtResidentID.Name = "txtResidentID";
			this.txtResidentID.Size = new System.Drawing.Size(208, 20);
			this.txtResidentID.TabIndex = 3;
			this.txtResidentID.TabStop = false;
			// 
			// txtEpisode
			// 
			this.txtEpisode.AccessibleName = "Episode Number";
			this.txtEpisode.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtEpisode.Location = new System.Drawing.Point(56, 72);
			this.txtEpisode.Name = "txtEpisode";
			this.txtEpisode.ReadOnly = true;
			this.txtEpisode.Size = new System.Drawing.Size(184, 20);
			this.txtEpisode.TabIndex = 1;
			this.txtEpisode.TabStop = false;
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
			// PanelAdmissionWizard3
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.grpAdmissionInformation);
			this.Name = "PanelAdmissionWizard3";
			this.Size = new System.Drawing.Size(800, 600);
			this.grpAdmissionInformation.ResumeLayout(false);
			this.grpAdmissionInformation.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region iWizardPanel members

		/// <summary>
		/// Clears UI and populates combo boxes
		/// </summary>
		/// <returns></returns>
		public bool Initialize()
		{
			// A value of 3 in the third slot of the parent's security array hides this step and
			// turns off the parent's edit mode. Returning false tells the wizard the panel did not
			// initialize.
			if (((PanelAdmission) Parent).arrSecurity[2] == 3)
			{
				((PanelAdmission) Parent).EditMode = false;
				Visible = false;
				return false;
			}
			// Needed because an earlier call may have hidden the panel when the security slot held
			// 3.
			Visible = true;
			// select ReferringOrg, ReferringCat, Clinician
			xds = new DataSet();
			// The cached tables are copied because a DataTable can belong to only one DataSet.
			// Adding the copies also means edits and the key set below never touch the shared
			// cache.
			xds.Tables.Add(((DataSet) Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"].Copy());
			xds.Tables.Add(((DataSet) Cache.GetCacheObject("ClientSupport")).Tables["xReferringCat"].Copy());
			xds.Tables.Add(((DataSet) Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"].Copy());
			xds.Tables.Add(((DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
			// Rows.Find needs this primary key. FindRoom, FindUnit and the preferred-bed lookup
			// all depend on it.
			xds.Tables["OrgUnit"].PrimaryKey =
				new DataColumn[]
					{
						xds.Tables["OrgUnit"].Columns["OrgUnitID"]
					};

            // Only external facilities tied to the signed-in user's org unit are offered.
            cmbRefOrg.DataSource = new DataView(xds.Tables["ExternalOrgUnit"], "OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			// SelectedValue then yields ExternalOrgUnitID, and SaveChanges stores it in
			// xReferringOrgID.
			cmbRefOrg.DisplayMember = "Name";
			cmbRefOrg.ValueMember = "ExternalOrgUnitID";
			// Categories are not filtered, so every row of the copied table is offered in table
			// order.
			cmbRefCat.DataSource = xds.Tables["xReferringCat"];
			cmbRefCat.DisplayMember = "Description";
			cmbRefCat.ValueMember = "xReferringCatID";
            // Clinicians with ActiveStatus -1 or lower are left out. The rest are sorted by
            // status, highest first, then by name.
            cmbReferringPhysician.DataSource = new DataView(xds.Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			// SelectedValue yields ClinicianID, and SaveChanges stores it as ReferringPhysician.
			cmbReferringPhysician.DisplayMember = "ClinicianName";
			cmbReferringPhysician.ValueMember = "ClinicianID";

			// clear controls and set values from admission wizard dataset
			ds = ((PanelAdmission) Parent).dsAdmissionWizard;

			// This runs after the data sources are bound, so SelectedIndex 0 picks the first bound
			// row. An empty list is left with no selection.
			ClearUI();

		    c = new Server.Client();
		    // The ClientID comes from the first Client row of the wizard dataset, so that row must
		    // already exist.
		    var p = c.GetPreferredBed((int) ds.Tables["Client"].Rows[0]["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // A result of 0 means no preferred bed, and the three location boxes stay blank.
            if (p != 0)
            {
                // OrgUnitID holds the bed's org unit, and SaveChanges writes it as
                // PreferredOrgUnitID.
                OrgUnitID = p;
                // The bed name comes from the bed's own row. Room and unit come from its
                // ancestors.
                txtPreferredBed.Text = xds.Tables["OrgUnit"].Rows.Find(p)["Name"].ToString();
                txtPreferredRoom.Text = FindRoom(p);
                txtPreferredUnit.Text = FindUnit(p);
            }

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Admission Wizard 3");

			// Reached only when the panel is shown and bound.
			mblnIsInitialized = true;
			return true;
		}

		/// <summary>
		/// Sets attributes of PanelAdmissionWizard's dataset
		/// </summary>
		/// <returns></returns>
		public bool SaveChanges()
		{
			// Only the first Episode row is written, and it must already exist.
			DataRow row = ds.Tables["Episode"].Rows[0];
			// With nothing selected, SelectedValue is null, and the ?? stores DBNull so the column
			// is cleared instead of assigned a null reference.
			row["xReferringOrgID"] = cmbRefOrg.SelectedValue ?? DBNull.Value;
			row["xReferringCatID"] = cmbRefCat.SelectedValue ?? DBNull.Value;

			try
			{
				// Commas are removed from the stored name. A failed lookup leaves the previous
				// value in place.
				row["ReferringOrg"] = ((DataRowView) cmbRefOrg.SelectedItem)["Name"].ToString().Replace(",", "");
			}
			catch (Exception d)
			{
			}

			try
			{
				// Handled the same way as the facility name. For example, a description "Home,
				// Self" is stored as "Home Self".
				row["ReferringCat"] = ((DataRowView) cmbRefCat.SelectedItem)["Description"].ToString().Replace(",", "");
			}
			catch (Exception d)
			{
			}

			// This stays 0 unless a bed was found at start-up or picked in the select dialog.
			row["PreferredOrgUnitID"] = OrgUnitID;

			// Stores ClinicianID, or DBNull when the list is empty.
			row["ReferringPhysician"] = cmbReferringPhysician.SelectedValue ?? DBNull.Value;


			// Update ResidentID
			ds.Tables["Client"].Rows[0]["ResidentID"] = txtResidentID.Text.Trim();

			// No path returns false, so btnSave_Click raises eSave whenever IsValid passes.
			return true;
		}

		public bool IsValid()
		{
			// Holds messages from both checks so they can be shown together.
			ArrayList InvalidMessages = new ArrayList();
			bool valid = true;

			// A negative result means another client already uses this resident number. Passing
			// this client's ID keeps its own current number from counting as a clash.
			if (new Server.Client().CheckResidentNumber(txtResidentID.Text, (int)ds.Tables["Client"].Rows[0]["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
			{
				valid = false;
                // The two spaces inside the message are shown as they stand.
                InvalidMessages.Add("Invalid Resident ID.  Resident ID is already in use.");
			}
			// Both checks run, so a blank number can report both messages in one box.
			if (txtResidentID.Text.Trim().Length == 0)
			{
				valid = false;
				InvalidMessages.Add("Resident ID is required.");
			}

			// Messages are joined one per line, for example "Resident ID is required.\n".
			if (!valid)
			{
                // When both checks fail, s becomes "Invalid Resident ID.  Resident ID is already
                // in use.\nResident ID is required.\n".
                string s = "";
                for (int i = 0; i < InvalidMessages.Count; i++)
                {
                    s += InvalidMessages[i].ToString() + "\n";
                }
                // The box appears only on failure, and IsValid itself never changes any data.
                MessageBox.Show(s);
			}

			return valid;
		}

		/// <summary>
		/// Clears UI
		/// </summary>
		/// <returns></returns>
		public void ClearUI()
		{
			// The episode box is read-only, and only PopulateUI refills it.
			txtEpisode.Text = "";
			txtResidentID.Text = "";
			// Setting index -1 on an empty list means no selection, so SelectedValue is null
			// later.
			cmbRefOrg.SelectedIndex = cmbRefOrg.Items.Count > 0 ? 0 : -1;
			cmbRefCat.SelectedIndex = cmbRefCat.Items.Count > 0 ? 0 : -1;
			txtPreferredRoom.Text = "";
			txtPreferredUnit.Text = "";
			txtPreferredBed.Text = "";
			// Clearing this keeps a bed from an earlier Initialize out of the next SaveChanges.
			OrgUnitID = 0;

			cmbReferringPhysician.SelectedIndex = cmbReferringPhysician.Items.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// Sets UI from admission wizard 
		/// </summary>
		/// <returns></returns>
		public void PopulateUI()
		{
			// With zero Client rows the resident box stays blank.
			if (ds.Tables["Client"].Rows.Count > 0)
			{
				// Referral selections below are restored inside try blocks. A null or missing
				// stored value leaves the combo at the index ClearUI set.
				txtResidentID.Text = ds.Tables["Client"].Rows[0]["ResidentID"].ToString();
			}

			if (ds.Tables["Episode"].Rows.Count > 0)
			{
				// The same episode number is also passed up to the parent through
				// NewEpisodeNumber.
				txtEpisode.Text = ds.Tables["Episode"].Rows[0]["EpisodeNumber"].ToString();
				((PanelAdmission) Parent).NewEpisodeNumber = ds.Tables["Episode"].Rows[0]["EpisodeNumber"].ToString();

				try
				{
					// Casting a DBNull value to int throws InvalidCastException. The empty catch
					// swallows it.
					cmbRefOrg.SelectedValue = (int) ds.Tables["Episode"].Rows[0]["xReferringOrgID"];
				}
				catch (Exception d)
				{
				}

				try
				{
					cmbRefCat.SelectedValue = (int) ds.Tables["Episode"].Rows[0]["xReferringCatID"];
				}
				catch (Exception d)
				{
				}

				try
				{
					cmbReferringPhysician.SelectedValue = (int) ds.Tables["Episode"].Rows[0]["ReferringPhysician"];
				}
				catch (Exception d)
				{
				}
				// xSpanID 1 marks span-end. Org unit type 2 also hides bed selection, whatever the
				// span.
				if ((int) ds.Tables["Episode"].Rows[0]["xSpanID"] != 1 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType != 2) // Not Span-End
				{
					// Shows every preferred-location control, including the Select button.
					lblPreferredUnit.Visible = true;
					txtPreferredUnit.Visible = true;
					lblPreferredBed.Visible = true;
					txtPreferredBed.Visible = true;
					lblPreferredRoom.Visible = true;
					txtPreferredRoom.Visible = true;
					btnSelect.Visible = true;
				}
				else
				{
					// Hiding these does not reset OrgUnitID, so SaveChanges still writes whatever
					// bed was found at start-up.
					lblPreferredUnit.Visible = false;
					txtPreferredUnit.Visible = false;
					lblPreferredBed.Visible = false;
					txtPreferredBed.Visible = false;
					lblPreferredRoom.Visible = false;
					txtPreferredRoom.Visible = false;
					btnSelect.Visible = false;
				}
			}

			// The title reads "Last, First MI", or just the last name when the first name is
			// blank.
			grpAdmissionInformation.Text = "Admission Information - " +
			                               (((PanelAdmission) Parent).strFirstName.Trim().Length == 0
			                                	? ((PanelAdmission) Parent).strLastName
			                                	: ((PanelAdmission) Parent).strLastName + ", " +
			                                	  ((PanelAdmission) Parent).strFirstName + " " + ((PanelAdmission) Parent).strMI);
		}

		#endregion iWizardPanel members

		#region event handlers

		private void btnBack_Click(object sender, EventArgs e)
		{
			// Raised with empty EventArgs, the same as the other three buttons.
			eBack.Invoke(this, new EventArgs());
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			eNext.Invoke(this, new EventArgs());
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// SaveChanges and eSave run only after validation passes.
			if (IsValid())
				if (SaveChanges())
					eSave.Invoke(this, new EventArgs());
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			eCancel.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// The selected node becomes the preferred bed. Room and unit are derived by walking up
		/// from it.
		/// </summary>
		private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
		{
			// The dialog's node supplies both the ID and the display text, so the bed name is not
			// looked up in xds here.
			OrgUnitID = e.NL.OrgUnitID;
			txtPreferredBed.Text = e.NL.Text;
			txtPreferredRoom.Text = FindRoom(e.NL.OrgUnitID);
			txtPreferredUnit.Text = FindUnit(e.NL.OrgUnitID);
		}

		/// <summary>
		/// Climbs ParentID links until it reaches a row with xOrgUnitID 4 and returns that row's
		/// name. If the chain leaves the OrgUnit table, it returns "". For example, a bed whose
		/// parent is a type-4 row yields that row's name.
		/// </summary>
		private string FindRoom(int OUID)
		{
			// Rows.Find returns null when no row has this key, which ends the climb with "".
			DataRow r = xds.Tables["OrgUnit"].Rows.Find(OUID);

			if (r == null)
			{
				return "";
			}

			if ((int) r["xOrgUnitID"] == 4)
			{
				return (string) r["Name"];
			}

			// Recurses once per level. Trace: a bed row 120 has ParentID 45, and row 45 has
			// xOrgUnitID 4. FindRoom(120) calls FindRoom(45), which returns row 45's name.
			// FindUnit(120) goes on through 45 to its parent, say 12 with xOrgUnitID 3, and
			// returns row 12's name.
			return FindRoom((int) r["ParentID"]);
		}

		/// <summary>
		/// Same climb as FindRoom, but it stops at xOrgUnitID 3. This passes through the room level
		/// to reach the unit above it.
		/// </summary>
		private string FindUnit(int OUID)
		{
			DataRow r = xds.Tables["OrgUnit"].Rows.Find(OUID);

			if (r == null)
			{
				return "";
			}

			if ((int) r["xOrgUnitID"] == 3)
			{
				return (string) r["Name"];
			}

			// Same recursion as FindRoom. Each step moves one level up through ParentID.
			return FindUnit((int) r["ParentID"]);
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// The dialog is modal, and any selection arrives through OrgUnitSelected before
			// ShowDialog returns.
			FormOrgUnitSelect f = new FormOrgUnitSelect(0);
			// Opens as a normal window centred on the form that holds this panel.
			f.WindowState = FormWindowState.Normal;
			// The handler is attached to this dialog instance only. A new dialog is built on each
			// click.
			f.OrgUnitSelected += new OrgUnitEventHandler(OrgUnitSelected);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
		}

		#endregion event handlers

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the compiled help file at the referral topic of the admission page.
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Admission_Information_Panel.htm#Referring");
		}
	}
}
