/*
 * Edits the monthly income rows of the "XREFNAMIInsuranceSpan" table inside the DataSet owned by
 * the PanelResidentInsuranceA passed in, showing them in a read-only grid bound to that table's
 * default view. Add and Edit put the form into edit mode through EnableUI. Save runs IsValid,
 * writes the fields into a new or existing row and rebinds through Initialize. After a save,
 * delete, confirmed cancel or close, the form totals the rows in effect today and hands that total
 * to the panel through SetFinalAmount. The handlers share EditID, EditMode and the dtBegin/dtEnd
 * pair, which IsValid fills and btnSave_Click reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Census;
using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Dialog for maintaining the monthly income entries of an insurance span.
	/// </summary>
	public class FormNAMIInsEdit : System.Windows.Forms.Form
	{
		private Velreto.Server.Client c = new Velreto.Server.Client();
		private Velreto.Client.Common.VelretoButton btnAdd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private PanelResidentInsuranceA passIn;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.Label Description;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.TextBox txtAmount;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Data.DataSet dsNAMI;
		private System.Data.DataView dvNAMI;
		/// <summary>
		/// Running total that is reset to zero before each recompute and then passed to the panel.
		/// </summary>
		private Decimal FinalAmount = Decimal.Zero;

		private Velreto.Client.Common.VelretoButton btnClose;
		private Velreto.Client.Common.DataGridCustom dgNAMI;
		private System.Windows.Forms.GroupBox grpNamiEdit;
		/// <summary>
		/// ID of the row being edited; 0 makes btnSave_Click create and add a new row instead of
		/// updating one.
		/// </summary>
		private int EditID = 0;
		/// <summary>
		/// Mirrors the last argument to EnableUI; dgNAMI_CurrentCellChanged reads it to decide
		/// whether moving to another row needs confirmation.
		/// </summary>
		private bool EditMode = false;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		/// <summary>
		/// Read once in the constructor: 0 hides the date pickers, and 1 adds the date grid columns
		/// and the date checks in IsValid.
		/// </summary>
		private int UseNAMIEffectiveDates = 0;
		/// <summary>
		/// Filled by IsValid; MinValue stands for no date, and btnSave_Click writes that as DBNull.
		/// </summary>
		private DateTime dtBegin = DateTime.MinValue;
		private DateTime dtEnd = DateTime.MinValue;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private System.Windows.Forms.Label lblEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.ComponentModel.Container components = null;

		public FormNAMIInsEdit(PanelResidentInsuranceA passIn)
		{
			InitializeComponent();
			this.Text = "Add Monthly Income";
			this.passIn = passIn;
			dsNAMI = passIn.dsNAMI;
			// New rows get their ID from an auto-increment column seeded just past the largest
			// existing ID, so they do not collide with rows loaded from the server.
			dsNAMI.Tables["XREFNAMIInsuranceSpan"].Columns["XREFNAMIInsuranceSpanID"].AutoIncrement = true;
			var iMaxNAMIInsuranceSpanID = 0;
			// Assumes the flag table holds at least one row; an empty table throws here.
			UseNAMIEffectiveDates = Convert.ToInt32(dsNAMI.Tables["UseNAMIEffectiveDates"].Rows[0]["UseNAMIEffectiveDates"]);
			foreach (DataRow dr in dsNAMI.Tables["XREFNAMIInsuranceSpan"].Rows)
			{
				// Deleted rows are skipped because reading a current value from a deleted DataRow
				// throws.
				if (dr.RowState != DataRowState.Deleted)
				{
					if ((int)dr["XREFNAMIInsuranceSpanID"] > iMaxNAMIInsuranceSpanID) iMaxNAMIInsuranceSpanID = (int)dr["XREFNAMIInsuranceSpanID"];
				}
			}
			// For example, live IDs 4 and 9 give a seed of 10, so the next added row gets ID 10.
			this.dsNAMI.Tables["XREFNAMIInsuranceSpan"].Columns["XREFNAMIInsuranceSpanID"].AutoIncrementSeed = iMaxNAMIInsuranceSpanID + 1;
			this.dsNAMI.Tables["XREFNAMIInsuranceSpan"].Columns["XREFNAMIInsuranceSpanID"].AutoIncrementStep = 1;
			if (UseNAMIEffectiveDates == 0)
			{
				dtpBeginDate.Visible = lblBeginDate.Visible = dtpEndDate.Visible = lblEndDate.Visible = false;
				// The narrower size leaves no room for the hidden date pickers; the wider size
				// below fits them.
				this.Size = new Size(392, 371);
			}
			else
			{
				dtpBeginDate.Visible = lblBeginDate.Visible = dtpEndDate.Visible = lblEndDate.Visible = true;
				this.Size = new Size(547, 371);
			}
			// Runs last because SetUpDataGrid reads UseNAMIEffectiveDates, which is set above.
			Initialize();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing ) {
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// true turns on the input fields, Save and Cancel and turns off Add, Edit, Delete and
		/// Close; false does the reverse. It reads dvNAMI, so SetUpDataGrid must have run first.
		/// </summary>
		public void EnableUI(bool pEnable)
		{
			EditMode = pEnable;
			cmbType.Enabled = pEnable;
			this.txtDesc.ReadOnly = !pEnable;
			this.txtDesc.TabStop = pEnable;
			this.txtAmount.ReadOnly = !pEnable;
			this.txtAmount.TabStop = pEnable;
			btnSave.Enabled = pEnable;
			btnCancel.Enabled = pEnable;
			btnAdd.Enabled = !pEnable;
			btnEdit.Enabled = !pEnable;
			btnDelete.Enabled = !pEnable;
			btnClose.Enabled = !pEnable;
			dtpBeginDate.Enabled = pEnable;
			dtpBeginDate.TabStop = pEnable;
			dtpEndDate.Enabled = pEnable;
			dtpEndDate.TabStop = pEnable;
			// With no visible rows there is nothing to edit or delete, whatever pEnable is.
			if (dvNAMI.Count == 0)
			{
				btnDelete.Enabled = false;
				btnEdit.Enabled = false;
			}
		}

		/// <summary>
		/// The order matters: SetUpDataGrid assigns dvNAMI, EnableUI reads it, and SetUpEditDg
		/// reads the grid's current row. Always returns true.
		/// </summary>
		public bool Initialize()
		{
			SetUpDataGrid();
			EnableUI(false);
			SetUpEditDg();
			return true;
		}

		#region "Windows Form Designer generated code"
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.grpNamiEdit = new System.Windows.Forms.GroupBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.dgNAMI = new Velreto.Client.Common.DataGridCustom();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.grpNamiEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgNAMI)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Type";
			// 
			// Description
			// 
			this.Description.Location = new System.Drawing.Point(101, 16);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(72, 16);
			this.Description.TabIndex = 6;
			this.Description.Text = "Description";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(104, 32);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(164, 20);
			this.txtDesc.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(271, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Amount";
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(274, 32);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 2;
			// 
			// grpNamiEdit
			// 
			this.grpNamiEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpNamiEdit.Controls.Add(this.dtpEndDate);
			this.grpNamiEdit.Controls.Add(this.lblEndDate);
			this.grpNamiEdit.Controls.Add(this.dtpBeginDate);
			this.grpNamiEdit.Controls.Add(this.lblBeginDate);
			this.grpNamiEdit.Controls.Add(this.label1);
			this.grpNamiEdit.Controls.Add(this.cmbType);
			this.grpNamiEdit.Controls.Add(this.txtDesc);
			this.grpNamiEdit.Controls.Add(this.btnCancel);
			this.grpNamiEdit.Controls.Add(this.Description);
			this.grpNamiEdit.Controls.Add(this.btnSave);
			this.grpNamiEdit.Controls.Add(this.txtAmount);
			this.grpNamiEdit.Controls.Add(this.label3);
			this.grpNamiEdit.Location = new System.Drawing.Point(8, 181);
			this.grpNamiEdit.Name = "grpNamiEdit";
			this.grpNamiEdit.Size = new System.Drawing.Size(360, 145);
			this.grpNamiEdit.TabIndex = 3;
			this.grpNamiEdit.TabStop = false;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(122, 59);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(52, 13);
			this.lblEndDate.TabIndex = 9;
			this.lblEndDate.Text = "End Date";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.AutoSize = true;
			this.lblBeginDate.Location = new System.Drawing.Point(5, 59);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(60, 13);
			this.lblBeginDate.TabIndex = 8;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 152);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 152);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 7;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// dgNAMI
			// 
			this.dgNAMI.AllowSorting = false;
			this.dgNAMI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgNAMI.BackColor = System.Drawing.Color.White;
			this.dgNAMI.BackgroundColor = System.Drawing.Color.White;
			this.dgNAMI.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgNAMI.CaptionVisible = false;
			this.dgNAMI.DataMember = "";
			this.dgNAMI.EpisodeNumber = "";
			this.dgNAMI.FlatMode = true;
			this.dgNAMI.ForeColor = System.Drawing.Color.Black;
			this.dgNAMI.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgNAMI.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgNAMI.Location = new System.Drawing.Point(8, 8);
			this.dgNAMI.MultipleEpisodes = false;
			this.dgNAMI.MultiSelect = false;
			this.dgNAMI.Name = "dgNAMI";
			this.dgNAMI.PanelName = "";
			this.dgNAMI.ParentRowsVisible = false;
			this.dgNAMI.ReadOnly = true;
			this.dgNAMI.RowHeadersVisible = false;
			this.dgNAMI.SelectionBackColor = System.Drawing.Color.White;
			this.dgNAMI.SelectionForeColor = System.Drawing.Color.Black;
			this.dgNAMI.Size = new System.Drawing.Size(360, 136);
			this.dgNAMI.TabIndex = 6;
			this.dgNAMI.CurrentCellChanged += new System.EventHandler(this.dgNAMI_CurrentCellChanged);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleName = "Add";
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(288, 149);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "";
			this.dtpEndDate.Location = new System.Drawing.Point(125, 75);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(113, 24);
			this.dtpEndDate.TabIndex = 4;
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Location = new System.Drawing.Point(8, 75);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(113, 24);
			this.dtpBeginDate.TabIndex = 3;
			// 
			// cmbType
			// 
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(8, 32);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(88, 21);
			this.cmbType.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Add";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(274, 105);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Add";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(188, 105);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 152);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// FormNAMIInsEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 333);
			this.ControlBox = false;
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgNAMI);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpNamiEdit);
			this.Controls.Add(this.btnAdd);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNAMIInsEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Monthly Income";
			this.grpNamiEdit.ResumeLayout(false);
			this.grpNamiEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgNAMI)).EndInit();
			this.ResumeLayout(false);

		}
    #endregion 
   
    private void SetUpDataGrid()
		{
			// The table style is built only on the first call; later calls from Initialize only
			// rebind the view and the type list.
			if (this.dgNAMI.TableStyles.Count == 0)
			{
					this.dgNAMI.CaptionVisible = false;
					this.dgNAMI.ReadOnly = true;
					this.dgNAMI.AllowDrop = true;
          DataGridTableStyle dgts = new DataGridTableStyle();
          dgts.MappingName = "XREFNAMIInsuranceSpan";
          dgts.ColumnHeadersVisible = false;
          dgts.RowHeadersVisible = false;
          dgts.AllowSorting = false;

					// Set up Type column
					DataGridColumnStyle dgtsType = new DataGridTextBoxColumnCustom();
					dgtsType.MappingName = "Type";
					dgtsType.HeaderText = "Type";
					dgtsType.Width = 100;
					dgtsType.NullText = "";
					dgts.GridColumnStyles.Add(dgtsType);
					// Set up Description column
					DataGridColumnStyle dgtsDesc = new DataGridTextBoxColumnCustom();
					dgtsDesc.MappingName = "Description";
					dgtsDesc.HeaderText = "Description";
					dgtsDesc.Width = 190;
					dgtsDesc.NullText = "";
					dgts.GridColumnStyles.Add(dgtsDesc);

					// Set up Amount column
					DataGridColumnStyle dgtsAmount = new DataGridMoneyColumn();
					dgtsAmount.MappingName = "Amount";
					dgtsAmount.HeaderText = "Amount";
					dgtsAmount.Width = 70;
					dgtsAmount.NullText = "";
					dgts.GridColumnStyles.Add(dgtsAmount);

					// Date columns are added only when effective dates are in use, matching the
					// visible pickers.
					if (UseNAMIEffectiveDates == 1)
					{
						DataGridColumnStyle dgtsBeginDate = new DataGridShortDateColumn();
						dgtsBeginDate.MappingName = "BeginDate";
						dgtsBeginDate.HeaderText = "Begin Date";
						dgtsBeginDate.Width = 80;
						dgts.GridColumnStyles.Add(dgtsBeginDate);

						DataGridColumnStyle dgtsEndDate = new DataGridShortDateColumn();
						dgtsEndDate.MappingName = "EndDate";
						dgtsEndDate.HeaderText = "End Date";
						dgtsEndDate.Width = 80;
						dgts.GridColumnStyles.Add(dgtsEndDate);
					}

					this.dgNAMI.TableStyles.Add(dgts);
			}
			dvNAMI = dsNAMI.Tables["XREFNAMIInsuranceSpan"].DefaultView;
			dgNAMI.DataSource = dvNAMI;
			// Mono's rebinding puts the grid on row 0 and leaves the CurrencyManager (PositionGrid, Edit,
			// Delete) where it was; .NET keeps both on the manager's row.
			this.BindingContext[dvNAMI].Position = dgNAMI.CurrentRowIndex;
      // The grid shows rows ordered by Type then Description, so a row's position differs from its
      // table order; PositionGrid therefore searches the view by ID.
      dvNAMI.Sort = "Type,Description";
			// Type choices come from the dataset's xNAMIType table, and the selected value is its
			// xNAMITypeID.
			cmbType.DataSource = dsNAMI.Tables["xNAMIType"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "xNAMITypeID";
		}

		private void ClearUI()
		{
			this.txtAmount.Text = "";
			this.txtDesc.Text = "";
			// The combo is left with no selection; IsValid treats that and index 0 alike as a
			// missing type.
			cmbType.BindingContext[cmbType.DataSource].Position = 0;
			this.dtpBeginDate.Text = "";
			this.dtpEndDate.Text = "";
			cmbType.SelectedIndex = -1;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// 0 marks the coming Save as an insert.
			EditID = 0;
			EnableUI(true);
			try
			{
				ClearUI();
			}
			catch
			{}
		}

		/// <summary>
		/// Collects every problem, shows them together in one message box, and returns true only
		/// when there are none.
		/// </summary>
		private bool IsValid()
		{
			StringBuilder sb = new StringBuilder();
			// "$" is stripped so currency text shown by SetUpEditDg parses again.
			string sAmount = txtAmount.Text.Replace("$","");
			if (sAmount.Length > 0)
			{
				try
				{
					Decimal dAmount = Convert.ToDecimal(sAmount);
					if (dAmount < Decimal.Zero)
					{
						sb.AppendLine("Invalid Amount");
					}
					// Rejects more than two decimals: 12.345 % .01 leaves .005 and fails, while
					// 12.34 leaves 0 and passes.
					if ((dAmount % .01M) > Decimal.Zero)
					{
						sb.AppendLine("Invalid Amount");
					}
					// The stripped text is written back so Decimal.Parse in btnSave_Click does not
					// meet a "$".
					txtAmount.Text = sAmount;
				}
				catch
				{
					sb.AppendLine("Invalid Amount");
				}
			}
			else
			{
				sb.AppendLine("Amount required");
			}
			if (cmbType.SelectedIndex <= 0)
			{
				sb.AppendLine("Monthly Income Type required");
			}
			if (UseNAMIEffectiveDates == 1)
			{
				if (dtpBeginDate.Text != "")
				{
					if (dtpBeginDate.CheckValidDate() == true)
					{
						dtBegin = DateTime.Parse(dtpBeginDate.Text);
					}
					else
					{
						sb.AppendLine("Begin Date is an invalid date");
					}
				}
				else
				{
					// An empty picker means no date, which Save stores as DBNull.
					dtBegin = DateTime.MinValue;
				}
				if (dtpEndDate.Text != "")
				{
					if (dtpEndDate.CheckValidDate() == true)
					{
						dtEnd = DateTime.Parse(dtpEndDate.Text);
					}
					else
					{
						sb.AppendLine("End Date is an invalid date");
					}
				}
				else
				{
					dtEnd = DateTime.MinValue;
				}
				if (dtBegin != DateTime.MinValue && dtEnd != DateTime.MinValue)
				{
					TimeSpan tsDateDiff = new TimeSpan();
					tsDateDiff = (TimeSpan)(dtEnd - dtBegin);
					// Equal dates give 0 days and pass; an end date one day before the begin date
					// gives -1 and fails.
					if (tsDateDiff.Days < 0)
					{
						sb.AppendLine("End Date cannot be before Begin Date");
					}
				}
			}
			if (sb.Length > 0)
			{
				MessageBox.Show(sb.ToString());
			}
			return (sb.Length == 0);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				EnableUI(false);
				// A fresh row is used for an insert; for an edit it is replaced below by the
				// existing row with EditID, which is then updated in place.
				DataRow drInsuranceSpan = dsNAMI.Tables["XREFNAMIInsuranceSpan"].NewRow();
				FinalAmount = 0;
				DataTable dtTemp;
				if (EditID > 0)
				{
					foreach (DataRowView drv in dvNAMI)
					{
						if (((int)drv["XREFNAMIInsuranceSpanID"]) == EditID)
						{
							drInsuranceSpan = drv.Row;
							break;
						}
					}
				}
				drInsuranceSpan["XREFInsuranceSpanID"] = passIn.InsSpanID;
				drInsuranceSpan["Amount"] = Decimal.Parse(txtAmount.Text.ToString());
				drInsuranceSpan["Description"] = txtDesc.Text;
				if (dtBegin != DateTime.MinValue)
				{
					drInsuranceSpan["BeginDate"] = dtBegin;
				}
				else
				{
					drInsuranceSpan["BeginDate"] = DBNull.Value;
				}
				if (dtEnd != DateTime.MinValue)
				{
					drInsuranceSpan["EndDate"] = dtEnd;
				}
				else
				{
					drInsuranceSpan["EndDate"] = DBNull.Value;
				}
				// A key is set on a copy of the cached type table so Rows.Find can look up the
				// description; the selected ID must exist there.
				dtTemp = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["xNAMIType"].Copy();
				dtTemp.PrimaryKey = new DataColumn[] {dtTemp.Columns["xNAMITypeID"]};
				drInsuranceSpan["Type"] = dtTemp.Rows.Find((int)cmbType.SelectedValue)["Description"];
				drInsuranceSpan["xNAMITypeID"] = (int)cmbType.SelectedValue;
				// Only new rows are added; an edited row is already in the table.
				if (EditID == 0)
				{
					// Unbound while the row is added (Initialize binds it again): a Mono DataGrid bound to an empty
					// view fails inside on the first row added and never moves its current row again, not even on a click.
					dgNAMI.DataSource = null;
					dsNAMI.Tables["XREFNAMIInsuranceSpan"].Rows.Add(drInsuranceSpan);
				}
				// Rebinds the grid, then PositionGrid selects the saved row and SetUpEditDg shows
				// its values.
				Initialize();
				this.PositionGrid((int)drInsuranceSpan["XREFNAMIInsuranceSpanID"]);
				SetUpEditDg();
				// Counts rows with an amount whose BeginDate is on or before today and whose
				// EndDate is on or after today, treating null dates as open. Rows of type ID 3 are
				// subtracted and all others added: 500 of type 1 plus 200 of type 3 gives 300.
				foreach (DataRowView drv in dvNAMI)
				{
					if (drv["Amount"].ToString() != "")
					{
						if ((drv["BeginDate"] == DBNull.Value || DateTime.Parse(drv["BeginDate"].ToString()) <= DateTime.Today) && (drv["EndDate"] == DBNull.Value || DateTime.Parse(drv["EndDate"].ToString()) >= DateTime.Today))
						{
							if ((int)drv["xNAMITypeID"] == 3)
							{
								FinalAmount = FinalAmount - (Decimal)drv["Amount"];
							}
							else
							{
								FinalAmount = FinalAmount + (Decimal)drv["Amount"];
							}
						}
					}
				}
				passIn.SetFinalAmount(FinalAmount);
			}
		}

		/// <summary>
		/// Clears the fields, then fills them from the grid's current row, showing the amount as
		/// currency text.
		/// </summary>
		private void SetUpEditDg()
		{
			ClearUI();
			try
			{
				int iSelected = dgNAMI.CurrentRowIndex;
				if (iSelected >= 0)
				{
					txtAmount.Text = ((decimal)dvNAMI[iSelected]["Amount"]).ToString("C");
					txtDesc.Text = dvNAMI[iSelected]["Description"].ToString();
					// The ID is converted to the combo's value column type so SelectedValue finds
					// a match.
					cmbType.SelectedValue = Convert.ChangeType(dvNAMI[iSelected]["xNAMITypeID"], ((DataTable)cmbType.DataSource).Columns["xNAMITypeID"].DataType);
					if (UseNAMIEffectiveDates == 1)
					{
						try
						{
							// A null date gives an empty string, which DateTime.Parse rejects; the
							// catch leaves the picker blank.
							this.dtpBeginDate.Text = DateTime.Parse(dvNAMI[iSelected]["BeginDate"].ToString()).ToShortDateString();
						}
						catch
						{}
						try
						{
							this.dtpEndDate.Text = DateTime.Parse(dvNAMI[iSelected]["EndDate"].ToString()).ToShortDateString();
						}
						catch
						{}
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// After confirmation, recomputes the total with the same rule as Save, leaves edit mode
		/// and overwrites the typed values with those of the current row.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{			
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{	
        FinalAmount = 0;
        foreach (DataRowView drv in dvNAMI)
        {
          if (drv["Amount"].ToString() != "")
          {
						if ((drv["BeginDate"] == DBNull.Value || DateTime.Parse(drv["BeginDate"].ToString()) <= DateTime.Today) && (drv["EndDate"] == DBNull.Value || DateTime.Parse(drv["EndDate"].ToString()) >= DateTime.Today))
						{
              if ((int)drv["xNAMITypeID"] == 3)
              {
                FinalAmount = FinalAmount - (Decimal)drv["Amount"];
              }
              else
              {
                FinalAmount = FinalAmount + (Decimal)drv["Amount"];
              }
            }
          }
        }				
        passIn.SetFinalAmount(FinalAmount);
        EnableUI(false);
			  SetUpEditDg();
			}
		}

		/// <summary>
		/// Sends the total to the panel before closing, even when nothing changed.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			FinalAmount = 0;
			foreach (DataRowView drv in dvNAMI)
			{
				if (drv["Amount"].ToString() != "")
				{
					if ((drv["BeginDate"] == DBNull.Value || DateTime.Parse(drv["BeginDate"].ToString()) <= DateTime.Today) && (drv["EndDate"] == DBNull.Value || DateTime.Parse(drv["EndDate"].ToString()) >= DateTime.Today))
					{
						if ((int)drv["xNAMITypeID"] == 3)
						{
							FinalAmount = FinalAmount - (Decimal)drv["Amount"];
						}
						else
						{
							FinalAmount = FinalAmount + (Decimal)drv["Amount"];
						}
					}
				}
			}
			passIn.SetFinalAmount(FinalAmount);
			Close();
		}

		/// <summary>
		/// Searches the sorted view for the ID and moves the CurrencyManager there; for view IDs 7,
		/// 3, 9, asking for 9 gives position 2. If the ID is not found, the position is unchanged.
		/// </summary>
		private void PositionGrid(int XREFNAMIInsuranceSpanID)
		{
			CurrencyManager cmNAMI = (CurrencyManager)this.BindingContext[dvNAMI];
			int iPosition = 0;
			bool bFound = false;
			foreach(DataRowView drv in dvNAMI)
			{
				if ((int)drv["XREFNAMIInsuranceSpanID"] == XREFNAMIInsuranceSpanID)
				{
					bFound = true;
					break;
				}
				iPosition++;
			}
			if (bFound)
			{
				cmNAMI.Position = iPosition;
			}
		}

		private void dgNAMI_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// In edit mode, moving to a row other than EditID asks first: Yes drops the edit, and
			// No moves back to the edited row. During an add EditID is 0, so any row change
			// prompts.
			if (EditMode)
			{
				CurrencyManager cmNAMI = (CurrencyManager)this.BindingContext[dvNAMI];
				if (EditID != (int)dvNAMI[cmNAMI.Position]["XREFNAMIInsuranceSpanID"])
				{
					if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{	
						EnableUI(false);
						SetUpEditDg();
					}
					else
					{
						PositionGrid(EditID);
					}
				}
			}
			else
			{
				// Outside edit mode the fields follow the selected row.
				SetUpEditDg();
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cmNAMI = (CurrencyManager)this.BindingContext[dvNAMI];
			if (cmNAMI.Position >= 0)
			{
				// The fields already show this row from SetUpEditDg; only its ID is recorded for
				// Save.
				EditID = (int)dvNAMI[cmNAMI.Position]["XREFNAMIInsuranceSpanID"];

				EnableUI(true);
				cmbType.Focus();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{	
				CurrencyManager cmNAMI = (CurrencyManager)this.BindingContext[dvNAMI];
				if (cmNAMI.Position >= 0)
				{
					// Deleting through the view removes an added row or marks a loaded row
					// Deleted. Either way it drops out of the default view, so the total below
					// excludes it.
					dvNAMI.Delete(cmNAMI.Position);
				}
				FinalAmount = 0;
				foreach (DataRowView drv in dvNAMI)
				{
					if (drv["Amount"].ToString() != "")
					{
						if ((drv["BeginDate"] == DBNull.Value || DateTime.Parse(drv["BeginDate"].ToString()) <= DateTime.Today) && (drv["EndDate"] == DBNull.Value || DateTime.Parse(drv["EndDate"].ToString()) >= DateTime.Today))
						{
							if ((int)drv["xNAMITypeID"] == 3)
							{
								FinalAmount = FinalAmount - (Decimal)drv["Amount"];
							}
							else
							{
								FinalAmount = FinalAmount + (Decimal)drv["Amount"];
							}
						}
					}
				}
				passIn.SetFinalAmount(FinalAmount);
				// Rebinds and refreshes buttons, so Edit and Delete turn off when the last row is
				// gone.
				Initialize();
			}
		}
	}
}
