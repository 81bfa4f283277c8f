/*
 * Shows an episode's diagnoses in a grid and lets the user add, edit, delete and reorder them
 * through the input group below it. Initialize loads a fresh DataSet for the current episode from
 * the server, binds the grid and the type and clinician combos to its tables, and returns the form
 * to a read-only view of the selected row. Add and Edit unlock the inputs through
 * SetReadOnly(false) and record an Action that IsValid and Save branch on. Save writes one row
 * into the DataSet, sends only its changes to the server and reloads. EditMode, Action,
 * ixDiagnosisID and iDiagnosisID are shared between the handlers, and a successful save or delete
 * and a confirmed cancel all go back through Initialize.
 */
namespace Velreto.Client.Census
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Velreto.Client.Common;

	/// <summary>
	///  contains GUI and logic for episodes diagnosis
	/// </summary>
	public class FormDiagnosisDischargeEdit : System.Windows.Forms.Form
	{
		
		#region Variables
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Server proxy; each handler creates a new instance before calling it, so no call depends
		/// on an earlier one.
		/// </summary>
		private Velreto.Server.Client c;
		/// <summary>
		/// Holds the EpisodeDiagnosis, xDiagnosisStatus and Clinician tables for one episode; it is
		/// replaced on every Initialize.
		/// </summary>
		private System.Data.DataSet dsDiagnosis;
		private DataTable dtDiagnosis = new DataTable();
		private Velreto.Server.Span objSpan = new Velreto.Server.Span();
		private DataView dvDiagnosis;
		/// <summary>
		/// Clinicians of the user's org unit minus those with ActiveStatus -1; bound to the
		/// clinician combo only while adding.
		/// </summary>
		private DataView dvActiveClinicians;
		/// <summary>
		/// All clinicians of the org unit, so that a clinician who is no longer active still
		/// resolves when an older row is shown or edited.
		/// </summary>
		private DataView dvClinicians;
		/// <summary>
		/// Is "" when no edit is open, "Add" for a new row and "Edit" for an existing one; IsValid
		/// and Save read it to pick the branch.
		/// </summary>
		private string Action = "";
		private Velreto.Client.Common.DataGridCustom dgDiagnosis;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpAddEdit;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtDescription;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// Grid row where a drag started, set in dgDiagnosis_MouseDown and compared with the drop
		/// row in dgDiagnosis_DragDrop.
		/// </summary>
		private int intRowDragBegin;
		private int intRowDragEnd;
		private Velreto.Client.Common.VelretoButton btnCode;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblClinician;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblBeginDate;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.VelretoButton btnSave;
		/// <summary>
		/// True while the inputs are unlocked; SetReadOnly keeps it equal to the opposite of its
		/// argument, and Cancel and row changes ask before discarding when it is set.
		/// </summary>
		private bool EditMode;

		#region EpisodeDiagnosis
		private ClientContext CurrentClient;
		/// <summary>
		/// Id of the chosen diagnosis code that Save writes to xDiagnosisID; 0 means none chosen
		/// yet, which lets IsValid fill it from the typed code.
		/// </summary>
		private int ixDiagnosisID;
		/// <summary>
		/// Set only while the row-change handler moves the grid back to the old row, so the event
		/// that move raises is ignored.
		/// </summary>
		private bool bBack;
		/// <summary>
		/// Grid position of the row last accepted by the row-change handler, and the target when a
		/// move is rolled back.
		/// </summary>
		private int iCurrentRow;
		#endregion

		/// <summary>
		/// EpisodeDiagnosisID that Initialize reselects after a reload; Save sets it to the saved
		/// row and Delete resets it to 0.
		/// </summary>
		private int iDiagnosisID;

		/// <summary>
		/// Button for closing Diagnosis
		/// </summary>
		private Velreto.Client.Common.VelretoButton btnClose;
		/// <summary>
		/// Owning panel, asked to refresh its diagnosis list when this form closes.
		/// </summary>
		private PanelClientDischarge passIn;
		#endregion
		/// <summary>
		/// Create an episode diagnosis
		/// </summary>
		#region Constructor and Dispose
		public FormDiagnosisDischargeEdit()
		{
			//Required designer variable.
			InitializeComponent();
		}
		/// <summary>
		/// Builds the controls, centres the form and then loads data; the parameterless constructor
		/// only builds the controls and loads nothing.
		/// </summary>
		public FormDiagnosisDischargeEdit(PanelClientDischarge passIn)
		{
			this.Text = "Diagnosis";

			//Required designer variable.
			InitializeComponent();

			//Centers Form to Desktop Horizontally and Vertically
			CenterToScreen();

			this.passIn = passIn;

			Initialize();
		}
		
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		#region Tablestyle
		/// <summary>
		/// Adds the column to the TableStyle object as long as user is allows to view col (w/ write access)
		/// </summary>
		/// <param name="cs">Column to add</param>
		/// <param name="ts">TableStyle object</param>
		private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, System.Windows.Forms.DataGridTableStyle ts)
		{
			// The column is added only when the user's access to it compares below
			// AccessLevel.NO_ACCESS; any other column is left out, so its data is not shown.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Diagnosis", cs.HeaderText, 0, false) < (int)AccessLevel.NO_ACCESS)
			{
				ts.GridColumnStyles.Add(cs);
			}
		}
		#endregion

		/// <summary>
		/// Creates and places the controls and wires the grid and button events. The grid is
		/// read-only, with no row headers and sorting turned off, so its order stays the Rank order
		/// that Initialize sets.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Velreto.Client.Census.FormDiagnosisDischargeEdit));
			this.dgDiagnosis = new Velreto.Client.Common.DataGridCustom();
			this.btnCode = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).BeginInit();
			this.grpAddEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgDiagnosis
			// 
			this.dgDiagnosis.AllowSorting = false;
			this.dgDiagnosis.BackColor = System.Drawing.Color.White;
			this.dgDiagnosis.BackgroundColor = System.Drawing.Color.White;
			this.dgDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgDiagnosis.CaptionVisible = false;
			this.dgDiagnosis.DataMember = "";
			this.dgDiagnosis.EpisodeNumber = "";
			this.dgDiagnosis.FlatMode = true;
			this.dgDiagnosis.ForeColor = System.Drawing.Color.Black;
			this.dgDiagnosis.GridLineColor = System.Drawing.SystemColors.WindowText;
			this.dgDiagnosis.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDiagnosis.Location = new System.Drawing.Point(8, 8);
			this.dgDiagnosis.MultipleEpisodes = false;
			this.dgDiagnosis.MultiSelect = false;
			this.dgDiagnosis.Name = "dgDiagnosis";
			this.dgDiagnosis.PanelName = null;
			this.dgDiagnosis.ParentRowsVisible = false;
			this.dgDiagnosis.ReadOnly = true;
			this.dgDiagnosis.RowHeadersVisible = false;
			this.dgDiagnosis.SelectionBackColor = System.Drawing.Color.White;
			this.dgDiagnosis.SelectionForeColor = System.Drawing.Color.Black;
			this.dgDiagnosis.Size = new System.Drawing.Size(568, 136);
			this.dgDiagnosis.TabIndex = 0;
			this.dgDiagnosis.TabStop = false;
			this.dgDiagnosis.CurrentCellChanged += new System.EventHandler(this.dgDiagnosis_OnCurrentCellChanged);
			this.dgDiagnosis.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragDrop);
			this.dgDiagnosis.DragOver += new System.Windows.Forms.DragEventHandler(this.dgDiagnosis_DragOver);
			this.dgDiagnosis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgDiagnosis_MouseDown);
			// 
			// btnCode
			// 
			this.btnCode.AccessibleName = "Code";
			this.btnCode.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCode.Icon = "";
			this.btnCode.Location = new System.Drawing.Point(334, 70);
			this.btnCode.Name = "btnCode";
			this.btnCode.ReadOnlyDisabled = false;
			this.btnCode.Size = new System.Drawing.Size(75, 23);
			this.btnCode.TabIndex = 7;
			this.btnCode.Text = "Code";
			this.btnCode.UseVisualStyleBackColor = false;
			this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 152);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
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
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(164, 152);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = false;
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
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(86, 152);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Controls.Add(this.dtpEndDate);
			this.grpAddEdit.Controls.Add(this.btnSave);
			this.grpAddEdit.Controls.Add(this.btnCancel);
			this.grpAddEdit.Controls.Add(this.dtpBeginDate);
			this.grpAddEdit.Controls.Add(this.lblNotes);
			this.grpAddEdit.Controls.Add(this.txtNotes);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.cmbType);
			this.grpAddEdit.Controls.Add(this.lblType);
			this.grpAddEdit.Controls.Add(this.txtCode);
			this.grpAddEdit.Controls.Add(this.lblEndDate);
			this.grpAddEdit.Controls.Add(this.lblCode);
			this.grpAddEdit.Controls.Add(this.lblDescription);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Controls.Add(this.btnCode);
			this.grpAddEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpAddEdit.Location = new System.Drawing.Point(8, 184);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(568, 246);
			this.grpAddEdit.TabIndex = 5;
			this.grpAddEdit.TabStop = false;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(112, 32);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(104, 24);
			this.dtpEndDate.TabIndex = 2;
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(394, 206);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 9;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(480, 206);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Location = new System.Drawing.Point(8, 32);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(104, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// lblNotes
			// 
			this.lblNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNotes.Location = new System.Drawing.Point(8, 102);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(112, 16);
			this.lblNotes.TabIndex = 13;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNotes.Location = new System.Drawing.Point(8, 120);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(552, 80);
			this.txtNotes.TabIndex = 8;
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbClinician.ItemHeight = 16;
			this.cmbClinician.Location = new System.Drawing.Point(352, 32);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(208, 22);
			this.cmbClinician.TabIndex = 4;
			// 
			// lblClinician
			// 
			this.lblClinician.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClinician.Location = new System.Drawing.Point(352, 16);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(80, 13);
			this.lblClinician.TabIndex = 6;
			this.lblClinician.Text = "Clinician";
			// 
			// cmbType
			// 
			this.cmbType.AccessibleName = "Type";
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbType.Location = new System.Drawing.Point(224, 32);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(120, 22);
			this.cmbType.TabIndex = 3;
			// 
			// lblType
			// 
			this.lblType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblType.Location = new System.Drawing.Point(224, 16);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(56, 16);
			this.lblType.TabIndex = 4;
			this.lblType.Text = "Type";
			// 
			// txtCode
			// 
			this.txtCode.AccessibleName = "Code";
			this.txtCode.Location = new System.Drawing.Point(8, 72);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(128, 21);
			this.txtCode.TabIndex = 5;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(112, 16);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 16);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "End Date";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 56);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(48, 16);
			this.lblCode.TabIndex = 8;
			this.lblCode.Text = "Code";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(144, 56);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 16);
			this.lblDescription.TabIndex = 10;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Description";
			this.txtDescription.Location = new System.Drawing.Point(144, 72);
			this.txtDescription.MaxLength = 40;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(184, 21);
			this.txtDescription.TabIndex = 6;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(8, 16);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(72, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(496, 149);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 11;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FormDiagnosisDischargeEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(585, 436);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpAddEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgDiagnosis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDiagnosisDischargeEdit";
			this.ShowIcon = false;
			this.Text = "Diagnosis";
			((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis)).EndInit();
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Custom Methods
		/// <summary>
		/// Initialize form
		/// </summary>
		/// <returns>true if succesful</returns>
		public bool Initialize()
		{
			// Runs on first load and after every save, delete, cancel or drop, so each call starts
			// from a fresh server read and a closed edit.
			EditMode = false;
			CurrentClient = ((ClientContext)Cache.GetCacheObject("ClientContext"));
			c = new Velreto.Server.Client();
			dsDiagnosis = null;

			CurrentClient = ((ClientContext)Cache.GetCacheObject("ClientContext"));
			Velreto.Client.ClientCaller.GetData g = new Velreto.Client.ClientCaller.GetData();
			// Replaces the whole DataSet; any unsaved local change from before is lost here.
			dsDiagnosis = g.GetDiagnosis(CurrentClient.EpisodeID);

			// added to create columns for the grid
			if (dgDiagnosis.TableStyles.Count == 0)
			{
				// The table style is built only once, on the first call, because later reloads
				// find it already in TableStyles.
				dgDiagnosis.AllowDrop = true;

				DataGridTableStyle ts1 = new DataGridTableStyle();
				// Must equal the table name in the DataSet, or the grid ignores this style and
				// shows default columns.
				ts1.MappingName = "EpisodeDiagnosis";
				ts1.RowHeadersVisible = false;
				ts1.AllowSorting = false; ;

				DataGridTextBoxColumnCustom TextCol0 = new DataGridTextBoxColumnCustom();
				TextCol0.MappingName = "OnsetDate";
				TextCol0.HeaderText = "Begin Date";
				TextCol0.Format = "MM/dd/yyyy";
				TextCol0.Width = 80;
				TextCol0.NullText = "";
				AddGridColumn(TextCol0, ts1);

				DataGridTextBoxColumnCustom TextCol1 = new DataGridTextBoxColumnCustom();
				TextCol1.MappingName = "Code";
				TextCol1.HeaderText = "Code";
				TextCol1.Width = 50;
				TextCol1.NullText = "";
				AddGridColumn(TextCol1, ts1);

				DataGridTextBoxColumnCustom TextCol2 = new DataGridTextBoxColumnCustom();
				TextCol2.MappingName = "DiagnosisDescription";
				TextCol2.HeaderText = "Description";
				TextCol2.Width = 150;
				TextCol2.NullText = "";
				AddGridColumn(TextCol2, ts1);

				DataGridTextBoxColumnCustom TextCol3 = new DataGridTextBoxColumnCustom();
				TextCol3.MappingName = "Status";
				TextCol3.HeaderText = "Type";
				TextCol3.Width = 80;
				TextCol3.NullText = "";
				AddGridColumn(TextCol3, ts1);
 
   
				DataGridTextBoxColumnCustom TextCol5 = new DataGridTextBoxColumnCustom();
				TextCol5.MappingName = "Rank";
				TextCol5.HeaderText = "Rank";
				TextCol5.Width = 60;
				TextCol5.NullText = "";
				AddGridColumn(TextCol5, ts1);
    
				DataGridTextBoxColumnCustom TextCol7 = new DataGridTextBoxColumnCustom();
				TextCol7.MappingName = "ExacerbationDate";
				TextCol7.HeaderText = "End Date";
				TextCol7.Width = 80;
				TextCol7.Format = "MM/dd/yyyy";
				TextCol7.NullText = "";
				AddGridColumn(TextCol7, ts1);

      
				DataGridTextBoxColumnCustom TextCol8 = new DataGridTextBoxColumnCustom();
				TextCol8.MappingName = "ClinicianName";
				TextCol8.HeaderText = "Clinician";
				TextCol8.Width = 276;
				TextCol8.NullText = "";
				AddGridColumn(TextCol8, ts1);

				this.dgDiagnosis.TableStyles.Add(ts1);
			}

			// Create a data view with only diagnosis records in it
			dvDiagnosis = dsDiagnosis.Tables["EpisodeDiagnosis"].DefaultView;
			// With this filter and the Rank sort, grid row indexes are view indexes, which is why
			// other methods read dvDiagnosis[CurrentRowIndex] and not the table.
			dvDiagnosis.RowFilter = "xDiagnosisVersionID = 1"; // filter out old version (ICD9)
			dvDiagnosis.Sort = "Rank";
			dgDiagnosis.DataSource = dvDiagnosis;

			// Set the diagnosis type combo data source to stored dataset
			cmbType.DataSource = dsDiagnosis.Tables["xDiagnosisStatus"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "xDiagnosisStatusID";

			// Create dataview of active and inactive clinicians in current org unit
			dvActiveClinicians = new DataView(dsDiagnosis.Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			// Both views sort active clinicians first and then by name; only the first also drops
			// ActiveStatus -1.
			dvClinicians = new DataView(dsDiagnosis.Tables["Clinician"], "OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

			// Set the clinician combo data source to stored dataset
			cmbClinician.DataSource = dvClinicians;
			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";

			// If an updated record, move back to the edit screen
			if (this.iDiagnosisID != 0)
			{
				// Finds the saved row in the sorted view and moves the grid to it; for example, if
				// it now sorts third, the position becomes 2.
				for (int i=0; i<dvDiagnosis.Count; i++)
				{
					if ((int)dvDiagnosis[i]["EpisodeDiagnosisID"] == iDiagnosisID)
					{
						dgDiagnosis.BindingContext[dgDiagnosis.DataSource].Position = i;
					}
				}
			}
			// Clears, locks and then fills the inputs, in that order, so the form ends as a
			// read-only view of the selected row or blank when the grid is empty.
			ClearUI();
			
			SetReadOnly(true);

			// if user can only view records, disable drag functionality
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Diagnosis", "Rank", 0, false) != (int)AccessLevel.READ_WRITE)
			{
				// Reordering changes Rank, so dragging is allowed only with read-write access to
				// Rank.
				this.dgDiagnosis.AllowDrop = false;
			}

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Diagnosis");
			// Called after SetPanelSecurity so the selected row is shown once the controls are in
			// their final enabled state.
			PopulateUI();			

			return true;
		}

		/// <summary>
		/// Checks validity of user input
		/// </summary>
		/// <returns>true or false</returns>
		public bool IsValid()
		{
			// Checks every rule before showing anything, so one message box lists all failures,
			// one per line.
			bool v = true;
			string e = "";

			// Begin Date
			if (dtpBeginDate.Text.Length == 0)
			{
				v = false;
				e += "Begin Date Required\n";
			}
			else if (!dtpBeginDate.CheckValidDate())
			{
				v = false;
				e += "Invalid Begin Date\n";
			}

			// End Date
			if (dtpEndDate.Text.Length > 0 && !dtpEndDate.CheckValidDate())
			{
				v = false;
				e += "Invalid End Date\n";
			}

			// Begin Date >= End Date
			if (dtpBeginDate.Text.Length > 0 && dtpEndDate.Text.Length > 0)
			{
				try
				{
					// Only a later begin date fails; equal dates pass, for example 03/05/2020 to
					// 03/05/2020. A parse error is swallowed here because the date checks above
					// already report it.
					if (DateTime.Parse(dtpBeginDate.Text) > DateTime.Parse(dtpEndDate.Text))
					{
						v = false;
						e += "Begin Date Must Be Earlier Than End Date\n";
					}
				}
				catch
				{
				}
			}

			// Diagnosis Type
			if (cmbType.SelectedIndex < 0)
			{
				v = false;
				e += "Diagnosis Type Required\n";
			}

			// Code
			if (txtCode.Text.Length == 0)
			{
				v = false;
				e += "Code Required\n";
			}
			c = new Velreto.Server.Client();
			// A negative result means the typed code is unknown; it is checked together with a
			// non-empty code so that a blank code is reported only once, as Code Required.
			int dxID = c.CheckDiagnosisCode(this.txtCode.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			if (dxID < 0 && txtCode.Text.Length != 0)
			{
				v = false;
				e += "Invalid Diagnosis Code\n";
			}
			else if (this.ixDiagnosisID == 0)
			{
				// Takes the id from the typed code only when the search dialog or the loaded row
				// has not already set one.
				this.ixDiagnosisID = dxID;
			}

			try
			{
				// Quotes are doubled so a ' in the date or code cannot break the filter
				// expression; the match is on begin date and code together.
				DataRow[] drDuplicate = this.dvDiagnosis.Table.Select("OnsetDate = '" + dtpBeginDate.Text.Replace("'", "''") + "' AND Code = '" + txtCode.Text.Replace("'", "''") + "'");

				if (Action == "Add")
				{
					if (drDuplicate.Length != 0)
					{
						v = false;
						e += "Cannot Enter Duplicate Diagnosis\n";
					}
				}
				else
				{
					// When editing, a match is a duplicate only if it is another row; the record
					// being edited matching itself is allowed.
					if (drDuplicate.Length != 0 && (int)drDuplicate[0]["EpisodeDiagnosisID"] != (int)dvDiagnosis[((DataGrid)dgDiagnosis).CurrentRowIndex]["EpisodeDiagnosisID"])
					{
						v = false;
						e += "Cannot Enter Duplicate Diagnosis\n";
					}
				}
			}
			catch
			{
			}

			if (!v)
			{
				MessageBox.Show(e, "Error: Diagnosis");
			}

			return v;
		}
		#endregion

		#region Custom UI Methods
		/// <summary>
		/// Sets TextBoxes, DateTimePickers, and ComboBoxes to read/write appropriately
		/// </summary>
		/// <param name="b">true if just entering, false if all controls need to be enabled</param>
		private void SetReadOnly(bool b)
		{

			// set the diagnosis date picker for readonly
			this.dtpBeginDate.SetReadOnly(b);
			// TabStop follows the editable state so that Tab skips locked inputs.
			this.dtpBeginDate.TabStop = !b;

			// set the problem date picker for readonly
			this.dtpEndDate.SetReadOnly(b);
			this.dtpEndDate.TabStop = !b;

			// set combo boxes, datetime pickers and text boxes for edit access

			this.cmbType.Enabled = !b;
			this.cmbType.TabStop = !b;
			this.cmbClinician.Enabled = !b;
			this.cmbClinician.TabStop = !b;
			//Sets ReadOnly-State of the TextBoxes to opposite of b

			this.txtCode.ReadOnly = b;
			this.txtCode.TabStop = !b;
			this.txtDescription.ReadOnly = b;
			this.txtDescription.TabStop = !b;
			this.txtNotes.ReadOnly = b;
			this.txtNotes.TabStop = !b;

			//then set the buttons that will need to be enabled if the top dgrow count =-1
			this.btnAdd.Enabled = b;
			this.btnAdd.TabStop = b;
			this.btnSave.Enabled = !b;
			this.btnSave.TabStop = !b;
			this.btnCancel.Enabled = !b;
			this.btnCancel.TabStop = !b;
			this.btnCode.Enabled = !b;
			this.btnCode.TabStop = !b;

			// if there are records in the diagnosis datagrid view Edit and Delete buttons based on read only
			if (this.dgDiagnosis.CurrentRowIndex > -1)
			{					
				this.btnEdit.Enabled = b;
				this.btnEdit.TabStop = b;
				this.btnDelete.Enabled = b;
				this.btnDelete.TabStop = b;
			}
			else
			{
				this.btnEdit.Enabled = false;
				this.btnEdit.TabStop = false;
				this.btnDelete.Enabled = false;
				this.btnDelete.TabStop = false;
			}
			EditMode = !b; // toggle edit mode
		}

		#region Drag-Drop Functionality
		/// <summary>
		/// shows the move effect when the user drags records over the datagrid
		/// </summary>
		/// <param name="obj">object calling the function</param>
		/// <param name="dea">drage event</param>
		private void dgDiagnosis_DragOver(object obj, DragEventArgs dea)
		{
			dea.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// user drops the selected row from its dragged location to a new location.
		/// the drop location is determined and the data is reloaded
		/// </summary>
		/// <param name="obj">object calling the function</param>
		/// <param name="dea">drag event</param>
		private void dgDiagnosis_DragDrop(object obj, DragEventArgs dea)
		{
			DataRow dr = (DataRow)dea.Data.GetData(typeof(DataRow));
			
			Point clientPoint = new Point(dea.X - dgDiagnosis.Location.X,
				dea.Y - dgDiagnosis.Location.Y);
			// The drop point is first shifted by the grid's location and then converted to form
			// coordinates before the grid's hit test gives the row.
			intRowDragEnd = dgDiagnosis.HitTest(this.PointToClient(clientPoint)).Row;
					
			int intRowDragDiff = intRowDragBegin - intRowDragEnd;			
 
			// A difference of 0 is a drop on the same row and -1 a drop on the row just below it;
			// neither changes the order. For example, begin 2 and end 3 gives -1.
			if (intRowDragDiff == 0 || intRowDragDiff == -1)
			{
				return;
			}
			else
			{    
				if (intRowDragEnd == -1)
				{
					// A drop below the last row hits no row (-1) and has hit type None; it is then
					// taken as the position after the last row, which is dvDiagnosis.Count.
					if (dgDiagnosis.HitTest(this.PointToClient(clientPoint)).Type.ToString()=="None")
					{
						intRowDragEnd = dvDiagnosis.Count;
					}
				}
			}

			// Reloads the grid and inputs from the server.
			Initialize();
		}

		/// <summary>
		/// remembers the row under the cursor and starts dragging the current row
		/// </summary>
		/// <param name="obj">calling object</param>
		/// <param name="mea">mouse event</param>
		private void dgDiagnosis_MouseDown(object obj, MouseEventArgs mea)
		{
			// The row under the mouse starts the drag, while the row that is dragged is the grid's
			// current row.
			int currentRowAtMouseLocation = dgDiagnosis.HitTest(mea.X, mea.Y).Row;
			
			if (currentRowAtMouseLocation > -1)
			{
				this.intRowDragBegin = currentRowAtMouseLocation;				
				DataRow drSelected = dvDiagnosis[dgDiagnosis.CurrentRowIndex].Row;				
				// DoDragDrop does not return until the drag ends, so the drop handler runs before
				// this method finishes.
				this.DoDragDrop(drSelected, DragDropEffects.Move);
			}
		}

		#endregion
		/// <summary>
		/// Retrieves EditMode variable during onClose event of DXFill window.
		/// </summary>
		/// <returns>true if changes have been made, but not commited</returns>
		public bool CheckEditMode()
		{
			// True from Add or Edit until a save, cancel or accepted row change locks the form
			// again.
			return EditMode;
		}
		#endregion

		#region Event Handlers

		#region AddEditDeleteEvents
		/// <summary>
		/// add event handler clears Input fields for new data
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">click event</param>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// New entries offer only active clinicians; Initialize later switches the combo back
			// to the full list.
			this.cmbClinician.DataSource = dvActiveClinicians; 
			ClearUI();
            SetReadOnly(false);
			// Set after ClearUI, because ClearUI resets Action to "".
			Action = "Add";
		}

		/// <summary>
		/// clears input fields
		/// </summary>
		private void ClearUI()
		{
			this.dtpBeginDate.ClearDate();
			this.dtpEndDate.ClearDate();
			// The binding position is reset first and the selection then blanked, leaving the
			// combo empty, which IsValid reports as a missing type.
			this.cmbType.BindingContext[dsDiagnosis.Tables["xDiagnosisStatus"]].Position = 0;
			this.cmbType.SelectedIndex = -1;
			this.cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;
			this.cmbClinician.SelectedIndex = -1;
			this.txtCode.Text = "";
			this.txtDescription.Text = "";
			this.txtNotes.Text = "";
			// Reset so that IsValid takes the id from the typed code unless the search dialog
			// supplies one.
			this.ixDiagnosisID = 0;
            Action = "";
		}

		/// <summary>
		/// cancel event handler checks for changes and reinitializes objects
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            if (this.EditMode)
            {
                // Initialize reloads from the server, so discarding needs no local undo.
                if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Action = "";
                    Initialize();
                }
            }
		}

		/// <summary>
		/// search diagnosis, enter codes and descriptions the appropriate fields
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void btnCode_Click(object sender, System.EventArgs e)
		{
			// Get a diagnosis code and description
			FormSearchDiagnosis f = new FormSearchDiagnosis();
			// The handler is attached before the modal dialog opens, so a chosen diagnosis fills
			// the inputs while the dialog is showing.
			f.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis);
			f.Initialize();
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(this);
		}

		/// <summary>
		/// Event handler for when a Diagnosis is set
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
		{
			// Keeps the id with the code and description so that IsValid does not replace it from
			// the typed code.
			this.ixDiagnosisID = e.ID;
			txtCode.Text = e.Code;
			txtDescription.Text = e.Description;
		}

		/// <summary>
		/// save diagnosis after validating user input
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void btnSave_Click(object sender, System.EventArgs e)
		{	
			if (this.IsValid())
			{
				DataRow dr;

				if (Action == "Add")
				{
					// A new row gets EpisodeDiagnosisID 0 and the current episode's id and is
					// added to the table before its fields are filled; the field writes are
					// completed by EndEdit.
					dr = dsDiagnosis.Tables["EpisodeDiagnosis"].NewRow();
					dr.BeginEdit();
					dr["EpisodeDiagnosisID"] = 0;
					dr["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
					dsDiagnosis.Tables["EpisodeDiagnosis"].Rows.Add(dr);
				}
				else
				{
					// Edits the row bound to the grid's current position, the same row whose
					// values btnEdit_Click loaded.
					dr = dvDiagnosis[((DataGrid)dgDiagnosis).CurrentRowIndex].Row;
					dr.BeginEdit();
				}
							
				dr["OnsetDate"] = DateTime.Parse(this.dtpBeginDate.Text);
				try
				{
					// An empty or unparsable end date fails the parse and is stored as DBNull,
					// meaning no end date.
					dr["ExacerbationDate"] = DateTime.Parse(this.dtpEndDate.Text);
				}
				catch
				{
					dr["ExacerbationDate"] = System.DBNull.Value;
				}
				try
				{
					// Any failure to read the clinician selection stores 0 instead.
					dr["ClinicianID"] = this.cmbClinician.SelectedValue;
				}
				catch
				{
					dr["ClinicianID"] = 0;
				}
				dr["xDiagnosisID"] = this.ixDiagnosisID;
				try
				{
					dr["StatusID"] = this.cmbType.SelectedValue;
				}
				catch
				{
				}
				dr["Notes"] = this.txtNotes.Text;
				// A blank or whitespace description is stored as DBNull, not as an empty string.
				if (this.txtDescription.Text.Trim().Length == 0)
				{
					dr["DiagnosisDescription"] = System.DBNull.Value;
				}
				else
				{
					dr["DiagnosisDescription"] = this.txtDescription.Text;
				}
				dr.EndEdit();

				c = new Velreto.Server.Client();
				Int32 resultDiagnosisID = iDiagnosisID;
				try
				{
					if (dsDiagnosis.HasChanges())
					{
						// Only the changed rows are sent; the server returns the saved row's id,
						// which a value above 0 marks as success.
						resultDiagnosisID = c.SetDiagnosis(dsDiagnosis.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
				}
				catch (Exception f)
				{
					//Creates and opens Error form with description of Error
					Velreto.Client.Common.frmUnityError myForm = new Velreto.Client.Common.frmUnityError();
					myForm.Initialize(f);
					myForm.ShowDialog();
				}
				// On success the reload reselects the saved row through iDiagnosisID.
				if (resultDiagnosisID > 0)
				{
					this.iDiagnosisID = resultDiagnosisID;
					this.Initialize();
				}
				else
				{
					MessageBox.Show("There was a problem saving your changes.", "Error: Diagnosis");
					// Undoes every local change to the diagnosis table so the grid shows only what
					// was last loaded.
					dsDiagnosis.Tables["EpisodeDiagnosis"].RejectChanges();
				}
			}
		}
 
		/// <summary>
		/// edit existing row
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{			
			c = new Velreto.Server.Client();
			
			// Reads the record fresh from the server by its EpisodeDiagnosisID, not from the
			// grid's copy, and uses the first row returned.
			DataRow dr = c.GetDiagnosisOne((int)dvDiagnosis[((DataGrid)dgDiagnosis).CurrentRowIndex]["EpisodeDiagnosisID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["EpisodeDiagnosis"].Rows[0];

			dtpBeginDate.Text = ((DateTime)dr["OnsetDate"]).ToString("MM/dd/yyyy");
			try
			{
				// A DBNull end date fails the cast and leaves the picker blank.
				dtpEndDate.Text = ((DateTime)dr["ExacerbationDate"]).ToString("MM/dd/yyyy");
			}
			catch
			{
				dtpEndDate.Text = "";
			}
			try
			{
				// If the stored value cannot be selected, the catch resets the binding position
				// and clears the selection.
				cmbType.SelectedValue = dr["StatusID"];
			}
			catch
			{
				cmbType.BindingContext[dsDiagnosis.Tables["xDiagnosisStatus"]].Position = 0;
				cmbType.SelectedValue = -1;
			}
			try
			{
				cmbClinician.SelectedValue = dr["ClinicianID"];
			}
			catch
			{
				cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;
				cmbClinician.SelectedValue = -1;
			}
			txtCode.Text = dr["Code"].ToString();
			txtDescription.Text = dr["DiagnosisDescription"].ToString();
			txtNotes.Text = dr["Notes"].ToString();
			// Keeps the record's current code id so that IsValid does not replace it from the
			// typed code.
			this.ixDiagnosisID = (int)dr["xDiagnosisID"];
            SetReadOnly(false);
			// Set after SetReadOnly, which does not change Action.
			Action = "Edit";

		}
 
		/// <summary>
		/// delete selected row
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if ( ((DataGrid)dgDiagnosis).CurrentRowIndex > -1 && DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected record?", "Delete Record?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				c = new Velreto.Server.Client();
                try
                {
                    // A return of 0 means the record was deleted; any other value shows the error
                    // and leaves the grid as it was.
                    if (c.DeleteDiagnosis((int)dvDiagnosis[((DataGrid)dgDiagnosis).CurrentRowIndex]["EpisodeDiagnosisID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) != 0)
                        MessageBox.Show("There was an error deleting the record.", "Error: Diagnosis");
                    else
                    {
                        // Cleared so the reload does not look for the deleted row.
                        this.iDiagnosisID = 0;
                        this.Initialize();
                    }
                }
                catch (Exception c1)
                {
                    //Creates and opens Error form with description of Error
                    Velreto.Client.Common.frmUnityError myForm = new Velreto.Client.Common.frmUnityError();
                    myForm.Initialize(c1);
                    myForm.ShowDialog();
                    // Reloads after an exception too, so the grid shows what the server now holds.
                    this.Initialize();
                }
			}
		}
		#endregion

		/// <summary>
		/// Populates the fields in the screen based on row clicked
		/// </summary>
		private void PopulateUI()
		{
			// With no current row the inputs are left as ClearUI set them.
			if (dgDiagnosis.CurrentRowIndex > -1)
			{
				//Create a new row
				DataRow dr = dvDiagnosis[((DataGrid)dgDiagnosis).CurrentRowIndex].Row;

				//Display the records in the UI
				dtpBeginDate.Text = ((DateTime)dr["OnsetDate"]).ToString("MM/dd/yyyy");
				try
				{
					dtpEndDate.Text = ((DateTime)dr["ExacerbationDate"]).ToString("MM/dd/yyyy");
				}
				catch
				{
					dtpEndDate.Text = "";
				}
				try
				{
					cmbType.SelectedValue = dr["StatusID"];
				}
				catch
				{
					cmbType.BindingContext[dsDiagnosis.Tables["xDiagnosisStatus"]].Position = 0;
					cmbType.SelectedValue = -1;
				}
				try
				{
					cmbClinician.SelectedValue = dr["ClinicianID"];
				}
				catch
				{
					cmbClinician.BindingContext[dsDiagnosis.Tables["Clinician"]].Position = 0;
					cmbClinician.SelectedValue = -1;
				}
				txtCode.Text = dr["Code"].ToString();
				txtDescription.Text = dr["DiagnosisDescription"].ToString();
				txtNotes.Text = dr["Notes"].ToString();
				// Keeps the row's code id so that a later save writes the same diagnosis unless
				// the code is changed.
				this.ixDiagnosisID = (int)dr["xDiagnosisID"];
			}
		}

		/// <summary>
		/// save current position and revert to it in case application needs to roll back to it
		/// </summary>
		/// <param name="sender">origin</param>
		/// <param name="e">event</param>
		private void dgDiagnosis_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// Ignores the event raised by the rollback move below.
			if (!bBack)
			{
				// Runs only on a real row change; moves between cells of the same row do nothing.
				if (this.dgDiagnosis.CurrentRowIndex != this.iCurrentRow)
				{
					if (this.EditMode)
					{
						if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							//Roll it back
							bBack = true;
							// Setting the binding position raises this event again, which bBack
							// makes the handler skip.
							dgDiagnosis.BindingContext[dgDiagnosis.DataSource].Position = iCurrentRow;
							bBack = false;
							// Mono's DataGrid ignores that move while it raises this event for the click (the grid
							// stays on the clicked row, which Save then writes), so the row is put back after it.
							BeginInvoke(new MethodInvoker(delegate { dgDiagnosis.CurrentRowIndex = iCurrentRow; }));
							return;
						}
					}
					//Going to new location and discard changes
					bBack = false;
					// Choosing Yes, or moving while not editing, drops any open edit; Initialize
					// is not called, so the DataSet is not reloaded.
					EditMode = false;
					// Records the new row so that a later rollback returns to it.
					this.iCurrentRow = dgDiagnosis.BindingContext[this.dgDiagnosis.DataSource].Position;

					((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Diagnosis");

					// Fills the inputs from the new row and then locks them, leaving view mode.
					PopulateUI();
                    SetReadOnly(true);

				}
			}
		}
		#endregion

		private void btnClose_Click(object sender, EventArgs e)
		{
			// The panel's list is refreshed first so it shows the changes made here before this
			// form closes.
			this.passIn.RefreshDiagnosis();
			this.Close();
		}
 
	}
}
