/*
 * Shows one episode's PRI assessments in a read-only grid, newest first, and lets the user add,
 * edit, delete, print, annotate or open the details of the selected row. Initialize is the single
 * reload path: it reads the client and security contexts and the facility's locking and copy
 * settings from Cache, refetches the dataset from the server, rebuilds the grid view and resets
 * button states, and every save, delete and cancel ends by calling it again. Add and Edit unlock
 * the date and exclude fields and set bEdit and bEditMode, which btnContinue_Click and
 * dgPRIMain_SelectionChanged then read to pick insert or update and to ask before discarding
 * edits.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Threading;
using Velreto.Client.FileInterface;
using Velreto.Client.CarePlan;
using Velreto.Server;

namespace Velreto.Client.PRI
{
	public class PanelPRIMain : Velreto.Client.Common.CustomUserControl
	{
		#region Private Controls

		private VelretoButton btnDel;
		private VelretoButton btnAdd;
		private VelretoButton btnDetail;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components = null;
		private PanelPRITabs oPanelPRITabs;
		/// <summary>
		/// Read from Cache on every Initialize; its EpisodeID scopes the fetch, the access check
		/// and new rows.
		/// </summary>
		private ClientContext CurrentClient;
		private SecurityContext sContext;
		private System.Collections.Hashtable hstblTabPanel = new System.Collections.Hashtable();
		private DataGridViewCustom dgPRIMain;
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();
		private System.Data.DataSet dsPRI = new System.Data.DataSet();
		private System.Data.DataView dvPRI = new DataView();
		private VelretoButton btnContinue;
		private System.Windows.Forms.GroupBox grpAddPRI;
		private VelretoButton btnCancel;
		private DateTimePickerCustom dtpAssessDate;
		private VelretoButton btnEdit;
		private System.Windows.Forms.CheckBox chkExclude;
		/// <summary>
		/// Chooses the save path in btnContinue_Click: true updates the selected row, false inserts
		/// a new one.
		/// </summary>
		private bool bEdit;
		/// <summary>
		/// True only after Edit is clicked; while true, moving to another grid row asks before
		/// discarding. Add leaves it false, so leaving a new entry gives no prompt.
		/// </summary>
		private bool bEditMode;
		/// <summary>
		/// Set while the selection handler moves the grid back to the previous row, so the
		/// SelectionChanged raised by that move is ignored.
		/// </summary>
		private bool bBack = false;
		/// <summary>
		/// Binding position of the row whose values the fields show; compared with the new position
		/// to detect a real row change.
		/// </summary>
		private int iCurrentRow = 0;
		/// <summary>
		/// Holds a PRIID, not a position: after a save, Initialize searches the reloaded view for
		/// this ID and selects that row.
		/// </summary>
		private int iCurrentDataGridRow = 0;
		private VelretoButton btnPrint;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor - Creates and initializes the PRI main panel
		/// </summary>
		public PanelPRIMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Load any items that need intialization after InitializeComponent call
			Initialize();
		}

		#endregion

		#region Destructor

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Check PRI Window State
		public bool CheckEditMode()
		{
			// Lets a caller ask whether an edit started with the Edit button is still pending.
			return bEditMode;
		}
		#endregion
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Facility flag from PRIAllowLocking; 1 turns on the lock-date checks in Edit, Delete and
		/// Details.
		/// </summary>
		private int allowLocking = 0;
		/// <summary>
		/// Lock cutoff built in Initialize; stays at its previous value, DateTime.MinValue until a
		/// parse succeeds, when the facility date cannot be parsed.
		/// </summary>
		private DateTime lockingDate;
		private Common.VelretoButton btnNote;
		/// <summary>
		/// Facility flag from PRICopyPrev; 1 makes a new record offer to copy data from an earlier
		/// assessment.
		/// </summary>
		private int copyPrev = 0;
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDel = new Velreto.Client.Common.VelretoButton();
            this.btnDetail = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.dgPRIMain = new Velreto.Client.Common.DataGridViewCustom();
            this.grpAddPRI = new System.Windows.Forms.GroupBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnContinue = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpAssessDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.chkExclude = new System.Windows.Forms.CheckBox();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnNote = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgPRIMain)).BeginInit();
            this.grpAddPRI.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "Delete Button";
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDel.Icon = "del_16";
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDel.Location = new System.Drawing.Point(170, 478);
            this.btnDel.Name = "btnDel";
            this.btnDel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDel.Size = new System.Drawing.Size(75, 26);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "Delete";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.AccessibleName = "Details Button";
            this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDetail.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDetail.Icon = "arrow_fwd_vista_24";
            this.btnDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetail.Location = new System.Drawing.Point(261, 475);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(80, 32);
            this.btnDetail.TabIndex = 3;
            this.btnDetail.Text = "Details";
            this.btnDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDetail.UseVisualStyleBackColor = false;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 478);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgPRIMain
            // 
            this.dgPRIMain.AllowUserToAddRows = false;
            this.dgPRIMain.AllowUserToDeleteRows = false;
            this.dgPRIMain.AllowUserToResizeRows = false;
            this.dgPRIMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPRIMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPRIMain.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPRIMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgPRIMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPRIMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPRIMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgPRIMain.EnableHeadersVisualStyles = false;
            this.dgPRIMain.EpisodeNumber = "";
            this.dgPRIMain.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgPRIMain.IsKeyStrokeEnabled = false;
            this.dgPRIMain.KeyStrokeSearchField = "";
            this.dgPRIMain.Location = new System.Drawing.Point(8, 8);
            this.dgPRIMain.MultipleEpisodes = false;
            this.dgPRIMain.MultiSelect = false;
            this.dgPRIMain.Name = "dgPRIMain";
            this.dgPRIMain.PanelName = null;
            this.dgPRIMain.ReadOnly = true;
            this.dgPRIMain.RowHeadersVisible = false;
            this.dgPRIMain.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgPRIMain.RowTemplate.Height = 18;
            this.dgPRIMain.Size = new System.Drawing.Size(768, 464);
            this.dgPRIMain.TabIndex = 11;
            this.dgPRIMain.TabStop = false;
            this.dgPRIMain.SelectionChanged += new System.EventHandler(this.dgPRIMain_SelectionChanged);
            this.dgPRIMain.Sorted += new System.EventHandler(this.dgPRIMain_Sorted);
            // 
            // grpAddPRI
            // 
            this.grpAddPRI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddPRI.Controls.Add(this.label1);
            this.grpAddPRI.Controls.Add(this.chkExclude);
            this.grpAddPRI.Controls.Add(this.dtpAssessDate);
            this.grpAddPRI.Controls.Add(this.btnCancel);
            this.grpAddPRI.Controls.Add(this.btnContinue);
            this.grpAddPRI.Controls.Add(this.label2);
            this.grpAddPRI.Location = new System.Drawing.Point(8, 512);
            this.grpAddPRI.Name = "grpAddPRI";
            this.grpAddPRI.Size = new System.Drawing.Size(768, 72);
            this.grpAddPRI.TabIndex = 10;
            this.grpAddPRI.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(682, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.AccessibleName = "Save Button";
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnContinue.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnContinue.Icon = "save_24";
            this.btnContinue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnContinue.Location = new System.Drawing.Point(596, 34);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnContinue.Size = new System.Drawing.Size(80, 32);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Save";
            this.btnContinue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Assessment Date: ";
            // 
            // dtpAssessDate
            // 
            this.dtpAssessDate.AccessibleName = "Assessment Date";
            this.dtpAssessDate.Location = new System.Drawing.Point(108, 16);
            this.dtpAssessDate.LowCalendar = 0;
            this.dtpAssessDate.MonthOnly = false;
            this.dtpAssessDate.Name = "dtpAssessDate";
            this.dtpAssessDate.Size = new System.Drawing.Size(88, 24);
            this.dtpAssessDate.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 478);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // chkExclude
            // 
            this.chkExclude.AccessibleDescription = "Exclude Checkbox";
            this.chkExclude.AccessibleName = "Exclude from Submission";
            this.chkExclude.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExclude.Location = new System.Drawing.Point(366, 13);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(16, 24);
            this.chkExclude.TabIndex = 1;
            this.chkExclude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleName = "Print Button";
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(385, 475);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(208, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Exclude from next submission:";
            // 
            // btnNote
            // 
            this.btnNote.AccessibleName = "Progress Note";
            this.btnNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNote.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnNote.Icon = "note_yellow_19";
            this.btnNote.Location = new System.Drawing.Point(347, 475);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(32, 32);
            this.btnNote.TabIndex = 22;
            this.btnNote.UseVisualStyleBackColor = false;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // PanelPRIMain
            // 
            this.Controls.Add(this.btnNote);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.grpAddPRI);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.dgPRIMain);
            this.Controls.Add(this.btnAdd);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PanelPRIMain";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgPRIMain)).EndInit();
            this.grpAddPRI.ResumeLayout(false);
            this.grpAddPRI.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Initialization

		/// <summary>
		/// Initializes the PRI main panel
		/// </summary>
		public bool Initialize()
		{
			// Both contexts are fetched again on each call, so a reload picks up any client or
			// security change made elsewhere.
			CurrentClient = (ClientContext)Cache.GetCacheObject("ClientContext");
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			//check access
			if (sContext.CheckAccess("PRI Main", "", CurrentClient.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}

			Cursor.Current = Cursors.WaitCursor;

			#region Check PRI Lock Date

			// Takes the first FacilityAttribute row whose FacilityID matches the user's org unit.
			DataView dvFA = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"], "FacilityID = " + sContext.OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			DataRowView drv = dvFA[0];
			allowLocking = (int) drv["PRIAllowLocking"];
			try
			{
				// The lock date is pushed to 11:59 on that day, so a lock date of 03/31 gives
				// 03/31 11:59 and a submission at 03/31 00:00 still counts as locked.
				lockingDate = DateTime.Parse(drv["PRILockingDate"].ToString()).AddHours(11).AddMinutes(59);
			}
			catch
			{
			}

            copyPrev = (int)drv["PRICopyPrev"];
            #endregion

			// Returns every control to browse mode; the save and cancel buttons are only enabled
			// by Add or Edit.
			btnAdd.Enabled = btnDel.Enabled = btnEdit.Enabled = btnDetail.Enabled = btnPrint.Enabled = true;
			dtpAssessDate.SetReadOnly(true);
			chkExclude.Enabled = false;
			btnCancel.Enabled = false;
			btnContinue.Enabled = false;

			dsPRI = new DataSet();
			// Replaces the dataset outright, so rows added or deleted in memory but not saved are
			// dropped.
			dsPRI = objPRI.GetPRIMain(CurrentClient.EpisodeID, sContext.GenerateKey());
			SetUpDataGrid();

			// After a save, iCurrentDataGridRow holds the saved PRIID; each matching view row is
			// selected so the grid lands on the saved record.
			if (iCurrentDataGridRow != 0)
				for (int i = 0; i < dvPRI.Count;i++)
					if ((int)dvPRI[i]["PRIID"] == iCurrentDataGridRow)
						dgPRIMain.SelectGridRowByIndex(i);

			// With rows, PopulateUI fills the fields and applies panel security itself; the empty
			// branch must apply security on its own.
			if (dvPRI.Count > 0)
			{
				PopulateUI();
			}
            else
            {
                btnDel.Enabled = false;
				btnDetail.Enabled = false;
				btnPrint.Enabled = false;
				btnEdit.Enabled = false;
				dtpAssessDate.Text = "";
				chkExclude.Checked = false;

				sContext.SetPanelSecurity(Controls, "PRI Main");
			}

			Visible = true;

			bEditMode = false;

			Cursor.Current = Cursors.Default;

			return true;
		}

		#endregion

		#region SetUpDataGrid

		/// <summary>
		/// Sets up the appearance and structure of the grid
		/// </summary>
		private void SetUpDataGrid()
		{
			dgPRIMain.PanelName = "PRI Main";

			// Initialize runs after every save and delete, so the column check keeps columns from
			// being added again on each reload.
			if (dgPRIMain.Columns.Count == 0)
			{
                dgPRIMain.RowHeadersVisible = false;
                dgPRIMain.AutoGenerateColumns = false;
                // Autosizing is off while columns are added and switched to Fill only after the
                // new view is bound.
                dgPRIMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                // AssessmentType
				DataGridViewColumnCustom col = new DataGridViewColumnCustom();
				col.DataPropertyName = "AssessmentType";
				col.HeaderText = "Assessment Type";
                col.MinimumWidth = 112;
                col.FillWeight = 20;
                dgPRIMain.AddGridColumn(col);

                // AssessmentReason
				col = new DataGridViewColumnCustom();
				col.DataPropertyName = "AssessmentReason";
				col.HeaderText = "Assessment Reason";
                col.MinimumWidth = 120;
                col.FillWeight = 20;
                dgPRIMain.AddGridColumn(col);

                // AssessmentDate
                col = new DataGridViewShortDateColumn();
				col.DataPropertyName = "AssessmentDate";
				col.HeaderText = "Assessment Date";
                col.MinimumWidth = 110;
                col.FillWeight = 15;
                dgPRIMain.AddGridColumn(col);

                // SubmissionDate
                col = new DataGridViewShortDateColumn();
				col.DataPropertyName = "SubmissionDate";
				col.HeaderText = "Submission Date";
                col.MinimumWidth = 102;
                col.FillWeight = 15;
                dgPRIMain.AddGridColumn(col);

                // ADLScore
                col = new DataGridViewColumnCustom();
				col.DataPropertyName = "ADLScore";
				col.HeaderText = "ADL Score";
                col.MinimumWidth = 60;
                col.FillWeight = 5;
                dgPRIMain.AddGridColumn(col);

				// GroupScore
				col = new DataGridViewColumnCustom();
				col.DataPropertyName = "GroupNameScore";
				col.HeaderText = "Group Name";
				col.MinimumWidth = 124;
				col.FillWeight = 15;
				dgPRIMain.AddGridColumn(col);

                // Exclude from Submission
				col = new DataGridViewColumnCustom();
				col.DataPropertyName = "ExcludeFromSubmission";
				col.HeaderText = "Exclude from Submission";
				col.MinimumWidth = 140;
                col.FillWeight = 10;
                dgPRIMain.AddGridColumn(col);				
			}

			// A new view is built from the freshly fetched table each time, sorted by
			// AssessmentDate descending so the newest assessment is row 0.
			dvPRI = new DataView(dsPRI.Tables["PRIMain"], "", "AssessmentDate DESC", DataViewRowState.CurrentRows);
			dgPRIMain.DataSource = dvPRI;

            dgPRIMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgPRIMain.AutoResizeColumns();
		}

		#endregion

		#region Grid Events
        private void dgPRIMain_Sorted(object sender, EventArgs e)
        {
            // After the user sorts by a header, the current row is reselected and its values
            // reloaded into the fields.
            if (dgPRIMain.CurrentRow != null)
            {
                dgPRIMain.SelectGridRowByIndex(dgPRIMain.CurrentRow.Index);
                PopulateUI();
            }
        }

        private void dgPRIMain_SelectionChanged(object sender, System.EventArgs e)
        {
            // Position in dvPRI's binding manager, the same index the other handlers use to read
            // the selected view row.
            int iTmpRow = dgPRIMain.BindingContext[dvPRI].Position;

            // Runs only for a real row change that is not the handler's own move back to the old
            // row.
            if (!bBack && iTmpRow != iCurrentRow)
            {
                if (bEditMode)
                {
                    // Answering No moves the grid back to the old row under the bBack guard.
                    // bEditMode is cleared on that path as well, so a later row change gives no
                    // prompt.
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bBack = true;
                        dgPRIMain.SelectGridRowByIndex(iCurrentRow);
                        bBack = false;
                        bEditMode = false;
                        return;
                    }

                    bEditMode = false;
                }

                bBack = false;
                iCurrentRow = iTmpRow;

                // Leaving a row always ends add or edit mode and returns the buttons to browse
                // state, but does not disable Save and Cancel.
                btnAdd.Enabled = btnDel.Enabled = btnEdit.Enabled = btnDetail.Enabled = btnPrint.Enabled = true;
                dtpAssessDate.SetReadOnly(true);
                chkExclude.Enabled = false;
                PopulateUI();

            }
        }

		#endregion

		#region PopulateUI
		private void PopulateUI()
		{
			// Selects row 0 when none is selected, so the position read below refers to a real
			// row.
			if (dgPRIMain.Rows.Count > 0 && dgPRIMain.SelectedRows.Count == 0)
				dgPRIMain.SelectGridRowByIndex(0);

			// The date is written as MM/dd/yyyy text, the same form IsValid and the save code
			// later parse.
			dtpAssessDate.Text = ((DateTime)dvPRI[dgPRIMain.BindingContext[dvPRI].Position]["AssessmentDate"]).ToString("MM/dd/yyyy");

			try
			{
				int iPos = dgPRIMain.BindingContext[dvPRI].Position;
				// Any nonzero ExcludeFromSubmissionID ticks the box; a DBNull value fails the int
				// cast and lands in the catch, leaving it unticked.
				if ((int)dvPRI[iPos]["ExcludeFromSubmissionID"] != 0)
					chkExclude.Checked = true;
				else
					chkExclude.Checked = false;
			}
			catch
			{
				chkExclude.Checked = false;
			}

			btnDel.Enabled = btnEdit.Enabled = true;

			sContext.SetPanelSecurity(Controls, "PRI Main");
		}
		#endregion

		#region Save
		#region btnContinue-click

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			ArrayList alErrors = new ArrayList();
			string sError = "";
			string sSaveNew;

			alErrors.Clear();

			// IsValid stops at the first failing check, so at most one message is shown and
			// nothing is saved.
			alErrors = IsValid();
			if (alErrors.Count > 0)
			{
				foreach (string s in alErrors)
					sError = sError + s + "\n";

				MessageBox.Show(sError, "Error found!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (bEdit)
			{
				int iSubID;

				Cursor.Current = Cursors.WaitCursor;

				int iPos = dgPRIMain.BindingContext[dvPRI].Position;

				// A negative returned ID means the server found an assessment already on that
				// date; otherwise it is the saved PRIID, used to reselect the row.
				iSubID = objPRI.UpdatePRIMain((int)dvPRI[iPos]["PRIID"], Convert.ToDateTime(dtpAssessDate.Text), chkExclude.Checked, sContext.GenerateKey());

                Cursor.Current = Cursors.Default;


                if (iSubID < 0)
                    MessageBox.Show("PRI assessement has already been created for this date. Enter a different date.");
                else
                {
                    bEditMode = false;
                    dsPRI.Clear();
                    // Set the selected row on a successful save
                    iCurrentDataGridRow = iSubID;
                    Initialize();
                }
			}
			else
			{
				sSaveNew = SaveNewRecord();

				// SaveNewRecord returns the server result as text: "0" and "-1" are failures, any
				// other number is the new PRIID.
				if (sSaveNew.ToString() == "0")
				{
					MessageBox.Show("Could not find a previous assessment for this date.");

					// Reject any new rows
					dsPRI.RejectChanges();
				}
                else if (sSaveNew.ToString() == "-1")
                {
                    MessageBox.Show("PRI assessement has already been created for this date. Enter a different date.");
                    dsPRI.RejectChanges();
                }
                else
                {
                    // Any result that is not a number is treated as a message from the server. It
                    // is shown as-is and the new row is rejected, and the panel is not reloaded.
                    try
                    {
                        // Set the selected row on a successful save
						iCurrentDataGridRow = Convert.ToInt32(sSaveNew);
                    }
                    catch
                    {
                        MessageBox.Show(sSaveNew);
                        dsPRI.RejectChanges();
                        return;
                    }
                    // reload the PRI dataset so new rows have the incrimented PK's
                    bEditMode = false;
                    Initialize();
                }
			}
			// Runs on every path that gets past validation, including failed saves, so a failed
			// update leaves the fields editable with no discard prompt.
			bEditMode = false;
		}

		#endregion
		#endregion

		#region btnDel-click

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			//Perform Locking Validation
            if (allowLocking == 1 &&
                dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"] != DBNull.Value &&
				DateTime.Parse(dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"].ToString()) < lockingDate)
			{
				MessageBox.Show("You cannot delete a PRI that has been submitted on or before the Lock Date.");
			}
			else
			{
				if(MessageBox.Show("Are you sure you want to delete this record?", "", 
					MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// The grid is bound to dvPRI, so the selected grid index is also the view
					// index. The row is marked deleted and the whole dataset is sent, which
					// carries that deletion to the server.
					dvPRI.Delete(dgPRIMain.SelectedRows[0].Index);
					objPRI.SetPRIMain(dsPRI, false, sContext.GenerateKey());
					dgPRIMain.DataSource = null;
				}
			}

			// Runs whether or not the delete was confirmed, reloading rows and button states from
			// the server.
			Initialize();
		}

		#endregion

		#region New Button Methods
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			dtpAssessDate.SetReadOnly(false);
			// Every grid action is disabled while a new record is entered; only Save and Cancel
			// stay active.
			btnAdd.Enabled = btnDel.Enabled = btnEdit.Enabled = btnDetail.Enabled = btnPrint.Enabled = false;
			chkExclude.Enabled = true;
			btnCancel.Enabled = btnContinue.Enabled = true;

			//clear fields.
			dtpAssessDate.ClearDate();
			chkExclude.Checked = false;

			// Both flags are false, so Save inserts a new row and changing rows drops the entry
			// without a prompt.
			bEdit = false;
			bEditMode = false;

			dtpAssessDate.Focus();
			sContext.SetPanelSecurity(Controls, "PRI Main");
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			//Perform Locking Validation
			if (allowLocking == 1 &&
				dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"] != DBNull.Value &&
				DateTime.Parse(dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"].ToString()) < lockingDate)
			{
				MessageBox.Show("You cannot edit a PRI that has been submitted on or before the Lock Date.");
			}
			else
			{
				dtpAssessDate.SetReadOnly(false);
				btnEdit.Enabled = btnDetail.Enabled = btnPrint.Enabled = btnDel.Enabled = btnAdd.Enabled = false;
				chkExclude.Enabled = true;
				// The grid stays read-only; edits happen only through the date picker and checkbox
				// below it.
				dgPRIMain.ReadOnly = true;
				btnCancel.Enabled = btnContinue.Enabled = true;

				bEdit = true;
				bEditMode = true;

				dtpAssessDate.Focus();
				sContext.SetPanelSecurity(Controls, "PRI Main");
			}
		}
		#endregion

		#region IsValid
		private ArrayList IsValid()
		{
			ArrayList alErrors = new ArrayList();

			// Works on a copy of the cached facility table, so the filter never touches the shared
			// cached data.
			DataView dvFacAttr = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Copy(), "FacilityID = " + sContext.OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			DataRowView drvFacAttr = dvFacAttr[0];

			// Checks run in order and stop at the first failure: empty, unparseable, future, then
			// outside the episode.
			if (dtpAssessDate.Text.Trim().Length == 0)
			{
				alErrors.Add("Assessment date required.");
			}
			else if (!dtpAssessDate.CheckValidDate())
			{
				alErrors.Add("Invalid assessment date.");
			}
			else if (dtpAssessDate.IsFuture())
			{
				alErrors.Add("Assessment date cannot be in the future.");
			}
			else if ((int)drvFacAttr["PRIAssessmentDateOutsideEpisodeContext"] == 0)
			{
				if 
					(DateTime.Parse(dtpAssessDate.Text) < DateTime.Parse(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeBegin.Value.ToString("MM/dd/yyyy")) || 
					(!((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeEnd.IsNull &&
					DateTime.Parse(dtpAssessDate.Text) > DateTime.Parse(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeEnd.Value.ToString("MM/dd/yyyy"))))
				{
					alErrors.Add("Assessment must fall within current episode dates.");
				}
			}
			
			return alErrors;
		}
		#endregion

		#region SaveNewRecord
		private string SaveNewRecord()
		{
			// Create and fill in a new datarow for the database
			DataRow drNew = dsPRI.Tables["PRIMain"].NewRow();

			drNew.BeginEdit();
			drNew["EpisodeID"] = CurrentClient.EpisodeID;
			// The picker text is assigned to the column as-is, so the DataTable converts it to the
			// column's type.
			drNew["AssessmentDate"] = dtpAssessDate.Text;
			drNew["ExcludeFromSubmissionID"] = chkExclude.Checked;

			drNew.EndEdit();

			// Add the new row to the PRI dataset (containing the prior record)
			dsPRI.Tables["PRIMain"].Rows.Add(drNew);

			// GetChanges collects the new row plus any other pending changes in dsPRI into the set
			// that is sent.
			if (dsPRI.HasChanges())
			{
				DataSet dsChanges = dsPRI.GetChanges();

				// check if an earlier assessment exists
				dvPRI.RowFilter = "AssessmentDate < '" + dtpAssessDate.Text.Trim() + "'";
				if (dvPRI.Count > 0)
				{
					// The filter is cleared before returning so the grid shows every row again.
					dvPRI.RowFilter = "";
					
					
					// The copy prompt appears only when the facility allows copying and an earlier
					// assessment exists; every other path saves without copying.
					if (copyPrev == 1)
					{
						if (MessageBox.Show("Copy data from prior submission?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							// Create and save a new row to teh DB with the CopyData field set to true.
							return objPRI.SetPRIMain(dsChanges, true, sContext.GenerateKey()).ToString();
						}
						else
						{
							// Create and save a new row to the DB with the CopyData field set to false.
							return objPRI.SetPRIMain(dsChanges, false, sContext.GenerateKey()).ToString();
						}
					}
					else
					{
						dvPRI.RowFilter = "";
						// Create and save a new row to the DB with the CopyData field set to false.
						return objPRI.SetPRIMain(dsChanges, false, sContext.GenerateKey()).ToString();
					}
				}
				else
				{
					dvPRI.RowFilter = "";
					// Create and save a new row to the DB with the CopyData field set to false.
					return objPRI.SetPRIMain(dsChanges, false, sContext.GenerateKey()).ToString();
				}
			}

			// With no pending changes an empty string comes back, which the caller's numeric parse
			// sends down its message branch.
			return "";
		}
		#endregion

		#region btnDetail-click

		private void btnDetail_Click(object sender, System.EventArgs e)
		{
			PanelDischargeEdit oPanelDischargeEdit;
			bool bEditTmp;
						
			//Perform Locking Validation
			if (allowLocking == 1 &&
				dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"] != DBNull.Value &&
				DateTime.Parse(dvPRI[dgPRIMain.SelectedRows[0].Index]["SubmissionDate"].ToString()) < lockingDate)
			{
				bEditTmp = true;
			}
			else
			{
				bEditTmp = false;
			}

			// The assessment type on the selected row picks the target: type 2 opens
			// PanelDischargeEdit, any other type opens PanelPRITabs.
			if ((int)dvPRI[dgPRIMain.SelectedRows[0].Index]["xPRIAssessmentTypeID"] == 2)
			{
				oPanelDischargeEdit = new PanelDischargeEdit();
				oPanelDischargeEdit.Dock = DockStyle.Fill;

				// The detail panel is added to this panel's parent, so it takes the same space
				// this panel fills.
				Parent.Controls.Add(oPanelDischargeEdit);

				ArrayList alPanelList;
				alPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
				// Hides and drops the panel at index 0 of the shared PanelList, then appends the
				// new one, so a one-entry list ends up holding only the detail panel.
				if (alPanelList.Count>0)
				{
					Control pnlTmp = (Control)alPanelList[0];
					pnlTmp.Visible = false;
					alPanelList.RemoveAt(0);
				}
				alPanelList.Add(oPanelDischargeEdit);

				oPanelDischargeEdit.Initialize(bEditTmp, (int)dvPRI[dgPRIMain.SelectedRows[0].Index]["PRIID"], this); 
			}
			else
			{
				oPanelPRITabs = new PanelPRITabs();
				oPanelPRITabs.Parent = this;
				// This panel is passed in, along with the PRIID and the lock flag, and the tabs
				// panel is initialized before it is added to the parent.
				oPanelPRITabs.Initialize((int)dvPRI[dgPRIMain.SelectedRows[0].Index]["PRIID"], this, bEditTmp);
				oPanelPRITabs.Dock = DockStyle.Fill;
				
				Parent.Controls.Add(oPanelPRITabs);

				ArrayList alPanelList;
				alPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
				if (alPanelList.Count>0)
				{
					Control pnlTmp = (Control)alPanelList[0];
					pnlTmp.Visible = false;
					alPanelList.RemoveAt(0);
				}
				alPanelList.Add(oPanelPRITabs);
			}
		}

		#endregion

		#region Cancel - Onclick
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Answering No keeps the current entry; Yes reloads through Initialize, which drops
			// unsaved rows and restores browse mode.
			if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				return;
			}

			bEditMode = false;
			Initialize();
		}

		#endregion

        #region Click Print

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Velreto.Server.PRI oPRI = new Velreto.Server.PRI();
            // The server builds the printout from the selected row's PRIID, assessment type and
            // org unit, and returns a file name; an empty name means failure.
            string sFileName = oPRI.PRIPrint((int)dvPRI[dgPRIMain.SelectedRows[0].Index]["PRIID"], (int)dvPRI[dgPRIMain.SelectedRows[0].Index]["xPRIAssessmentTypeID"], sContext.OrgUnitID, sContext.GenerateKey());

            Cursor.Current = Cursors.Default;


            if (sFileName != "")
            {
                FormFileDownload objDownload = new FormFileDownload(new string[] { sFileName }, false);
                // The download runs on a worker thread while the modal dialog is shown; the thread
                // is aborted once the dialog closes.
                Thread oThreadUWFileDownload = new System.Threading.Thread(new System.Threading.ThreadStart(objDownload.DownloadFile));
                oThreadUWFileDownload.Start();
                objDownload.ShowDialog(this);
                oThreadUWFileDownload.Abort();

            }
            else
            {
                MessageBox.Show("Error printing PRI");
            }

        }

        #endregion

        #region btnNote_Click
        private void btnNote_Click(object sender, EventArgs e)
        {
            frmComments _frmComments = new frmComments();            

			// Only an exact READ_WRITE level on the Progress Note item opens the comments form
			// with false as its last argument; any other level passes true.
			if (sContext.CheckAccess("PRI Main", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE)
			{
				_frmComments.Initialize(2, (ClientContext)Cache.GetCacheObject("ClientContext"), false);
			}
			else
			{
				_frmComments.Initialize(2, (ClientContext)Cache.GetCacheObject("ClientContext"), true);
			}

			// Shown modally over the hosting form, so the panel waits until the comments form
			// closes.
			_frmComments.StartPosition = FormStartPosition.CenterParent;
            _frmComments.ShowDialog(ParentForm);
        }
        #endregion
    }

}
