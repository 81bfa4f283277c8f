/*
 * Shows the resident fund batches of the current org unit in a read-only grid and edits one
 * batch's header fields in the group box below it. Initialize loads a DataSet from the server
 * object, binds the grid and the transaction type combo, and copies the current row into the
 * fields. Save, delete and cancel all end by calling Initialize again. Edit, Delete and Details
 * first ask the server to activate the batch for this user, and offer a takeover when another user
 * holds it. The flags bDataChanged, bChange and mblnSuppressCellChange pass discard decisions and
 * suppression between the button handlers and the grid events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using Velreto.Client.PrintDoc;

namespace Velreto.Client.ResidentFund
{
	public class PanelResidentFundBatch : Velreto.Client.Common.CustomUserControl
	{
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.DataGridViewCustom dgBatch;
		private Velreto.Client.Common.VelretoButton btnDetails;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the "FundBatch" and "FundTransaction" tables returned by GetResidentFund_Batch. It
		/// is replaced on every Initialize, and Save writes new and edited rows into it before
		/// sending its changes.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Default view of FundBatch and the grid's data source. Every position read through
		/// BindingContext[dvBatch] is an index into this view.
		/// </summary>
		private DataView dvBatch;
		/// <summary>
		/// True while edits are pending. It is set by DataChanged and by entering edit mode in
		/// SetReadOnly, and cleared when a load finishes or a row change is accepted. Add, Cancel
		/// and row clicks prompt only while it is true.
		/// </summary>
		private Boolean bDataChanged;
		/// <summary>
		/// Server object used for all batch calls. Initialize, Delete and Save create a new one,
		/// while Edit and Details use the current instance, so Initialize must have run before
		/// them.
		/// </summary>
		private Velreto.Server.ResidentFund r;
		/// <summary>
		/// Holds "" after a load, or "Add" or "Edit" while editing. Save checks only for "Add"; any
		/// other value updates the row at the grid's current position.
		/// </summary>
		private string Action = "";
		/// <summary>
		/// Grid position of the last row accepted in dgBatch_OnCurrentCellChanged. It is 0 until
		/// then and is reset to 0 by Delete.
		/// </summary>
		private int iPrevIndex;
		private System.Windows.Forms.GroupBox grpBatch;
		/// <summary>
		/// Holds the answer to the discard prompt raised in dgBatch_OnMouseDown. When true, the
		/// next current-cell change loads the new row; when false, the selection jumps back to
		/// iPrevIndex.
		/// </summary>
		private bool bChange = true;
		/// <summary>
		/// FundBatchID to reselect after the next load, with 0 meaning none. Save also uses it as
		/// the result when there is nothing to send.
		/// </summary>
		private int iStartIndex;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtTotalAmount;
		private System.Windows.Forms.Label lblTotalAmount;
		private System.Windows.Forms.TextBox txtTotalItems;
		private System.Windows.Forms.Label lblTotalItems;
		private Velreto.Client.Common.DateTimePickerCustom dtpTransactionDate;
		private System.Windows.Forms.Label lblTransactionDate;
		private System.Windows.Forms.Label lblTransactionType;
		private Velreto.Client.Common.CustomComboBox cmbTransactionType;
		private System.Windows.Forms.TextBox txtBatchNumber;
		private System.Windows.Forms.Label lblBatchNumber;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		/// <summary>
		/// True while the fields are editable. This is the value CheckEditMode reports.
		/// </summary>
		private bool EditMode;
		/// <summary>
		/// True only during Save's row updates, so that dgBatch_OnCurrentCellChanged returns
		/// without touching the fields.
		/// </summary>
		private bool mblnSuppressCellChange;
		/// <summary>
		/// Taken from the cache in Initialize. Every handler uses it for the user details,
		/// generated keys and panel security.
		/// </summary>
		private SecurityContext sContext;
		#region Constructor/Dispose

		/// <summary>
		/// Builds the controls only. No data is loaded, and sContext, r, ds and dvBatch stay null
		/// until Initialize is called.
		/// </summary>
		public PanelResidentFundBatch()
		{
			InitializeComponent();
                }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgBatch = new Velreto.Client.Common.DataGridViewCustom();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnDetails = new Velreto.Client.Common.VelretoButton();
			this.grpBatch = new System.Windows.Forms.GroupBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblBatchNumber = new System.Windows.Forms.Label();
			this.txtBatchNumber = new System.Windows.Forms.TextBox();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtTotalAmount = new System.Windows.Forms.TextBox();
			this.lblTotalAmount = new System.Windows.Forms.Label();
			this.txtTotalItems = new System.Windows.Forms.TextBox();
			this.lblTotalItems = new System.Windows.Forms.Label();
			this.dtpTransactionDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblTransactionDate = new System.Windows.Forms.Label();
			this.lblTransactionType = new System.Windows.Forms.Label();
			this.cmbTransactionType = new Velreto.Client.Common.CustomComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgBatch)).BeginInit();
			this.grpBatch.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgBatch
			// 
			this.dgBatch.AllowUserToAddRows = false;
			this.dgBatch.AllowUserToDeleteRows = false;
			this.dgBatch.AllowUserToResizeRows = false;
			this.dgBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgBatch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgBatch.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgBatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgBatch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgBatch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgBatch.EnableHeadersVisualStyles = false;
			this.dgBatch.EpisodeNumber = "";
			this.dgBatch.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgBatch.IsKeyStrokeEnabled = false;
			this.dgBatch.KeyStrokeSearchField = "";
			this.dgBatch.Location = new System.Drawing.Point(8, 8);
			this.dgBatch.MultipleEpisodes = false;
			this.dgBatch.MultiSelect = false;
			this.dgBatch.Name = "dgBatch";
			this.dgBatch.PanelName = "";
			this.dgBatch.ReadOnly = true;
			this.dgBatch.RowHeadersVisible = false;
			this.dgBatch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgBatch.RowTemplate.Height = 18;
			this.dgBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgBatch.Size = new System.Drawing.Size(784, 259);
			this.dgBatch.TabIndex = 0;
			this.dgBatch.TabStop = false;
			this.dgBatch.CurrentCellChanged += new System.EventHandler(this.dgBatch_OnCurrentCellChanged);
			this.dgBatch.Sorted += new System.EventHandler(this.dgBatch_Sorted);
			this.dgBatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgBatch_OnMouseDown);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 273);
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
			this.btnEdit.Location = new System.Drawing.Point(89, 273);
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
			this.btnDelete.Location = new System.Drawing.Point(170, 273);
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
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(603, 242);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(689, 242);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDetails
			// 
			this.btnDetails.AccessibleName = "Details Button";
			this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDetails.Icon = "arrow_fwd_vista_24";
			this.btnDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetails.Location = new System.Drawing.Point(712, 270);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.ReadOnlyDisabled = false;
			this.btnDetails.Size = new System.Drawing.Size(80, 32);
			this.btnDetails.TabIndex = 4;
			this.btnDetails.Text = "Details";
			this.btnDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDetails.UseVisualStyleBackColor = false;
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// grpBatch
			// 
			this.grpBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpBatch.Controls.Add(this.txtDescription);
			this.grpBatch.Controls.Add(this.btnCancel);
			this.grpBatch.Controls.Add(this.btnSave);
			this.grpBatch.Controls.Add(this.lblDescription);
			this.grpBatch.Controls.Add(this.lblBatchNumber);
			this.grpBatch.Controls.Add(this.txtBatchNumber);
			this.grpBatch.Controls.Add(this.txtNotes);
			this.grpBatch.Controls.Add(this.lblNotes);
			this.grpBatch.Controls.Add(this.txtTotalAmount);
			this.grpBatch.Controls.Add(this.lblTotalAmount);
			this.grpBatch.Controls.Add(this.txtTotalItems);
			this.grpBatch.Controls.Add(this.lblTotalItems);
			this.grpBatch.Controls.Add(this.dtpTransactionDate);
			this.grpBatch.Controls.Add(this.lblTransactionDate);
			this.grpBatch.Controls.Add(this.lblTransactionType);
			this.grpBatch.Controls.Add(this.cmbTransactionType);
			this.grpBatch.Location = new System.Drawing.Point(8, 317);
			this.grpBatch.Name = "grpBatch";
			this.grpBatch.Size = new System.Drawing.Size(784, 280);
			this.grpBatch.TabIndex = 5;
			this.grpBatch.TabStop = false;
			this.grpBatch.Text = "Resident Fund Batch";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(16, 88);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(753, 21);
			this.txtDescription.TabIndex = 5;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 72);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(100, 16);
			this.lblDescription.TabIndex = 13;
			this.lblDescription.Text = "Description";
			// 
			// lblBatchNumber
			// 
			this.lblBatchNumber.Location = new System.Drawing.Point(16, 24);
			this.lblBatchNumber.Name = "lblBatchNumber";
			this.lblBatchNumber.Size = new System.Drawing.Size(72, 16);
			this.lblBatchNumber.TabIndex = 12;
			this.lblBatchNumber.Text = "Batch #";
			// 
			// txtBatchNumber
			// 
			this.txtBatchNumber.AccessibleName = "Batch #";
			this.txtBatchNumber.Location = new System.Drawing.Point(16, 40);
			this.txtBatchNumber.Name = "txtBatchNumber";
			this.txtBatchNumber.ReadOnly = true;
			this.txtBatchNumber.Size = new System.Drawing.Size(72, 21);
			this.txtBatchNumber.TabIndex = 11;
			this.txtBatchNumber.TabStop = false;
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(16, 136);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(753, 100);
			this.txtNotes.TabIndex = 6;
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 120);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(272, 16);
			this.lblNotes.TabIndex = 8;
			this.lblNotes.Text = "Notes";
			// 
			// txtTotalAmount
			// 
			this.txtTotalAmount.AccessibleName = "Total Amount";
			this.txtTotalAmount.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtTotalAmount.Location = new System.Drawing.Point(592, 40);
			this.txtTotalAmount.MaxLength = 15;
			this.txtTotalAmount.Name = "txtTotalAmount";
			this.txtTotalAmount.Size = new System.Drawing.Size(179, 21);
			this.txtTotalAmount.TabIndex = 4;
			// 
			// lblTotalAmount
			// 
			this.lblTotalAmount.AccessibleName = "";
			this.lblTotalAmount.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblTotalAmount.Location = new System.Drawing.Point(592, 24);
			this.lblTotalAmount.Name = "lblTotalAmount";
			this.lblTotalAmount.Size = new System.Drawing.Size(80, 16);
			this.lblTotalAmount.TabIndex = 6;
			this.lblTotalAmount.Text = "Total Amount";
			// 
			// txtTotalItems
			// 
			this.txtTotalItems.AccessibleName = "Total Items";
			this.txtTotalItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtTotalItems.Location = new System.Drawing.Point(440, 40);
			this.txtTotalItems.MaxLength = 10;
			this.txtTotalItems.Name = "txtTotalItems";
			this.txtTotalItems.Size = new System.Drawing.Size(128, 21);
			this.txtTotalItems.TabIndex = 3;
			// 
			// lblTotalItems
			// 
			this.lblTotalItems.AccessibleName = "";
			this.lblTotalItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblTotalItems.Location = new System.Drawing.Point(440, 24);
			this.lblTotalItems.Name = "lblTotalItems";
			this.lblTotalItems.Size = new System.Drawing.Size(104, 16);
			this.lblTotalItems.TabIndex = 4;
			this.lblTotalItems.Text = "Total Items";
			// 
			// dtpTransactionDate
			// 
			this.dtpTransactionDate.AccessibleName = "Transaction Date";
			this.dtpTransactionDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dtpTransactionDate.Location = new System.Drawing.Point(296, 40);
			this.dtpTransactionDate.LowCalendar = 0;
			this.dtpTransactionDate.MonthOnly = false;
			this.dtpTransactionDate.Name = "dtpTransactionDate";
			this.dtpTransactionDate.Size = new System.Drawing.Size(120, 24);
			this.dtpTransactionDate.TabIndex = 2;
			// 
			// lblTransactionDate
			// 
			this.lblTransactionDate.AccessibleName = "";
			this.lblTransactionDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblTransactionDate.Location = new System.Drawing.Point(296, 24);
			this.lblTransactionDate.Name = "lblTransactionDate";
			this.lblTransactionDate.Size = new System.Drawing.Size(112, 16);
			this.lblTransactionDate.TabIndex = 2;
			this.lblTransactionDate.Text = "Transaction Date";
			// 
			// lblTransactionType
			// 
			this.lblTransactionType.AccessibleName = "";
			this.lblTransactionType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblTransactionType.Location = new System.Drawing.Point(120, 24);
			this.lblTransactionType.Name = "lblTransactionType";
			this.lblTransactionType.Size = new System.Drawing.Size(128, 16);
			this.lblTransactionType.TabIndex = 0;
			this.lblTransactionType.Text = "Transaction Type";
			// 
			// cmbTransactionType
			// 
			this.cmbTransactionType.AccessibleName = "Transaction Type";
			this.cmbTransactionType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbTransactionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTransactionType.Location = new System.Drawing.Point(120, 40);
			this.cmbTransactionType.Name = "cmbTransactionType";
			this.cmbTransactionType.Size = new System.Drawing.Size(152, 22);
			this.cmbTransactionType.TabIndex = 1;
			// 
			// PanelResidentFundBatch
			// 
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgBatch);
			this.Controls.Add(this.grpBatch);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PanelResidentFundBatch";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgBatch)).EndInit();
			this.grpBatch.ResumeLayout(false);
			this.grpBatch.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public bool Initialize()
		{
			// Read first, because the access check below and every later handler depend on it.
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// When access is Hidden the panel hides itself and returns false without loading any
			// data.
			if (sContext.CheckAccess("Resident Fund Batch", "", 0, true) == (int)SecurityContext.Access.Hidden)  
			{
				Visible = false;
				return false;
			}
			Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			mblnSuppressCellChange= false;

			Action = "";
			EditMode= false;

			// A fresh server object is created for each load.
			r = new Velreto.Server.ResidentFund();
			// Loads both the batch list ("FundBatch") and the transaction type lookup
			// ("FundTransaction") for the current org unit.
			ds = r.GetResidentFund_Batch(sContext.OrgUnitID, sContext.GenerateKey());
			// The view and the combo source both come from the new DataSet, so nothing from an
			// earlier load stays bound.
			dvBatch = ds.Tables["FundBatch"].DefaultView;
			cmbTransactionType.DataSource = ds.Tables["FundTransaction"];
			cmbTransactionType.DisplayMember = "FullDesc";
			cmbTransactionType.ValueMember = "FundTransactionID";
			cmbTransactionType.BindingContext[ds.Tables["FundTransaction"]].Position = 0;
			// Resetting the binding position and then setting SelectedIndex to -1 leaves the combo
			// showing no type until a row or the user picks one.
			cmbTransactionType.SelectedIndex = -1;

			int iPos;

			// Grid columns are built only on the first call. Later calls to Initialize, after
			// save, delete or cancel, just rebind.
			if (dgBatch.Columns.Count == 0) 
			{
				// Columns are added with autosize off and AutoGenerateColumns false, so only the
				// five columns below appear. Fill mode is switched on after binding.
				dgBatch.RowHeadersVisible= false;
				dgBatch.AutoGenerateColumns =  false;
				dgBatch.AutoSizeColumnsMode=  DataGridViewAutoSizeColumnsMode.None;

				dgBatch.PanelName = "Resident Fund Batch";

				DataGridViewShortDateColumn ctlShortDateColumn = new DataGridViewShortDateColumn();
				ctlShortDateColumn.DataPropertyName = "TransactionDate";
				ctlShortDateColumn.HeaderText = "Transaction Date";
				ctlShortDateColumn.MinimumWidth = 100;
				// FillWeight sets each column's share of the grid width in Fill mode. With weights
				// 5, 1, 60, 5 and 30 (101 in total), the description column gets about 60/101 of
				// the width and never less than its MinimumWidth.
				ctlShortDateColumn.FillWeight= 5;
				dgBatch.AddGridColumn(ctlShortDateColumn);

				DataGridViewColumnCustom ctlColumnCustomBatch = new DataGridViewColumnCustom();
				ctlColumnCustomBatch.DataPropertyName = "FundBatchID";
				ctlColumnCustomBatch.HeaderText = "Batch #";
				ctlColumnCustomBatch.MinimumWidth = 50;
				ctlColumnCustomBatch.FillWeight= 1;
				dgBatch.AddGridColumn(ctlColumnCustomBatch);

				// Bound to the row's Description field, which is separate from the
				// BatchDescription shown in txtDescription.
				DataGridViewColumnCustom ctlColumnCustomDesc = new DataGridViewColumnCustom();
				ctlColumnCustomDesc.DataPropertyName = "Description";
				ctlColumnCustomDesc.HeaderText = "Transaction Type";
				ctlColumnCustomDesc.MinimumWidth = 350;
				ctlColumnCustomDesc.FillWeight= 60;
				dgBatch.AddGridColumn(ctlColumnCustomDesc);

				DataGridViewColumnCustom ctlColumnCustomTotalItems = new DataGridViewColumnCustom();
				ctlColumnCustomTotalItems.DataPropertyName = "TotalItems";
				ctlColumnCustomTotalItems.HeaderText = "Total Items";
				ctlColumnCustomTotalItems.MinimumWidth = 100;
				ctlColumnCustomTotalItems.FillWeight= 5;
				dgBatch.AddGridColumn(ctlColumnCustomTotalItems);

				DataGridViewMoneyColumn ctlColumnTotalAmount = new DataGridViewMoneyColumn();
				ctlColumnTotalAmount.DataPropertyName = "TotalAmount";
				ctlColumnTotalAmount.HeaderText = "Total Amount";
				ctlColumnTotalAmount.MinimumWidth = 168;
				ctlColumnTotalAmount.FillWeight= 30;
				dgBatch.AddGridColumn(ctlColumnTotalAmount);

			}
			dgBatch.Enabled= true;
			dgBatch.DataSource= dvBatch;
			dgBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgBatch.AutoResizeColumns();

			// Cleared so that the fields show blanks when the view is empty and no row is current.
			dtpTransactionDate.ClearDate();
			txtTotalItems.Text="";
			txtTotalAmount.Text="";
			txtNotes.Text = "";
			txtBatchNumber.Text="";

			Action = "";

			// A positive iStartIndex is a FundBatchID to select, set after a save. It is used once
			// and then cleared. If no row matches, the grid keeps its default selection.
			if (iStartIndex > 0)
			{
				// The loop does not stop at a match, so if an ID appeared twice the last matching
				// row would stay selected.
				for(int i = 0; i < dvBatch.Count; i++)
				{
					if ((int)dvBatch[i]["FundBatchID"] == iStartIndex)
					{
						dgBatch.SelectGridRowByIndex(i);
					}
				}
				iStartIndex = 0;
			}
			else 
			{
				// On the first load iPrevIndex is 0, so the first row is selected.
				dgBatch.SelectGridRowByIndex(iPrevIndex);			
			}
			// Read after the selection above, so iPos is the row just selected, or -1 when the
			// view is empty.
			iPos = dgBatch.BindingContext[dvBatch].Position;
			if (iPos > -1)
			{
				DataRowView drv = dvBatch[iPos];
				try
				{
					// Failures are ignored so that a type missing from the lookup, or a null date,
					// leaves the field blank instead of stopping the load.
					cmbTransactionType.SelectedValue = drv["FundTransactionID"];							
				}
				catch 
				{
				}
				try
				{
					dtpTransactionDate.Text = ((DateTime)drv["TransactionDate"]).ToString("MM/dd/yyyy");
				}
				catch 
				{
				}
				// A DBNull TotalItems value shows as "" here.
				txtTotalItems.Text = drv["TotalItems"].ToString();
				// Shown in the current culture's currency format. IsValid and Save parse it back
				// with NumberStyles.Currency, so the symbol and group separators are accepted.
				txtTotalAmount.Text = Convert.ToDecimal(drv["TotalAmount"]).ToString("C");				
				txtNotes.Text = drv["Notes"].ToString();		
				txtBatchNumber.Text = drv["FundBatchID"].ToString();
				txtDescription.Text = drv["BatchDescription"].ToString();
			}
		
			// Switches to view mode: fields read-only, Add, Edit, Delete and Details enabled, Save
			// and Cancel disabled. The next line then disables Edit, Delete and Details when no
			// row is current.
			SetReadOnly(Controls, true);
			btnDetails.Enabled = btnEdit.Enabled = btnDelete.Enabled = (iPos > -1);

			// Change handlers are attached on every call, so each Initialize adds another handler
			// to the same controls. It is harmless only because DataChanged just sets a flag.
			SetChanges( Controls );
			// Cleared after SetReadOnly and SetChanges, so that loading the fields does not count
			// as a user change.
			bDataChanged = false;

			// Applied last, so that access rights can override the enabled states set above.
			sContext.SetPanelSecurity(Controls, "Resident Fund Batch");

			Cursor.Current = Cursors.Default;

			return true;
		}

		/// <summary>
		/// Walks the control tree recursively; bFlag true means view mode and false means edit
		/// mode. Controls of other types, such as the group box, are left unchanged, but their
		/// children are still visited.
		/// </summary>
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection collControl, Boolean bFlag) 
		{
			foreach(Control c in collControl)
			{
				if (c is TextBox)
				{
					// The batch number is never editable, because it shows the server-assigned
					// FundBatchID.
					if (c.Name != "txtBatchNumber")
					{
						((TextBox)c).ReadOnly = bFlag;
						c.TabStop = !bFlag;
					}
				}
				else if (c is CustomComboBox) 
				{
					((CustomComboBox)c).Enabled = !bFlag;
				} 
				else if (c is DateTimePickerCustom) 
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				} 
				else if (c is Button) 
				{
					// Save and Cancel are enabled only while editing. The other buttons follow the
					// opposite rule and are then re-filtered by SetPanelSecurity.
					if (c.Name == "btnSave" || c.Name == "btnCancel")
						c.Enabled = !bFlag;
					else
						c.Enabled = bFlag;
				}

				// The recursion is what reaches the fields and the Save and Cancel buttons,
				// because they sit inside grpBatch.
				SetReadOnly(c.Controls, bFlag);

				// Set on every pass of the loop, so EditMode and panel security are reapplied once
				// for each control, recursively. EditMode ends up as !bFlag only if the collection
				// holds at least one control.
				EditMode = !bFlag;
				sContext.SetPanelSecurity(Controls, "Resident Fund Batch");
			}

			// Entering edit mode (bFlag false) marks the data as changed before anything is typed.
			// Switching to edit therefore always triggers the discard prompt on Add, Cancel or row
			// change.
			bDataChanged = !bFlag;
		}

		/// <summary>
		/// Clears the fields and enters edit mode with Action set to "Add". No row is created and
		/// no server call is made until Save.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (bDataChanged && MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			Action = "Add";
			cmbTransactionType.BindingContext[ds.Tables["FundTransaction"]].Position = 0;
			cmbTransactionType.SelectedIndex = -1;
			dtpTransactionDate.ClearDate();
			txtTotalItems.Text = "";
			txtTotalAmount.Text = "";
			txtNotes.Text = "";
			txtBatchNumber.Text = "";
			txtDescription.Text = "";

			// The grid stays enabled, so clicking another row now raises the discard prompt in
			// dgBatch_OnMouseDown.
			SetReadOnly(Controls, false);
			sContext.SetPanelSecurity(Controls, "Resident Fund Batch");
		}

		/// <summary>
		/// Edit mode starts only when the server accepts activation of the selected batch, either
		/// directly or after a takeover. The fields keep the values already loaded from that row.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			int iPos = dgBatch.BindingContext[dvBatch].Position;
			if (iPos > -1)
			{
				Cursor.Current = Cursors.WaitCursor;
				// The status call sends the batch ID, user name, user ID, process code and a
				// generated key. A result of 0 or more lets editing start.
				int iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.Activate, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;
				if (iReturn < 0)
				{
					// A negative status means the batch could not be activated. Only the in-use
					// code offers a takeover; any other negative code ends with an error.
					if (iReturn == (int)Audit.AuditReturn.inuse)
					{
						if (MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?", 
							"Resident Fund Batch", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{

							Cursor.Current = Cursors.WaitCursor;
							// The second call with Process.None is made only after the user agrees
							// to take over a batch that another user holds. Any negative result
							// still aborts.
							iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.None, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							if (iReturn < 0)
							{
								MessageBox.Show("Error Resident Fund Batch");
								return;
							}
							SetReadOnly(Controls, false);	
							Action = "Edit";
						}
						else
						{
							return;
						}
					}
					else
					{
						MessageBox.Show("Error Resident Fund Batch");
						return;
					}
				}	
				else 
				{
					SetReadOnly(Controls, false);	
					Action = "Edit";
				}
				// Runs after either route into edit mode and re-filters the buttons by access
				// rights.
				sContext.SetPanelSecurity(Controls, "Resident Fund Batch");
			}
			else 
			{
				MessageBox.Show("Please select a valid batch.", 
					"Error:Resident Fund Batch",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Hooks DataChanged to every TextBox and CustomComboBox in the tree. Controls of type
		/// DataGridCustom, and their children, are skipped.
		/// </summary>
		private void SetChanges( System.Windows.Forms.Control.ControlCollection collControl )
		{
			foreach(Control c in collControl) 
			{
				// Only TextBox TextChanged and combo SelectionChangeCommitted mark data as
				// changed. Edits to the date picker alone do not.
				if (!(c is DataGridCustom)) 
				{
					if (c is TextBox)
					{
						((TextBox)c).TextChanged += new EventHandler(DataChanged);
					}
					if (c is CustomComboBox)
					{
						((CustomComboBox)c).SelectionChangeCommitted += new EventHandler(DataChanged);
					}
					SetChanges(c.Controls);
				}				
			}
		}

		/// <summary>
		/// One handler is shared by every hooked control, and all it does is raise the flag.
		/// </summary>
		protected void DataChanged(object sender, System.EventArgs e)
		{
			bDataChanged = true;
		}

		/// <summary>
		/// A header-click sort changes the view order, so the row at the binding position is
		/// selected again to keep the highlight on it.
		/// </summary>
		private void dgBatch_Sorted(object sender, System.EventArgs e)
		{
			dgBatch.SelectGridRowByIndex(dgBatch.BindingContext[dvBatch].Position);
		}

		private void dgBatch_OnMouseDown(object sender, MouseEventArgs e)
		{
			// RowIndex is -1 for clicks on headers or empty space, so clicking a header to sort
			// never prompts.
			DataGridView.HitTestInfo myHitTest = dgBatch.HitTest(e.X, e.Y);
			int iPos = dgBatch.BindingContext[dvBatch].Position;
			// The prompt appears only when an edit is pending and the click lands on a different
			// data row. The answer is stored in bChange for the CurrentCellChanged event that
			// follows the click.
			if (bDataChanged && myHitTest.RowIndex > -1 && myHitTest.RowIndex != iPos)
			{
				bChange = MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			}
		}

		/// <summary>
		/// Loads the newly current row into the fields and returns to view mode. It does nothing
		/// while Save runs, and it restores the old row if the user refused to discard changes.
		/// </summary>
		private void dgBatch_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			if (mblnSuppressCellChange) 
			{
				return;
			}

			if (bChange) 
			{
				int iPos = dgBatch.BindingContext[dvBatch].Position;
				// When no row is current, the fields keep their old text, but view mode is still
				// restored below.
				if (iPos > -1)
				{
					DataRowView drv = dvBatch[iPos];

					try
					{
						cmbTransactionType.SelectedValue = drv["FundTransactionID"];							
					}
					catch 
					{
					}
					try
					{
						dtpTransactionDate.Text = ((DateTime)drv["TransactionDate"]).ToString("MM/dd/yyyy");
					}
					catch 
					{
					}
					txtTotalItems.Text = drv["TotalItems"].ToString();
					txtTotalAmount.Text = Convert.ToDecimal(drv["TotalAmount"]).ToString("C");				
					txtNotes.Text = drv["Notes"].ToString();		
					txtBatchNumber.Text = drv["FundBatchID"].ToString();
					txtDescription.Text = drv["BatchDescription"].ToString();
				}
				// Leaves edit mode even if Add or Edit was active, because the row change has been
				// accepted.
				SetReadOnly(Controls, true); 
				// Remembered so that Initialize and a refused row change can restore this
				// selection.
				iPrevIndex = iPos;
				bDataChanged = false;
				sContext.SetPanelSecurity(Controls, "Resident Fund Batch");
			}
			else 
			{
				// The user declined to discard changes, so the selection goes back to the previous
				// row. bChange is reset so that the next row change is accepted again.
				dgBatch.SelectGridRowByIndex(iPrevIndex);
				bChange = true;
			}
		}

		/// <summary>
		/// Activates the selected batch, offering a takeover when it is in use, then asks for
		/// confirmation and deletes it. Both routes end in the same confirm, delete and reload
		/// steps.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iPos = dgBatch.BindingContext[dvBatch].Position;
			if (iPos > -1)
			{
				Cursor.Current = Cursors.WaitCursor;
				// The batch is activated for this user before deleting, so a batch held by someone
				// else needs the same takeover confirmation as Edit and Details.
				int iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.Activate, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;
				if (iReturn < 0)
				{
					if (iReturn == (int)Audit.AuditReturn.inuse)
					{
						if (MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?", 
							"Resident Fund Batch", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.None, sContext.GenerateKey());
							if (iReturn < 0)
							{
								MessageBox.Show("Error Resident Fund Batch");
								return;
							}
							if (MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							{
								return;
							}
							r = new Velreto.Server.ResidentFund();
							Cursor.Current = Cursors.WaitCursor;
							// A return of 0 means the batch was deleted, and Initialize then
							// rebuilds the list from the server.
							iReturn = r.DeleteResidentFund_Batch((int)dvBatch[iPos]["FundBatchID"], sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							// Both indexes are reset because the deleted row's position may no
							// longer exist. Initialize then selects the first row.
							iPrevIndex = 0;
							iStartIndex = 0;
							// Deletion succeeds only when 0 is returned. Any other value leaves
							// the list unchanged.
							if (iReturn == 0)
							{
								Initialize();
							}
							else 
							{
								MessageBox.Show("There was a problem with your save.");
							}
						}
						else
						{
							return;
						}
					}
					else
					{
						MessageBox.Show("Error Resident Fund Batch");
						return;
					}
				}
				else 
				{					
					if (MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
					r = new Velreto.Server.ResidentFund();
					Cursor.Current = Cursors.WaitCursor;
					iReturn = r.DeleteResidentFund_Batch((int)dvBatch[iPos]["FundBatchID"], sContext.GenerateKey());
					Cursor.Current = Cursors.Default;
					iPrevIndex = 0;
					iStartIndex = 0;
					if (iReturn == 0)
					{
						Initialize();
					}
					else
					{
						MessageBox.Show("There was a problem with your save.");
					}
				}		 
			}
		}

		/// <summary>
		/// Opens the detail panel for the selected batch after the same activation and takeover
		/// steps as Edit. The detail panel takes this panel's place in the parent and in the cached
		/// PanelList.
		/// </summary>
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			int iPos = dgBatch.BindingContext[dvBatch].Position;
			if (iPos > -1)
			{
				Cursor.Current = Cursors.WaitCursor;
				// The activation result is checked only after Notes and BatchDescription are read.
				// A read failure on either falls back to an empty string.
				int iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.Activate, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;
				string sDesc = "";
				string sNotes = "";
				try 
				{
					sNotes = dvBatch[iPos]["Notes"].ToString();
				}
				catch 
				{
					sNotes = "";
				}
				try 
				{
					sDesc = dvBatch[iPos]["BatchDescription"].ToString();
				}
				catch 
				{
					sDesc = "";
				}
				if (iReturn < 0)
				{
					if (iReturn == (int)Audit.AuditReturn.inuse)
					{
						if (MessageBox.Show("Another user has control of this resident fund process. Do you want to assume control?", 
							"Resident Fund Batch", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							Cursor.Current = Cursors.WaitCursor;
							iReturn = r.SetResidentFundBatchStatus((int)dvBatch[iPos]["FundBatchID"], sContext.UserName, sContext.UserID, (int)Audit.Process.None, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;
							if (iReturn < 0)
							{
								MessageBox.Show("Error Resident Fund Batch");
								return;
							}
							// The detail panel receives this panel as its return target, together
							// with the batch key, transaction type and date.
							PanelResidentFundDetail myPanel = new PanelResidentFundDetail((int)dvBatch[iPos]["FundBatchID"], (int)dvBatch[iPos]["FundTransactionID"], this, (DateTime)dvBatch[iPos]["TransactionDate"], sDesc, sNotes);
							// The detail panel gets this panel's parent and fills it, taking this
							// panel's place on screen.
							myPanel.Parent = this.Parent;
							myPanel.Dock = DockStyle.Fill;
							// PanelList holds at most one entry at its front: the current panel is
							// replaced by the detail panel before this one is hidden.
							if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
								((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
							((ArrayList)Cache.GetCacheObject("PanelList")).Add(myPanel);
							this.Visible = false;
							myPanel.Visible = true;
							// Initialize runs after the detail panel is shown. This panel is only
							// hidden, and the detail panel keeps a reference to it.
							myPanel.Initialize();
						}
						else
						{
							return;
						}
					}
					else
					{
						MessageBox.Show("Error Resident Fund Batch");
						return;
					}
				}
				else 
				{					
					PanelResidentFundDetail myPanel = new PanelResidentFundDetail((int)dvBatch[iPos]["FundBatchID"], (int)dvBatch[iPos]["FundTransactionID"], this, (DateTime)dvBatch[iPos]["TransactionDate"], sDesc, sNotes);
					myPanel.Parent = this.Parent;
					myPanel.Dock = DockStyle.Fill;
					if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
						((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
					((ArrayList)Cache.GetCacheObject("PanelList")).Add(myPanel);
					this.Visible = false;
					myPanel.Visible = true;
					myPanel.Initialize();
				}		 
			}
		}

		/// <summary>
		/// Checks the four required fields and shows a single message listing every failure. Notes
		/// and description are optional.
		/// </summary>
		private Boolean IsValid()
		{
			bool bValid = true;
			string strErrMsg = "";				
					
			// Every check runs, so all problems are reported together in one message. Total Items
			// must fit in Int32, for example "12". Total Amount accepts currency text such as
			// "$1,234.50".
			if (cmbTransactionType.SelectedIndex < 0) 
			{
				bValid=false;
				strErrMsg = strErrMsg + "Transaction Type Required.\n";
			}
			if (dtpTransactionDate.Text.Length ==0) 
			{
				bValid=false;
				strErrMsg = strErrMsg + "Transaction Date Required.\n";
			}
			else 
			{
				try 
				{			
					DateTime.Parse(dtpTransactionDate.Text);
				} 
				catch 
				{
					bValid=false;
					strErrMsg = strErrMsg + "Invalid Transaction Date.\n";
				}
			}

			if (txtTotalItems.Text.Length ==0) 
			{
				bValid=false;
				strErrMsg = strErrMsg + "Total Items Required.\n";
			}
			else 
			{
				try 
				{			
					// "12" passes, while "12.5" or "abc" fails and adds "Invalid Total Items."
					Convert.ToInt32(txtTotalItems.Text);
				} 
				catch 
				{
					bValid=false;
					strErrMsg = strErrMsg + "Invalid Total Items.\n";
				}
			}
			if (txtTotalAmount.Text.Length ==0) 
			{
				bValid=false;
				strErrMsg = strErrMsg + "Total Amount Required.\n";
			}
			else 
			{
				try 
				{			
					// In a US culture "$1,234.50" parses to 1234.50, while "1.2.3" fails.
					Decimal.Parse(txtTotalAmount.Text,NumberStyles.Currency);
				} 
				catch 
				{
					bValid=false;
					strErrMsg = strErrMsg + "Invalid Total Amount.\n";
				}
			}


			if (!bValid) 
			{
				MessageBox.Show(strErrMsg, 
					"Error: Resident Fund Batch");
			}
			return bValid;
		}

		/// <summary>
		/// Writes the form into a FundBatch row, sends the DataSet's changes to the server and
		/// reloads on success. On failure it undoes the local row change and leaves the fields
		/// editable.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid()) 
			{
				// Suppresses dgBatch_OnCurrentCellChanged while rows are added and edited.
				// Otherwise the row change would reload the fields from the grid and overwrite
				// what the user typed before it is saved.
				mblnSuppressCellChange = true;
				DataRow dr;
				if (Action == "Add") 
				{
					dr = ds.Tables["FundBatch"].NewRow();
					// 0 is the ID placeholder for a new batch; the server returns the real one.
					dr["FundBatchID"] = 0;
					dr["OrgUnitID"] = sContext.OrgUnitID;
					// The row is added to the table before its fields are set, so it is already in
					// the Added state when the values below go in, and GetChanges picks it up.
					ds.Tables["FundBatch"].Rows.Add(dr);
				}
				else 
				{
					// Uses the row at the current grid position, which is the row Edit started on
					// unless the selection has moved since.
					dr = dvBatch[dgBatch.BindingContext[dvBatch].Position].Row;
				}				
				dr["UserName"] = sContext.UserName;
				dr["UserID"] = sContext.UserID;
				// SelectedValue is the FundTransactionID, because Initialize set ValueMember to
				// that column.
				dr["FundTransactionID"]= cmbTransactionType.SelectedValue;
				// These parses repeat the ones IsValid ran on the same text, so they succeed here.
				dr["TransactionDate"] = DateTime.Parse(dtpTransactionDate.Text);
				dr["TotalItems"] = Convert.ToInt32(txtTotalItems.Text);
				dr["TotalAmount"] = Decimal.Parse(txtTotalAmount.Text,NumberStyles.Currency);	
				dr["Notes"] = txtNotes.Text;			
				dr["BatchDescription"] = txtDescription.Text;			
			
				r = new Velreto.Server.ResidentFund();

				Cursor.Current = Cursors.WaitCursor;				
				// The preset iStartIndex is what gets tested when the DataSet has no changes. It
				// is normally 0, so a save with nothing changed falls into the failure branch
				// below.
				int iReturn = iStartIndex;
				// Must run before ds.GetChanges() so that the changes sent to the server have
				// already been through TZProcessDataSet.
				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "server");
				if (ds.HasChanges())
				{
					// GetChanges sends only the added or modified rows, not the whole table.
					iReturn = r.SetResidentFund_Batch(ds.GetChanges(), sContext.GenerateKey());
				}
				Cursor.Current = Cursors.Default;
				// Cleared before Initialize, so that the reload can fill the fields through the
				// grid again.
				mblnSuppressCellChange = false;
				// A positive return is taken as the saved batch's FundBatchID. It goes into
				// iStartIndex so that Initialize reselects that row after the reload.
				if (iReturn > 0)
				{
					iStartIndex = iReturn;
					Initialize();
				}
				else 
				{
					// For an Add the unsaved new row is deleted; for an Edit the existing batch's
					// values are restored. The table's changes are then accepted.
					if (Action == "Add")
						dr.Delete();
					else
						dr.RejectChanges();
					// Delete on an Added row removes it at once, and RejectChanges restores an
					// edited row's original values. AcceptChanges then leaves the table with no
					// pending changes, so a later save does not resend them.
					ds.Tables["FundBatch"].AcceptChanges();
					// -74 is the only server return given its own message: a closed transaction
					// period. Every other non-positive result gets the generic save error.
					if (iReturn == -74)
					{
						MessageBox.Show("Information can not be added to a closed transaction period.");
					}
					else
					{
					
						MessageBox.Show("There was a problem with your save.");
					}
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Initialize reloads from the server, which drops the local field values and returns
			// the panel to view mode.
			if (bDataChanged && MessageBox.Show("Are you sure you wish to discard your changes?", "Discard changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			Initialize();
		}

		/// <summary>
		/// Reports whether the panel is in edit mode, so callers can see that unsaved edits may
		/// exist.
		/// </summary>
		public bool CheckEditMode()
		{
			// True after Add or Edit. It is false initially, after any load and after an accepted
			// row change.
			return EditMode;
		}
	}
}
