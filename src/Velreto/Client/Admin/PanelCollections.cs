/*
 * Runs the facility collections admin panel. It loads account statuses, their tasks, billing
 * groups and letter templates from Maintenance.GetFacilityAdmin_Collections into one DataSet, and
 * lets the user add, edit or delete statuses and tasks and pick a billing group. The panel moves
 * between a browse state and an edit state. In browse state the lists and Add/Edit/Delete buttons
 * are live and the detail boxes are locked; an Add/Edit/Delete click enters edit state by setting
 * editmode and Mode (0 status, 1 task, 2 group) and unlocking only the matching group box. DoSave
 * runs IsValid, sends a one-row DataSet or a group ID to the matching Maintenance setter, then
 * reloads everything through RefreshData and reselects the status. Shared fields such as
 * xCollectionAccountStatusID, xCollectionStatusTaskID, isImmutable and DeleteMe carry the
 * selection and the pending action between handlers, so a click handler must set Mode and the IDs
 * before DoSave reads them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.Client.Common;

#endregion

namespace Velreto.Client.Admin
{
	public class PanelCollections : Velreto.Client.Common.CustomUserControl, iFacilitySetup
	{
		private System.ComponentModel.Container components = null;
		#region Custom Code
		#region EditMode
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;

        /// <summary>
        /// True while an add, edit or delete started by a button is pending. The list-change and
        /// Cancel handlers ask before discarding changes when it is set, and RefreshData clears it.
        /// </summary>
        private bool editmode;

        /// <summary>
        /// Holds the Accounts, Tasks, Groups and Templates tables from the last load. The duplicate
        /// checks in IsValid and the save row layouts, made by Clone, all read from it, so it
        /// reflects the last RefreshData and not unsaved edits.
        /// </summary>
        private System.Data.DataSet ds;

        private System.Windows.Forms.GroupBox grpAccountStatus;
		private Velreto.Client.Common.VelretoButton btnDeleteStatus;
        private Velreto.Client.Common.VelretoButton btnEditStatus;
        private Velreto.Client.Common.VelretoButton btnAddStatus;
        private System.Windows.Forms.GroupBox grpStatusTasks;
        private Velreto.Client.Common.VelretoButton btnDeleteTask;
        private Velreto.Client.Common.VelretoButton btnEditTask;
        private Velreto.Client.Common.VelretoButton btnAddTask;
        private System.Windows.Forms.GroupBox grpAcctStatusSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkADTDischarged;
        private System.Windows.Forms.CheckBox chkADTActive;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAgingDays;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStatusDescription;
        private System.Windows.Forms.TextBox txtStatusCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpTaskSettings;
        private System.Windows.Forms.TextBox txtTaskGenDays;
        private System.Windows.Forms.TextBox txtTaskDescription;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Velreto.Client.Common.CustomComboBox cmbTaskType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtGenNewTaskDays;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHighPriorityAmount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOverdueDays;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkDisabled;

        /// <summary>
        /// Recreated before each server call in RefreshData and DoSave.
        /// </summary>
        private Velreto.Server.Maintenance m;

        private System.Windows.Forms.ListBox lstTasks;
        /// <summary>
        /// Reentrancy guard, set while the selection handlers put both lists back to their previous
        /// indexes so that the SelectedIndexChanged events raised by that reset are ignored.
        /// </summary>
        private bool bBack;
        private System.Windows.Forms.ListBox lstStatus;

        /// <summary>
        /// ID of the status being shown or edited; 0 means a new status is being added, which
        /// IsValid and DoSave use to tell an add from an edit. It is also the filter key for the
        /// task list.
        /// </summary>
        private int xCollectionAccountStatusID = 0;
        /// <summary>
        /// ID of the selected task, or 0 while a task is being added or the group is being edited;
        /// on an edit, the duplicate queries in IsValid exclude this ID.
        /// </summary>
        private int xCollectionStatusTaskID = 0;
        /// <summary>
        /// Accounts row for the current status, set by PopulateUI; btnEditStatus_Click reads its
        /// Immutable flag.
        /// </summary>
        private DataRow drCurrentStatus;
        /// <summary>
        /// Last accepted indexes of lstStatus and lstTasks. The selection handlers compare against
        /// them to detect a real change, and restore them when the user keeps unsaved edits.
        /// </summary>
        private int AccountStatusIndex;
        private int TaskIndex;

        /// <summary>
        /// Section the pending edit targets: 0 account status, 1 status task, and any other value
        /// (btnEditGroup sets 2) the billing group. DoSave and IsValid branch on it.
        /// </summary>
        private int Mode;
        /// <summary>
        /// dvTasks filters Tasks to the current status; dtTask is a copied table of that view bound
        /// to lstTasks, so a lstTasks index maps directly to a dtTask row.
        /// </summary>
        private DataView dvTasks;
        private DataTable dtTask;

        /// <summary>
        /// 0 for a normal save, -1 for a delete. It is written into RecordStatus of the saved row
        /// and makes IsValid pass without any checks; RefreshData resets it to 0.
        /// </summary>
        private int DeleteMe = 0;
        private int iTaskSaveResult = 0;

        private System.Windows.Forms.GroupBox grpCollectionsTaskAssignees;
        private Velreto.Client.Common.VelretoButton btnEditGroup;
        private System.Windows.Forms.Label label13;
        private Velreto.Client.Common.CustomComboBox cmbCollectionsGroup;
        /// <summary>
        /// Tasks row for the selected task, set by PopulateTaskUI.
        /// </summary>
        private DataRow drCurrentTask;
        private System.Windows.Forms.Label label14;
        private Velreto.Client.Common.CustomComboBox cmbCollectionLetter;
        private Velreto.Client.Common.VelretoButton btnCopySetUp;

        /// <summary>
        /// True when the current status row has Immutable = 1. It locks status deletion, task
        /// adding when the status has no tasks, and the aging and ADT settings in both the UI and
        /// IsValid.
        /// </summary>
        private bool isImmutable;
        #endregion
		#region Constructor
		/// <summary>
		/// Builds the controls only; no data is loaded until Initialize is called.
		/// </summary>
		public PanelCollections()
		{
			// Create Controls and Initialize Components
			InitializeComponent();
		}
		#endregion
		#region Cleanup
		/// <summary>
		/// Releases the designer container when disposing, then the base control's resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
 
		#region Events
		#region iFacilitySetup Properties/Methods/Implementation
		#region editmode Property
		/// <summary>
		/// Read-only view of editmode for iFacilitySetup callers: true from an Add, Edit or Delete
		/// click until the panel is reloaded or the change is discarded.
		/// </summary>
		public bool EditMode
		{
			get
			{
				return editmode;
			}
		}
		#endregion
		#endregion
		#endregion
		#endregion
		#region Designer Generated
		/// <summary>
		/// Lays out the panel: the status and task lists with their Add/Edit/Delete buttons on top,
		/// their settings boxes below, and the billing group box with Copy Setup/Save/Cancel at the
		/// bottom. RefreshData replaces the placeholder items of cmbCollectionsGroup and
		/// cmbCollectionLetter by binding them to data. cmbTaskType keeps its items, and its index
		/// (0 blank, 1 Call, 2 Letter, 3 Escalate) is what gets stored as TaskType. MaxLength caps
		/// input, for example four digits for aging days and two for overdue and retry days.
		/// </summary>
		private void InitializeComponent()
        {
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpAccountStatus = new System.Windows.Forms.GroupBox();
            this.lstStatus = new System.Windows.Forms.ListBox();
            this.btnDeleteStatus = new Velreto.Client.Common.VelretoButton();
            this.btnEditStatus = new Velreto.Client.Common.VelretoButton();
            this.btnAddStatus = new Velreto.Client.Common.VelretoButton();
            this.grpStatusTasks = new System.Windows.Forms.GroupBox();
            this.lstTasks = new System.Windows.Forms.ListBox();
            this.btnDeleteTask = new Velreto.Client.Common.VelretoButton();
            this.btnEditTask = new Velreto.Client.Common.VelretoButton();
            this.btnAddTask = new Velreto.Client.Common.VelretoButton();
            this.grpAcctStatusSettings = new System.Windows.Forms.GroupBox();
            this.chkADTDischarged = new System.Windows.Forms.CheckBox();
            this.chkADTActive = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAgingDays = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStatusDescription = new System.Windows.Forms.TextBox();
            this.txtStatusCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpTaskSettings = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCollectionLetter = new Velreto.Client.Common.CustomComboBox();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.txtGenNewTaskDays = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHighPriorityAmount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOverdueDays = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTaskType = new Velreto.Client.Common.CustomComboBox();
            this.txtTaskGenDays = new System.Windows.Forms.TextBox();
            this.txtTaskDescription = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.grpCollectionsTaskAssignees = new System.Windows.Forms.GroupBox();
            this.btnEditGroup = new Velreto.Client.Common.VelretoButton();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCollectionsGroup = new Velreto.Client.Common.CustomComboBox();
            this.btnCopySetUp = new Velreto.Client.Common.VelretoButton();
            this.grpAccountStatus.SuspendLayout();
            this.grpStatusTasks.SuspendLayout();
            this.grpAcctStatusSettings.SuspendLayout();
            this.grpTaskSettings.SuspendLayout();
            this.grpCollectionsTaskAssignees.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(705, 513);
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
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(619, 513);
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
            // grpAccountStatus
            // 
            this.grpAccountStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAccountStatus.Controls.Add(this.lstStatus);
            this.grpAccountStatus.Controls.Add(this.btnDeleteStatus);
            this.grpAccountStatus.Controls.Add(this.btnEditStatus);
            this.grpAccountStatus.Controls.Add(this.btnAddStatus);
            this.grpAccountStatus.Location = new System.Drawing.Point(9, 8);
            this.grpAccountStatus.Name = "grpAccountStatus";
            this.grpAccountStatus.Size = new System.Drawing.Size(385, 233);
            this.grpAccountStatus.TabIndex = 0;
            this.grpAccountStatus.TabStop = false;
            this.grpAccountStatus.Text = "Account Statuses";
            // 
            // lstStatus
            // 
            this.lstStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstStatus.ItemHeight = 16;
            this.lstStatus.Location = new System.Drawing.Point(10, 19);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.Size = new System.Drawing.Size(363, 164);
            this.lstStatus.TabIndex = 11;
            this.lstStatus.TabStop = false;
            this.lstStatus.SelectedIndexChanged += new System.EventHandler(this.lstStatus_SelectedIndexChanged);
            // 
            // btnDeleteStatus
            // 
            this.btnDeleteStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnDeleteStatus.Icon = "del_16";
            this.btnDeleteStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteStatus.Location = new System.Drawing.Point(180, 192);
            this.btnDeleteStatus.Name = "btnDeleteStatus";
            this.btnDeleteStatus.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteStatus.ReadOnlyDisabled = false;
            this.btnDeleteStatus.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteStatus.TabIndex = 2;
            this.btnDeleteStatus.Text = "Delete";
            this.btnDeleteStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteStatus.UseVisualStyleBackColor = false;
            this.btnDeleteStatus.Click += new System.EventHandler(this.btnDeleteStatus_Click);
            // 
            // btnEditStatus
            // 
            this.btnEditStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnEditStatus.Icon = "edit_16";
            this.btnEditStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditStatus.Location = new System.Drawing.Point(99, 192);
            this.btnEditStatus.Name = "btnEditStatus";
            this.btnEditStatus.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditStatus.ReadOnlyDisabled = false;
            this.btnEditStatus.Size = new System.Drawing.Size(75, 26);
            this.btnEditStatus.TabIndex = 1;
            this.btnEditStatus.Text = "Edit";
            this.btnEditStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditStatus.UseVisualStyleBackColor = false;
            this.btnEditStatus.Click += new System.EventHandler(this.btnEditStatus_Click);
            // 
            // btnAddStatus
            // 
            this.btnAddStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAddStatus.Icon = "add_16";
            this.btnAddStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddStatus.Location = new System.Drawing.Point(18, 192);
            this.btnAddStatus.Name = "btnAddStatus";
            this.btnAddStatus.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddStatus.ReadOnlyDisabled = false;
            this.btnAddStatus.Size = new System.Drawing.Size(75, 26);
            this.btnAddStatus.TabIndex = 0;
            this.btnAddStatus.Text = "Add";
            this.btnAddStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddStatus.UseVisualStyleBackColor = false;
            this.btnAddStatus.Click += new System.EventHandler(this.btnAddStatus_Click);
            // 
            // grpStatusTasks
            // 
            this.grpStatusTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStatusTasks.Controls.Add(this.lstTasks);
            this.grpStatusTasks.Controls.Add(this.btnDeleteTask);
            this.grpStatusTasks.Controls.Add(this.btnEditTask);
            this.grpStatusTasks.Controls.Add(this.btnAddTask);
            this.grpStatusTasks.Location = new System.Drawing.Point(400, 8);
            this.grpStatusTasks.Name = "grpStatusTasks";
            this.grpStatusTasks.Size = new System.Drawing.Size(385, 233);
            this.grpStatusTasks.TabIndex = 3;
            this.grpStatusTasks.TabStop = false;
            this.grpStatusTasks.Text = "Status Tasks";
            // 
            // lstTasks
            // 
            this.lstTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstTasks.ItemHeight = 16;
            this.lstTasks.Location = new System.Drawing.Point(10, 19);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(363, 164);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.TabStop = false;
            this.lstTasks.SelectedIndexChanged += new System.EventHandler(this.lstTasks_SelectedIndexChanged);
            // 
            // btnDeleteTask
            // 
            this.btnDeleteTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteTask.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteTask.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnDeleteTask.Icon = "del_16";
            this.btnDeleteTask.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteTask.Location = new System.Drawing.Point(180, 192);
            this.btnDeleteTask.Name = "btnDeleteTask";
            this.btnDeleteTask.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteTask.ReadOnlyDisabled = false;
            this.btnDeleteTask.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteTask.TabIndex = 3;
            this.btnDeleteTask.Text = "Delete";
            this.btnDeleteTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteTask.UseVisualStyleBackColor = false;
            this.btnDeleteTask.Click += new System.EventHandler(this.btnDeleteTask_Click);
            // 
            // btnEditTask
            // 
            this.btnEditTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditTask.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditTask.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnEditTask.Icon = "edit_16";
            this.btnEditTask.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditTask.Location = new System.Drawing.Point(99, 192);
            this.btnEditTask.Name = "btnEditTask";
            this.btnEditTask.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditTask.ReadOnlyDisabled = false;
            this.btnEditTask.Size = new System.Drawing.Size(75, 26);
            this.btnEditTask.TabIndex = 2;
            this.btnEditTask.Text = "Edit";
            this.btnEditTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditTask.UseVisualStyleBackColor = false;
            this.btnEditTask.Click += new System.EventHandler(this.btnEditTask_Click);
            // 
            // btnAddTask
            // 
            this.btnAddTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddTask.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddTask.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAddTask.Icon = "add_16";
            this.btnAddTask.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddTask.Location = new System.Drawing.Point(18, 192);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddTask.ReadOnlyDisabled = false;
            this.btnAddTask.Size = new System.Drawing.Size(75, 26);
            this.btnAddTask.TabIndex = 1;
            this.btnAddTask.Text = "Add";
            this.btnAddTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddTask.UseVisualStyleBackColor = false;
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // grpAcctStatusSettings
            // 
            this.grpAcctStatusSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAcctStatusSettings.Controls.Add(this.chkADTDischarged);
            this.grpAcctStatusSettings.Controls.Add(this.chkADTActive);
            this.grpAcctStatusSettings.Controls.Add(this.label5);
            this.grpAcctStatusSettings.Controls.Add(this.label4);
            this.grpAcctStatusSettings.Controls.Add(this.txtAgingDays);
            this.grpAcctStatusSettings.Controls.Add(this.label3);
            this.grpAcctStatusSettings.Controls.Add(this.txtStatusDescription);
            this.grpAcctStatusSettings.Controls.Add(this.txtStatusCode);
            this.grpAcctStatusSettings.Controls.Add(this.label2);
            this.grpAcctStatusSettings.Controls.Add(this.label1);
            this.grpAcctStatusSettings.Location = new System.Drawing.Point(9, 247);
            this.grpAcctStatusSettings.Name = "grpAcctStatusSettings";
            this.grpAcctStatusSettings.Size = new System.Drawing.Size(385, 207);
            this.grpAcctStatusSettings.TabIndex = 1;
            this.grpAcctStatusSettings.TabStop = false;
            this.grpAcctStatusSettings.Text = "Account Status Settings";
            // 
            // chkADTDischarged
            // 
            this.chkADTDischarged.AutoSize = true;
            this.chkADTDischarged.Location = new System.Drawing.Point(137, 104);
            this.chkADTDischarged.Name = "chkADTDischarged";
            this.chkADTDischarged.Size = new System.Drawing.Size(80, 17);
            this.chkADTDischarged.TabIndex = 5;
            this.chkADTDischarged.Text = "Discharged";
            this.chkADTDischarged.UseVisualStyleBackColor = true;
            // 
            // chkADTActive
            // 
            this.chkADTActive.AutoSize = true;
            this.chkADTActive.Location = new System.Drawing.Point(75, 104);
            this.chkADTActive.Name = "chkADTActive";
            this.chkADTActive.Size = new System.Drawing.Size(56, 17);
            this.chkADTActive.TabIndex = 4;
            this.chkADTActive.Text = "Active";
            this.chkADTActive.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "ADT Status";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "days";
            // 
            // txtAgingDays
            // 
            this.txtAgingDays.Location = new System.Drawing.Point(158, 78);
            this.txtAgingDays.MaxLength = 4;
            this.txtAgingDays.Name = "txtAgingDays";
            this.txtAgingDays.Size = new System.Drawing.Size(32, 20);
            this.txtAgingDays.TabIndex = 2;
            this.txtAgingDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Minimum Aging for this status";
            // 
            // txtStatusDescription
            // 
            this.txtStatusDescription.Location = new System.Drawing.Point(78, 53);
            this.txtStatusDescription.MaxLength = 30;
            this.txtStatusDescription.Name = "txtStatusDescription";
            this.txtStatusDescription.Size = new System.Drawing.Size(295, 20);
            this.txtStatusDescription.TabIndex = 1;
            // 
            // txtStatusCode
            // 
            this.txtStatusCode.Location = new System.Drawing.Point(78, 27);
            this.txtStatusCode.MaxLength = 5;
            this.txtStatusCode.Name = "txtStatusCode";
            this.txtStatusCode.Size = new System.Drawing.Size(69, 20);
            this.txtStatusCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Status Code";
            // 
            // grpTaskSettings
            // 
            this.grpTaskSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTaskSettings.Controls.Add(this.label14);
            this.grpTaskSettings.Controls.Add(this.cmbCollectionLetter);
            this.grpTaskSettings.Controls.Add(this.chkDisabled);
            this.grpTaskSettings.Controls.Add(this.txtGenNewTaskDays);
            this.grpTaskSettings.Controls.Add(this.label8);
            this.grpTaskSettings.Controls.Add(this.txtHighPriorityAmount);
            this.grpTaskSettings.Controls.Add(this.label7);
            this.grpTaskSettings.Controls.Add(this.txtOverdueDays);
            this.grpTaskSettings.Controls.Add(this.label6);
            this.grpTaskSettings.Controls.Add(this.cmbTaskType);
            this.grpTaskSettings.Controls.Add(this.txtTaskGenDays);
            this.grpTaskSettings.Controls.Add(this.txtTaskDescription);
            this.grpTaskSettings.Controls.Add(this.label9);
            this.grpTaskSettings.Controls.Add(this.label10);
            this.grpTaskSettings.Controls.Add(this.label11);
            this.grpTaskSettings.Location = new System.Drawing.Point(400, 247);
            this.grpTaskSettings.Name = "grpTaskSettings";
            this.grpTaskSettings.Size = new System.Drawing.Size(385, 207);
            this.grpTaskSettings.TabIndex = 4;
            this.grpTaskSettings.TabStop = false;
            this.grpTaskSettings.Text = "Status Task Settings";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 183);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Collection Letter Template";
            // 
            // cmbCollectionLetter
            // 
            this.cmbCollectionLetter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCollectionLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCollectionLetter.Items.AddRange(new object[] {
            "",
            "Call",
            "Letter",
            "Escalate"});
            this.cmbCollectionLetter.Location = new System.Drawing.Point(147, 180);
            this.cmbCollectionLetter.Name = "cmbCollectionLetter";
            this.cmbCollectionLetter.Size = new System.Drawing.Size(226, 21);
            this.cmbCollectionLetter.TabIndex = 7;
            this.cmbCollectionLetter.SelectedIndexChanged += new System.EventHandler(this.cmbCollectionLetter_SelectedIndexChanged);
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDisabled.Location = new System.Drawing.Point(248, 25);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new System.Drawing.Size(67, 17);
            this.chkDisabled.TabIndex = 1;
            this.chkDisabled.Text = "Disabled";
            this.chkDisabled.UseVisualStyleBackColor = true;
            // 
            // txtGenNewTaskDays
            // 
            this.txtGenNewTaskDays.Location = new System.Drawing.Point(283, 154);
            this.txtGenNewTaskDays.MaxLength = 2;
            this.txtGenNewTaskDays.Name = "txtGenNewTaskDays";
            this.txtGenNewTaskDays.Size = new System.Drawing.Size(32, 20);
            this.txtGenNewTaskDays.TabIndex = 6;
            this.txtGenNewTaskDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(165, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Minimum monetary for high priority";
            // 
            // txtHighPriorityAmount
            // 
            this.txtHighPriorityAmount.Location = new System.Drawing.Point(240, 128);
            this.txtHighPriorityAmount.MaxLength = 10;
            this.txtHighPriorityAmount.Name = "txtHighPriorityAmount";
            this.txtHighPriorityAmount.Size = new System.Drawing.Size(75, 20);
            this.txtHighPriorityAmount.TabIndex = 5;
            this.txtHighPriorityAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(231, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Maximum age of task before becoming overdue";
            // 
            // txtOverdueDays
            // 
            this.txtOverdueDays.Location = new System.Drawing.Point(283, 102);
            this.txtOverdueDays.MaxLength = 2;
            this.txtOverdueDays.Name = "txtOverdueDays";
            this.txtOverdueDays.Size = new System.Drawing.Size(32, 20);
            this.txtOverdueDays.TabIndex = 4;
            this.txtOverdueDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Days at status level";
            // 
            // cmbTaskType
            // 
            this.cmbTaskType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTaskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskType.Items.AddRange(new object[] {
            "",
            "Call",
            "Letter",
            "Escalate"});
            this.cmbTaskType.Location = new System.Drawing.Point(73, 23);
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Size = new System.Drawing.Size(97, 21);
            this.cmbTaskType.TabIndex = 0;
            this.cmbTaskType.SelectedIndexChanged += new System.EventHandler(this.cmbTaskType_SelectedIndexChanged);
            // 
            // txtTaskGenDays
            // 
            this.txtTaskGenDays.Location = new System.Drawing.Point(283, 76);
            this.txtTaskGenDays.MaxLength = 4;
            this.txtTaskGenDays.Name = "txtTaskGenDays";
            this.txtTaskGenDays.Size = new System.Drawing.Size(32, 20);
            this.txtTaskGenDays.TabIndex = 3;
            this.txtTaskGenDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTaskDescription
            // 
            this.txtTaskDescription.Location = new System.Drawing.Point(73, 50);
            this.txtTaskDescription.MaxLength = 30;
            this.txtTaskDescription.Name = "txtTaskDescription";
            this.txtTaskDescription.Size = new System.Drawing.Size(300, 20);
            this.txtTaskDescription.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Description";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Task Type";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 157);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(261, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "If no answer, generate new call task in this many days";
            // 
            // grpCollectionsTaskAssignees
            // 
            this.grpCollectionsTaskAssignees.Controls.Add(this.btnEditGroup);
            this.grpCollectionsTaskAssignees.Controls.Add(this.label13);
            this.grpCollectionsTaskAssignees.Controls.Add(this.cmbCollectionsGroup);
            this.grpCollectionsTaskAssignees.Location = new System.Drawing.Point(9, 460);
            this.grpCollectionsTaskAssignees.Name = "grpCollectionsTaskAssignees";
            this.grpCollectionsTaskAssignees.Size = new System.Drawing.Size(385, 85);
            this.grpCollectionsTaskAssignees.TabIndex = 2;
            this.grpCollectionsTaskAssignees.TabStop = false;
            this.grpCollectionsTaskAssignees.Text = "Billing Group Settings";
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditGroup.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnEditGroup.Icon = "edit_16";
            this.btnEditGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditGroup.Location = new System.Drawing.Point(22, 47);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditGroup.ReadOnlyDisabled = false;
            this.btnEditGroup.Size = new System.Drawing.Size(75, 26);
            this.btnEditGroup.TabIndex = 1;
            this.btnEditGroup.Text = "Edit";
            this.btnEditGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditGroup.UseVisualStyleBackColor = false;
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Billing Group";
            // 
            // cmbCollectionsGroup
            // 
            this.cmbCollectionsGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCollectionsGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCollectionsGroup.Items.AddRange(new object[] {
            "",
            "Call",
            "Letter",
            "Escalate"});
            this.cmbCollectionsGroup.Location = new System.Drawing.Point(118, 19);
            this.cmbCollectionsGroup.Name = "cmbCollectionsGroup";
            this.cmbCollectionsGroup.Size = new System.Drawing.Size(255, 21);
            this.cmbCollectionsGroup.TabIndex = 0;
            // 
            // btnCopySetUp
            // 
            this.btnCopySetUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopySetUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCopySetUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCopySetUp.Icon = "go_24";
            this.btnCopySetUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopySetUp.Location = new System.Drawing.Point(410, 513);
            this.btnCopySetUp.Name = "btnCopySetUp";
            this.btnCopySetUp.ReadOnlyDisabled = false;
            this.btnCopySetUp.Size = new System.Drawing.Size(107, 32);
            this.btnCopySetUp.TabIndex = 5;
            this.btnCopySetUp.Text = "Copy Setup";
            this.btnCopySetUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopySetUp.UseVisualStyleBackColor = false;
            this.btnCopySetUp.Click += new System.EventHandler(this.btnCopySetUp_Click);
            // 
            // PanelCollections
            // 
            this.AccessibleName = "Collections Admin";
            this.Controls.Add(this.btnCopySetUp);
            this.Controls.Add(this.grpCollectionsTaskAssignees);
            this.Controls.Add(this.grpTaskSettings);
            this.Controls.Add(this.grpAcctStatusSettings);
            this.Controls.Add(this.grpStatusTasks);
            this.Controls.Add(this.grpAccountStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.Name = "PanelCollections";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpAccountStatus.ResumeLayout(false);
            this.grpStatusTasks.ResumeLayout(false);
            this.grpAcctStatusSettings.ResumeLayout(false);
            this.grpAcctStatusSettings.PerformLayout();
            this.grpTaskSettings.ResumeLayout(false);
            this.grpTaskSettings.PerformLayout();
            this.grpCollectionsTaskAssignees.ResumeLayout(false);
            this.grpCollectionsTaskAssignees.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Methods
		#region iFacilitySetup Properties/Methods/Implementation
        #region Public Methods
        ///
		///		Initialize Control
		///		Call all methods needed to Initialize the UI and Properties.
		///
		public bool Initialize()
		{
			// Starts outside edit mode and loads all data; it returns true in every case.
			editmode = false;
            RefreshData();
            return true;
		}

        #endregion
        #region Private Methods
        ///
        ///     Refresh Data
        ///     Retrieve Data and Display.
        ///
        private void RefreshData()
        {
            // Clears the pending-edit flag and the delete marker, so the next save is treated as a
            // normal save.
            editmode = false;
            DeleteMe = 0;

            m = new Maintenance();

            // Loads all collections data for the facility given by the cached SecurityContext's
            // OrgUnitID, passing a key from GenerateKey. This call repeats after every save, so
            // the lists match the server.
            ds = m.GetFacilityAdmin_Collections(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Statuses bind straight to the Accounts table, so a lstStatus index is also an
            // Accounts row index, which the selection handlers rely on.
            lstStatus.DataSource = ds.Tables["Accounts"];
            lstStatus.DisplayMember = "Description";
            lstStatus.ValueMember = "xCollectionAccountStatusID";

            DataView dvG = new DataView();
            // Groups and templates are shown through DataViews sorted by name, with no row filter.
            dvG = new DataView(ds.Tables["Groups"], "", "GroupName ASC", DataViewRowState.CurrentRows);
            DataView dvT = new DataView();
            dvT = new DataView(ds.Tables["Templates"], "", "Template ASC", DataViewRowState.CurrentRows);

            cmbCollectionsGroup.DataSource = dvG;
            cmbCollectionsGroup.DisplayMember = "GroupName";
            cmbCollectionsGroup.ValueMember = "GroupID";

            // Selects the GroupID of the first Groups row as loaded, which can differ from the
            // first item of the name-sorted view. The combo stays locked until btnEditGroup is
            // clicked.
            cmbCollectionsGroup.SelectedValue = ds.Tables["Groups"].Rows[0]["GroupID"];
            cmbCollectionsGroup.Enabled = false;

            // Templates use CollectionLetterTemplateID as the value, which PopulateTaskUI and
            // DoSave read and write through SelectedValue.
            cmbCollectionLetter.DataSource = dvT;
            cmbCollectionLetter.DisplayMember = "Template";
            cmbCollectionLetter.ValueMember = "CollectionLetterTemplateID";

            //Populate the screen
            PopulateUI();

            // Browse state: only the status list is usable, the settings and group boxes are
            // locked, and the Add/Edit/Delete buttons are on.
            SetReadOnly(grpAccountStatus.Controls, false);
            SetReadOnly(grpAcctStatusSettings.Controls, true);
            SetReadOnly(grpTaskSettings.Controls, true);
            SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
            ToggleButtons(true);

            // Populate the tasks
            try
            {
                // The filter text is built from the current status ID, for example
                // "xCollectionAccountStatusID = 7", and tasks sort by TaskType and then
                // TaskGenDays. ToTable copies the view, so lstTasks binds to its own table.
                dvTasks = new DataView(ds.Tables["Tasks"], "xCollectionAccountStatusID = " + xCollectionAccountStatusID.ToString(), "TaskType ASC, TaskGenDays ASC", DataViewRowState.CurrentRows);
                dtTask = dvTasks.ToTable();

                lstTasks.DataSource = dtTask;
                lstTasks.DisplayMember = "Description";
                lstTasks.ValueMember = "xCollectionStatusTaskID";

                if (dtTask.Rows.Count > 0)
                {
                    // Reads the task ID from the row under the list's current selection, then
                    // fills the task settings from that row.
                    xCollectionStatusTaskID = Convert.ToInt32(((DataTable)lstTasks.DataSource).Rows[lstTasks.SelectedIndex]["xCollectionStatusTaskID"]);
                    PopulateTaskUI();
                    SetReadOnly(grpStatusTasks.Controls, false);
                    btnAddTask.Enabled = btnEditTask.Enabled = btnDeleteTask.Enabled = true;

                    // Disable task settings as the user has to click on Edit
                    SetReadOnly(grpTaskSettings.Controls, true);

                }
                else if (isImmutable)
                {
                    // This is an immutable status
                    // Disable all and delete buttons - cannot delete an immutable status
                    SetReadOnly(grpStatusTasks.Controls, true);

                    SetReadOnly(grpTaskSettings.Controls, true);

                    // An immutable status with no tasks gets no task buttons at all.
                    btnAddTask.Enabled = btnEditTask.Enabled = btnDeleteTask.Enabled = false;
                }
                else
                    // Leave Status Task Settings Enabled for an add
                {
                    SetReadOnly(grpStatusTasks.Controls, false);
                    SetReadOnly(grpTaskSettings.Controls, false);

                    // Only Add is offered, because there is no task yet to edit or delete.
                    btnAddTask.Enabled = true;
                    btnEditTask.Enabled = btnDeleteTask.Enabled = false;
                }
            }

            catch { }

            // Disable Save and Cancel
            btnSave.Enabled = false;
            // Save and Cancel are switched off after the try block, so the browse state holds even
            // when building the task list fails.
            btnCancel.Enabled = false;
        }


        ///
        ///     Populate UI
        ///     Populate the UI with data.
        ///
        private void PopulateUI()
        {
            // Fields are cleared first. When no Accounts row matches the current ID (for example
            // 0), drCurrent[0] throws, the empty catch swallows it, and the fields stay blank with
            // isImmutable unchanged.
            ClearAccountStatusUI();
            ClearStatusTaskUI();
            //Get the row we need from the dataset and put it into datarows
            try
            {
                DataRow[] drCurrent = ds.Tables["Accounts"].Select("xCollectionAccountStatusID = " + xCollectionAccountStatusID);
                drCurrentStatus = drCurrent[0];
                txtStatusCode.Text = drCurrentStatus["Code"].ToString();
                txtStatusDescription.Text = drCurrentStatus["Description"].ToString();
                txtAgingDays.Text = drCurrentStatus["AgingDays"].ToString();
                // ADT flags and Immutable are stored as integers where 1 means set; any other
                // value reads as unchecked or mutable.
                chkADTActive.Checked = System.Convert.ToInt32(drCurrentStatus["ADTActive"]) == 1;
                chkADTDischarged.Checked = System.Convert.ToInt32(drCurrentStatus["ADTDischarge"]) == 1;

                if (System.Convert.ToInt32(drCurrentStatus["Immutable"]) == 1)
                {
                    isImmutable = true;//Set Delete button to disabled, cannot delete immutable status
                    btnDeleteStatus.Enabled = false;
                }
                else
                {
                    isImmutable = false;
                    btnDeleteStatus.Enabled = true;
                }
            }
            catch { }
        }

        ///
        ///     SelectedIndexChanged Event
        ///     Check for unsaved changes and respond to change.
        ///
        private void lstStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // bBack is set only while this handler or the task handler restores earlier indexes;
            // events fired by that restore fall through here.
            if (!bBack)
            {
                // Acts only when either list differs from the last accepted indexes, so events
                // that land on the same indexes do nothing.
                if (lstStatus.SelectedIndex != AccountStatusIndex || lstTasks.SelectedIndex != TaskIndex)
                {
                    if (editmode)
                    {
                        // Answering No keeps the edit: both lists go back to their saved indexes
                        // under the bBack guard and nothing reloads. Answering Yes drops the edit
                        // and goes on with the new selection.
                        if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            bBack = true;
                            lstStatus.SelectedIndex = AccountStatusIndex;
                            lstTasks.SelectedIndex = TaskIndex;
                            bBack = false;
                            return;
                        }
                        else
                            editmode = false;
                    }

                    // The index maps straight to an Accounts row because lstStatus is bound to
                    // that table. The task index is recorded before the task list is rebound
                    // below.
                    xCollectionAccountStatusID = Convert.ToInt32(((DataTable)lstStatus.DataSource).Rows[lstStatus.SelectedIndex]["xCollectionAccountStatusID"]);
                    AccountStatusIndex = lstStatus.SelectedIndex;
                    TaskIndex = lstTasks.SelectedIndex;

                    // Loads the status fields and isImmutable before the task branch below, which
                    // depends on isImmutable.
                    PopulateUI();
                    SetReadOnly(grpAccountStatus.Controls, false);
                    SetReadOnly(grpAcctStatusSettings.Controls, true);
                    SetReadOnly(grpTaskSettings.Controls, true);
                    SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
                    ToggleButtons(true);

                    // Populate the tasks
                    dvTasks = new DataView(ds.Tables["Tasks"], "xCollectionAccountStatusID = " + xCollectionAccountStatusID.ToString(), "TaskType ASC, TaskGenDays ASC", DataViewRowState.CurrentRows);
                    // Same filter and sort as in RefreshData, rebuilt for the newly selected
                    // status.
                    dtTask = dvTasks.ToTable();

                    lstTasks.DataSource = dtTask;
                    lstTasks.DisplayMember = "Description";
                    lstTasks.ValueMember = "xCollectionStatusTaskID";

                    // Three outcomes, as in RefreshData: with tasks, every task button is on and
                    // the settings are locked; an immutable status with none has its task buttons
                    // off; a mutable status with none has only Add.
                    if (dtTask.Rows.Count > 0)
                    {
                        xCollectionStatusTaskID = Convert.ToInt32(((DataTable)lstTasks.DataSource).Rows[lstTasks.SelectedIndex]["xCollectionStatusTaskID"]);
                        PopulateTaskUI();
                        SetReadOnly(grpStatusTasks.Controls, false);
                        btnAddTask.Enabled = btnEditTask.Enabled = btnDeleteTask.Enabled = true;

                        // Disable task settings as the user has to click on Edit
                        SetReadOnly(grpTaskSettings.Controls, true);
                    }
                    else if (isImmutable)
                    {
                        // This is an immutable status
                        // Disable all and delete buttons - cannot delete an immutable status
                        SetReadOnly(grpStatusTasks.Controls, true);

                        SetReadOnly(grpTaskSettings.Controls, true);

                        btnAddTask.Enabled = btnEditTask.Enabled = btnDeleteTask.Enabled = false;
                    }
                    else
                    {
                        SetReadOnly(grpStatusTasks.Controls, false);
                        // In this branch the task settings stay locked until Add is clicked.
                        SetReadOnly(grpTaskSettings.Controls, true);

                        btnAddTask.Enabled = true;
                        btnEditTask.Enabled = btnDeleteTask.Enabled = false;
                    }
                }
            }
        }

        ///
        ///     Populate Status Task Settings UI
        ///     Populate the UI with data.
        ///
        private void PopulateTaskUI()
        {
            // Clears the task fields, then restores the browse-state buttons: Add unless the
            // status is immutable, with Save and Cancel off.
            ClearStatusTaskUI();
            grpAccountStatus.Enabled = true;
            if (!isImmutable)
                btnAddTask.Enabled = true;

            btnSave.Enabled = false;
            btnCancel.Enabled = false;

            // With no task selected (-1), the fields stay cleared.
            if (lstTasks.SelectedIndex > -1)
            {
                xCollectionStatusTaskID = System.Convert.ToInt32(((DataTable)lstTasks.DataSource).Rows[lstTasks.SelectedIndex]["xCollectionStatusTaskID"]);

                //Get the row we need from the dataset and put it into datarows
                DataRow[] drCurrent = dtTask.Select("xCollectionStatusTaskID = " + xCollectionStatusTaskID);
                // The lookup runs against the per-status dtTask copy, not the full Tasks table.
                drCurrentTask = drCurrent[0];

                // TaskType is stored as the cmbTaskType index. Because ClearStatusTaskUI just set
                // -1, this assignment raises cmbTaskType_SelectedIndexChanged whenever the stored
                // type is not -1, and that handler adjusts the retry-days box and the letter
                // combo.
                cmbTaskType.SelectedIndex = (int)drCurrentTask["TaskType"];
                if (cmbTaskType.SelectedIndex == 1) // Call
                {
                    txtGenNewTaskDays.Enabled = true;
                }
                else
                {
                    txtGenNewTaskDays.Enabled = false;
                }

                txtTaskDescription.Text = drCurrentTask["Description"].ToString();
                txtTaskGenDays.Text = drCurrentTask["TaskGenDays"].ToString();

                // Zero values display as blank. OverdueDays 0 gives an empty box, and so does
                // HighPriorityAmount 0.00. Any other amount is formatted as currency, for example
                // 150 becomes "$150.00" under a US culture, and DoSave and IsValid strip the "$"
                // when reading it back.
                if ((int)drCurrentTask["OverdueDays"] == 0)
                    txtOverdueDays.Text = "";
                else
                    txtOverdueDays.Text = drCurrentTask["OverdueDays"].ToString();

                if ((decimal)drCurrentTask["HighPriorityAmount"] == (decimal)0.00)
                    txtHighPriorityAmount.Text = "";
                else
                    txtHighPriorityAmount.Text = ((decimal)drCurrentTask["HighPriorityAmount"]).ToString("C");

                // GenNewTaskDays is shown only for Call tasks, and only when it is not zero.
                if (cmbTaskType.SelectedIndex == 1) // Call
                {
                    if ((int)drCurrentTask["GenNewTaskDays"] == 0)
                        txtGenNewTaskDays.Text = "";
                    else
                        txtGenNewTaskDays.Text = drCurrentTask["GenNewTaskDays"].ToString();
                }
                else
                {
                    txtGenNewTaskDays.Text = "";
                }

                // Disabled
                if (Convert.ToInt32(drCurrentTask["Disabled"]) == 1)
                {
                    chkDisabled.Checked = true;
                }
                else
                {
                    chkDisabled.Checked = false;
                }

                // Letter Template
                if (cmbTaskType.SelectedIndex == 2)
                {
                    // For Letter tasks the stored template ID is selected; if the cast or the
                    // assignment throws, the selection falls back to the value 0.
                    try
                    {
                        cmbCollectionLetter.SelectedValue = (int)drCurrentTask["CollectionLetterTemplateID"];
                    }
                    catch
                    {
                        cmbCollectionLetter.SelectedValue = 0;
                    }
                }
                else
                {
                    // Other task types lock the letter combo and select the value 0.
                    cmbCollectionLetter.Enabled = false;
                    cmbCollectionLetter.SelectedValue = 0;
                }
            }
        }

        ///
        ///     Add Account Status
        ///     Click Event to prepare for adding a new account status
        ///
        private void btnAddStatus_Click(object sender, EventArgs e)
        {
            // Starts an add. Mode 0 with status ID 0 makes DoSave build a new Accounts row and
            // makes IsValid run its add-style duplicate queries.
            editmode = true;
            // A new status is never immutable, so delete locking and the aging and ADT checks
            // follow the normal rules.
            isImmutable = false;
            Mode = 0;
            ClearAccountStatusUI();
            ClearStatusTaskUI();

            xCollectionAccountStatusID = 0;

            // Locks everything except the status settings and switches the buttons over to
            // Save/Cancel.
            SetReadOnly(grpAccountStatus.Controls, true);
            SetReadOnly(grpAcctStatusSettings.Controls, false);
            SetReadOnly(grpTaskSettings.Controls, true);
            SetReadOnly(grpStatusTasks.Controls, true);
            SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
            ToggleButtons(false);
            txtAgingDays.ReadOnly = false;
            chkADTActive.Enabled = chkADTDischarged.Enabled = true;
        }
        ///
        ///     Edit Account Status
        ///     Click Event to prepare for an edit of an account status
        ///
        private void btnEditStatus_Click(object sender, EventArgs e)
        {
            // Edits the status already loaded. xCollectionAccountStatusID keeps its value, so
            // saving and validation treat this as an edit of that row.
            editmode = true;
            Mode = 0;

            SetReadOnly(grpAccountStatus.Controls, true);
            SetReadOnly(grpStatusTasks.Controls, true);
            SetReadOnly(grpTaskSettings.Controls, true);    // Decided to not allow edit of tasks from status
            SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
            SetReadOnly(grpAcctStatusSettings.Controls, false);
            ToggleButtons(false);
            // drCurrentStatus is the row PopulateUI found. An immutable status keeps aging days
            // and the ADT flags locked, matching IsValid, which skips those checks for it.
            if ((int)drCurrentStatus["Immutable"] == 1)     // Can edit status description
            {
                txtStatusCode.ReadOnly = false;
                txtStatusDescription.ReadOnly = false;
                txtAgingDays.ReadOnly = true;
                chkADTActive.Enabled = false;
                chkADTDischarged.Enabled = false;
            }

        }
        ///
        ///     Delete Account Status
        ///     Click Event to prepare for an delete of an account status
        ///
        private void btnDeleteStatus_Click(object sender, EventArgs e)
        {
            // Deletion goes through the status save path: Mode 0 with DeleteMe -1 sends the
            // current fields with RecordStatus -1, and IsValid passes at once for a delete.
            editmode = true;
            Mode = 0;
            if (DialogResult.OK == MessageBox.Show("Are you sure that you wish to delete the selected status? It will be removed along with all associated Tasks.", "Delete Status?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                DeleteMe = -1;
                DoSave();
            }
            else
            {
                // Cancelling the prompt leaves nothing pending.
                editmode = false;
            }
        }
        ///
        ///     Toggle the button enabled state
        ///     True to set the buttons to enabled, False to set Save/Cancel to enabled
        ///
        private void ToggleButtons(bool bFlag)
        {
            // bFlag true is the browse state, with list buttons on and Save/Cancel off; false is
            // the edit state, the reverse. Delete Status stays off for an immutable status either
            // way.
            btnSave.Enabled = btnCancel.Enabled = !bFlag;
            if (isImmutable)
                btnDeleteStatus.Enabled = false;
            else
                btnDeleteStatus.Enabled = bFlag;
            
            // Task and group buttons follow the same flag. RefreshData and the selection handlers
            // set finer task-button states after calling this.
            btnAddStatus.Enabled = btnEditStatus.Enabled = btnAddTask.Enabled = btnEditTask.Enabled = btnDeleteTask.Enabled = btnEditGroup.Enabled = bFlag;
        }

        ///
        ///		Save
        ///		Check to see if valid and save if it is Adding the selected item.
        ///
        private void DoSave()
        {
            //Check to see if is valid
            if (IsValid())
            {
                //Call Save Function and then remake the UI with the new ID
                m = new Maintenance();
                // The save DataSet carries a single row in a clone of the loaded table, so its
                // columns match that table.
                DataSet dsSave = new DataSet();

                if(Mode == 0)
                {

                    // Account Statuses
                    DataTable dtAccounts = ds.Tables["Accounts"].Clone();
                    DataRow drAccounts = dtAccounts.NewRow();

                    // ID 0 marks a new status. The value the server returns then replaces
                    // xCollectionAccountStatusID, so the reload below can reselect it.
                    drAccounts["xCollectionAccountStatusID"] = xCollectionAccountStatusID;
                    drAccounts["Code"] = txtStatusCode.Text;
                    drAccounts["Description"] = txtStatusDescription.Text;
                    drAccounts["AgingDays"] = Convert.ToInt32(txtAgingDays.Text);
                    // Checkboxes are saved as 1 or 0, the same encoding PopulateUI reads.
                    if (chkADTActive.Checked)
                    {
                        drAccounts["ADTActive"] = 1;
                    }
                    else
                    {
                        drAccounts["ADTActive"] = 0;
                    }

                    if (chkADTDischarged.Checked)
                    {
                        drAccounts["ADTDischarge"] = 1;
                    }
                    else
                    {
                        drAccounts["ADTDischarge"] = 0;
                    }

                    drAccounts["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                    // RecordStatus carries DeleteMe: 0 saves the row, -1 deletes it.
                    drAccounts["RecordStatus"] = DeleteMe;

                    dtAccounts.Rows.Add(drAccounts);
                    dsSave.Tables.Add(dtAccounts);

                    xCollectionAccountStatusID = m.SetFacilityAdmin_CollectionsStatus(dsSave, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                else if(Mode == 1)
                {
                    // Status Tasks
                    DataTable dtTasks = ds.Tables["Tasks"].Clone();
                    DataRow drTasks = dtTasks.NewRow();

                    // Deal with add / edit to determine where the Status Task xCollectionStatusTaskID will come from
                    drTasks["xCollectionStatusTaskID"] = xCollectionStatusTaskID;

                    // The task belongs to the status currently selected, and TaskType is the combo
                    // index.
                    drTasks["xCollectionAccountStatusID"] = xCollectionAccountStatusID;
                    drTasks["TaskType"] = cmbTaskType.SelectedIndex;
                    drTasks["Description"] = txtTaskDescription.Text;
                    drTasks["TaskGenDays"] = Convert.ToInt32(txtTaskGenDays.Text);

                    // Blank optional fields are saved as 0, which PopulateTaskUI shows as blank
                    // again.
                    if (txtOverdueDays.Text.Length > 0)
                        drTasks["OverdueDays"] = Convert.ToInt32(txtOverdueDays.Text);
                    else
                        drTasks["OverdueDays"] = 0;

                    // The currency symbol is stripped before parsing; for example, "$150.00"
                    // becomes 150.0.
                    if (txtHighPriorityAmount.Text.Length > 0)
                        drTasks["HighPriorityAmount"] = Convert.ToDouble(txtHighPriorityAmount.Text.Replace("$", ""));
                    else
                        drTasks["HighPriorityAmount"] = 0;

                    // GenNewTaskDays is kept only for Call tasks; other types save 0.
                    if (cmbTaskType.SelectedIndex == 1)     // Call
                    {
                        if(txtGenNewTaskDays.Text.Length == 0)
                            drTasks["GenNewTaskDays"] = 0;
                        else
                            drTasks["GenNewTaskDays"] = Convert.ToInt32(txtGenNewTaskDays.Text);
                    }
                    else
                    {
                        drTasks["GenNewTaskDays"] = 0;
                    }

                    if (chkDisabled.Checked)
                        drTasks["Disabled"] = 1;
                    else
                        drTasks["Disabled"] = 0;

                    drTasks["RecordStatus"] = DeleteMe;

                    // Set the Collection Letter Template to 0 initially
                    drTasks["CollectionLetterTemplateID"] = 0;

                    // With no template selected the unboxing cast throws and the preset 0 is kept.
                    try
                    {
                        drTasks["CollectionLetterTemplateID"] = (int)cmbCollectionLetter.SelectedValue;
                    }
                    catch{}

                    dtTasks.Rows.Add(drTasks);
                    dsSave.Tables.Add(dtTasks);

                    xCollectionStatusTaskID = m.SetFacilityAdmin_CollectionsTasks(dsSave, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Kept for btnDeleteTask_Click, which inspects it after this method returns.
                    iTaskSaveResult = xCollectionStatusTaskID;
                }

                else if (cmbCollectionsGroup.SelectedIndex > -1)  // Task Assignment
                {
                    // Convert to -1 if all and less if not user
                    int iGroupID = (int)cmbCollectionsGroup.SelectedValue;
                    // A selected GroupID of 100000000 is sent as -1; any other ID is sent
                    // unchanged, along with the facility ID.
                    if(iGroupID == 100000000)
                        iGroupID = -1;  // Collections

                    m.SetFacilityAdmin_CollectionsGroup(iGroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                    
                // Each save that passes validation reloads everything from the server and leaves
                // the browse state. It then reselects the status by the ID held at that point: the
                // returned ID after a status save, or the parent status after a task or group
                // save.
                RefreshData();
                lstStatus.SelectedValue = xCollectionAccountStatusID;
            }
        }

        ///
        ///		Save
        ///		Save Button Source
        ///
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves whatever Mode the last Add/Edit click set.
            DoSave();
        }
        ///
        ///		Cancel
        ///		Reset the values to what is in the database.
        ///
        private void btnCancel_Click(object sender, EventArgs e)
        {
			// Outside edit mode Cancel does nothing. Otherwise, answering Yes reloads from the
			// server and drops every unsaved field value.
			if(editmode)
			{
				if(DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
				else
					RefreshData();
			}
        }

        ///
        ///		Validation
        ///		Check for valid data.
        ///
        private bool IsValid()
        {
            // Collects every failed rule into one message so the user sees them all at once; any
            // message blocks the save.
            string sValidations = "";
            bool bDupe = false;
            bool doIt = true;

            // Deletes skip all validation.
            if(DeleteMe == -1)
                return true;

            //For Account Statuses
            if (Mode == 0)
            {
                // Status Code required
                if (txtStatusCode.Text.Length == 0)
                {
                    sValidations += "Status Code required\r\n";
                }
                else
                {
                    // Accepts only ASCII letters and digits; the empty case is handled above.
                    System.Text.RegularExpressions.Regex code = new System.Text.RegularExpressions.Regex(@"^^[A-Za-z0-9]*$");
                    if (!code.Match(txtStatusCode.Text).Success)
                    {
                        doIt = false;
                        sValidations += "Status Code must be alpha numeric\r\n";
                    }

                    if (doIt)
                    {
                        // Check for dupe
                        bDupe = false;
                        // Add versus edit is decided by ID 0. On an edit the row's own ID is
                        // excluded, so keeping its own code does not count as a duplicate.
                        if (xCollectionAccountStatusID == 0)  // Add
                        {
                            if (ds.Tables["Accounts"].Select("Code = '" + txtStatusCode.Text + "'").Length != 0)
                                bDupe = true;
                        }
                        else    // Edit
                        {
                            if (ds.Tables["Accounts"].Select("xCollectionAccountStatusID <>" + xCollectionAccountStatusID + " AND Code = '" + txtStatusCode.Text + "'").Length != 0)
                                bDupe = true;
                        }
                        if (bDupe)
                        {
                            sValidations += "Status Code already exists\r\n";
                        }
                    }
                }

                // Status Description required
                if (txtStatusDescription.Text.Length == 0)
                {
                    sValidations += "Status Description required\r\n";
                }
                else
                {
                    // Check for dupe
                    bDupe = false;
                    if (xCollectionAccountStatusID == 0)  // Add
                    {
                        // Apostrophes are doubled, so a description containing one still forms a
                        // valid filter literal.
                        if (ds.Tables["Accounts"].Select("Description = '" + txtStatusDescription.Text.Replace("'", "''") + "'").Length != 0)
                            bDupe = true;
                    }
                    else    // Edit
                    {
                        if (ds.Tables["Accounts"].Select("xCollectionAccountStatusID <>" + xCollectionAccountStatusID + " AND Description = '" + txtStatusDescription.Text.Replace("'", "''") + "'").Length != 0)
                            bDupe = true;
                    }
                    if (bDupe)
                    {
                        sValidations += "Status Description already exists\r\n";
                    }
                }

                if (!isImmutable)   // Cannot change the settings of the immutable status
                {
                    // Aging Days and ADT Status required
                    int iAgingDays = -1;
                    // iAgingDays stays -1 when the box is empty or does not parse, which skips the
                    // duplicate check below.
                    if (txtAgingDays.Text.Length == 0)
                    {
                        sValidations += "Minimum Aging Days required\r\n";
                    }
                    else
                    {
                        try
                        {
                            iAgingDays = Convert.ToInt32(txtAgingDays.Text);
                        }
                        catch
                        {
                            sValidations += "Minimum Aging Days must be numeric\r\n";
                        }
                    }

                    // At least one ADT flag has to be set.
                    if (!chkADTActive.Checked && !chkADTDischarged.Checked)
                        sValidations += "You must select at least one ADT Status\r\n";

                    // The duplicate check runs only when no earlier message exists and aging days
                    // parsed to zero or more; a value like -5 skips it.
                    if (sValidations.Length == 0 && iAgingDays > -1)
                    {
                        // Check for dupe
                        if (chkADTActive.Checked && chkADTDischarged.Checked)
                        {
                            // With both flags checked, any status with either flag at the same
                            // aging days conflicts. For example, an existing row with ADTActive =
                            // 1, ADTDischarge = 0 and AgingDays = 30 blocks a new
                            // Active+Discharged status at 30.
                            bDupe = false;
                            if (xCollectionAccountStatusID == 0)  // Add
                            {
                                if (ds.Tables["Accounts"].Select("(ADTActive = 1 OR ADTDischarge = 1) AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }
                            else    // Edit
                            {
                                if (ds.Tables["Accounts"].Select("xCollectionAccountStatusID <>" + xCollectionAccountStatusID + " AND (ADTActive = 1 OR ADTDischarge = 1) AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }

                            if (bDupe)
                            {
                                sValidations += "A status for this Aging Days and ADT Status already exists\r\n";
                            }
                        }
                        else if (chkADTActive.Checked)
                        {
                            // Active only conflicts with rows whose ADTActive is 1 at the same
                            // aging days. The Active row at 30 blocks a new Active status at 30,
                            // but not a Discharged-only one at 30 when no discharged row sits at
                            // 30.
                            bDupe = false;
                            if (xCollectionAccountStatusID == 0)  // Add
                            {
                                if (ds.Tables["Accounts"].Select("ADTActive = 1 AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }
                            else    // Edit
                            {
                                if (ds.Tables["Accounts"].Select("xCollectionAccountStatusID <>" + xCollectionAccountStatusID + " AND ADTActive = 1 AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }

                            if (bDupe)
                            {
                                sValidations += "A status for this Aging Days and ADT Status already exists\r\n";
                            }
                        }
                        else if (chkADTDischarged.Checked)
                        {
                            // Discharged only: the mirror of the Active case, on ADTDischarge.
                            bDupe = false;
                            if (xCollectionAccountStatusID == 0)  // Add
                            {
                                if (ds.Tables["Accounts"].Select("ADTDischarge = 1 AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }
                            else    // Edit
                            {
                                if (ds.Tables["Accounts"].Select("xCollectionAccountStatusID <>" + xCollectionAccountStatusID + " AND ADTDischarge = 1 AND AgingDays = " + iAgingDays.ToString()).Length != 0)
                                    bDupe = true;
                            }

                            if (bDupe)
                            {
                                sValidations += "A status for this Aging Days and ADT Status already exists\r\n";
                            }
                        }
                    }
                }
            }
            //For Account Status Tasks
            else if (Mode == 1)
            {
                // Stays -1 unless the days text parses.
                int iTaskGenDays = -1;

                // Task Type Selected
                if (cmbTaskType.SelectedIndex < 1)
                {
                    // Index -1 (no selection) and 0 (the blank item) both fail; only Call, Letter
                    // or Escalate pass.
                    sValidations += "A Task Type must be selected\r\n";
                }

                // Task Description required
                if (txtTaskDescription.Text.Length == 0)
                {
                    sValidations += "Task Description required\r\n";
                }
                else
                {
                    // Check for dupe
                    bDupe = false;
                    if (xCollectionStatusTaskID == 0)  // Add
                    {
                        // Task descriptions must be unique only within the same status; other
                        // statuses may reuse them.
                        if (ds.Tables["Tasks"].Select("xCollectionAccountStatusID = " + xCollectionAccountStatusID + " AND Description = '" + txtTaskDescription.Text.Replace("'", "''") + "'").Length != 0)
                            bDupe = true;
                    }
                    else    // Edit
                    {
                        if (ds.Tables["Tasks"].Select("xCollectionAccountStatusID = " + xCollectionAccountStatusID + " AND xCollectionStatusTaskID <> " + xCollectionStatusTaskID + " AND Description = '" + txtTaskDescription.Text.Replace("'", "''") + "'").Length != 0)
                            bDupe = true;
                    }
                    if (bDupe)
                    {
                        sValidations += "Task Description already exists for this Account Status\r\n";
                    }
                }

                // Days at status level required
                if (txtTaskGenDays.Text.Length == 0)
                {
                    sValidations += "Days at status level required\r\n";
                }
                else
                {
                    // Check for dupe
                    bDupe = false;
                    try
                    {
                        // A parse failure jumps to the catch and reports the field as non-numeric.
                        // On success, no other task of this status may share both the type and
                        // this days value.
                        iTaskGenDays = Convert.ToInt32(txtTaskGenDays.Text);
                        if (xCollectionStatusTaskID == 0)  // Add
                        {
                            if (ds.Tables["Tasks"].Select("xCollectionAccountStatusID = " + xCollectionAccountStatusID + " AND TaskType = " + cmbTaskType.SelectedIndex + " AND TaskGenDays = '" + iTaskGenDays + "'").Length != 0)
                                bDupe = true;
                        }
                        else    // Edit
                        {
                            if (ds.Tables["Tasks"].Select("xCollectionAccountStatusID = " + xCollectionAccountStatusID + " AND xCollectionStatusTaskID <>" + xCollectionStatusTaskID + "AND TaskType = " + cmbTaskType.SelectedIndex + " AND TaskGenDays = '" + iTaskGenDays + "'").Length != 0)
                                bDupe = true;
                        }
                        if (bDupe)
                        {
                            sValidations += "A task of this type and days at status level already exists\r\n";
                        }
                    }
                    catch
                    {
                        sValidations += "Days at status level must be numeric\r\n";
                    }
                }

                if (txtOverdueDays.Text.Length > 0)
                {
                    try
                    {
                        // Overdue days is optional; when present it only has to parse as an
                        // integer.
                        int iOverdueDays = Convert.ToInt32(txtOverdueDays.Text);
                    }
                    catch
                    {
                        sValidations += "Maximum age of task before becoming overdue must be numeric\r\n";
                    }
                }

                if (txtHighPriorityAmount.Text.Length > 0)
                {
                    // The "$" added by the currency format in PopulateTaskUI is removed first, so
                    // a displayed value round-trips.
                    string sHighPriority = txtHighPriorityAmount.Text.Replace("$", "");
                    decimal dHighPriority = (decimal)0.00;

                    try
                    {
                        dHighPriority = Convert.ToDecimal(sHighPriority);
                        // Negative amounts and amounts with more than two decimals fail. For
                        // example, 12.345 % 0.01 = 0.005 is rejected, while 12.34 % 0.01 = 0 is
                        // accepted.
                        if (dHighPriority < 0)
                            sValidations += "Invalid minimum monetary value for high priority\r\n";
                        else if (dHighPriority % (decimal)0.01 > (decimal)0.00)
                            sValidations += "Invalid minimum monetary value for high priority\r\n";
                    }
                    catch
                    {
                        sValidations += "Invalid minimum monetary value for high priority\r\n";
                    }

                }

                // Retry days are checked only for Call tasks, the only type that saves them.
                if (txtGenNewTaskDays.Text.Length > 0 && cmbTaskType.SelectedIndex == 1) // Call
                {
                    try
                    {
                        int iGenNewTaskDays = Convert.ToInt32(txtGenNewTaskDays.Text);
                    }
                    catch
                    {
                        sValidations += "If no answer, generate new call task in this many days must be numeric\r\n";
                    }
                }

            }

            if (sValidations.Length > 0)
            {
                // Shows all collected messages together and blocks the save.
                MessageBox.Show(sValidations);
                return false;
            }

            return true;
        }

        ///
        ///		Set Read Only Controls
        ///		Set text boxes and Combo Boxes of a group box to read only and transparent.
        ///
        private void SetReadOnly(System.Windows.Forms.Control.ControlCollection cc, bool bFlag)
        {
            // bFlag true locks and false unlocks. Only the direct children of the given collection
            // are visited, and buttons are never touched, which leaves them to ToggleButtons.
            foreach (Control c in cc)
            {
                // Text boxes stay enabled but become read-only and drop out of the tab order; the
                // other control kinds are disabled instead.
                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = bFlag;
                    ((TextBox)c).TabStop = !bFlag;
                }
                else if (c is Velreto.Client.Common.CustomComboBox)
                    ((Velreto.Client.Common.CustomComboBox)c).Enabled = !bFlag;
                else if (c is DateTimePickerCustom)
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                else if (c is CheckBox)
                    ((CheckBox)c).Enabled = !bFlag;
                else if (c is ListBox)
                    ((ListBox)c).Enabled = !bFlag;
            }
        }

        ///
        ///		Clear Account Status UI
        ///		Set the UI to the default values.
        ///
        private void ClearAccountStatusUI()
        {
            // Resets the status fields to empty; isImmutable and drCurrentStatus are left as they
            // are.
            txtStatusCode.Text = "";
            txtStatusDescription.Text = "";
            txtAgingDays.Text = "";
            chkADTActive.Checked = false;
            chkADTDischarged.Checked = false;
        }

        ///
        ///		ClearStatus Task UI
        ///		Set the UI to the default values.
        ///
        private void ClearStatusTaskUI()
        {
            // Setting index -1 raises cmbTaskType_SelectedIndexChanged when the index changes,
            // which locks the retry-days box and clears the letter selection.
            cmbTaskType.SelectedIndex = -1;
            txtTaskDescription.Text = "";
            txtTaskGenDays.Text = "";
            txtOverdueDays.Text = "";
            // High priority starts as "$0.00", which DoSave saves as 0 and PopulateTaskUI later
            // shows as blank.
            txtHighPriorityAmount.Text = "$0.00";
            txtGenNewTaskDays.Text = "";
            chkDisabled.Checked = false;
        }

        ///
        ///     Add Task
        ///     Click Event to prepare for adding a new account status task
        ///
        private void btnAddTask_Click(object sender, EventArgs e)
        {
            // Mode 1 with task ID 0 makes DoSave and IsValid treat the save as a new task under
            // the current status.
            editmode = true;
            Mode = 1;

            // Set the ID's for add
            xCollectionStatusTaskID = 0;

            ClearStatusTaskUI();
            // Only the task settings are unlocked; both lists are locked, so the selection cannot
            // move while adding.
            SetReadOnly(grpAccountStatus.Controls, true);
            SetReadOnly(grpStatusTasks.Controls, true);
            SetReadOnly(grpTaskSettings.Controls, false);
            SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
            SetReadOnly(grpAcctStatusSettings.Controls, true);
            ToggleButtons(false);
        }
        ///
        ///     Edit Task
        ///     Click Event to prepare for an edit of an account status
        ///
        private void btnEditTask_Click(object sender, EventArgs e)
        {
            // Edits the selected task; xCollectionStatusTaskID still holds the ID set by
            // PopulateTaskUI.
            editmode = true;
            Mode = 1;
            SetReadOnly(grpAccountStatus.Controls, true);
            SetReadOnly(grpStatusTasks.Controls, true);
            SetReadOnly(grpTaskSettings.Controls, false);
            SetReadOnly(grpCollectionsTaskAssignees.Controls, true);
            SetReadOnly(grpAcctStatusSettings.Controls, true);
            ToggleButtons(false);

            // SetReadOnly has just enabled the letter combo; it stays enabled only when the task
            // is a Letter.
            if (cmbTaskType.SelectedIndex == 2) // Letter
            {
                cmbCollectionLetter.Enabled = true;
            }
            else
            {
                cmbCollectionLetter.Enabled = false;
            }
        }
        ///
        ///     Delete Account Status
        ///     Click Event to prepare for an delete of an account status
        ///
        private void btnDeleteTask_Click(object sender, EventArgs e)
        {
            // Deletion goes through the task save path, with Mode 1 and RecordStatus -1.
            editmode = true;
            Mode = 1;
            if (DialogResult.OK == MessageBox.Show("Are you sure that you wish to delete the selected task?", "Delete Task?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                DeleteMe = -1;
                // After a task delete, DoSave stores the server's return value in
                // iTaskSaveResult, so -1 here is the signal that the task still has open
                // tasks and was not removed. This check must stay after DoSave, and DoSave must
                // keep assigning that return value.
                iTaskSaveResult = 0;
                DoSave();
                if (iTaskSaveResult == -1)
                {
                    MessageBox.Show("There are open tasks of this type in the system, this task cannot be deleted until no open tasks remain.", "Task cannot be deleted");
                    editmode = false;
                }
            }
            else
            {
                editmode = false;
            }
        }

        ///
        ///     SelectedIndexChanged Event
        ///     Check for unsaved changes and respond to change.
        ///
        private void lstTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard and discard prompt as lstStatus_SelectedIndexChanged, but only the task
            // settings are reloaded.
            if (!bBack)
            {
                if (lstStatus.SelectedIndex != AccountStatusIndex || lstTasks.SelectedIndex != TaskIndex)
                {
                    if (editmode)
                    {
                        if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            bBack = true;
                            lstStatus.SelectedIndex = AccountStatusIndex;
                            lstTasks.SelectedIndex = TaskIndex;
                            bBack = false;
                            return;
                        }
                        else
                            editmode = false;
                    }
                    // The status ID is read again from lstStatus, and AccountStatusIndex is not
                    // updated here.
                    xCollectionAccountStatusID = Convert.ToInt32(((DataTable)lstStatus.DataSource).Rows[lstStatus.SelectedIndex]["xCollectionAccountStatusID"]);
                    TaskIndex = lstTasks.SelectedIndex;

                    // When the task table is empty there is nothing to show, so the fields keep
                    // their state.
                    if (dtTask.Rows.Count > 0)
                    {
                        xCollectionStatusTaskID = Convert.ToInt32(((DataTable)lstTasks.DataSource).Rows[lstTasks.SelectedIndex]["xCollectionStatusTaskID"]);
                        PopulateTaskUI();
                    }
                }
            }
        }
        ///
        /// Task Type Selected Index Changed
        /// 
        private void cmbTaskType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the retry-days box open only for Call. This fires for user picks and also for
            // the programmatic sets in PopulateTaskUI and ClearStatusTaskUI whenever the index
            // changes.
            if (cmbTaskType.SelectedIndex == 1) // Call
            {
                txtGenNewTaskDays.Enabled = true;
            }
            else
            {
                txtGenNewTaskDays.Enabled = false;
            }

            // Letter opens the template combo only in edit mode. Any other type locks the combo
            // and clears its selection, which DoSave then saves as template 0.
            if (cmbTaskType.SelectedIndex == 2) // Letter
            {
                if (editmode)
                    cmbCollectionLetter.Enabled = true;
            }
            else
            {
                cmbCollectionLetter.Enabled = false;
                cmbCollectionLetter.SelectedIndex = -1;
            }
        }

        ///
        ///     Edit Task Assignment Group
        ///     Click Event to prepare for an edit of a Task Assignment Group
        ///
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            editmode = true;
            // Mode 2 takes DoSave to its group branch, which saves the selected GroupID.
            Mode = 2;

            // Set the ID's for add
            xCollectionStatusTaskID = 0;

            SetReadOnly(grpAccountStatus.Controls, true);
            SetReadOnly(grpAcctStatusSettings.Controls, true);
            SetReadOnly(grpStatusTasks.Controls, true);
            SetReadOnly(grpTaskSettings.Controls, true);
            // Only the group box is unlocked, which enables its combo.
            SetReadOnly(grpCollectionsTaskAssignees.Controls, false);
            ToggleButtons(false);
        }

        ///
        ///     Click Event to open the Copy Collection Setup form
        ///
        private void btnCopySetUp_Click(object sender, EventArgs e)
        {
            // Opens the copy form modally, owned by this panel. ShowDialog refuses a form that is
            // already visible, so Visible is cleared after Initialize and before the call.
            FormCopyCollectionSetUp frmCopy = new FormCopyCollectionSetUp();
            frmCopy.Initialize();
            frmCopy.Visible = false;
            frmCopy.ShowDialog(this);
        }

        ///
        ///     Selected Index Changed Event to enable / disable the report
        ///
        private void cmbCollectionLetter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every template change, including the resets made here and in the task-type
            // handler. It keeps the combo enabled only for a Letter task in edit mode, and
            // otherwise locks it and clears it.
            if (cmbTaskType.SelectedIndex == 2) // Letter
            {
                if (editmode)
                    cmbCollectionLetter.Enabled = true;
            }
            else
            {
                cmbCollectionLetter.Enabled = false;
                cmbCollectionLetter.SelectedIndex = -1;
            }
        }
        #endregion
        #endregion
		#endregion

	}
}
