/*
 * Shows the current facility's group attendance requirements in a grid, with a form below it for
 * adding, editing or deleting one. Initialize checks access, loads a DataSet from the server,
 * binds the grid and the session and payor combos, reselects the row whose ID is in iValue, fills
 * the form and locks it. Add and Edit unlock the form through SetReadOnly, which also sets
 * editmode and the Action that Save reads. Save validates the input, writes it into a new or the
 * current row, sends only the changed rows and calls Initialize again on success. Moving to
 * another row or pressing Cancel asks before discarding changes while editmode is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Admin 
{
	/// <summary>
	/// Initialize must be called before the buttons or the grid are used, because ds and the combo
	/// data sources are set only there.
	/// </summary>
	public class PanelGroupAttendanceRequirements : Velreto.Client.Common.CustomUserControl 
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
		private Velreto.Client.Common.DataGridCustom dgRequirements;
		private System.ComponentModel.Container components = null;
		private System.Data.DataSet ds;
		private Velreto.Server.Client c;
		/// <summary>
		/// Set while the change handler moves the grid back to its earlier row, so the event that
		/// move raises is ignored.
		/// </summary>
		private bool bBack = false;
		/// <summary>
		/// ID of the requirement to reselect after a reload, where 0 means none.
		/// </summary>
		private int iValue = 0;
		/// <summary>
		/// Grid row last accepted by the user, restored when they decline to discard edits.
		/// </summary>
		private int iIndex = 0;
		private bool editmode = false;
		private Velreto.Client.Common.CustomComboBox cmbSession;
		/// <summary>
		/// Stays false while Initialize rebinds the grid, so the CurrentCellChanged events raised
		/// by the rebinding do not run the change handler.
		/// </summary>
		private bool bInitialized = false;
		private System.Windows.Forms.RadioButton rdoWeekly;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkBillable;
		private Velreto.Client.Common.CustomComboBox cmbPayor;
		private Velreto.Client.Common.CustomComboBox cmbRequirementType;
		private System.Windows.Forms.RadioButton rdoDaily;
		private DataRow drFinal = null;
		/// <summary>
		/// Holds "Add" or "Edit" as set by the buttons, which tells btnSave_Click whether to append
		/// a row or update the current one.
		/// </summary>
		private string Action = "";

		public PanelGroupAttendanceRequirements()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs on first display and again after every save, delete and cancel. It returns false
		/// and hides the panel when access is refused.
		/// </summary>
		public bool Initialize()
		{
			bInitialized = false;

			Velreto.Client.SecurityContext scontext = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
			int iSecurityLevel = scontext.CheckAccess("Facility Group Attendance Requirements", "", 0, true);
			// Access levels numerically greater than READ_WRITE hide the panel. It is shown
			// otherwise.
			if( iSecurityLevel > (int)AccessLevel.READ_WRITE )
			{
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
			}

			c = new Velreto.Server.Client();
			// The result holds the requirement table and the xGroupAttendance and Insurance lookup
			// tables that are bound below.
			ds = c.GetGroupAttendanceRequirements(0, scontext.OrgUnitID, scontext.GenerateKey());

			// The style is built only once, so later calls to Initialize do not add it a second
			// time.
			if (dgRequirements.TableStyles.Count == 0)
			{
				DataGridTableStyle tsRequirements = new DataGridTableStyle();
				// This must match the DataTable name bound to the grid, or the columns below are
				// not applied.
				tsRequirements.MappingName = "GroupAttendanceRequirement";
				tsRequirements.RowHeadersVisible = false;
				tsRequirements.AllowSorting = false;
				
				DataGridTextBoxColumnCustom textCol = new DataGridTextBoxColumnCustom();
				textCol.MappingName = "BeginDate";
				textCol.HeaderText = "Begin Date";
				textCol.Format = "MM/dd/yyyy";
				textCol.Width = 70;
				textCol.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol);

				DataGridTextBoxColumnCustom textCol2 = new DataGridTextBoxColumnCustom();
				textCol2.MappingName = "EndDate";
				textCol2.HeaderText = "End Date";
				textCol2.Format = "MM/dd/yyyy";
				textCol2.Width = 70;
				textCol2.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol2);

				DataGridTextBoxColumnCustom textCol3 = new DataGridTextBoxColumnCustom();
				textCol3.MappingName = "FullDesc";
				textCol3.HeaderText = "Group/Session";
				textCol3.Width = 193;
				textCol3.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol3);

				DataGridTextBoxColumnCustom textCol4 = new DataGridTextBoxColumnCustom();
				textCol4.MappingName = "RequiredTime";
				textCol4.HeaderText = "Required Time";
				textCol4.Width = 80;
				textCol4.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol4);

				DataGridTextBoxColumnCustom textCol5 = new DataGridTextBoxColumnCustom();
				textCol5.MappingName = "TypeText";
				textCol5.HeaderText = "Type";
				textCol5.Width = 60;
				textCol5.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol5);

				DataGridTextBoxColumnCustom textCol6 = new DataGridTextBoxColumnCustom();
				textCol6.MappingName = "FrequencyText";
				textCol6.HeaderText = "Frequency";
				textCol6.Width = 60;
				textCol6.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol6);

				DataGridTextBoxColumnCustom textCol7 = new DataGridTextBoxColumnCustom();
				textCol7.MappingName = "BillableText";
				textCol7.HeaderText = "Billable";
				textCol7.Width = 50;
				textCol7.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol7);

				DataGridTextBoxColumnCustom textCol8 = new DataGridTextBoxColumnCustom();
				textCol8.MappingName = "PayorName";
				textCol8.HeaderText = "Payor";
				textCol8.Width = 185;
				textCol8.NullText = "";
				tsRequirements.GridColumnStyles.Add(textCol8);

				dgRequirements.TableStyles.Add(tsRequirements);
			}

			dgRequirements.DataSource = ds.Tables["GroupAttendanceRequirement"];
			cmbSession.DataSource = ds.Tables["xGroupAttendance"];
			cmbSession.DisplayMember = "FullDesc";
			cmbSession.ValueMember = "xGroupAttendanceID";

			cmbPayor.DataSource = ds.Tables["Insurance"];
			cmbPayor.DisplayMember = "InsuranceName";
			cmbPayor.ValueMember = "InsuranceID";

			cmbRequirementType.Items.Clear();
			cmbRequirementType.Items.Add("Full Day");
			cmbRequirementType.Items.Add("Half Day");

			//put the requirement's datagrid line into position if iValue is set.
			if( iValue != 0 )
			{
				// Linear search for iValue. If no row matches, the grid keeps the row that binding
				// gave it.
				for( int i=0; i<ds.Tables["GroupAttendanceRequirement"].Rows.Count; i++ )
				{
					if( iValue == (int)ds.Tables["GroupAttendanceRequirement"].Rows[i]["GroupAttendanceRequirementID"] )
					{
						dgRequirements.CurrentRowIndex = i;
						break;
					}
				}
			}

			// Stored after positioning so that a declined discard returns to this row.
			iIndex = dgRequirements.CurrentRowIndex;
			editmode = false;
			Action = "";

			// The form is cleared first, so it stays blank when no row is selected
			// (CurrentRowIndex -1).
			ClearUI();
			PopulateUI();	
			SetReadOnly(this.Controls, true);

			// Runs after SetReadOnly, so its settings are applied last.
			scontext.SetPanelSecurity(this.Controls, "Facility Group Attendance Requirements");
			bInitialized = true;

			return true;
		}

		/// <summary>
		/// Lets the host ask whether the form is unlocked and may hold unsaved edits.
		/// </summary>
		public bool CheckEditMode()
		{
			return editmode;
		}

		protected override void Dispose( bool disposing )
		{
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
			this.dgRequirements = new Velreto.Client.Common.DataGridCustom();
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
			this.dgRequirements.AllowSorting = false;
			this.dgRequirements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgRequirements.BackColor = System.Drawing.Color.White;
			this.dgRequirements.BackgroundColor = System.Drawing.Color.White;
			this.dgRequirements.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgRequirements.CaptionVisible = false;
			this.dgRequirements.DataMember = "";
			this.dgRequirements.EpisodeNumber = "";
			this.dgRequirements.FlatMode = true;
			this.dgRequirements.ForeColor = System.Drawing.Color.Black;
			this.dgRequirements.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRequirements.Location = new System.Drawing.Point(8, 8);
			this.dgRequirements.MultipleEpisodes = false;
			this.dgRequirements.MultiSelect = false;
			this.dgRequirements.Name = "dgRequirements";
			this.dgRequirements.PanelName = null;
			this.dgRequirements.ParentRowsVisible = false;
			this.dgRequirements.ReadOnly = true;
			this.dgRequirements.RowHeadersVisible = false;
			this.dgRequirements.SelectionBackColor = System.Drawing.Color.White;
			this.dgRequirements.SelectionForeColor = System.Drawing.Color.Black;
			this.dgRequirements.Size = new System.Drawing.Size(784, 327);
			this.dgRequirements.TabIndex = 0;
			this.dgRequirements.TabStop = false;
			this.dgRequirements.CurrentCellChanged += new System.EventHandler(this.dgRequirements_OnCurrentCellChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 341);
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
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 341);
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
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 341);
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
			this.grpRequirements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			this.grpRequirements.Location = new System.Drawing.Point(8, 389);
			this.grpRequirements.Name = "grpRequirements";
			this.grpRequirements.Size = new System.Drawing.Size(784, 208);
			this.grpRequirements.TabIndex = 4;
			this.grpRequirements.TabStop = false;
			this.grpRequirements.Text = "Group Attendance Requirements";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(698, 170);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 6;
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
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(612, 170);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 5;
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
			this.chkBillable.TabIndex = 13;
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
			this.cmbPayor.TabIndex = 12;
			// 
			// cmbRequirementType
			// 
			this.cmbRequirementType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRequirementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRequirementType.FormattingEnabled = true;
			this.cmbRequirementType.Location = new System.Drawing.Point(184, 103);
			this.cmbRequirementType.Name = "cmbRequirementType";
			this.cmbRequirementType.Size = new System.Drawing.Size(136, 21);
			this.cmbRequirementType.TabIndex = 11;
			// 
			// rdoDaily
			// 
			this.rdoDaily.AutoSize = true;
			this.rdoDaily.Location = new System.Drawing.Point(16, 124);
			this.rdoDaily.Name = "rdoDaily";
			this.rdoDaily.Size = new System.Drawing.Size(48, 17);
			this.rdoDaily.TabIndex = 10;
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
			this.rdoWeekly.TabIndex = 9;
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
			this.label1.TabIndex = 8;
			this.label1.Text = "Requirement Type";
			// 
			// txtRequiredTime
			// 
			this.txtRequiredTime.AccessibleName = "Required Time";
			this.txtRequiredTime.Location = new System.Drawing.Point(592, 48);
			this.txtRequiredTime.MaxLength = 10;
			this.txtRequiredTime.Name = "txtRequiredTime";
			this.txtRequiredTime.Size = new System.Drawing.Size(152, 20);
			this.txtRequiredTime.TabIndex = 7;
			// 
			// lblRequiredTime
			// 
			this.lblRequiredTime.Location = new System.Drawing.Point(592, 32);
			this.lblRequiredTime.Name = "lblRequiredTime";
			this.lblRequiredTime.Size = new System.Drawing.Size(160, 16);
			this.lblRequiredTime.TabIndex = 6;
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
			this.cmbSession.TabIndex = 5;
			// 
			// lblGroupSession
			// 
			this.lblGroupSession.Location = new System.Drawing.Point(360, 32);
			this.lblGroupSession.Name = "lblGroupSession";
			this.lblGroupSession.Size = new System.Drawing.Size(136, 16);
			this.lblGroupSession.TabIndex = 4;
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
			this.dtpEndDate.TabIndex = 3;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 32);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(104, 16);
			this.lblEndDate.TabIndex = 2;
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
			this.dtpBeginDate.TabIndex = 1;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(16, 32);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(96, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(360, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 14;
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

		#region DataGrid, Buttons, & Funcs
		/// <summary>
		/// Resets every field to its default. Setting SelectedIndex to 0 assumes each combo has at
		/// least one item.
		/// </summary>
		private void ClearUI()
		{
			dtpBeginDate.ClearDate();
			dtpEndDate.ClearDate();
			cmbSession.SelectedIndex = 0;
			txtRequiredTime.Text = "";
			rdoDaily.Checked = true;
			rdoWeekly.Checked = false;
			cmbRequirementType.SelectedIndex = 0;
			cmbPayor.SelectedIndex = 0;
			chkBillable.Checked = false;
		}

		/// <summary>
		/// Copies the selected grid row into the form. Each empty try/catch leaves that field as
		/// ClearUI set it when the value is DBNull or does not match, because casting DBNull to
		/// DateTime throws.
		/// </summary>
		private void PopulateUI()
		{
			if( dgRequirements.CurrentRowIndex > -1 )
			{
				DataRow dr = ((DataTable)dgRequirements.DataSource).Rows[dgRequirements.CurrentRowIndex];
				try
				{
					dtpBeginDate.Text = ((DateTime)dr["BeginDate"]).ToString("MM/dd/yyyy");
				}
				catch
				{
				}
				try
				{
					dtpEndDate.Text = ((DateTime)dr["EndDate"]).ToString("MM/dd/yyyy");
				}
				catch
				{
				}

				try
				{
					cmbSession.SelectedValue = dr["xGroupAttendanceID"];
				}
				catch
				{
				}

				txtRequiredTime.Text = dr["RequiredTime"].ToString();

				// A Frequency of 1 means weekly and any other value means daily, matching the 1/0
				// that btnSave_Click writes.
				if( (int)dr["Frequency"] == 1 )
				{
					rdoWeekly.Checked = true;
				}
				else
				{
					rdoDaily.Checked = true;
				}

				// RequirementType is stored as the item index: 0 is "Full Day" and 1 is "Half
				// Day".
				cmbRequirementType.SelectedIndex = (int)dr["RequirementType"];

				try
				{
					cmbPayor.SelectedValue = (int)dr["PayorID"];
				}
				catch
				{
				}

				chkBillable.Checked = (((int)dr["Billable"] == 1) ? true : false );
			}
		}

		/// <summary>
		/// Leaves the grid selection as it is. Save then appends a new row because Action is "Add".
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Action = "Add";
			ClearUI();
			// Unlocking also enables Save and Cancel and disables Add, Edit and Delete.
			SetReadOnly(this.Controls, false);
		}

		/// <summary>
		/// Keeps the values PopulateUI loaded, so the user edits the selected row in place.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if( this.dgRequirements.CurrentRowIndex > -1 )
			{
				Action = "Edit";
				SetReadOnly(this.Controls, false);
			}
			else
			{
				MessageBox.Show("Please select a valid Group Requirement.");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if( this.dgRequirements.CurrentRowIndex > -1)
			{
				if( DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) )
				{
					c = new Velreto.Server.Client();
					// A return of 0 counts as success. iValue is cleared because the deleted ID
					// can no longer be reselected.
					if( c.DeleteGroupAttendanceRequirement((int)((DataTable)this.dgRequirements.DataSource).Rows[this.dgRequirements.CurrentRowIndex]["GroupAttendanceRequirementID"], ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0 )
					{
						iValue = 0;
						this.Initialize();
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
		#endregion

		#region Save & Cancel
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if( IsValid() )
			{
				if( "Add" == Action )
				{
					// ID 0 and EpisodeID 0 fill the new row until the server assigns values.
					// Adding the row marks it Added, so GetChanges includes it.
					drFinal = ds.Tables["GroupAttendanceRequirement"].NewRow();
					drFinal["GroupAttendanceRequirementID"] = 0;
					drFinal["EpisodeID"] = 0;
					ds.Tables["GroupAttendanceRequirement"].Rows.Add(drFinal);
				}
				else
				{
					// In Edit mode the bound row itself is changed, which marks it Modified.
					drFinal = ((DataTable)this.dgRequirements.DataSource).Rows[this.dgRequirements.CurrentRowIndex];
				}

				try
				{
					// IsValid has already checked the date text. The catch stores DBNull if
					// parsing still fails.
					drFinal["BeginDate"] = DateTime.Parse( dtpBeginDate.Text.Trim() );
				}
				catch
				{
					drFinal["BeginDate"] = DBNull.Value;
				}
				try
				{
					drFinal["EndDate"] = DateTime.Parse( dtpEndDate.Text.Trim() );
				}
				catch
				{
					drFinal["EndDate"] = DBNull.Value;
				}
				drFinal["xGroupAttendanceID"] = cmbSession.SelectedValue;
				// IsValid has already confirmed this text converts to an integer.
				drFinal["RequiredTime"] = Convert.ToInt32(txtRequiredTime.Text);
				drFinal["Frequency"] = ( rdoWeekly.Checked == true ? 1 : 0 );
				drFinal["RequirementType"] = cmbRequirementType.SelectedIndex;
				try
				{
					// PayorID becomes 0 when the selected value is missing or cannot be cast to
					// int.
					drFinal["PayorID"] = (int)cmbPayor.SelectedValue;
				}
				catch
				{
					drFinal["PayorID"] = 0;
				}
				drFinal["Billable"] = ( chkBillable.Checked == true ? 1 : 0 );
				drFinal["FacilityID"] = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				CommonFunctions.TZProcessDataSet(this.ds, "server", "server");
				c = new Velreto.Server.Client();
				// Defaults to iValue, so a Save with no changes counts as success when a row was
				// selected. For example, with iValue 42 and nothing changed, iRetVal is 42 and the
				// panel reloads.
				int iRetVal = iValue;
				if( ds.HasChanges() )
				{
					// Only the added or modified rows are sent.
					iRetVal = c.SetGroupAttendanceRequirement( ds.GetChanges(), ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );
				}
				// The server result is treated as the saved record's ID; zero or negative means
				// failure. On failure an edited row stays in ds until the next Initialize, and a
				// new row from an Add is removed so a retry does not send it twice.
				if( iRetVal > 0 )
				{
					iValue = iRetVal;
					this.Initialize();
				}
				else
				{
					if( "Add" == Action )
					{
						ds.Tables["GroupAttendanceRequirement"].Rows.Remove(drFinal);
					}
					MessageBox.Show("There was a problem saving your changes.", "Error: Group Attendance Requirement"); 
				}
			}
		}

		/// <summary>
		/// Collects every failure into one message before showing it. For example, a blank begin
		/// date plus session index 0 gives "Begin Date Required\nGroup/Session Required\n" and
		/// returns false. Type, payor and billable are not checked.
		/// </summary>
		private bool IsValid()
		{
			//Show error message saying why the form couldn't be saved.
			bool bRetVal = true;
			string sErrorMessage = "";

			//BeginDate (DateTime)
			if( dtpBeginDate.Text.Trim().Length == 0 )
			{
				bRetVal = false;
				sErrorMessage += "Begin Date Required\n";
			}
			else
			{
				if( dtpBeginDate.CheckValidDate() == false )
				{
					bRetVal = false;
					sErrorMessage += "Invalid Begin Date\n";
				}
			}

			//EndDate (DateTime)
			if( dtpEndDate.Text.Trim().Length == 0 )
			{
				bRetVal = false;
				sErrorMessage += "End Date Required\n";
			}
			else
			{
				if( dtpEndDate.CheckValidDate() == false )
				{
					bRetVal = false;
					sErrorMessage += "Invalid End Date\n";
				}
			}

			//GroupSession
			if( cmbSession.SelectedIndex == 0 )
			{
				// Index 0, which ClearUI selects, is rejected, so the user must choose a later
				// entry.
				bRetVal = false;
				sErrorMessage += "Group/Session Required\n";
			}

			//RequiredTime (int)
			if( txtRequiredTime.Text.Trim().Length == 0 )
			{
				bRetVal = false;
				sErrorMessage += "Required Time Required\n";
			}
			else
			{
				try
				{
					// Only the parse result matters here. The value is converted again in
					// btnSave_Click.
					Convert.ToInt32(txtRequiredTime.Text.Trim());
				}
				catch
				{
					bRetVal = false;
					sErrorMessage += "Invalid Required Time\n";
				}
			}

			if( bRetVal == false )
			{
				MessageBox.Show(sErrorMessage, "Error: Group Attendance Requirement"); 
			}

			return bRetVal;
		}

		/// <summary>
		/// Asks for confirmation only while editing. Otherwise, or after Yes, Initialize reloads
		/// the data, reselects the iValue row and locks the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if( editmode && (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) )
			{
				return;
			}
			else
			{
				this.Initialize();
			}
		}
		#endregion

		#region Misc Funcs
		/// <summary>
		/// Walks the given controls recursively, so the fields inside grpRequirements are covered
		/// too. Read-only mode locks the inputs and enables Add, Edit and Delete, and edit mode
		/// does the reverse.
		/// </summary>
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
		{
			foreach(Control c in coll)
			{
				if( c is TextBox )
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				if( c is Velreto.Client.Common.CustomComboBox )
				{
					((Velreto.Client.Common.CustomComboBox)c).Enabled = !bFlag;
				}
				if( c is Velreto.Client.Common.DateTimePickerCustom )
				{
					((Velreto.Client.Common.DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				if( c is RadioButton )
				{
					((RadioButton)c).Enabled = !bFlag;
				}
				// RadioButton and CheckBox derive from ButtonBase, not Button, so the Button
				// branch below never matches them.
				if( c is CheckBox )
				{
					((CheckBox)c).Enabled = !bFlag;
				}
				//Buttons need exception of never being read only.(save or cancel)
				if( c is Button )
				{
					// Save and Cancel work only while editing. Every other Button gets the
					// opposite state.
					if( ((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel" )
					{
						c.Enabled = !bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
				if( c is Velreto.Client.Common.CheckBoxList )
				{
					((CheckBoxList)c).EnableInside = !bFlag;
					((Velreto.Client.Common.CheckBoxList)c).TabStop = !bFlag;
				}
				SetReadOnly(c.Controls, bFlag);
				// Checked on every pass, so Edit and Delete stay disabled whenever no grid row is
				// selected.
				if( this.dgRequirements.CurrentRowIndex < 0 )
				{
					this.btnEdit.Enabled = false;
					this.btnDelete.Enabled = false;
				}
			}
			// editmode always ends up as the opposite of bFlag.
			editmode = !bFlag;
		}
		#endregion

		#region Datagrid Behavior
		/// <summary>
		/// Runs only after Initialize has finished and while no move back is under way.
		/// </summary>
		private void dgRequirements_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			if( !bBack && 
				this.bInitialized == true )
			{
				if( editmode && 
					(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) )
				{
					bBack = true;
					// Moving the binding position raises this event again, which the bBack guard
					// turns into a no-op.
					this.dgRequirements.BindingContext[dgRequirements.DataSource].Position = iIndex;
					bBack = false;
					return;
				}
				editmode = false;
				iIndex = dgRequirements.CurrentRowIndex;
				// Records the selected ID so a later Initialize reselects the same row.
				iValue = (int)((DataTable)this.dgRequirements.DataSource).Rows[iIndex]["GroupAttendanceRequirementID"];
				ClearUI();
				PopulateUI();
				this.SetReadOnly(this.Controls, true);
			}
		}
		#endregion
	}
}
