/*
 * Lists an episode's group attendance requirements in a read-only grid and edits one requirement
 * at a time in the fields below it. Initialize loads the requirements, sessions and insurers into
 * one DataSet from the server, binds the grid to the requirement table's default view, and
 * reselects the row whose ID is held in iValue. Add and Edit unlock the fields through
 * SetReadOnly, which also sets EditMode. Save checks the fields with IsValid, writes them into a
 * new or the current DataRow, sends the DataSet's changes to the server and calls Initialize again
 * on success. Grid row changes go through dgRequirements_OnCurrentCellChanged, which asks before
 * discarding edits and refills the fields with ClearUI and PopulateUI.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlTypes;

using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	public class PanelGroupAttendanceRequirements : CustomUserControl
	{
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.GroupBox grpRequirements;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private System.Windows.Forms.Label lblEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private System.Windows.Forms.Label lblGroupSession;
		private System.Windows.Forms.Label lblRequiredTime;
		private System.Windows.Forms.TextBox txtRequiredTime;
		private Velreto.Client.Common.DataGridViewCustom dgRequirements;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the GroupAttendanceRequirement, xGroupAttendance and Insurance tables from a
		/// single server call; each Initialize replaces it.
		/// </summary>
		private System.Data.DataSet dsReq = null;
		/// <summary>
		/// Default view of the GroupAttendanceRequirement table. The grid, every BindingContext
		/// position and every row lookup use this view, so the indexes held in this class are view
		/// indexes, not table indexes.
		/// </summary>
		private System.Data.DataView dvReq = null;
		/// <summary>
		/// A new server client is created before each server call and kept here.
		/// </summary>
		private Velreto.Server.Client c = null;
		/// <summary>
		/// While true, dgRequirements_OnCurrentCellChanged does nothing.
		/// </summary>
		private bool mblnSuspendCellChange = false;
		/// <summary>
		/// ID of the last selected or saved requirement, or 0 when there is none; Initialize
		/// reselects the row with this ID.
		/// </summary>
		private int iValue = 0;
		/// <summary>
		/// View index of the row shown in the fields. int.MinValue matches no index, so the next
		/// cell change is handled as a new row.
		/// </summary>
		private int midxCurrentRow = int.MinValue;
		/// <summary>
		/// True while the fields are unlocked. SetReadOnly sets it at its top-level call; Save and
		/// a confirmed row change also clear it.
		/// </summary>
		private bool EditMode = false;
		/// <summary>
		/// Holds Add or Edit while editing. btnSave_Click treats any value other than Add as an
		/// edit of the current row.
		/// </summary>
		private string Action = "";
        private Velreto.Client.Common.CustomComboBox cmbSession;
		private bool bInitialized = false;
		private System.Windows.Forms.RadioButton rdoWeekly;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkBillable;
		private Velreto.Client.Common.CustomComboBox cmbPayor;
		private Velreto.Client.Common.CustomComboBox cmbRequirementType;
		private System.Windows.Forms.RadioButton rdoDaily;
		/// <summary>
		/// The row the last save wrote into: either a new row or the current row of the view.
		/// </summary>
		private System.Data.DataRow drFinal = null;

		private SecurityContext sContext;
		private ClientContext cContext;

		public PanelGroupAttendanceRequirements()
		{
			InitializeComponent();
		}

       

		public bool Initialize()
		{
			// Cleared so that grid events fired while the data is rebound are ignored until setup
			// finishes.
			bInitialized = false;
			// Both contexts are read from the cache on each call. The security context supplies
			// the org unit, the key and the access checks; the client context supplies the episode
			// ID and its begin and end dates.
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			// Any access level above READ_WRITE (no access) hides the panel and returns false, so
			// callers must check the result.
			if (sContext.CheckAccess("Group Attendance Requirements", "", cContext.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			this.Visible = true;
			Cursor.Current = Cursors.WaitCursor;

			c = new Velreto.Server.Client();
		    // The episode and org unit decide what the server returns, and all three tables this
		    // panel reads must be in this DataSet.
		    dsReq = c.GetGroupAttendanceRequirements(cContext.EpisodeID, sContext.OrgUnitID, sContext.GenerateKey());
			dvReq = dsReq.Tables["GroupAttendanceRequirement"].DefaultView;

            // ClearUI selects index 0 of both bound combos, so the session and insurance tables
            // each need at least one row.
            this.cmbSession.DataSource = dsReq.Tables["xGroupAttendance"];
            this.cmbSession.DisplayMember = "FullDesc";
            this.cmbSession.ValueMember = "xGroupAttendanceID";

			this.cmbPayor.DataSource = dsReq.Tables["Insurance"];
			this.cmbPayor.DisplayMember = "InsuranceName";
			this.cmbPayor.ValueMember = "InsuranceID";

			// The requirement type is saved as this combo's index, so the item order fixes the
			// stored values and must not change.
			this.cmbRequirementType.Items.Clear();
			this.cmbRequirementType.Items.Add("Full Day");
            this.cmbRequirementType.Items.Add("Half Day");

			// Columns are built only on the first call; Initialize runs again after every save and
			// delete, and rebuilding would duplicate them.
			if(this.dgRequirements.Columns.Count == 0)
			{
				dgRequirements.RowHeadersVisible = false;
				dgRequirements.AutoGenerateColumns = false;
				// Autosizing is off while the columns are added and is switched to Fill after the
				// data is bound below.
				dgRequirements.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				DataGridViewShortDateColumn dgcBeginDate = new DataGridViewShortDateColumn();
				dgcBeginDate.DataPropertyName = "BeginDate";
				dgcBeginDate.HeaderText = "Begin Date";
				dgcBeginDate.MinimumWidth = 70;
				dgcBeginDate.FillWeight = 5;
				this.dgRequirements.AddGridColumn(dgcBeginDate);

				DataGridViewShortDateColumn dgcEndDate = new DataGridViewShortDateColumn();
				dgcEndDate.DataPropertyName = "EndDate";
				dgcEndDate.HeaderText = "End Date";
				dgcEndDate.MinimumWidth = 70;
				dgcEndDate.FillWeight = 5;
				this.dgRequirements.AddGridColumn(dgcEndDate);

				DataGridViewColumnCustom dgcGroupSession = new DataGridViewColumnCustom();
				dgcGroupSession.DataPropertyName = "FullDesc";
				dgcGroupSession.HeaderText = "Group/Session";
				dgcGroupSession.MinimumWidth = 193;
				dgcGroupSession.FillWeight = 40;
				this.dgRequirements.AddGridColumn(dgcGroupSession);

				DataGridViewColumnCustom dgcRequiredTime = new DataGridViewColumnCustom();
				dgcRequiredTime.DataPropertyName = "RequiredTime";
				dgcRequiredTime.HeaderText = "Required Time";
				dgcRequiredTime.MinimumWidth = 80;
				dgcRequiredTime.FillWeight = 5;
				this.dgRequirements.AddGridColumn(dgcRequiredTime);

                // Type, Frequency and Billable are shown from text columns of the view, while
                // PopulateUI and Save use the numeric RequirementType, Frequency, Billable and
                // PayorID columns.
                DataGridViewColumnCustom dgcType = new DataGridViewColumnCustom();
                dgcType.DataPropertyName = "TypeText";
                dgcType.HeaderText = "Type";
                dgcType.MinimumWidth = 60;
                dgcType.FillWeight = 4;
                this.dgRequirements.AddGridColumn(dgcType);

                DataGridViewColumnCustom dgcFrequency = new DataGridViewColumnCustom();
                dgcFrequency.DataPropertyName = "FrequencyText";
                dgcFrequency.HeaderText = "Frequency";
                dgcFrequency.MinimumWidth = 60;
                dgcFrequency.FillWeight = 4;
                this.dgRequirements.AddGridColumn(dgcFrequency);

				DataGridViewColumnCustom dgcBillable = new DataGridViewColumnCustom();
				dgcBillable.DataPropertyName = "BillableText";
				dgcBillable.HeaderText = "Billable";
				dgcBillable.MinimumWidth = 50;
				dgcBillable.FillWeight = 2;
				this.dgRequirements.AddGridColumn(dgcBillable);

                DataGridViewColumnCustom dgcPayor = new DataGridViewColumnCustom();
                dgcPayor.DataPropertyName = "PayorName";
				dgcPayor.HeaderText = "Payor";
                dgcPayor.MinimumWidth = 185;
				dgcPayor.FillWeight = 40;
				this.dgRequirements.AddGridColumn(dgcPayor);
			}

			// AutoGenerateColumns is off, so binding the view shows only the eight columns added
			// above.
			dgRequirements.DataSource = dvReq;

			dgRequirements.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		    dgRequirements.AutoResizeColumns();

			//Previous selection
			if(iValue != 0)
			{
				// Linear search over the view. For example, if iValue is 57 and row 3 of the view
				// has that ID, row 3 is selected; if no row matches, the selection stays where
				// binding left it.
				for (int i = 0; i < dvReq.Count; i++)
				{
					if(iValue == (int)dvReq[i]["GroupAttendanceRequirementID"])
					{
						dgRequirements.SelectGridRowByIndex(i);
						break;
					}
				}
			}

			EditMode = false;
			Action = "";

			// ClearUI runs before PopulateUI, so fields the row lacks are left blank and not
			// carried over from an earlier row.
			ClearUI();
			// Besides locking the fields, this sets EditMode to false and disables Edit and Delete
			// when the view is empty.
			SetReadOnly(this.Controls, true);
			PopulateUI();

			bInitialized = true;
			Cursor.Current = Cursors.Default;
			return true;
		}

		/// <summary>
		/// Reports whether the fields are currently unlocked for an Add or an Edit.
		/// </summary>
		public bool CheckEditMode()
		{
			return EditMode;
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgRequirements = new Velreto.Client.Common.DataGridViewCustom();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.grpRequirements = new System.Windows.Forms.GroupBox();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.chkBillable = new System.Windows.Forms.CheckBox();
			this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
			this.cmbRequirementType = new Velreto.Client.Common.CustomComboBox();
			this.rdoDaily = new System.Windows.Forms.RadioButton();
			this.rdoWeekly = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRequiredTime = new System.Windows.Forms.TextBox();
			this.lblRequiredTime = new System.Windows.Forms.Label();
			this.cmbSession = new Velreto.Client.Common.CustomComboBox();
			this.lblGroupSession = new System.Windows.Forms.Label();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgRequirements)).BeginInit();
			this.grpRequirements.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgRequirements
			// 
			this.dgRequirements.AllowUserToAddRows = false;
			this.dgRequirements.AllowUserToDeleteRows = false;
			this.dgRequirements.AllowUserToResizeRows = false;
			this.dgRequirements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgRequirements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgRequirements.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgRequirements.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgRequirements.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgRequirements.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgRequirements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgRequirements.EnableHeadersVisualStyles = false;
			this.dgRequirements.EpisodeNumber = "";
			this.dgRequirements.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgRequirements.IsKeyStrokeEnabled = false;
			this.dgRequirements.KeyStrokeSearchField = "";
			this.dgRequirements.Location = new System.Drawing.Point(8, 8);
			this.dgRequirements.MultipleEpisodes = false;
			this.dgRequirements.MultiSelect = false;
			this.dgRequirements.Name = "dgRequirements";
			this.dgRequirements.PanelName = "";
			this.dgRequirements.ReadOnly = true;
			this.dgRequirements.RowHeadersVisible = false;
			this.dgRequirements.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgRequirements.RowTemplate.Height = 18;
			this.dgRequirements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgRequirements.Size = new System.Drawing.Size(784, 338);
			this.dgRequirements.TabIndex = 0;
			this.dgRequirements.TabStop = false;
			this.dgRequirements.CurrentCellChanged += new System.EventHandler(this.dgRequirements_OnCurrentCellChanged);
			this.dgRequirements.Sorted += new System.EventHandler(this.dgRequirements_Sorted);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 352);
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
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 352);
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
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 352);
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
			// grpRequirements
			// 
			this.grpRequirements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpRequirements.Controls.Add(this.btnCancel);
			this.grpRequirements.Controls.Add(this.btnSave);
			this.grpRequirements.Controls.Add(this.chkBillable);
			this.grpRequirements.Controls.Add(this.cmbPayor);
			this.grpRequirements.Controls.Add(this.cmbRequirementType);
			this.grpRequirements.Controls.Add(this.rdoDaily);
			this.grpRequirements.Controls.Add(this.rdoWeekly);
			this.grpRequirements.Controls.Add(this.label1);
			this.grpRequirements.Controls.Add(this.txtRequiredTime);
			this.grpRequirements.Controls.Add(this.lblRequiredTime);
			this.grpRequirements.Controls.Add(this.cmbSession);
			this.grpRequirements.Controls.Add(this.lblGroupSession);
			this.grpRequirements.Controls.Add(this.dtpEndDate);
			this.grpRequirements.Controls.Add(this.lblEndDate);
			this.grpRequirements.Controls.Add(this.dtpBeginDate);
			this.grpRequirements.Controls.Add(this.lblBeginDate);
			this.grpRequirements.Controls.Add(this.label2);
			this.grpRequirements.Location = new System.Drawing.Point(8, 384);
			this.grpRequirements.Name = "grpRequirements";
			this.grpRequirements.Size = new System.Drawing.Size(784, 213);
			this.grpRequirements.TabIndex = 4;
			this.grpRequirements.TabStop = false;
			this.grpRequirements.Text = "Group Attendance Requirements";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(698, 175);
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
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(612, 175);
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
			// chkBillable
			// 
			this.chkBillable.AutoSize = true;
			this.chkBillable.Location = new System.Drawing.Point(592, 105);
			this.chkBillable.Name = "chkBillable";
			this.chkBillable.Size = new System.Drawing.Size(59, 17);
			this.chkBillable.TabIndex = 8;
			this.chkBillable.Text = "Billable";
			this.chkBillable.UseVisualStyleBackColor = true;
			// 
			// cmbPayor
			// 
			this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayor.FormattingEnabled = true;
			this.cmbPayor.Location = new System.Drawing.Point(360, 103);
			this.cmbPayor.Name = "cmbPayor";
			this.cmbPayor.Size = new System.Drawing.Size(184, 21);
			this.cmbPayor.TabIndex = 7;
			// 
			// cmbRequirementType
			// 
			this.cmbRequirementType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRequirementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRequirementType.FormattingEnabled = true;
			this.cmbRequirementType.Location = new System.Drawing.Point(184, 103);
			this.cmbRequirementType.Name = "cmbRequirementType";
			this.cmbRequirementType.Size = new System.Drawing.Size(136, 21);
			this.cmbRequirementType.TabIndex = 6;
			// 
			// rdoDaily
			// 
			this.rdoDaily.AutoSize = true;
			this.rdoDaily.Location = new System.Drawing.Point(16, 124);
			this.rdoDaily.Name = "rdoDaily";
			this.rdoDaily.Size = new System.Drawing.Size(48, 17);
			this.rdoDaily.TabIndex = 5;
			this.rdoDaily.TabStop = true;
			this.rdoDaily.Text = "Daily";
			this.rdoDaily.UseVisualStyleBackColor = true;
			// 
			// rdoWeekly
			// 
			this.rdoWeekly.AutoSize = true;
			this.rdoWeekly.Location = new System.Drawing.Point(16, 101);
			this.rdoWeekly.Name = "rdoWeekly";
			this.rdoWeekly.Size = new System.Drawing.Size(61, 17);
			this.rdoWeekly.TabIndex = 4;
			this.rdoWeekly.TabStop = true;
			this.rdoWeekly.Text = "Weekly";
			this.rdoWeekly.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(181, 87);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Requirement Type";
			// 
			// txtRequiredTime
			// 
			this.txtRequiredTime.AccessibleName = "Required Time";
			this.txtRequiredTime.Location = new System.Drawing.Point(592, 48);
			this.txtRequiredTime.MaxLength = 10;
			this.txtRequiredTime.Name = "txtRequiredTime";
			this.txtRequiredTime.Size = new System.Drawing.Size(152, 20);
			this.txtRequiredTime.TabIndex = 3;
			// 
			// lblRequiredTime
			// 
			this.lblRequiredTime.Location = new System.Drawing.Point(592, 32);
			this.lblRequiredTime.Name = "lblRequiredTime";
			this.lblRequiredTime.Size = new System.Drawing.Size(160, 16);
			this.lblRequiredTime.TabIndex = 14;
			this.lblRequiredTime.Text = "Required Time (in mins)";
			// 
			// cmbSession
			// 
			this.cmbSession.AccessibleName = "Group/Session";
			this.cmbSession.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSession.Location = new System.Drawing.Point(360, 48);
			this.cmbSession.Name = "cmbSession";
			this.cmbSession.Size = new System.Drawing.Size(184, 21);
			this.cmbSession.TabIndex = 2;
			// 
			// lblGroupSession
			// 
			this.lblGroupSession.Location = new System.Drawing.Point(360, 32);
			this.lblGroupSession.Name = "lblGroupSession";
			this.lblGroupSession.Size = new System.Drawing.Size(136, 16);
			this.lblGroupSession.TabIndex = 13;
			this.lblGroupSession.Text = "Group Type/Session";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "End Date";
			this.dtpEndDate.Location = new System.Drawing.Point(184, 48);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(136, 24);
			this.dtpEndDate.TabIndex = 1;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 32);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(104, 16);
			this.lblEndDate.TabIndex = 12;
			this.lblEndDate.Text = "End Date";
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(16, 48);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(136, 24);
			this.dtpBeginDate.TabIndex = 0;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(16, 32);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(96, 16);
			this.lblBeginDate.TabIndex = 11;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(360, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Payor";
			// 
			// PanelGroupAttendanceRequirements
			// 
			this.Controls.Add(this.grpRequirements);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgRequirements);
			this.Name = "PanelGroupAttendanceRequirements";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgRequirements)).EndInit();
			this.grpRequirements.ResumeLayout(false);
			this.grpRequirements.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Resets every field to its blank state: dates cleared, Daily checked, and each combo on
		/// its first entry, which IsValid treats as no session chosen.
		/// </summary>
		private void ClearUI()
		{
			this.dtpBeginDate.ClearDate();
			this.dtpEndDate.ClearDate();
			this.cmbSession.SelectedIndex = 0;
			this.txtRequiredTime.Text = "";
			this.rdoDaily.Checked = true;
			this.rdoWeekly.Checked = false;
			this.cmbRequirementType.SelectedIndex = 0;
			this.cmbPayor.SelectedIndex = 0;
			this.chkBillable.Checked = false;
		}

		/// <summary>
		/// Copies the current bound row into the fields. Dates, session and payor are set inside
		/// try blocks, so a value that cannot be cast or set leaves that field as ClearUI left it.
		/// </summary>
		private void PopulateUI()
		{
			// Position is -1 when the view is empty; the fields then keep whatever ClearUI set.
			int iIdx = this.dgRequirements.BindingContext[dvReq].Position;
			if(iIdx > -1)
			{
				DataRowView drv = dvReq[iIdx];

				try
				{
					// The date is written into the picker as month/day/year text.
					this.dtpBeginDate.Text = ((DateTime)drv["BeginDate"]).ToString("MM/dd/yyyy");
				}
				catch{}

				try
				{
					this.dtpEndDate.Text = ((DateTime)drv["EndDate"]).ToString("MM/dd/yyyy");
				}
				catch{}

				try
				{
                    this.cmbSession.SelectedValue = drv["xGroupAttendanceID"];
				}
				catch{}

				// A DBNull RequiredTime shows as an empty string.
				this.txtRequiredTime.Text = drv["RequiredTime"].ToString();

				// Frequency is stored as 1 for weekly and any other value for daily;
				// RequirementType is the combo index, 0 for Full Day and 1 for Half Day.
				if((int)drv["Frequency"] == 1) this.rdoWeekly.Checked = true;
				else this.rdoDaily.Checked = true;

				// Unlike the fields above, the Frequency, RequirementType and Billable reads are
				// not in try blocks, so these columns must hold integers.
				this.cmbRequirementType.SelectedIndex = (int)drv["RequirementType"];

				try
				{
					this.cmbPayor.SelectedValue = (int)drv["PayorID"];
				}
				catch{}

				// Billable is stored as 1 for checked; any other value shows as unchecked.
				this.chkBillable.Checked = ((int)drv["Billable"] == 1);
			}

			// This reset makes the next CurrentCellChanged always count as a row change, even on
			// the same index.
			midxCurrentRow = int.MinValue;
			// Every path in this class applies panel security after its SetReadOnly call, so the
			// security rules for this screen are the last to set control states.
			sContext.SetPanelSecurity(this.Controls, "Group Attendance Requirements");
		}

		/// <summary>
		/// Starts a new entry with blank, unlocked fields and no grid row selected; Save then adds
		/// a row instead of editing one.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Action = "Add";
			ClearUI();
			SetReadOnly(this.Controls, false);
			sContext.SetPanelSecurity(this.Controls, "Group Attendance Requirements");
			dgRequirements.ClearSelection();
			// After this reset, the next cell change is handled as a row change and, because
			// EditMode is now true, it asks before the new entry is dropped.
			midxCurrentRow = int.MinValue;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// The row is recorded so that declining the discard prompt in the cell-change handler
			// returns to it.
			midxCurrentRow = dgRequirements.BindingContext[dvReq].Position;
			// Position is -1 when the view is empty or has no current row.
			if(midxCurrentRow >- 1)
			{
				Action = "Edit";
				SetReadOnly(this.Controls, false);
				sContext.SetPanelSecurity(this.Controls, "Group Attendance Requirements");
			}
			else
			{
				MessageBox.Show("Please select a valid Group Requirement.");
			}
		}

		/// <summary>
		/// Deletes the current row on the server after the user confirms. A return of 0 is treated
		/// as success and reloads the panel; any other return only shows an error.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int selRow = this.dgRequirements.BindingContext[dvReq].Position;
			if(selRow > -1)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					c = new Velreto.Server.Client();
                    // The ID is read from the view, so the sorted position selRow maps to the
                    // right record.
                    if (c.DeleteGroupAttendanceRequirement((int)dvReq[selRow]["GroupAttendanceRequirementID"], sContext.GenerateKey()) == 0)
					{
						// The ID is reset because the deleted row can no longer be reselected.
						iValue = 0;
						Initialize();
					}
					else 
					{
						MessageBox.Show("There was an error deleting the item.");
					}
				}
			}
			else
			{
				MessageBox.Show("Please select a valid Group Attendance Requirement.");
			}
		}

		/// <summary>
		/// Validates the fields, writes them into a DataRow, and sends only the DataSet's changes
		/// to the server.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				// Raised so that CurrentCellChanged, fired while the row is added or edited and
				// the grid rebinds, does not prompt to discard or reload the UI partway through
				// saving. It is cleared once the save succeeds or fails.
				mblnSuspendCellChange = true;

				//Update DataSet
			    if (Action == "Add")
			    {
			        // NewRow follows the table's schema, so any column not set below gets its
			        // default value.
			        drFinal = dsReq.Tables["GroupAttendanceRequirement"].NewRow();
			        // The ID is set to 0 for a new row, and the row gets the current episode; the
			        // server call then returns the real ID.
			        drFinal["GroupAttendanceRequirementID"] = 0;
			        drFinal["EpisodeID"] = cContext.EpisodeID;
			        dsReq.Tables["GroupAttendanceRequirement"].Rows.Add(drFinal);
			    }
			    else
			    {
			        // Edit writes straight into the bound row at the current position, so the
			        // change shows in the grid before the server call returns.
			        drFinal = dvReq[this.dgRequirements.BindingContext[dvReq].Position].Row;
			    }

			    try
			    {
			        // A date the parser cannot read becomes DBNull. IsValid has already checked
			        // both dates, so this catch only matters if parsing fails here anyway.
			        drFinal["BeginDate"] = DateTime.Parse(this.dtpBeginDate.Text.Trim());
			    }
			    catch
			    {
			        drFinal["BeginDate"] = DBNull.Value;
			    }

			    try
			    {
			        drFinal["EndDate"] = DateTime.Parse(this.dtpEndDate.Text.Trim());
			    }
			    catch
			    {
			        drFinal["EndDate"] = DBNull.Value;
			    }

			    // SelectedValue is the xGroupAttendanceID value member that Initialize set.
			    drFinal["xGroupAttendanceID"] = this.cmbSession.SelectedValue;
			    // RequiredTime is in whole minutes and IsValid has already parsed it; for example,
			    // "90" is saved as 90.
			    drFinal["RequiredTime"] = Convert.ToInt32(this.txtRequiredTime.Text);

			    // Weekly is saved as 1 and Daily as 0, which is what PopulateUI reads back.
			    drFinal["Frequency"] = this.rdoWeekly.Checked ? 1 : 0;
			    drFinal["RequirementType"] = this.cmbRequirementType.SelectedIndex;

			    try
			    {
			        // If no payor is selected or the value is not an int, PayorID is saved as 0.
			        drFinal["PayorID"] = (int) this.cmbPayor.SelectedValue;
			    }
			    catch
			    {
			        drFinal["PayorID"] = 0;
			    }

			    drFinal["Billable"] = this.chkBillable.Checked ? 1 : 0;
				// Each save stamps the row with the org unit that is logged in.
				drFinal["FacilityID"] = sContext.OrgUnitID;

				//datasetchanges
				c = new Velreto.Server.Client();

				// If nothing changed in the DataSet, the last selected ID stands in for the
				// result, so a save with no changes still counts as success and reloads the panel.
				int ret = iValue;
                if (dsReq.HasChanges())
                {
                    // Only added and modified rows are sent to the server, together with a newly
                    // generated key.
                    ret = c.SetGroupAttendanceRequirement(dsReq.GetChanges(), sContext.GenerateKey());
                }

				// A positive return is taken as the saved requirement's ID; it goes into iValue so
				// that Initialize reselects that row after the reload.
				if(ret > 0)
				{
					mblnSuspendCellChange = false;

					iValue = ret;
					Action = string.Empty;
					EditMode = false;
					Initialize();
				}
				else
				{
					// RejectChanges removes an added row and undoes edits to the current row, so
					// the grid shows the loaded data again while the fields keep what the user
					// typed.
					dsReq.RejectChanges();
					mblnSuspendCellChange = false;
					MessageBox.Show("There was a problem saving your changes.", "Error: Group Attendance Requirement");
				}
			}
		}

		/// <summary>
		/// Runs every check, collects all failures into one message shown once, and returns false
		/// if any check failed.
		/// </summary>
		private bool IsValid()
		{
			bool ret = true;
			string sErr = "";

			if(this.dtpBeginDate.Text.Trim().Length == 0) 
			{
				ret = false;
				sErr += "Begin Date Required\n";
			}
			else if(!this.dtpBeginDate.CheckValidDate()) 
			{
				ret = false;
				sErr += "Invalid Begin Date\n";
			}

			if(this.dtpEndDate.Text.Trim().Length == 0)
			{
				ret = false;
				sErr += "End Date Required\n";
			}
			else if(!this.dtpEndDate.CheckValidDate())  
			{
				ret = false;
				sErr += "Invalid End Date\n";
			}

			// The episode range checks run only when both dates are present and valid, because
			// they parse the picker text. For example, an episode beginning on day 10 rejects a
			// Begin Date of day 9.
			if(ret)
			{
			    // The Begin Date is compared by date only, and its upper bound applies only when
			    // the episode has an end date.
			    if (DateTime.Parse(this.dtpBeginDate.Text).Date < cContext.EpisodeBegin.Value.Date ||
			        (!cContext.EpisodeEnd.IsNull && DateTime.Parse(this.dtpBeginDate.Text).Date > cContext.EpisodeEnd.Value.Date))
			    {
			        ret = false;
			        sErr += "Begin Date must fall within the current episode\n";
			    }

			    // The End Date is compared with its time of day, through the SqlDateTime
			    // operators; when EpisodeEnd is null the comparison is null, so an open episode
			    // puts no upper bound on the End Date.
			    if (DateTime.Parse(this.dtpEndDate.Text) < cContext.EpisodeBegin ||
			        DateTime.Parse(this.dtpEndDate.Text) > cContext.EpisodeEnd)
			    {
			        ret = false;
			        sErr += "End Date must fall within the current episode\n";
			    }
			}

			// Index 0 is treated as "no selection"; ClearUI resets the combo to that entry.
			if(this.cmbSession.SelectedIndex <= 0 || this.cmbSession.SelectedValue == null)
			{
				ret = false;
				sErr += "Group/Session Required\n";
			}

			// Required Time must be text that Convert.ToInt32 accepts; "1.5" fails, and so does
			// "9999999999", which fits the box's 10-character limit but overflows Int32.
			if(this.txtRequiredTime.Text.Trim().Length == 0)
			{
				ret = false;
				sErr += "Required Time Required\n";
			}
			else
			{
				try
				{
					Convert.ToInt32(this.txtRequiredTime.Text.Trim());
				}
				catch
				{
					ret = false;
					sErr += "Invalid Required Time\n";
				}
			}

			if(!ret)
			{
				MessageBox.Show(sErr, "Error: Group Attendance Requirement");
			}
			return ret;
		}

		/// <summary>
		/// Asks only when EditMode is set. It then relocks the fields and refills them from the
		/// current row; an unsaved Add leaves no row behind, because rows are only added on Save.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(EditMode)
			{
				if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			// The position is read before PopulateUI, which resets midxCurrentRow, so the same row
			// can be reselected afterwards.
			int selRow = this.dgRequirements.BindingContext[dvReq].Position;

			SetReadOnly(this.Controls, true);
			PopulateUI();

			// Restores the highlight to the row whose values PopulateUI has just shown.
			this.dgRequirements.SelectGridRowByIndex(selRow);
		}

		/// <summary>
		/// Walks the control tree recursively, locking or unlocking each editable control according
		/// to its type. A control of any other type keeps its state, but its children are still
		/// visited.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bIsReadOnly)
		{
			foreach(Control ctr in coll)
			{
				// Locked text boxes also lose their tab stop, so Tab skips them.
				if (ctr is TextBox)
				{
					((TextBox)ctr).ReadOnly = bIsReadOnly;
					((TextBox)ctr).TabStop = !bIsReadOnly;
				}
				else if(ctr is CustomComboBox || ctr is RadioButton || ctr is CheckBox)
				{
					ctr.Enabled = !bIsReadOnly;
				}
				else if(ctr is DateTimePickerCustom)
				{
					((DateTimePickerCustom)ctr).SetReadOnly(bIsReadOnly);
					ctr.TabStop = !bIsReadOnly;
				}
				else if(ctr is Button)
				{
					// Save and Cancel are enabled only while editing; every other button works the
					// opposite way.
					if(((Button)ctr).Name == "btnSave" || ((Button)ctr).Name == "btnCancel")
					{
						ctr.Enabled = !bIsReadOnly;
					}
					else 
					{
						ctr.Enabled = bIsReadOnly;
					}
				}
				else if(ctr is CheckBoxList)
				{
					((CheckBoxList)ctr).EnableInside = !bIsReadOnly;
					((CheckBoxList)ctr).TabStop = !bIsReadOnly;
				}

				// This recursion is how the fields, Save and Cancel inside grpRequirements are
				// reached.
				if(ctr.Controls.Count > 0)
				{
					SetReadOnly(ctr.Controls, bIsReadOnly);
				}
			}
			//If highest level controls, make sure Edit is disabled when there are no records in the list
			if(coll.Owner is PanelGroupAttendanceRequirements)
			{
				// This uses &= so that Edit can only be turned off here, never turned on; Delete
				// follows Edit.
				this.btnEdit.Enabled &= (this.dgRequirements.BindingContext[dvReq].Position >= 0);
				this.btnDelete.Enabled = this.btnEdit.Enabled;

				// EditMode is set only at the top-level call, so recursion into child collections
				// does not flip it.
				EditMode = !bIsReadOnly;
			}
		}

		/// <summary>
		/// After a sort, the current row is reselected at its new index so the highlight stays on
		/// the same record.
		/// </summary>
		private void dgRequirements_Sorted(object sender, EventArgs e)
		{
			if(this.dgRequirements.CurrentRow != null)
			{
				dgRequirements.SelectGridRowByIndex(this.dgRequirements.CurrentRow.Index);
			}
		}

		/// <summary>
		/// Handles the user moving to another row: asks first if edits are open, then shows the new
		/// row's values locked.
		/// </summary>
		private void dgRequirements_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// Position is read from the same BindingContext/DataView pair as everywhere else, so
			// the indexes match dvReq even after a sort.
			int iIdx = this.dgRequirements.BindingContext[dvReq].Position;
			// This skips the event during load (bInitialized false), during programmatic
			// reselection (mblnSuspendCellChange) and when the row has not actually changed.
			if(!mblnSuspendCellChange && bInitialized && iIdx != midxCurrentRow)
			{
				if(EditMode)
				{
					if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						// When the user keeps their edits, the previous row is reselected with the
						// handler suppressed, so that reselection does not prompt again.
						mblnSuspendCellChange = true;
						dgRequirements.SelectGridRowByIndex(midxCurrentRow);
						mblnSuspendCellChange = false;
						return;
					}
					EditMode = false;
				}

				midxCurrentRow = this.dgRequirements.BindingContext[dvReq].Position;
				// The ID is remembered so that a later Initialize can restore this selection.
				iValue = (int)dvReq[midxCurrentRow]["GroupAttendanceRequirementID"];

				// The fields are refilled and then locked, and locking also sets EditMode to false
				// again.
				ClearUI();
				PopulateUI();
				SetReadOnly(this.Controls, true);
				sContext.SetPanelSecurity(this.Controls, "Group Attendance Requirements");
			}
		}
	}
}
