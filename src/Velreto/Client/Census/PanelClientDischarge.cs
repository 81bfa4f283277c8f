/*
 * Edits the discharge of one episode inside a resident activity panel. Initialize builds a one-row
 * SetActivity table, binds the lookup combos to cached support data, and loads the episode's
 * values from the parent PanelResActivity's dsActivity. btnSave_Click validates through IsValid
 * and asks about a missing discharge diagnosis. It then copies the controls and the loaded
 * originals into the row, asks the server through CheckActivityState, and writes it with
 * SetActivity. On success it queues an event, clears the table and has the parent reload.
 * SetReadOnly and btnCancel_Click switch between viewing and editing, and Initialize must run
 * before a save because the save reads the row, drCache and dsDiagnosis it sets up.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using Velreto.Server;
using Velreto.ServerProxy;

using Velreto.Client.Common;
using Velreto.Client;
using Velreto.Client.CarePlan;
using Velreto.Client.EMR;
using Telerik.WinControls.UI;
#endregion

namespace Velreto.Client.Census
{
	/// <summary>
	/// Several methods cast Parent to PanelResActivity and read its dsActivity, so this control has
	/// to be placed inside one before Initialize, IsValid, save or cancel run.
	/// </summary>
	public class PanelClientDischarge : CustomUserControl,
		iResActivityPanel
	{
        #region DECLARATIONS
        /// <summary>
        /// Server proxy behind CheckActivityState, SetActivity and GetActivityDiagnosis.
        /// </summary>
        private Velreto.Server.Client objClient = new Velreto.Server.Client();
        private Velreto.Server.Span objSpan = new Velreto.Server.Span();
        /// <summary>
        /// Initialize replaces this with the cached SecurityContext, and only the clinician filter
        /// there reads it; the other methods fetch the context from Cache each time.
        /// </summary>
        SecurityContext sc = new SecurityContext();
        #endregion

		private System.Windows.Forms.GroupBox grpAddEdit;
		private System.Windows.Forms.Label label10;
        private Velreto.Client.Common.CustomComboBox cmbClinician;
        private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;
		private VelretoButton btnSave;
        private Velreto.Client.Common.CustomComboBox cmbReason;
		/// <summary>
		/// Filled by RefreshDiagnosis from the server; save reads its Diagnosis row count to decide
		/// whether to warn about a missing diagnosis.
		/// </summary>
		public DataSet dsDiagnosis;
		private VelretoButton button1;
		private FormDiagnosisDischargeEdit frmSearch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDischargeNum;
        private Velreto.Client.Common.CustomComboBox cmbDischargeTo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private VelretoButton btnDiagnosis;
		private DateTimePickerCustom dtpEndDate;
		private System.Windows.Forms.TextBox txtTime;
        private Velreto.Client.Common.CustomComboBox cmbAMPM;
		private VelretoButton btnCancel;
		/// <summary>
		/// True while the form is editable; SetReadOnly sets it to the opposite of its flag, and
		/// save and cancel set it false. Cancel only asks to discard changes while it is true.
		/// </summary>
		private bool editmode = false;
		// Current data, pertinent to operation
		private DataTable dt;
		/// <summary>
		/// Wraps dt so the row can be time-converted by TZProcessDataSet and sent whole to
		/// SetActivity; clearing it after a save also empties dt.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// The parent's Episode row for SpanID; PopulateUI reads it for the controls, save copies
		/// it into the Orig* columns, and cancel checks its reason id.
		/// </summary>
		DataRow drCache;
		private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbMDSDischargeType;
        private Velreto.Client.Common.VelretoButton btnHelp;
        private Velreto.Client.Common.VelretoButton btnHelp2;
		/// <summary>
		/// Episode key used to find the Episode row, to select the Activity rows, and to open the
		/// extended note.
		/// </summary>
		int SpanID;
		private System.Windows.Forms.Label lblDiagnosis;
		private VelretoButton btnExtendedNote;
		/// <summary>
		/// Set by PopulateUI when the episode has no readable EndDate; chooses EditType=Add or
		/// EditType=Edit in the event data after a save.
		/// </summary>
		bool bAdd = false;
        /// <summary>
        /// First Activity row of TypeID 100 for this span; its HasExNote is cleared when a new
        /// extended note is loaded and set back on cancel. It stays unchanged when no such row
        /// exists.
        /// </summary>
        DataRow drActivity;
        /// <summary>
        /// Extended-note state as loaded; only cancel and save read it, and only PopulateUI changes
        /// it.
        /// </summary>
        private bool HadExtendedNote = false;
        private Velreto.Client.Common.CustomComboBox cmbDischargeDisposition;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Starts equal to HadExtendedNote and turns false once btnExtendedNote_Click loads a new
        /// note into the text box.
        /// </summary>
        private bool HasExtendedNote = false;

		public PanelClientDischarge()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
			set { editmode = value; }
		}

		/// <summary>
		/// Builds the one-row SetActivity table sent to the server, fills the lookups, and loads
		/// the episode's current discharge values. The combos must be bound before ClearUI and
		/// PopulateUI, because those set SelectedIndex 0 and SelectedValue on them.
		/// </summary>
		public bool Initialize(int SpanID,bool isNew)
		{
			// Refreshed on every Initialize so the OrgUnitID used in the clinician filter is the
			// current one.
			sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			// Establish the SetActivity table
			dt = new DataTable("SetActivity");
			dt.Columns.Add("DischargeDate", typeof(System.DateTime));
			dt.Columns.Add("xDischargeReasonID", typeof(Int32));
			dt.Columns.Add("DischargeDescription", typeof(string));
			dt.Columns.Add("DischargeNumber", typeof(string));
			dt.Columns.Add("DischargeTo", typeof(Int32));
			dt.Columns.Add("AuthorizingClinician", typeof(Int32));
			dt.Columns.Add("EpisodeID", typeof(Int32));
			dt.Columns.Add("TypeID", typeof(Int32));
			dt.Columns.Add("xMDSDischargeReasonID", typeof(Int32));
			dt.Columns.Add("OrigDischargeDate", typeof(System.DateTime));
			dt.Columns.Add("OrigxDischargeReasonID", typeof(Int32));
			dt.Columns.Add("OrigDischargeDescription", typeof(string));
			dt.Columns.Add("OrigDischargeNumber", typeof(string));
			dt.Columns.Add("OrigDischargeTo", typeof(string));
			dt.Columns.Add("OrigAuthorizingClinician", typeof(Int32));
			dt.Columns.Add("OrigxMDSDischargeReasonID", typeof(Int32));
			dt.Columns.Add("FacilityID", typeof(Int32));
            dt.Columns.Add("OrigxDischargeDispositionID", typeof(Int32));
            dt.Columns.Add("xDischargeDispositionID", typeof(Int32));
            dt.Columns.Add("xDischargeDisposition", typeof(string));

            ds = new DataSet();
			ds.Tables.Add(dt);

			// Populate Drop Downs
			cmbAMPM.Items.Clear();
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			// Destinations are limited to external units of the current OrgUnitID and sorted by
			// Name.
			cmbDischargeTo.DataSource = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"],
				"OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),
				"Name", DataViewRowState.CurrentRows);
			cmbDischargeTo.DisplayMember = "Name";
			cmbDischargeTo.ValueMember = "ExternalOrgUnitID";

            string strFilter = "OrgUnitID = " + sc.OrgUnitID.ToString();
            // New discharges only offer clinicians with ActiveStatus above -1. Editing keeps all
            // of them, so an inactive clinician already on the record can still be selected.
            if (isNew)
            {
                strFilter += " AND ActiveStatus > -1";
            }
            // Sorting ActiveStatus DESC puts higher statuses first, for example 1 before 0 before
            // -1, and names alphabetically within each. ClearUI then selects the first row of this
            // order.
            cmbClinician.DataSource = new System.Data.DataView(((System.Data.DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], strFilter, "ActiveStatus DESC, ClinicianName", System.Data.DataViewRowState.CurrentRows);

            cmbClinician.DisplayMember = "ClinicianName";
            cmbClinician.ValueMember = "ClinicianID";

            // The empty filter keeps all reasons. Sorting by Description makes index 0 the
            // alphabetically first reason, which IsValid treats as no selection.
            cmbReason.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"],"","Description",DataViewRowState.CurrentRows);
			cmbReason.DisplayMember = "Description";
			cmbReason.ValueMember = "xDischargeReasonID";

            // Bound to the table itself rather than a sorted view, so index 0 is the table's first
            // row; IsValid treats that row as no selection.
            cmbMDSDischargeType.DataSource = ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xMDSDischargeReason"];
            cmbMDSDischargeType.DisplayMember = "Description";
            cmbMDSDischargeType.ValueMember = "xMDSDischargeReasonID";

			// Set Hidden Variables
            label7.Visible = false;
            cmbDischargeDisposition.Visible = false;
			// Reset before PopulateUI, which sets it back to true when the episode has no end
			// date.
			bAdd=false;
			this.SpanID = SpanID;
			// Diagnoses are fetched before the form is filled, so the label colour is right as
			// soon as the panel appears.
			RefreshDiagnosis();
			ClearUI();
			PopulateUI();

			// Add a new row
			DataRow dr = dt.NewRow();
			dt.Rows.Add(dr);

			return true;
		}

		/// <summary>
		/// Each combo goes to its first entry and each text field is blanked. PopulateUI's catch
		/// branches fall back to these same defaults, so a value that cannot be read looks the same
		/// as a cleared field.
		/// </summary>
		private void ClearUI()
		{
			// Episode Detail
			cmbAMPM.SelectedIndex = 0;
			cmbClinician.SelectedIndex = 0;
			cmbDischargeTo.SelectedIndex = 0;
			cmbMDSDischargeType.SelectedIndex = 0;
			cmbReason.SelectedIndex = 0;

			// Discharge Criteria
			dtpEndDate.Text = "";
			txtTime.Text = "";
			txtDescription.Text = "";
			txtDischargeNum.Text = "";
		}

		private void PopulateUI()
		{
			// This local ds is the parent's dsActivity and hides the field ds that holds the
			// SetActivity table.
			DataSet ds = ((PanelResActivity)this.Parent).dsActivity;
			// Find needs a primary key, so SpanID is set as the key of the parent's Episode table
			// on every load. drCache is null if no episode matches, which turns every field below
			// into its catch default.
			ds.Tables["Episode"].PrimaryKey = new DataColumn[] { ds.Tables["Episode"].Columns["SpanID"] };
			drCache = ds.Tables["Episode"].Rows.Find(SpanID);
			// A missing or null EndDate makes the cast throw, which is what marks this as an add
			// rather than an edit for the event data.
			try
			{ 
				dtpEndDate.Text = ((DateTime)drCache["EndDate"]).ToString("MM/dd/yyyy"); 
			}
			catch
			{
				bAdd = true;
				dtpEndDate.Text = "";
			}
			// hh gives a 12-hour clock, so 14:30 shows as "02:30", and the AM/PM box below
			// restores the half of the day.
			try { txtTime.Text = ((DateTime)drCache["EndDate"]).ToString("hh:mm"); }
			catch { txtTime.Text = ""; }
			// Hour uses the 24-hour clock, so an EndDate of 14:30 gives Hour 14 and selects PM,
			// and 09:15 selects AM.
			try { cmbAMPM.Text = ((DateTime)drCache["EndDate"]).Hour >= 12 ? "PM" : "AM"; }
			catch { cmbAMPM.SelectedIndex = 0; }
			try { cmbClinician.SelectedValue = drCache["AuthorizingClinician"]; }
			catch { cmbClinician.SelectedIndex = 0; }
			try { cmbReason.SelectedValue = drCache["xDischargeReasonID"]; }
			catch { cmbReason.SelectedIndex = 0; }
			try { txtDischargeNum.Text = drCache["DischargeNumber"].ToString(); }
			catch { txtDischargeNum.Text = ""; }
			// The int cast throws on DBNull, so a null DischargeLocationID falls back to the first
			// destination.
			try { cmbDischargeTo.SelectedValue = (int)drCache["DischargeLocationID"]; }
			catch { cmbDischargeTo.SelectedIndex = 0; }
            try { cmbMDSDischargeType.SelectedValue = (int)drCache["xMDSDischargeReasonID"]; }
            catch { cmbMDSDischargeType.SelectedIndex = 0; }
            // TypeID 100 is the discharge activity type used throughout this panel. Only the first
            // matching row is used for the extended-note flag.
            DataRow[] rows = ds.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = 100");
            if (rows.Length > 0)
            {
                drActivity = rows[0];
                if (((int)drActivity["HasExNote"]) == 1)
                {
                    HadExtendedNote = true;
                    HasExtendedNote = true;
                    btnExtendedNote.Visible = true;
                    // 600 matches txtDescription.MaxLength. Longer notes are kept as an extended
                    // note and the box stays blank.
                    lblNote.Text = "Note Exceeds 600 Characters. Please see extended note.";
                    txtDescription.Text = "";
                }
                else
                {
                    HadExtendedNote = false;
                    HasExtendedNote = false;
                    btnExtendedNote.Visible = false;
                    lblNote.Text = "Note";
                    try
                    {
                        // A database null is DBNull.Value, not null, so this branch still runs and
                        // DBNull's ToString yields an empty string.
                        if (null != drCache["DischargeDescription"])
                        { txtDescription.Text = drCache["DischargeDescription"].ToString(); }
                        else
                        { txtDescription.Text = ""; }
                    }
                    catch { txtDescription.Text = ""; }
                }
            }
            else
            {
                HadExtendedNote = false;
                HasExtendedNote = false;
                btnExtendedNote.Visible = false;
                lblNote.Text = "Note";
                try
                {
                    if (null != drCache["DischargeDescription"])
                    { txtDescription.Text = drCache["DischargeDescription"].ToString(); }
                    else
                    { txtDescription.Text = ""; }
                }
                catch { txtDescription.Text = ""; }
            }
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
            this.lblNote = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.button1 = new Velreto.Client.Common.VelretoButton();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbReason = new Velreto.Client.Common.CustomComboBox();
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.cmbDischargeDisposition = new Velreto.Client.Common.CustomComboBox();
            this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
            this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.cmbMDSDischargeType = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnDiagnosis = new Velreto.Client.Common.VelretoButton();
            this.lblDiagnosis = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDischargeTo = new Velreto.Client.Common.CustomComboBox();
            this.txtDischargeNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(16, 168);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(610, 16);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Notes";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Discharge Date";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(312, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Discharge Reason";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.None)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(615, 283);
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
            // cmbClinician
            // 
            this.cmbClinician.AccessibleName = "Authorizing Clinician";
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.DropDownWidth = 104;
            this.cmbClinician.Location = new System.Drawing.Point(16, 136);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(250, 21);
            this.cmbClinician.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Icon = "";
            this.button1.Location = new System.Drawing.Point(504, 392);
            this.button1.Name = "button1";
            this.button1.ReadOnlyDisabled = false;
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleName = "Notes";
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(16, 184);
            this.txtDescription.MaxLength = 600;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(717, 80);
            this.txtDescription.TabIndex = 18;
            // 
            // cmbReason
            // 
            this.cmbReason.AccessibleName = "Discharge Reason";
            this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.DropDownWidth = 104;
            this.cmbReason.Location = new System.Drawing.Point(312, 88);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(152, 21);
            this.cmbReason.TabIndex = 10;
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.cmbDischargeDisposition);
            this.grpAddEdit.Controls.Add(this.btnExtendedNote);
            this.grpAddEdit.Controls.Add(this.btnHelp2);
            this.grpAddEdit.Controls.Add(this.btnHelp);
            this.grpAddEdit.Controls.Add(this.cmbMDSDischargeType);
            this.grpAddEdit.Controls.Add(this.label1);
            this.grpAddEdit.Controls.Add(this.cmbAMPM);
            this.grpAddEdit.Controls.Add(this.txtTime);
            this.grpAddEdit.Controls.Add(this.dtpEndDate);
            this.grpAddEdit.Controls.Add(this.btnDiagnosis);
            this.grpAddEdit.Controls.Add(this.lblDiagnosis);
            this.grpAddEdit.Controls.Add(this.label4);
            this.grpAddEdit.Controls.Add(this.label3);
            this.grpAddEdit.Controls.Add(this.cmbDischargeTo);
            this.grpAddEdit.Controls.Add(this.txtDischargeNum);
            this.grpAddEdit.Controls.Add(this.label2);
            this.grpAddEdit.Controls.Add(this.label10);
            this.grpAddEdit.Controls.Add(this.cmbClinician);
            this.grpAddEdit.Controls.Add(this.lblNote);
            this.grpAddEdit.Controls.Add(this.txtDescription);
            this.grpAddEdit.Controls.Add(this.label6);
            this.grpAddEdit.Controls.Add(this.cmbReason);
            this.grpAddEdit.Controls.Add(this.label5);
            this.grpAddEdit.Controls.Add(this.label7);
            this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 272);
            this.grpAddEdit.TabIndex = 0;
            this.grpAddEdit.TabStop = false;
            this.grpAddEdit.Text = "Discharge";
            // 
            // cmbDischargeDisposition
            // 
            this.cmbDischargeDisposition.AccessibleName = "Discharge Dispostion";
            this.cmbDischargeDisposition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeDisposition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeDisposition.DropDownWidth = 104;
            this.cmbDischargeDisposition.Location = new System.Drawing.Point(512, 40);
            this.cmbDischargeDisposition.Name = "cmbDischargeDisposition";
            this.cmbDischargeDisposition.Size = new System.Drawing.Size(259, 21);
            this.cmbDischargeDisposition.TabIndex = 22;
            this.cmbDischargeDisposition.Visible = false;
            this.cmbDischargeDisposition.SelectedIndexChanged += new System.EventHandler(this.cmbDischargeDisposition_SelectedIndexChanged);
            // 
            // btnExtendedNote
            // 
            this.btnExtendedNote.AccessibleName = "";
            this.btnExtendedNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtendedNote.Icon = "note_24";
            this.btnExtendedNote.Location = new System.Drawing.Point(739, 184);
            this.btnExtendedNote.Name = "btnExtendedNote";
            this.btnExtendedNote.ReadOnlyDisabled = false;
            this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
            this.btnExtendedNote.TabIndex = 21;
            this.btnExtendedNote.UseVisualStyleBackColor = false;
            this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
            // 
            // btnHelp2
            // 
            this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp2.Icon = "help_24";
            this.btnHelp2.Location = new System.Drawing.Point(598, 130);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.ReadOnlyDisabled = false;
            this.btnHelp2.Size = new System.Drawing.Size(32, 30);
            this.btnHelp2.TabIndex = 20;
            this.btnHelp2.UseVisualStyleBackColor = false;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(470, 82);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 30);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmbMDSDischargeType
            // 
            this.cmbMDSDischargeType.AccessibleName = "Discharge Type";
            this.cmbMDSDischargeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMDSDischargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMDSDischargeType.Location = new System.Drawing.Point(312, 136);
            this.cmbMDSDischargeType.Name = "cmbMDSDischargeType";
            this.cmbMDSDischargeType.Size = new System.Drawing.Size(280, 21);
            this.cmbMDSDischargeType.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(312, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Discharge Type";
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Discharge Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(168, 40);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(48, 21);
            this.cmbAMPM.TabIndex = 4;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Discharge Date";
            this.txtTime.Location = new System.Drawing.Point(120, 40);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(48, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.AccessibleName = "Discharge Date";
            this.dtpEndDate.Location = new System.Drawing.Point(16, 40);
            this.dtpEndDate.LowCalendar = ((short)(0));
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(96, 24);
            this.dtpEndDate.TabIndex = 1;
            // 
            // btnDiagnosis
            // 
            this.btnDiagnosis.AccessibleName = "Diagnosis Button";
            this.btnDiagnosis.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDiagnosis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiagnosis.Icon = "add_24";
            this.btnDiagnosis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiagnosis.Location = new System.Drawing.Point(531, 81);
            this.btnDiagnosis.Name = "btnDiagnosis";
            this.btnDiagnosis.ReadOnlyDisabled = false;
            this.btnDiagnosis.Size = new System.Drawing.Size(95, 32);
            this.btnDiagnosis.TabIndex = 12;
            this.btnDiagnosis.Text = "Diagnosis";
            this.btnDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDiagnosis.UseVisualStyleBackColor = false;
            this.btnDiagnosis.Click += new System.EventHandler(this.btnDiagnosis_Click);
            // 
            // lblDiagnosis
            // 
            this.lblDiagnosis.Location = new System.Drawing.Point(531, 62);
            this.lblDiagnosis.Name = "lblDiagnosis";
            this.lblDiagnosis.Size = new System.Drawing.Size(95, 16);
            this.lblDiagnosis.TabIndex = 11;
            this.lblDiagnosis.Text = "Add Diagnosis";
            this.lblDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(120, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Discharge Time";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Discharge To";
            // 
            // cmbDischargeTo
            // 
            this.cmbDischargeTo.AccessibleName = "Discharge To";
            this.cmbDischargeTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeTo.Location = new System.Drawing.Point(16, 88);
            this.cmbDischargeTo.Name = "cmbDischargeTo";
            this.cmbDischargeTo.Size = new System.Drawing.Size(176, 21);
            this.cmbDischargeTo.TabIndex = 8;
            // 
            // txtDischargeNum
            // 
            this.txtDischargeNum.AccessibleName = "Discharge #";
            this.txtDischargeNum.Location = new System.Drawing.Point(312, 40);
            this.txtDischargeNum.MaxLength = 11;
            this.txtDischargeNum.Name = "txtDischargeNum";
            this.txtDischargeNum.Size = new System.Drawing.Size(128, 20);
            this.txtDischargeNum.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(312, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Discharge #";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 16);
            this.label10.TabIndex = 13;
            this.label10.Text = "Authorizing Clinician";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(509, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(117, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "Discharge Disposition";
            this.label7.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.None)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(701, 283);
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
            // PanelClientDischarge
            // 
            this.Controls.Add(this.button1);
            this.Controls.Add(this.grpAddEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "PanelClientDischarge";
            this.Size = new System.Drawing.Size(784, 320);
            this.VisibleChanged += new System.EventHandler(this.PanelClientDischarge_VisibleChanged);
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs every check instead of stopping at the first, collects each failure as one line of
		/// a single message box, and returns false if any failed. The only change it makes besides
		/// the message is the default time.
		/// </summary>
		private bool IsValid()
		{
			// initialize string variables
			string strError = "";

			// determine if the time errors exist
			if(txtTime.Text == "")
			{
				// A blank time defaults to 11:58 PM, so a date-only discharge lands at the end of
				// that day. This also overwrites the UI before the date check, so the user sees
				// the default even when validation fails.
				txtTime.Text = "11:58";
				cmbAMPM.Text = "PM";
			}

			bool isValid = true;

			// Determine if an error exists
			if(dtpEndDate.Text.Length == 0)
			{
				isValid = false;
				strError += "Discharge Date Required\n";
			}
			// Runs after the default is filled in, so a blank time is checked as "11:58" and only
			// a typed value can fail here.
			if (!Velreto.Client.Common.Format.CheckTime(txtTime.Text))
			{
				isValid = false;
				strError += "Invalid Discharge Time\n";
			}

            if (!dtpEndDate.CheckValidDate())
            {
                isValid = false;
                strError += "Invalid Discharge Date\n";
            }

            // Index 0 is the first row of the reason list sorted by Description, so that first
            // entry counts as no selection.
            if (cmbReason.SelectedIndex == 0)
            {
                isValid = false;
                strError += "Discharge Reason Required\n";
            }

            // Discharge type is required only for non-integrated facilities whose
            // MDSCensusSchedule is 1; a null schedule skips the check. This assumes
            // FacilityAttribute holds at least one row.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility != 1)
            {
                DataRow row = ((Velreto.Client.Census.PanelResActivity)this.Parent).dsActivity.Tables["FacilityAttribute"].Rows[0];
                if (row["MDSCensusSchedule"] != System.DBNull.Value && (int)row["MDSCensusSchedule"] == 1)
                {
                    if (cmbMDSDischargeType.SelectedIndex == 0)
                    {
                        isValid = false;
                        strError += "Discharge Type Required\n";
                    }
                }
            }

			// Every failure is shown in one box, for example "Discharge Date Required" and
			// "Discharge Reason Required" on separate lines.
			if (!isValid) MessageBox.Show(strError, "Error: Discharge");

			return isValid;
		}

		/// <summary>
		/// Shows the wait cursor, then saves only if IsValid passes. With no diagnosis rows it asks
		/// Yes or No, and No ends the click without saving; with one or more rows it saves without
		/// asking. The cursor is reset at the end on every path except the concurrent-change
		/// return, which resets it itself.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Set the cursor
			Cursor.Current = Cursors.WaitCursor;

			// Check if Form is Valid
			if(IsValid())
			{
				// if no discharge diagnosis have been added, ask if the user wants to continue
				if((dsDiagnosis.Tables["Diagnosis"].Rows.Count<1 &&
					DialogResult.Yes == MessageBox.Show("You haven't added a discharge diagnosis yet. Continue with discharge?", "Discharge?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
					|| dsDiagnosis.Tables["Diagnosis"].Rows.Count > 0)
					{ 
						// Update Data, this initializes the current date to whatever is in comboBoxes
						DataRow dr = dt.Rows[0];
						// Builds the discharge timestamp from three controls, for example
						// "03/14/2024" + "02:30" + "PM" parses to 14:30. A blank AM/PM is treated
						// as AM, so "02:30" with no marker becomes 02:30 in the morning. Parse
						// throws on text that IsValid let through but DateTime cannot read.
						dr["DischargeDate"] = DateTime.Parse(dtpEndDate.Text + " " + txtTime.Text + " " + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text));
						dr["AuthorizingClinician"] = cmbClinician.SelectedValue;
						dr["xDischargeReasonID"] = cmbReason.SelectedValue;
						dr["DischargeDescription"] = txtDescription.Text;
						dr["DischargeNumber"] = txtDischargeNum.Text;
						// The try keeps a failed destination assignment from aborting the save;
						// DischargeTo is sent as null instead.
						try { dr["DischargeTo"] = cmbDischargeTo.SelectedValue; }
						catch { dr["DischargeTo"] = System.DBNull.Value; }
						dr["xMDSDischargeReasonID"] = cmbMDSDischargeType.SelectedValue;
						// EpisodeID comes from the cached ClientContext, not from SpanID, and it
						// is passed twice to CheckActivityState below.
						dr["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
                        
						// 100 is the discharge activity type, matching the Activity filter in
						// PopulateUI.
						dr["TypeID"] = 100;
						// populate original dataset
						dr["OrigDischargeDate"]= drCache["EndDate"];
						dr["OrigAuthorizingClinician"]= drCache["AuthorizingClinician"];
						dr["OrigxDischargeReasonID"]= drCache["xDischargeReasonID"];
						dr["OrigDischargeNumber"]= drCache["DischargeNumber"];
						dr["OrigDischargeTo"]= drCache["DischargeLocationID"];
						dr["OrigxMDSDischargeReasonID"]= drCache["xMDSDischargeReasonID"];
						// FacilityID is the user's current OrgUnitID from the security context.
						dr["FacilityID"]= ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                        dr["OrigxDischargeDispositionID"] = drCache["xDischargeDispositionID"];
                        dr["xDischargeDispositionID"] = System.DBNull.Value;
                        dr["xDischargeDisposition"] = "";
                        // Both flags true means the note lives in the extended note and the text
                        // box was blanked on load. Sending empty strings keeps the short
                        // description from overwriting it. Once btnExtendedNote_Click loads a new
                        // note, HasExtendedNote is false and the text box content is saved
                        // instead.
                        if (HadExtendedNote && HasExtendedNote)
                        {
                            dr["OrigDischargeDescription"] = "";
                            dr["DischargeDescription"] = "";
                        }
                        else
                        {
                            dr["OrigDischargeDescription"] = drCache["DischargeDescription"];
                            dr["DischargeDescription"] = txtDescription.Text;
                        }

						// Check to see if this data save is legitimate
						switch (objClient.CheckActivityState(
							100,
							0,
							(int)dr["EpisodeID"],
							Velreto.Client.Common.CommonFunctions.TZConvertDate((DateTime)dr["DischargeDate"],"facility","server"), 
							((ClientContext)Cache.GetCacheObject("ClientContext")).ID,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
							(int)dr["EpisodeID"],
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()))
						{
							// Negative codes are server rejections and each shows a message and
							// leaves the form as it is. Codes not listed here are ignored
							// silently.
							case -1:
								// Client does not exist as of this date
								MessageBox.Show("Discharge record cannot be in the future.");
								break;
							case -2:
								MessageBox.Show("Can't overlap another episode.");
								break;
							case -60:
								MessageBox.Show("Discharge date must be after admit date.");
								break;
							case -61:
								MessageBox.Show("Discharge must be the last record in an episode.");
								break;
							case -62:
								MessageBox.Show("Status must be active or transferred to discharge.");
								break;
							// Zero is the only code that saves.
							case 0:
								// Runs only after CheckActivityState returns 0, so rejected saves
								// leave ds in facility time and the user can correct and retry
								// without a double conversion.
								Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds,"facility","server");
								// attempt to save record
								try
								{
									// SetActivity gets the whole dataset in server time; row 0 of
									// the result carries ReturnValue and AcuityUpdateSuccess.
									DataTable dtResult = objClient.SetActivity(ds,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

									// ReturnValue of -1 means a concurrent change; any other value
									// is taken as the saved record's id and handed to the parent.
									int iCurrentID = (int)dtResult.Rows[0]["ReturnValue"];

									//Turn off the eidtmode
									editmode = false;

									// check return value
									if(iCurrentID == -1)
									{
										// The cursor is reset before the message box because the
										// return below skips the reset at the end of the method.
										Cursor.Current = Cursors.Default;
										MessageBox.Show("Warning: Another user has made changes to this record. Panel will refresh.");

										((PanelResActivity)Parent).OnDataChanged();

										// On this path ds is not cleared; the parent's
										// OnDataChanged has already been asked to reload.
										return;
									}

                                    // Check Acuity Updating Success, if false show user an error message
                                    if (!Convert.ToBoolean(dtResult.Rows[0]["AcuityUpdateSuccess"]))
                                    {
                                        MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }

									// Each name starts empty so a failed lookup below still leaves
									// a usable string for the event data.
									string discToName = "";
									string discReasonName = "";
									string discTypeName = "";
									try { discToName = ((System.Data.DataRowView)cmbDischargeTo.SelectedItem)["Name"].ToString().Replace(",", ""); } catch { }
									try { discReasonName = ((System.Data.DataRowView)cmbReason.SelectedItem)["Description"].ToString().Replace(",", ""); } catch { }
									try { discTypeName = ((System.Data.DataRowView)cmbMDSDischargeType.SelectedItem)["Description"].ToString().Replace(",", ""); } catch { }
									// Names have commas stripped because the event payload is a
									// comma-separated key=value list; a comma inside a name would
									// split a field. Any lookup that fails leaves that name empty
									// rather than aborting the event.
									string strEventData = Velreto.Client.EMR.Common.BuildEventData("EditType=" + (bAdd ? "Add" : "Edit") + ",DischargeTo=" + discToName + ",DischargeReason=" + discReasonName + ",DischargeType=" + discTypeName + ",DischargeToID=" + dr["DischargeTo"].ToString() + ",DischargeReasonID=" + cmbReason.SelectedValue.ToString() + ",DischargeTypeID=" + dr["xMDSDischargeReasonID"].ToString());
									Velreto.Client.EMR.Common.InsertQueue(33, strEventData);
									// Clearing removes the single SetActivity row. Initialize adds
									// a fresh one, so a second save without re-initializing would
									// fail on dt.Rows[0].
									ds.Clear();

									((PanelResActivity)Parent).iCurrentID = iCurrentID;
									((PanelResActivity)Parent).iType = 100;

									((PanelResActivity)Parent).OnDataChanged();
								}
								catch(Exception ex) {
									// Any exception from SetActivity or the steps after it is
									// shown in frmUnityError, and the form stays as it is.
									frmUnityError frm = new frmUnityError();
									frm.Initialize(ex);
									frm.ShowDialog();
								}
								break;
						}
					}
			}

			//Reset the cursor
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Outside edit mode there is no prompt. Answering No keeps editing; otherwise the form is
		/// reloaded read-only or the parent reinitializes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Verify the user wishes to cancel the record
			if(editmode && DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?",
				"Discard Changes?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question))
				return;

			editmode = false;
			// A reason id of "0" is read as no saved discharge, so the parent panel reinitializes
			// instead of reloading this form read-only.
			if(drCache["xDischargeReasonID"].ToString()!="0"){
				if (HadExtendedNote)
					drActivity["HasExNote"] = 1;
				ClearUI();
				PopulateUI();
				// Reloading and then locking the controls returns the panel to the view of the
				// saved record.
				SetReadOnly(Controls, true);
				((PanelResActivity)Parent).ResetMenuButtonAccess("Discharge");
			}
			else
				((PanelResActivity)Parent).Initialize();
		}

		private void btnDiagnosis_Click(object sender, System.EventArgs e)
		{	
			// Only access level 2 may open the diagnosis editor. A confirmed dialog reloads
			// dsDiagnosis, which drives both the red label and the no-diagnosis prompt on save.
			switch (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Diagnosis", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true))
			{
				case 2:
					// The dialog is given this panel.
					frmSearch = new FormDiagnosisDischargeEdit(this);
					frmSearch.WindowState = FormWindowState.Normal;
					frmSearch.StartPosition = FormStartPosition.CenterParent;
					frmSearch.Visible = false;
					frmSearch.ShowDialog(this);
					if(frmSearch.DialogResult == DialogResult.OK)
					{
						RefreshDiagnosis();
					}
					break;
				default:
					MessageBox.Show("You do not have access to edit diagnosis records.");
					break;
			}		

		}

        /// <summary>
        /// Diagnoses are looked up by the ClientContext EpisodeID, and the label turns red when
        /// there are none.
        /// </summary>
        public void RefreshDiagnosis()
        {
            dsDiagnosis = objClient.GetActivityDiagnosis(
                ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Set UI to show if there is a diagnosis
            if (dsDiagnosis.Tables["Diagnosis"].Rows.Count < 1)
                lblDiagnosis.ForeColor = Color.Red;
            else
                lblDiagnosis.ForeColor = SystemColors.ControlText;
        }

		/// <summary>
		/// Locks the inputs when bFlag is true and unlocks them when it is false, acting on these
		/// named fields rather than walking collControl. It also sets editmode to the opposite of
		/// bFlag, so SetReadOnly(Controls, false) is what makes cancel ask before discarding.
		/// </summary>
		public void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			dtpEndDate.SetReadOnly(bFlag);
            dtpEndDate.TabStop = !bFlag;
            txtTime.ReadOnly = bFlag;
            txtTime.TabStop = !bFlag;
            cmbAMPM.Enabled = !bFlag;
            txtDischargeNum.ReadOnly = bFlag;
            txtDischargeNum.TabStop = !bFlag;

            cmbReason.Enabled = !bFlag;
            cmbClinician.Enabled = !bFlag;
            txtDescription.ReadOnly = bFlag;
            txtDescription.TabStop = !bFlag;
            btnDiagnosis.Enabled = !bFlag;
            btnSave.Enabled = !bFlag;
            btnCancel.Enabled = !bFlag;
            cmbMDSDischargeType.Enabled = !bFlag;
            cmbDischargeDisposition.Enabled = !bFlag;
			editmode = !bFlag;
            // With an extended note, the text box stays enabled only while read-only, presumably
            // so it can be scrolled. In edit mode the note is changed through the extended-note
            // button instead.
            if (btnExtendedNote.Visible)
            {
                txtDescription.Enabled = bFlag;
                btnExtendedNote.Enabled = !bFlag;
            }
            cmbDischargeTo.Enabled = !bFlag;
		}

		/// <summary>
		/// Invalid text is left as typed and is reported by IsValid on save; valid text is
		/// rewritten through Format.TextTime.
		/// </summary>
		private void Time_OnLeave(object sender, System.EventArgs e)
		{
			if(Velreto.Client.Common.Format.CheckTime(((TextBox)sender).Text))
			{
				// A blank time passes CheckTime here, because blank gets the same 11:58 PM default
				// as IsValid.
				if (txtTime.Text.Length==0){
					txtTime.Text = "11:58";
					cmbAMPM.Text = "PM";
				}
				else
					((TextBox)sender).Text = Velreto.Client.Common.Format.TextTime(((TextBox)sender).Text);
            }
		}

		/// <summary>
		/// Index 0 is the blank entry and index 1 is AM, so leaving the box blank selects AM.
		/// </summary>
		private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
		{
			// Leaving AM/PM blank picks AM, which matches the parse default on save.
			if(((ComboBox)sender).SelectedIndex==0)
				((ComboBox)sender).SelectedIndex=1;
		}

		/// <summary>
		/// Opens the local help file at the discharge-status anchor of the discharge topic.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Discharge.htm#DischargeStatus");
		}

		/// <summary>
		/// Same help file, opened at the discharge-type anchor.
		/// </summary>
		private void btnHelp2_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Discharge.htm#DischargeType");
		}

        /// <summary>
        /// Opens the discharge comments dialog for the current client over the parent form. The
        /// third argument is false only when CheckAccess for Discharge and Progress Note returns
        /// above 0.
        /// </summary>
        private void btnNote_Click(object sender, EventArgs e)
        {
            frmComments frm = new frmComments();
            frm.Initialize((int)CommentType.Discharge, ((ClientContext)Cache.GetCacheObject("ClientContext")),
                (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Discharge", "Progress Note") > 0 ? false : true)
                );
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// The note dialog is opened for this panel's Name, activity type 100 and this SpanID.
        /// </summary>
        private void btnExtendedNote_Click(object sender, EventArgs e)
        {
            FormExNote frm = new FormExNote();
            frm.Initialize(this.Name, 100, SpanID,0,0);
            frm.Visible = false;
            frm.ShowDialog(this);
            string newnote = frm.NewNote;
            // An empty NewNote leaves the extended note in place. Otherwise the note moves into
            // the text box and the activity row is marked as no longer having an extended note.
            if (newnote.Length > 0)
            {
                HasExtendedNote = false;
                drActivity["HasExNote"] = 0;
                txtDescription.Text = newnote;
                // The text box is enabled here because SetReadOnly disabled it in edit mode while
                // the extended-note button was visible.
                txtDescription.Enabled = true;
                btnExtendedNote.Visible = false;
                lblNote.Text = "Note";
            }
        }

        /// <summary>
        /// Runs on each show and hide, but only acts when the panel becomes visible.
        /// </summary>
        private void PanelClientDischarge_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The extended-note button starts disabled each time the panel is shown, until
                // SetReadOnly(false) enables it for editing.
                if (btnExtendedNote.Visible)
                    btnExtendedNote.Enabled = false;
            }
        }

        private void cmbDischargeDisposition_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

	}
}
