/*
 * Lists group attendance batches in a read-only grid above an edit form, and moves between a
 * browse mode and an edit mode through SetReadOnly. Initialize loads the batch and session tables
 * from the server and the clinician views from the cache, binds them, and reselects the batch
 * whose ID is held in iValue. Edit, Delete and Details each ask the server for control of the
 * selected batch first, and offer to take control when another user holds it. Save checks the
 * form, writes it into a new or current row and sends only the changed rows, then reloads through
 * Initialize. The handlers share the grid's binding position on dvData and the flags editmode,
 * Action, iValue, iIndex and mblnSuspendCellChange.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Summary description for PanelGroupAttendanceBatch.
	/// </summary>
	public class PanelGroupAttendanceBatch : CustomUserControl
	{
		private Velreto.Client.Common.DataGridViewCustom dgBatch;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private System.Windows.Forms.GroupBox grpBatch;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnDetails;
		private System.Windows.Forms.Label lblBatchDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpBatchDate;
		private System.Windows.Forms.Label lblSessionDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpSessionDate;
		private System.Windows.Forms.Label lblSession;
		private Velreto.Client.Common.CustomComboBox cmbSession;
		private System.Windows.Forms.Label lblBuildingRoom;
		private System.Windows.Forms.TextBox txtBuildingRoom;
		private System.Windows.Forms.Label lblSessionTime;
		private System.Windows.Forms.TextBox txtSessionTime;
		private System.Windows.Forms.Label lblClinician;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.Label lblAttendees;
		private System.Windows.Forms.TextBox txtAttendees;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the GroupAttendanceBatch and xGroupAttendance tables. Each Initialize replaces the
		/// whole set with a new one from the server.
		/// </summary>
		private DataSet dsBatch;
		/// <summary>
		/// Every handler finds the current batch by the grid's binding position on this view, so
		/// the position and the view's row order must stay in step.
		/// </summary>
		private DataView dvData;
		private Velreto.Server.Client c;
		/// <summary>
		/// While true, dgBatch_OnCurrentCellChanged does nothing. Save sets it before rebinding,
		/// and Initialize clears it.
		/// </summary>
		private bool mblnSuspendCellChange;
		/// <summary>
		/// iValue is the batch ID to reselect after a reload, and 0 means none. iIndex is the grid
		/// position to go back to when the user refuses to discard changes.
		/// </summary>
		private int iValue, iIndex;
		/// <summary>
		/// Set only as the inverse of SetReadOnly's flag, and cleared directly by Save, Initialize
		/// and the cell-change handler.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Either "Add" or "Edit" while editing, and empty while browsing. Save reads it to decide
		/// between a new row and the current one.
		/// </summary>
		private string Action = "";
		/// <summary>
		/// False for the whole of Initialize, so cell changes caused by rebinding the grid are
		/// ignored.
		/// </summary>
		private bool bInitialized;
		private System.Windows.Forms.Label lblBatch;
		private System.Windows.Forms.TextBox txtBatchNumber;
		private System.Windows.Forms.RadioButton rdoQuick;
		private System.Windows.Forms.RadioButton rdoDetail;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The row Save fills in. For Add it is a row new to the table, and it is removed again if
		/// the server call fails.
		/// </summary>
		private DataRow drFinal;
		private SecurityContext sContext;
		/// <summary>
		/// Both views filter the cached Clinician table to the user's org unit and sort active
		/// clinicians first. The active view also drops rows with a negative ActiveStatus.
		/// </summary>
		private DataView dvActiveClinicians, dvClinicians;

		/// <summary>
		/// Only builds the controls. Initialize must run before any button is used, because every
		/// handler needs sContext, dsBatch and dvData.
		/// </summary>
		public PanelGroupAttendanceBatch()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// Clean up any resources being used.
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

		/// <summary>
		/// Checks if edit mode is currently enabled.  Used for determining if data should be saved
		/// when closing app.
		/// </summary>
		public bool CheckEditMode()
		{
			return editmode;
		}

		#region Component Designer generated code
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
			this.grpBatch = new System.Windows.Forms.GroupBox();
			this.rdoQuick = new System.Windows.Forms.RadioButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.rdoDetail = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBatchNumber = new System.Windows.Forms.TextBox();
			this.lblBatch = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtAttendees = new System.Windows.Forms.TextBox();
			this.lblAttendees = new System.Windows.Forms.Label();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.txtSessionTime = new System.Windows.Forms.TextBox();
			this.lblSessionTime = new System.Windows.Forms.Label();
			this.txtBuildingRoom = new System.Windows.Forms.TextBox();
			this.lblBuildingRoom = new System.Windows.Forms.Label();
			this.cmbSession = new Velreto.Client.Common.CustomComboBox();
			this.lblSession = new System.Windows.Forms.Label();
			this.dtpSessionDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblSessionDate = new System.Windows.Forms.Label();
			this.dtpBatchDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblBatchDate = new System.Windows.Forms.Label();
			this.btnDetails = new Velreto.Client.Common.VelretoButton();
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
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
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
			this.dgBatch.Size = new System.Drawing.Size(784, 280);
			this.dgBatch.TabIndex = 0;
			this.dgBatch.TabStop = false;
			this.dgBatch.CurrentCellChanged += new System.EventHandler(this.dgBatch_OnCurrentCellChanged);
			this.dgBatch.Sorted += new System.EventHandler(this.dgBatch_Sorted);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(16, 297);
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
			this.btnEdit.Location = new System.Drawing.Point(97, 297);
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
			this.btnDelete.Location = new System.Drawing.Point(178, 297);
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
			// grpBatch
			// 
			this.grpBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpBatch.Controls.Add(this.rdoQuick);
			this.grpBatch.Controls.Add(this.btnCancel);
			this.grpBatch.Controls.Add(this.btnSave);
			this.grpBatch.Controls.Add(this.rdoDetail);
			this.grpBatch.Controls.Add(this.label1);
			this.grpBatch.Controls.Add(this.txtBatchNumber);
			this.grpBatch.Controls.Add(this.lblBatch);
			this.grpBatch.Controls.Add(this.txtNotes);
			this.grpBatch.Controls.Add(this.lblNotes);
			this.grpBatch.Controls.Add(this.txtAttendees);
			this.grpBatch.Controls.Add(this.lblAttendees);
			this.grpBatch.Controls.Add(this.cmbClinician);
			this.grpBatch.Controls.Add(this.lblClinician);
			this.grpBatch.Controls.Add(this.txtSessionTime);
			this.grpBatch.Controls.Add(this.lblSessionTime);
			this.grpBatch.Controls.Add(this.txtBuildingRoom);
			this.grpBatch.Controls.Add(this.lblBuildingRoom);
			this.grpBatch.Controls.Add(this.cmbSession);
			this.grpBatch.Controls.Add(this.lblSession);
			this.grpBatch.Controls.Add(this.dtpSessionDate);
			this.grpBatch.Controls.Add(this.lblSessionDate);
			this.grpBatch.Controls.Add(this.dtpBatchDate);
			this.grpBatch.Controls.Add(this.lblBatchDate);
			this.grpBatch.Location = new System.Drawing.Point(8, 332);
			this.grpBatch.Name = "grpBatch";
			this.grpBatch.Size = new System.Drawing.Size(784, 265);
			this.grpBatch.TabIndex = 5;
			this.grpBatch.TabStop = false;
			this.grpBatch.Text = "Group Attendance Batch";
			// 
			// rdoQuick
			// 
			this.rdoQuick.AutoSize = true;
			this.rdoQuick.Location = new System.Drawing.Point(164, 142);
			this.rdoQuick.Name = "rdoQuick";
			this.rdoQuick.Size = new System.Drawing.Size(120, 17);
			this.rdoQuick.TabIndex = 10;
			this.rdoQuick.TabStop = true;
			this.rdoQuick.Text = "Session Quick Entry";
			this.rdoQuick.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(688, 227);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 13;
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
			this.btnSave.Location = new System.Drawing.Point(602, 227);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// rdoDetail
			// 
			this.rdoDetail.AutoSize = true;
			this.rdoDetail.Location = new System.Drawing.Point(16, 142);
			this.rdoDetail.Name = "rdoDetail";
			this.rdoDetail.Size = new System.Drawing.Size(142, 17);
			this.rdoDetail.TabIndex = 9;
			this.rdoDetail.TabStop = true;
			this.rdoDetail.Text = "Resident Detail Interface";
			this.rdoDetail.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 125);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Batch Type";
			// 
			// txtBatchNumber
			// 
			this.txtBatchNumber.AccessibleName = "Batch #";
			this.txtBatchNumber.Location = new System.Drawing.Point(16, 48);
			this.txtBatchNumber.Name = "txtBatchNumber";
			this.txtBatchNumber.ReadOnly = true;
			this.txtBatchNumber.Size = new System.Drawing.Size(112, 20);
			this.txtBatchNumber.TabIndex = 0;
			this.txtBatchNumber.TabStop = false;
			// 
			// lblBatch
			// 
			this.lblBatch.Location = new System.Drawing.Point(16, 32);
			this.lblBatch.Name = "lblBatch";
			this.lblBatch.Size = new System.Drawing.Size(80, 16);
			this.lblBatch.TabIndex = 14;
			this.lblBatch.Text = "Batch #";
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(16, 184);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(580, 75);
			this.txtNotes.TabIndex = 11;
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(13, 165);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(80, 16);
			this.lblNotes.TabIndex = 22;
			this.lblNotes.Text = "Notes";
			// 
			// txtAttendees
			// 
			this.txtAttendees.AccessibleName = "Number of Attendees";
			this.txtAttendees.Location = new System.Drawing.Point(616, 96);
			this.txtAttendees.MaxLength = 10;
			this.txtAttendees.Name = "txtAttendees";
			this.txtAttendees.Size = new System.Drawing.Size(136, 20);
			this.txtAttendees.TabIndex = 7;
			// 
			// lblAttendees
			// 
			this.lblAttendees.Location = new System.Drawing.Point(616, 80);
			this.lblAttendees.Name = "lblAttendees";
			this.lblAttendees.Size = new System.Drawing.Size(128, 16);
			this.lblAttendees.TabIndex = 21;
			this.lblAttendees.Text = "Number of Attendees";
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.Location = new System.Drawing.Point(392, 96);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(204, 21);
			this.cmbClinician.TabIndex = 6;
			// 
			// lblClinician
			// 
			this.lblClinician.Location = new System.Drawing.Point(392, 80);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(104, 16);
			this.lblClinician.TabIndex = 20;
			this.lblClinician.Text = "Clinician";
			// 
			// txtSessionTime
			// 
			this.txtSessionTime.AccessibleName = "Session Time";
			this.txtSessionTime.Location = new System.Drawing.Point(232, 96);
			this.txtSessionTime.MaxLength = 10;
			this.txtSessionTime.Name = "txtSessionTime";
			this.txtSessionTime.Size = new System.Drawing.Size(144, 20);
			this.txtSessionTime.TabIndex = 5;
			// 
			// lblSessionTime
			// 
			this.lblSessionTime.Location = new System.Drawing.Point(232, 80);
			this.lblSessionTime.Name = "lblSessionTime";
			this.lblSessionTime.Size = new System.Drawing.Size(120, 16);
			this.lblSessionTime.TabIndex = 19;
			this.lblSessionTime.Text = "Session Time (in mins)";
			// 
			// txtBuildingRoom
			// 
			this.txtBuildingRoom.AccessibleName = "Building/Room";
			this.txtBuildingRoom.Location = new System.Drawing.Point(16, 96);
			this.txtBuildingRoom.MaxLength = 100;
			this.txtBuildingRoom.Name = "txtBuildingRoom";
			this.txtBuildingRoom.Size = new System.Drawing.Size(192, 20);
			this.txtBuildingRoom.TabIndex = 4;
			// 
			// lblBuildingRoom
			// 
			this.lblBuildingRoom.Location = new System.Drawing.Point(16, 80);
			this.lblBuildingRoom.Name = "lblBuildingRoom";
			this.lblBuildingRoom.Size = new System.Drawing.Size(160, 16);
			this.lblBuildingRoom.TabIndex = 18;
			this.lblBuildingRoom.Text = "Building/Room";
			// 
			// cmbSession
			// 
			this.cmbSession.AccessibleName = "Session Code/Description";
			this.cmbSession.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSession.Location = new System.Drawing.Point(488, 48);
			this.cmbSession.Name = "cmbSession";
			this.cmbSession.Size = new System.Drawing.Size(264, 21);
			this.cmbSession.TabIndex = 3;
			this.cmbSession.SelectionChangeCommitted += new System.EventHandler(this.cmbSession_OnSelectionChangeCommitted);
			// 
			// lblSession
			// 
			this.lblSession.Location = new System.Drawing.Point(488, 32);
			this.lblSession.Name = "lblSession";
			this.lblSession.Size = new System.Drawing.Size(136, 16);
			this.lblSession.TabIndex = 17;
			this.lblSession.Text = "Session Code/Description";
			// 
			// dtpSessionDate
			// 
			this.dtpSessionDate.AccessibleName = "Session Date";
			this.dtpSessionDate.Location = new System.Drawing.Point(312, 48);
			this.dtpSessionDate.LowCalendar = 0;
			this.dtpSessionDate.MonthOnly = false;
			this.dtpSessionDate.Name = "dtpSessionDate";
			this.dtpSessionDate.Size = new System.Drawing.Size(160, 24);
			this.dtpSessionDate.TabIndex = 2;
			// 
			// lblSessionDate
			// 
			this.lblSessionDate.Location = new System.Drawing.Point(312, 32);
			this.lblSessionDate.Name = "lblSessionDate";
			this.lblSessionDate.Size = new System.Drawing.Size(144, 16);
			this.lblSessionDate.TabIndex = 16;
			this.lblSessionDate.Text = "Session Date";
			// 
			// dtpBatchDate
			// 
			this.dtpBatchDate.AccessibleName = "Batch Date";
			this.dtpBatchDate.Location = new System.Drawing.Point(144, 48);
			this.dtpBatchDate.LowCalendar = 0;
			this.dtpBatchDate.MonthOnly = false;
			this.dtpBatchDate.Name = "dtpBatchDate";
			this.dtpBatchDate.Size = new System.Drawing.Size(160, 24);
			this.dtpBatchDate.TabIndex = 1;
			// 
			// lblBatchDate
			// 
			this.lblBatchDate.Location = new System.Drawing.Point(144, 32);
			this.lblBatchDate.Name = "lblBatchDate";
			this.lblBatchDate.Size = new System.Drawing.Size(120, 16);
			this.lblBatchDate.TabIndex = 15;
			this.lblBatchDate.Text = "Batch Date";
			// 
			// btnDetails
			// 
			this.btnDetails.AccessibleName = "Details Button";
			this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDetails.Icon = "arrow_fwd_vista_24";
			this.btnDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetails.Location = new System.Drawing.Point(712, 294);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.ReadOnlyDisabled = false;
			this.btnDetails.Size = new System.Drawing.Size(80, 32);
			this.btnDetails.TabIndex = 4;
			this.btnDetails.Text = "Details";
			this.btnDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDetails.UseVisualStyleBackColor = false;
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// PanelGroupAttendanceBatch
			// 
			this.AccessibleName = "Group Attendance Batch";
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.grpBatch);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgBatch);
			this.Name = "PanelGroupAttendanceBatch";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgBatch)).EndInit();
			this.grpBatch.ResumeLayout(false);
			this.grpBatch.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Returns what the parameterless Initialize returns. When access is denied, the panel
		/// stays hidden and no batch is positioned. An ID that is not in the view leaves the row
		/// Initialize selected.
		/// </summary>
		public bool Initialize(int BatchID)
		{
			if (Initialize() == true)
			{
				// Initialize rebuilds the view, so the requested batch can only be selected after
				// the reload.
				PositionGrid(BatchID);
				
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// This method is called when registering panel with the cache.
		/// </summary>
		/// <returns>Success or Fail</returns>
		public bool Initialize()
		{
			bInitialized = false;

			// The security context must already be in the cache, because every later step reads
			// the org unit, user and key from it.
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			// An access level above 2 hides the panel and reports failure, so the caller can skip
			// registering it.
			if (sContext.CheckAccess("Group Attendance Batch", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			Visible = true;

            Cursor.Current = Cursors.WaitCursor;

			// Sets the default batch type before the form is filled. PopulateUI overrides it when
			// a batch is selected.
			rdoDetail.Checked = true;
			
			c = new Velreto.Server.Client();
			
			// Replacing the data set drops any unsaved local rows, and Cancel depends on this to
			// discard edits.
			dsBatch = c.GetGroupAttendanceBatch(sContext.OrgUnitID, sContext.GenerateKey());

			cmbSession.DisplayMember="FullDesc";
			cmbSession.ValueMember="xGroupAttendanceID";
			// Bound straight to the DataTable, not a view, because the session handler casts
			// DataSource back to DataTable and reads rows by combo index.
			cmbSession.DataSource = dsBatch.Tables["xGroupAttendance"];

            //fully filled in and active only clinician data view
            dvActiveClinicians = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + sContext.OrgUnitID, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

            //general data view of all clinicians
            dvClinicians = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], "OrgUnitID = " + sContext.OrgUnitID, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

			cmbClinician.DisplayMember="ClinicianName";
			cmbClinician.ValueMember="ClinicianID";
			// Existing batches bind to all of the unit's clinicians, so a batch whose clinician is
			// no longer active still shows that name. Add switches to the active-only view.
			cmbClinician.DataSource = dvClinicians;

			// A new DefaultView on the new table gives the grid a fresh binding, and its position
			// starts on the first row, if there is one.
			dvData = dsBatch.Tables["GroupAttendanceBatch"].DefaultView;

            // Initialize runs again after every save, delete and cancel. Columns are built only on
            // the first pass so they are not added twice.
            if (dgBatch.Columns.Count == 0)
			{
				dgBatch.RowHeadersVisible=false;
				dgBatch.AutoGenerateColumns=false;
				// Kept at None while the columns are added, then set to Fill below so the
				// FillWeight values divide the width. With weights 1+10+10+10+50+10+10 = 101,
				// Description gets 50/101, about half of the free width.
				dgBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				DataGridViewNotesColumn dgvNotes = new DataGridViewNotesColumn();
				dgvNotes.DataPropertyName = "HasNotes";
				dgvNotes.HeaderText = "Notes";
				dgvNotes.MinimumWidth = 35;
				dgvNotes.FillWeight = 1;
				dgBatch.AddGridColumn(dgvNotes);
				DataGridViewColumnCustom dgvBatchID = new DataGridViewColumnCustom();
				dgvBatchID.DataPropertyName = "GroupAttendanceBatchID";
				dgvBatchID.HeaderText = "Batch #";
				dgvBatchID.MinimumWidth = 100;
				dgvBatchID.FillWeight = 10;
				dgBatch.AddGridColumn(dgvBatchID);
				DataGridViewShortDateColumn dgvDate = new DataGridViewShortDateColumn();
				dgvDate.DataPropertyName = "BatchDate";
				dgvDate.HeaderText = "Batch Date";
				dgvDate.MinimumWidth = 125;
				dgvDate.FillWeight = 10;
				dgBatch.AddGridColumn(dgvDate);
				DataGridViewShortDateColumn dgvSessionDate = new DataGridViewShortDateColumn();
				dgvSessionDate.DataPropertyName = "SessionDate";
				dgvSessionDate.HeaderText = "Session Date";
				dgvSessionDate.MinimumWidth = 125;
				dgvSessionDate.FillWeight = 10;
				dgBatch.AddGridColumn(dgvSessionDate);
				DataGridViewColumnCustom dgvCode = new DataGridViewColumnCustom();
				dgvCode.DataPropertyName = "FullDesc";
				dgvCode.HeaderText = "Description";
				dgvCode.MinimumWidth = 200;
				dgvCode.FillWeight = 50;
				dgBatch.AddGridColumn(dgvCode);
				DataGridViewColumnCustom dgvTime = new DataGridViewColumnCustom();
				dgvTime.DataPropertyName = "SessionTime";
				dgvTime.HeaderText = "Session Time";
				dgvTime.MinimumWidth = 100;
				dgvTime.FillWeight = 10;
				dgBatch.AddGridColumn(dgvTime);
				DataGridViewColumnCustom dgvAttendees = new DataGridViewColumnCustom();
				dgvAttendees.DataPropertyName = "Attendees";
				dgvAttendees.HeaderText = "Number of Attendees";
				dgvAttendees.MinimumWidth = 118;
				dgvAttendees.FillWeight = 10;
				dgBatch.AddGridColumn(dgvAttendees);
				// Header clicks cannot reorder the rows, so the grid order stays the view order
				// that the saved positions refer to.
				foreach (DataGridViewColumn gvc in dgBatch.Columns)
				{
					gvc.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			dgBatch.DataSource = dvData;
			dgBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgBatch.AutoResizeColumns();
			// Resets the mode flags before the form is filled, then enters browse mode.
			editmode = false;
			mblnSuspendCellChange = false;
			Action = "";
			ClearUI();
			PopulateUI();
			SetReadOnly(Controls,true);

			// iValue holds the last selected batch ID, which keeps the selection across reloads. A
			// value of 0 falls back to the first row, if there is one.
			if (iValue != 0)
			{
				// Linear search by batch ID. If no row matches, for example after the batch was
				// deleted elsewhere, the selection is left as the binding set it.
				for (int x = 0; x < dvData.Count; x++)
				{
					if (iValue == (int)dvData[x]["GroupAttendanceBatchID"])
					{
						dgBatch.SelectGridRowByIndex(x);
						break;
					}
				}
			}
			else
			{
				// With an empty list no row is selected, and SetReadOnly then keeps Edit, Delete
				// and Details disabled.
				if (dvData.Count > 0)
					dgBatch.SelectGridRowByIndex(0);
			}

			// Called after SetReadOnly, as in every handler here, so it is the last step to touch
			// control states.
			sContext.SetPanelSecurity(Controls,"Group Attendance Batch");

			// The starting position, so a refused discard in the cell-change handler has a row to
			// go back to.
			iIndex = dgBatch.BindingContext[dvData].Position;

			bInitialized = true;

            Cursor.Current = Cursors.Default;
	
			return true;
		}

		/// <summary>
		/// Empties every field before PopulateUI or Add. Setting SelectedIndex to 0 needs each
		/// combo to hold at least one item.
		/// </summary>
		private void ClearUI()
		{
			txtBatchNumber.Text = "";
			dtpBatchDate.ClearDate();
			dtpSessionDate.ClearDate();
			// Index 0 of the session list stands for "no session". IsValid and the session change
			// handler treat it the same way.
			cmbSession.SelectedIndex = 0;
			txtBuildingRoom.Text = "";
			txtSessionTime.Text = "";
			cmbClinician.SelectedIndex = 0;
			txtAttendees.Text = "";
			txtNotes.Text = "";
			rdoDetail.Checked = true;
		}

		/// <summary>
		/// Fills the form from the row at the grid's binding position in dvData.
		/// </summary>
		private void PopulateUI()
		{
           
			// Position is -1 when the view has no rows, and the form then stays cleared.
			int iRowPos = dgBatch.BindingContext[dvData].Position;

			if (iRowPos > -1)
			{
				DataRowView dvBatch = dvData[iRowPos];
				txtBatchNumber.Text = dvBatch["GroupAttendanceBatchID"].ToString();
				// A null date cannot be cast to DateTime, so the picker just keeps the empty value
				// set by ClearUI.
				try
				{
					// The picker's text is set in month/day/year form, and IsValid and Save read
					// that text back with DateTime.Parse.
					dtpBatchDate.Text = ((DateTime)dvBatch["BatchDate"]).ToString("MM/dd/yyyy");
				}
				catch {}
				try
				{
					dtpSessionDate.Text = ((DateTime)dvBatch["SessionDate"]).ToString("MM/dd/yyyy");
				}
				catch {}				
				// Picks the session and clinician by their ID values, matched against each combo's
				// ValueMember.
				cmbSession.SelectedValue = dvBatch["xGroupAttendanceID"];
				txtBuildingRoom.Text = dvBatch["BuildingRoom"].ToString();
				txtSessionTime.Text = dvBatch["SessionTime"].ToString();
				cmbClinician.SelectedValue = dvBatch["ClinicianID"];
				txtAttendees.Text = dvBatch["Attendees"].ToString();
				txtNotes.Text = dvBatch["Notes"].ToString();
    			// BatchType 0 checks Detail and 1 checks Quick. Any other value leaves both
    			// unchecked.
    			rdoDetail.Checked = (int)dvBatch["BatchType"] == 0 ? true : false;
				rdoQuick.Checked = (int)dvBatch["BatchType"] == 1 ? true : false;

                // AccessibleName is set to "Group Attendance Batch" in InitializeComponent, so
                // this uses the same security key as the other calls.
                sContext.SetPanelSecurity(Controls, AccessibleName);
			}
		}

		/// <summary>
		/// bFlag true means browse mode: fields locked and only Add, Edit, Delete and Details
		/// usable. false means edit mode.
		/// </summary>
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
		{
			// Recurses into child containers, such as the group box, so every nested field gets
			// the same flag.
			foreach(Control c in coll)
			{
				// Radio buttons and combos have no read-only state, so they are disabled in browse
				// mode instead.
				if (c is RadioButton || c is CustomComboBox)
					c.Enabled = !bFlag;
				else if (c is TextBox)
				{
					// The batch number is assigned by the server and stays read-only in every
					// mode.
					if (c.Name != "txtBatchNumber")
					{
						((TextBox)c).ReadOnly = bFlag;
						((TextBox)c).TabStop = !bFlag;
					}
				}
				else if (c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);							
					c.TabStop = !bFlag;
								
				}
				else if (c is Button)
				{
					// Save and Cancel work the opposite way to the other buttons. They are enabled
					// only while editing, and Add/Edit/Delete/Details are enabled only while
					// browsing.
					if (c.Name == "btnSave" || c.Name == "btnCancel")
						c.Enabled = !bFlag;
					else
						c.Enabled = bFlag;
				}
				else if (c is CheckBoxList)
				{
					((CheckBoxList)(Control)c).EnableInside = !bFlag;
					((Control)(CheckBoxList)c).TabStop = !bFlag;
				}

				// The position check below runs after each control, so a button the loop enabled
				// is turned off again when there is no row.
				SetReadOnly(c.Controls, bFlag);

				// With no current row, nothing can be edited, deleted or opened, whatever the
				// mode.
				if(dgBatch.BindingContext[dvData].Position < 0)
				{				
					btnEdit.Enabled = false;
					btnDelete.Enabled = false;
					btnDetails.Enabled = false;
				}
			}
			// editmode is what CheckEditMode reports, so the host can ask about unsaved changes
			// when closing.
			editmode = !bFlag;
		}

		/// <summary>
		/// No control handshake, since no batch exists yet. The radio buttons stay enabled, so a
		/// type can be chosen only for a new batch.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            // New batches may only pick active clinicians.
            cmbClinician.DataSource = dvActiveClinicians;
			Action = "Add";
			// Runs after the clinician source is switched, so SelectedIndex 0 picks the first
			// active clinician. Initialize later switches the source back to all clinicians.
			ClearUI();
			SetReadOnly(Controls,false);
			sContext.SetPanelSecurity(Controls,"Group Attendance Batch");
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			int iRowPos = dgBatch.BindingContext[dvData].Position;
			if (iRowPos > -1)
			{
				Cursor.Current = Cursors.WaitCursor;

				// Status call with mode 0 tries to take control of the batch. A result of -2 means
				// another user holds it, and any other negative result is an error. Mode 1 in the
				// retry below takes control away from that user.
				int iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,0, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;
				if (iRetVal < 0)
				{
					// Taking control needs a second round trip with mode 1, and the edit only
					// starts if that call also succeeds.
					if (iRetVal == -2)
					{
						if (MessageBox.Show("Another user has control of this group attendance process. Do you want to assume control?", "Group Attendance Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							Cursor.Current = Cursors.WaitCursor;
							iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,1, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;

							if (iRetVal < 0)
							{
								MessageBox.Show("Error Group Attendance Batch");
								return;
							}
							// Taking control puts the form into edit mode the same way as a direct
							// success.
							Action = "Edit";
							SetReadOnly(Controls,false);
							sContext.SetPanelSecurity(Controls,"Group Attendance Batch");							
						}
						else
						{
							return;
						}
					}
					else
					{
						MessageBox.Show("Error Group Attendance Batch");
						return;
					}
				}
				else
				{
					// Result 0 or above means this user now holds control of the batch.
					Action = "Edit";
					SetReadOnly(Controls,false);
					// The batch type decides which detail panel opens. It is locked once a batch
					// exists, so it cannot be changed on edit.
					rdoDetail.Enabled = false;
					rdoQuick.Enabled = false;
					sContext.SetPanelSecurity(Controls,"Group Attendance Batch");
				}
			}
			else
			{
				// Reached only when the view has no current row.
				MessageBox.Show("Please select a valid Group Attendance Batch.");	
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iRowPos = dgBatch.BindingContext[dvData].Position;
			if (iRowPos > -1)
			{
				Cursor.Current = Cursors.WaitCursor;

				// Same control handshake as Edit. A batch is only deleted once this user holds
				// control of it.
				int iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,0, sContext.GenerateKey());
				Cursor.Current = Cursors.Default;
				if (iRetVal < 0)
				{
					if (iRetVal == -2)
					{
						if (MessageBox.Show("Another user has control of this group attendance process. Do you want to assume control?", "Group Attendance Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							Cursor.Current = Cursors.WaitCursor;
							iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,1, sContext.GenerateKey());
							Cursor.Current = Cursors.Default;

							if (iRetVal < 0)
							{
								MessageBox.Show("Error Group Attendance Batch");
								return;
							}

							if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								// A new client instance is created before the delete call.
								c = new Velreto.Server.Client();
								Cursor.Current = Cursors.WaitCursor;
								// Result 0 means the batch was deleted. Any other value leaves the
								// list as it was and shows an error.
								iRetVal = c.DeleteGroupAttendanceBatch((int)dvData[iRowPos]["GroupAttendanceBatchID"], sContext.GenerateKey());
								Cursor.Current = Cursors.Default;
								if (iRetVal == 0)
								{
									// Clearing iValue makes Initialize select the first row,
									// because the deleted batch no longer exists.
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
							return;
						}
					}
					else
					{
						MessageBox.Show("Error Group Attendance Batch");
						return;
					}
				}
				else
				{
					// Reached when control was granted on the first call. Only the confirmation
					// stands between it and the delete.
					if (DialogResult.Yes == MessageBox.Show("Are you sure you want to delete the selected batch and all of its details?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						c = new Velreto.Server.Client();
						Cursor.Current = Cursors.WaitCursor;
						iRetVal = c.DeleteGroupAttendanceBatch((int)dvData[iRowPos]["GroupAttendanceBatchID"], sContext.GenerateKey());
						Cursor.Current = Cursors.Default;
						if (iRetVal == 0)
						{
							iValue = 0;
							Initialize();
						}
						else
						{
							MessageBox.Show("There was an error deleting the item.");
						}
					}
				}
			}
			else
			{
				MessageBox.Show("Please select a Group Attendance Batch.");	
			}
		}

		/// <summary>
		/// Edit mode is not checked here. MovetoDetail hides this panel even if the form holds
		/// unsaved changes.
		/// </summary>
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			int iRowPos = dgBatch.BindingContext[dvData].Position;
			if (iRowPos < 0)
			{
				MessageBox.Show("Please select a Group Attendance Batch.");
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// Same control handshake as Edit and Delete. The detail view opens only once this user
			// holds control of the batch.
			int iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,0, sContext.GenerateKey());
			Cursor.Current = Cursors.Default;
			if (iRetVal < 0)
			{
				if (iRetVal == -2)
				{
					if (MessageBox.Show("Another user has control of this group attendance process. Do you want to assume control?", "Group Attendance Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						Cursor.Current = Cursors.WaitCursor;
						iRetVal = c.SetGroupAttendanceBatchStatus((int)dvData[iRowPos]["GroupAttendanceBatchID"],sContext.UserName,sContext.UserID,1, sContext.GenerateKey());
						Cursor.Current = Cursors.Default;
						if (iRetVal < 0)
						{
							MessageBox.Show("Error Group Attendance Batch");
							return;
						}
						// Runs only after the second status call, with mode 1, succeeds.
						MovetoDetail();
					}
					else
						return;
				}
				else
				{
					MessageBox.Show("Error Group Attendance Batch");
					return;
				}
			}
			else
				MovetoDetail();
		}

		/// <summary>
		/// moves to detail
		/// </summary>
		private void MovetoDetail()
		{
			// Reads the current binding position. Callers check that it is not negative before
			// calling.
			DataRowView dvwBatch = dvData[dgBatch.BindingContext[dvData].Position];
			// BatchType 1 opens the quick-entry panel, and any other value opens the resident
			// detail panel. The types match the rdoQuick/rdoDetail radio buttons.
			if ((int)dvwBatch["BatchType"] == 1)
			{
				PanelGroupAttendanceQuick pgaq = new PanelGroupAttendanceQuick();
				// The new panel takes this panel's place in the shared PanelList history. Entry 0
				// is removed first so the list keeps one current panel plus the new one.
				pgaq.Parent = this.Parent;
				pgaq.Dock = DockStyle.Fill;
				//shows a history to use the back button
				//also have to remove the original calling class
				if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
					((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
				((ArrayList)Cache.GetCacheObject("PanelList")).Add(pgaq);

				this.Visible = false;
				// The quick panel gets the batch ID and this panel through Initialize. The detail
				// panel below gets them through its constructor and is initialized after it is
				// made visible.
				pgaq.Initialize((int)dvwBatch["GroupAttendanceBatchID"],this);
				return;
			}
			else
			{
				PanelGroupAttendanceDetail pgad = new PanelGroupAttendanceDetail(this, (int)dvwBatch["GroupAttendanceBatchID"]);
				pgad.Parent = this.Parent;
				pgad.Dock = DockStyle.Fill;

				//shows a history to use the back button
				//also have to remove the original calling class
				if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
					((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
				((ArrayList)Cache.GetCacheObject("PanelList")).Add(pgad);

				this.Visible = false;
				pgad.Visible = true;
				pgad.Initialize();
			}
		}

		/// <summary>
		/// Collects every error before reporting. Building/room, notes and clinician are not
		/// checked here; the text boxes only limit their length.
		/// </summary>
		private bool IsValid()
		{
			bool bValid = true;
			string strError = "";

			if (dtpBatchDate.Text.Trim().Length == 0)
			{
				bValid = false;
				strError = strError + "Batch Date Required\n";		
			}
			else if (!dtpBatchDate.CheckValidDate())
			{
				bValid = false;
				strError = strError + "Invalid Batch Date\n";
			}

			if (dtpSessionDate.Text.Trim().Length == 0)
			{
				bValid = false;
				strError = strError + "Session Date Required\n";		
			}
			else if (!dtpSessionDate.CheckValidDate())
			{
				bValid = false;
				strError = strError + "Invalid Session Date\n";
			} else if(DateTime.Parse(dtpSessionDate.Text) > DateTime.Now)
			{
				bValid = false;
				strError = strError + "Invalid Session Date\n";	
			}

			// Index 0 is the "no session" entry, so choosing it counts as no session.
			if (cmbSession.SelectedIndex == 0)
			{
				bValid = false;
				strError = strError + "Session Code/Description Required\n";		
			}			


			// Any text that Int32 parses passes, including 0 and negative numbers such as -5.
			if (txtAttendees.Text.Trim().Length == 0)
			{
				bValid = false;
				strError = strError + "Number of Attendees Required\n";		
			} else
			{	
				try
				{
					// Only a parse check. Text that does not parse, or that overflows Int32, gets
					// its own error instead of a crash.
					Convert.ToInt32(txtAttendees.Text.Trim());
				}
				catch
				{
					bValid = false;
					strError = strError + "Invalid Number of Attendees\n";		
				}
			}

			if (txtSessionTime.Text.Trim().Length == 0)
			{
				bValid = false;
				strError = strError + "Session Time Required\n";		
			} else
			{
				try
				{
					Convert.ToInt32(txtSessionTime.Text);
				}
				catch
				{
					bValid = false;
					strError = strError + "Invalid Session Time\n";		
				}					
			}

			

			// All errors are gathered into one message, so the user sees every problem at once.
			if (bValid == false)
				MessageBox.Show(strError, "Error: Group Attendance Batch");

			return bValid;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				// Cleared before the server call, and set back to true on failure so the user can
				// correct the form and save again.
				editmode = false;
				// Stops the cell-change handler from asking about discarding changes while the
				// grid is rebound below.
				mblnSuspendCellChange = true;
				if (Action == "Add")
				{
					// The new row is added to the table at once, so GetChanges below includes it
					// as an added row.
					drFinal = dsBatch.Tables["GroupAttendanceBatch"].NewRow();
					// 0 marks a new batch. The ID is set from the positive value the server
					// returns.
					drFinal["GroupAttendanceBatchID"] = 0;
					drFinal["OrgUnitID"] = sContext.OrgUnitID;
					dsBatch.Tables["GroupAttendanceBatch"].Rows.Add(drFinal);
				}
				else
				{
					// For Edit, the values are written into the row the grid currently shows.
					drFinal = dvData[dgBatch.BindingContext[dvData].Position].Row;
				}

				try
				{
					// IsValid has already checked both dates, so the DBNull fallbacks only catch a
					// parse that fails anyway.
					drFinal["BatchDate"] = DateTime.Parse(dtpBatchDate.Text.Trim());
				}
				catch
				{
					drFinal["BatchDate"] = DBNull.Value;
				}	
				
				try
				{
					drFinal["SessionDate"] = DateTime.Parse(dtpSessionDate.Text.Trim());
				}
				catch
				{
					drFinal["SessionDate"] = DBNull.Value;
				}
				
				// Stores 1 for quick entry and 0 for detail. MovetoDetail reads the same values.
				drFinal["BatchType"] = rdoQuick.Checked == true ? 1 : 0;
				drFinal["xGroupAttendanceID"] = cmbSession.SelectedValue;
				drFinal["BuildingRoom"] = txtBuildingRoom.Text;
				try
				{
					// IsValid has checked that both numbers parse, so these empty catches do not
					// normally run.
					drFinal["SessionTime"] = Convert.ToInt32(txtSessionTime.Text);
				}
				catch {}
				drFinal["ClinicianID"] = cmbClinician.SelectedValue;
				try
				{
					drFinal["Attendees"] = Convert.ToInt32(txtAttendees.Text.Trim());
				}
				catch{}
				drFinal["Notes"] = txtNotes.Text;

				// Each save stamps the row with the current user.
				drFinal["UserName"] = sContext.UserName;
				drFinal["UserID"] = sContext.UserID;
				c = new Velreto.Server.Client();
				Cursor.Current = Cursors.WaitCursor;
				// With no pending changes, the current batch ID counts as success, so an unchanged
				// edit still reloads and reselects it.
				int iRetVal = iValue;
				if (dsBatch.HasChanges())
				{
					// GetChanges sends only the added or modified rows, not the whole set.
					iRetVal = c.SetGroupAttendanceBatch(dsBatch.GetChanges(), sContext.GenerateKey());
				}
				Cursor.Current = Cursors.Default;
				// A positive result is the saved batch ID. Initialize reloads from the server and
				// resets the suspend flag, then the grid is moved back to that batch.
				if (iRetVal > 0)
				{
					iValue = iRetVal;
					Initialize();					
					// PositionGrid makes the saved batch current, and PopulateUI refills the form
					// from it.
					PositionGrid(iRetVal);
					PopulateUI();
				}
				else
				{
					// Removing the new row keeps a retry from adding a second copy. An edited row
					// keeps its changed values until Cancel reloads.
					if (Action == "Add")
						dsBatch.Tables["GroupAttendanceBatch"].Rows.Remove(drFinal);
					editmode = true;
					mblnSuspendCellChange = false;
					MessageBox.Show("There was a problem saving your changes.", "Error: Group Attendance Batch");
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// A prompt appears only in edit mode. In browse mode Cancel just reloads.
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			// Reloading from the server throws away any local row changes.
			Initialize();
		}

		private void dgBatch_Sorted(object sender, EventArgs e)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Runs on every user move in the grid and keeps the form matched to the selected row.
		/// </summary>
		private void dgBatch_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made by code during a reload or reselect, and changes that come
			// before Initialize finishes.
			if(!mblnSuspendCellChange && bInitialized)
			{
				if (editmode)
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{	
						// Saying No moves the selection back to the row being edited. The flag
						// stops that move from firing this handler again.
						mblnSuspendCellChange = true;
						dgBatch.SelectGridRowByIndex(iIndex);
						mblnSuspendCellChange = false;
						return;
					}
				}
				editmode = false;
				// Remembers the row and batch ID so a later No, or a reload, can come back to
				// them.
				iIndex = dgBatch.BindingContext[dvData].Position;
				// The batch ID is stored so Initialize can select this batch again after the next
				// reload.
				iValue = (int)dvData[iIndex]["GroupAttendanceBatchID"];
				ClearUI();
				PopulateUI();
				// Any move that gets past the discard prompt ends editing and returns the form to
				// browse mode.
				SetReadOnly(Controls,true);
                sContext.SetPanelSecurity(Controls, "Group Attendance Batch");
			}
		}

		/// <summary>
		/// Moves the grid's current row to the batch with this ID. If the ID is not in the view,
		/// the position is left unchanged.
		/// </summary>
		private void PositionGrid(int BatchID)
		{
			CurrencyManager cm = (CurrencyManager) BindingContext[dvData];
			// Counts the rows before the match. With IDs 7, 12 and 30 in the view and BatchID 12,
			// the position becomes 1.
			int iPosition = 0;
			bool bFound = false;

			foreach (DataRowView drv in dvData)
			{
				if ((int)drv["GroupAttendanceBatchID"] == BatchID)
				{
					bFound = true;
					break;
				}
				iPosition++;
			}
			if (bFound)
				cm.Position = iPosition;
		}

		private void cmbSession_OnSelectionChangeCommitted(object sender, EventArgs e)
		{
			// The defaults are read from the table row at the same index as the combo item, so the
			// combo order must match the row order. Index 0 clears the fields.
			if (cmbSession.SelectedIndex != 0)
			{
				// The default minutes and room replace whatever the user typed earlier. Both
				// fields stay editable afterwards.
				txtSessionTime.Text = ((DataTable)cmbSession.DataSource).Rows[cmbSession.SelectedIndex]["DefaultTime"].ToString();
				txtBuildingRoom.Text = ((DataTable)cmbSession.DataSource).Rows[cmbSession.SelectedIndex]["DefaultBuildingRoom"].ToString();
			}
			else
			{
				txtSessionTime.Text = "";
				txtBuildingRoom.Text = "";
			}

			// Applied again after the fields are filled, as every handler here does after changing
			// the form.
			sContext.SetPanelSecurity(Controls,"Group Attendance Batch");

		}
	}
}
