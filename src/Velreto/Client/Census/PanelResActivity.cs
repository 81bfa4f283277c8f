/*
 * A Windows Forms control that shows a resident's census activity (admissions, levels of care,
 * transfers, bed changes, discharges, acuity and insurance level) in a grid, with one detail panel
 * at a time docked below it. Initialize loads the episode, either by resident ID in read-only mode
 * or from the cached ClientContext. ContinueInit then checks access, fetches the activity DataSet,
 * merges copies of cached lookup tables into it, binds the grid and reselects a row. Selecting a
 * row picks, caches and initializes the matching panel, and works out from security and
 * linked-account rules which Edit and Delete controls stay enabled. Add, Edit and Delete act only
 * on rows of the current episode; for other rows they offer to switch ClientContext to that row's
 * episode. Deletes call the server, queue care-plan events for most record types, remember a
 * neighbouring row for reselection and refresh ClientContext through OnDataChanged.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.PrintDoc;
using Velreto.Server;
using Velreto.Client.CarePlan;
using Velreto.Client;
using Velreto.Client.EMR;
using System.Data.SqlTypes;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Every hosted detail panel must implement iResActivityPanel, because CheckEditMode, the Add
	/// handlers and btnEdit_Click cast currPanel to it without a type check.
	/// </summary>
	public class PanelResActivity : CustomUserControl
	{
		/// <summary>
		/// Public, and after ContinueInit it holds the server's activity tables plus copies of
		/// cached lookup tables such as level of care, transfer reasons, clinicians and org units;
		/// cmnuSplit_Click passes it whole to FormSplitEpisode.
		/// </summary>
		public DataSet dsActivity;
		private System.Windows.Forms.ContextMenuStrip cmnuActivity;
        private MenuButton btnAdd;
        private VelretoButton btnEdit;
		private System.Windows.Forms.ContextMenu cmnuAdd;
		private System.Windows.Forms.MenuItem mnuLC;
		private System.Windows.Forms.MenuItem mnuTransfer;
		private System.Windows.Forms.MenuItem mnuBedChange;
		private System.Windows.Forms.MenuItem mnuDischarge;
		/// <summary>
		/// The detail panel shown below the grid, or null until the first row selection or Add
		/// item. Each panel it has pointed to is also stored in ht, so replacing it only hides the
		/// old one and never disposes it.
		/// </summary>
		private System.Windows.Forms.UserControl currPanel;
        private DataGridViewCustom dgActivity;
		/// <summary>
		/// Default view of the Activity table. Binding positions from dgActivity.BindingContext
		/// index into this view, so sorting the grid changes which record a given position refers
		/// to.
		/// </summary>
		private System.Data.DataView dvActivity;
		/// <summary>
		/// Panel cache keyed by display names such as "Level Of Care" or "Transfer To Hospital".
		/// Each panel is created once per control, given this control as Parent and reused for
		/// every later row or Add item that uses the same key.
		/// </summary>
		private Hashtable ht = new Hashtable();
		/// <summary>
		/// The client and episode that ContinueInit last loaded. They are compared with the
		/// incoming ClientID and EpisodeID to decide whether the remembered selection in iCurrentID
		/// and iType may be kept.
		/// </summary>
		private int CurrentClientID;
		private int CurrentEpisodeID;
		private string Status = "";
		private string EpisodeNumber = "";
		private System.Windows.Forms.MenuItem mnuToHospital;
		private System.Windows.Forms.MenuItem mnuLOA;
		private System.Windows.Forms.MenuItem mnuFromHospital;
		private System.Windows.Forms.MenuItem mnuFromLeaveOfAbsence;
		private Velreto.Server.Client c;
		/// <summary>
		/// Together with iType, identifies the row to reselect after a reload. Every reselect loop
		/// matches on both SpanID and TypeID, and 0 means there is no remembered row, so the
		/// episode's own row is selected instead.
		/// </summary>
		public int iCurrentID;
		public int iType;
		/// <summary>
		/// Raised while dgActivity_OnCurrentCellChanged moves the selection back after the user
		/// refuses to discard edits. The move raises the same event again, and this flag makes that
		/// nested call do nothing.
		/// </summary>
		private bool bBack = false;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.MenuItem mnuAcuity;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkEpisodes;
		private System.Windows.Forms.Label label1;
        private VelretoButton btnGo;
        private VelretoButton btnPrint;
        private VelretoButton btnNotes;
		/// <summary>
		/// True during a reload through Initialize(). It suppresses the discard-changes prompt when
		/// rebinding the grid moves the current cell.
		/// </summary>
		private bool bInit = false;
		/// <summary>
		/// Filled only when a selected Transfer To Hospital row qualifies for the Split Episode
		/// menu item; cmnuSplit_Click passes both IDs to FormSplitEpisode.
		/// </summary>
		private int TransferOutID;
		private int TransferBackID;
		/// <summary>
		/// The episode and client being shown. EpisodeID drives the server query, the per-episode
		/// access checks and the in-episode tests in Add, Edit and Delete.
		/// </summary>
		private int EpisodeID;
		private int ClientID;
		/// <summary>
		/// The episode's end date. Any non-null value disables the Discharge item in the Add menu.
		/// </summary>
		private SqlDateTime EpisodeEnd;
		private System.Windows.Forms.MenuItem mnuInsLevel;
		/// <summary>
		/// Set only by Initialize(int), and Initialize() never resets it. While true,
		/// dgActivity_OnCurrentCellChanged keeps the editing buttons, the menu items, the notes
		/// button and the episodes check box disabled.
		/// </summary>
		private bool ReadOnly;
		/// <summary>
		/// The context episode at load time. It is passed to the custom grid columns as
		/// ContextEpisodeID next to CurrentEpisodeID, and both Initialize overloads set it equal to
		/// EpisodeID.
		/// </summary>
		private int CCEpisodeID;
		private SecurityContext sContext;
		private ClientContext cContext;
		private System.Windows.Forms.ToolStripMenuItem cmnuEdit;
		private System.Windows.Forms.ToolStripMenuItem cmnuDelete;
		private System.Windows.Forms.MenuItem mnuAcuity3;
		private System.Windows.Forms.MenuItem mnuAcuity2;
        private VelretoButton btnBedHold;
        private VelretoButton btnHistoricalBedHolds;
        private ToolStripMenuItem cmnuRefresh;
		/// <summary>
		/// Resident insurance data from GetResIns, to which GetInsuranceInfo adds the ResIns payor
		/// table.
		/// </summary>
		public System.Data.DataSet mdsInsurance;
		private System.Windows.Forms.ToolStripMenuItem cmnuSplit;
		/// <summary>
		/// The payor list built by GetInsuranceInfo: a blank row with PayorID -1, a " Default" row
		/// with PayorID 0, then one row per qualifying insurance.
		/// </summary>
		private System.Data.DataTable mdtResInsurance;

		public PanelResActivity()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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

        /// <summary>
        /// Reports whether the visible panel has unsaved edits, and returns false when no panel has
        /// been shown yet. The row-change handler uses it to decide whether leaving the current row
        /// needs a discard prompt.
        /// </summary>
        public bool CheckEditMode()
        {
            if (currPanel != null)
            {
                return ((iResActivityPanel)(currPanel)).EditMode;
            }
            else
            {
                return false;
            }
        }		

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmnuAdd = new System.Windows.Forms.ContextMenu();
            this.mnuLC = new System.Windows.Forms.MenuItem();
            this.mnuTransfer = new System.Windows.Forms.MenuItem();
            this.mnuToHospital = new System.Windows.Forms.MenuItem();
            this.mnuLOA = new System.Windows.Forms.MenuItem();
            this.mnuFromHospital = new System.Windows.Forms.MenuItem();
            this.mnuFromLeaveOfAbsence = new System.Windows.Forms.MenuItem();
            this.mnuBedChange = new System.Windows.Forms.MenuItem();
            this.mnuDischarge = new System.Windows.Forms.MenuItem();
            this.mnuAcuity = new System.Windows.Forms.MenuItem();
            this.mnuAcuity3 = new System.Windows.Forms.MenuItem();
            this.mnuAcuity2 = new System.Windows.Forms.MenuItem();
            this.mnuInsLevel = new System.Windows.Forms.MenuItem();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.dgActivity = new Velreto.Client.Common.DataGridViewCustom();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.chkEpisodes = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.btnNotes = new Velreto.Client.Common.VelretoButton();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.MenuButton();
            this.cmnuActivity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBedHold = new Velreto.Client.Common.VelretoButton();
            this.btnHistoricalBedHolds = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgActivity)).BeginInit();
            this.cmnuActivity.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmnuAdd
            // 
            this.cmnuAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLC,
            this.mnuTransfer,
            this.mnuBedChange,
            this.mnuDischarge,
            this.mnuAcuity,
            this.mnuInsLevel});
            // 
            // mnuLC
            // 
            this.mnuLC.Index = 0;
            this.mnuLC.Text = "Level of Care";
            this.mnuLC.Click += new System.EventHandler(this.mnuLC_Click);
            // 
            // mnuTransfer
            // 
            this.mnuTransfer.Index = 1;
            this.mnuTransfer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuToHospital,
            this.mnuLOA,
            this.mnuFromHospital,
            this.mnuFromLeaveOfAbsence});
            this.mnuTransfer.Text = "Transfer";
            // 
            // mnuToHospital
            // 
            this.mnuToHospital.Index = 0;
            this.mnuToHospital.Text = "To Hospital";
            this.mnuToHospital.Click += new System.EventHandler(this.mnuToHospital_OnClick);
            // 
            // mnuLOA
            // 
            this.mnuLOA.Index = 1;
            this.mnuLOA.Text = "To Leave Of Absence";
            this.mnuLOA.Click += new System.EventHandler(this.mnuLOA_OnClick);
            // 
            // mnuFromHospital
            // 
            this.mnuFromHospital.Index = 2;
            this.mnuFromHospital.Text = "From Hospital";
            this.mnuFromHospital.Click += new System.EventHandler(this.mnuFromHospital_OnClick);
            // 
            // mnuFromLeaveOfAbsence
            // 
            this.mnuFromLeaveOfAbsence.Index = 3;
            this.mnuFromLeaveOfAbsence.Text = "From Leave Of Absence";
            this.mnuFromLeaveOfAbsence.Click += new System.EventHandler(this.mnuFromLOA_OnClick);
            // 
            // mnuBedChange
            // 
            this.mnuBedChange.Index = 2;
            this.mnuBedChange.Text = "Bed Change";
            this.mnuBedChange.Click += new System.EventHandler(this.mnuLocation_Click);
            // 
            // mnuDischarge
            // 
            this.mnuDischarge.Index = 3;
            this.mnuDischarge.Text = "Discharge";
            this.mnuDischarge.Click += new System.EventHandler(this.mnuDischarge_Click);
            // 
            // mnuAcuity
            // 
            this.mnuAcuity.Index = 4;
            this.mnuAcuity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAcuity3,
            this.mnuAcuity2});
            this.mnuAcuity.Text = "Acuity";
            // 
            // mnuAcuity3
            // 
            this.mnuAcuity3.Index = 0;
            this.mnuAcuity3.Text = "MDS 3.0";
            this.mnuAcuity3.Click += new System.EventHandler(this.mnuAcuity3_Click);
            // 
            // mnuAcuity2
            // 
            this.mnuAcuity2.Index = 1;
            this.mnuAcuity2.Text = "MDS 2.0";
            this.mnuAcuity2.Click += new System.EventHandler(this.mnuAcuity2_Click);
            // 
            // mnuInsLevel
            // 
            this.mnuInsLevel.Index = 5;
            this.mnuInsLevel.Text = "Insurance Level";
            this.mnuInsLevel.Click += new System.EventHandler(this.mnuInsLevel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 238);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // dgActivity
            // 
            this.dgActivity.AllowUserToAddRows = false;
            this.dgActivity.AllowUserToDeleteRows = false;
            this.dgActivity.AllowUserToResizeRows = false;
            this.dgActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgActivity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgActivity.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgActivity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgActivity.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgActivity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgActivity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgActivity.EnableHeadersVisualStyles = false;
            this.dgActivity.EpisodeNumber = "";
            this.dgActivity.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgActivity.IsKeyStrokeEnabled = false;
            this.dgActivity.KeyStrokeSearchField = "";
            this.dgActivity.Location = new System.Drawing.Point(8, 0);
            this.dgActivity.MultipleEpisodes = false;
            this.dgActivity.MultiSelect = false;
            this.dgActivity.Name = "dgActivity";
            this.dgActivity.PanelName = "";
            this.dgActivity.ReadOnly = true;
            this.dgActivity.RowHeadersVisible = false;
            this.dgActivity.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgActivity.RowTemplate.Height = 18;
            this.dgActivity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgActivity.Size = new System.Drawing.Size(784, 232);
            this.dgActivity.TabIndex = 0;
            this.dgActivity.TabStop = false;
            this.dgActivity.CurrentCellChanged += new System.EventHandler(this.dgActivity_OnCurrentCellChanged);
            this.dgActivity.Sorted += new System.EventHandler(this.dgActivity_Sorted);
            this.dgActivity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgActivity_OnMouseDown);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 238);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkEpisodes
            // 
            this.chkEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEpisodes.Location = new System.Drawing.Point(589, 245);
            this.chkEpisodes.Name = "chkEpisodes";
            this.chkEpisodes.Size = new System.Drawing.Size(16, 16);
            this.chkEpisodes.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(605, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "View All Episodes";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "change_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(707, 235);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(85, 32);
            this.btnGo.TabIndex = 6;
            this.btnGo.Text = "Refresh";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnNotes
            // 
            this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotes.Icon = "note_yellow_19";
            this.btnNotes.Location = new System.Drawing.Point(261, 235);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.ReadOnlyDisabled = false;
            this.btnNotes.Size = new System.Drawing.Size(32, 32);
            this.btnNotes.TabIndex = 8;
            this.btnNotes.UseVisualStyleBackColor = false;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(299, 235);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.ContextMenu = this.cmnuAdd;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 238);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmnuActivity
            // 
            this.cmnuActivity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuEdit,
            this.cmnuDelete,
            this.cmnuRefresh,
            this.cmnuSplit});
            this.cmnuActivity.Name = "contextMenuStrip1";
            this.cmnuActivity.ShowImageMargin = false;
            this.cmnuActivity.Size = new System.Drawing.Size(117, 92);
            this.cmnuActivity.Opened += new System.EventHandler(this.cmnuActivity_Opened);
            // 
            // cmnuEdit
            // 
            this.cmnuEdit.Name = "cmnuEdit";
            this.cmnuEdit.Size = new System.Drawing.Size(116, 22);
            this.cmnuEdit.Text = "Edit";
            this.cmnuEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmnuDelete
            // 
            this.cmnuDelete.Name = "cmnuDelete";
            this.cmnuDelete.Size = new System.Drawing.Size(116, 22);
            this.cmnuDelete.Text = "Delete";
            this.cmnuDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmnuRefresh
            // 
            this.cmnuRefresh.Name = "cmnuRefresh";
            this.cmnuRefresh.Size = new System.Drawing.Size(116, 22);
            this.cmnuRefresh.Text = "Refresh";
            this.cmnuRefresh.Click += new System.EventHandler(this.cmnuRefresh_Click);
            // 
            // cmnuSplit
            // 
            this.cmnuSplit.Name = "cmnuSplit";
            this.cmnuSplit.Size = new System.Drawing.Size(116, 22);
            this.cmnuSplit.Text = "Split Episode";
            this.cmnuSplit.Click += new System.EventHandler(this.cmnuSplit_Click);
            // 
            // btnBedHold
            // 
            this.btnBedHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBedHold.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBedHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBedHold.Icon = "calculator_20";
            this.btnBedHold.Location = new System.Drawing.Point(337, 236);
            this.btnBedHold.Name = "btnBedHold";
            this.btnBedHold.ReadOnlyDisabled = false;
            this.btnBedHold.Size = new System.Drawing.Size(32, 32);
            this.btnBedHold.TabIndex = 9;
            this.btnBedHold.UseVisualStyleBackColor = false;
            this.btnBedHold.Click += new System.EventHandler(this.btnBedHold_Click);
            // 
            // btnHistoricalBedHolds
            // 
            this.btnHistoricalBedHolds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHistoricalBedHolds.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHistoricalBedHolds.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistoricalBedHolds.Icon = "history_20";
            this.btnHistoricalBedHolds.Location = new System.Drawing.Point(375, 236);
            this.btnHistoricalBedHolds.Name = "btnHistoricalBedHolds";
            this.btnHistoricalBedHolds.ReadOnlyDisabled = false;
            this.btnHistoricalBedHolds.Size = new System.Drawing.Size(32, 32);
            this.btnHistoricalBedHolds.TabIndex = 10;
            this.btnHistoricalBedHolds.UseVisualStyleBackColor = false;
            this.btnHistoricalBedHolds.Click += new System.EventHandler(this.btnHistoricalBedHolds_Click);
            // 
            // PanelResActivity
            // 
            this.Controls.Add(this.btnHistoricalBedHolds);
            this.Controls.Add(this.btnBedHold);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkEpisodes);
            this.Controls.Add(this.dgActivity);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Name = "PanelResActivity";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgActivity)).EndInit();
            this.cmnuActivity.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads a resident by ID for view-only use. The episode comes from the ResidentInfo row
		/// instead of ClientContext, ReadOnly is set and the action controls are disabled before
		/// the grid loads. Returns false when no ResidentInfo row exists or ContinueInit refuses
		/// access.
		/// </summary>
		public bool Initialize(int ClientID)
		{
            Cursor.Current = Cursors.WaitCursor;
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Client c = new Velreto.Server.Client();
            DataSet ds = c.ClientSelect_ResidentID(ClientID, sContext.OrgUnitID, sContext.GenerateKey());
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility", new string[] { }, new string[] { "DOB" });
            Cursor.Current = Cursors.Default;
            if (ds.Tables["ResidentInfo"].Rows.Count > 0)
            {
                DataRow dr = ds.Tables["ResidentInfo"].Rows[0];
                EpisodeID = (int)dr["EpisodeID"];
                this.ClientID = (int)dr["ClientID"];
                CCEpisodeID = EpisodeID;
                // When the cast fails, for example on DBNull, the empty catch leaves EpisodeEnd at
                // its previous value; on a fresh control that is the default SqlDateTime, whose
                // IsNull is true.
                try
                {
                    EpisodeEnd = (SqlDateTime)dr["EndDate"];
                }
                catch { }
                Status = dr["Status"].ToString();
                EpisodeNumber = dr["EpisodeNumber"].ToString();
                // All action controls are switched off here. The row handler later re-derives them
                // from !ReadOnly, so they stay off for as long as this instance is in read-only
                // mode.
                ReadOnly = true;
                btnEdit.Enabled = btnDelete.Enabled = btnAdd.Enabled = btnGo.Enabled = btnNotes.Enabled = btnPrint.Enabled = btnBedHold.Enabled = false;
                cmnuEdit.Enabled = cmnuDelete.Enabled = cmnuRefresh.Enabled = false;
                chkEpisodes.Enabled = false;
                // bInit is cleared only on success. This overload never raises it, unlike the
                // parameterless one.
                if (ContinueInit())
                {
                    bInit = false;
                    return true;
                }
            }
            return false;
		}

		/// <summary>
		/// Reloads from the cached ClientContext. It also backs the Refresh button, the acuity
		/// refresh and the reload after a split. bInit is raised first so that rebinding the grid
		/// does not prompt about discarding edits.
		/// </summary>
		public bool Initialize()
		{
            bInit = true;
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            EpisodeID = cContext.EpisodeID;
            CCEpisodeID = cContext.EpisodeID;
            ClientID = cContext.ID;
            EpisodeEnd = cContext.EpisodeEnd;
            Status = cContext.Status;
            EpisodeNumber = cContext.EpisodeNumber;
            if (ContinueInit())
            {
                bInit = false;
                return true;
            }
            return false;
		}

		/// <summary>
		/// The second half shared by both Initialize overloads: checks access, resets the
		/// remembered selection when the client or episode changed, loads and extends the activity
		/// DataSet, builds the grid columns once, binds the grid and reselects a row.
		/// </summary>
		private bool ContinueInit()
		{
			// Any access value above READ_WRITE hides the whole control and stops the load, so the
			// grid keeps whatever data it had before.
			if (sContext.CheckAccess("Census Activity", "", EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;
			Cursor.Current = Cursors.WaitCursor;

			// A different resident invalidates the remembered row completely and clears any open
			// panel's edit mode, so leaving that panel does not count as unsaved work. Another
			// episode of the same resident only clears iCurrentID and keeps iType.
			if (ClientID != CurrentClientID)
			{
				iCurrentID = 0;
				iType = 0;
  
                if (currPanel != null)
                {
                    ((iResActivityPanel)(currPanel)).EditMode = false;
                }
  
			}
			else if (CurrentEpisodeID != EpisodeID)
			{
				iCurrentID = 0;
			}

			CurrentClientID = ClientID;
			CurrentEpisodeID = EpisodeID;

			// Kept in a field because OnDataChanged reuses it after a delete.
			c = new Velreto.Server.Client();
			DataSet dsSupport = (DataSet)Cache.GetCacheObject("ResidentActivitySupport");
            DataSet cdsSupport = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
			// Passes 1 when "View All Episodes" is checked and 0 otherwise. The check box has no
			// change handler, so toggling it takes effect only on the next Refresh.
			dsActivity = c.GetActivity(EpisodeID, chkEpisodes.Checked ? 1 : 0, sContext.GenerateKey());
			Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsActivity, "server", "facility", new string[] { }, new string[] { "AssessmentDate" });

			// Copies are needed because a DataTable can belong to only one DataSet. They also keep
			// any change made through the panels away from the cached originals.
			dsActivity.Tables.Add(dsSupport.Tables["xLevelOfCare"].Copy());
            dsActivity.Tables.Add(dsSupport.Tables["xTransfer"].Copy());
			dsActivity.Tables.Add(dsSupport.Tables["xDischargeReason"].Copy());
			dsActivity.Tables.Add(dsSupport.Tables["xClientBedReason"].Copy());
			dsActivity.Tables.Add(dsSupport.Tables["xAbsenceCode"].Copy());
			dsActivity.Tables.Add(dsSupport.Tables["xTransferReason"].Copy());
			dsActivity.Tables.Add(dsSupport.Tables["xInsuranceLevel"].Copy());
			dsActivity.Tables.Add(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
            dsActivity.Tables.Add(cdsSupport.Tables["OrgUnit"].Copy());
            dsActivity.Tables.Add(cdsSupport.Tables["ExternalOrgUnit"].Copy());
            dsActivity.Tables.Add(((DataSet)(Cache.GetCacheObject("ClientSupport"))).Tables["xReferringCat"].Copy());

			// Bound through the default view, so sorting the grid sorts this view and binding
			// positions keep matching dvActivity indexes.
			dvActivity = dsActivity.Tables["Activity"].DefaultView;

			GetInsuranceInfo();

            // The bed-hold button appears only when BedHoldInfo has a row with a positive
            // MedicaidCount. A missing table, a missing column or an unparsable value is swallowed
            // and leaves the button hidden.
            try
            {
                btnBedHold.Visible = false;
                if (dsActivity.Tables["BedHoldInfo"] != null)
                {
                    if (dsActivity.Tables["BedHoldInfo"].Rows.Count > 0 && int.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["MedicaidCount"].ToString()) > 0)
                    {
                        btnBedHold.Visible = true;
                    }
                }
            }
            catch { }
            try
            {
                // Same pattern for the historical bed-hold button, driven by
                // ClientBed.HasClinicalBedHolds.
                btnHistoricalBedHolds.Visible = false;
                if (dsActivity.Tables["ClientBed"] != null)
                {
                    if (dsActivity.Tables["ClientBed"].Rows.Count > 0 && int.Parse(dsActivity.Tables["ClientBed"].Rows[0]["HasClinicalBedHolds"].ToString()) > 0)
                    {
                        btnHistoricalBedHolds.Visible = true;
                    }
                }
            }
            catch { }

            dgActivity.PanelName = "Census Activity";
            // Columns are built on the first load only. Later loads push the new episode IDs into
            // the existing custom columns so their cells follow the current episode.
            if (dgActivity.Columns.Count == 0)
            {
                dgActivity.RowHeadersVisible = false;
                // AutoGenerateColumns is off so that rebinding the DataSource below does not
                // append a column for every field of the Activity table.
                dgActivity.AutoGenerateColumns = false;
                dgActivity.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                DataGridViewResidentActivityNotesColumn cNotes = new DataGridViewResidentActivityNotesColumn(EpisodeID, CCEpisodeID);
                cNotes.DataPropertyName = "HasNotes";
                cNotes.HeaderText = "Notes";
                cNotes.MinimumWidth = 35;
                // Each column carries cmnuActivity, so a right-click on a cell offers Edit,
                // Delete, Refresh and, when enabled, Split Episode.
                cNotes.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cNotes);

                DataGridViewResidentActivityColumn cDate = new DataGridViewResidentActivityColumn(EpisodeID, CCEpisodeID);
                cDate.DataPropertyName = "Date";
                cDate.HeaderText = "Date";
                cDate.CellTemplate.Style.Format = "MM/dd/yyyy";
                cDate.MinimumWidth = 80;
                cDate.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cDate);

                DataGridViewResidentActivityColumn cType = new DataGridViewResidentActivityColumn(EpisodeID, CCEpisodeID);
                cType.DataPropertyName = "Type";
                cType.HeaderText = "Type";
                cType.MinimumWidth = 100;
                cType.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cType);

                DataGridViewResidentActivityColumn cDesc = new DataGridViewResidentActivityColumn(EpisodeID, CCEpisodeID);
                cDesc.DataPropertyName = "Description";
                cDesc.HeaderText = "Description";
                cDesc.MinimumWidth = 289;
                cDesc.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cDesc);

                DataGridViewResidentActivityColumn cClinician = new DataGridViewResidentActivityColumn(EpisodeID, CCEpisodeID);
                cClinician.DataPropertyName = "ClinicianName";
                cClinician.HeaderText = "Clinician";
                cClinician.MinimumWidth = 200;
                cClinician.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cClinician);

                DataGridViewResidentActivityColumn cEpisode = new DataGridViewResidentActivityColumn(EpisodeID, CCEpisodeID);
                cEpisode.DataPropertyName = "EpisodeNumber";
                cEpisode.HeaderText = "Episode #";
                cEpisode.MinimumWidth = 80;
                cEpisode.ContextMenuStrip = cmnuActivity;
                dgActivity.AddGridColumn(cEpisode);
            }
            else
            {
                foreach (DataGridViewColumn col in dgActivity.Columns)
                {
                    if (col is DataGridViewResidentActivityColumn)
                    {
                        ((DataGridViewResidentActivityColumn)col).CurrentEpisodeID = EpisodeID;
                        ((DataGridViewResidentActivityColumn)col).ContextEpisodeID = CCEpisodeID;
                    }
                    else if (col is DataGridViewResidentActivityNotesColumn)
                    {
                        ((DataGridViewResidentActivityNotesColumn)col).CurrentEpisodeID = EpisodeID;
                        ((DataGridViewResidentActivityNotesColumn)col).ContextEpisodeID = CCEpisodeID;
                    }
                }
            }
			// Clearing the source first drops the old binding before the new view is attached.
			// Fill is restored after the column setup, which used None.
			dgActivity.DataSource = null;
			dgActivity.DataSource = dvActivity;
			dgActivity.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgActivity.AutoResizeColumns();

			// Reselects the remembered row by SpanID and TypeID; when nothing matches, the grid
			// keeps its default selection. Without a remembered row, the first row whose SpanID
			// equals the episode ID is chosen. For example, after switching to episode 57, the
			// first row with SpanID 57 is selected.
			if (iCurrentID != 0)
			{
				for (int i = 0; i < dvActivity.Count; i++)
				{
					if (iCurrentID == (int)dvActivity[i]["SpanID"] && iType == (int)dvActivity[i]["TypeID"])
					{
						dgActivity.SelectGridRowByIndex(i);
						break;
					}
				}
			}
			else
			{
				for (int i = 0; i < dvActivity.Count; i++)
				{
					if (EpisodeID == (int)dvActivity[i]["SpanID"])
					{
						dgActivity.SelectGridRowByIndex(i);
						break;
					}
				}
			}

			bInit = false;

			Cursor.Current = Cursors.Default;
			
			return true;
		}

		/// <summary>
		/// Refreshes the cached ClientContext from the server after a change, but only while a
		/// client is loaded (ID above 0). It looks the client up by this control's EpisodeNumber,
		/// reads the current bed and the original admit date, and rewrites the context in one Set
		/// call. The grid itself is not touched here.
		/// </summary>
		public void OnDataChanged()
		{
			
			if (((ClientContext)Cache.GetCacheObject("ClientContext")).ID > 0)
			{
				// The search uses only the episode number and org unit, and taking Rows[0]
				// requires it to return at least one Client row.
				DataSet ds = c.GetClientSearchResults("", "", "", "", "", "", 0, EpisodeNumber, "", "", "", sContext.OrgUnitID, 0, sContext.GenerateKey());
				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility", new string[] { }, new string[] { "DOB" });
				DataRow dr = ds.Tables["Client"].Rows[0];

                SqlDateTime DOB;
                // DOB is tested by its runtime type name. DBNull gives an unset SqlDateTime, which
                // reports IsNull; any other value is cast to DateTime and converted.
                if (dr["DOB"].GetType().ToString() == "System.DBNull")
                {
                    DOB = new SqlDateTime();
                }
                else
                {
                    DOB = (SqlDateTime)((DateTime)dr["DOB"]);
                }

				// Unit, room and bed stay empty strings when the episode has no current
				// LocationBed row.
				DataSet ds1 = new Velreto.Server.Span().GetLocationCurrent((int)dr["EpisodeID"], sContext.GenerateKey());
				string BedName = "";
				string UnitName = "";
				string RoomName = "";
				if (ds1.Tables["LocationBed"].Rows.Count > 0)
				{
					BedName = ds1.Tables["LocationBed"].Rows[0]["BedName"].ToString();
					UnitName = ds1.Tables["LocationBed"].Rows[0]["UnitName"].ToString();
					RoomName = ds1.Tables["LocationBed"].Rows[0]["RoomName"].ToString();
				}

				DataSet ds2 = c.GetOriginalAdmitDate(ClientID, sContext.OrgUnitID, sContext.GenerateKey());
				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds2, "server", "facility");
				SqlDateTime OrigAdmitDate;
				// BeginDate is parsed back from its string form, and a null value gives
				// SqlDateTime.Null.
				if (ds2.Tables["Span"].Rows[0]["BeginDate"] != System.DBNull.Value)
				{
					OrigAdmitDate = SqlDateTime.Parse(ds2.Tables["Span"].Rows[0]["BeginDate"].ToString());
				}
				else
				{
					OrigAdmitDate = SqlDateTime.Null;
				}

                SqlDateTime epEndDate;
                // Parsing the empty text of a DBNull end date throws, so an open episode ends up
                // with SqlDateTime.Null.
                try
                {
                    epEndDate = SqlDateTime.Parse(dr["EndDate"].ToString());
                }
                catch
                {
                    epEndDate = SqlDateTime.Null;
                }

                cContext.Set((int)dr["ClientID"],
                dr["ClientNumber"].ToString(),
                (int)dr["EpisodeID"],
                dr["EpisodeNumber"].ToString(),
                (SqlDateTime)((DateTime)dr["BeginDate"]),
                epEndDate,
                OrigAdmitDate,
                (string)dr["FirstName"],
                (string)dr["EntityName"],
                (string)dr["MiddleName"],
                (string)dr["Gender"],
                DOB,
                UnitName,
                RoomName,
                BedName,
                dr["Status"] != null ? dr["Status"].ToString() : "",
                1,
                "");

				// xSpanID is not one of Set's arguments and must be assigned after the call.
				// btnAdd_Click reads it to detect hospital and leave spans.
				cContext.xSpanID = (int)dr["xSpanID"];
                
			}
		}

		/// <summary>
		/// Decides what the Add button's menu offers. For a row in the current episode, each item
		/// needs READ_WRITE on both the section's "Add" right and the section itself; the items are
		/// then narrowed by span state, org unit type and linked-account rules. For a row from
		/// another episode the menu is removed and the user is offered a switch instead.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The current binding position indexes dvActivity, so this is the row highlighted in
			// the grid.
			DataRowView dr = (DataRowView)(dvActivity[dgActivity.BindingContext[dvActivity].Position]);

			// A row belongs to the current episode when it is the episode row itself or its Parent
			// is the episode. With EpisodeID 57, a Level Of Care row with SpanID 120 and Parent 57
			// qualifies, and so does the row with SpanID 57.
			if ((int)dr["SpanID"] == EpisodeID || (int)dr["Parent"] == EpisodeID)
			{
				mnuTransfer.Enabled = true;
				mnuLC.Enabled = sContext.CheckAccess("Level Of Care", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Level Of Care", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuToHospital.Enabled = sContext.CheckAccess("Transfer To", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Transfer To", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuLOA.Enabled = sContext.CheckAccess("Transfer To", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Transfer To", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuFromHospital.Enabled = sContext.CheckAccess("Transfer From", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Transfer From", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuFromLeaveOfAbsence.Enabled = sContext.CheckAccess("Transfer From", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Transfer From", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuBedChange.Enabled = sContext.CheckAccess("Bed Change", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Bed Change", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuDischarge.Enabled = sContext.CheckAccess("Discharge", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Discharge", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuAcuity.Enabled = sContext.CheckAccess("Acuity", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Acuity", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				mnuInsLevel.Enabled = sContext.CheckAccess("Insurance Level", "Add", EpisodeID, false) == (int)AccessLevel.READ_WRITE && sContext.CheckAccess("Insurance Level", "", EpisodeID, false) == (int)AccessLevel.READ_WRITE;
				
				// While the current span is a hospital stay or a leave, no bed change or transfer
				// can be added. Discharge is blocked in that case too, and also once the episode
				// has an end date.
				if(cContext.xSpanID == (int)SpanTypes.Hospital || cContext.xSpanID == (int)SpanTypes.LOA)
				{
					mnuBedChange.Enabled = false;
					mnuTransfer.Enabled = false;
				}

				if(cContext.xSpanID == (int)SpanTypes.Hospital || cContext.xSpanID == (int)SpanTypes.LOA || !EpisodeEnd.IsNull)
				{
					mnuDischarge.Enabled = false;
				}

				// Org units of the State type never get bed change or transfer items.
				if (sContext.OrgUnitType == (int)OrgUnitType.State)
				{
					mnuBedChange.Enabled = false;
					mnuTransfer.Enabled = false;
				}


				// For a linked episode in an integrated facility with a linked account, transfers
				// in and out and bed changes stay disabled until the episode has a Discharge row.
				// Discharge itself is allowed only while the context status is "Hospital".
				if (cContext.IsLinked == true &&
					sContext.IntegratedFacility == 1 &&
					sContext.AccountLinked == 1)
				{
					// Table.Select searches every row of the Activity table, regardless of the
					// view's filter or sort, and GetLength(0) is the number of matches.
					if (dvActivity.Table.Select("TypeID=" + ((int)ResidentActivityType.Discharge).ToString() + " AND SpanID=" + EpisodeID.ToString()).GetLength(0) == 0)
					{
						mnuToHospital.Enabled = false;
						mnuLOA.Enabled = false;
						mnuFromHospital.Enabled = false;
						mnuFromLeaveOfAbsence.Enabled = false;
						mnuBedChange.Enabled = false;
					}
					if(cContext.Status != "Hospital")
					{
						mnuDischarge.Enabled = false;
					}
				}
				btnAdd.ContextMenu = cmnuAdd;
			}
			else
			{
				// Removing the ContextMenu keeps the Add menu from opening for an out-of-episode
				// row.
				btnAdd.ContextMenu = null;
				if (DialogResult.Yes == MessageBox.Show("The record selected is outside the current episode.  Would you like to switch episodes before adding a new record?", "Switch Episodes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					ChangeClientContext();
			}
		}

		/// <summary>
		/// Switches to the selected row's episode and remembers that row so the next load reselects
		/// it.
		/// </summary>
		private void ChangeClientContext()
		{
			ChangeClientContext(true);
		}


		/// <summary>
		/// Points ClientContext at the episode of the selected grid row. It looks the client up by
		/// the row's episode number, reads DOB, end date and current bed, and passes them to Set.
		/// With pSetCurrentIDandType false, as after a delete, the caller's iCurrentID and iType
		/// are kept. The original admit date and middle name are passed as null and empty, whereas
		/// OnDataChanged fetches them.
		/// </summary>
		private void ChangeClientContext(bool pSetCurrentIDandType)
		{
			DataRowView dr = (DataRowView)(dvActivity[dgActivity.BindingContext[dvActivity].Position]);
			Velreto.Server.Client client = new Velreto.Server.Client();
			DataSet ds = client.GetClientSearchResults("", "", "", "", "", "", 0, Convert.ToString(dr["EpisodeNumber"]), "", "", "", sContext.OrgUnitID, 0, sContext.GenerateKey());
			Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility", new string[] { }, new string[] { "DOB" });

            DataRow row = ds.Tables["Client"].Rows[0];
            SqlDateTime DOB = new SqlDateTime();
            if (row["DOB"] != System.DBNull.Value)
                DOB = (SqlDateTime)Convert.ToDateTime(row["DOB"]);

            SqlDateTime epEndDate = new SqlDateTime();
            // Convert.ToDateTime throws on DBNull, so an open episode keeps the default
            // SqlDateTime, which reports IsNull.
            try
            {
                epEndDate = (SqlDateTime)Convert.ToDateTime(row["EndDate"]);
            }
            catch{ }

			DataSet ds1 = new Velreto.Server.Span().GetLocationCurrent((int)row["EpisodeID"], sContext.GenerateKey());
			string BedName = "";
			string UnitName = "";
			string RoomName = "";
			if (ds1.Tables["LocationBed"].Rows.Count > 0)
			{
				DataRow dr1 = ds1.Tables["LocationBed"].Rows[0];
				BedName = Convert.ToString(dr1["BedName"]);
				UnitName = Convert.ToString(dr1["UnitName"]);
				RoomName = Convert.ToString(dr1["RoomName"]);
			}

			if (pSetCurrentIDandType)
			{
				iCurrentID = Convert.ToInt32(dr["SpanID"]);
				iType = Convert.ToInt32(dr["TypeID"]);
			}

            cContext.Set((int)row["ClientID"],
            row["ClientNumber"] != DBNull.Value ? row["ClientNumber"].ToString() : "",
            (int)row["EpisodeID"],
            row["EpisodeNumber"] != DBNull.Value ? row["EpisodeNumber"].ToString() : "",
            (SqlDateTime)((DateTime)row["BeginDate"]),
            epEndDate,
            SqlDateTime.Null,
            (string)row["FirstName"],
            (string)row["EntityName"],
            "",
            (string)row["Gender"],
            DOB,
            UnitName,
            RoomName,
            BedName,
            row["Status"] != DBNull.Value ? row["Status"].ToString() : "",
            1,
            "");
			
			cContext.xSpanID = (int)row["xSpanID"];
		}

		/// <summary>
		/// Every Add item follows the same order. SetCurrentPanel hides the old panel and places
		/// the new one, the panel's own Initialize prepares a new record, and SetReadOnly(false)
		/// unlocks it. SetPanelSecurity then applies the section's rights last, and the notes
		/// button follows the section's Progress Note right.
		/// </summary>
		private void mnuLC_Click(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Level Of Care", "PanelLevelOfCareEdit");
			((PanelLevelOfCareEdit)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Level Of Care");
 			              
			// Notes stay available unless the Progress Note right is NO_ACCESS, so READ_ONLY still
			// enables the button.
			btnNotes.Enabled = !(sContext.CheckAccess("Level Of Care", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
            currPanel.Focus(); 

		}

		/// <summary>
		/// The hospital and leave returns share one cached Transfer From panel, and the
		/// ClientBedType passed to Initialize selects which kind of return is recorded.
		/// </summary>
		private void mnuFromHospital_OnClick(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Transfer From", "PanelTransferFrom");
			((PanelTransferFrom)currPanel).Initialize((int)ClientBedType.Hospital);
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Transfer From");

			btnNotes.Enabled = !(sContext.CheckAccess("Transfer From", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus(); 
		}

		private void mnuFromLOA_OnClick(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Transfer From", "PanelTransferFrom");
			((PanelTransferFrom)currPanel).Initialize((int)ClientBedType.LOA);
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Transfer From");

			btnNotes.Enabled = !(sContext.CheckAccess("Transfer From", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus();  
		}

		/// <summary>
		/// Cached under "Transfer To LOA", while its security section is the shared "Transfer To".
		/// </summary>
		private void mnuLOA_OnClick(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Transfer To LOA", "PanelTransferToLOA");
			((PanelTransferToLOA)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Transfer To");

			btnNotes.Enabled = !(sContext.CheckAccess("Transfer To", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus(); 
		}

		private void mnuToHospital_OnClick(object sender, System.EventArgs e)
		{		
			SetCurrentPanel("Transfer To Hospital", "PanelTransferToHospital");
			((PanelTransferToHospital)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Transfer To");

			btnNotes.Enabled = !(sContext.CheckAccess("Transfer To", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus(); 
		}

		/// <summary>
		/// This call passes the context's episode and true, whereas showing a discharge row passes
		/// its SpanID and false.
		/// </summary>
		private void mnuDischarge_Click(object sender, System.EventArgs e)
		{			
			SetCurrentPanel("Discharge", "PanelClientDischarge");
			((PanelClientDischarge)currPanel).Initialize(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true);
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Discharge");

			btnNotes.Enabled = !(sContext.CheckAccess("Discharge", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus();
		}

		private void mnuLocation_Click(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Bed Change", "PanelLocationEdit");
			((PanelLocationEdit)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Bed Change");

			btnNotes.Enabled = !(sContext.CheckAccess("Bed Change", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
			currPanel.Visible = true;
			currPanel.Focus();  
		}		

		private void mnuInsLevel_Click(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Insurance Level", "PanelInsuranceLevelEdit");
			((PanelInsuranceLevelEdit)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Insurance Level");

			// The Insurance Level, Acuity and Acuity3 panels never enable the notes button.
			btnNotes.Enabled = false;
			currPanel.Visible = true;
			currPanel.Focus();
		}

		private void mnuAcuity2_Click(object sender, System.EventArgs e)
		{
			SetCurrentPanel("Acuity", "PanelAcuity");
			((PanelAcuity)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Acuity");

			btnNotes.Enabled = false;
			currPanel.Visible = true;
			currPanel.Focus();
		}

		private void mnuAcuity3_Click(object sender, System.EventArgs e)
		{
			// MDS 3.0 is cached under "Acuity3", while its security section is the shared
			// "Acuity".
			SetCurrentPanel("Acuity3", "PanelAcuity3");
			((PanelAcuity3)currPanel).Initialize();
			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			sContext.SetPanelSecurity(currPanel.Controls, "Acuity");

			btnNotes.Enabled = false;
			currPanel.Visible = true;
			currPanel.Focus();
		}

		/// <summary>
		/// Switches the hosted panel for an Add item. It disables Add, Edit and Delete while the
		/// panel is in use and hides the previous panel. It then reuses the panel cached under
		/// strPanelName or creates strPanelType by reflection, and docks it under the buttons. Keys
		/// must match those used by the row handler, or a second instance of the same panel type
		/// would be created.
		/// </summary>
		private void SetCurrentPanel(string strPanelName, string strPanelType)
		{
			btnAdd.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
    
			if (currPanel != null)
			{
				currPanel.Visible = false;
			}

			if (ht.Contains(strPanelName))
			{
					currPanel = (UserControl)ht[strPanelName];
			}
			else
			{
				// Assembly.CreateInstance returns null when no type has this full name, so
				// strPanelType must be the exact class name in the Census namespace of this
				// assembly.
				currPanel = (UserControl)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("Velreto.Client.Census." + strPanelType);
				currPanel.Parent = this;
				ht.Add(strPanelName, currPanel);
			}
			currPanel.Location = NewPanelLocation();
			currPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// The width leaves equal margins on both sides: with Left at 8 and a control width of
			// 800, the panel is 784 wide.
			currPanel.Width = this.Width - (currPanel.Left * 2);
		}

		private Point NewPanelLocation()
		{
			// Puts panels 8 pixels below the Add button. With the designer layout, Top 238 plus
			// Height 26 plus 8 gives y = 272.
			return new Point(8, btnAdd.Top + btnAdd.Height + 8);
		}

		/// <summary>
		/// Unlocks the panel that already shows the selected row. Rows outside the current episode
		/// lead only to the switch prompt. Add, Edit and Delete stay disabled while editing, and
		/// security is reapplied by section from iType, which the row handler set to this row's
		/// TypeID.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			int r = dgActivity.BindingContext[dvActivity].Position;
			DataRowView row = dvActivity[r];
			if ((int)row["SpanID"] != EpisodeID && (int)row["Parent"] != EpisodeID)
			{
				if (DialogResult.Yes == MessageBox.Show("The record selected is outside the current episode.  Would you like to switch episodes?", "Switch Episodes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					ChangeClientContext();
				}
				return;
			}

			btnAdd.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;

			((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, false);
			// Security here is applied to this control's own Controls rather than to the panel's.
			// A ClientBed row whose xClientBedID matches none of the listed bed types applies no
			// section.
			switch ((ResidentActivityType)iType)
			{
				case ResidentActivityType.Admit:
				case ResidentActivityType.Referral:
				case ResidentActivityType.Preadmit:
					sContext.SetPanelSecurity(this.Controls, "Admission/Referral/Preadmit");
					break;

				case ResidentActivityType.LevelOfCare:
					sContext.SetPanelSecurity(this.Controls, "Level Of Care");
					break;

				case ResidentActivityType.ClientBed:
					switch ((int)row["xClientBedID"])
					{
						case (int)ClientBedType.CommunityBed:
							sContext.SetPanelSecurity(this.Controls, "Bed Change");
							break;

						case (int)ClientBedType.Hospital:
						case (int)ClientBedType.LOA:
							sContext.SetPanelSecurity(this.Controls, "Transfer From");
							break;
					}
					break;

				case ResidentActivityType.Discharge:
					sContext.SetPanelSecurity(this.Controls, "Discharge");
					break;

				case ResidentActivityType.TransferTo:
					sContext.SetPanelSecurity(this.Controls, "Transfer To");
					break;

				case ResidentActivityType.Acuity:
					sContext.SetPanelSecurity(this.Controls, "Acuity");
					break;

				case ResidentActivityType.InsuranceLevel:
					sContext.SetPanelSecurity(this.Controls, "Insurance Level");
					break;
			}

			// Focus goes to the panel's first child control.
			currPanel.Controls[0].Focus();
		}

		/// <summary>
		/// Sorting reorders dvActivity, so the current row is reselected by its new index.
		/// </summary>
		private void dgActivity_Sorted(object sender, EventArgs e)
		{
			if (dgActivity.CurrentRow != null)
			{
				dgActivity.SelectGridRowByIndex(dgActivity.CurrentRow.Index);
			}
		}

		/// <summary>
		/// Runs on every current-cell change, including those caused by rebinding and by
		/// SelectGridRowByIndex. With unsaved edits it asks whether to discard them; on No it moves
		/// back to the remembered row while bBack is set. Otherwise it picks and initializes the
		/// read-only panel for the row's type, derives Edit and Delete enablement, and remembers
		/// the row in iCurrentID and iType.
		/// </summary>
		private void dgActivity_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// The position is read first, so it is the row being moved to.
			int r = dgActivity.BindingContext[dvActivity].Position;
			if (bBack == false)
			{
				if (CheckEditMode() && bInit == false)
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						bBack = true;
						for (int i = 0; i < dvActivity.Count; i++)
						{
							if (iCurrentID == (int)dvActivity[i]["SpanID"] && iType == (int)dvActivity[i]["TypeID"])
							{
								dgActivity.SelectGridRowByIndex(i);
								break;
							}
						}
						bBack = false;
						return;
					}
				}

				// Split is hidden for every row and shown again below only for a qualifying
				// hospital transfer.
				cmnuActivity.Items["cmnuSplit"].Visible = false;

				// Base enablement comes from ReadOnly. The per-type checks below can only turn
				// Edit and Delete further off, never back on.
				btnEdit.Enabled = !ReadOnly;
				btnDelete.Enabled = !ReadOnly;
				btnAdd.Enabled = !ReadOnly;
				btnGo.Enabled = !ReadOnly;
				
				cmnuEdit.Enabled = !ReadOnly;
				cmnuDelete.Enabled = !ReadOnly;
				cmnuRefresh.Enabled = !ReadOnly;
				chkEpisodes.Enabled = !ReadOnly;

				// The full type name of the panel this row would show. It is used only to hide the
				// old panel when the type differs, before currPanel is replaced below.
				string strType = "";
				DataRowView dr = dvActivity[r];
				switch ((int)dr["TypeID"])
				{
					case (int)ResidentActivityType.Admit:
						// An Admit row whose EndDate reads as a DateTime maps to the discharge
						// panel type. DBNull makes the cast throw and selects the admission panel.
						try
						{
							DateTime d = (DateTime)dr["EndDate"];
							strType = "Velreto.Client.Census.PanelClientDischarge";
						}
						catch { strType = "Velreto.Client.Census.PanelAdmissionResActivity"; }
						break;
					case (int)ResidentActivityType.Preadmit:
						strType = "Velreto.Client.Census.PanelAdmissionResActivity";
						break;
					case (int)ResidentActivityType.Referral:
						strType = "Velreto.Client.Census.PanelAdmissionResActivity";
						break;
					case (int)ResidentActivityType.LevelOfCare:
						strType = "Velreto.Client.Census.PanelLevelOfCareEdit";
						break;
					case (int)ResidentActivityType.TransferTo:
						if ((int)dr["xTransferID"] == (int)TransferToType.Hospital)
						{
							strType = "Velreto.Client.Census.PanelTransferToHospital";
						}
						else
						{
							strType = "Velreto.Client.Census.PanelTransferToLOA";
						}
						break;
					case (int)ResidentActivityType.ClientBed:
						if ((int)dr["xClientBedID"] == (int)ClientBedType.CommunityBed)
						{
							strType = "Velreto.Client.Census.PanelLocationEdit";
						}
						else
						{
							strType = "Velreto.Client.Census.PanelTransferFrom";
						}
						break;
					case (int)ResidentActivityType.Acuity: 
						// Acuity rows with a positive xTransferID belong to the Acuity3 panel,
						// while DBNull or a value of 0 or less means PanelAcuity.
						if(dr["xTransferID"] != System.DBNull.Value && (int)dr["xTransferID"] > 0)
							strType = "Velreto.Client.Census.PanelAcuity3";
						else
							strType = "Velreto.Client.Census.PanelAcuity";
						break;
					case (int)ResidentActivityType.InsuranceLevel:
						strType = "Velreto.Client.Census.PanelInsuranceLevelEdit";
						break;
				}

				if (currPanel != null)
				{
					if (currPanel.GetType().ToString() != strType)
					{
						currPanel.Visible = false;
					}
				}

				// Working copies that the checks below may only clear. They are written to the
				// buttons and context menu at the end.
				bool tEditEnabled = btnEdit.Enabled;
				bool tDeleteEnabled = btnDelete.Enabled;
				//IntegratedFacility with linked episode to account

				bool dischargeRecordExists = false;
				// True only when the linked-account rules apply and the episode already has a
				// Discharge row; the delete rules below depend on it.
				if (cContext.IsLinked == true &&
					sContext.IntegratedFacility == 1 &&
					sContext.AccountLinked == 1 &&
					dvActivity.Table.Select("TypeID=" + ((int)ResidentActivityType.Discharge).ToString() + " AND SpanID=" + EpisodeID.ToString()).GetLength(0) > 0)
					dischargeRecordExists = true;

				switch ((ResidentActivityType)Convert.ToInt32(dr["TypeID"]))
				{
					case ResidentActivityType.Admit:
					case ResidentActivityType.Preadmit:
					case ResidentActivityType.Referral:
						// Each type branch follows one pattern. A check with episode 0 asks
						// whether the section is reachable at all, and the checks against
						// EpisodeID then cover READ_ONLY, the Edit right and the Delete right
						// separately.
						if (sContext.CheckAccess("Admission/Referral/Preadmit", "", 0, false) != (int)AccessLevel.NO_ACCESS)
						{
							// Admit, Preadmit and Referral rows share one cached "Admission"
							// panel, and AdmitType tells it which kind of row it shows.
							if (ht.Contains("Admission"))
							{
								currPanel = (UserControl)ht["Admission"];
							}
							else
							{
								currPanel = new PanelAdmissionResActivity();
								currPanel.Parent = this;
								ht.Add("Admission", currPanel);
							}

							((PanelAdmissionResActivity)currPanel).AdmitType = (int)dr["TypeID"];
							((PanelAdmissionResActivity)currPanel).Initialize((int)dr["SpanID"]);
							((PanelAdmissionResActivity)currPanel).SetReadOnly(currPanel.Controls, true);
							// Rows are shown locked; btnEdit_Click later unlocks this same panel.
							sContext.SetPanelSecurity(currPanel.Controls, "Admission/Referral/Preadmit");
							btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Admission/Referral/Preadmit", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
							currPanel.Visible = true;

							if (sContext.CheckAccess("Admission/Referral/Preadmit", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
							{
								tEditEnabled = false;
								tDeleteEnabled = false;
							}
							if (sContext.CheckAccess("Admission/Referral/Preadmit", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tEditEnabled = false;
							}
							if (sContext.CheckAccess("Admission/Referral/Preadmit", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tDeleteEnabled = false;
							}
							// With a linked account, an Admit row cannot be deleted until its
							// episode has a Discharge row.
							if (cContext.IsLinked == true &&
								sContext.IntegratedFacility == 1 &&
								sContext.AccountLinked == 1 &&
								dischargeRecordExists == false && 
								Convert.ToInt32(dr["TypeID"]) == (int)ResidentActivityType.Admit)
							{
								tDeleteEnabled = false;
							}
						}
						else
						{
							tEditEnabled = false;
							tDeleteEnabled = false;
						}
						break;
					case ResidentActivityType.LevelOfCare:
						if (sContext.CheckAccess("Level Of Care", "", 0, false) != (int)AccessLevel.NO_ACCESS)
						{
							if (ht.Contains("Level Of Care"))
							{
								currPanel = (UserControl)ht["Level Of Care"];
							}
							else
							{
								currPanel = new PanelLevelOfCareEdit();
								currPanel.Parent = this;
								ht.Add("Level Of Care", currPanel);
							}

							((PanelLevelOfCareEdit)currPanel).Initialize((int)dr["SpanID"]);
							((PanelLevelOfCareEdit)currPanel).SetReadOnly(currPanel.Controls, true);
							sContext.SetPanelSecurity(currPanel.Controls, "Level Of Care");
							btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Level Of Care", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
							currPanel.Visible = true;

							if (sContext.CheckAccess("Level Of Care", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
							{
								tEditEnabled = false;
								tDeleteEnabled = false;
							}
							if (sContext.CheckAccess("Level Of Care", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tEditEnabled = false;
							}
							if (sContext.CheckAccess("Level Of Care", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tDeleteEnabled = false;
							}
						}
						else
						{
							tEditEnabled = false;
							tDeleteEnabled = false;
						}
						break;
					case ResidentActivityType.InsuranceLevel:
						if (sContext.CheckAccess("Insurance Level", "", 0, false) != (int)AccessLevel.NO_ACCESS)
						{
							if (ht.Contains("Insurance Level"))
							{
								currPanel = (UserControl)ht["Insurance Level"];
							}
							else
							{
								currPanel = new PanelInsuranceLevelEdit();
								currPanel.Parent = this;
								ht.Add("Insurance Level", currPanel);
							}

							((PanelInsuranceLevelEdit)currPanel).Initialize((int)dr["SpanID"]);
							((PanelInsuranceLevelEdit)currPanel).SetReadOnly(currPanel.Controls, true);
							sContext.SetPanelSecurity(currPanel.Controls, "Insurance Level");
							btnNotes.Enabled = false;
							currPanel.Visible = true;

							if (sContext.CheckAccess("Insurance Level", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
							{
								tEditEnabled = false;
								tDeleteEnabled = false;
							}
							if (sContext.CheckAccess("Insurance Level", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tEditEnabled = false;
							}
							if (sContext.CheckAccess("Insurance Level", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tDeleteEnabled = false;
							}
						}
						else
						{
							tEditEnabled = false;
							tDeleteEnabled = false;
						}
						break;
					case ResidentActivityType.Discharge:
						if (sContext.CheckAccess("Discharge", "", 0, false) != (int)AccessLevel.NO_ACCESS)
						{
							if (ht.Contains("Discharge"))
							{
								currPanel = (UserControl)ht["Discharge"];
							}
							else
							{
								currPanel = new PanelClientDischarge();
								currPanel.Parent = this;
								ht.Add("Discharge", currPanel);
							}

							((PanelClientDischarge)currPanel).Initialize((int)dr["SpanID"], false);
							((PanelClientDischarge)currPanel).SetReadOnly(currPanel.Controls, true);
							sContext.SetPanelSecurity(currPanel.Controls, "Discharge");
							btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Discharge", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
							currPanel.Visible = true;

							if (sContext.CheckAccess("Discharge", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
							{
								tEditEnabled = false;
								tDeleteEnabled = false;
							}
							if (sContext.CheckAccess("Discharge", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tEditEnabled = false;
							}
							if (sContext.CheckAccess("Discharge", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tDeleteEnabled = false;
							}
							// With a linked account, discharge rows are never deletable here,
							// whatever the user's rights.
							if (cContext.IsLinked == true &&
								sContext.IntegratedFacility == 1 &&
								sContext.AccountLinked == 1)
							{
								tDeleteEnabled = false;
							}
						}
						else
						{
							tEditEnabled = false;
							tDeleteEnabled = false;
						}
						break;
					case ResidentActivityType.ClientBed:
						switch ((int)dr["xClientBedID"])
						{
							case (int)ClientBedType.CommunityBed:
								if (sContext.CheckAccess("Bed Change", "", 0, false) != (int)AccessLevel.NO_ACCESS)
								{
									if (ht.Contains("Bed Change"))
									{
										currPanel = (UserControl)ht["Bed Change"];
									}
									else
									{
										currPanel = new PanelLocationEdit();
										currPanel.Parent = this;
										ht.Add("Bed Change", currPanel);
									}

									((PanelLocationEdit)currPanel).Initialize((int)dr["SpanID"]);
									((PanelLocationEdit)currPanel).SetReadOnly(currPanel.Controls, true);
									sContext.SetPanelSecurity(currPanel.Controls, "Bed Change");
									btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Bed Change", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
									currPanel.Visible = true;

									if (sContext.CheckAccess("Bed Change", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
									{
										tEditEnabled = false;
										tDeleteEnabled = false;
									}
									if (sContext.CheckAccess("Bed Change", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tEditEnabled = false;
									}
									if (sContext.CheckAccess("Bed Change", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tDeleteEnabled = false;
									}
									// The same linked-account rule applies to bed changes: Delete
									// is always off.
									if (cContext.IsLinked == true &&
										sContext.IntegratedFacility == 1 &&
										sContext.AccountLinked == 1)
									{
										tDeleteEnabled = false;
									}
								}
								else
								{
									tEditEnabled = false;
									tDeleteEnabled = false;
								}
								break;

							case (int)ClientBedType.Hospital:
							case (int)ClientBedType.LOA:
								if (sContext.CheckAccess("Transfer From", "", 0, false) != (int)AccessLevel.NO_ACCESS)
								{
									if (ht.Contains("Transfer From"))
									{
										currPanel = (UserControl)ht["Transfer From"];
									}
									else
									{
										currPanel = new PanelTransferFrom();
										currPanel.Parent = this;
										ht.Add("Transfer From", currPanel);
									}

									((PanelTransferFrom)currPanel).Initialize((int)dr["SpanID"], (int)dr["xClientBedID"]);
									((PanelTransferFrom)currPanel).SetReadOnly(currPanel.Controls, true);
									sContext.SetPanelSecurity(currPanel.Controls, "Transfer From");
									btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Transfer From", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
									currPanel.Visible = true;

									if (sContext.CheckAccess("Transfer From", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
									{
										tEditEnabled = false;
										tDeleteEnabled = false;
									}
									if (sContext.CheckAccess("Transfer From", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tEditEnabled = false;
									}
									if (sContext.CheckAccess("Transfer From", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tDeleteEnabled = false;
									}
									// Returns from hospital or leave become deletable for linked
									// accounts only after the episode has a Discharge row.
									if (cContext.IsLinked == true &&
										sContext.IntegratedFacility == 1 &&
										sContext.AccountLinked == 1 &&
										dischargeRecordExists == false)
									{
										tDeleteEnabled = false;
									}
								}
								else
								{
									tEditEnabled = false;
									tDeleteEnabled = false;
								}
								break;
						}
						break;

					case ResidentActivityType.TransferTo:
						switch ((int)dr["xTransferID"])
						{
							case (int)TransferToType.Hospital:
                                
								if (sContext.CheckAccess("Transfer To", "", 0, false) != (int)AccessLevel.NO_ACCESS)
								{
									if (ht.Contains("Transfer To Hospital"))
									{
										currPanel = (UserControl)ht["Transfer To Hospital"];
									}
									else
									{
										currPanel = new PanelTransferToHospital();
										currPanel.Parent = this;
										ht.Add("Transfer To Hospital", currPanel);
									}

									((PanelTransferToHospital)currPanel).Initialize((int)dr["SpanID"]);
									((PanelTransferToHospital)currPanel).SetReadOnly(currPanel.Controls, true);
									sContext.SetPanelSecurity(currPanel.Controls, "Transfer To");
									btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Transfer To", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
									currPanel.Visible = true;
                                    
									if (sContext.CheckAccess("Transfer To", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
									{
										tEditEnabled = false;
										tDeleteEnabled = false;
									}
									if (sContext.CheckAccess("Transfer To", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tEditEnabled = false;
									}
									if (sContext.CheckAccess("Transfer To", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tDeleteEnabled = false;
									}
									// Besides the delete rule, this looks for the earliest
									// bed-return row dated at or after the transfer. The Split
									// Episode item is shown, and both span IDs are stored for
									// cmnuSplit_Click, only when that row exists, has the first of
									// the two listed xClientBedID values and the transfer time is
									// not 23:59.
									if (cContext.IsLinked == true &&
										sContext.IntegratedFacility == 1 &&
										sContext.AccountLinked == 1)
									{
										if (dischargeRecordExists == false)
										{
											tDeleteEnabled = false;
										}
										// The filter embeds the transfer date in DateTime's
										// default string form and searches dsActivity.Tables[0],
										// sorted by ascending Date so that dv1[0] is the earliest
										// match.
										DataView dv1 = new DataView(dsActivity.Tables[0], "TypeID=9 AND ( xClientBedID=2 OR xClientBedID=3 ) AND Date >='" + DateTime.Parse(dr["Date"].ToString()) + "'", "Date ASC",
											DataViewRowState.CurrentRows);
										if (dv1.Count > 0)
										{
											// For example, a transfer at 14:30 qualifies, while
											// one stamped 23:59 does not.
											if ((int)dv1[0]["xClientBedID"] == 2 && !(DateTime.Parse(dr["Date"].ToString()).Minute == 59 && DateTime.Parse(dr["Date"].ToString()).Hour == 23))
											{
												cmnuActivity.Items["cmnuSplit"].Visible = true;
												TransferOutID = (int)dr["SpanID"];
												TransferBackID = (int)dv1[0]["SpanID"];
											}
										}
									}

								}
								else
								{
									tEditEnabled = false;
									tDeleteEnabled = false;
								}
								break;

							case (int)TransferToType.LOA:
								if (sContext.CheckAccess("Transfer To", "", 0, false) != (int)AccessLevel.NO_ACCESS)
								{
									if (ht.Contains("Transfer To LOA"))
									{
										currPanel = (UserControl)ht["Transfer To LOA"];
									}
									else
									{
										currPanel = new PanelTransferToLOA();
										currPanel.Parent = this;
										ht.Add("Transfer To LOA", currPanel);
									}

									((PanelTransferToLOA)currPanel).Initialize((int)dr["SpanID"]);
									((PanelTransferToLOA)currPanel).SetReadOnly(currPanel.Controls, true);
									sContext.SetPanelSecurity(currPanel.Controls, "Transfer To");
									btnNotes.Enabled = !ReadOnly && !(sContext.CheckAccess("Transfer To", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS);
									currPanel.Visible = true;

									if (sContext.CheckAccess("Transfer To", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
									{
										tEditEnabled = false;
										tDeleteEnabled = false;
									}
									if (sContext.CheckAccess("Transfer To", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tEditEnabled = false;
									}
									if (sContext.CheckAccess("Transfer To", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
									{
										tDeleteEnabled = false;
									}
									if (cContext.IsLinked == true &&
										sContext.IntegratedFacility == 1 &&
										sContext.AccountLinked == 1 &&
										dischargeRecordExists == false)
									{
										tDeleteEnabled = false;
									}
								}
								else
								{
									tEditEnabled = false;
									tDeleteEnabled = false;
								}
								break;
						}
						break;

					case ResidentActivityType.Acuity:
						if (sContext.CheckAccess("Acuity", "", 0, false) != (int)AccessLevel.NO_ACCESS)
						{
							// Uses the same xTransferID rule as strType above, so the Acuity and
							// Acuity3 panels are cached under separate keys.
							string tAcuityType = "Acuity";
							
							if (dr["xTransferID"] != System.DBNull.Value && (int)dr["xTransferID"] > 0)
								tAcuityType = "Acuity3";
                                    
							if (ht.Contains(tAcuityType))
							{
								currPanel = (UserControl)ht[tAcuityType];
							}
							else
							{
								if (tAcuityType == "Acuity3")
									currPanel = new PanelAcuity3();
								else
									currPanel = new PanelAcuity();
									
								currPanel.Parent = this;
								
								ht.Add(tAcuityType, currPanel);
							}

							((iResActivityAcuityPanel)currPanel).Initialize((int)dr["SpanID"]);
							((iResActivityPanel)currPanel).SetReadOnly(currPanel.Controls, true);
							sContext.SetPanelSecurity(currPanel.Controls, "Acuity");
							btnNotes.Enabled = false;
							currPanel.Visible = true;

							if (sContext.CheckAccess("Acuity", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
							{
								tEditEnabled = false;
								tDeleteEnabled = false;
							}
							if (sContext.CheckAccess("Acuity", "Edit", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tEditEnabled = false;
							}
							if (sContext.CheckAccess("Acuity", "Delete", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
							{
								tDeleteEnabled = false;
							}
						}
						else
						{
							tEditEnabled = false;
							tDeleteEnabled = false;
						}
						break;
				}

				// Re-docks whichever panel ended up current. When the row type matched no case,
				// currPanel still refers to the previous panel, which may have been hidden above.
				if (currPanel != null)
				{
					currPanel.Location = NewPanelLocation();
					currPanel.Width = this.Width - (currPanel.Left * 2);
					currPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				}

				
				btnEdit.Enabled = tEditEnabled;
				cmnuEdit.Enabled = tEditEnabled;
				btnDelete.Enabled = tDeleteEnabled;
				cmnuDelete.Enabled = tDeleteEnabled;

				// Stored last, so a refused discard prompt, which returns earlier, leaves the
				// previous row remembered.
				iCurrentID = (int)dr["SpanID"];
				iType = (int)dr["TypeID"];
			}
		}

		/// <summary>
		/// Public helper that restores Add, Edit, Delete, Refresh and the episodes check box, using
		/// strType as the security section name. It uses the three-argument CheckAccess, and it can
		/// disable the acuity refresh item but never enables it.
		/// </summary>
		public void ResetMenuButtonAccess(string strType)
		{
			btnAdd.Enabled = !ReadOnly;
			btnEdit.Enabled = !ReadOnly;
			btnDelete.Enabled = !ReadOnly;
			btnGo.Enabled = !ReadOnly;
			chkEpisodes.Enabled = !ReadOnly;

			if (sContext.CheckAccess(strType, "", EpisodeID) == (int)AccessLevel.READ_ONLY)
			{
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
			}
			if (sContext.CheckAccess(strType, "Edit", EpisodeID) != (int)AccessLevel.READ_WRITE)
			{
				btnEdit.Enabled = false;
			}
			if (sContext.CheckAccess(strType, "Delete", EpisodeID) != (int)AccessLevel.READ_WRITE)
			{
				btnDelete.Enabled = false;
			}

			if (sContext.CheckAccess(strType, "Refresh Acuity", EpisodeID) != (int)AccessLevel.READ_WRITE)
			{
				cmnuRefresh.Enabled = false;
			}

			cmnuEdit.Enabled = btnEdit.Enabled;
			cmnuDelete.Enabled = btnDelete.Enabled;
		}

		private void dgActivity_OnMouseDown(object sender, MouseEventArgs e)
		{
			// A right-click first selects the row under the pointer, so Edit, Delete and Refresh
			// act on that row. If selecting fails, for example off any row where HitTest gives
			// RowIndex -1, the exception is swallowed and no menu appears.
			if (e.Button == MouseButtons.Right)
			{
				try
				{
					Point p = new Point(e.X, e.Y);
					dgActivity.SelectGridRowByIndex(dgActivity.HitTest(p.X, p.Y).RowIndex);
					if (dgActivity.CurrentRow != null)
					{
						cmnuActivity.Show(dgActivity, p);
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Deletes the selected record through DeleteActivity, which returns 0 on success and -1
		/// for the refusals reported below. Out-of-episode rows lead only to the switch prompt. On
		/// success, most types queue a care-plan event built from the deleted row, remember the row
		/// above for reselection (or none for the first row) and call OnDataChanged. Admit,
		/// Referral and Preadmit deletions move the context to another episode first, and any
		/// exception is shown in the error dialog.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{			
			int r = dgActivity.BindingContext[dvActivity].Position;
			DataRowView dr = dvActivity[r];
			if ((int)dr["SpanID"] != EpisodeID && (int)dr["Parent"] != EpisodeID)
			{
				if (DialogResult.Yes == MessageBox.Show("The record selected is outside the current episode.  Would you like to switch episodes?", "Switch Episodes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					ChangeClientContext();
				}
				return;
			}

			if (DialogResult.No == MessageBox.Show("Are you sure that you wish to delete the selected item?", "Delete Item?",  
													MessageBoxButtons.YesNo, MessageBoxIcon.Question))
	   		{
		   		return;
	   		}

			int ret = 0;
			if (r > -1)
			{
				try
				{
			   		bool Found = false;
					c = new Velreto.Server.Client();

					switch ((ResidentActivityType)Convert.ToInt32(dr["TypeID"]))
					{
						case ResidentActivityType.Referral:
						case ResidentActivityType.Preadmit:

							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								// When the first row of the view was deleted, the first row of a
								// different episode, compared by episode number with the context,
								// is selected. If no such row exists, the remembered selection is
								// reset, ClientContext is cleared and the method returns without
								// refreshing.
								if (r == 0)
								{
									for (int i = 0; i < dvActivity.Count; i++)
									{
										if (cContext.EpisodeNumber != dvActivity[i]["EpisodeNumber"].ToString())
										{
											iCurrentID = (int)dvActivity[i]["SpanID"];
											iType = (int)dvActivity[i]["TypeID"];
											dgActivity.BindingContext[dvActivity].Position = i;
											Found = true;
											break;
										}
									}

									if (Found == false)
									{
										iCurrentID = 0;
										iType = 0;
										cContext.Clear();
										return;
									}
								}
								else
								{
									// Otherwise only rows above the deleted one are searched;
									// deleting the row at position 3 checks positions 0 to 2.
									// Without a match, the position stays where it was.
									for (int i = 0; i < r; i++)
									{
										if (cContext.EpisodeNumber != dvActivity[i]["EpisodeNumber"].ToString())
										{
											iCurrentID = (int)dvActivity[i]["SpanID"];
											iType = (int)dvActivity[i]["TypeID"];
											dgActivity.BindingContext[dvActivity].Position = i;
											break;
										}
									}
								}

                                // ChangeClientContext(false) keeps the iCurrentID and iType chosen
                                // above and moves the context to the episode of the row now
                                // current. OnDataChanged then refreshes the context from the
                                // server.
                                ChangeClientContext(false);
								OnDataChanged();

							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete episode.  Other data has already been entered for episode.", "Error: Census Activity");
							}
							break;
	
						case ResidentActivityType.Admit:

							// A second confirmation is asked because deleting an Admit removes the
							// whole episode with its associated records.
							if (DialogResult.No == MessageBox.Show("Deleting an episode will delete all associated records. Are you sure you wish to delete the selected record?", "Delete Record?",
													MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								return;
							}

							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								if (r == 0)
								{
									for (int i = 0; i < dvActivity.Count; i++)
									{
										if (cContext.EpisodeNumber != dvActivity[i]["EpisodeNumber"].ToString())
										{
											iCurrentID = (int)dvActivity[i]["SpanID"];
											iType = (int)dvActivity[i]["TypeID"];
											dgActivity.BindingContext[dvActivity].Position = i;
											Found = true;
											break;
										}
									}

									if (Found == false)
									{
										iCurrentID = 0;
										iType = 0;
										cContext.Clear();
										return;
									}
								}
								else
								{
									for (int i = 0; i < r; i++)
									{
										if (cContext.EpisodeNumber != dvActivity[i]["EpisodeNumber"].ToString())
										{
											iCurrentID = (int)dvActivity[i]["SpanID"];
											iType = (int)dvActivity[i]["TypeID"];
											dgActivity.BindingContext[dvActivity].Position = i;
											break;
										}
									}
								}

                                ChangeClientContext(false);
								OnDataChanged();

							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete episode.  Other data has already been entered for episode.", "Error: Census Activity");
							}

							break;

						case ResidentActivityType.LevelOfCare:

							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								// A primary key is set so that Rows.Find can look the row up by
								// SpanID. The row is still in the local table because dsActivity
								// has not been reloaded.
								dsActivity.Tables["LevelOfCare"].PrimaryKey = new DataColumn[] { dsActivity.Tables["LevelOfCare"].Columns["LevelOfCareID"] };
								DataRow drSpan = dsActivity.Tables["LevelOfCare"].Rows.Find((int)dr["SpanID"]);
								// Commas are removed from text values because the event string
								// separates its key=value pairs with commas.
								string strEventData = Velreto.Client.EMR.Common.BuildEventData("LevelofCare=" + drSpan["Description"].ToString().Replace(",", "")
									+ ",LevelofCareID=" + drSpan["xLevelofCareID"].ToString()
									+ ",DateTime=" + DateTime.Parse(drSpan["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt"));
								Velreto.Client.EMR.Common.InsertQueue((int)CarePlanGenerationType.ClientLevelOfCare, strEventData);

								// Remembers the row just above the deleted one: deleting the row
								// at position 4 remembers position 3 for the next load, and
								// deleting position 0 remembers nothing.
								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete the first level of care record in an episode.", "Error: Census Activity");
							}
							break;

						case ResidentActivityType.InsuranceLevel:

							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								dsActivity.Tables["InsuranceLevel"].PrimaryKey = new DataColumn[] { dsActivity.Tables["InsuranceLevel"].Columns["InsuranceLevelID"] };

								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete the first insurance level record in an episode.", "Error: Census Activity");
							}
							break;

						case ResidentActivityType.Discharge:
							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								// Discharge details are read from the Episode table, keyed by the
								// same SpanID as the deleted row.
								dsActivity.Tables["Episode"].PrimaryKey = new DataColumn[] { dsActivity.Tables["Episode"].Columns["SpanID"] };
								DataRow drSpan = dsActivity.Tables["Episode"].Rows.Find((int)dr["SpanID"]);
								string strEventData = Velreto.Client.EMR.Common.BuildEventData("DischargeToID=" + drSpan["DischargeLocationID"].ToString()
									+ ",DischargeReasonID=" + drSpan["xDischargeReasonID"].ToString()
									+ ",DischargeTypeID=" + drSpan["xMDSDischargeReasonID"].ToString()
									+ ",DischargeTo=" + drSpan["DischargeTo"].ToString().Replace(",", "")
									+ ",DischargeReason=" + drSpan["xDischargeReason"].ToString().Replace(",", "")
									+ ",DischargeType=" + drSpan["xMDSDischargeReason"].ToString().Replace(",", "") );
								Velreto.Client.EMR.Common.InsertQueue((int)CarePlanGenerationType.DischargeClient, strEventData);

								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}
							else if (ret == -1)
							{
								MessageBox.Show("Can only delete a discharge from the latest episode.", "Error: Census Activity");
							}
							break;

						case ResidentActivityType.ClientBed:		
							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{	
								int intCPG = (int)CarePlanGenerationType.ClientBedChange;
								string strEventData = "";
								// Deleting a bed change queues its event with an empty payload.
								// Deleting a hospital or leave return queues the return event with
								// the transfer type and the row's date.
								if ((int)dr["xClientBedID"] == (int)ClientBedType.CommunityBed)
								{
									strEventData = Velreto.Client.EMR.Common.BuildEventData("");
								}
								else
								{
									string locationType = "Hospital";
									if ((int)dr["xClientBedID"] == (int)ClientBedType.LOA)
										locationType = "LOA";
									intCPG = (int)CarePlanGenerationType.ClientReturnFromHospitalizationLOA;
									strEventData = Velreto.Client.EMR.Common.BuildEventData("TransferType=" + locationType + ",DateTime=" + DateTime.Parse(dr["Date"].ToString()).ToString("MM/dd/yyyy hh:mm tt"));
								}
								Velreto.Client.EMR.Common.InsertQueue(intCPG, strEventData);
		
								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete the first bed record in an episode.", "Error: Census Activity");
							}
							break;

						case ResidentActivityType.TransferTo:

							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								dsActivity.Tables["TransferTo"].PrimaryKey = new DataColumn[] { dsActivity.Tables["TransferTo"].Columns["TransferID"] };
								DataRow drSpan = dsActivity.Tables["TransferTo"].Rows.Find((int)dr["SpanID"]);
								string TransferType = "Hospital";
								if ((int)drSpan["xTransferID"] == (int)TransferToType.LOA)
									TransferType = "LOA";
								string rtn = "";
								// ExpectedReturn may be empty or DBNull; the parse then fails and
								// it stays blank in the event data.
								try
								{
									rtn = DateTime.Parse(drSpan["ExpectedReturn"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
								}
								catch { }

								string strEventData = Velreto.Client.EMR.Common.BuildEventData("TransferType=" + TransferType
									+ ",DateTime=" + DateTime.Parse(drSpan["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt")
									+ ",TransferTo=" + drSpan["Name"].ToString().Replace(",", "")
									+ ",DischargeReason=" + drSpan["xDischargeReason"].ToString().Replace(",", "")
									+ ",DischargeType=" + drSpan["xMDSDischargeReason"].ToString().Replace(",", "")
									+ ",TransferReason=" + drSpan["xTransferReason"].ToString().Replace(",", "")
									+ ",TransferToID=" + drSpan["OrgUnitID"].ToString()
									+ ",DischargeReasonID=" + drSpan["xDischargeReasonID"].ToString()
									+ ",DischargeTypeID=" + drSpan["xMDSDischargeReasonID"].ToString()
									+ ",TransferReasonID=" + drSpan["xTransferReasonID"].ToString()
									+ ",ExpectedReturn=" + rtn);
								Velreto.Client.EMR.Common.InsertQueue((int)CarePlanGenerationType.ClientHospitalizationLOA, strEventData);
								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}
							else if (ret == -1)
							{
								MessageBox.Show("Can't delete a transfer to before a transfer from.  Must delete the corresponding transfer from first.", "Error: Census Activity");
							}
							break;

						case ResidentActivityType.Acuity:

							// Acuity deletions queue no event and show no message for a -1 result.
							ret = c.DeleteActivity((int)dr["SpanID"], (int)dr["TypeID"], cContext.ID, sContext.OrgUnitID, sContext.GenerateKey());
							if (ret == 0)
							{
								if (r > 0)
								{
									iCurrentID = (int)dvActivity[r - 1]["SpanID"];
									iType = (int)dvActivity[r - 1]["TypeID"];
								}
								else
								{
									iCurrentID = 0;
									iType = 0;
								}

								OnDataChanged();
							}

							break;
					}
				}
				catch(Exception pException)
				{
					Velreto.Client.Common.frmUnityError oUnityError = new Velreto.Client.Common.frmUnityError();
					oUnityError.Initialize(pException);
					oUnityError.ShowDialog();
				}
			}
			else
			{
				MessageBox.Show("Please select a valid item to delete.", "Error: Census Activity");
			}
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// Reloads through the parameterless Initialize, which reads the cached ClientContext
			// and the current state of the episodes check box.
			Initialize();
		}

		/// <summary>
		/// Asks the server to refresh acuity for the row's parent episode as of the row's date. The
		/// date is converted from facility time back to server time, since the grid holds
		/// facility-time values. The panel then reloads.
		/// </summary>
		private void cmnuRefresh_Click(object sender, EventArgs e)
		{
			DataRowView dr = (DataRowView)(dvActivity[dgActivity.BindingContext[dvActivity].Position]);
			Velreto.Server.Client c = new Velreto.Server.Client();

			c.RefreshAcuity((int)dr["Parent"], Velreto.Client.Common.CommonFunctions.TZConvertDate((DateTime)dr["Date"], "facility", "server"), sContext.GenerateKey());
			Initialize();
		}

		/// <summary>
		/// Refresh stays enabled only for an Acuity row when the Acuity section is reachable, is
		/// not READ_ONLY for this episode, the "Refresh Acuity" right is READ_WRITE and the control
		/// is not read-only. Edit and Delete keep the state set by the row handler.
		/// </summary>
		private void cmnuActivity_Opened(object sender, EventArgs e)
		{
			DataRowView dr = (DataRowView)(dvActivity[dgActivity.BindingContext[dvActivity].Position]);
			if ((int)dr["TypeID"] != (int)ResidentActivityType.Acuity)
			{
				cmnuRefresh.Enabled = false;
				return;
			}

			if (sContext.CheckAccess("Acuity", "", 0, false) != (int)AccessLevel.NO_ACCESS)
			{
				if (sContext.CheckAccess("Acuity", "", EpisodeID, false) == (int)AccessLevel.READ_ONLY)
				{
					cmnuRefresh.Enabled = false;
					return;
				}

				if (sContext.CheckAccess("Acuity", "Refresh Acuity", EpisodeID, false) != (int)AccessLevel.READ_WRITE)
				{
					cmnuRefresh.Enabled = false;
				}
				else
				{
					cmnuRefresh.Enabled = !ReadOnly;
				}
			}
			else
			{
				cmnuRefresh.Enabled = false;
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
            // The print header uses the episode number of the first row of the view together with
            // the context's name.
            if (dvActivity.Count > 0)
            {
                PrintDataGrid PD = new PrintDataGrid();
                PD.PrintTime = true;
                PD.Initialize(dgActivity, dvActivity, "Census Activity", "Episode #: " + dvActivity[0]["EpisodeNumber"].ToString() + "   Resident Name: " + cContext.LastName + ", " + cContext.FirstName + " " + cContext.MiddleName, string.Empty);
                PD.Show();
            }
            else
                MessageBox.Show("There are no rows in the grid.");
		}

		/// <summary>
		/// Maps the selected row to a comment type and a security section, following the same
		/// choices as the row handler. Acuity and Insurance Level rows fall to the default case and
		/// open nothing. The comments form opens read-only unless the section's Progress Note right
		/// is READ_WRITE.
		/// </summary>
		private void btnNotes_Click(object sender, EventArgs e)
		{ 
			int iTypeID = 0;
			string sPanelName = "";

            DataRowView dr = (DataRowView)(dvActivity[dgActivity.BindingContext[dvActivity].Position]);

            switch ((ResidentActivityType)Convert.ToInt32(dr["TypeID"]))
            {
                case ResidentActivityType.Admit:
                    // An Admit row with a readable EndDate opens discharge comments; DBNull makes
                    // the cast throw, and admission comments are used instead.
                    try
                    {
                        DateTime d = (DateTime)dr["EndDate"];
                        iTypeID = (int)CommentType.Discharge;
                        sPanelName = "Discharge";
                    }
                    catch { iTypeID = (int)CommentType.Admission; sPanelName = "Admission/Referral/Preadmit"; }
                    break;
                case ResidentActivityType.Discharge:
                    iTypeID = (int)CommentType.Discharge;
                    sPanelName = "Discharge";
                    break;
                case ResidentActivityType.Preadmit:
                    iTypeID = (int)CommentType.Admission;
                    sPanelName = "Admission/Referral/Preadmit";
                    break;
                case ResidentActivityType.Referral:
                    iTypeID = (int)CommentType.Admission;
                    sPanelName = "Admission/Referral/Preadmit";
                    break;
                case ResidentActivityType.LevelOfCare:
                    iTypeID = (int)CommentType.LevelOfCare;
                    sPanelName = "Level Of Care";
                    break;
                case ResidentActivityType.TransferTo:
                    if ((int)dr["xTransferID"] == (int)TransferToType.Hospital)
                    {
                        iTypeID = (int)CommentType.Hospital;
                        sPanelName = "Transfer To";
                    }
                    else
                    {
                        iTypeID = (int)CommentType.LOA;
                        sPanelName = "Transfer To";
                    }
                    break;
                case ResidentActivityType.ClientBed:
                    if ((int)dr["xClientBedID"] == (int)ClientBedType.CommunityBed)
                    {
                        iTypeID = (int)CommentType.BedChange;
                        sPanelName = "Bed Change";
                    }
                    else if ((int)dr["xClientBedID"] == (int)ClientBedType.Hospital)
                    {
                        iTypeID = (int)CommentType.TransferFromHospital;
                        sPanelName = "Transfer From";
                    }
                    else
                    {
                        iTypeID = (int)CommentType.TransferFromLOA;
                        sPanelName = "Transfer From";
                    }
                    break;
                default:
                    iTypeID = 0;
                    break;
            }

            if (iTypeID > 0)
            {
                frmComments f = new frmComments();
                f.Initialize(iTypeID, cContext, !(sContext.CheckAccess(sPanelName, "Progress Note", 0) == (int)AccessLevel.READ_WRITE));
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this.ParentForm);
            }
		}

		private void label1_Click(object sender, EventArgs e)
		{
			// Lets the caption toggle the check box, but only while the box is enabled.
			if (chkEpisodes.Enabled == true)
				chkEpisodes.Checked = !chkEpisodes.Checked;
 
		}

		/// <summary>
		/// Builds a bed-hold summary from the first BedHoldInfo row, worded by the state in
		/// xStateID. Some states report hospital and leave days over a period; others report only
		/// leave days per calendar year or fiscal year. Any failure, including a missing or
		/// non-integer xStateID, falls back to the default period wording in the catch.
		/// </summary>
		private void btnBedHold_Click(object sender, EventArgs e)
		{
			string sBedHoldString = "";
			try
			{
				int stateID = (int)dsActivity.Tables["BedHoldInfo"].Rows[0]["xStateID"];
				switch (stateID)
				{
					case (int)StateType.NJ: //nj
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"];
						sBedHoldString += " hospital bed hold days and " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " leave of absence bed hold days between the dates of " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy");
						sBedHoldString += " and " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodEnd"].ToString()).ToString("MM/dd/yyyy") + ".";
						break;

                    case (int)StateType.CT: //ct
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"];
						sBedHoldString += " hospital bed hold days and " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " therapeutic leave days since " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy");
						break;

                    case (int)StateType.MA: //ma
                    case (int)StateType.TN: //tn
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"];
						sBedHoldString += " hospital bed hold days and " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " therapeutic leave days for the current calendar year.";
						break;

                    case (int)StateType.CO: //co
                    case (int)StateType.WA: //wa (since 01/14)
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " therapeutic leave days for the current calendar year.";
						break;

                    case (int)StateType.MI:
					case (int)StateType.VA: //va
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " leave of absence bedhold days in the calendar year.";
						break;


					case (int)StateType.WAPrior2014:
                    case (int)StateType.OK: //ok
                    case (int)StateType.ND: //nd
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " therapeutic leave days for the current fiscal year (7/1-6/30).";
						break;

					case (int)StateType.DE: //de - two six-month calendar periods (7/1-12/31 & 1/1-6/30).

						// Rows 0 and 1 hold the two half-year totals, and a missing row or value
						// leaves its count at 0. The total counts each hospital day twice: 3
						// hospital days and 4 leave days give (2*3)+4 = 10.
						int HospitalDays1 = 0;
						int HospitalDays2 = 0;
						int LoaDays1 = 0;
						int LoaDays2 = 0;
						try { HospitalDays1 = (int)dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"]; }
						catch { }
						try{ HospitalDays2 = (int)dsActivity.Tables["BedHoldInfo"].Rows[1]["HospitalDays"]; }
						catch { }
						try{ LoaDays1 = (int)dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"]; }
						catch { }
						try{ LoaDays2 = (int)dsActivity.Tables["BedHoldInfo"].Rows[1]["LOADays"]; }
						catch { }
                        // Before July 1 of the current year the first half-year is reported, and
                        // from July 1 onward the second.
                        DateTime tNow = DateTime.Now;
						string tBegin = "07/01/" + DateTime.Now.Year.ToString();
						if (tNow < DateTime.Parse(tBegin))
						{
							sBedHoldString = "This Medicaid resident has had " + HospitalDays1 + " bedhold days and " + LoaDays1 + " therapeutic leave days for a total of " + ((2*HospitalDays1)+LoaDays1).ToString() + " days used for the calendar months January - June.\r\n\r\n";
						}
						else
						{
							sBedHoldString = "This Medicaid resident has had " + HospitalDays2 + " bedhold days and " + LoaDays2 + " therapeutic leave days for a total of " + ((2*HospitalDays2)+LoaDays2).ToString() + " days used for the calendar months July - December.";
						}

						break;

                    default:
						sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"];
						sBedHoldString += " hospital bed hold days and " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
						sBedHoldString += " leave of absence bed hold days between the dates of " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy");
						sBedHoldString += " and " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodEnd"].ToString()).ToString("MM/dd/yyyy") + ".";
						break;
				}
			}
			catch
			{
				sBedHoldString = "This Medicaid resident has had " + dsActivity.Tables["BedHoldInfo"].Rows[0]["HospitalDays"];
				sBedHoldString += " hospital bed hold days and " + dsActivity.Tables["BedHoldInfo"].Rows[0]["LOADays"];
				sBedHoldString += " leave of absence bed hold days between the dates of " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy");
				sBedHoldString += " and " + DateTime.Parse(dsActivity.Tables["BedHoldInfo"].Rows[0]["PeriodEnd"].ToString()).ToString("MM/dd/yyyy") + ".";
			}
			MessageBox.Show(sBedHoldString);
		}

		private void btnHistoricalBedHolds_Click(object sender, EventArgs e)
		{
            // Visible is cleared before ShowDialog because ShowDialog cannot be called on a form
            // that is already visible. Errors from setup or display go to the error dialog.
            FormHistoricalBedHold frmHistoricalBedHold = new FormHistoricalBedHold();
			try
			{
				frmHistoricalBedHold.Initialize();
				frmHistoricalBedHold.Visible = false;
				frmHistoricalBedHold.ShowDialog(this.Parent);
			}
			catch(Exception oError)
			{
				Velreto.Client.Common.frmUnityError oUnityError = new Velreto.Client.Common.frmUnityError();
				oUnityError.Initialize(oError);
				oUnityError.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the ResIns payor table for the episode and adds it to mdsInsurance. It starts
		/// with a blank row and a " Default" row, then walks the table-0 insurances that pass the
		/// view filter in name order. For each one that has a row in table 1, it adds the payor,
		/// named after the payor's own row in table 1.
		/// </summary>
		private void GetInsuranceInfo()
		{
			Velreto.Server.Client c = new Velreto.Server.Client();

			mdsInsurance = c.GetResIns(EpisodeID, sContext.GenerateKey());

			mdtResInsurance = new DataTable("ResIns");
			mdtResInsurance.Columns.Add("PayorID", typeof(int));
			mdtResInsurance.Columns.Add("InsuranceName", typeof(string));
			mdtResInsurance.Columns.Add("ESEffectiveDate", typeof(DateTime));
			mdtResInsurance.Columns.Add("xStateID", typeof(int));
			// PayorID is the primary key, so a second insurance with the same payor throws on
			// Rows.Add. The empty catch below then skips it and keeps the first, and a payor
			// missing from table 1 is skipped the same way.
			mdtResInsurance.PrimaryKey = new DataColumn[] { mdtResInsurance.Columns["PayorID"] };
			DataRow dr = mdtResInsurance.NewRow();
			dr["PayorID"] = -1;
			dr["InsuranceName"] = "";
			mdtResInsurance.Rows.Add(dr);
			mdtResInsurance.AcceptChanges();

			dr = mdtResInsurance.NewRow();
			dr["PayorID"] = 0;
			dr["InsuranceName"] = " Default";
			mdtResInsurance.Rows.Add(dr);
			mdtResInsurance.AcceptChanges();

            // Rows with Informational equal to 1 or with one of the listed ParentID values are
            // left out.
            DataView dv1 = new DataView(mdsInsurance.Tables[0], "ParentID not in (9,10,13) AND Informational <> 1", "InsuranceName ASC", DataViewRowState.CurrentRows);
			foreach (DataRowView r in dv1)
			{
				DataRow[] rows = mdsInsurance.Tables[1].Select("InsuranceID = " + Convert.ToInt32(r["InsuranceID"]));
				if (rows.Length > 0)
				{
					try
					{
						dr = mdtResInsurance.NewRow();
						dr["PayorID"] = (int)rows[0]["PayorID"];
						DataRow[] rows2 = mdsInsurance.Tables[1].Select("InsuranceID = " + (int)rows[0]["PayorID"]);
						dr["InsuranceName"] = rows2[0]["InsuranceName"];
						// A missing ESEffectiveDate becomes DateTime.MinValue when xStateID is 0
						// and DateTime.MaxValue otherwise, so every payor row carries a comparable
						// date.
						if (r["ESEffectiveDate"] != DBNull.Value)
						{
							dr["ESEffectiveDate"] = r["ESEffectiveDate"];
						}
						else if ((int)r["xStateID"] == 0)
						{
							dr["ESEffectiveDate"] = DateTime.MinValue;
						}
						else
						{
							dr["ESEffectiveDate"] = DateTime.MaxValue;
						}
						dr["xStateID"] = r["xStateID"];
						mdtResInsurance.Rows.Add(dr);
						mdtResInsurance.AcceptChanges();
					}
					catch { }
				}
			}

			mdsInsurance.Tables.Add(mdtResInsurance);
			mdsInsurance.AcceptChanges();
		}

		/// <summary>
		/// After confirmation, opens the split form with the whole activity DataSet and the
		/// transfer pair stored when the row was selected. A positive ReturnVal is passed to
		/// cContext.Set with 1, and the panel reloads. The values -1, -10 and -20 each show a
		/// message, and any other value does nothing.
		/// </summary>
		private void cmnuSplit_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure you want to split this episode? This action cannot be undone.", "Split Episode?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				FormSplitEpisode frmSplitEpisode = new FormSplitEpisode();
				frmSplitEpisode.Initialize(dsActivity, TransferOutID, TransferBackID);
				// Visible is cleared first so that ShowDialog can show the form modally over this
				// control.
				frmSplitEpisode.Visible = false;
				frmSplitEpisode.ShowDialog(this);
				if (frmSplitEpisode.DialogResult == DialogResult.OK)
				{
					int retVal = frmSplitEpisode.ReturnVal;
					if (retVal > 0)
					{
						cContext.Set(retVal, 1);
						Initialize();
					}
					else if (retVal == -1)
					{
						MessageBox.Show("This account or episode is not linked");
					}
					else if (retVal == -10)
					{
						MessageBox.Show("The discharge date given is not valid");
					}
					else if (retVal == -20)
					{
						MessageBox.Show("There are existing transfers between the old and new episodes");
					}
				}
			}
		}
	}
}
