/*
 * Provides the bed change editor used inside a PanelResActivity. It builds a one-row activity
 * table, fills the date, time, reason, clinician, note and bed fields, and sends the row to the
 * server. Initialize must run first: it creates the table, loads the combo lists and reads the
 * security and client contexts the other methods use. With a nonzero span ID, PopulateUI copies
 * the saved ClientBed row into the controls and keeps it in drCache. Choosing a bed comes back
 * through OrgUnitSelected, and saving runs IsValid, a server state check and then SetActivity,
 * reporting the result to the parent panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.CarePlan;
using Velreto.Client.EMR;

namespace Velreto.Client.Census
{
	public class PanelLocationEdit : Velreto.Client.Common.CustomUserControl, iResActivityPanel
	{
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// The single-row "SetActivity" table that btnSave_OnClick fills and sends; its Orig
		/// columns are filled only for an existing record, from drCache.
		/// </summary>
		private DataTable dtOU;
		/// <summary>
		/// ID of the chosen bed org unit; 0 means no bed has been picked, which IsValid rejects.
		/// </summary>
		private int OrgUnitID;
		private DataSet ds;
		/// <summary>
		/// Cached OrgUnit table, keyed on OrgUnitID in Initialize and searched by FindRoom,
		/// FindUnit and PopulateUI.
		/// </summary>
		private DataTable dtOrgUnit;
		/// <summary>
		/// Cast to the proxy client type in btnSave_OnClick to run CheckActivityState and
		/// SetActivity.
		/// </summary>
		private Velreto.Server.Client objClient = new Velreto.Server.Client();
		
		#region Constructor and Destructor
		public PanelLocationEdit()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();

			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		
		private System.Windows.Forms.TextBox txtUnit;
		private Velreto.Client.Common.VelretoButton btnSelectBed;
		private System.Windows.Forms.TextBox txtBed;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.TextBox txtDescription;
		private Velreto.Client.Common.CustomComboBox cmbReason;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.GroupBox grpAddEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.Label lblBed;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblClinician;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblReason;
		private System.Windows.Forms.Label lblRoom;
		private System.Windows.Forms.TextBox txtRoom;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.TextBox txtTime;
		private Velreto.Client.Common.CustomComboBox cmbAMPM;

		#endregion

		#region Miscellaneous code
		/// <summary>
		/// True while the fields are open for change. SetReadOnly sets it to the opposite of its
		/// flag, and cancel, a successful save and a -1 refusal clear it.
		/// </summary>
		private bool editmode;
		public bool EditMode
		{
			get{return editmode;}
			set{editmode=value;}              
		}
		/// <summary>
		/// ClientBedID of the record being edited, or 0 for a new bed change; it picks the path
		/// taken in PopulateUI, IsValid, save and cancel.
		/// </summary>
		private int SpanID;
		/// <summary>
		/// The saved ClientBed row for SpanID, set by PopulateUI; it is only loaded when SpanID is
		/// above zero.
		/// </summary>
		private DataRow drCache;
		private SecurityContext sc;
		private VelretoButton btnExtendedNote;
		private ClientContext cc;
		/// <summary>
		/// The type-9 Activity row for this span; the extended note button changes its HasExNote
		/// flag and cancel restores it.
		/// </summary>
		private DataRow drActivity;

		#endregion

		private void InitializeComponent()
		{
			this.lblBed = new System.Windows.Forms.Label();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.btnSelectBed = new Velreto.Client.Common.VelretoButton();
			this.txtBed = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblReason = new System.Windows.Forms.Label();
			this.cmbReason = new Velreto.Client.Common.CustomComboBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
			this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
			this.txtTime = new System.Windows.Forms.TextBox();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtRoom = new System.Windows.Forms.TextBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblRoom = new System.Windows.Forms.Label();
			this.grpAddEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblBed
			// 
			this.lblBed.AutoSize = true;
			this.lblBed.Location = new System.Drawing.Point(269, 72);
			this.lblBed.Name = "lblBed";
			this.lblBed.Size = new System.Drawing.Size(25, 13);
			this.lblBed.TabIndex = 11;
			this.lblBed.Text = "Bed";
			// 
			// txtUnit
			// 
			this.txtUnit.AccessibleName = "Bed Change";
			this.txtUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtUnit.Location = new System.Drawing.Point(16, 88);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.ReadOnly = true;
			this.txtUnit.Size = new System.Drawing.Size(122, 21);
			this.txtUnit.TabIndex = 8;
			this.txtUnit.TabStop = false;
			// 
			// btnSelectBed
			// 
			this.btnSelectBed.AccessibleName = "Select Button";
			this.btnSelectBed.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSelectBed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelectBed.Icon = "";
			this.btnSelectBed.Location = new System.Drawing.Point(382, 86);
			this.btnSelectBed.Name = "btnSelectBed";
			this.btnSelectBed.ReadOnlyDisabled = false;
			this.btnSelectBed.Size = new System.Drawing.Size(75, 23);
			this.btnSelectBed.TabIndex = 13;
			this.btnSelectBed.Text = "Select...";
			this.btnSelectBed.UseVisualStyleBackColor = false;
			this.btnSelectBed.Click += new System.EventHandler(this.btnSelectBed_OnClick);
			// 
			// txtBed
			// 
			this.txtBed.AccessibleName = "Bed Change";
			this.txtBed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBed.Location = new System.Drawing.Point(272, 88);
			this.txtBed.Name = "txtBed";
			this.txtBed.ReadOnly = true;
			this.txtBed.Size = new System.Drawing.Size(104, 21);
			this.txtBed.TabIndex = 12;
			this.txtBed.TabStop = false;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(13, 72);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(26, 13);
			this.lblUnit.TabIndex = 7;
			this.lblUnit.Text = "Unit";
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbClinician.ItemHeight = 16;
			this.cmbClinician.Location = new System.Drawing.Point(16, 136);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(248, 22);
			this.cmbClinician.TabIndex = 15;
			// 
			// lblClinician
			// 
			this.lblClinician.AutoSize = true;
			this.lblClinician.Location = new System.Drawing.Point(13, 120);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(45, 13);
			this.lblClinician.TabIndex = 14;
			this.lblClinician.Text = "Clinician";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(13, 168);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(35, 13);
			this.lblDescription.TabIndex = 16;
			this.lblDescription.Text = "Notes";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Notes";
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(16, 184);
			this.txtDescription.MaxLength = 600;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(717, 81);
			this.txtDescription.TabIndex = 17;
			// 
			// lblReason
			// 
			this.lblReason.AutoSize = true;
			this.lblReason.Location = new System.Drawing.Point(269, 24);
			this.lblReason.Name = "lblReason";
			this.lblReason.Size = new System.Drawing.Size(43, 13);
			this.lblReason.TabIndex = 5;
			this.lblReason.Text = "Reason";
			// 
			// cmbReason
			// 
			this.cmbReason.AccessibleName = "Reason";
			this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReason.DropDownWidth = 104;
			this.cmbReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbReason.ItemHeight = 16;
			this.cmbReason.Location = new System.Drawing.Point(272, 40);
			this.cmbReason.Name = "cmbReason";
			this.cmbReason.Size = new System.Drawing.Size(168, 22);
			this.cmbReason.TabIndex = 6;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.AutoSize = true;
			this.lblBeginDate.Location = new System.Drawing.Point(13, 24);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(59, 13);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(698, 271);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(612, 271);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddEdit.Controls.Add(this.btnExtendedNote);
			this.grpAddEdit.Controls.Add(this.cmbAMPM);
			this.grpAddEdit.Controls.Add(this.btnSave);
			this.grpAddEdit.Controls.Add(this.txtTime);
			this.grpAddEdit.Controls.Add(this.btnCancel);
			this.grpAddEdit.Controls.Add(this.dtpBeginDate);
			this.grpAddEdit.Controls.Add(this.txtRoom);
			this.grpAddEdit.Controls.Add(this.txtUnit);
			this.grpAddEdit.Controls.Add(this.btnSelectBed);
			this.grpAddEdit.Controls.Add(this.txtBed);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.cmbReason);
			this.grpAddEdit.Controls.Add(this.lblTime);
			this.grpAddEdit.Controls.Add(this.lblRoom);
			this.grpAddEdit.Controls.Add(this.lblBed);
			this.grpAddEdit.Controls.Add(this.lblUnit);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.lblDescription);
			this.grpAddEdit.Controls.Add(this.lblReason);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(784, 309);
			this.grpAddEdit.TabIndex = 0;
			this.grpAddEdit.TabStop = false;
			this.grpAddEdit.Text = "Bed Change";
			this.grpAddEdit.VisibleChanged += new System.EventHandler(this.panel_VisibleChanged);
			// 
			// btnExtendedNote
			// 
			this.btnExtendedNote.AccessibleName = "";
			this.btnExtendedNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExtendedNote.Icon = "note_24";
			this.btnExtendedNote.Location = new System.Drawing.Point(739, 184);
			this.btnExtendedNote.Name = "btnExtendedNote";
			this.btnExtendedNote.ReadOnlyDisabled = false;
			this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
			this.btnExtendedNote.TabIndex = 22;
			this.btnExtendedNote.UseVisualStyleBackColor = false;
			this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
			// 
			// cmbAMPM
			// 
			this.cmbAMPM.AccessibleName = "Begin Date";
			this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAMPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbAMPM.Location = new System.Drawing.Point(208, 40);
			this.cmbAMPM.Name = "cmbAMPM";
			this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
			this.cmbAMPM.TabIndex = 4;
			this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
			// 
			// txtTime
			// 
			this.txtTime.AccessibleName = "Begin Date";
			this.txtTime.Location = new System.Drawing.Point(144, 40);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(64, 21);
			this.txtTime.TabIndex = 3;
			this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(16, 40);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(128, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// txtRoom
			// 
			this.txtRoom.AccessibleName = "Bed Change";
			this.txtRoom.Location = new System.Drawing.Point(144, 88);
			this.txtRoom.Name = "txtRoom";
			this.txtRoom.ReadOnly = true;
			this.txtRoom.Size = new System.Drawing.Size(122, 21);
			this.txtRoom.TabIndex = 10;
			this.txtRoom.TabStop = false;
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(141, 24);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(58, 13);
			this.lblTime.TabIndex = 2;
			this.lblTime.Text = "Begin Time";
			// 
			// lblRoom
			// 
			this.lblRoom.AutoSize = true;
			this.lblRoom.Location = new System.Drawing.Point(141, 72);
			this.lblRoom.Name = "lblRoom";
			this.lblRoom.Size = new System.Drawing.Size(34, 13);
			this.lblRoom.TabIndex = 9;
			this.lblRoom.Text = "Room";
			// 
			// PanelLocationEdit
			// 
			this.AccessibleName = "Bed Change";
			this.Controls.Add(this.grpAddEdit);
			this.Name = "PanelLocationEdit";
			this.Size = new System.Drawing.Size(784, 320);
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Starts the panel for a new bed change.
		/// </summary>
		public bool Initialize()
		{
			return this.Initialize(0);
		}

		public bool Initialize(int SpanID)
		{
			this.SpanID = SpanID;

			dtOU = new DataTable("SetActivity");
			dtOU.Columns.Add("TypeID",typeof(int));
			dtOU.Columns.Add("EntityID",typeof(int));
			dtOU.Columns.Add("xClientBedID",typeof(int));
			dtOU.Columns.Add("AuthorizingClinician",typeof(int));
			dtOU.Columns.Add("ExpectedReturn", typeof(DateTime));			
			dtOU.Columns.Add("OrgUnitID",typeof(int));
			dtOU.Columns.Add("BeginDate",typeof(DateTime));
			dtOU.Columns.Add("Description",typeof(string));
			dtOU.Columns.Add("xReasonID",typeof(int));
			dtOU.Columns.Add("EpisodeID",typeof(int));
			dtOU.Columns.Add("SpanID",typeof(int));
			dtOU.Columns.Add("OrigBeginDate",typeof(DateTime));
			dtOU.Columns.Add("OrigxReasonID",typeof(int));
			dtOU.Columns.Add("OrigDescription",typeof(string));
			dtOU.Columns.Add("OrigAuthorizingClinician",typeof(int));
			dtOU.Columns.Add("OrigOrgUnitID",typeof(int));
			dtOU.Columns.Add("FacilityID", typeof(int));

			ds = new DataSet("ActivityDS");
			ds.Tables.Add(dtOU);

			// Index 0 is the blank entry that ClearUI selects and cmbAMPM_OnLeave replaces.
			cmbAMPM.Items.Clear();
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			// With a facility OrgUnitID of 12 and SpanID 0, the filter becomes "OrgUnitID = 12 AND
			// ActiveStatus > -1".
			string RowFilter = "OrgUnitID = "+((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			// New records list only active clinicians; an edit keeps inactive ones so a clinician
			// already on the record can still be selected.
			if (this.SpanID == 0)
				RowFilter += " AND ActiveStatus > -1";
			
			// The view works over a copy of the cached clinician table, sorted by ActiveStatus
			// descending and then by name.
			cmbClinician.DataSource = new DataView(((DataSet)(Cache.GetCacheObject("ClinicianSupport"))).Tables["Clinician"].Copy(),
				RowFilter,"ActiveStatus DESC, ClinicianName",DataViewRowState.CurrentRows);
			cmbClinician.ValueMember = "ClinicianID";
			cmbClinician.DisplayMember = "ClinicianName";

			cmbReason.DataSource = ((DataSet)(Cache.GetCacheObject("ResidentActivitySupport"))).Tables["xClientBedReason"].Copy();
			cmbReason.ValueMember = "xClientBedReasonID";
			cmbReason.DisplayMember = "Description";

			dtOrgUnit = ((DataSet)(Cache.GetCacheObject("OrgUnitSupport"))).Tables["OrgUnit"];
			// Rows.Find in FindRoom, FindUnit and PopulateUI needs this key set.
			dtOrgUnit.PrimaryKey = new DataColumn[]{dtOrgUnit.Columns["OrgUnitID"]};

			ClearUI();
			// Clears any row left from an earlier use; the single row added below is the one
			// btnSave_OnClick fills through Rows[0].
			ds.Clear();

			// These must be set before PopulateUI, which calls sc.CheckAccess with cc.EpisodeID.
			sc = (SecurityContext)(Cache.GetCacheObject("SecurityContext"));
			cc = (ClientContext)(Cache.GetCacheObject("ClientContext"));

			PopulateUI();

			// Always exactly one row; SpanID 0 marks a new bed change.
			DataRow drNew = dtOU.NewRow();
			// The other columns are filled later by btnSave_OnClick; here only SpanID is set, and
			// the server check reads it back from this row.
			drNew["SpanID"] = SpanID;
			dtOU.Rows.Add(drNew);

			return true;
		}
            
        /// <summary>
        /// Runs from the bed picker; the OrgUnitID set here is what IsValid checks and
        /// btnSave_OnClick writes.
        /// </summary>
        private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
        {
            OrgUnitID = e.NL.OrgUnitID;
            // When access to the description is at or above Exclude, the bed, room and unit are
            // masked, though OrgUnitID is still kept for saving.
            if (sc.CheckAccess("Bed Change", "Description", cc.EpisodeID, false) >= (int)AccessLevel.NO_ACCESS)
            {
                txtBed.Text = "******";
                txtRoom.Text = "******";
                txtUnit.Text = "******";
            }        
            else
            {
                txtBed.Text = e.NL.Text;
                txtRoom.Text = FindRoom(e.NL.OrgUnitID);
                txtUnit.Text = FindUnit(e.NL.OrgUnitID);
            }
        }

		/// <summary>
		/// Opens the bed picker modally over the parent form, with its OrgUnitSelected event routed
		/// to OrgUnitSelected.
		/// </summary>
		private void btnSelectBed_OnClick(object sender, System.EventArgs e)
		{
            FormOrgUnitSelect formSelect = new FormOrgUnitSelect();
			formSelect.OrgUnitSelected +=new OrgUnitEventHandler(OrgUnitSelected);
			formSelect.WindowState = FormWindowState.Normal;
			formSelect.StartPosition = FormStartPosition.CenterParent;
			formSelect.ShowDialog(this.ParentForm);
		}

		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			// Asks only while editing; otherwise cancel just resets.
			if (editmode && (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?",
				"Discard Changes?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question)))
				return;

			editmode=false;

			// An existing record reloads its saved values and goes read-only; a new one has
			// nothing to go back to, so the parent panel is reinitialised.
			if ( SpanID != 0 )
			{
				// The extended note button may have set HasExNote to 0 on the shared activity row,
				// so cancel puts the flag back before PopulateUI reads it.
				if (HadExtendedNote)
					this.drActivity["HasExNote"] = 1;
				ClearUI();
				PopulateUI();
				SetReadOnly(true);
				((PanelResActivity)Parent).ResetMenuButtonAccess("Bed Change");
			}
			else ((PanelResActivity)Parent).Initialize();
		}	

		/// <summary>
		/// Blanks every field and the chosen bed, but leaves drCache, drActivity and the note flags
		/// as they are.
		/// </summary>
		private void ClearUI()
		{
			OrgUnitID = 0;
			dtpBeginDate.Text = "";
			txtTime.Text = "";
			cmbAMPM.SelectedIndex = 0;
			cmbReason.SelectedValue = 0;
			cmbClinician.SelectedValue = 0;
			txtDescription.Text = "";
			txtUnit.Text = "";           
			txtRoom.Text = "";          
			txtBed.Text = "";          
		}

		/// <summary>
		/// Acts only for an existing record, loading its saved values and setting drCache,
		/// drActivity, OrgUnitID and both note flags; otherwise it just hides the extended note
		/// button.
		/// </summary>
		private void PopulateUI()
		{
			if (SpanID > 0)
			{
				DataSet dsResidentAdmit = ((PanelResActivity)(this.Parent)).dsActivity;
				// The key is set on each call so that Rows.Find can look up the ClientBed row by
				// SpanID.
				dsResidentAdmit.Tables["ClientBed"].PrimaryKey = new DataColumn[] { dsResidentAdmit.Tables["ClientBed"].Columns["ClientBedID"] };
				drCache = dsResidentAdmit.Tables["ClientBed"].Rows.Find(SpanID);

                dtpBeginDate.Text = ((DateTime)drCache["BeginDate"]).ToString("MM/dd/yyyy");
				// The hour is written on a 12-hour clock, so the AM/PM box is set separately from
				// the 24-hour Hour.
				txtTime.Text = ((DateTime)drCache["BeginDate"]).ToString("hh:mm");
				// A begin time of 14:30 gives txtTime "02:30" and "PM"; 00:15 gives "12:15" and
				// "AM".
				cmbAMPM.Text = (((DateTime)drCache["BeginDate"]).Hour >= 12) ? "PM" : "AM";
				cmbClinician.SelectedValue = drCache["AuthorizingClinician"];
				cmbReason.SelectedValue = drCache["xClientBedReasonID"];
				
				// OrgUnitID is read back from the found org unit row, so this lookup must succeed
				// for the saved OrgUnitID.
				DataRow dr = dtOrgUnit.Rows.Find(drCache["OrgUnitID"]);
				OrgUnitID = (int)dr["OrgUnitID"];

                if (sc.CheckAccess("Bed Change", "Description", cc.EpisodeID, false) >= (int)AccessLevel.NO_ACCESS)
                {
                    txtBed.Text = "******";
                    txtRoom.Text = "******";
                    txtUnit.Text = "******";
                }        
                else
                {
                    txtBed.Text = dr["Name"].ToString();
                    txtRoom.Text = FindRoom((int)dr["OrgUnitID"]);
                    txtUnit.Text = FindUnit((int)dr["OrgUnitID"]);
                }

				// Assumes a type-9 activity row exists for this span; indexing [0] throws if none
				// does.
				DataRow[] drsActivity = dsResidentAdmit.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = 9");
				drActivity = drsActivity[0];

				// With an extended note the notes box is left empty, since the stored Description
				// is loaded only in the other branch.
				if ((int)drActivity["HasExNote"] == 1)
				{
					HadExtendedNote = true;
					HasExtendedNote = true;
					btnExtendedNote.Visible = true;
					lblDescription.Text = "Note Exceeds 600 Characters. Please see extended note.";
				}
				else
				{
					HadExtendedNote = false;
					HasExtendedNote = false;
					btnExtendedNote.Visible = false;
					lblDescription.Text = "Note";
					txtDescription.Text = drCache["Description"].ToString();
				}
			}
			else
				btnExtendedNote.Visible = false;
		}
		
		/// <summary>
		/// Example: for a bed row whose xOrgUnitID is not 4, the call moves to its ParentID row; if
		/// that row has xOrgUnitID 4, its Name is returned.
		/// </summary>
		private string FindRoom(int OUID)
		{
			DataRow drEntry = dtOrgUnit.Rows.Find(OUID);
			
			if (drEntry == null)
				return "Not Defined";

			// Walks up the ParentID chain until it reaches a row whose xOrgUnitID is 4; a missing
			// row ends the walk with "Not Defined".
			if ((int)drEntry["xOrgUnitID"] == 4)
				return (string)drEntry["Name"];
			else
				return FindRoom((int)drEntry["ParentID"]);
		}

		private string FindUnit(int OUID)
		{
			DataRow drEntry = dtOrgUnit.Rows.Find(OUID);
			
			if (drEntry == null)
				return "Not Defined";

			// Same walk as FindRoom, stopping at xOrgUnitID 3.
			if ((int)drEntry["xOrgUnitID"] == 3)
				return (string)drEntry["Name"];
			else
				return FindUnit((int)drEntry["ParentID"]);
		}
        
        /// <summary>
        /// Whether the loaded record had an extended note; set only by PopulateUI.
        /// </summary>
        private bool HadExtendedNote = false;
        /// <summary>
        /// Whether the record still has one. It is cleared when a replacement note is entered and
        /// is checked with HadExtendedNote when OrigDescription is built.
        /// </summary>
        private bool HasExtendedNote = false;
        
        /// <summary>
        /// Runs every check and gathers all failures into one message box, returning false if any
        /// failed. For example, an empty date, a time that passes Format.CheckTime and no bed give
        /// "Begin Date Required" and "Bed Required" on separate lines.
        /// </summary>
        private bool IsValid()
		{
			bool valid = true; 
			string msg = "";
			
			// The picker's own CheckValidDate runs only when some text is present.
			if (dtpBeginDate.Text.Length ==0)
			{
				valid = false; 
				msg += "Begin Date Required\n";
			}
			else if (!dtpBeginDate.CheckValidDate())
			{
				valid = false; 
				msg += "Invalid Begin Date\n";
			}

            if (!Format.CheckTime(txtTime.Text))
			{
				valid = false; 
				msg += "Invalid Time\n";
			}

			if(OrgUnitID == 0)
			{
				valid=false;
				msg+="Bed Required\n";
			}

            // Runs only once the earlier checks pass and only for an existing record, because
            // drCache is loaded only when SpanID is above zero. Comparing unit names lets the bed
            // change within the same unit.
            if (valid && this.SpanID > 0 && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 1 && (FindUnit(OrgUnitID) != FindUnit((int)drCache["OrgUnitID"])))
            {
                valid = false;
                msg += "You can not edit the unit in Integration mode.";
            }
            
			if (!valid)
				MessageBox.Show(msg, "Error: Bed Change");

			return valid;
		}

		/// <summary>
		/// Shows the wait cursor during the save; the last line restores it whichever branch runs.
		/// </summary>
		private void btnSave_OnClick(object sender, EventArgs e)
		{
            
            Cursor.Current = Cursors.WaitCursor;
			if(IsValid())
			{
				// Rows[0] is the row added by Initialize. A successful save clears it with
				// ds.Clear, so Initialize must run again before another save.
				DataRow dr = dtOU.Rows[0];
				
				// Type 9 matches the activity rows PopulateUI selects and the iType handed to the
				// parent.
				dr["TypeID"] = 9;
				try
				{
					// A time without a usable date-time form (for example an empty AM/PM) makes
					// Parse throw; the fallback keeps the date alone, so the begin time becomes
					// midnight.
					dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text + cmbAMPM.Text);
				}
				catch
				{
					dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text);
				}
				dr["AuthorizingClinician"] = cmbClinician.SelectedValue;
				dr["EntityID"] = ((ClientContext)(Cache.GetCacheObject("ClientContext"))).ID;
				dr["Description"] = txtDescription.Text;
				dr["OrgUnitID"] = OrgUnitID;
				dr["EpisodeID"] = ((ClientContext)(Cache.GetCacheObject("ClientContext"))).EpisodeID;
				dr["xReasonID"] = cmbReason.SelectedValue;
				dr["xClientBedID"] = 1;
				dr["FacilityID"] = ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID;

				// The Orig columns stay null for a new record, since drCache is loaded only when
				// SpanID is above zero.
				if(SpanID != 0)
				{
					dr["OrigBeginDate"] = drCache["BeginDate"];
					dr["OrigOrgUnitID"] = drCache["OrgUnitID"];
					dr["OrigAuthorizingClinician"] = drCache["AuthorizingClinician"];
					
					// When the record had an extended note that was not replaced, the stored
					// description is not the full note, so no original description is sent.
					if (HadExtendedNote && HasExtendedNote)
						dr["OrigDescription"] = DBNull.Value;
					else
						dr["OrigDescription"] = drCache["Description"];
					
					dr["OrigxReasonID"] = drCache["xClientBedReasonID"];			
				}

                // The move is checked on the server before anything is written; only status 0 goes
                // on to SetActivity, and every other listed code shows a message and leaves the
                // row unsaved.
                int StatusCode = ((Velreto.ServerProxy.Client)this.objClient).CheckActivityState((int)dr["TypeID"], (int)dr["xClientBedID"], (int)dr["SpanID"],
					CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"),
					((ClientContext)(Cache.GetCacheObject("ClientContext"))).ID,
					((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID,
                    (int)dr["EpisodeID"], ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
				
				if(StatusCode ==0)
				{
					// Dates in the data set are shifted from facility time to server time in
					// place, matching the conversion applied to the begin date passed to
					// CheckActivityState above.
					CommonFunctions.TZProcessDataSet(ds, "facility", "server");
				    try
				  {
                    // SetActivity returns a table whose first row's ReturnValue column carries the
                    // outcome.
                    int returnValue = (int)((Velreto.ServerProxy.Client)this.objClient).SetActivity(ds, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey()).Rows[0]["ReturnValue"];
                    Cursor.Current = Cursors.Default;

					// A return of -1 or -2 is a refusal; any other value is taken as the saved
					// record's ID and handed to the parent as iCurrentID.
					if (returnValue == -1)
					{
						MessageBox.Show("Warning: Another user has made changes to this record. Please refresh.");
						editmode=false;
						((PanelResActivity)Parent).OnDataChanged();
					}
					else if (returnValue == -2)
					{
						MessageBox.Show("You can't edit the begin date for the first bed record in an episode.");
					}
					else
					{
                        Cursor.Current = Cursors.WaitCursor;
					    // Queues an event of kind 21, tagged Add or Edit by whether SpanID is
					    // above zero.
					    string EventData = Velreto.Client.EMR.Common.BuildEventData("EditType=" + (SpanID > 0 ? "Edit" : "Add"));
					    Velreto.Client.EMR.Common.InsertQueue (21, EventData);
					    editmode=false;
					    // Empties the data set so the saved row is not sent again.
					    ds.Clear();
					    ((PanelResActivity)Parent).iCurrentID = returnValue;
					    ((PanelResActivity)Parent).iType = 9;
					    ((PanelResActivity)Parent).OnDataChanged();
					}
				  }
				  catch (Exception ex)
				  {
                    Velreto.Client.Common.frmUnityError formErr=new Velreto.Client.Common.frmUnityError();
                      formErr.Initialize(ex);
                      formErr.ShowDialog();
				  }
				}
					else if (StatusCode ==-58)
					MessageBox.Show("Cannot add a bed change record with the same date and time as an existing transfer record.");
                   else if ((StatusCode == -59) || (StatusCode == -2))   
				    MessageBox.Show("Cannot add a bed change record with the same date and time as an existing bed change record or transfer record.");
				else if ((StatusCode == -40) || (StatusCode == -41))
				    MessageBox.Show("Bed record must fall within the current episode");
				else if(StatusCode == -1)
					MessageBox.Show("Bed record can't have a future begin date.");

			}
            Cursor.Current = Cursors.Default;
        }
		public void SetReadOnly(bool bIsReadOnly)
		{
			SetReadOnly(null, bIsReadOnly);
		}
		/// <summary>
		/// The control collection argument is not read; both overloads apply bFlag to the same
		/// controls.
		/// </summary>
		public void SetReadOnly(System.Windows.Forms.Control.ControlCollection pNull, bool bFlag)
		{
			dtpBeginDate.SetReadOnly(bFlag);
			dtpBeginDate.TabStop = !bFlag;
			txtTime.ReadOnly = bFlag;
			txtTime.TabStop = !bFlag;
			cmbAMPM.Enabled = !bFlag;
			cmbReason.Enabled = !bFlag;
			cmbClinician.Enabled = !bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			txtDescription.ReadOnly = bFlag;
			txtDescription.TabStop = !bFlag;
			// On edit, the bed can be reselected only when the client is not linked or the account
			// is not linked; a new record can always pick a bed.
			btnSelectBed.Enabled = !bFlag && (SpanID == 0 || (cc.IsLinked == false || sc.AccountLinked != 1));//只有在新增的时候可以选择，在修改的时候只有在独立公司的时候和非关联的账户的时候才可以修改。
			txtBed.Enabled = !bFlag;			
			txtRoom.Enabled = !bFlag;
			txtUnit.Enabled = !bFlag;
			// editmode therefore tracks the fields' state, which btnCancel_OnClick uses to decide
			// whether to ask before discarding.
			editmode = !bFlag;

			// With an extended note, the short notes box stays disabled while editing so the
			// truncated text cannot be saved over the full note.
			if (btnExtendedNote.Visible == true)
			{
				txtDescription.Enabled = bFlag;
				btnExtendedNote.Enabled = !bFlag;
			}
		}

		/// <summary>
		/// Leave handler for txtTime, the only control wired to it.
		/// </summary>
		private void Time_OnLeave(object sender, System.EventArgs e)
		{
            // Only a time that passes the check is reformatted; invalid text stays so IsValid can
            // report it.
            if ((Format.CheckTime(((TextBox)sender).Text)))
                ((TextBox)sender).Text = Format.TextTime(((TextBox)sender).Text);
		}

		/// <summary>
		/// Index 1 is the "AM" entry added in Initialize.
		/// </summary>
		private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
		{
			// Leaving the box blank defaults it to AM, so a typed time is never left without a
			// half of day.
			if ( ((ComboBox)sender).SelectedIndex == 0)
				((ComboBox)sender).SelectedIndex = 1;
		}

		/// <summary>
		/// Opens the bed change comments form for the current client.
		/// </summary>
		private void btnNote_Click(object sender, System.EventArgs e)
		{
			frmComments formComments = new frmComments();
			// The last argument is true when the Progress Note access is anything other than
			// READ_WRITE, and false otherwise.
			formComments.Initialize((int)CommentType.BedChange, (ClientContext)(Cache.GetCacheObject("ClientContext")), ((((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess("Bed Change", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE) ? 0 : 1) == 1);
			formComments.StartPosition = FormStartPosition.CenterParent;
			formComments.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// Opens the extended note form modally for this span; an empty NewNote afterwards leaves
		/// everything unchanged.
		/// </summary>
		private void btnExtendedNote_Click(object sender, System.EventArgs e)
		{
			FormExNote formEx= new FormExNote();
			formEx.Initialize(this.Name, 100, SpanID, 0, 0);
			formEx.Visible = false;
			formEx.ShowDialog(this);
			string newNote = formEx.NewNote;

			if (newNote.Length > 0)
			{
				// The replacement note fits the normal field, so the record is saved as having no
				// extended note.
				this.HasExtendedNote = false;//the note has been changed, so it doesn't have an extended note now.
				// btnCancel_OnClick undoes this flag change when HadExtendedNote is set.
				this.drActivity["HasExNote"] = 0;
				txtDescription.Text = newNote;
				txtDescription.Enabled = true;
				btnExtendedNote.Visible = false;
				lblDescription.Text = "Note";   
			}
		}
		
		/// <summary>
		/// Wired to the group box's VisibleChanged event, but the test reads the panel's own
		/// Visible property.
		/// </summary>
		private void panel_VisibleChanged(object sender, EventArgs e)
		{
			// The extended note button starts disabled each time the panel is shown;
			// SetReadOnly(false) enables it.
			if (this.Visible && btnExtendedNote.Visible == true)
				btnExtendedNote.Enabled = false;
		}
	}
}
