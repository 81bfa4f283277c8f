/*
 * Edits the admission, referral or preadmit episode that a span identifies, inside a
 * PanelResActivity parent, and saves it through SetActivity. Initialize binds the lookup combos
 * from the cache, decides whether DRG fields show, resets the one-row dtAdmit, and then ClearUI
 * and PopulateUI fill the controls from the parent's Episode row, kept as drCache. SetReadOnly
 * switches between viewing and editing, and entering edit mode loads the DRG list. Save copies the
 * controls and the loaded values into dtAdmit, converts its dates to server time and sends it.
 * Cancel reloads from drCache. Helper dialogs handle the preferred bed, the extended note and the
 * DRG search.
 */
#region Using Directives
using System;using System.Drawing;using System.Collections;using System.ComponentModel;using System.Windows.Forms;using System.Text;using System.Text.RegularExpressions;

using Velreto.Client.Common;using Velreto.Client.EMR;using Velreto.Client.CarePlan;
using Velreto.ServerProxy;
using Telerik.WinControls.UI;using System.Data;
#endregion
namespace Velreto.Client.Census
{
	/// <summary>
	/// PopulateUI reads AdmitType to find this span's activity row, so AdmitType needs its value
	/// before Initialize runs.
	/// </summary>
	public class PanelAdmissionResActivity : Velreto.Client.Common.CustomUserControl, iResActivityPanel
	{
		private System.Windows.Forms.GroupBox grpAdmission;
		private System.Windows.Forms.Label lblDate;
        private Label lblEpisodeNumber;
		private TextBox txtEpisodeNumber;
        private Label lblResidentID;
		private TextBox txtResidentID;
		private Label lblTime;
		private TextBox txtTime;
		private CustomComboBox cmbAMPM;
		private Label lblReferringOrg;
		private Label lblReferringCat;
		private CustomComboBox cmbReferringOrg;
		private CustomComboBox cmbReferringCat;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary>
		/// The dataset sent to SetActivity. It holds only dtAdmit and is cleared on each Initialize
		/// and after a successful save.
		/// </summary>
		private DataSet ds = new DataSet();
		private DataTable dtAdmit;
		/// <summary>
		/// One server proxy reused for every save. SetReadOnly makes its own proxy for the DRG
		/// list.
		/// </summary>
		private Velreto.Server.Client objClient = new Velreto.Server.Client();
		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private System.Windows.Forms.Label lblPreferredOrgUnit;
		private System.Windows.Forms.TextBox txtPreferredBed;
		private Velreto.Client.Common.VelretoButton btnSelect;
		private Velreto.Client.Common.DateTimePickerCustom dtpEpisodeEndDate;
		private System.Windows.Forms.Label lblEpisodeEndDate;
		/// <summary>
		/// The cached OrgUnit table. Initialize gives it an OrgUnitID key so that PopulateUI,
		/// FindRoom and FindUnit can look rows up with Find.
		/// </summary>
		DataTable dtOrgUnit;
		/// <summary>
		/// OrgUnitID of the preferred bed. It is 0 when none was loaded or picked.
		/// </summary>
		int OrgUnitID;
		private System.Windows.Forms.Label lblPreferredUnit;
		private System.Windows.Forms.Label lblPreferredRoom;
		private System.Windows.Forms.TextBox txtPreferredUnit;
		private System.Windows.Forms.TextBox txtPreferredRoom;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblReferringPhysician;
		private Velreto.Client.Common.CustomComboBox cmbReferringPhysician;

		private bool editmode = false;
		/// <summary>
		/// The parent's Episode row for SpanID. Save reads the span type, facility, client and
		/// every Orig value from it, so it must stay the row PopulateUI loaded.
		/// </summary>
		private DataRow drCache;
		private CustomComboBox cmbCloseReason;
		private Label lblCloseReason;
		private VelretoButton btnHelp;
		private VelretoButton btnExtendedNote;
		/// <summary>
		/// The span being edited. PopulateUI finds both the episode row and the activity row by it.
		/// </summary>
		private int SpanID;
        public int AdmitType;
        /// <summary>
        /// The row lives in the Activity table of the parent's dsActivity. The note handler and
        /// Cancel change its HasExNote in place, and PopulateUI reads that flag again on reload.
        /// </summary>
        private DataRow drActivity;
        /// <summary>
        /// True when the loaded record had an extended note, and it stays as loaded.
        /// HasExtendedNote turns false once a new note replaces the long one, and Save and Cancel
        /// compare the two.
        /// </summary>
        private bool HadExtendedNote = false;
        private CustomComboBox cmbEndAMPM;
        private TextBox txtEndTime;
        private Label lblEndTime;
        private Label lblDRGDescription;
        private VelretoButton btnFindDRG;
        private TextBox txtDRGDescription;
        private TextBox txtDRGCode;
        private Label lblDRGCode;
        private bool HasExtendedNote = false;
        private SecurityContext sContext;
        private ClientContext cContext;
        /// <summary>
        /// The DRG list used by the search dialog and the code check. It stays null until
        /// SetReadOnly enters edit mode with the DRG fields visible.
        /// </summary>
        DataSet dsDRG;
        /// <summary>
        /// The code handed to FormSearchDRG as its starting row. Save reads txtDRGCode instead.
        /// </summary>
        int DRG_ID = 0;
        /// <summary>
        /// Set by Initialize from the link and facility settings. It decides whether PopulateUI
        /// fills the DRG fields and whether Save sends the typed code.
        /// </summary>
        bool ShowDRG = false;
        private bool DRG_Check = true;
		
		public PanelAdmissionResActivity()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // The table is named SetActivity and carries the record to the server call of that
            // name. Columns this panel never fills, such as EpisodeNumber and the three
            // OrigHospital columns, are left null.
            dtAdmit = new DataTable("SetActivity");

            dtAdmit.Columns.Add("xSpanID", typeof(int));
            dtAdmit.Columns.Add("SpanID", typeof(int));
            dtAdmit.Columns.Add("OrgUnitID", typeof(int));
            dtAdmit.Columns.Add("BeginDate", typeof(DateTime));
            dtAdmit.Columns.Add("xReferringOrgID", typeof(int));
            dtAdmit.Columns.Add("xReferringCatID", typeof(int));
            dtAdmit.Columns.Add("ClientID", typeof(int));
            dtAdmit.Columns.Add("EpisodeNumber", typeof(string));
            dtAdmit.Columns.Add("TypeID", typeof(int));
            dtAdmit.Columns.Add("EndDate", typeof(DateTime));
            dtAdmit.Columns.Add("PreferredOrgUnitID", typeof(int));
            dtAdmit.Columns.Add("AdmissionNotes", typeof(string));
            dtAdmit.Columns.Add("ReferringPhysician", typeof(int));
            dtAdmit.Columns.Add("OrigBeginDate", typeof(DateTime));
            dtAdmit.Columns.Add("OrigxReferringOrgID", typeof(int));
            dtAdmit.Columns.Add("OrigxReferringCatID", typeof(int));
            dtAdmit.Columns.Add("OrigHospitalID", typeof(int));
            dtAdmit.Columns.Add("OrigHospitalStartDate", typeof(DateTime));
            dtAdmit.Columns.Add("OrigHospitalEndDate", typeof(DateTime));
            dtAdmit.Columns.Add("OrigEndDate", typeof(DateTime));
            dtAdmit.Columns.Add("OrigPreferredOrgUnitID", typeof(int));
            dtAdmit.Columns.Add("OrigAdmissionNotes", typeof(string));
            dtAdmit.Columns.Add("OrigReferringPhysician", typeof(int));
            dtAdmit.Columns.Add("CloseReasonID", typeof(int));
            dtAdmit.Columns.Add("FacilityID", typeof(int));
            dtAdmit.Columns.Add("DRG_ID", typeof(int));
            
            ds.Tables.Add(dtAdmit);

            // The AM/PM lists hold a blank, AM and PM in that order. The Leave handlers rely on AM
            // being index 1.
            cmbAMPM.Items.Add("");
            cmbAMPM.Items.Add("AM");
            cmbAMPM.Items.Add("PM");

            cmbEndAMPM.Items.Add("");
            cmbEndAMPM.Items.Add("AM");
            cmbEndAMPM.Items.Add("PM");
        }

        /// <summary>
        /// SetReadOnly also turns this flag on and off, and Cancel and a successful save clear it.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
            }
            set
            {
                editmode = value;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null in this class, so only the base disposal does any work.
			if( disposing )
			{
				if (components != null) 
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
            this.grpAdmission = new System.Windows.Forms.GroupBox();
            this.lblDRGDescription = new System.Windows.Forms.Label();
            this.btnFindDRG = new Velreto.Client.Common.VelretoButton();
            this.txtDRGDescription = new System.Windows.Forms.TextBox();
            this.txtDRGCode = new System.Windows.Forms.TextBox();
            this.cmbEndAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.cmbCloseReason = new Velreto.Client.Common.CustomComboBox();
            this.lblCloseReason = new System.Windows.Forms.Label();
            this.cmbReferringPhysician = new Velreto.Client.Common.CustomComboBox();
            this.lblReferringPhysician = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtPreferredRoom = new System.Windows.Forms.TextBox();
            this.txtPreferredUnit = new System.Windows.Forms.TextBox();
            this.lblPreferredRoom = new System.Windows.Forms.Label();
            this.lblPreferredUnit = new System.Windows.Forms.Label();
            this.txtEpisodeNumber = new System.Windows.Forms.TextBox();
            this.lblEpisodeNumber = new System.Windows.Forms.Label();
            this.lblEpisodeEndDate = new System.Windows.Forms.Label();
            this.dtpEpisodeEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.txtPreferredBed = new System.Windows.Forms.TextBox();
            this.lblPreferredOrgUnit = new System.Windows.Forms.Label();
            this.cmbReferringCat = new Velreto.Client.Common.CustomComboBox();
            this.cmbReferringOrg = new Velreto.Client.Common.CustomComboBox();
            this.lblReferringCat = new System.Windows.Forms.Label();
            this.lblReferringOrg = new System.Windows.Forms.Label();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtResidentID = new System.Windows.Forms.TextBox();
            this.lblResidentID = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblDRGCode = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpAdmission.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAdmission
            // 
            this.grpAdmission.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAdmission.Controls.Add(this.lblDRGDescription);
            this.grpAdmission.Controls.Add(this.btnFindDRG);
            this.grpAdmission.Controls.Add(this.txtDRGDescription);
            this.grpAdmission.Controls.Add(this.txtDRGCode);
            this.grpAdmission.Controls.Add(this.cmbEndAMPM);
            this.grpAdmission.Controls.Add(this.txtEndTime);
            this.grpAdmission.Controls.Add(this.lblEndTime);
            this.grpAdmission.Controls.Add(this.btnExtendedNote);
            this.grpAdmission.Controls.Add(this.btnHelp);
            this.grpAdmission.Controls.Add(this.cmbCloseReason);
            this.grpAdmission.Controls.Add(this.lblCloseReason);
            this.grpAdmission.Controls.Add(this.cmbReferringPhysician);
            this.grpAdmission.Controls.Add(this.lblReferringPhysician);
            this.grpAdmission.Controls.Add(this.txtNotes);
            this.grpAdmission.Controls.Add(this.txtPreferredRoom);
            this.grpAdmission.Controls.Add(this.txtPreferredUnit);
            this.grpAdmission.Controls.Add(this.lblPreferredRoom);
            this.grpAdmission.Controls.Add(this.lblPreferredUnit);
            this.grpAdmission.Controls.Add(this.txtEpisodeNumber);
            this.grpAdmission.Controls.Add(this.lblEpisodeNumber);
            this.grpAdmission.Controls.Add(this.lblEpisodeEndDate);
            this.grpAdmission.Controls.Add(this.dtpEpisodeEndDate);
            this.grpAdmission.Controls.Add(this.btnSelect);
            this.grpAdmission.Controls.Add(this.txtPreferredBed);
            this.grpAdmission.Controls.Add(this.lblPreferredOrgUnit);
            this.grpAdmission.Controls.Add(this.cmbReferringCat);
            this.grpAdmission.Controls.Add(this.cmbReferringOrg);
            this.grpAdmission.Controls.Add(this.lblReferringCat);
            this.grpAdmission.Controls.Add(this.lblReferringOrg);
            this.grpAdmission.Controls.Add(this.cmbAMPM);
            this.grpAdmission.Controls.Add(this.txtTime);
            this.grpAdmission.Controls.Add(this.lblTime);
            this.grpAdmission.Controls.Add(this.txtResidentID);
            this.grpAdmission.Controls.Add(this.lblResidentID);
            this.grpAdmission.Controls.Add(this.lblDate);
            this.grpAdmission.Controls.Add(this.dtpBeginDate);
            this.grpAdmission.Controls.Add(this.lblNotes);
            this.grpAdmission.Controls.Add(this.lblDRGCode);
            this.grpAdmission.Location = new System.Drawing.Point(0, 4);
            this.grpAdmission.Name = "grpAdmission";
            this.grpAdmission.Size = new System.Drawing.Size(784, 266);
            this.grpAdmission.TabIndex = 0;
            this.grpAdmission.TabStop = false;
            this.grpAdmission.Text = "Admission Information";
            // 
            // lblDRGDescription
            // 
            this.lblDRGDescription.Location = new System.Drawing.Point(618, 96);
            this.lblDRGDescription.Name = "lblDRGDescription";
            this.lblDRGDescription.Size = new System.Drawing.Size(66, 16);
            this.lblDRGDescription.TabIndex = 44;
            this.lblDRGDescription.Text = "Description";
            // 
            // btnFindDRG
            // 
            this.btnFindDRG.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFindDRG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindDRG.Icon = "search_24";
            this.btnFindDRG.Location = new System.Drawing.Point(746, 105);
            this.btnFindDRG.Name = "btnFindDRG";
            this.btnFindDRG.ReadOnlyDisabled = false;
            this.btnFindDRG.Size = new System.Drawing.Size(32, 32);
            this.btnFindDRG.TabIndex = 40;
            this.btnFindDRG.UseVisualStyleBackColor = false;
            this.btnFindDRG.Click += new System.EventHandler(this.btnFindDRG_Click);
            // 
            // txtDRGDescription
            // 
            this.txtDRGDescription.AccessibleName = "DRG Description";
            this.txtDRGDescription.Enabled = false;
            this.txtDRGDescription.Location = new System.Drawing.Point(618, 112);
            this.txtDRGDescription.Name = "txtDRGDescription";
            this.txtDRGDescription.ReadOnly = true;
            this.txtDRGDescription.Size = new System.Drawing.Size(122, 20);
            this.txtDRGDescription.TabIndex = 39;
            this.txtDRGDescription.TabStop = false;
            // 
            // txtDRGCode
            // 
            this.txtDRGCode.AccessibleName = "DRG Code";
            this.txtDRGCode.Location = new System.Drawing.Point(548, 112);
            this.txtDRGCode.Name = "txtDRGCode";
            this.txtDRGCode.Size = new System.Drawing.Size(64, 20);
            this.txtDRGCode.TabIndex = 38;
            this.txtDRGCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            this.txtDRGCode.Leave += new System.EventHandler(this.txtDRGCode_Leave);
            // 
            // cmbEndAMPM
            // 
            this.cmbEndAMPM.AccessibleName = "End Date";
            this.cmbEndAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEndAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndAMPM.Location = new System.Drawing.Point(498, 72);
            this.cmbEndAMPM.Name = "cmbEndAMPM";
            this.cmbEndAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbEndAMPM.TabIndex = 37;
            this.cmbEndAMPM.Leave += new System.EventHandler(this.cmbEndAMPM_OnLeave);
            // 
            // txtEndTime
            // 
            this.txtEndTime.AccessibleName = "End Date";
            this.txtEndTime.Location = new System.Drawing.Point(434, 72);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(64, 20);
            this.txtEndTime.TabIndex = 36;
            this.txtEndTime.Leave += new System.EventHandler(this.EndTime_OnLeave);
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(434, 56);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(56, 16);
            this.lblEndTime.TabIndex = 35;
            this.lblEndTime.Text = "End Time";
            // 
            // btnExtendedNote
            // 
            this.btnExtendedNote.AccessibleName = "";
            this.btnExtendedNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtendedNote.Icon = "note_24";
            this.btnExtendedNote.Location = new System.Drawing.Point(732, 155);
            this.btnExtendedNote.Name = "btnExtendedNote";
            this.btnExtendedNote.ReadOnlyDisabled = false;
            this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
            this.btnExtendedNote.TabIndex = 11;
            this.btnExtendedNote.UseVisualStyleBackColor = false;
            this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(510, 105);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 32);
            this.btnHelp.TabIndex = 34;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmbCloseReason
            // 
            this.cmbCloseReason.AccessibleName = "Close Reason";
            this.cmbCloseReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCloseReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseReason.Location = new System.Drawing.Point(564, 72);
            this.cmbCloseReason.Name = "cmbCloseReason";
            this.cmbCloseReason.Size = new System.Drawing.Size(192, 21);
            this.cmbCloseReason.TabIndex = 33;
            // 
            // lblCloseReason
            // 
            this.lblCloseReason.Location = new System.Drawing.Point(564, 55);
            this.lblCloseReason.Name = "lblCloseReason";
            this.lblCloseReason.Size = new System.Drawing.Size(100, 16);
            this.lblCloseReason.TabIndex = 32;
            this.lblCloseReason.Text = "Close Reason";
            // 
            // cmbReferringPhysician
            // 
            this.cmbReferringPhysician.AccessibleName = "Referring Physician";
            this.cmbReferringPhysician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReferringPhysician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferringPhysician.Location = new System.Drawing.Point(376, 112);
            this.cmbReferringPhysician.Name = "cmbReferringPhysician";
            this.cmbReferringPhysician.Size = new System.Drawing.Size(128, 21);
            this.cmbReferringPhysician.TabIndex = 23;
            // 
            // lblReferringPhysician
            // 
            this.lblReferringPhysician.Location = new System.Drawing.Point(376, 96);
            this.lblReferringPhysician.Name = "lblReferringPhysician";
            this.lblReferringPhysician.Size = new System.Drawing.Size(128, 16);
            this.lblReferringPhysician.TabIndex = 22;
            this.lblReferringPhysician.Text = "Admitting Physician";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(12, 155);
            this.txtNotes.MaxLength = 600;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(714, 90);
            this.txtNotes.TabIndex = 31;
            // 
            // txtPreferredRoom
            // 
            this.txtPreferredRoom.AccessibleName = "Preferred Room";
            this.txtPreferredRoom.Location = new System.Drawing.Point(412, 32);
            this.txtPreferredRoom.Name = "txtPreferredRoom";
            this.txtPreferredRoom.ReadOnly = true;
            this.txtPreferredRoom.Size = new System.Drawing.Size(104, 20);
            this.txtPreferredRoom.TabIndex = 7;
            // 
            // txtPreferredUnit
            // 
            this.txtPreferredUnit.AccessibleName = "Preferred Unit";
            this.txtPreferredUnit.Location = new System.Drawing.Point(284, 32);
            this.txtPreferredUnit.Name = "txtPreferredUnit";
            this.txtPreferredUnit.ReadOnly = true;
            this.txtPreferredUnit.Size = new System.Drawing.Size(96, 20);
            this.txtPreferredUnit.TabIndex = 5;
            // 
            // lblPreferredRoom
            // 
            this.lblPreferredRoom.Location = new System.Drawing.Point(412, 16);
            this.lblPreferredRoom.Name = "lblPreferredRoom";
            this.lblPreferredRoom.Size = new System.Drawing.Size(112, 16);
            this.lblPreferredRoom.TabIndex = 6;
            this.lblPreferredRoom.Text = "Preferred Room";
            // 
            // lblPreferredUnit
            // 
            this.lblPreferredUnit.Location = new System.Drawing.Point(284, 16);
            this.lblPreferredUnit.Name = "lblPreferredUnit";
            this.lblPreferredUnit.Size = new System.Drawing.Size(96, 16);
            this.lblPreferredUnit.TabIndex = 4;
            this.lblPreferredUnit.Text = "Preferred Unit";
            // 
            // txtEpisodeNumber
            // 
            this.txtEpisodeNumber.AccessibleName = "Episode Number";
            this.txtEpisodeNumber.Location = new System.Drawing.Point(12, 32);
            this.txtEpisodeNumber.Name = "txtEpisodeNumber";
            this.txtEpisodeNumber.ReadOnly = true;
            this.txtEpisodeNumber.Size = new System.Drawing.Size(110, 20);
            this.txtEpisodeNumber.TabIndex = 1;
            // 
            // lblEpisodeNumber
            // 
            this.lblEpisodeNumber.Location = new System.Drawing.Point(12, 16);
            this.lblEpisodeNumber.Name = "lblEpisodeNumber";
            this.lblEpisodeNumber.Size = new System.Drawing.Size(112, 14);
            this.lblEpisodeNumber.TabIndex = 0;
            this.lblEpisodeNumber.Text = "Episode #";
            // 
            // lblEpisodeEndDate
            // 
            this.lblEpisodeEndDate.Location = new System.Drawing.Point(284, 56);
            this.lblEpisodeEndDate.Name = "lblEpisodeEndDate";
            this.lblEpisodeEndDate.Size = new System.Drawing.Size(120, 16);
            this.lblEpisodeEndDate.TabIndex = 16;
            this.lblEpisodeEndDate.Text = "End Date";
            // 
            // dtpEpisodeEndDate
            // 
            this.dtpEpisodeEndDate.AccessibleName = "End Date";
            this.dtpEpisodeEndDate.Location = new System.Drawing.Point(284, 72);
            this.dtpEpisodeEndDate.LowCalendar = 0;
            this.dtpEpisodeEndDate.MonthOnly = false;
            this.dtpEpisodeEndDate.Name = "dtpEpisodeEndDate";
            this.dtpEpisodeEndDate.Size = new System.Drawing.Size(144, 24);
            this.dtpEpisodeEndDate.TabIndex = 17;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "Select Button";
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(684, 29);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "Select...";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtPreferredBed
            // 
            this.txtPreferredBed.AccessibleName = "Preferred Bed";
            this.txtPreferredBed.Location = new System.Drawing.Point(540, 32);
            this.txtPreferredBed.Name = "txtPreferredBed";
            this.txtPreferredBed.ReadOnly = true;
            this.txtPreferredBed.Size = new System.Drawing.Size(136, 20);
            this.txtPreferredBed.TabIndex = 9;
            // 
            // lblPreferredOrgUnit
            // 
            this.lblPreferredOrgUnit.Location = new System.Drawing.Point(540, 16);
            this.lblPreferredOrgUnit.Name = "lblPreferredOrgUnit";
            this.lblPreferredOrgUnit.Size = new System.Drawing.Size(144, 16);
            this.lblPreferredOrgUnit.TabIndex = 8;
            this.lblPreferredOrgUnit.Text = "Preferred Bed";
            // 
            // cmbReferringCat
            // 
            this.cmbReferringCat.AccessibleName = "Referring Category";
            this.cmbReferringCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReferringCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferringCat.Location = new System.Drawing.Point(210, 112);
            this.cmbReferringCat.Name = "cmbReferringCat";
            this.cmbReferringCat.Size = new System.Drawing.Size(160, 21);
            this.cmbReferringCat.TabIndex = 21;
            // 
            // cmbReferringOrg
            // 
            this.cmbReferringOrg.AccessibleName = "Referring Organization";
            this.cmbReferringOrg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReferringOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferringOrg.Location = new System.Drawing.Point(12, 112);
            this.cmbReferringOrg.Name = "cmbReferringOrg";
            this.cmbReferringOrg.Size = new System.Drawing.Size(192, 21);
            this.cmbReferringOrg.TabIndex = 19;
            // 
            // lblReferringCat
            // 
            this.lblReferringCat.Location = new System.Drawing.Point(210, 96);
            this.lblReferringCat.Name = "lblReferringCat";
            this.lblReferringCat.Size = new System.Drawing.Size(120, 16);
            this.lblReferringCat.TabIndex = 20;
            this.lblReferringCat.Text = "Admission Source";
            // 
            // lblReferringOrg
            // 
            this.lblReferringOrg.Location = new System.Drawing.Point(12, 96);
            this.lblReferringOrg.Name = "lblReferringOrg";
            this.lblReferringOrg.Size = new System.Drawing.Size(128, 16);
            this.lblReferringOrg.TabIndex = 18;
            this.lblReferringOrg.Text = "Admitting Facility";
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "End Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(212, 72);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbAMPM.TabIndex = 15;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Start Date";
            this.txtTime.Location = new System.Drawing.Point(148, 72);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(64, 20);
            this.txtTime.TabIndex = 14;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(148, 56);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(56, 16);
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "Start Time";
            // 
            // txtResidentID
            // 
            this.txtResidentID.AccessibleName = "Resident ID";
            this.txtResidentID.Location = new System.Drawing.Point(148, 32);
            this.txtResidentID.Name = "txtResidentID";
            this.txtResidentID.ReadOnly = true;
            this.txtResidentID.Size = new System.Drawing.Size(118, 20);
            this.txtResidentID.TabIndex = 3;
            // 
            // lblResidentID
            // 
            this.lblResidentID.Location = new System.Drawing.Point(148, 16);
            this.lblResidentID.Name = "lblResidentID";
            this.lblResidentID.Size = new System.Drawing.Size(80, 16);
            this.lblResidentID.TabIndex = 2;
            this.lblResidentID.Text = "Resident #";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 56);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(64, 12);
            this.lblDate.TabIndex = 11;
            this.lblDate.Text = "Start Date";
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Start Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(12, 72);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(128, 24);
            this.dtpBeginDate.TabIndex = 12;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(12, 138);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(35, 13);
            this.lblNotes.TabIndex = 30;
            this.lblNotes.Text = "Notes";
            // 
            // lblDRGCode
            // 
            this.lblDRGCode.Location = new System.Drawing.Point(548, 96);
            this.lblDRGCode.Name = "lblDRGCode";
            this.lblDRGCode.Size = new System.Drawing.Size(64, 16);
            this.lblDRGCode.TabIndex = 43;
            this.lblDRGCode.Text = "DRG Code";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(701, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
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
            this.btnSave.Location = new System.Drawing.Point(615, 276);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PanelAdmissionResActivity
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "Census Activity";
            this.Controls.Add(this.grpAdmission);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "PanelAdmissionResActivity";
            this.Size = new System.Drawing.Size(784, 320);
            this.VisibleChanged += new System.EventHandler(this.PanelAdmissionResActivity_VisibleChanged);
            this.grpAdmission.ResumeLayout(false);
            this.grpAdmission.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prepares the panel for one span: binds the lookups, decides DRG visibility, resets
		/// dtAdmit and fills the controls. The combos are bound first because ClearUI selects their
		/// first entries. It always returns true.
		/// </summary>
		public bool Initialize(int SpanID)
		{
            // Both contexts are read again on each call, so a change of client between calls is
            // picked up for the DRG decision.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

			this.cmbCloseReason.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xReferralPreadmitCloseReason"], "RecordStatus > -1", "Description", DataViewRowState.CurrentRows);
			this.cmbCloseReason.DisplayMember = "Description";
			this.cmbCloseReason.ValueMember = "xReferralPreadmitCloseReasonID";

			dtOrgUnit = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];
			dtOrgUnit.PrimaryKey = new DataColumn[] {dtOrgUnit.Columns["OrgUnitID"]};

			// Limits admitting facilities to those tied to the user's current org unit. Setting a
			// fresh BindingContext keeps this combo from sharing a position with other controls
			// bound to the same source.
			this.cmbReferringOrg.DataSource = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"], "OrgUnitID = " +((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			cmbReferringOrg.DisplayMember = "Name";
			cmbReferringOrg.ValueMember = "ExternalOrgUnitID";
			cmbReferringOrg.BindingContext = new BindingContext();
			
			cmbReferringCat.DataSource = ((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xReferringCat"];
			cmbReferringCat.DisplayMember = "Description";
			cmbReferringCat.ValueMember = "xReferringCatID";

			// Only clinicians of the user's org unit are offered, active ones first and then by
			// name.
			cmbReferringPhysician.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], "OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbReferringPhysician.DisplayMember = "ClinicianName";
			cmbReferringPhysician.ValueMember = "ClinicianID";

            // DRG fields appear only for a linked client at an integrated facility whose account
            // is linked. Otherwise DRG_ID is always saved as 0.
            if (cContext.IsLinked && sContext.IntegratedFacility == 1 && sContext.AccountLinked == 1) //Show DRG Fields and button
            {
                ShowDRG = true;
                lblDRGCode.Visible = lblDRGDescription.Visible = txtDRGCode.Visible = txtDRGDescription.Visible = btnFindDRG.Visible = true;
            }
            else
            {
                ShowDRG = false;
                lblDRGCode.Visible = lblDRGDescription.Visible = txtDRGCode.Visible = txtDRGDescription.Visible = btnFindDRG.Visible = false;
            }

			// SpanID is stored before PopulateUI runs, because PopulateUI finds the episode and
			// activity rows by it.
			this.SpanID = SpanID;
			// Clearing the dataset and adding one new row keeps dtAdmit at exactly one row.
			// btnSave_Click always writes into Rows[0].
			ds.Clear();
			DataRow drNew = dtAdmit.NewRow();
			// Only SpanID is set now. btnSave_Click fills the rest of this row from the controls
			// and drCache.
			drNew["SpanID"] = SpanID;
			dtAdmit.Rows.Add(drNew);
			// ClearUI runs first, so any field the episode leaves empty is blank rather than
			// holding the previous span's value.
			ClearUI();
			PopulateUI();
			
			return true;
		}

		private void ClearUI()
		{
			txtEpisodeNumber.Text = "";
			txtResidentID.Text = "";
			txtPreferredUnit.Text = "";
			txtPreferredRoom.Text = "";
			txtPreferredBed.Text = "";
			OrgUnitID = 0;
			dtpBeginDate.ClearDate();
			dtpEpisodeEndDate.ClearDate();
            txtTime.Text = "";
            txtEndTime.Text = "";
            cmbAMPM.SelectedIndex = 0;
            cmbEndAMPM.SelectedIndex = 0;
			// An empty lookup list is left with no selection. The AM/PM combos start with a blank
			// entry at index 0.
			cmbReferringOrg.SelectedIndex = cmbReferringOrg.Items.Count > 0 ? 0 : -1;
			cmbReferringCat.SelectedIndex = cmbReferringCat.Items.Count > 0 ? 0 : -1;
			cmbReferringPhysician.SelectedIndex = cmbReferringPhysician.Items.Count > 0 ? 0 : -1;
			cmbCloseReason.SelectedIndex = 0;
			txtNotes.Text = "";
			// The note button stays hidden unless PopulateUI finds an extended note.
			btnExtendedNote.Visible = false;
            txtDRGCode.Text = "";
            txtDRGDescription.Text = "";
            DRG_ID = 0;
		}

		private void PopulateUI()
		{
			// This local ds is the parent's dsActivity, not the field ds that goes to SetActivity.
			DataSet ds = ((PanelResActivity)this.Parent).dsActivity;
			// The episode table is keyed on SpanID here so that Find works. This assumes the
			// parent is a PanelResActivity whose dsActivity holds the span. If Find returns null,
			// the lines below throw.
			ds.Tables["Episode"].PrimaryKey = new DataColumn[] {ds.Tables["Episode"].Columns["SpanID"]};
			drCache = ds.Tables["Episode"].Rows.Find(SpanID);

			txtEpisodeNumber.Text = drCache["EpisodeNumber"].ToString();
			txtResidentID.Text = drCache["ResidentID"].ToString();
			// The begin date is split into the picker's date, a 12-hour time and AM/PM. Save joins
			// the three back together in the same order.
			dtpBeginDate.Text = ((DateTime)drCache["BeginDate"]).ToString("MM/dd/yyyy");
			// The "hh" format gives a 12-hour clock, so 14:30 shows as "02:30" with PM chosen
			// below.
			txtTime.Text = ((DateTime)drCache["BeginDate"]).ToString("hh:mm");
            // Midnight shows as 12:xx with AM, and noon as 12:xx with PM.
            cmbAMPM.Text = ((DateTime)drCache["BeginDate"]).Hour >= 12 ? "PM" : "AM";
			// An episode that has no end date lands in the catch and leaves the end fields blank.
			try
			{
				dtpEpisodeEndDate.Text = ((DateTime)drCache["EndDate"]).ToString("MM/dd/yyyy");
				txtEndTime.Text = ((DateTime) drCache["EndDate"]).ToString("hh:mm");
                cmbEndAMPM.Text = ((DateTime)drCache["EndDate"]).Hour >= 12 ? "PM" : "AM";
			}
			catch
			{
				// Only the date needs resetting here, because ClearUI already blanked the end time
				// and its AM/PM.
				dtpEpisodeEndDate.Text = "";
			}
			// Each lookup falls back to no selection when the cached id is null or is not among
			// the combo's values.
			try
			{
				cmbReferringOrg.SelectedValue = (int)drCache["xReferringOrgID"];
			}
			catch
			{
				cmbReferringOrg.SelectedIndex = -1;
			}
			try
			{
				cmbReferringCat.SelectedValue = (int)drCache["xReferringCatID"];
			}
			catch
			{
				cmbReferringCat.SelectedIndex = -1;
			}
			try
			{
				cmbReferringPhysician.SelectedValue = (int)drCache["ReferringPhysician"];
			}
			catch
			{
				cmbReferringPhysician.SelectedIndex = -1;
			}
			try
			{
				cmbCloseReason.SelectedValue = (int)drCache["xReferralPreadmitCloseReasonID"];
			}
			catch
			{
				cmbCloseReason.SelectedIndex = -1;
			}

			// When no OrgUnit row matches, the preferred fields keep ClearUI's blanks and
			// OrgUnitID stays 0.
			DataRow dr = dtOrgUnit.Rows.Find(drCache["PreferredOrgUnitID"]);
			if(dr != null)
			{
				txtPreferredBed.Text = dr["Name"].ToString();
				// The room and unit are found by walking up from the bed row itself.
				txtPreferredRoom.Text = FindRoom((int)dr["OrgUnitID"]);
				txtPreferredUnit.Text = FindUnit((int)dr["OrgUnitID"]);
				OrgUnitID = (int)dr["OrgUnitID"];
			}
			// Span types 10 and 11 are labelled Referral and Preadmit in the audit text on save.
			// Only those types show the preferred bed, the end date and time, and the close
			// reason.
			if( ((int)drCache["xSpanID"] == 10) || ((int)drCache["xSpanID"] == 11) )
			{
				btnSelect.Visible = true;
				lblPreferredOrgUnit.Visible = true;
				txtPreferredBed.Visible = true;
				lblPreferredUnit.Visible = true;
				txtPreferredUnit.Visible = true;
				lblPreferredRoom.Visible = true;
				txtPreferredRoom.Visible = true;
				lblEpisodeEndDate.Visible = true;
				dtpEpisodeEndDate.Visible = true;
                lblEndTime.Visible = true;
                txtEndTime.Visible = true;
                cmbEndAMPM.Visible = true;
				lblCloseReason.Visible = true;
				cmbCloseReason.Visible = true;
			}
			else
			{
				btnSelect.Visible = false;
				lblPreferredOrgUnit.Visible = false;
				txtPreferredBed.Visible = false;
				lblPreferredUnit.Visible = false;
				txtPreferredUnit.Visible = false;
				lblPreferredRoom.Visible = false;
				txtPreferredRoom.Visible = false;
				lblEpisodeEndDate.Visible = false;
				dtpEpisodeEndDate.Visible = false;
                lblEndTime.Visible = false;
                txtEndTime.Visible = false;
                cmbEndAMPM.Visible = false;
				lblCloseReason.Visible = false;
				cmbCloseReason.Visible = false;
			}
            if (ShowDRG)
            {
                // Turning DRG_Check off stops the Leave handler from validating or popping up
                // messages while the code box is filled from the cache. The D3 format pads the id,
                // so 5 shows as "005".
                DRG_Check = false;
                if(Convert.ToInt32(drCache["DRG_ID"]) > 0)
                {
                    txtDRGCode.Text = Convert.ToInt32(drCache["DRG_ID"]).ToString("D3");
                    // The description comes from the episode row, not from the DRG list.
                    txtDRGDescription.Text = drCache["DRG_Description"].ToString();
                }
                DRG_Check = true;
            }
            // The extended-note flag comes from the matching activity row, not from the episode
            // row. When there is no match, the plain admission note is shown.
            DataRow[] SpanCheck = ds.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = "+AdmitType);
            if (SpanCheck.Length > 0)
            {
                drActivity = SpanCheck[0];
                // A note over the 600-character limit of txtNotes lives in the extended note. The
                // short box is left blank, and the label points the user to the extended note.
                if ((int)drActivity["HasExNote"] == 1)
                {
                    HadExtendedNote = true;
                    HasExtendedNote = true;
                    btnExtendedNote.Visible = true;
                    lblNotes.Text = "Note Exceeds 600 Characters. Please see extended note.";
                    txtNotes.Text = "";
                }
                else
                {
                    HadExtendedNote = false;
                    HasExtendedNote = false;
                    btnExtendedNote.Visible = false;
                    lblNotes.Text = "Note";
                    txtNotes.Text = drCache["AdmissionNotes"].ToString();
                
                }
                
            }
            else
            {
                HadExtendedNote = false;
                HasExtendedNote = false;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Note";
                txtNotes.Text = drCache["AdmissionNotes"].ToString();
            }
        }

		/// <summary>
		/// Every failed check adds a line, so the user sees all problems in one message. The end
		/// date is optional and is parsed only when something was typed.
		/// </summary>
		private bool IsValid()
		{
			bool valid = true;
			string ValidMessage = "";

			if(dtpBeginDate.Text.Length == 0)
			{
				valid=false;
				ValidMessage += "Start Date Required\n";
			}
			else
			{
				if(!dtpBeginDate.CheckValidDate())
				{
					valid=false;
					ValidMessage += "Invalid Start Date\n";
				}
			}
			if(dtpEpisodeEndDate.Text.Length > 0)
			{
				try
				{
					// Only the date text is parsed here. The end time is joined to it in the save.
					DateTime.Parse(dtpEpisodeEndDate.Text);
				}
				catch
				{
					valid=false;
					ValidMessage += "Invalid End Date\n";
				}
			}
			if(!valid)
				MessageBox.Show(ValidMessage, "Error: Admission");

			return valid;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// A confirmation appears only in edit mode. Answering No keeps the unsaved changes.
			if(editmode && DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			editmode = false;
			
			// A SpanID of 0 means no episode is loaded, so the parent panel reinitializes instead
			// of this panel reloading itself.
			if(SpanID != 0)
			{
				// Replacing the extended note during this session set HasExNote to 0 on the
				// activity row. Restoring 1 before PopulateUI brings back the loaded record's
				// extended-note display.
				if (HadExtendedNote)
					drActivity["HasExNote"] = 1;
				ClearUI();
				PopulateUI();
				// SetReadOnly runs after PopulateUI because it reads btnExtendedNote.Visible,
				// which PopulateUI sets.
				SetReadOnly(this.Controls, true);
				((PanelResActivity)this.Parent).ResetMenuButtonAccess("Admission/Referral/Preadmit");			
			}
			else
				((PanelResActivity) Parent).Initialize();
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The default cursor is restored at the end, and also on the early return for a bad
			// start time.
			Cursor.Current = Cursors.WaitCursor;
			if (IsValid())
			{
				DataRow dr = dtAdmit.Rows[0];
				// TypeID and xSpanID both carry the span type. OrgUnitID gets the episode's
				// FacilityID, while the FacilityID column further down gets the user's current org
				// unit.
				dr["TypeID"] = drCache["xSpanID"];
				dr["xSpanID"] = drCache["xSpanID"];
				dr["OrgUnitID"] = drCache["FacilityID"];
				dr["ClientID"] = drCache["ClientID"];
				// Builds the start from the picker's date, the time text and AM/PM, for example
				// "03/14/2024 02:30 PM". IsValid does not check the time text, so a malformed time
				// shows a message here and the save stops.
				DateTime dtBegin;
				if (!DateTime.TryParse(dtpBeginDate.Text + " " + txtTime.Text + " " + cmbAMPM.Text, out dtBegin))
				{
					MessageBox.Show("Invalid Start Time", "Error: Admission");
					Cursor.Current = Cursors.Default;
					return;
				}
				// This and the other date columns are rewritten from the controls and drCache on
				// every save. A retry after an error reply therefore never converts an already
				// converted value a second time.
				dr["BeginDate"] = dtBegin;
				try
				{
					// A hidden end-date picker means the record is neither span type 10 nor 11, so
					// the cached end date passes through unchanged. A null cached end date makes
					// the cast throw, and the catch stores DBNull.
					if(dtpEpisodeEndDate.Visible)
					{
                        dr["EndDate"] = DateTime.Parse(dtpEpisodeEndDate.Text + " " + txtEndTime.Text + " " + cmbEndAMPM.Text);
					}
					else
					{
						dr["EndDate"] = (DateTime) drCache["EndDate"];
					}
				}
				catch
				{
					dr["EndDate"] = DBNull.Value;
				}
				// OrgUnitID is 0 when no preferred bed was found or picked, and 0 is saved as is.
				dr["PreferredOrgUnitID"] = OrgUnitID;
				// The org is tested by index, while category and physician rely on SelectedValue
				// being null when nothing is selected.
				if(cmbReferringOrg.SelectedIndex >= 0)
				{
					dr["xReferringOrgID"] = cmbReferringOrg.SelectedValue;
				}
				else
				{
					dr["xReferringOrgID"] = DBNull.Value;
				}
                dr["xReferringCatID"] = cmbReferringCat.SelectedValue ?? DBNull.Value;
				dr["ReferringPhysician"] = cmbReferringPhysician.SelectedValue ?? DBNull.Value;
                // Only when the record both started and still ends with an extended note are both
                // note columns blanked. Once btnExtendedNote_Click brings the long note back,
                // HasExtendedNote is false and the text box content is saved.
                if (HadExtendedNote && HasExtendedNote)
                {
                    dr["OrigAdmissionNotes"] = "";
                    dr["AdmissionNotes"] = "";
                }
                else 
                {
                    dr["OrigAdmissionNotes"] = dr["AdmissionNotes"];
                    dr["AdmissionNotes"] = txtNotes.Text;
                }
                if (ShowDRG)
                {
                    if (txtDRGCode.Text.Length > 0)
                    {
                        // A code such as "045" is saved as the number 45.
                        dr["DRG_ID"] = Convert.ToInt32(txtDRGCode.Text);
                    }
                    else
                    {
                        dr["DRG_ID"] = 0;
                    }
                }
                else 
                {
                    dr["DRG_ID"] = 0;
                }
				// These Orig columns carry the values as they were loaded, so the server can
				// compare them with the new ones. The -5 reply below is shown as another user's
				// change. This overwrites the OrigAdmissionNotes value set a few lines above.
				dr["OrigBeginDate"] = drCache["BeginDate"];
				dr["OrigxReferringOrgID"] = drCache["xReferringOrgID"];
				dr["OrigxReferringCatID"] = drCache["xReferringCatID"];
				dr["OrigEndDate"] = drCache["EndDate"];
				dr["OrigPreferredOrgUnitID"] = drCache["PreferredOrgUnitID"];
				dr["OrigAdmissionNotes"] = drCache["AdmissionNotes"];
				dr["OrigReferringPhysician"] = drCache["ReferringPhysician"];
				dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				try
				{
					// If reading the selected close reason throws, the reason is saved as null.
					dr["CloseReasonID"] = cmbCloseReason.SelectedValue;
				}
				catch
				{
					dr["CloseReasonID"] = DBNull.Value;
				}
				
				// Converts the dataset's date values from facility time to server time before
				// sending. This must run after every date column is filled and before SetActivity.
				CommonFunctions.TZProcessDataSet(ds, "facility", "server");

				try
				{
					// The server reports its outcome in the first row's ReturnValue. The negative
					// codes below map to the messages shown. Any other value counts as success and
					// becomes the parent's iCurrentID.
					int RV = (int) objClient.SetActivity(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Rows[0]["ReturnValue"];

					if(RV == -1)
						MessageBox.Show("Date can't be later than today's date.");
					else if(RV == -3 || RV == -2)
						MessageBox.Show("Can't overlap with another episode.");
					else if(RV == -10)
						MessageBox.Show("Resident not in the correct status on the date chosen.");
					else if(RV == -4)
						MessageBox.Show("Invalid date selected for the preadmission record.");
					else if(RV == -11)
						MessageBox.Show("Admission must be earliest record in an episode.");
					else if(RV == -12)
						MessageBox.Show("There can be no referrals, preadmits or episodes inside of another episode.");
					else if(RV == -5)
					{
						// After a -5 reply, the panel tells its parent that the data changed, so
						// the parent can reload it.
						MessageBox.Show("Warning: Another user has made changes to this record. Please refresh.");
						((PanelResActivity) Parent).OnDataChanged();
					}
					else
					{
						string cType = "Admission";
						if( ((int)drCache["xSpanID"]) == 10 )
							cType = "Referral";
						else if( ((int)drCache["xSpanID"]) == 11 )
							cType = "Preadmit";

						// Names come from the selected DataRowView. When nothing is selected, the
						// access throws and the empty string is kept, so the event data carries an
						// empty value.
						string strSource = "";
						string strOrg = "";

						try
						{
							strOrg = ((DataRowView) cmbReferringOrg.SelectedItem)["Name"].ToString().Replace(",", "");
						}
						catch
						{
						}
						try
						{
							strSource = ((DataRowView) cmbReferringCat.SelectedItem)["Description"].ToString().Replace(",", "");
						}
						catch
						{
						}

						// The IDs are read the same way and stay empty when nothing is selected.
						string strID = "";
						string strCatID = "";
						try
						{
							strCatID = cmbReferringCat.SelectedValue.ToString();
						}
						catch
						{
						}
						try
						{
							strID = cmbReferringOrg.SelectedValue.ToString();
						}
						catch
						{
						}

						// The commas in names were stripped above because BuildEventData receives
						// a comma-separated list of key=value pairs. A comma inside a value would
						// split a pair.
						string XMLData = Velreto.Client.EMR.Common.BuildEventData("EditType=Edit,AdmissionType=" + cType + ",AdmissionSource=" + strSource  + ",AdmissionSourceID=" + strCatID + ",ReferringOrg=" + strOrg + ",ReferringOrgID=" + strID + ",DateTime=" + DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text + " " + cmbAMPM.Text).ToString("MM/dd/yyyy hh:mm tt"));
						// The event is queued only on the success branch, so a rejected save
						// records no event.
						Velreto.Client.EMR.Common.InsertQueue(20, XMLData);

						// The working dataset is cleared only after a successful save. On an error
						// reply, the user's row stays for another try.
						editmode = false;
						// ds.Clear empties dtAdmit completely. The next Initialize adds its row
						// back.
						ds.Clear();
						((PanelResActivity)this.Parent).iCurrentID = RV;
						((PanelResActivity)this.Parent).iType = (int)drCache["xSpanID"];
						((PanelResActivity)this.Parent).OnDataChanged();
					}
				}
				catch(Exception myex)
				{
					// Exceptions inside the try land here, whether from the server call, from
					// reading its reply or from building the event data. dtAdmit keeps its row,
					// with dates in server time until the next save rewrites them.
					frmUnityError myfrmError = new frmUnityError();

					myfrmError.Initialize(myex);
					myfrmError.ShowDialog();
				}
			}
			Cursor.Current=Cursors.Default;
		}

		/// <summary>
		/// Stores the picked org unit as the preferred bed. The room and unit names are derived by
		/// walking up its parents.
		/// </summary>
		private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
		{
			// The OrgUnitID set here is what the next save sends as PreferredOrgUnitID. The bed
			// box shows the node's text.
			OrgUnitID = e.NL.OrgUnitID;
			txtPreferredBed.Text = e.NL.Text;
			txtPreferredRoom.Text = FindRoom(e.NL.OrgUnitID);
			txtPreferredUnit.Text = FindUnit(e.NL.OrgUnitID);
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The parameterless constructor opens the picker in bed-only mode. The handler is
			// attached before ShowDialog, which blocks until the picker closes. A cancelled pick
			// leaves the preferred fields unchanged.
			FormOrgUnitSelect Org = new FormOrgUnitSelect();
			Org.WindowState = FormWindowState.Normal;
			Org.OrgUnitSelected += new OrgUnitEventHandler(OrgUnitSelected);
			Org.StartPosition = FormStartPosition.CenterParent;
			Org.ShowDialog((IWin32Window)this.ParentForm);
		}

		/// <summary>
		/// bFlag true means viewing and false means editing. The episode number, resident number
		/// and the three preferred location boxes stay read-only in both modes, because the
		/// location changes only through the Select picker.
		/// </summary>
		public void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			btnSelect.Enabled = !bFlag;
			// The date pickers use their own SetReadOnly. Tab stops follow editability, so tabbing
			// skips locked fields.
			dtpBeginDate.SetReadOnly(bFlag);
			dtpBeginDate.TabStop = !bFlag;
			dtpEpisodeEndDate.SetReadOnly(bFlag);
			dtpEpisodeEndDate.TabStop = !bFlag;
			txtTime.ReadOnly = bFlag;
			txtTime.TabStop = !bFlag;
            cmbAMPM.Enabled = !bFlag;
            txtEndTime.ReadOnly = bFlag;
            txtEndTime.TabStop = !bFlag;
            cmbEndAMPM.Enabled = !bFlag;
			cmbReferringOrg.Enabled = !bFlag;
			cmbReferringCat.Enabled = !bFlag;
			cmbReferringPhysician.Enabled = !bFlag;
			txtNotes.ReadOnly = bFlag;
			txtNotes.TabStop = !bFlag;
			txtEpisodeNumber.ReadOnly = true;
			txtEpisodeNumber.TabStop = false;
			txtResidentID.ReadOnly = true;
			txtResidentID.TabStop = false;
			txtPreferredBed.ReadOnly = true;
			txtPreferredBed.TabStop = false;
			txtPreferredUnit.ReadOnly = true;
			txtPreferredUnit.TabStop = false;
			txtPreferredRoom.ReadOnly = true;
			txtPreferredRoom.TabStop = false;
			cmbCloseReason.Enabled = !bFlag;

            txtDRGCode.ReadOnly = bFlag;
            txtDRGCode.TabStop = !bFlag;
            btnFindDRG.Enabled = !bFlag;


            // This keeps EditMode in step with the controls, and Cancel reads it to decide whether
            // to ask for confirmation.
            this.editmode = !bFlag;
            // While an extended note exists, the short-note box is enabled only in read-only mode.
            // In edit mode it is disabled and the note button takes over.
            if (btnExtendedNote.Visible)
            {
                btnExtendedNote.Enabled = (!bFlag);
                txtNotes.Enabled = (bFlag);
            }
            if (!bFlag && txtDRGCode.Visible)
            {
                // The DRG list is fetched from the server once and then kept in the shared cache
                // under "DRGS". Later panels reuse it through dsDRG. This happens only when
                // editing starts and the DRG fields are visible.
                if (!Cache.CheckCacheExists("DRGS"))
                {
                    Velreto.Server.Client objclient = new Server.Client();
                    dsDRG = objclient.GetAllDRGs(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()); ;

                    Cache.AddtoCache("DRGS", "", -1);
                    Cache.SetCacheObject("DRGS", dsDRG);
                }
                else
                {
                    // An earlier panel's cached list is taken only when this panel has none yet.
                    if (dsDRG == null)
                    {
                        dsDRG = (DataSet)Cache.GetCacheObject("DRGS");
                    }
                }
            }
            
        }

		private string FindRoom(int OUID)
		{
			// Example: a bed whose parent is a room row named 301 returns "301". Each call climbs
			// one ParentID.
			DataRow dr = dtOrgUnit.Rows.Find(OUID);

			// An ID with no OrgUnit row, such as 0 when no bed is set, yields an empty name.
			if(dr == null)
			{
				return "";
			}

			// Walks up ParentID links until it reaches a row whose xOrgUnitID is 4, and returns
			// that row's Name. A missing row at any step ends the walk with "".
			if( ((int)dr["xOrgUnitID"])==4)
				return ((string)dr["Name"]);
			else
				return (FindRoom((int)dr["ParentID"]));
		}

		private string FindUnit(int OUID)
		{
			// From a bed, the walk climbs through the room to the unit. Called on a room, it needs
			// one step fewer.
			DataRow dr = dtOrgUnit.Rows.Find(OUID);

			if(dr == null)
			{
				return "";
			}

			// Same upward walk as FindRoom, but it stops at xOrgUnitID 3.
			if( ((int)dr["xOrgUnitID"])==3)
				return ((string)dr["Name"]);
			else
				return (FindUnit((int)dr["ParentID"]));

		}

		#region Time and Date Routines
		private void Time_OnLeave(object sender, System.EventArgs e)
		{
			// Reformats the time text only when Format.CheckTime accepts it. Invalid text is left
			// as typed.
			if(Format.CheckTime(((TextBox)sender).Text))
				((TextBox)sender).Text = Format.TextTime(((TextBox)sender).Text);
		}

        /// <summary>
        /// Same reformatting as Time_OnLeave, attached to the end-time box.
        /// </summary>
        private void EndTime_OnLeave(object sender, System.EventArgs e)
        {
            if (Format.CheckTime(((TextBox)sender).Text))
                ((TextBox)sender).Text = Format.TextTime(((TextBox)sender).Text);
        }

        private void cmbEndAMPM_OnLeave(object sender, EventArgs e)
        {
            // Leaving the meridiem combo blank defaults it to AM, which is index 1.
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                ((ComboBox)sender).SelectedIndex = 1;
            }
        }

		private void cmbAMPM_OnLeave(object sender, EventArgs e)
		{
			// Same default as the end time: a blank start AM/PM becomes AM.
			if(((ComboBox)sender).SelectedIndex == 0)
			{
				((ComboBox)sender).SelectedIndex = 1;
			}
		}
		#endregion

		/// <summary>
		/// Opens the admission topic of the compiled help file, which is named by a relative path.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Changing_Admission_Information.htm#ReferringOrg");
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			// Opens the comments form for the current client with the Admission comment type. The
			// access check below only decides the flag passed as its third argument.
			Velreto.Client.CarePlan.frmComments myfrmComments = new frmComments();
			SecurityContext myContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			bool ExSec2 = false;

			// An access result of 2 gives the comments form ExSec2 = false. Any other result gives
			// true.
			int AddNew = myContext.CheckAccess("Admission/Referral/Preadmit", "Progress Note", 0, false);

			if(AddNew == 2)
				ExSec2 = false;
			else
				ExSec2 = true;

			myfrmComments.Initialize((int)CommentType.Admission, (ClientContext)Cache.GetCacheObject("ClientContext"), ExSec2);
			myfrmComments.StartPosition = FormStartPosition.CenterParent;
			myfrmComments.ShowDialog((IWin32Window)this.ParentForm);
		}

		private void btnExtendedNote_Click(object sender, System.EventArgs e)
		{
            FormExNote fNote = new FormExNote();
            // The note dialog is keyed by this panel's Name, AdmitType and SpanID, the same span
            // and type PopulateUI used to find drActivity.
            fNote.Initialize(this.Name, AdmitType, SpanID, 0, 0);
			fNote.Visible = false;
            fNote.ShowDialog(this);
            string ReturnText = fNote.NewNote;
            // A non-empty returned note replaces the extended note. The flag on the activity row
            // is cleared, so the save writes the text box content.
            if (ReturnText.Length > 0)
            {
                HasExtendedNote = false;
                // Cancel undoes this change through HadExtendedNote, which still records that the
                // loaded record had an extended note.
                drActivity["HasExNote"] = 0;
                this.txtNotes.Text = ReturnText;
                // The box is enabled here because SetReadOnly disabled it in edit mode while the
                // extended note existed.
                this.txtNotes.Enabled = true;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Note";
            }
		}

		private void PanelAdmissionResActivity_VisibleChanged(object sender, System.EventArgs e)
		{
            if (this.Visible)
            {
                // On showing, the extended-note button starts disabled. SetReadOnly enables it
                // only for editing.
                if (btnExtendedNote.Visible)
                {
                    btnExtendedNote.Enabled = false;
                }
            }
		}

        private void btnFindDRG_Click(object sender, System.EventArgs e)
        {
            FormSearchDRG fDRG = new FormSearchDRG();
            if (txtDRGCode.Text.Length > 0)
            {
                // The typed code becomes the starting selection in the search form. A cancelled
                // search keeps the typed DRG_ID.
                DRG_ID = Convert.ToInt32(txtDRGCode.Text);
            }
            
            // FormSearchDRG.Initialize reads dsDRG, which is loaded when edit mode starts. This
            // button is enabled only in edit mode.
            fDRG.Initialize(DRG_ID,dsDRG);
            fDRG.Visible = false;
            fDRG.ShowDialog(this);
            if (fDRG.DialogResult == DialogResult.OK)
            {
                DRG_ID = fDRG.DRG_ID;
                // The code is padded to three digits, so 7 shows as "007", the same form
                // txtDRGCode_Leave accepts.
                txtDRGCode.Text = DRG_ID.ToString("D3");
                // The picked code comes from the same dsDRG, so the description lookup finds it.
                txtDRGDescription.Text = GetDRGDescription(DRG_ID);
            }
        }

        private string GetDRGDescription(int Code)
        {
            // Takes the first row whose DRG_ID matches. If there is no match, indexing [0] throws,
            // which the callers catch or let surface.
            return dsDRG.Tables[0].Select("DRG_ID=" + Code)[0]["Description"].ToString();
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A character outside ASCII encodes as '?', so only the Enter key triggers the
                // check.
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] mybyte = ascii.GetBytes(e.KeyChar.ToString());
                // Byte 13 is the carriage return from the Enter key, so pressing Enter runs the
                // same check as leaving the box.
                if (mybyte[0] == 13)
                {
                    // Enter runs the check without moving focus, so the Leave event runs it again
                    // when the user tabs away.
                    txtDRGCode_Leave(sender, new EventArgs());
                }
            }
            catch
            { }
        }

        private void txtDRGCode_Leave(object sender, System.EventArgs e)
        {
            // The code must be exactly three digits, such as "012", and must exist in dsDRG. If
            // either check fails, the box is cleared. An empty box resets DRG_ID to 0.
            if (DRG_Check) 
            {
                if (txtDRGCode.Text.Length > 0)
                {
                    string reMatch = @"^[0-9]{3}$";
                    if (!Regex.IsMatch(txtDRGCode.Text, reMatch))
                    {
                        MessageBox.Show("The DRG Code chosen is not a valid code", "Error: DRG Code");
                        txtDRGCode.Text = "";
                        txtDRGDescription.Text = "";
                    }
                    else
                    {
                        try
                        {
                            // A valid code only fills the description. DRG_ID is not updated,
                            // because the save reads txtDRGCode.
                            txtDRGDescription.Text = GetDRGDescription(Convert.ToInt32(txtDRGCode.Text));
                        }
                        catch
                        {
                            MessageBox.Show("The DRG Code chosen is not a valid code", "Error: DRG Code");
                            txtDRGCode.Text = "";
                            txtDRGDescription.Text = "";
                            DRG_ID = 0;
                        }
                    }
                }
                else
                {
                    txtDRGDescription.Text = "";
                    DRG_ID = 0;
                }
            }
        }

	}
}
