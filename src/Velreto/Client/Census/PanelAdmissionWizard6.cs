/*
 * A step panel of the admission wizard where the user picks a bed, a reason, an authorizing
 * clinician and notes for the new stay. Initialize must run first: it gets security and the shared
 * admission DataSet from the parent PanelAdmission, copies lookup tables from the cache into a
 * private DataSet, binds the combos and presets the server's preferred bed. For a returning
 * resident in a non-integrated facility, Initialize also copies the previous stay's insurance,
 * diagnoses and funds into the shared DataSet, and that data decides whether Next is shown.
 * PopulateUI restores an earlier pick from the ClientBed row and SaveChanges writes it back. The
 * buttons raise events that the host wizard handles.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;


namespace Velreto.Client.Census

{
	public class PanelAdmissionWizard6 : Velreto.Client.Common.CustomUserControl, iWizardPanel
	{
		#region Fields
		private System.Windows.Forms.GroupBox grpAddEdit;
		private System.Windows.Forms.Label lblBed;
		private System.Windows.Forms.TextBox txtUnit;
		private Velreto.Client.Common.VelretoButton btnSelectBed;
		private System.Windows.Forms.TextBox txtBed;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblClinician;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblReason;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtBeginDate;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// ds is the parent's admission DataSet, shared by reference, and xds holds private copies
		/// of the lookup tables; both stay null until Initialize assigns them.
		/// </summary>
		private DataSet ds, xds;
		private System.Windows.Forms.Label lblRoom;
		private System.Windows.Forms.TextBox txtRoom;
		/// <summary>
		/// The org unit ID of the chosen bed, with 0 meaning none; it is set by the picker, the
		/// preferred bed or PopulateUI and read by SaveChanges.
		/// </summary>
		private int OrgUnitID;
		/// <summary>
		/// Set by Initialize and exposed through IsInitialized; no method in this class reads it.
		/// </summary>
		private bool mblnIsInitialized = false;
		private Velreto.Client.Common.CustomComboBox cmbReason;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		/// <summary>
		/// Server proxy created anew on each Initialize and used for the preferred-bed and
		/// previous-stay calls.
		/// </summary>
		private Velreto.Server.Client c;
		private System.Windows.Forms.Panel panel1;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnBack;
		#endregion
		#region Events
		/// <summary>
		/// Raised by the four buttons; see btnBack_Click for the subscription rule.
		/// </summary>
		public event System.EventHandler eBack;
		public event System.EventHandler eNext;
		public event System.EventHandler eSave;
		public event System.EventHandler eCancel;
		#endregion

		#region Constructors
		public PanelAdmissionWizard6()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
        }
		#endregion

		#region Properties
		/// <summary>
		/// The setter lets the host mark the panel as needing another Initialize.
		/// </summary>
		public bool IsInitialized {
			get {return mblnIsInitialized;}
			set {mblnIsInitialized = value;}
		}
		#endregion

		#region Protected Methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.cmbReason = new Velreto.Client.Common.CustomComboBox();
			this.txtRoom = new System.Windows.Forms.TextBox();
			this.txtBeginDate = new System.Windows.Forms.TextBox();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.btnSelectBed = new Velreto.Client.Common.VelretoButton();
			this.txtBed = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblRoom = new System.Windows.Forms.Label();
			this.lblBed = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblClinician = new System.Windows.Forms.Label();
			this.lblNotes = new System.Windows.Forms.Label();
			this.lblReason = new System.Windows.Forms.Label();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.cmbReason);
			this.grpAddEdit.Controls.Add(this.txtRoom);
			this.grpAddEdit.Controls.Add(this.txtBeginDate);
			this.grpAddEdit.Controls.Add(this.txtUnit);
			this.grpAddEdit.Controls.Add(this.btnSelectBed);
			this.grpAddEdit.Controls.Add(this.txtBed);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.lblRoom);
			this.grpAddEdit.Controls.Add(this.lblBed);
			this.grpAddEdit.Controls.Add(this.lblUnit);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.lblNotes);
			this.grpAddEdit.Controls.Add(this.lblReason);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpAddEdit.Location = new System.Drawing.Point(8, 56);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(784, 304);
			this.grpAddEdit.TabIndex = 0;
			this.grpAddEdit.TabStop = false;
			this.grpAddEdit.Text = "Select Bed";
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.Location = new System.Drawing.Point(412, 60);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(240, 22);
			this.cmbClinician.TabIndex = 5;
			// 
			// cmbReason
			// 
			this.cmbReason.AccessibleName = "Reason";
			this.cmbReason.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReason.Location = new System.Drawing.Point(228, 60);
			this.cmbReason.Name = "cmbReason";
			this.cmbReason.Size = new System.Drawing.Size(168, 22);
			this.cmbReason.TabIndex = 3;
			// 
			// txtRoom
			// 
			this.txtRoom.AccessibleName = "Room";
			this.txtRoom.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtRoom.Location = new System.Drawing.Point(236, 108);
			this.txtRoom.Name = "txtRoom";
			this.txtRoom.ReadOnly = true;
			this.txtRoom.Size = new System.Drawing.Size(128, 21);
			this.txtRoom.TabIndex = 9;
			this.txtRoom.TabStop = false;
			// 
			// txtBeginDate
			// 
			this.txtBeginDate.AccessibleDescription = "Begin Date";
			this.txtBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtBeginDate.Location = new System.Drawing.Point(92, 60);
			this.txtBeginDate.Name = "txtBeginDate";
			this.txtBeginDate.ReadOnly = true;
			this.txtBeginDate.Size = new System.Drawing.Size(112, 21);
			this.txtBeginDate.TabIndex = 1;
			this.txtBeginDate.TabStop = false;
			// 
			// txtUnit
			// 
			this.txtUnit.AccessibleName = "Unit";
			this.txtUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtUnit.Location = new System.Drawing.Point(92, 108);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.ReadOnly = true;
			this.txtUnit.Size = new System.Drawing.Size(128, 21);
			this.txtUnit.TabIndex = 7;
			this.txtUnit.TabStop = false;
			// 
			// btnSelectBed
			// 
			this.btnSelectBed.AccessibleName = "Select Button";
			this.btnSelectBed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSelectBed.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelectBed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelectBed.Icon = "";
			this.btnSelectBed.Location = new System.Drawing.Point(506, 106);
			this.btnSelectBed.Name = "btnSelectBed";
			this.btnSelectBed.ReadOnlyDisabled = false;
			this.btnSelectBed.Size = new System.Drawing.Size(75, 23);
			this.btnSelectBed.TabIndex = 12;
			this.btnSelectBed.Text = "Select...";
			this.btnSelectBed.UseVisualStyleBackColor = false;
			this.btnSelectBed.Click += new System.EventHandler(this.btnSelectBed_Click);
			// 
			// txtBed
			// 
			this.txtBed.AccessibleName = "Bed";
			this.txtBed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtBed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBed.Location = new System.Drawing.Point(372, 108);
			this.txtBed.Name = "txtBed";
			this.txtBed.ReadOnly = true;
			this.txtBed.Size = new System.Drawing.Size(128, 21);
			this.txtBed.TabIndex = 11;
			this.txtBed.TabStop = false;
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Notes";
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(92, 164);
			this.txtDescription.MaxLength = 4000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(600, 123);
			this.txtDescription.TabIndex = 14;
			// 
			// lblRoom
			// 
			this.lblRoom.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblRoom.AutoSize = true;
			this.lblRoom.Location = new System.Drawing.Point(236, 92);
			this.lblRoom.Name = "lblRoom";
			this.lblRoom.Size = new System.Drawing.Size(34, 13);
			this.lblRoom.TabIndex = 8;
			this.lblRoom.Text = "Room";
			// 
			// lblBed
			// 
			this.lblBed.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblBed.AutoSize = true;
			this.lblBed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBed.Location = new System.Drawing.Point(372, 92);
			this.lblBed.Name = "lblBed";
			this.lblBed.Size = new System.Drawing.Size(25, 13);
			this.lblBed.TabIndex = 10;
			this.lblBed.Text = "Bed";
			// 
			// lblUnit
			// 
			this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblUnit.AutoSize = true;
			this.lblUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUnit.Location = new System.Drawing.Point(92, 92);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(26, 13);
			this.lblUnit.TabIndex = 6;
			this.lblUnit.Text = "Unit";
			// 
			// lblClinician
			// 
			this.lblClinician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblClinician.AutoSize = true;
			this.lblClinician.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblClinician.Location = new System.Drawing.Point(412, 44);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(45, 13);
			this.lblClinician.TabIndex = 4;
			this.lblClinician.Text = "Clinician";
			// 
			// lblNotes
			// 
			this.lblNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblNotes.AutoSize = true;
			this.lblNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNotes.Location = new System.Drawing.Point(92, 148);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(35, 13);
			this.lblNotes.TabIndex = 13;
			this.lblNotes.Text = "Notes";
			// 
			// lblReason
			// 
			this.lblReason.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblReason.AutoSize = true;
			this.lblReason.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblReason.Location = new System.Drawing.Point(228, 44);
			this.lblReason.Name = "lblReason";
			this.lblReason.Size = new System.Drawing.Size(43, 13);
			this.lblReason.TabIndex = 2;
			this.lblReason.Text = "Reason";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblBeginDate.AutoSize = true;
			this.lblBeginDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBeginDate.Location = new System.Drawing.Point(92, 44);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(59, 13);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.panel1.Controls.Add(this.btnNext);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnBack);
			this.panel1.Location = new System.Drawing.Point(451, 554);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(345, 43);
			this.panel1.TabIndex = 5;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(89, 6);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = true;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 8;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(261, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(175, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(3, 6);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 5;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// PanelAdmissionWizard6
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.grpAddEdit);
			this.Name = "PanelAdmissionWizard6";
			this.Size = new System.Drawing.Size(800, 600);
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Public Methods
		/// <summary>
		/// Every path that does not throw returns true, so failures surface as exceptions rather
		/// than as false.
		/// </summary>
		public bool SaveChanges() {
			DataRow r;
			// ClientBed holds at most one row; the first save adds it and later saves overwrite
			// it.
			if (ds.Tables["ClientBed"].Rows.Count == 0) {
				r = ds.Tables["ClientBed"].NewRow();
				ds.Tables["ClientBed"].Rows.Add(r);
			} else
				r = ds.Tables["ClientBed"].Rows[0];

			// OrgUnitID is written as it stands, so 0 is stored if no bed was chosen;
			// btnSave_Click runs IsValid first to prevent that.
			r["OrgUnitID"] = OrgUnitID;
            // SelectedValue is null if the combo has no selection, which may leave the column null
            // or fail if it disallows nulls.
            r["xClientBedReasonID"] = cmbReason.SelectedValue;
            r["ClientBedAuthorizingClinician"] = cmbClinician.SelectedValue;
			r["ClientBedDescription"] = txtDescription.Text;
			// The bed span starts one minute after the episode's BeginDate; for an episode
			// starting 08:00 the bed row gets 08:01. Throws if Episode has no row or BeginDate is
			// DBNull.
			r["ClientBedBeginDate"] = ((DateTime)ds.Tables["Episode"].Rows[0]["BeginDate"]).AddMinutes(1);
			return true;
		}
		/// <summary>
		/// Returns false only in the deny branch, after turning off the parent's EditMode;
		/// otherwise it returns true. Each call rebuilds xds, rebinds the combos and clears the
		/// fields.
		/// </summary>
		public bool Initialize()
		{
			//Security=Deny
			if(((PanelAdmission)Parent).arrSecurity[5] == 3) {
				((PanelAdmission)Parent).EditMode = false;
				Visible = false;
				return false;
			} else
				Visible = true;

			// Load combos, etc.
			xds = new DataSet();
            // Copy is required because a DataTable can belong to only one DataSet; adding the
            // cached table itself would throw since it already belongs to the cached DataSet.
            xds.Tables.Add(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xClientBedReason"].Copy());
			xds.Tables.Add(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
			xds.Tables.Add(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"].Copy());
			// Rows.Find in FindRoom, FindUnit and the bed lookups needs this primary key; without
			// it Find throws.
			xds.Tables["OrgUnit"].PrimaryKey = new DataColumn[] {xds.Tables["OrgUnit"].Columns["OrgUnitID"]};

			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";
			// Only clinicians of the user's own org unit with ActiveStatus above -1 are listed,
			// higher status first, then by name.
			cmbClinician.DataSource = new DataView(xds.Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				"ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
            cmbReason.DisplayMember = "Description";
            cmbReason.ValueMember = "xClientBedReasonID";
            // Reasons are bound unfiltered and in table order, unlike the clinician view above.
            cmbReason.DataSource = xds.Tables["xClientBedReason"];

			// Rows added to ds here or in SaveChanges are visible to the other wizard panels that
			// share this DataSet.
			ds = ((PanelAdmission)this.Parent).dsAdmissionWizard;
			txtBeginDate.ReadOnly = true;

			// Clear UI
			ClearUI();

			c = new Velreto.Server.Client();
			// Asks the server for a preferred bed, passing the client ID, the user's org unit ID
			// and a key from the security context.
			int OUID = c.GetPreferredBed((int)ds.Tables["Client"].Rows[0]["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// A preferred bed of 0 means none; the bed fields stay blank from ClearUI and IsValid
			// will demand a selection.
			if (OUID != 0) {
				OrgUnitID = OUID;
				// Rows.Find returns null if the preferred bed is not in the cached OrgUnit table,
				// and indexing it then throws.
				txtBed.Text = xds.Tables["OrgUnit"].Rows.Find(OUID)["Name"].ToString();
				txtRoom.Text = FindRoom(OUID);
				txtUnit.Text = FindUnit(OUID);
			}

			// Apply panel security
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Admission Wizard 6");

			// The flag is set before the previous-stay import, so it stays true even if that
			// import throws.
			mblnIsInitialized = true;

            // Check to see if there are previous insurances and diag and fin resp.
            // Retrieve them and create new records for them.
            // ***** Only do this if the facility is NOT integrated *****

            DataSet prevData = new DataSet();
            // Integrated facilities skip the import and always end the wizard on this panel with
            // Next hidden.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 0)
            {
                // arrSecurity[6] is the parent's access level checked here; with NO_ACCESS,
                // nothing is imported and Next is hidden.
                if (((PanelAdmission)Parent).arrSecurity[6] != (int)AccessLevel.NO_ACCESS)
                {
                    // New residents have no previous stay, so only the Next and Back layout below
                    // is worked out.
                    if (!((PanelAdmission)Parent).blnNewResident)
                    {
                        // The previous stay is fetched only when at least one of the three tables
                        // is empty; each copy below also checks its own table, so existing
                        // insurance or diagnoses are never replaced.
                        if (ds.Tables["ResInsurance"].Rows.Count == 0 || ds.Tables["ResDiagnosis"].Rows.Count == 0 || ds.Tables["ResFund"].Rows.Count == 0)
                        {
                            // The result is read by position: table 0 insurance, table 1
                            // diagnoses, table 2 funds. All three tables must exist or the index
                            // throws.
                            prevData = c.GetResidentPreviousInsDiag((int)ds.Tables["Client"].Rows[0]["ClientID"], (int)ds.Tables["Episode"].Rows[0]["FacilityID"],
                                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            // Bring the previous admission's insurance to the wizard, ONLY if the current admission has no insurance.
                            if (prevData.Tables[0].Rows.Count > 0 && ds.Tables["ResInsurance"].Rows.Count == 0)
                            {
                                // Each source row becomes a new row in ResInsurance, copied column
                                // by column, so every named column must exist in both tables.
                                foreach (DataRow InRow in prevData.Tables[0].Rows)
                                {
                                    DataRow nr = ds.Tables["ResInsurance"].NewRow();
                                    nr["XREFInsuranceSpanID"] = InRow["XREFInsuranceSpanID"];
                                    nr["Priority"] = InRow["Priority"];
                                    nr["InsuranceID"] = InRow["InsuranceID"];
                                    nr["InsuranceName"] = InRow["InsuranceName"];
                                    nr["BeginDate"] = InRow["BeginDate"];
                                    nr["EndDate"] = InRow["EndDate"];
                                    nr["IDNumber"] = InRow["IDNumber"];
                                    nr["PDesc"] = InRow["PDesc"];
                                    nr["VDesc"] = InRow["VDesc"];
                                    ds.Tables["ResInsurance"].Rows.Add(nr);
                                }
                            }
                            // Bring the previous admission's diagnoses to the wizard, ONLY if the current admission has no diagnoses.
                            if (prevData.Tables[1].Rows.Count > 0 && ds.Tables["ResDiagnosis"].Rows.Count == 0)
                            {
                                // Same column-by-column copy as insurance; EpisodeID and
                                // EpisodeDiagnosisID keep the previous stay's values.
                                foreach (DataRow DiagRow in prevData.Tables[1].Rows)
                                {
                                    DataRow nr = ds.Tables["ResDiagnosis"].NewRow();

                                    nr["EpisodeDiagnosisID"] = DiagRow["EpisodeDiagnosisID"];
                                    nr["EpisodeID"] = DiagRow["EpisodeID"];
                                    nr["Rank"] = DiagRow["Rank"];
                                    nr["OnsetDate"] = DiagRow["OnsetDate"];
                                    nr["Code"] = DiagRow["Code"];
                                    nr["Description"] = DiagRow["Description"];
                                    nr["Status"] = DiagRow["Status"];
                                    nr["ExacerbationDate"] = DiagRow["ExacerbationDate"];
                                    nr["ClinicianName"] = DiagRow["ClinicianName"];
                                    nr["xDiagnosisID"] = DiagRow["xDiagnosisID"];
                                    nr["ClinicianID"] = DiagRow["ClinicianID"];
                                    nr["Notes"] = DiagRow["Notes"];
                                    nr["xDiagnosisVersionID"] = DiagRow["xDiagnosisVersionID"];
                                    nr["isAdmission"] = DiagRow["isAdmission"];
                                    nr["isPrimary"] = DiagRow["isPrimary"];
                                    nr["isInterim"] = DiagRow["isInterim"];
                                    nr["isHistorical"] = DiagRow["isHistorical"];
                                    nr["isDischarge"] = DiagRow["isDischarge"];
                                    nr["isMedicare"] = DiagRow["isMedicare"];
                                    nr["DoNotBill"] = DiagRow["DoNotBill"];

                                    ds.Tables["ResDiagnosis"].Rows.Add(nr);
                                }
                            }

                            // Bring the previous admission's financially responsibles to the wizard, EVEN if the current admission has financially responsibles as well
                            if (prevData.Tables[2].Rows.Count > 0)
                            {
                                // This block runs whenever any one of the three tables is empty,
                                // so each such Initialize appends the previous stay's funds again.
                                foreach (DataRow FrRow in prevData.Tables[2].Rows)
                                {
                                    DataRow nr = ds.Tables["ResFund"].NewRow();
                                    nr["FundID"] = FrRow["FundID"];
                                    // Amount is stored as currency text formatted with the current
                                    // culture, so 1250 becomes "$1,250.00" under en-US; ResFund's
                                    // Amount column must accept a string.
                                    nr["Amount"] = string.Format("{0:C}", FrRow["Amount"]);
                                    nr["Description"] = FrRow["Description"];
                                    // Source and target names differ here: the previous stay's
                                    // description columns fill AutoDeposit and AutoWithdraw.
                                    nr["AutoDeposit"] = FrRow["AutoDepositDescription"];
                                    nr["AutoWithdraw"] = FrRow["AutoWithdrawDescription"];
                                    ds.Tables["ResFund"].Rows.Add(nr);
                                }
                            }
                        }
                    }

                    // Next is shown only when there is insurance, diagnosis or fund data to
                    // review; otherwise Back moves into Next's slot so the buttons stay packed.
                    if (ds.Tables["ResInsurance"].Rows.Count == 0 && ds.Tables["ResDiagnosis"].Rows.Count == 0 && ds.Tables["ResFund"].Rows.Count == 0)
                    {
                        // Back takes Next's designer position of 89,6 so no gap is left where Next
                        // was.
                        btnBack.Location = btnNext.Location;
                        btnNext.Visible = false;
                    }
                    else
                    {
                        btnNext.Visible = true;
                        // Restores Back's designer position in case an earlier Initialize moved
                        // it.
                        btnBack.Location = new Point(3, 6);
                    }
                }
                else
                {
                    // No access to the following step, so this panel ends the wizard.
                    btnBack.Location = btnNext.Location;
                    btnNext.Visible = false;
                }
            }
            else
            {
                btnBack.Location = btnNext.Location;
                btnNext.Visible = false;
            }

            return true;
		}
		/// <summary>
		/// Returns false when no bed name is shown, after listing each failed rule in a single
		/// message box.
		/// </summary>
		public bool IsValid()
		{
			bool retVal = true;
			ArrayList list = new ArrayList();

			if (txtBed.Text.Length == 0){
				retVal = false;
				list.Add("Bed Selection Required.");
			}

			// All messages are collected and shown in one box; at present only the bed check can
			// fail.
			if (!retVal) {
				string strMessage = "";
				// Each message is followed by a newline, so one failure gives one line in the box.
				for (int i = 0; i < list.Count; i++)
				{
					strMessage += list[i].ToString() + "\n";
                    }
				System.Windows.Forms.MessageBox.Show(strMessage);
			}

			return retVal;
		}
		/// <summary>
		/// These four handlers only raise events; moving between panels and closing the wizard are
		/// left to the host.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Raises without a null check, so the host wizard must subscribe to eBack, eNext,
			// eSave and eCancel before the buttons are used.
			eBack(this, new EventArgs());
		}
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			eNext(this, new EventArgs());
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// eSave is raised only after validation passes and the row has been written to
			// ClientBed.
			if(IsValid()) {
				// SaveChanges returns true on every path that does not throw, so eSave follows any
				// save that completes.
				if(SaveChanges()) {
					eSave(this, new EventArgs());
				}
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			eCancel(this, new EventArgs());
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Handles a pick from FormOrgUnitSelect and is also called by PopulateUI. The bed name is
		/// taken from the node text, while room and unit are worked out from the OrgUnit table.
		/// </summary>
		private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
		{
			OrgUnitID = e.NL.OrgUnitID;
			txtBed.Text = e.NL.Text;
			txtRoom.Text = FindRoom(e.NL.OrgUnitID);
			txtUnit.Text = FindUnit(e.NL.OrgUnitID);
		}
		/// <summary>
		/// Example: bed 57 has ParentID 40, and row 40 has xOrgUnitID 4 and Name "Room 12", so the
		/// result is "Room 12". If no ancestor has type 4 before an ID is missing from the table,
		/// the result is "".
		/// </summary>
		private string FindRoom(int OUID)
		{
			DataRow r = xds.Tables["OrgUnit"].Rows.Find(OUID);
			if (r == null) return "";

			// Walks up ParentID until a row whose xOrgUnitID is 4 is reached and returns its name
			// as the room; returns "" when an ID is not in the OrgUnit table. A cycle in ParentID
			// would recurse without end.
			if ((int)r["xOrgUnitID"] == 4)
				return (string)r["Name"];
			else
				return FindRoom((int)r["ParentID"]);
		}
		/// <summary>
		/// With the same chain as above, if row 40's ParentID is 10 and row 10 has xOrgUnitID 3,
		/// that row's name is the unit.
		/// </summary>
		private string FindUnit(int OUID)
		{
			DataRow r = xds.Tables["OrgUnit"].Rows.Find(OUID);
			if (r == null) return "";

			// Same walk as FindRoom but stops at xOrgUnitID 3, which is shown as the unit.
			if ((int)r["xOrgUnitID"] == 3)
				return (string)r["Name"];
			else
				return FindUnit((int)r["ParentID"]);
		}
		#endregion

		/// <summary>
		/// The dialog is modal and owned by the parent form, so this handler returns only after the
		/// picker is closed.
		/// </summary>
		private void btnSelectBed_Click(object sender, System.EventArgs e)
		{
			// The picker is opened with level 2 and the resident's gender; the chosen bed arrives
			// through OrgUnitSelected while the dialog is open.
			FormOrgUnitSelect oForm = new FormOrgUnitSelect(2, (int)ds.Tables["Client"].Rows[0]["xGenderID"]);
			oForm.WindowState = FormWindowState.Normal;
			oForm.OrgUnitSelected += new OrgUnitEventHandler(OrgUnitSelected);
			oForm.StartPosition = FormStartPosition.CenterParent;
			oForm.ShowDialog(ParentForm);
		}

		/// <summary>
		/// Resets both the fields and OrgUnitID, so a bed picked before a repeated Initialize does
		/// not carry over into SaveChanges.
		/// </summary>
		public void ClearUI()
		{
			OrgUnitID = 0;
			txtBeginDate.Text = "";
			// Selects the first bound row and throws if the combo is empty.
			cmbReason.SelectedIndex = 0;
			txtUnit.Text = "";
			txtBed.Text = "";
			txtRoom.Text = "";
			cmbClinician.SelectedIndex = 0;
			txtDescription.Text = "";
		}

		/// <summary>
		/// Uses ds and xds, so it must be called after Initialize; with no ClientBed row it fills
		/// only the date and the caption.
		/// </summary>
		public void PopulateUI()
		{
			if (ds.Tables["ClientBed"].Rows.Count > 0) {
				DataTable dtClientBed = ds.Tables["ClientBed"];
				cmbReason.SelectedValue = dtClientBed.Rows[0]["xClientBedReasonID"];
				cmbClinician.SelectedValue = dtClientBed.Rows[0]["ClientBedAuthorizingClinician"];
				txtDescription.Text = dtClientBed.Rows[0]["ClientBedDescription"].ToString();
				// Throws if the stored OrgUnitID is no longer in the OrgUnit table.
				Velreto.Client.Common.NodeLocation nl = new Velreto.Client.Common.NodeLocation(xds.Tables["OrgUnit"].Rows.Find((int)dtClientBed.Rows[0]["OrgUnitID"])["Name"].ToString());

                // OrgUnitSelected below sets these two boxes again from the same ID.
                txtUnit.Text = FindUnit((int)dtClientBed.Rows[0]["OrgUnitID"]);
                txtRoom.Text = FindRoom((int)dtClientBed.Rows[0]["OrgUnitID"]);

				nl.OrgUnitID = (int)dtClientBed.Rows[0]["OrgUnitID"];
				// Routes through the same handler as the picker so OrgUnitID and all three text
				// boxes are set together.
				OrgUnitSelected(this, new OrgUnitEventArgs(nl));
			}

			// A missing or null episode BeginDate just leaves the date blank here.
			try
			{
				// Shown as two-digit month, two-digit day and four-digit year, and read-only
				// because SaveChanges derives the bed date from the episode.
				txtBeginDate.Text = ((DateTime)ds.Tables["Episode"].Rows[0]["BeginDate"]).ToString("MM/dd/yyyy");
			}
			catch
			{}
            // With no first name only the last name is shown; otherwise "Last, First MI".
            grpAddEdit.Text = "Select Bed - " + (((PanelAdmission)Parent).strFirstName.Trim().Length == 0 ? ((PanelAdmission)Parent).strLastName : ((PanelAdmission)Parent).strLastName + ", " + ((PanelAdmission)Parent).strFirstName + " " + ((PanelAdmission)Parent).strMI);
		}
	}
}
