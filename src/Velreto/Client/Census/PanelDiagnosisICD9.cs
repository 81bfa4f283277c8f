/*
 * Shows one episode's diagnoses in a grid and lets the user add, edit, delete, re-rank, annotate
 * and print them. Initialize checks access through the cached security context and loads a DataSet
 * from GetData.GetDiagnosis. It builds the grid columns once, binds a filtered view sorted by
 * Rank, binds the clinician lists and leaves the entry area read-only. Selection changes go
 * through dgDiagnosis_OnCurrentCellChanged to PopulateUI, which copies the current row into the
 * editors. Add and Edit unlock the editors and set Action; Save then runs IsValid, writes the
 * editors into a DataRow, sends the DataSet's changes to the server and reloads everything through
 * Initialize. Initialize must run before any handler, because dvDiagnosis, sContext and
 * CurrentClient are first set there.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.ClientCaller;
using Velreto.ServerProxy;
using System.Data.SqlClient;
using Velreto.Client.CarePlan;

using Velreto.Client.PrintDoc;

namespace Velreto.Client.Census {
	/// <summary>
	/// Implements iDiagnosis; EditMode and CheckEditMode both report the private editmode flag,
	/// which SetReadOnly keeps as the inverse of its argument.
	/// </summary>
	public class PanelDiagnosisICD9 : CustomUserControl, iDiagnosis {
		private Velreto.Client.Common.DataGridViewCustom dgDiagnosis;
		public bool _EditMode;

		private System.ComponentModel.Container components = null;
		private Velreto.Server.Client c;
		private System.Data.DataTable dtDiagnosis = new DataTable();
		private System.Data.DataSet dsDiagnosis;
		/// <summary>
		/// Row index last copied into the editors by PopulateUI; int.MinValue means no row, so any
		/// real grid position counts as a change in the cell-change handler.
		/// </summary>
		private int midxCurrentRow = int.MinValue;
        /// <summary>
        /// Time of the last automatic scroll during a drag, used to allow at most one scroll per
        /// second.
        /// </summary>
        private DateTime LastScroll = System.DateTime.Now;

		private DataView dvDiagnosis;
		/// <summary>
		/// Either "Add", "Edit" or empty; Save creates a new row only for "Add", and the value is
		/// sent as EditType in the submit event.
		/// </summary>
		private string Action = "";
		/// <summary>
		/// Cleared on Add and sent as OriginalICD9 in the submit event.
		/// </summary>
		private string OldICD9 = "";
        /// <summary>
        /// Comma-joined type letters from BuildStatusString, filled in by IsValid and used when
        /// Save builds its event data.
        /// </summary>
        private string Status = "";
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnHelp;
		private Velreto.Client.Common.VelretoButton btnDown;
		private Velreto.Client.Common.VelretoButton btnUp;
		private GroupBox grpAddEdit;
		private TextBox txtCode;
		private TextBox txtDescription;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private TextBox txtNotes;
		/// <summary>
		/// Grid row under the mouse when a drag starts, and the row under the drop point; DragDrop
		/// turns the pair into a rank change.
		/// </summary>
		private int intRowDragBegin;
		private int intRowDragEnd;
		/// <summary>
		/// Used as the grid's row filter and passed to SetDiagnosisRank; rows added by Save are
		/// written with the literal 1.
		/// </summary>
		private int xDiagnosisVersionID = 1;
		private Velreto.Client.Common.VelretoButton btnCode;
		private Label lblNotes;
		private Label lblClinician;
		private Label lblEndDate;
		private Label lblCode;
		private Label lblDescription;
		private Label lblBeginDate;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnNotes;
		private Velreto.Client.Common.VelretoButton btnPrint;
		private ClientContext CurrentClient;

		/// <summary>
		/// Diagnosis-code id for the entry area, taken from the search dialog, from
		/// CheckDiagnosisCode in IsValid, or from the shown row; Save writes it to xDiagnosisID.
		/// </summary>
		private int ixDiagnosisID = 0;
		private bool editmode;
		private Velreto.Server.Span objSpan = new Velreto.Server.Span();

		/// <summary>
		/// While true, dgDiagnosis_OnCurrentCellChanged ignores selection changes; it is set around
		/// saving, rejecting changes and reselecting a row.
		/// </summary>
		private Boolean mblnSuspendCellChange = false;

		/// <summary>
		/// True while PopulateUI writes the editors, so dtpEndDate_DateChanged does not prompt
		/// about the Primary flag.
		/// </summary>
		private bool InRefresh = false;
		private Velreto.Client.SecurityContext sContext;

		private System.Data.DataView dvClinicians;
		private GroupBox grpDiagnosisTypes;
		private CheckBox chkPrimary;
		private CheckBox chkDischarge;
		private CheckBox chkAdmission;
		private CheckBox chkDoNotBill;
		private CheckBox chkMedicare;
		private CheckBox chkHistorical;
		private CheckBox chkInterim;

        /// <summary>
        /// EpisodeDiagnosisID that Initialize selects after a reload; Save sets it to the id
        /// returned by the server and Delete resets it to 0.
        /// </summary>
        private int iDiagnosisID = 0;
        /// <summary>
        /// Holds only clinicians with ActiveStatus above -1 and is used while adding; dvClinicians
        /// keeps every clinician of the org unit, so existing rows can still show an inactive
        /// clinician.
        /// </summary>
        private System.Data.DataView dvActiveClinicians;


		public PanelDiagnosisICD9() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgDiagnosis = new Velreto.Client.Common.DataGridViewCustom();
			this.btnCode = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.chkDoNotBill = new System.Windows.Forms.CheckBox();
			this.grpDiagnosisTypes = new System.Windows.Forms.GroupBox();
			this.chkMedicare = new System.Windows.Forms.CheckBox();
			this.chkHistorical = new System.Windows.Forms.CheckBox();
			this.chkInterim = new System.Windows.Forms.CheckBox();
			this.chkPrimary = new System.Windows.Forms.CheckBox();
			this.chkDischarge = new System.Windows.Forms.CheckBox();
			this.chkAdmission = new System.Windows.Forms.CheckBox();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnDown = new Velreto.Client.Common.VelretoButton();
			this.btnUp = new Velreto.Client.Common.VelretoButton();
			this.btnNotes = new Velreto.Client.Common.VelretoButton();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).BeginInit();
			this.grpAddEdit.SuspendLayout();
			this.grpDiagnosisTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgDiagnosis
			// 
			this.dgDiagnosis.AccessibleName = "PanelDiagnosis";
			this.dgDiagnosis.AllowUserToAddRows = false;
			this.dgDiagnosis.AllowUserToDeleteRows = false;
			this.dgDiagnosis.AllowUserToResizeRows = false;
			this.dgDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgDiagnosis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgDiagnosis.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgDiagnosis.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgDiagnosis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgDiagnosis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgDiagnosis.EnableHeadersVisualStyles = false;
			this.dgDiagnosis.EpisodeNumber = "";
			this.dgDiagnosis.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgDiagnosis.IsKeyStrokeEnabled = false;
			this.dgDiagnosis.KeyStrokeSearchField = "";
			this.dgDiagnosis.Location = new System.Drawing.Point(8, 8);
			this.dgDiagnosis.MultipleEpisodes = false;
			this.dgDiagnosis.MultiSelect = false;
			this.dgDiagnosis.Name = "dgDiagnosis";
			this.dgDiagnosis.PanelName = "";
			this.dgDiagnosis.ReadOnly = true;
			this.dgDiagnosis.RowHeadersVisible = false;
			this.dgDiagnosis.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgDiagnosis.RowTemplate.Height = 18;
			this.dgDiagnosis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDiagnosis.Size = new System.Drawing.Size(732, 274);
			this.dgDiagnosis.TabIndex = 0;
			this.dgDiagnosis.TabStop = false;
			this.dgDiagnosis.CurrentCellChanged += new System.EventHandler(this.dgDiagnosis_OnCurrentCellChanged);
			this.dgDiagnosis.Sorted += new System.EventHandler(this.dgDiagnosis_Sorted);
			this.dgDiagnosis.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragDrop);
			this.dgDiagnosis.DragOver += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragOver);
			this.dgDiagnosis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgDiagnosis_MouseDown);
			// 
			// btnCode
			// 
			this.btnCode.AccessibleName = "Code Button";
			this.btnCode.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCode.Icon = "search_24";
			this.btnCode.Location = new System.Drawing.Point(730, 112);
			this.btnCode.Name = "btnCode";
			this.btnCode.ReadOnlyDisabled = false;
			this.btnCode.Size = new System.Drawing.Size(32, 30);
			this.btnCode.TabIndex = 6;
			this.btnCode.UseVisualStyleBackColor = false;
			this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 291);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = true;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 291);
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
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 291);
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
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddEdit.Controls.Add(this.chkDoNotBill);
			this.grpAddEdit.Controls.Add(this.grpDiagnosisTypes);
			this.grpAddEdit.Controls.Add(this.btnHelp);
			this.grpAddEdit.Controls.Add(this.dtpEndDate);
			this.grpAddEdit.Controls.Add(this.dtpBeginDate);
			this.grpAddEdit.Controls.Add(this.btnCancel);
			this.grpAddEdit.Controls.Add(this.btnSave);
			this.grpAddEdit.Controls.Add(this.lblNotes);
			this.grpAddEdit.Controls.Add(this.txtNotes);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.txtCode);
			this.grpAddEdit.Controls.Add(this.lblEndDate);
			this.grpAddEdit.Controls.Add(this.lblCode);
			this.grpAddEdit.Controls.Add(this.lblDescription);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Controls.Add(this.btnCode);
			this.grpAddEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpAddEdit.Location = new System.Drawing.Point(8, 317);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(770, 245);
			this.grpAddEdit.TabIndex = 4;
			this.grpAddEdit.TabStop = false;
			// 
			// chkDoNotBill
			// 
			this.chkDoNotBill.AutoSize = true;
			this.chkDoNotBill.Location = new System.Drawing.Point(310, 95);
			this.chkDoNotBill.Name = "chkDoNotBill";
			this.chkDoNotBill.Size = new System.Drawing.Size(74, 17);
			this.chkDoNotBill.TabIndex = 8;
			this.chkDoNotBill.Text = "Do Not Bill";
			this.chkDoNotBill.UseVisualStyleBackColor = true;
			// 
			// grpDiagnosisTypes
			// 
			this.grpDiagnosisTypes.Controls.Add(this.chkMedicare);
			this.grpDiagnosisTypes.Controls.Add(this.chkHistorical);
			this.grpDiagnosisTypes.Controls.Add(this.chkInterim);
			this.grpDiagnosisTypes.Controls.Add(this.chkPrimary);
			this.grpDiagnosisTypes.Controls.Add(this.chkDischarge);
			this.grpDiagnosisTypes.Controls.Add(this.chkAdmission);
			this.grpDiagnosisTypes.Location = new System.Drawing.Point(302, 16);
			this.grpDiagnosisTypes.Name = "grpDiagnosisTypes";
			this.grpDiagnosisTypes.Size = new System.Drawing.Size(238, 76);
			this.grpDiagnosisTypes.TabIndex = 7;
			this.grpDiagnosisTypes.TabStop = false;
			this.grpDiagnosisTypes.Text = "Diagnosis Type(s)";
			// 
			// chkMedicare
			// 
			this.chkMedicare.AutoSize = true;
			this.chkMedicare.Location = new System.Drawing.Point(88, 53);
			this.chkMedicare.Name = "chkMedicare";
			this.chkMedicare.Size = new System.Drawing.Size(69, 17);
			this.chkMedicare.TabIndex = 5;
			this.chkMedicare.Text = "Medicare";
			this.chkMedicare.UseVisualStyleBackColor = true;
			// 
			// chkHistorical
			// 
			this.chkHistorical.AutoSize = true;
			this.chkHistorical.Location = new System.Drawing.Point(8, 35);
			this.chkHistorical.Name = "chkHistorical";
			this.chkHistorical.Size = new System.Drawing.Size(69, 17);
			this.chkHistorical.TabIndex = 1;
			this.chkHistorical.Text = "Historical";
			this.chkHistorical.UseVisualStyleBackColor = true;
			// 
			// chkInterim
			// 
			this.chkInterim.AutoSize = true;
			this.chkInterim.Location = new System.Drawing.Point(88, 35);
			this.chkInterim.Name = "chkInterim";
			this.chkInterim.Size = new System.Drawing.Size(60, 17);
			this.chkInterim.TabIndex = 4;
			this.chkInterim.Text = "Interim";
			this.chkInterim.UseVisualStyleBackColor = true;
			// 
			// chkPrimary
			// 
			this.chkPrimary.AutoSize = true;
			this.chkPrimary.Location = new System.Drawing.Point(8, 17);
			this.chkPrimary.Name = "chkPrimary";
			this.chkPrimary.Size = new System.Drawing.Size(62, 17);
			this.chkPrimary.TabIndex = 0;
			this.chkPrimary.Text = "Primary";
			this.chkPrimary.UseVisualStyleBackColor = true;
			// 
			// chkDischarge
			// 
			this.chkDischarge.AutoSize = true;
			this.chkDischarge.Location = new System.Drawing.Point(8, 53);
			this.chkDischarge.Name = "chkDischarge";
			this.chkDischarge.Size = new System.Drawing.Size(73, 17);
			this.chkDischarge.TabIndex = 2;
			this.chkDischarge.Text = "Discharge";
			this.chkDischarge.UseVisualStyleBackColor = true;
			// 
			// chkAdmission
			// 
			this.chkAdmission.AutoSize = true;
			this.chkAdmission.Location = new System.Drawing.Point(88, 17);
			this.chkAdmission.Name = "chkAdmission";
			this.chkAdmission.Size = new System.Drawing.Size(73, 17);
			this.chkAdmission.TabIndex = 3;
			this.chkAdmission.Text = "Admission";
			this.chkAdmission.UseVisualStyleBackColor = true;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(546, 25);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 30);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "End Date";
			this.dtpEndDate.Location = new System.Drawing.Point(168, 32);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(128, 24);
			this.dtpEndDate.TabIndex = 2;
			this.dtpEndDate.DateChanged += new System.EventHandler(this.dtpEndDate_DateChanged);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(8, 32);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(136, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(682, 203);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 12;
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
			this.btnSave.Location = new System.Drawing.Point(596, 203);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(8, 147);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(112, 16);
			this.lblNotes.TabIndex = 13;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNotes.Location = new System.Drawing.Point(8, 166);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(582, 69);
			this.txtNotes.TabIndex = 10;
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbClinician.ItemHeight = 16;
			this.cmbClinician.Location = new System.Drawing.Point(8, 75);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(277, 22);
			this.cmbClinician.TabIndex = 3;
			// 
			// lblClinician
			// 
			this.lblClinician.Location = new System.Drawing.Point(8, 59);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(88, 13);
			this.lblClinician.TabIndex = 6;
			this.lblClinician.Text = "Clinician";
			// 
			// txtCode
			// 
			this.txtCode.AccessibleName = "Code";
			this.txtCode.Location = new System.Drawing.Point(8, 118);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(67, 21);
			this.txtCode.TabIndex = 4;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(168, 16);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 16);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "End Date";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 102);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(48, 16);
			this.lblCode.TabIndex = 8;
			this.lblCode.Text = "Code";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(81, 102);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 16);
			this.lblDescription.TabIndex = 10;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Description";
			this.txtDescription.Location = new System.Drawing.Point(81, 118);
			this.txtDescription.MaxLength = 40;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(643, 21);
			this.txtDescription.TabIndex = 5;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(8, 16);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(72, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnDown
			// 
			this.btnDown.AccessibleName = "Rank";
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDown.Icon = "arrow_dn_14";
			this.btnDown.Location = new System.Drawing.Point(746, 36);
			this.btnDown.Name = "btnDown";
			this.btnDown.ReadOnlyDisabled = false;
			this.btnDown.Size = new System.Drawing.Size(32, 24);
			this.btnDown.TabIndex = 8;
			this.btnDown.UseVisualStyleBackColor = false;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.AccessibleName = "Rank";
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUp.Icon = "arrow_up_14";
			this.btnUp.Location = new System.Drawing.Point(746, 8);
			this.btnUp.Name = "btnUp";
			this.btnUp.ReadOnlyDisabled = false;
			this.btnUp.Size = new System.Drawing.Size(32, 24);
			this.btnUp.TabIndex = 7;
			this.btnUp.UseVisualStyleBackColor = false;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnNotes
			// 
			this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNotes.Icon = "note_yellow_19";
			this.btnNotes.Location = new System.Drawing.Point(261, 288);
			this.btnNotes.Name = "btnNotes";
			this.btnNotes.ReadOnlyDisabled = false;
			this.btnNotes.Size = new System.Drawing.Size(32, 32);
			this.btnNotes.TabIndex = 5;
			this.btnNotes.UseVisualStyleBackColor = false;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Icon = "print_24";
			this.btnPrint.Location = new System.Drawing.Point(299, 288);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.ReadOnlyDisabled = false;
			this.btnPrint.Size = new System.Drawing.Size(32, 32);
			this.btnPrint.TabIndex = 6;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// PanelDiagnosisICD9
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.grpAddEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgDiagnosis);
			this.Name = "PanelDiagnosisICD9";
			this.Size = new System.Drawing.Size(786, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).EndInit();
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.grpDiagnosisTypes.ResumeLayout(false);
			this.grpDiagnosisTypes.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public bool EditMode { 
			get { 
				return editmode;
			}

		}

		public bool Initialize() {

			// Uses the ClientContext held in the cache.
			return this.Initialize((ClientContext)Cache.GetCacheObject("ClientContext"));

		}

		public bool Initialize(ClientContext cc) {
			
			sContext = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");

            mblnSuspendCellChange = false;	// Initialize flag setting
			midxCurrentRow = int.MinValue;	// Initialize grid row.

			this.CurrentClient = cc;

			// Check access
			if (sContext.CheckAccess("Diagnosis", "", this.CurrentClient.EpisodeID, true)
				> (int)AccessLevel.READ_WRITE) {
				// Any access level numerically greater than READ_WRITE hides the panel and returns
				// before anything is loaded.
				this.Visible = false;
				return false;
			}
			this.Visible = true;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// The Notes button stays visible unless progress-note access is NO_ACCESS.
			btnNotes.Visible = sContext.CheckAccess("Diagnosis", "Progress Note", 0, false) == (int)AccessLevel.NO_ACCESS ? false : true;

			string eventData = Velreto.Client.EMR.Common.BuildEventData("", this.CurrentClient.EpisodeID);

			// Queues a View event for the episode each time the panel is initialized, including
			// every reload after a save, delete or reorder.
			Velreto.Client.EMR.Common.InsertQueue((int)Velreto.Client.EMR.Common.QueueEventType.View, eventData);

			c = new Velreto.Server.Client();
			// Cleared and then replaced by RefreshData, so each Initialize works on a fresh
			// DataSet from the server.
			this.dsDiagnosis = null;
			RefreshData();

			// Columns are built only on the first call, because Initialize runs again after every
			// save, delete and reorder; AutoGenerateColumns is off so only these columns appear.
			if (dgDiagnosis.Columns.Count == 0) {
				dgDiagnosis.RowHeadersVisible = false;
				dgDiagnosis.AutoGenerateColumns = false;
				dgDiagnosis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				// Dragging rows is allowed only with READ_WRITE on Diagnosis; a later Rank check
				// can still switch it off.
				dgDiagnosis.AllowDrop = sContext.CheckAccess("Diagnosis", "", this.CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE;
				this.dgDiagnosis.PanelName = "Diagnosis";

				// Rank Column
				DataGridViewColumnCustom gcRank = new DataGridViewColumnCustom();
				gcRank.DataPropertyName = "Rank";
				gcRank.HeaderText = "Rank";
				gcRank.MinimumWidth = 37;
				gcRank.FillWeight = 1;
				this.dgDiagnosis.AddGridColumn(gcRank);

				// HasNotes Column
				DataGridViewNotesColumn gcNotes = new DataGridViewNotesColumn();
				gcNotes.DataPropertyName = "HasNotes";
				gcNotes.HeaderText = "Note";
				gcNotes.MinimumWidth = 37;
				gcNotes.FillWeight = 1;
				this.dgDiagnosis.AddGridColumn(gcNotes);

				// Begin Date Column
				DataGridViewShortDateColumn gcBeginDate = new DataGridViewShortDateColumn();
				gcBeginDate.DataPropertyName = "OnsetDate";
				gcBeginDate.HeaderText = "Begin Date";
				gcBeginDate.MinimumWidth = 70;
                gcBeginDate.FillWeight = 5;
                this.dgDiagnosis.AddGridColumn(gcBeginDate);

				// ICD9 Column
				DataGridViewColumnCustom gcICD9 = new DataGridViewColumnCustom();
				gcICD9.DataPropertyName = "Code";
				gcICD9.HeaderText = "Code";
				gcICD9.MinimumWidth = 60;
				gcICD9.FillWeight = 4;
				this.dgDiagnosis.AddGridColumn(gcICD9);

				// Description Column
				DataGridViewColumnCustom gcDescription = new DataGridViewColumnCustom();
				gcDescription.DataPropertyName = "DiagnosisDescription";
				gcDescription.HeaderText = "Description";
				gcDescription.MinimumWidth = 230;
				gcDescription.FillWeight = 40;
				this.dgDiagnosis.AddGridColumn(gcDescription);

				// DiagnosisType Column
				DataGridViewColumnCustom gcDiagnosisType = new DataGridViewColumnCustom();
				gcDiagnosisType.DataPropertyName = "Status";
				gcDiagnosisType.HeaderText = "Type";
                gcDiagnosisType.MinimumWidth = 70;
				gcDiagnosisType.FillWeight = 5;
				this.dgDiagnosis.AddGridColumn(gcDiagnosisType);

				// DoNotBill Column
				DataGridViewNotesColumn gcDoNotBill = new DataGridViewNotesColumn();
				gcDoNotBill.DataPropertyName = "DoNotBill";
				gcDoNotBill.MinimumWidth = 15;
				gcDoNotBill.FillWeight = 1;
				gcDoNotBill.ImageIndex = 4; // Blocked
				this.dgDiagnosis.AddGridColumn(gcDoNotBill);

				// End Date Column
				DataGridViewShortDateColumn gcEndDate = new DataGridViewShortDateColumn();
				gcEndDate.DataPropertyName = "ExacerbationDate";
				gcEndDate.HeaderText = "End Date";
				gcEndDate.MinimumWidth = 70;
                gcEndDate.FillWeight = 5;
                this.dgDiagnosis.AddGridColumn(gcEndDate);

				// Clinician column
				DataGridViewColumnCustom gcClinician = new DataGridViewColumnCustom();
				gcClinician.DataPropertyName = "ClinicianName";
				gcClinician.HeaderText = "Clinician";
				gcClinician.MinimumWidth = 133;
				gcClinician.FillWeight = 30;
				this.dgDiagnosis.AddGridColumn(gcClinician);

				// Sorting is disabled so the view order stays by Rank; the rank buttons and
				// drag-and-drop treat grid positions as ranks.
				foreach (DataGridViewColumn gc in dgDiagnosis.Columns) {
					gc.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

			}
			
			this.dvDiagnosis = this.dsDiagnosis.Tables["EpisodeDiagnosis"].DefaultView;
			// With the version id at 1 the filter reads "xDiagnosisVersionID = 1"; rows with any
			// other version stay in the table but never show.
			this.dvDiagnosis.RowFilter = "xDiagnosisVersionID = " + this.xDiagnosisVersionID;
			this.dvDiagnosis.Sort = "Rank";

			this.dgDiagnosis.DataSource = this.dvDiagnosis;
			this.dgDiagnosis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgDiagnosis.AutoResizeColumns();

            dvActiveClinicians = new DataView(this.dsDiagnosis.Tables["Clinician"],
                                "ActiveStatus > -1 AND OrgUnitID = " + sContext.OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

			this.dvClinicians = new DataView(this.dsDiagnosis.Tables["Clinician"],
                                "OrgUnitID = " + sContext.OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			
            // The combo starts on the full clinician list; btnAdd switches it to the active list,
            // and the next Initialize switches it back.
            cmbClinician.DataSource = this.dvClinicians;
			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";

			// ClearUI resets Action and the flags, SetReadOnly locks the editors, and panel
			// security is applied before PopulateUI refills the editors from the current position.
			ClearUI();

			SetReadOnly(true);

			if (sContext.CheckAccess("Diagnosis", "Rank", 0, false) != (int)AccessLevel.READ_WRITE) {
				dgDiagnosis.AllowDrop = false;
			}

			sContext.SetPanelSecurity(this.Controls, "Diagnosis");

			PopulateUI();

			// Scans the view for the requested EpisodeDiagnosisID and moves the binding position
			// there; if none matches, the position is left unchanged.
			if (iDiagnosisID != 0)
			{
				// If user passed diagnosis ID then position the selected record.
				for (int rx = 0; rx < dvDiagnosis.Count; rx++)
				{
					if (System.Convert.ToInt32(dvDiagnosis[rx]["EpisodeDiagnosisID"]) == iDiagnosisID)
					{
						dgDiagnosis.BindingContext[dvDiagnosis].Position = rx;
						break;
					}
				}
			}
			else if (dvDiagnosis.Count > 0)
			{
				// Select the first row visually to populate the UI
				dgDiagnosis.SelectGridRowByIndex(0);
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			return true;

		}

		private void RefreshData() {

			// Loads the whole episode's diagnosis and clinician tables in one call; the rest of
			// the panel reads the "EpisodeDiagnosis" and "Clinician" tables from this DataSet.
			Velreto.Client.ClientCaller.GetData gd = new GetData();
			this.dsDiagnosis = gd.GetDiagnosis(this.CurrentClient.EpisodeID);

		}

		/// <summary>
		/// Collects every problem into one message and shows it in a single box. As side effects it
		/// sets Status and, for a known code, ixDiagnosisID, which Save relies on.
		/// </summary>
		public bool IsValid() {

			bool blnIsValid = true;
			string sMessages = "";

			// Begin Date
			if (dtpBeginDate.Text.Length == 0) {
				blnIsValid = false;
				sMessages += "Begin Date Required\n";
			} else if (!dtpBeginDate.CheckValidDate()) {
				blnIsValid = false;
				sMessages += "Invalid Begin Date\n";
			}

			// End Date
			if (dtpEndDate.Text.Length > 0) {
				if (!dtpEndDate.CheckValidDate()) {
					blnIsValid = false;
					sMessages += "Invalid End Date\n";
				}
			}

			// Dates
			if (dtpBeginDate.Text.Length > 0 && dtpEndDate.Text.Length > 0) {
				try {
					// Parse errors are swallowed here, since CheckValidDate has already added a
					// message for a bad date.
					if (DateTime.Parse(dtpBeginDate.Text) > DateTime.Parse(dtpEndDate.Text)) {
						blnIsValid = false;
						sMessages += "Begin Date Must Be Earlier Than End Date\n";
					}
				} catch { }
                    
			}

            // The future-date checks run only when no earlier message was added, and compare
            // against the local clock plus Cache.tsOffset.
            if (sMessages.Length == 0)
            {
                // Ensure that dates are not in the future
                try
                {
                    if (DateTime.Parse(dtpBeginDate.Text) > DateTime.Now + Cache.tsOffset)
                    {
                        blnIsValid = false;
                        sMessages += "Begin Date must not be in the future\n";
                    }
                }
                catch { }

                try
                {
                    if (dtpEndDate.Text.Length > 0)
                    {
                        if (DateTime.Parse(dtpEndDate.Text) > DateTime.Now + Cache.tsOffset)
                        {
                            blnIsValid = false;
                            sMessages += "End Date must not be in the future\n";
                        }
                    }
                }
                catch { }
            }

            // Status is rebuilt on every validation, whether or not the entry turns out valid.
            Status = BuildStatusString();

			// ICD9 Code
			if (txtCode.Text.Length == 0) {
				blnIsValid = false;
				sMessages += "Code Required\n";
			} else {
				c = new Velreto.Server.Client();
                // A negative result marks the code as unknown; any other value replaces
                // ixDiagnosisID, even one already set by the search dialog.
                int ixCode = c.CheckDiagnosisCode(txtCode.Text, sContext.GenerateKey());
                if (ixCode < 0)
                {
					blnIsValid = false;
					sMessages += "Invalid Diagnosis Code\n";
				} else {
					ixDiagnosisID = ixCode;
				}
			}

			// Duplicate codes cannot have overlapping dates.
			if (blnIsValid) {
				// Duplicate check: every row of the table, not only the filtered view, is compared
				// by exact Code text. On Edit, the row being edited is skipped by matching its
				// EpisodeDiagnosisID.
				int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
				foreach (DataRow drXDC in dvDiagnosis.Table.Rows) {

					if (string.Compare(drXDC["Code"].ToString(), txtCode.Text.ToString()) == 0) {

						if (Action == "Add" ||
							(int)drXDC["EpisodeDiagnosisID"] != (int)dvDiagnosis[idxSelectedRow]["EpisodeDiagnosisID"]) {

							DateTime dtEntered = (DateTime)drXDC["OnsetDate"];
							DateTime dtBeginDate = DateTime.Parse(dtpBeginDate.Text);
							DateTime dtExist = new DateTime();
							DateTime dtEndDate = new DateTime();
							// This existing code has an exacerbation date (end date)
							if (drXDC["ExacerbationDate"] != DBNull.Value) {
								dtExist = (DateTime)drXDC["ExacerbationDate"];

								// If the new code has no end date
								if (dtpEndDate.Text.Length == 0) {
									// Compare new date to the existing code to make
									// sure the new code starts
									// after the existing code that has an end date.
									if (DateTime.Compare(dtBeginDate, dtExist) > 0) {
										// Open-ended new entry against a closed existing one: it
										// must begin strictly after the existing end date. With an
										// existing range of 01/01 to 03/01, a begin of 03/02
										// passes and 02/15 fails.
										continue; // Let the user continue
									} else {
										sMessages += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break; // No need to keep looking at the list
									}
								} else {
									// New code has an end date as well
									dtEndDate = DateTime.Parse(dtpEndDate.Text);
									// Compare both the new dates
									// to make sure there is no overlap
									if ((DateTime.Compare(dtBeginDate, dtEntered) < 0 || DateTime.Compare(dtBeginDate, dtExist) > 0) &&
										(DateTime.Compare(dtEndDate, dtEntered) < 0 || DateTime.Compare(dtEndDate, dtExist) > 0) &&
										(DateTime.Compare(dtBeginDate, dtEntered) > 0 || DateTime.Compare(dtEndDate, dtExist) < 0)) {
										// Both ranges closed: both new dates must fall outside the
										// existing range, and the new range must not enclose it.
										// Against an existing 02/01 to 02/28, a new 01/01 to 01/31
										// passes, while 01/01 to 03/31 fails because it neither
										// begins after 02/01 nor ends before 02/28.
										continue; // Let the user continue
									} else {
										sMessages += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break; // No need to keep looking at the list
									}
								}
							} else {
								// The existing code has no end date
								// so fail validation
								if (dtpEndDate.Text.Length == 0) {
									// An existing entry with no end date and a new entry with no
									// end date always overlap.
									sMessages += "Identical diagnosis codes cannot have overlapping dates.\n";
									blnIsValid = false;
									break; // No need to keep looking at the list
								} else {
									// The new code has an end date so compare begin dates
									// to make sure begin date is sooner than the existing one
									dtEndDate = DateTime.Parse(dtpEndDate.Text);
									// Against an open-ended existing entry, a new closed range
									// passes only if it ends strictly before the existing begin
									// date. With an existing begin of 05/01, an end of 04/30
									// passes and 05/01 fails.
									if (DateTime.Compare(dtEntered, dtEndDate) > 0) {
										continue; // Let the user continue
									} else {
										sMessages += "Identical diagnosis codes cannot have overlapping dates.\n";
										blnIsValid = false;
										break; // No need to keep looking at the list
									}
								}
							}

						}
					}
				}
			}

			if (!blnIsValid)
				MessageBox.Show(sMessages, "Error: Diagnosis");

			return blnIsValid;

		}

		/// <summary>
		/// True puts the panel in view mode, with editors locked and Add, Edit and Delete
		/// available; false does the reverse. It also sets editmode and clears the suspend flag,
		/// and applies panel security last so security can override the enabled states set here.
		/// </summary>
		public void SetReadOnly(bool b) {

			dtpBeginDate.SetReadOnly(b);
			dtpBeginDate.TabStop = !b;

			dtpEndDate.SetReadOnly(b);
			dtpEndDate.TabStop = !b;

			cmbClinician.Enabled = !b;
			cmbClinician.TabStop = !b;

			txtCode.ReadOnly = b;
			txtCode.TabStop = !b;

			txtDescription.ReadOnly = b;
			txtDescription.TabStop = !b;

			txtNotes.ReadOnly = b;
			txtNotes.TabStop = !b;

			btnAdd.Enabled = b;
			btnAdd.TabStop = b;
		
			btnSave.Enabled = !b;
			btnSave.TabStop = !b;

			btnCancel.Enabled = !b;
			btnCancel.TabStop = !b;

			btnCode.Enabled = !b;
			btnCode.TabStop = !b;

			grpDiagnosisTypes.Enabled = !b;
			chkDoNotBill.Enabled = !b;

			// If there is no end date then the user can
			// select primary otherwise we need to disable it.
			if (dtpEndDate.Text != "") {
				// Primary stays locked whenever an end date is shown, in either mode, which
				// matches dtpEndDate_DateChanged.
				chkPrimary.Enabled = false;
			} else {
				chkPrimary.Enabled = true;
			}

			int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if (idxSelectedRow > -1) {
				btnEdit.Enabled = b;
				btnEdit.TabStop = b;

				btnDelete.Enabled = b;
				btnDelete.TabStop = b;

				// Up needs view mode, a row above and Rank write access; Down needs a row below.
				// With three rows and position 2, Up is enabled and Down is not.
				btnUp.Enabled = b && (idxSelectedRow > 0) && (sContext.CheckAccess("Diagnosis", "Rank", 0, false) == (int)AccessLevel.READ_WRITE) ? true : false;
				btnDown.Enabled = b && (idxSelectedRow < dvDiagnosis.Count-1) && (sContext.CheckAccess("Diagnosis", "Rank", 0, false) == (int)AccessLevel.READ_WRITE) ? true : false;
			} else {
				btnEdit.Enabled = false;
				btnEdit.TabStop = false;

				btnDelete.Enabled = false;
				btnDelete.TabStop = false;

				btnUp.Enabled = false;
				btnDown.Enabled = false;
			}

			editmode = !b;
			mblnSuspendCellChange = false;

			this.sContext.SetPanelSecurity(this.Controls, "Diagnosis");

		}

		private void dgDiagnosis_DragOver(object obj, System.Windows.Forms.DragEventArgs dro) {

			// Always accepts the drag as a move; scrolling is throttled by LastScroll.
			dro.Effect = DragDropEffects.Move;

			// Scroll the grid if the cursor gets near the top or bottom of the grid,
			// at most once every second.
			if (LastScroll.AddSeconds(1) < System.DateTime.Now) {
                // dro.Y is in screen coordinates, so it is compared with the grid's display
                // rectangle converted to screen coordinates, with a 20-pixel band at the top and
                // bottom.
                if (dro.Y < dgDiagnosis.RectangleToScreen(dgDiagnosis.DisplayRectangle).Y + 20) {
                    this.dgDiagnosis.ScrollUp();
				} else if (dro.Y > dgDiagnosis.RectangleToScreen(dgDiagnosis.DisplayRectangle).Y + dgDiagnosis.Height - 20) {
                    this.dgDiagnosis.ScrollDown();
				}
				LastScroll = System.DateTime.Now;
			}

		}

		private void dgDiagnosis_DragDrop(object obj, System.Windows.Forms.DragEventArgs dea) {

			DataRow drDrop = (DataRow)dea.Data.GetData(typeof(DataRow));

			// This point translates where the user dropped in relation to the grid
            Point grdPoint = this.PointToClient(new Point(dea.X - dgDiagnosis.Location.X, dea.Y - dgDiagnosis.Location.Y));

            // Row under the drop point, or -1 when the point is not on a row.
            intRowDragEnd = dgDiagnosis.HitTest(grdPoint.X, grdPoint.Y).RowIndex;

			int iDif;
			iDif = intRowDragBegin - intRowDragEnd;

			// A difference of 0 is a drop on the same row; -1 is a drop on the row just below,
			// which leaves the order unchanged. For example, begin 2 and end 3 returns here
			// without a server call or reload.
			if (iDif == 0 || iDif == -1) {
				// They haven't moved the diagnosis to a new position
				return;
			}

			// Dropping below the last row (hit type None) targets position Count, which moves the
			// row to the end.
			if (intRowDragEnd == -1) {
                if (dgDiagnosis.HitTest(grdPoint.X, grdPoint.Y).Type.ToString() == "None") {
					intRowDragEnd = dvDiagnosis.Count;
				}
			}

			if (intRowDragEnd != (-1)) {

                // When moving down, the target is one less than the drop row, since taking out the
                // dragged row shifts later rows up. Begin 1 and drop row 4 sends ranks 1 and 3.
                if (intRowDragBegin < intRowDragEnd)
                {
                    objSpan.SetDiagnosisRank(this.CurrentClient.EpisodeID, this.xDiagnosisVersionID, intRowDragBegin, intRowDragEnd - 1, sContext.GenerateKey());

                }
                else
                {
                    objSpan.SetDiagnosisRank(this.CurrentClient.EpisodeID, this.xDiagnosisVersionID, intRowDragBegin, intRowDragEnd, sContext.GenerateKey());
                }

                string eventData = Velreto.Client.EMR.Common.BuildEventData("", this.CurrentClient.EpisodeID);

                Velreto.Client.EMR.Common.InsertQueue((int)Velreto.Client.EMR.Common.QueueEventType.ReOrder, eventData);
			}

			// Reload the data in case something went wrong
			this.Initialize(this.CurrentClient);

		}

		private void dgDiagnosis_MouseDown(object obj, System.Windows.Forms.MouseEventArgs mea) {

			// Only a press on a data row records a start row and begins a drag; DoDragDrop blocks
			// until the drop or cancel.
			int rowIndex = dgDiagnosis.HitTest(mea.X, mea.Y).RowIndex;
            if (rowIndex > -1)
            {
                intRowDragBegin = rowIndex;

				// The drag data is the row at the current binding position; DragDrop uses only the
				// recorded row indices.
				DataRow drDrag = dvDiagnosis[BindingContext[dvDiagnosis].Position].Row;

				this.DoDragDrop(drDrag, DragDropEffects.Move);

			}

		}

		public bool CheckEditMode() {

			return editmode;

		}

		private void btnAdd_Click(object sender, System.EventArgs e) {

            // New entries can only pick active clinicians.
            cmbClinician.DataSource = dvActiveClinicians;
			
			ClearUI();	// Empty the add/edit group controls
			SetReadOnly(false);
			OldICD9 = "";
			sContext.SetPanelSecurity(this.Controls, "Diagnosis");
			// Action is set after ClearUI because ClearUI resets it to empty.
			Action = "Add";
			dgDiagnosis.ClearSelection();
			// Clearing the remembered row makes the next grid click differ from it, so that click
			// goes through the discard prompt.
			midxCurrentRow = int.MinValue;
		}

		private void ClearUI() {
			
			dtpBeginDate.ClearDate();
			dtpEndDate.ClearDate();
			// Moves the clinician table's binding position to its first row, then SelectedIndex -1
			// shows no clinician.
			cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;	// Make sure first row is selected
			cmbClinician.SelectedIndex = -1;
			txtCode.Text = "";
			txtDescription.Text = "";
			txtNotes.Text = "";
			chkAdmission.Checked = false;
			chkPrimary.Checked = false;
			chkInterim.Checked = false;
			chkHistorical.Checked = false;
			chkDischarge.Checked = false;
			chkMedicare.Checked = false;
			chkDoNotBill.Checked = false;

			// Also resets the code id and Action, so a stale id or mode is not carried into the
			// next entry.
			ixDiagnosisID = 0;
			Action = "";
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {

			// Only in edit mode, and only when the user confirms, are the editors restored from
			// the selected row.
			if (editmode &&
				System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
				Action = "";
				// The position is read before SetReadOnly and PopulateUI, so the same row can be
				// selected again afterwards.
				int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
				SetReadOnly(true);
				PopulateUI();
				dgDiagnosis.SelectGridRowByIndex(idxSelectedRow);
			}

		}

		private void btnCode_Click(object sender, System.EventArgs e) {
			// Modal search; OnSetDiagnosis receives the chosen code while the dialog is open.
			FormSearchDiagnosis fForm = new FormSearchDiagnosis();
			fForm.SetDiagnosis += new DiagnosisEventHandler(this.OnSetDiagnosis);
			fForm.Initialize();
			fForm.StartPosition = FormStartPosition.CenterParent;
			fForm.ShowDialog(this.ParentForm);
		}

		private void OnSetDiagnosis(object sender, DiagnosisEventArgs e) {

			// Fills code, description and id from the search result; IsValid later looks the code
			// up again and may replace the id.
			ixDiagnosisID = e.ID;
			txtCode.Text = e.Code;
			txtDescription.Text = e.Description;

		}

		private void btnSave_Click(object sender, System.EventArgs e) {

			// Set Flag to suspend nav control on the grid while saving
			// We need to stop it from navigating or losing the
			// selected cell while we are saving...
			if (!IsValid())
				return;

			// Set only after validation passes, since IsValid can return early without touching
			// the grid.
			mblnSuspendCellChange = true;

			DataRow drSave;
			if (Action == "Add") {
				// The new row joins the table at once, so the bound view can change while fields
				// are filled; the suspend flag keeps the cell-change handler from reacting.
				drSave = dsDiagnosis.Tables["EpisodeDiagnosis"].NewRow();
				drSave.BeginEdit();
				drSave["EpisodeDiagnosisID"] = 0;	// Server will renumber
				drSave["EpisodeID"] = CurrentClient.EpisodeID;
				drSave["xDiagnosisVersionID"] = 1;
				dsDiagnosis.Tables["EpisodeDiagnosis"].Rows.Add(drSave);
			} else {
				// Edit writes straight into the row at the grid's binding position.
				drSave = dvDiagnosis[dgDiagnosis.BindingContext[dvDiagnosis].Position].Row;
				drSave.BeginEdit();
			}

			drSave["OnsetDate"] = DateTime.Parse(dtpBeginDate.Text);
			try {
				// An empty or unparseable end date is stored as DBNull.
				drSave["ExacerbationDate"] = DateTime.Parse(dtpEndDate.Text);
			} catch {
				drSave["ExacerbationDate"] = System.DBNull.Value;
			}

			try {
				// If the selected value cannot be assigned, ClinicianID becomes 0.
				drSave["ClinicianID"] = cmbClinician.SelectedValue;
			} catch {
				drSave["ClinicianID"] = 0;
			}

			drSave["xDiagnosisID"] = this.ixDiagnosisID;
			// This panel always writes a null ICD10Code.
			drSave["ICD10Code"] = System.DBNull.Value;

			// Flags are stored as 1 or 0 ints; PopulateUI reads them back with (int) casts.
			if (chkAdmission.Checked) {
				drSave["isAdmission"] = 1;
			} else {
				drSave["isAdmission"] = 0;
			}

			if (chkPrimary.Checked) {
				drSave["isPrimary"] = 1;
			} else {
				drSave["isPrimary"] = 0;
			}

			if (chkInterim.Checked) {
				drSave["isInterim"] = 1;
			} else {
				drSave["isInterim"] = 0;
			}

			if (chkHistorical.Checked) {
				drSave["isHistorical"] = 1;
			} else {
				drSave["isHistorical"] = 0;
			}

			if (chkDischarge.Checked) {
				drSave["isDischarge"] = 1;
			} else {
				drSave["isDischarge"] = 0;
			}

			if (chkMedicare.Checked) {
				drSave["isMedicare"] = 1;
			} else {
				drSave["isMedicare"] = 0;
			}

			if (chkDoNotBill.Checked) {
				drSave["DoNotBill"] = 1;
			} else {
				drSave["DoNotBill"] = 0;
			}

			drSave["Notes"] = txtNotes.Text;

			if (txtDescription.Text.Trim().Length == 0) {
				drSave["DiagnosisDescription"] = System.DBNull.Value;
			} else {
				drSave["DiagnosisDescription"] = txtDescription.Text;
			}

			drSave.EndEdit();
			c = new Velreto.Server.Client();
			// If the DataSet has no changes, no server call is made and the previously saved id is
			// used as the result.
			int EpisodeDiagnosisID = this.iDiagnosisID;
			try {
				if (dsDiagnosis.HasChanges()) {
					// GetChanges sends only added or modified rows; a returned id above 0 counts
					// as success.
					EpisodeDiagnosisID = c.SetDiagnosis(dsDiagnosis.GetChanges(), sContext.GenerateKey());
				}
			} catch (Exception ex) {

				// A server exception is shown in the error dialog, then the panel reloads and
				// drops the local edits.
				frmUnityError errorMessage = new frmUnityError();
				errorMessage.Initialize(ex);
				errorMessage.ShowDialog();

				this.editmode = false;
				this.Initialize(this.CurrentClient);

				return;
			}

			mblnSuspendCellChange = false;

			if (EpisodeDiagnosisID > 0) {

				((ClientContext)Cache.GetCacheObject("ClientContext")).OrderInfo = null;

				iDiagnosisID = EpisodeDiagnosisID;

				// Commas are removed from Status so they do not mix with the comma-separated event
				// fields; "A,P" becomes "AP".
				string eventData = Velreto.Client.EMR.Common.BuildEventData("DocumentID=" + iDiagnosisID.ToString() +
					",DocumentTypeID=" + (int)Velreto.Client.EMR.Common.DocumentType.Diagnosis +
					",DiagnosisTypeID=0,DiagnosisType=" + Status.Replace(",", "") +
					",EditType=" + Action +
					",ICD9=" + txtCode.Text +
					",OriginalICD9=" + OldICD9,
					this.CurrentClient.EpisodeID);

				Velreto.Client.EMR.Common.InsertQueue((int)Velreto.Client.EMR.Common.QueueEventType.Submit, eventData);

				this.editmode = false;
				// Reloading selects the saved row, because iDiagnosisID now holds the server's id.
				this.Initialize(this.CurrentClient);

			} else {
				mblnSuspendCellChange = true;
				// Undoes the local edits with cell-change handling suspended, since rows may leave
				// or return to the view.
				dsDiagnosis.Tables["EpisodeDiagnosis"].RejectChanges();
				mblnSuspendCellChange = false;
				MessageBox.Show("There was a problem saving your changes.", "Error: Diagnosis");
			}

		}

		private void btnEdit_Click(object sender, System.EventArgs e) {

			// Unlocks the editors in place; the selected row's values stay as PopulateUI left
			// them.
			SetReadOnly(false);
			Action = "Edit";
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {

			// Reads the position from the control's own BindingContext, not the grid's.
			int idxSelectedRow = this.BindingContext[dvDiagnosis].Position;
			if (idxSelectedRow > -1) {

				if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected record?", "Delete Record?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {

					c = new Velreto.Server.Client();
					int iResult = 0;
                    try
                    {
                        // A result of 0 means the server deleted the row.
                        iResult = c.DeleteDiagnosis((int)dvDiagnosis[idxSelectedRow]["EpisodeDiagnosisID"], sContext.GenerateKey());
					} catch (Exception ex) {

						frmUnityError errorMessage = new frmUnityError();
						errorMessage.Initialize(ex);
						errorMessage.ShowDialog();

						this.Initialize(this.CurrentClient);

						return;
					}

					if (iResult == 0) {

						((ClientContext)Cache.GetCacheObject("ClientContext")).OrderInfo = null;

						// The event is built from the row still in the view, before Initialize
						// reloads the data.
						string eventData = Velreto.Client.EMR.Common.BuildEventData("DocumentTypeID=" + (int)Velreto.Client.EMR.Common.DocumentType.Diagnosis +
							",DocumentID=" + dvDiagnosis[idxSelectedRow]["EpisodeDiagnosisID"].ToString() +
							",DiagnosisType=" + dvDiagnosis[idxSelectedRow]["Status"].ToString().Replace(",", "") +
							",DiagnosisTypeID=0,ICD9=" +
							dvDiagnosis[idxSelectedRow]["Code"].ToString(), this.CurrentClient.EpisodeID);

						Velreto.Client.EMR.Common.InsertQueue((int)Velreto.Client.EMR.Common.QueueEventType.Delete, eventData);

                        // Reset the document id
                        iDiagnosisID = 0;
						
                        // iDiagnosisID was reset just above, so the reload selects the first
                        // remaining row.
                        this.Initialize(this.CurrentClient);
						
						return;

					} else {
						MessageBox.Show("There was an error deleting the record.", "Error: Diagnosis");
					}

				}

			}

		}

		private void PopulateUI() {

			// The flag stops dtpEndDate_DateChanged from prompting while the end date is written;
			// with no selected row the editors are left unchanged.
			InRefresh = true;
			int idxSelectedRow = this.dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if (idxSelectedRow > -1) {

				System.Data.DataRowView drvDiagnosis = dvDiagnosis[idxSelectedRow];

				// Dates are written as MM/dd/yyyy text into the pickers.
				this.dtpBeginDate.Text = ((DateTime)drvDiagnosis["OnsetDate"]).ToString("MM/dd/yyyy");

				try {
					// A DBNull end date fails the cast and leaves the picker empty.
					this.dtpEndDate.Text = ((DateTime)drvDiagnosis["ExacerbationDate"]).ToString("MM/dd/yyyy");
				} catch {
					this.dtpEndDate.Text = "";
				}

				try {
					this.cmbClinician.SelectedValue = drvDiagnosis["ClinicianID"];
				} catch {
					// If the clinician cannot be selected, the combo falls back to showing no
					// selection.
					cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;	// Make sure first row is selected
					cmbClinician.SelectedValue = -1;
				}

				this.txtCode.Text = drvDiagnosis["Code"].ToString();
				this.txtDescription.Text = drvDiagnosis["DiagnosisDescription"].ToString();
				this.txtNotes.Text = drvDiagnosis["Notes"].ToString();

				this.ixDiagnosisID = (int)drvDiagnosis["xDiagnosisID"];

				if ((int)drvDiagnosis["isAdmission"] == 1) {
					this.chkAdmission.Checked = true;
				} else {
					this.chkAdmission.Checked = false;
				}

				if ((int)drvDiagnosis["isPrimary"] == 1) {
					this.chkPrimary.Checked = true;
				} else {
					this.chkPrimary.Checked = false;
				}

				if ((int)drvDiagnosis["isInterim"] == 1) {
					this.chkInterim.Checked = true;
				} else {
					this.chkInterim.Checked = false;
				}

				if ((int)drvDiagnosis["isHistorical"] == 1) {
					this.chkHistorical.Checked = true;
				} else {
					this.chkHistorical.Checked = false;
				}

				if ((int)drvDiagnosis["isDischarge"] == 1) {
					this.chkDischarge.Checked = true;
				} else {
					this.chkDischarge.Checked = false;
				}

				if ((int)drvDiagnosis["isMedicare"] == 1) {
					this.chkMedicare.Checked = true;
				} else {
					this.chkMedicare.Checked = false;
				}

				if ((int)drvDiagnosis["DoNotBill"] == 1) {
					this.chkDoNotBill.Checked = true;
				} else {
					this.chkDoNotBill.Checked = false;
				}

			}

			// Sets Up and Down by position alone; SetReadOnly adds the mode and Rank-access checks
			// when it runs.
			btnUp.Enabled = idxSelectedRow > 0 ? true : false;
			btnDown.Enabled = idxSelectedRow < dvDiagnosis.Count-1 ? true : false;

			// Remember the shown row so a declined discard can return to it.
			this.midxCurrentRow = idxSelectedRow;

			InRefresh = false;

		}

		private void dgDiagnosis_Sorted(object sender, System.EventArgs e) {

			// Selects the current row again so it stays highlighted.
			if (dgDiagnosis.CurrentRow != null)
				dgDiagnosis.SelectGridRowByIndex(dgDiagnosis.CurrentRow.Index);

		}

		private void dgDiagnosis_OnCurrentCellChanged(object sender, System.EventArgs e) {

			// The handler acts only when not suspended and the position differs from the row last
			// shown by PopulateUI.
			int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;

			// Check the flag to make sure that we are not in the middle of saving data.
			// Also make sure that the change is not a result of a save operation somewhere else in the sequence.
			if (!mblnSuspendCellChange && idxSelectedRow != midxCurrentRow) {

				// If edit mode is already on
				if (editmode &&
					System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
					"Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {

					// User does not want to discard changes
					// Suspend the LeaveRow handler and set row back to previous setting
					mblnSuspendCellChange = true;
					// Returns the selection to the row being edited, with the handler suspended so
					// this move does not prompt again.
					dgDiagnosis.SelectGridRowByIndex(midxCurrentRow);
					mblnSuspendCellChange = false;
					return;

				} else {

					// User chooses to continue without saving changes
					// Rebind the entry area of the screen and
					// set the panel back to read only.
					editmode = false;
					// PopulateUI runs before SetReadOnly so that SetReadOnly's Primary check sees
					// the new row's end date.
					PopulateUI();
					SetReadOnly(true);
				}

			}

		}

		private void btnHelp_Click(object sender, System.EventArgs e) {

            // Opens the compiled help file at the diagnosis-type topic.
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Assign_a_Diagnosis_for_a_Resident.htm#DiagnosisType");

		}

		private void btnDown_Click(object sender, System.EventArgs e) {

			int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			// Guards the last row; MoveGridItem does the server update.
			if (idxSelectedRow < dvDiagnosis.Count-1) {
				this.MoveGridItem(idxSelectedRow, 1);
			} else {
				MessageBox.Show("This diagnosis is already ranked last");
			}

		}
		private void btnUp_Click(object sender, System.EventArgs e) {

			int idxSelectedRow = dgDiagnosis.BindingContext[dvDiagnosis].Position;
			if (idxSelectedRow > 0) {
				this.MoveGridItem(idxSelectedRow, -1);
			} else {
				MessageBox.Show("This diagnosis is already ranked first");
			}

		}

		/// <summary>
		/// Updates the rank on the server, queues a ReOrder event, reloads, then selects the moved
		/// row by its Rank value. Moving position 2 up gives iNewPos 1, and the row with Rank 2 is
		/// selected, since Rank is treated as one more than the zero-based position.
		/// </summary>
		private void MoveGridItem(int CurPos, int Direction) {

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


			int iNewPos = CurPos + Direction;
			
            
            objSpan.SetDiagnosisRank(this.CurrentClient.EpisodeID, this.xDiagnosisVersionID,
                CurPos, iNewPos, sContext.GenerateKey());
            
            string eventData = Velreto.Client.EMR.Common.BuildEventData("", this.CurrentClient.EpisodeID);

            Velreto.Client.EMR.Common.InsertQueue((int)Velreto.Client.EMR.Common.QueueEventType.ReOrder, eventData);
			
			// Reload the data
			this.Initialize(this.CurrentClient);

			// Move the cursor
			this.PositionGrid(iNewPos+1);

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

		}

		private void PositionGrid(int Rank) {

			// Scans the view for the first row with the given Rank; if none matches, nothing is
			// left selected.
			dgDiagnosis.ClearSelection();

			for (int idx = 0; idx < dvDiagnosis.Count; idx++) {
				if (System.Convert.ToInt32(dvDiagnosis[idx]["Rank"]) == Rank) {
					// Position the grid on the new row
					dgDiagnosis.SelectGridRowByIndex(idx);
					break;
				}
			}
		}

		private void btnNotes_Click(object sender, System.EventArgs e) {

			frmComments fcForm = new frmComments();
            // The comments form opens read-only unless progress-note access is READ_WRITE.
            fcForm.Initialize((int)Velreto.Client.EMR.Common.DocumentType.Diagnosis, this.CurrentClient,
				sContext.CheckAccess("Diagnosis", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true);

			fcForm.StartPosition = FormStartPosition.CenterParent;
			fcForm.ShowDialog(this.ParentForm);

		}

		private void btnPrint_Click(object sender, System.EventArgs e) {

			if (dvDiagnosis.Count > 0) {

				// The print header takes episode number and name from the cached ClientContext.
				ClientContext cc = (Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext");

				PrintDataGrid PDG = new PrintDataGrid();
				PDG.PrintTime = true;
				// Prints the grid with the current view's rows, stamped with the print time.
				PDG.Initialize(dgDiagnosis, dvDiagnosis, "Diagnosis", "Episode #: " + cc.EpisodeNumber + "   Resident Name: " + cc.LastName + ", " + cc.FirstName + " " + cc.MiddleName , String.Empty);
				PDG.Show();

			} else {
				MessageBox.Show("There are no rows in the grid.");
			}

		}

		/// <summary>
		/// Builds the type letters in a fixed order, A, P, I, H, D, M; Admission plus Historical
		/// gives "A,H". Do Not Bill is not part of the string, and no checked box gives an empty
		/// string.
		/// </summary>
		private String BuildStatusString() {

			String strStatus = "";
			
			if (chkAdmission.Checked) {
				strStatus += "A,";
			}
			if (chkPrimary.Checked) {
				strStatus += "P,";
			}
			if (chkInterim.Checked) {
				strStatus += "I,";
			}
			if (chkHistorical.Checked) {
				strStatus += "H,";
			}
			if (chkDischarge.Checked) {
				strStatus += "D,";
			}
			if (chkMedicare.Checked) {
				strStatus += "M,";
			}

			if (strStatus.Length > 0) {
				// Drops the trailing comma left by the last letter.
				strStatus = strStatus.Substring(0, strStatus.Length-1);
			}


			return strStatus;

		}

		private void dtpEndDate_DateChanged(object sender, EventArgs e) {

			// Ignored while PopulateUI is filling the editors.
			if (!InRefresh) {

				if (dtpEndDate.Text != "") {
					// An end date locks Primary and unchecks it after warning the user; clearing
					// the end date unlocks it.
					chkPrimary.Enabled = false;
					if (chkPrimary.Checked) {
						MessageBox.Show("A diagnosis with an end date cannot be the primary diagnois, the system will remove this indicator");
						chkPrimary.CheckState = CheckState.Unchecked;
					}
				} else {
					chkPrimary.Enabled = true;
				}

			}

		}

	}

}
