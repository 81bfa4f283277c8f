/*
 * Shows the resident fund interest batches in a grid and lets the user add, edit and delete a
 * batch, or open the posting step for one. Initialize checks access and loads the dataset from the
 * server. It adds a display-only amount column and an "All" fund row, builds a local interest type
 * table, binds the grid, and then locks the editor. When the grid selection moves, the selected
 * row is copied into the editor fields. Save writes those fields back into a dataset row and sends
 * only the changes to the server. Edit, Delete and Next first claim the batch through a status
 * call, and a -2 result lets the user take control. Initialize must run before any button is used,
 * because it sets the security context, the server object, the dataset and the view.
 */
namespace Velreto.Client.ResidentFund {
        using System;
        using System.Collections;
        using System.Drawing;
        using System.Data;
        using System.Windows.Forms;
        using System.Text.RegularExpressions;
        using Velreto.Client.Common;
        using System.Globalization;

	public class PanelInterestProcessing : CustomUserControl {
		private DataGridViewCustom dgInterest;
		private VelretoButton btnAdd;
		private VelretoButton btnEdit;
		private Label lblFundType;
		private CustomComboBox cmbFundType;
		private Label lblStartDate;
		private Label lblEndDate;
		private Label lblAmount;
		private TextBox txtAmount;
		private Label lblInterestType;
		private CustomComboBox cmbInterestType;
		private Label lblNotes;
		private TextBox txtNotes;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
		private System.ComponentModel.Container components = null;

		//datasets and views
		private System.Data.DataSet ds;
		/// <summary>
		/// The grid's data source. BindingContext positions are indexes into this view, so after a
		/// sort the same position points at a different row.
		/// </summary>
		private System.Data.DataView dvInt;
		
		/// <summary>
		/// Created in Initialize. The Edit, Delete and Next handlers call it without creating a new
		/// one, so those handlers depend on Initialize having run first.
		/// </summary>
		private Velreto.Server.ResidentFund r;
		private VelretoButton btnDelete;
		/// <summary>
		/// Set by the DataChanged handlers. SetReadOnly also sets it, to the opposite of its
		/// read-only flag, so entering edit mode already counts as pending changes for the discard
		/// prompts.
		/// </summary>
		private bool bDataChanged = false;
		private DateTimePickerCustom dtpStartDate;
		private DateTimePickerCustom dtpEndDate;
		/// <summary>
		/// ID of a batch to select after a reload; 0 means none. Save sets it from the server
		/// result, and Initialize clears it once it has been used.
		/// </summary>
		private int iStartIndex = 0;
		private System.Windows.Forms.GroupBox grpInterest;
		/// <summary>
		/// Grid position of the last row shown in the editor. It is restored when the user refuses
		/// to leave unsaved changes.
		/// </summary>
		private int iPrevIndex;
		/// <summary>
		/// Holds the answer to the discard prompt in the mouse-down handler. False makes the next
		/// current-cell change jump back instead of loading the new row.
		/// </summary>
		private bool bChange = true;
		/// <summary>
		/// "Add" makes Save create a new row. Any other value makes Save write into the selected
		/// row.
		/// </summary>
		string Action = "";
		private System.Windows.Forms.Label lblPostDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpPostDate;

		private bool editmode = false;

		SecurityContext sContext;
		/// <summary>
		/// True while a save is running, so that grid events raised by changing the table do not
		/// overwrite the editor fields.
		/// </summary>
		private bool mblnSuppressCellChange = false;
		/// <summary>
		/// Initialize runs many times, so this flag makes sure SetHandlers attaches the change
		/// handlers only once.
		/// </summary>
		private bool mblnHasHandlers = false;

		/// <summary>
		/// PanelInterestProcessing
		/// </summary>
		public PanelInterestProcessing() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// CheckEditMode
        /// </summary>
        public bool CheckEditMode()
        {
            return editmode;
        }

		/// <summary>
		/// Sets the bounds of each control.
		/// </summary>
		private void InitializeComponent(){
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgInterest = new Velreto.Client.Common.DataGridViewCustom();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.lblFundType = new System.Windows.Forms.Label();
			this.cmbFundType = new Velreto.Client.Common.CustomComboBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblInterestType = new System.Windows.Forms.Label();
			this.cmbInterestType = new Velreto.Client.Common.CustomComboBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.grpInterest = new System.Windows.Forms.GroupBox();
			this.dtpPostDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblPostDate = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgInterest)).BeginInit();
			this.grpInterest.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgInterest
			// 
			this.dgInterest.AllowUserToAddRows = false;
			this.dgInterest.AllowUserToDeleteRows = false;
			this.dgInterest.AllowUserToResizeRows = false;
			this.dgInterest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgInterest.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgInterest.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgInterest.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgInterest.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgInterest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgInterest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgInterest.EnableHeadersVisualStyles = false;
			this.dgInterest.EpisodeNumber = "";
			this.dgInterest.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgInterest.IsKeyStrokeEnabled = false;
			this.dgInterest.KeyStrokeSearchField = "";
			this.dgInterest.Location = new System.Drawing.Point(8, 8);
			this.dgInterest.MultipleEpisodes = false;
			this.dgInterest.MultiSelect = false;
			this.dgInterest.Name = "dgInterest";
			this.dgInterest.PanelName = "";
			this.dgInterest.ReadOnly = true;
			this.dgInterest.RowHeadersVisible = false;
			this.dgInterest.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgInterest.RowTemplate.Height = 18;
			this.dgInterest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgInterest.Size = new System.Drawing.Size(781, 223);
			this.dgInterest.TabIndex = 0;
			this.dgInterest.TabStop = false;
			this.dgInterest.CurrentCellChanged += new System.EventHandler(this.dgInterest_OnCurrentCellChanged);
			this.dgInterest.Sorted += new System.EventHandler(this.dgInterest_Sorted);
			this.dgInterest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgInterest_OnMouseDown);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 237);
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
			this.btnEdit.Location = new System.Drawing.Point(89, 237);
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
			// lblFundType
			// 
			this.lblFundType.Location = new System.Drawing.Point(22, 34);
			this.lblFundType.Name = "lblFundType";
			this.lblFundType.Size = new System.Drawing.Size(104, 16);
			this.lblFundType.TabIndex = 0;
			this.lblFundType.Text = "Fund Type";
			// 
			// cmbFundType
			// 
			this.cmbFundType.AccessibleName = "Fund Type";
			this.cmbFundType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFundType.Location = new System.Drawing.Point(22, 50);
			this.cmbFundType.Name = "cmbFundType";
			this.cmbFundType.Size = new System.Drawing.Size(152, 22);
			this.cmbFundType.TabIndex = 1;
			this.cmbFundType.SelectionChangeCommitted += new System.EventHandler(this.cmbFundType_OnSelectionChangeCommitted);
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(214, 34);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblStartDate.TabIndex = 2;
			this.lblStartDate.Text = "Begin Date";
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.AccessibleName = "Begin Date";
			this.dtpStartDate.Location = new System.Drawing.Point(214, 50);
			this.dtpStartDate.LowCalendar = 0;
			this.dtpStartDate.MonthOnly = false;
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(120, 24);
			this.dtpStartDate.TabIndex = 3;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(374, 34);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(88, 16);
			this.lblEndDate.TabIndex = 4;
			this.lblEndDate.Text = "End Date";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "End Date";
			this.dtpEndDate.Location = new System.Drawing.Point(374, 50);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(128, 24);
			this.dtpEndDate.TabIndex = 5;
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(22, 82);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(112, 16);
			this.lblAmount.TabIndex = 8;
			this.lblAmount.Text = "Interest Amount";
			// 
			// txtAmount
			// 
			this.txtAmount.AccessibleName = "Interest Amount";
			this.txtAmount.Location = new System.Drawing.Point(22, 98);
			this.txtAmount.MaxLength = 15;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(152, 21);
			this.txtAmount.TabIndex = 9;
			// 
			// lblInterestType
			// 
			this.lblInterestType.Location = new System.Drawing.Point(214, 82);
			this.lblInterestType.Name = "lblInterestType";
			this.lblInterestType.Size = new System.Drawing.Size(88, 16);
			this.lblInterestType.TabIndex = 10;
			this.lblInterestType.Text = "Interest Type";
			// 
			// cmbInterestType
			// 
			this.cmbInterestType.AccessibleName = "Interest Type";
			this.cmbInterestType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbInterestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInterestType.Location = new System.Drawing.Point(214, 98);
			this.cmbInterestType.Name = "cmbInterestType";
			this.cmbInterestType.Size = new System.Drawing.Size(120, 22);
			this.cmbInterestType.TabIndex = 11;
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(22, 130);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(80, 16);
			this.lblNotes.TabIndex = 12;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(22, 146);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(737, 125);
			this.txtNotes.TabIndex = 13;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(709, 234);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = false;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(679, 277);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 7;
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
			this.btnSave.Location = new System.Drawing.Point(593, 277);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 237);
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
			// grpInterest
			// 
			this.grpInterest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpInterest.Controls.Add(this.dtpPostDate);
			this.grpInterest.Controls.Add(this.lblPostDate);
			this.grpInterest.Controls.Add(this.btnSave);
			this.grpInterest.Controls.Add(this.btnCancel);
			this.grpInterest.Controls.Add(this.txtNotes);
			this.grpInterest.Controls.Add(this.lblEndDate);
			this.grpInterest.Controls.Add(this.lblFundType);
			this.grpInterest.Controls.Add(this.dtpStartDate);
			this.grpInterest.Controls.Add(this.lblStartDate);
			this.grpInterest.Controls.Add(this.dtpEndDate);
			this.grpInterest.Controls.Add(this.cmbFundType);
			this.grpInterest.Controls.Add(this.lblAmount);
			this.grpInterest.Controls.Add(this.txtAmount);
			this.grpInterest.Controls.Add(this.lblInterestType);
			this.grpInterest.Controls.Add(this.cmbInterestType);
			this.grpInterest.Controls.Add(this.lblNotes);
			this.grpInterest.Location = new System.Drawing.Point(8, 282);
			this.grpInterest.Name = "grpInterest";
			this.grpInterest.Size = new System.Drawing.Size(781, 315);
			this.grpInterest.TabIndex = 5;
			this.grpInterest.TabStop = false;
			this.grpInterest.Text = "Interest Processing";
			// 
			// dtpPostDate
			// 
			this.dtpPostDate.AccessibleName = "Post Date";
			this.dtpPostDate.Location = new System.Drawing.Point(518, 50);
			this.dtpPostDate.LowCalendar = 0;
			this.dtpPostDate.MonthOnly = false;
			this.dtpPostDate.Name = "dtpPostDate";
			this.dtpPostDate.Size = new System.Drawing.Size(128, 24);
			this.dtpPostDate.TabIndex = 7;
			// 
			// lblPostDate
			// 
			this.lblPostDate.Location = new System.Drawing.Point(518, 34);
			this.lblPostDate.Name = "lblPostDate";
			this.lblPostDate.Size = new System.Drawing.Size(88, 16);
			this.lblPostDate.TabIndex = 6;
			this.lblPostDate.Text = "Post Date";
			// 
			// PanelInterestProcessing
			// 
			this.Controls.Add(this.grpInterest);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgInterest);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PanelInterestProcessing";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgInterest)).EndInit();
			this.grpInterest.ResumeLayout(false);
			this.grpInterest.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Query for Fund types - sets the combobox items.
		/// </summary>
		public bool Initialize(){
			
			// Without access the panel hides itself and returns false before any data is loaded.
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if(sContext.CheckAccess("Resident Fund Interest Processing","",0,true) == (int)AccessLevel.NO_ACCESS){
                this.Visible = false;
                return false;
            }

			this.Visible = true;
			Cursor.Current = Cursors.WaitCursor;

			mblnSuppressCellChange = false;

			// Every call gets a new server object and a new dataset, so any unsaved local edits
			// are dropped.
			r = new Velreto.Server.ResidentFund();
			ds = r.GetResidentFund_Interest(sContext.OrgUnitID, sContext.GenerateKey());
			// The grid's Amount column shows this string. Type 0 is formatted as currency; any
			// other type uses the percent format, which multiplies by 100. In en-US, 0.025 shows
			// as 2.50 %.
			ds.Tables["FundInterestBatch"].Columns.Add("FormatAmount", typeof(string));

			foreach(DataRow row in ds.Tables["FundInterestBatch"].Rows){
				if((int)row["InterestType"] == 0){
					row["FormatAmount"] = Convert.ToDecimal(row["Amount"]).ToString("C");
				}
				else{
					row["FormatAmount"] = Convert.ToDecimal(row["Amount"]).ToString("P");
				}
			}

			// Adds the "All" choice with FundID 0. AcceptChanges makes it an unchanged row, so the
			// OriginalRows view below includes it.
			DataRow dr = ds.Tables["Fund"].NewRow();
			ds.Tables["Fund"].Rows.Add(dr);
			dr["Description"] = "All";
			dr["FundID"] = 0;
			ds.AcceptChanges();

			DataView dvF = new DataView(ds.Tables["Fund"], "", "Description", DataViewRowState.OriginalRows);
			this.cmbFundType.DataSource = dvF;
			this.cmbFundType.DisplayMember = "Description";
			this.cmbFundType.ValueMember = "FundID";

			// Builds the interest type list locally: "$" is 0 and "%" is 1. Other code picks "%"
			// by SelectedIndex 1, so the row order matters.
			DataTable dt = new DataTable("InterestType");
			dt.Columns.Add("Description", typeof(string));
			dt.Columns.Add("InterestTypeID", typeof(int));
			dt.Rows.Add(new object[]{"$", 0});
			dt.Rows.Add(new object[]{"%", 1});
            ds.Tables.Add(dt);

			this.cmbInterestType.DataSource = ds.Tables["InterestType"];
			this.cmbInterestType.DisplayMember = "Description";
			this.cmbInterestType.ValueMember = "InterestTypeID";
			
			// Clears the editor so no fund, date, amount or type is shown until a grid row is
			// loaded.
			this.cmbFundType.BindingContext[this.cmbFundType.DataSource].Position = 0;
			this.cmbFundType.SelectedIndex = -1;
			this.dtpStartDate.ClearDate();
			this.dtpEndDate.ClearDate();
			this.dtpPostDate.ClearDate();
			this.txtAmount.Text = "";
			this.cmbInterestType.SelectedIndex = -1;
			this.txtNotes.Text = "";
			Action = "";
			
			iPrevIndex = 0;
			bChange = true;

			// The columns are built only on the first call; later calls rebind the existing
			// columns.
			if(this.dgInterest.Columns.Count == 0){
				this.dgInterest.RowHeadersVisible = false;
				this.dgInterest.AutoGenerateColumns = false;
				this.dgInterest.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				this.dgInterest.PanelName = "Resident Fund Interest Processing";

				DataGridViewShortDateColumn gc0 = new DataGridViewShortDateColumn();
				gc0.DataPropertyName = "StartDate";
				gc0.HeaderText = "Begin Date";
				gc0.MinimumWidth = 135;
				gc0.FillWeight = 10;
				this.dgInterest.AddGridColumn(gc0);

				DataGridViewShortDateColumn gc1 = new DataGridViewShortDateColumn();
				gc1.DataPropertyName = "EndDate";
				gc1.HeaderText = "End Date";
				gc1.MinimumWidth = 135;
				gc1.FillWeight = 10;
				this.dgInterest.AddGridColumn(gc1);

				DataGridViewShortDateColumn gc2 = new DataGridViewShortDateColumn();
				gc2.DataPropertyName = "PostDate";
				gc2.HeaderText = "Post Date";
				gc2.MinimumWidth = 130;
				gc2.FillWeight = 10;
				this.dgInterest.AddGridColumn(gc2);

				DataGridViewColumnCustom gc3 = new DataGridViewColumnCustom();
				gc3.DataPropertyName = "Description";
				gc3.HeaderText = "Fund Type";
				gc3.MinimumWidth = 200;
				gc3.FillWeight = 60;
				this.dgInterest.AddGridColumn(gc3);

				DataGridViewMoneyColumn gc4 = new DataGridViewMoneyColumn();
				gc4.DataPropertyName = "FormatAmount";
				gc4.HeaderText = "Amount";
				gc4.MinimumWidth = 168;
				gc4.FillWeight = 10;
				this.dgInterest.AddGridColumn(gc4);
			}

			this.dgInterest.Enabled = true;

			dvInt = ds.Tables["FundInterestBatch"].DefaultView;
			this.dgInterest.DataSource = dvInt;
			this.dgInterest.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgInterest.AutoResizeColumns();

			// After a save, looks up the returned batch ID in the view and selects that row. If no
			// row matches, no row is selected by this branch.
			if(iStartIndex > 0){
				for(int i = 0; i < dvInt.Count; i++){
					if((int)dvInt[i]["FundInterestBatchID"] == iStartIndex){
						this.dgInterest.SelectGridRowByIndex(i);
					}
				}
				iStartIndex = 0;
			}
			else if(dvInt.Count > 0){
				// With no batch ID to find, goes back to iPrevIndex, which was reset to 0 above.
				this.dgInterest.SelectGridRowByIndex(iPrevIndex);
			}

			int iRow = this.dgInterest.BindingContext[dvInt].Position;

			if(!mblnHasHandlers) {
				SetHandlers(Controls);
			}
			bDataChanged = false;
			// Locks the editor and clears bDataChanged and editmode. The three button states on
			// the next line then override the enabling that SetReadOnly gives to buttons.
			SetReadOnly(Controls, true);
			
			this.btnEdit.Enabled = this.btnDelete.Enabled = this.btnNext.Enabled = iRow > -1;
			this.btnSave.Enabled  = false;
			this.btnCancel.Enabled  = false;
			
			// Runs after all the enable and disable settings above.
			sContext.SetPanelSecurity(this.Controls, "Resident Fund Interest Processing");

			return true;
		}

		/// <summary>
		/// Add event handler to any controls that change the data.
		/// </summary>
		private void SetHandlers(Control.ControlCollection collControl) {
			// Walks the control tree recursively. TextBox edits are caught through TextChanged and
			// combo boxes through SelectionChangeCommitted. Setting Text in code also raises
			// TextChanged, which is why the row-loading code clears bDataChanged afterwards.
			foreach(Control ctrl in collControl) {
				if(!(ctrl is DataGridCustom)) {
					if(ctrl is TextBox) {
						((TextBox)ctrl).TextChanged += new EventHandler(DataChanged);
					}
					else if(ctrl is CustomComboBox) {
						((CustomComboBox)ctrl).SelectionChangeCommitted  += new EventHandler(DataChanged);
					}
					SetHandlers(ctrl.Controls);
				}
			}
            mblnHasHandlers = true;
		}
		
		/// <summary>
		/// Data has been changed event.
		/// </summary>
		protected void DataChanged(object sender, EventArgs e) {
			bDataChanged = true;
		}
		
		/// <summary>
		/// A true flag means view mode: text boxes are read-only, combo boxes disabled, date
		/// pickers read-only, Save and Cancel disabled and every other button enabled. A false flag
		/// reverses each of these. The method recurses so that controls inside the group box are
		/// handled too.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag){	
			foreach(Control c in collControl){
				if(c is TextBox){
					((TextBox)c).ReadOnly = bFlag;
					c.TabStop = !bFlag;
				}
				else if(c is CustomComboBox){
					c.Enabled = !bFlag; 
				}
				else if(c is DateTimePickerCustom){
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
				}
				else if(c is Button){
					// Buttons are told apart by their Name, so renaming Save or Cancel would
					// reverse how they are enabled.
					if(c.Name == "btnSave" || c.Name == "btnCancel"){
						c.Enabled = !bFlag;
					}
					else{
						c.Enabled = bFlag;
					}
				}
				SetReadOnly(c.Controls, bFlag);
			}

			// Runs at each level of the recursion; the outermost call sets the final values.
			bDataChanged = !bFlag;
			editmode = !bFlag;
		}

		/// <summary>
		/// Asks before throwing away pending edits, then clears the editor for a new batch and
		/// unlocks it.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e){
			if(bDataChanged){
				DialogResult r = MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question);	
				if(r == DialogResult.No){
					return;
				}
			}
			Action = "Add";

			this.cmbFundType.BindingContext[this.cmbFundType.DataSource].Position = 0;
			this.cmbFundType.SelectedIndex = -1;
			this.dtpStartDate.ClearDate();
			this.dtpEndDate.ClearDate();
			this.dtpPostDate.ClearDate();
			this.txtAmount.Text = "";
			this.cmbInterestType.BindingContext[ds.Tables["InterestType"]].Position = 0;
			// No interest type has the value -1, so no type is selected after this line.
			this.cmbInterestType.SelectedValue = -1;
			this.txtNotes.Text = "";

			SetReadOnly(Controls, false);
			
			sContext.SetPanelSecurity(this.Controls, "Resident Fund Interest Processing");

		}

		/// <summary>
		/// Discards edits by reloading everything from the server through Initialize.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e){
			if(bDataChanged){
				DialogResult r = MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question);	
				if(r == DialogResult.No){
					return;
				}
			}
			Initialize();
		}
		
		/// <summary>
		/// Checks to see if all required fields are valid before saving.
		/// </summary>
		private bool IsValid(){
			// Every check runs and each failure adds a line to the message, so the user sees all
			// problems in one message box.
			bool bSave = true;
			string sMessage = "";

			if(this.cmbFundType.SelectedIndex < 0){ 
				bSave = false;
				sMessage += "Fund Type Required.\n";
			}
			// Dates are checked with DateTime.Parse, which uses the current culture. Save parses
			// them again the same way.
			if(this.dtpStartDate.Text.Length == 0){ 
				bSave = false;
				sMessage += "Start Date Required.\n";
			}
			else{
				try{
					DateTime.Parse(this.dtpStartDate.Text);
				}
				catch{
					bSave = false;
					sMessage += "Invalid Start Date.\n";
				}
			}
			if(this.dtpEndDate.Text.Length == 0){ 
				bSave = false;
				sMessage += "End Date Required.\n";
			}
			else{
				try{
					DateTime.Parse(this.dtpEndDate.Text);
				}
				catch{
					bSave = false;
					sMessage += "Invalid End Date.\n";
				}
			}
			if(this.dtpPostDate.Text.Length == 0){ 
				bSave = false;
				sMessage += "Post Date Required.\n";
			}
			else{
				try{
					DateTime.Parse(this.dtpPostDate.Text);
				}
				catch{
					bSave = false;
					sMessage += "Invalid Post Date.\n";
				}
			}
			if(this.txtAmount.Text.Length == 0 ){ 
				bSave = false;
				sMessage += "Interest Amount Required.\n";
			}
			if(this.cmbInterestType.SelectedIndex < 0){ 
				bSave = false;
				sMessage += "Interest Type Required.\n";
			}
			else if((int)this.cmbInterestType.SelectedValue == 0){
                try{
                    decimal.Parse(this.txtAmount.Text, System.Globalization.NumberStyles.Currency);
				}
				catch{
					bSave = false;
					sMessage += "Invalid Interest Amount\n";
				}
			}
			else{
				// For "%", commas and the percent sign are stripped first. The pattern then allows
				// digits with up to two decimals, for example "2.5" or "12.75". At least one
				// digit is required.
				Regex regex = new Regex("(^([0-9]+)(\\.[0-9]([0-9])?)?(%)?$)|(^\\.[0-9]([0-9])?(%)?$)");	
				
				// "1,250%" is reduced to "1250" and passes; "2.555" fails because it has three
				// decimal places.
				if(!regex.Match(this.txtAmount.Text.Replace(",", "").Replace("%","")).Success){
					bSave = false;
					sMessage += "Invalid Interest Amount.\n";
				}
					
			}
			if(!bSave){
				MessageBox.Show(sMessage, "Error: Resident Fund Interest Processing");	
			}
			return bSave;
		}

		/// <summary>
		/// Validates the fields, fills the target row, sends only the changed rows, and then
		/// reloads or rolls back according to the server result.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e){
			if(IsValid()){
				Cursor.Current = Cursors.WaitCursor;

				mblnSuppressCellChange = true;

				DataRow r;

				// A new row gets ID 0, and the server's positive result is later used as the batch
				// ID to select.
				if(Action == "Add"){
					r = ds.Tables["FundInterestBatch"].NewRow();
					r["FundInterestBatchID"] = 0;
					r["OrgUnitID"] = sContext.OrgUnitID;
					ds.Tables["FundInterestBatch"].Rows.Add(r);
				}
				else{
					// In edit mode, the field values are written into the row at the grid's
					// current position in dvInt.
					int iRow = this.dgInterest.BindingContext[dvInt].Position;
					r = dvInt[iRow].Row;
				}
				r["UserName"] = sContext.UserName;
				r["UserID"] = sContext.UserID;
				r["FundID"] = this.cmbFundType.SelectedValue;
				r["StartDate"] = DateTime.Parse(this.dtpStartDate.Text);
				r["EndDate"] = DateTime.Parse(this.dtpEndDate.Text);
				r["PostDate"] = DateTime.Parse(this.dtpPostDate.Text);
				// A percent amount is stored as a fraction: "2.5" becomes 2.5 / 100 = 0.025. The
				// grid multiplies it by 100 again when the row is loaded back.
				if((int)this.cmbInterestType.SelectedValue == 1){
					r["Amount"] = Convert.ToDouble(this.txtAmount.Text.Replace(",", "").Replace("%",""))/100;
				}	
				else{
					r["Amount"] = decimal.Parse(this.txtAmount.Text, System.Globalization.NumberStyles.Currency);
				}			
				r["InterestType"] = this.cmbInterestType.SelectedValue;
				r["Notes"] = this.txtNotes.Text;
				this.r = new Velreto.Server.ResidentFund();
				CommonFunctions.TZProcessDataSet(ds, "server", "server");

				// When the dataset has no changes, iStartIndex is taken as the result instead of
				// calling the server.
				int iRetVal = iStartIndex;
				if(ds.HasChanges())
					iRetVal = this.r.SetResidentFund_Interest(ds.GetChanges(), sContext.GenerateKey());

				Cursor.Current = Cursors.Default;
				// A positive result is taken as the saved batch's ID; it is stored so that
				// Initialize selects that row.
				if(iRetVal > 0){
					iStartIndex = iRetVal;
					Initialize();
				}
				else if(iRetVal == -74){
					MessageBox.Show("Information can not be added to a closed transaction period.");
					Initialize();
				}
				else{
					// RejectChanges removes the added row or restores the edited values. The
					// editor keeps the entered text, so the user can correct it and save again.
					ds.RejectChanges();
					mblnSuppressCellChange = false;
					MessageBox.Show("There was a problem saving your changes.", "Error: Resident Fund Interest Processing");	
				}
			} //isValid()
		}

		#region Editing Batch
		/// <summary>
		/// Claims the selected batch by calling the status method with 0. A result of -2 offers to
		/// take control with a second call using 1, and any other negative result shows an error.
		/// After a successful claim the editor is unlocked in "Edit" mode.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e){
			int iPosition = this.dgInterest.BindingContext[dvInt].Position;
			if(iPosition > -1){
				Cursor.Current = Cursors.WaitCursor;
				//Check to see if user is already in edit mode.
				int iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"], sContext.UserName,sContext.UserID, 0, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;

				if(iRetVal < 0){
					if(iRetVal == -2){
						if(MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?",
							"Resident Fund Batch", MessageBoxButtons.YesNo,MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) == DialogResult.Yes){

							Cursor.Current = Cursors.WaitCursor;
							iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"],
								sContext.UserName,sContext.UserID, 1, sContext.GenerateKey());
							Cursor.Current = Cursors.WaitCursor;
							if(iRetVal < 0){
								MessageBox.Show("Error Resident Fund Interest Batch");
								return; 
							}
							SetReadOnly(Controls, false);
							// With the "All" fund, the type is fixed to "%" (index 1) and cannot
							// be changed, as in the fund combo box handler.
							if(this.cmbFundType.Text == "All"){
								this.cmbInterestType.SelectedIndex = 1;
								this.cmbInterestType.Enabled = false;
							}
							this.Action = "Edit";
						}
						else{
							return;
						}
					}
					else{
						MessageBox.Show("Error Resident Fund Interest Batch");
						return; 
					}
				}
				else{				
					SetReadOnly(Controls, false);
					if(this.cmbFundType.Text == "All"){
						this.cmbInterestType.SelectedIndex = 1;
						this.cmbInterestType.Enabled = false;
					}
					this.Action = "Edit";
				}
				sContext.SetPanelSecurity(this.Controls, "Resident Fund Interest Processing");
			}
			else{
				MessageBox.Show("Please select a valid batch.", "Error:Resident Interest Fund Batch");
			}
		}
		#endregion

		#region delete
		/// <summary>
		/// Uses the same claim steps as Edit, then asks for confirmation before deleting. A result
		/// of 0 means the delete worked, and the indexes are reset so the reload selects the first
		/// row.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e){
			int iPosition = this.dgInterest.BindingContext[dvInt].Position;
			if(iPosition > -1){
				Cursor.Current = Cursors.WaitCursor;
				//Check to see if user is already in edit mode.
				int iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"], sContext.UserName,sContext.UserID, 0, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;

				if(iRetVal < 0){					
					if(iRetVal == -2){
						if(MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?",
							"Resident Fund Batch", MessageBoxButtons.YesNo,MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) == DialogResult.Yes){

							Cursor.Current = Cursors.WaitCursor;
							iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"],
								sContext.UserName,sContext.UserID, 1, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							if(iRetVal <0){
								MessageBox.Show("Error Resident Fund Interest Batch");
								return; 
							}
							DialogResult r = MessageBox.Show("Are you sure you wish to delete the selected item?","Delete item?",MessageBoxButtons.YesNo,MessageBoxIcon.Question);	
							if(r == DialogResult.No){
								return;
							}
							this.r = new Velreto.Server.ResidentFund();
							Cursor.Current = Cursors.WaitCursor;
							iRetVal = this.r.DeleteResidentFund_Interest((int)dvInt[iPosition]["FundInterestBatchID"], sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							if(iRetVal == 0){
								iStartIndex = 0;
								iPrevIndex = 0;							
								Initialize();
							}
							else{
								MessageBox.Show("There was a problem saving your changes.");
							}
						}
					}
					else{
						MessageBox.Show("Error Resident Fund Interest Batch");
						return; 
					}
				}		
				else{		
					DialogResult r = MessageBox.Show("Are you sure you wish to delete the selected item?","Delete item?",MessageBoxButtons.YesNo,MessageBoxIcon.Question);	
					if(r == DialogResult.No){
						return;
					}
					this.r = new Velreto.Server.ResidentFund();
					iRetVal = this.r.DeleteResidentFund_Interest((int)dvInt[iPosition]["FundInterestBatchID"], sContext.GenerateKey());
					if(iRetVal == 0){
						iStartIndex = 0;
						iPrevIndex = 0;								
						Initialize();
					}
					else{
						MessageBox.Show("There was a problem saving your changes.");
					}
				}
			}
			else{
				MessageBox.Show("Please select a valid batch.","Error:Resident Interest Fund Batch");
			}
		}
		#endregion

		#region batch grid events

		/// <summary>
		/// After a sort, selects the row at the binding position again, so the highlighted row
		/// matches the current position.
		/// </summary>
		private void dgInterest_Sorted(object sender, System.EventArgs e) {
			this.dgInterest.SelectGridRowByIndex(this.dgInterest.BindingContext[dvInt].Position);
		}

		/// <summary>
		/// Runs before the grid moves to the clicked row. With pending changes and a click on a
		/// different data row, the answer to the prompt is stored in bChange for the current-cell
		/// handler.
		/// </summary>
		private void dgInterest_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			DataGridView.HitTestInfo hitTest = dgInterest.HitTest(e.X, e.Y);
			if(bDataChanged) {
				if (hitTest.RowIndex > -1 && hitTest.RowIndex != dgInterest.BindingContext[dvInt].Position) {
					bChange = (DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question));	
				}
			}
		}

		private void dgInterest_OnCurrentCellChanged(object sender, System.EventArgs e){
			// Skipped during a save, so that changing the table does not copy rows back into the
			// editor.
			if(mblnSuppressCellChange) {return;}

			if(bChange){
				int iRow = this.dgInterest.BindingContext[dvInt].Position;
				if(iRow > -1){
					DataRowView rowRead = dvInt[iRow];
					// Each field is set in its own try block, so a failed cast, such as a DBNull
					// date, leaves that field unchanged and the rest still load.
					try{
						this.cmbFundType.SelectedValue = rowRead["FundID"];
					}
					catch{
					}
					try{
						this.dtpStartDate.Text = ((DateTime)rowRead["StartDate"]).ToString("MM/dd/yyyy");
					}
					catch{
					}
					try{
						this.dtpEndDate.Text = ((DateTime)rowRead["EndDate"]).ToString("MM/dd/yyyy");
					}
					catch{
					}
					try{
						this.dtpPostDate.Text = ((DateTime)rowRead["PostDate"]).ToString("MM/dd/yyyy");
					}
					catch{
					}
					// A percent row shows the fraction times 100: 0.025 shows as "2.5". A dollar
					// row shows a currency string, which the currency parse in IsValid accepts.
					if((int)rowRead["InterestType"] == 1){
						this.txtAmount.Text = (Convert.ToDouble(rowRead["Amount"])*100).ToString();
					}
					else{
						this.txtAmount.Text = Convert.ToDecimal(rowRead["Amount"].ToString()).ToString("C");
					}
					this.cmbInterestType.SelectedValue = rowRead["InterestType"];
					this.txtNotes.Text = rowRead["Notes"].ToString();
				}
				// Locks the editor, records this row as the one to return to, and clears
				// bDataChanged, which the Text assignments above had set.
				this.SetReadOnly(this.Controls, true);
				iPrevIndex = iRow;
				bDataChanged = false;
				sContext.SetPanelSecurity(this.Controls, "Resident Fund Interest Processing");
			}
			else{
				// The user chose to keep their changes, so the grid goes back to the previous row
				// and bChange is reset for the next move.
				this.dgInterest.SelectGridRowByIndex(iPrevIndex);
				bChange = true;
			}
		}
		#endregion
	
		/// <summary>
		/// Uses the same claim steps as Edit, then replaces this panel with a posting panel for the
		/// selected batch. The new panel gets the same parent and is given a reference to this
		/// panel.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e) {
			int iPosition = this.dgInterest.BindingContext[dvInt].Position;
			if(iPosition > -1){
				Cursor.Current = Cursors.WaitCursor;
				//Check to see if user is already in edit mode.
				int iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"], sContext.UserName,sContext.UserID, 0, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;

				if(iRetVal < 0){	
					if(iRetVal == -2){
						if(MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?",
							"Resident Fund Batch", MessageBoxButtons.YesNo,MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) == DialogResult.Yes){

							Cursor.Current = Cursors.WaitCursor;
							iRetVal = this.r.SetResidentFundInterestBatchStatus((int)dvInt[iPosition]["FundInterestBatchID"],
								sContext.UserName,sContext.UserID, 1, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							if(iRetVal <0){
								MessageBox.Show("Error Resident Fund Interest Batch");
								return; 
							}
							PanelInterestPost panel = new PanelInterestPost((int)dvInt[iPosition]["FundInterestBatchID"], this);
							panel.Parent = this.Parent;
							panel.Dock = DockStyle.Fill;

							// Removes the first entry of the cached panel list, if there is one,
							// before adding the new panel.
							if(((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0){
								((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
							}
							((ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);

							this.Visible = false;
							panel.Visible = true;
							panel.Initialize();
						}
					}
					else{
						MessageBox.Show("Error Resident Fund Interest Batch");
						return; 
					}
				}		
				else{		
					PanelInterestPost panel = new PanelInterestPost((int)dvInt[iPosition]["FundInterestBatchID"], this);
					panel.Parent = this.Parent;
					panel.Dock = DockStyle.Fill;

					if(((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0){
						((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
					}
					((ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);

					this.Visible = false;
					panel.Visible = true;
					panel.Initialize();
				}
			}			
		}

		/// <summary>
		/// Looks for the "All" entry by its display text, matching the row that Initialize adds.
		/// That entry forces the "%" type and locks it; any other fund unlocks the type and clears
		/// the choice.
		/// </summary>
		private void cmbFundType_OnSelectionChangeCommitted(object sender, System.EventArgs e) {
			if(this.cmbFundType.Text == "All"){
				this.cmbInterestType.SelectedIndex = 1;
				this.cmbInterestType.Enabled = false;
			}
			else{
				this.cmbInterestType.Enabled = true;
				this.cmbInterestType.BindingContext[this.cmbInterestType.DataSource].Position = 0;
				this.cmbInterestType.SelectedIndex = -1;
			}
			sContext.SetPanelSecurity(this.Controls, "Resident Fund Interest Processing");
		}
	}
}
