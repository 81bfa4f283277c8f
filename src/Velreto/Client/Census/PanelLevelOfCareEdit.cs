/*
 * A Windows Forms panel for adding or editing one level-of-care record for the current client and
 * episode. Initialize builds a one-row working table inside a DataSet and binds the type and
 * clinician lists from cached support data, filtered to the user's org unit. For an existing
 * record (SpanID > 0), PopulateUI loads the record from the parent PanelResActivity's activity
 * dataset. Saving validates the inputs, fills the working row, and asks the server to pre-check
 * the date. It then converts the DataSet from facility to server time, sends it with SetActivity,
 * queues an event and tells the parent to refresh.
 */
using System; 
using System.Drawing; 
using System.Data; 
using System.Windows.Forms; 

using Velreto.Client.Common;
using ShortName = Velreto.Client.EMR.Common;

namespace Velreto.Client.Census {
	public class PanelLevelOfCareEdit : CustomUserControl, iResActivityPanel
	{
		/// <summary>
		/// Server proxy used by btnSave_Click for both CheckActivityState and SetActivity.
		/// </summary>
		Velreto.Server.Client objClient = new Velreto.Server.Client();
		System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grpAddEdit;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.ToolTip toolTip1;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		/// <summary>
		/// Table named "SetActivity" that holds the single working row sent to the server; in edit
		/// mode the Orig* columns are filled from drCache alongside the new values.
		/// </summary>
		private System.Data.DataTable dtLC;
		private System.Data.DataSet ds;
		private Velreto.Client.Common.CustomComboBox cmbAMPM;
		private System.Windows.Forms.TextBox txtTime;
		private System.Windows.Forms.Label lblTime;

		private bool editmode = false;
		/// <summary>
		/// SpanID is looked up as the LevelOfCareID key of the parent's LevelOfCare table in
		/// PopulateUI.
		/// </summary>
		private int SpanID; // if > 0 then edit mode, else add mode
		private VelretoButton btnExtendedNote;
		/// <summary>
		/// Loaded row from the parent's LevelOfCare table; read again on save to fill the Orig*
		/// columns.
		/// </summary>
		private System.Data.DataRow drCache;
		/// <summary>
		/// Matching Activity row (TypeID 2); its HasExNote flag is cleared when a new note replaces
		/// the extended one and restored on cancel.
		/// </summary>
		private System.Data.DataRow drActivity;
		/// <summary>
		/// HadExtendedNote is the state at load; HasExtendedNote drops to false once
		/// btnExtendedNote_Click brings back a new note, and save blanks the description only while
		/// both are true.
		/// </summary>
		private bool HadExtendedNote = false;
		private bool HasExtendedNote = false;
		
		public PanelLevelOfCareEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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

		public bool Initialize()
		{
			return Initialize(0);
		}

		/// <summary>
		/// Order matters: the combos must be bound before ClearUI sets their SelectedIndex to 0,
		/// and ds.Clear drops any working row left from an earlier call before a new one is added.
		/// The method always returns true.
		/// </summary>
		public bool Initialize(int SpanID)
		{		
			this.SpanID = SpanID;
		
			dtLC = new DataTable("SetActivity");
			dtLC.Columns.Add("TypeID", typeof(int));
			dtLC.Columns.Add("EntityID", typeof(int));
			dtLC.Columns.Add("BeginDate", typeof(DateTime));
			dtLC.Columns.Add("Description", typeof(string));
			dtLC.Columns.Add("xLevelOfCareID", typeof(int));
			dtLC.Columns.Add("AuthorizingClinician", typeof(int));
			dtLC.Columns.Add("EpisodeID", typeof(int));
			dtLC.Columns.Add("SpanID", typeof(int));
			dtLC.Columns.Add("OrigBeginDate", typeof(DateTime));
			dtLC.Columns.Add("OrigxLevelOfCareID", typeof(int));
			dtLC.Columns.Add("OrigDescription", typeof(string));
			dtLC.Columns.Add("OrigAuthorizingClinician", typeof(int));

			ds = new DataSet("ActivityDS");
			ds.Tables.Add(dtLC);

			// Populate cmbAMPM
			cmbAMPM.Items.Clear();
			// The blank first entry lets ClearUI start the AM/PM box empty; cmbAMPM_OnLeave turns
			// it into AM.
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			// Populate cmbType
			DataView dvActivityType = new DataView();
			// Binds a copy of the cached table, so the row filter and combo binding work on their
			// own data.
			dvActivityType = new DataView(((DataSet) Cache.GetCacheObject("ResidentActivitySupport")).Tables["xLevelOfCare"].Copy());
			dvActivityType.RowFilter = "OrgUnitID = " + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			cmbType.DataSource = dvActivityType;
			cmbType.DisplayMember = "Description";		
			cmbType.ValueMember = "xLevelOfCareID";			

			// Populate cmbClinician
			DataView dvClinician = new DataView();
			string sRowFilterClinician = "OrgUnitID = " + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			// A new record lists only clinicians with ActiveStatus > -1; an edit keeps inactive
			// ones so the stored AuthorizingClinician can still be selected. The sort puts higher
			// ActiveStatus first, then orders by name.
			if (this.SpanID == 0)
				sRowFilterClinician += " AND ActiveStatus > -1";

			dvClinician = new DataView(((DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
			dvClinician.RowFilter = sRowFilterClinician;
			dvClinician.Sort = "ActiveStatus DESC, ClinicianName";
			cmbClinician.DataSource = dvClinician;
			cmbClinician.DisplayMember = "ClinicianName";		
			cmbClinician.ValueMember = "ClinicianID";			

			// Now Populate Controls
			ClearUI();
			ds.Clear();
			PopulateUI();	

			// Add the working row
			DataRow drAdd = dtLC.NewRow();
			drAdd["SpanID"] = SpanID;
			dtLC.Rows.Add(drAdd);
			
			return true;
		}

		private void ClearUI()
		{
			// Index 0 on cmbType is what IsValid treats as "no description chosen".
			dtpBeginDate.ClearDate();
			txtTime.Text = "";
			cmbAMPM.SelectedIndex = 0;
			cmbType.SelectedIndex = 0;
			txtDescription.Text = "";
			cmbClinician.SelectedIndex = 0;
		}

		public void PopulateUI()
		{
			// Assumes Parent is a PanelResActivity. The primary key is set before Rows.Find so the
			// lookup works by LevelOfCareID. Example: a BeginDate at 14:30 gives txtTime "02:30"
			// and cmbAMPM "PM".
			if (SpanID > 0) 
			{
				DataSet dsCache = ((PanelResActivity)Parent).dsActivity;
				dsCache.Tables["LevelOfCare"].PrimaryKey = new DataColumn[] {dsCache.Tables["LevelOfCare"].Columns["LevelOfCareID"]};
				drCache = dsCache.Tables["LevelOfCare"].Rows.Find(SpanID);

				dtpBeginDate.Text = ((DateTime)drCache["BeginDate"]).ToString("MM/dd/yyyy");
				txtTime.Text = ((DateTime)drCache["BeginDate"]).ToString("hh:mm");
				cmbAMPM.Text = ((DateTime)drCache["BeginDate"]).Hour >= 12 ? "PM" : "AM";
				cmbClinician.SelectedValue = drCache["AuthorizingClinician"];
				cmbType.SelectedValue = drCache["xLevelOfCareID"];

				// Uses the first Activity row of type 2 for this span. HasExNote = 1 leaves
				// txtDescription empty and shows the extended-note button instead.
				DataRow[] drActivities = dsCache.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = 2");

				drActivity = drActivities[0];
				if ((int) drActivity["HasExNote"] == 1)
				{
					HadExtendedNote = true;
					HasExtendedNote = true;
					btnExtendedNote.Visible = true;
					lblNote.Text = "Note Exceeds 600 Characters. Please see extended note.";
				}
				else
				{
					HadExtendedNote = false;
					HasExtendedNote = false;
					btnExtendedNote.Visible = false;
					lblNote.Text = "Note";
					txtDescription.Text = drCache["Description"].ToString();
				}
			}
			else
				btnExtendedNote.Visible = false;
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
			this.components = new System.ComponentModel.Container();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.label10 = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.lblNote = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
			this.cmbAMPM = new CustomComboBox();
			this.txtTime = new System.Windows.Forms.TextBox();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblTime = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.grpAddEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Notes";
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(16, 176);
			this.txtDescription.MaxLength = 600;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(717, 89);
			this.txtDescription.TabIndex = 10;
			// 
			// cmbType
			// 
			this.cmbType.AccessibleName = "Description";
			this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.DropDownWidth = 104;
			this.cmbType.Location = new System.Drawing.Point(320, 56);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(232, 21);
			this.cmbType.TabIndex = 6;
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Location = new System.Drawing.Point(16, 112);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(240, 21);
			this.cmbClinician.TabIndex = 8;
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.label10.Location = new System.Drawing.Point(16, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 13);
			this.label10.TabIndex = 7;
			this.label10.Text = "Clinician";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(698, 271);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0,0,1,0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.lblNote.Location = new System.Drawing.Point(16, 160);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(35, 13);
			this.lblNote.TabIndex = 9;
			this.lblNote.Text = "Notes";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.label5.Location = new System.Drawing.Point(16, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Begin Date";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.label6.Location = new System.Drawing.Point(317, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Description";
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddEdit.Controls.Add(this.btnExtendedNote);
			this.grpAddEdit.Controls.Add(this.btnSave);
			this.grpAddEdit.Controls.Add(this.cmbAMPM);
			this.grpAddEdit.Controls.Add(this.btnCancel);
			this.grpAddEdit.Controls.Add(this.txtTime);
			this.grpAddEdit.Controls.Add(this.dtpBeginDate);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.cmbType);
			this.grpAddEdit.Controls.Add(this.lblTime);
			this.grpAddEdit.Controls.Add(this.label10);
			this.grpAddEdit.Controls.Add(this.lblNote);
			this.grpAddEdit.Controls.Add(this.label6);
			this.grpAddEdit.Controls.Add(this.label5);
			this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(784, 309);
			this.grpAddEdit.TabIndex = 0;
			this.grpAddEdit.TabStop = false;
			this.grpAddEdit.Text = "Level of Care";
			// 
			// btnExtendedNote
			// 
			this.btnExtendedNote.AccessibleName = "";
			this.btnExtendedNote.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.btnExtendedNote.Icon = "note_24";
			this.btnExtendedNote.Location = new System.Drawing.Point(739, 176);
			this.btnExtendedNote.Name = "btnExtendedNote";
			this.btnExtendedNote.ReadOnlyDisabled = false;
			this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
			this.btnExtendedNote.TabIndex = 23;
			this.btnExtendedNote.UseVisualStyleBackColor = false;
			this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
			// 
			// cmbAMPM
			// 
			this.cmbAMPM.AccessibleName = "Begin Date";
			this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAMPM.Location = new System.Drawing.Point(200, 56);
			this.cmbAMPM.Name = "cmbAMPM";
			this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
			this.cmbAMPM.TabIndex = 4;
			this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
			// 
			// txtTime
			// 
			this.txtTime.AccessibleName = "Begin Date";
			this.txtTime.Location = new System.Drawing.Point(144, 56);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(56, 20);
			this.txtTime.TabIndex = 3;
			this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(16, 56);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(120, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblTime.Location = new System.Drawing.Point(141, 40);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(58, 13);
			this.lblTime.TabIndex = 2;
			this.lblTime.Text = "Begin Time";
			// 
			// PanelLevelOfCareEdit
			// 
			this.AccessibleDescription = "";
			this.AccessibleName = "Level Of Care";
			this.Controls.Add(this.grpAddEdit);
			this.Name = "PanelLevelOfCareEdit";
			this.Size = new System.Drawing.Size(784, 320);
			this.VisibleChanged += new System.EventHandler(this.panel_VisibleChanged);
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Validation/Event Handlers
		/// <summary>
		/// Collects every failure and shows them together, one per line, in a single message box.
		/// The time is checked even when the date is missing.
		/// </summary>
		private bool IsValid()
		{
			bool isValfidated = true;
			System.Collections.ArrayList Errors = new System.Collections.ArrayList();
		
			// Begin Date
			if (dtpBeginDate.Text.Length == 0)
			{
				isValfidated = false;
				Errors.Add("Begin Date Required");
			}
			else if (!dtpBeginDate.CheckValidDate())
			{
				Errors.Add("Invalid Begin Date.");
				isValfidated = false;
			}

			if (!Format.CheckTime(txtTime.Text))
			{
				isValfidated = false;
				Errors.Add("Invalid Time.");
			}

			// Description
			if (cmbType.SelectedIndex == 0)
			{
				Errors.Add("Description Required");
				isValfidated = false;
			}

			if (!isValfidated)
			{
				string sErrorReport = "";
				for (int errorcount = 0; errorcount < Errors.Count; errorcount++)
				{
					sErrorReport = sErrorReport + Errors[errorcount].ToString() + "\n";
				}
				MessageBox.Show(sErrorReport, "Error: Level Of Care");
			}
			return isValfidated;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Confirmation is asked only in edit mode; answering No keeps the changes.
			if (editmode == true && 
				MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			editmode = false;
			// For an existing record this puts back HasExNote if a new note had cleared it,
			// reloads the fields from the cache and returns to read-only. A new record instead
			// re-initializes the parent panel.
			if (SpanID != 0)
			{
				if (HadExtendedNote)
					drActivity["HasExNote"] = 1;
				ClearUI();
				PopulateUI();
				SetReadOnly(true);
				((PanelResActivity)Parent).ResetMenuButtonAccess("Level Of Care");
			}
			else
				((PanelResActivity)Parent).Initialize();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Display waitcursor
			Cursor.Current = Cursors.WaitCursor;

			// A blank time becomes 12:00 AM (midnight) before validation, so IsValid's time check
			// passes.
			if (txtTime.Text.Trim().Length == 0)
			{
				txtTime.Text = "12:00";
				cmbAMPM.Text = "AM";
			}

			int iRetVal = 0;			
			if (IsValid())
			{
				DataRow dr = dtLC.Rows[0];
				dr["TypeID"] = 2;
				try
				{
					// Parses the date text plus a time such as "02:30" and a suffix such as "PM",
					// using AM when the box is blank. If parsing fails, only the date is kept, at
					// midnight.
					dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text 
						+ ((cmbAMPM.Text.Length == 0) ? "AM" : cmbAMPM.Text));
				}
				catch 
				{
					dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text);
				}

				// Kept in facility time for the event text built after a successful save.
				DateTime oDateCheck = DateTime.Parse(dr["BeginDate"].ToString());
				dr["AuthorizingClinician"] = cmbClinician.SelectedValue;
				dr["xLevelOfCareID"] = cmbType.SelectedValue;
				dr["EntityID"] = ((ClientContext) Cache.GetCacheObject("ClientContext")).ID;
				dr["EpisodeID"] = ((ClientContext) Cache.GetCacheObject("ClientContext")).EpisodeID;
				// An edit copies the loaded values into the Orig* columns. The description is
				// blanked on both sides while the extended note is still in place; otherwise the
				// text box content is sent.
				if (SpanID != 0)
				{
					dr["OrigBeginDate"] = drCache["BeginDate"];
					dr["OrigxLevelOfCareID"] = drCache["xLevelOfCareID"];
					dr["OrigAuthorizingClinician"] = drCache["AuthorizingClinician"];
					if (HadExtendedNote == true && HasExtendedNote == true)
					{
						dr["OrigDescription"] = "";
						dr["Description"] = "";
					}
					else
					{
						dr["OrigDescription"] = drCache["Description"];
						dr["Description"] = txtDescription.Text;
					}
				}
				else
					dr["Description"] = txtDescription.Text;
				// Perform an addition validation mimicking the service component
				int iLocData = objClient.CheckActivityState(2, 0, (int)dr["SpanID"], Common.CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"),
					((ClientContext) Cache.GetCacheObject("ClientContext")).ID,
					((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					(int)dr["EpisodeID"], ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// The server pre-check runs on the begin date converted from facility to server
				// time. Codes not listed here, other than 0, show no message and nothing is saved.
				switch (iLocData)
				{
					case -1:
						MessageBox.Show("Level of care record cannot be in the future.");
						break;
					case -2:
					case -20:
					case -21:
						MessageBox.Show("Level of care record must fall within the current episode.");
						break;
					case -22:
						MessageBox.Show("Cannot add level of care record with same date and time as an existing level of care record.");
						break;
					// TZProcessDataSet shifts the whole DataSet, including the working row, from
					// facility to server time before SetActivity. The first row's ReturnValue of
					// -1 or -2 is reported to the user; any other value is passed to the parent as
					// iCurrentID.
					case 0:
						// Make the UI time zone independent
						Common.CommonFunctions.TZProcessDataSet(ds, "facility", "server");
						try 
						{
							iRetVal = (int) objClient.SetActivity(ds, 
								((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey()).Rows[0]["ReturnValue"]; 
							Cursor.Current = Cursors.Default;
							if (iRetVal == -1)
							{
								MessageBox.Show("Warning: Another user has made changes to this record. Panel will refresh.");
								editmode = false; // go to read only first
								((PanelResActivity)Parent).OnDataChanged(); // need to grab new information
							}
							else if (iRetVal == -2)
							{
								MessageBox.Show("You can't edit the Begin Date for the first level of care record in an episode.");
							}
							else
							{
								// Display waitcursor
								Cursor.Current = Cursors.WaitCursor;
								string description = "";
								
								try
								{
									// Commas are stripped because the event data is
									// comma-separated; any failure leaves the description empty.
									description = ((DataRowView)cmbType.SelectedItem)["Description"].ToString().Replace(",", "");
								}
								catch
								{}
								
								// Now we submit all queued events one by one
								string sEventData = ShortName.BuildEventData(
									"EditType=" + (SpanID == 0? "Add": "Edit") +
									",LevelofCare=" + description +
									",LevelofCareID=" + cmbType.SelectedValue.ToString() +
									",DateTime=" + oDateCheck.ToString("MM/dd/yyyy hh:mm tt")); 
								ShortName.InsertQueue((int)UtilityFunctions.EventNames.LevelofCare, sEventData);
								
								editmode = false; // go to read only first
								// After this the working row is gone until Initialize runs again.
								ds.Clear();
		
								((PanelResActivity)Parent).iCurrentID = iRetVal;
								((PanelResActivity)Parent).iType = 2;
								((PanelResActivity)Parent).OnDataChanged();
							}
						}
						catch (Exception f)
						{
							// Errors from SetActivity or the event queue are shown in the error
							// form; the cursor is reset after the switch.
							Common.frmUnityError feReport = new Velreto.Client.Common.frmUnityError();
							feReport.Initialize(f);
							feReport.ShowDialog();
						}
						break;
				}
			}
			// Set cursors to default
			Cursor.Current = Cursors.Default;
		}

		public void SetReadOnly(bool bIsReadOnly)
		{
			SetReadOnly(null, bIsReadOnly);
		}

		/// <summary>
		/// pNull is not used. The method also sets editmode. While the extended-note button is
		/// visible, the description box is enabled only when read-only and the button only when
		/// editable.
		/// </summary>
		public void SetReadOnly(Control.ControlCollection pNull, bool bFlag)
		{	
			dtpBeginDate.SetReadOnly(bFlag);
			dtpBeginDate.TabStop = !bFlag;
			txtTime.ReadOnly = bFlag;
			txtTime.TabStop = !bFlag;
			cmbType.Enabled = !bFlag;
			cmbClinician.Enabled = !bFlag;
			cmbAMPM.Enabled = !bFlag;
			txtDescription.ReadOnly = bFlag;
			txtDescription.TabStop = !bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			editmode = !bFlag;
			if (btnExtendedNote.Visible == true) 
			{
				txtDescription.Enabled = bFlag;
				btnExtendedNote.Enabled = !bFlag;
			}
		}

		/// <summary>
		/// Only valid times are reformatted; invalid text is left for IsValid to report.
		/// </summary>
		private void Time_OnLeave(object sender, EventArgs e)
		{
			if (Format.CheckTime(((TextBox) sender).Text))
				((TextBox) sender).Text = Format.TextTime(((TextBox) sender).Text);
		}

		private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
		{
			// Makes blank AM/PM Get Validated as AM
			if (((ComboBox) sender).SelectedIndex == 0)
				((ComboBox) sender).SelectedIndex = 1;
		}

		/// <summary>
		/// New comments are allowed unless the user has READ_ONLY access to "Progress Note" under
		/// "Level Of Care".
		/// </summary>
		private void btnNote_Click(object sender, System.EventArgs e)
		{
			CarePlan.frmComments frmCom = new Velreto.Client.CarePlan.frmComments();
			bool bNewFlag = (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Level Of Care","Progress Note",0,false) == (int)
				AccessLevel.READ_ONLY)?false:true;
			frmCom.Initialize((int)UtilityFunctions.EventNames.LevelofCare,(ClientContext)Cache.GetCacheObject("ClientContext"), bNewFlag);
			frmCom.StartPosition =FormStartPosition.CenterParent;
			frmCom.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// A non-empty NewNote replaces the extended note with plain text: HasExNote and
		/// HasExtendedNote are cleared, so saving sends txtDescription. An empty result changes
		/// nothing.
		/// </summary>
		private void btnExtendedNote_Click(object sender, System.EventArgs e)
		{
			FormExNote oForm = new FormExNote();
			oForm.Initialize(this.Name, 2, SpanID, 0, 0);
			oForm.Visible = false;
			oForm.ShowDialog(this);

			string sExNote = oForm.NewNote;
			if (sExNote.Length > 0)
			{
				HasExtendedNote = false;
				drActivity["HasExNote"] = 0;
				txtDescription.Text = sExNote;
				txtDescription.Enabled = true;
				btnExtendedNote.Visible = false;
				lblNote.Text = "Note";
			}
		}

		/// <summary>
		/// Each time the panel is shown with the button visible, the button is disabled until
		/// SetReadOnly(false) enables it again.
		/// </summary>
		private void panel_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible == true && btnExtendedNote.Visible == true)
				btnExtendedNote.Enabled = false;
		}
		#endregion	
	}
}
