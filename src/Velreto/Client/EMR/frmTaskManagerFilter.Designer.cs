namespace Velreto.Client.EMR
{
    partial class frmTaskManagerFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskManagerFilter));
            this.grpType = new System.Windows.Forms.GroupBox();
            this.cbxTask = new System.Windows.Forms.CheckBox();
            this.cbxMessage = new System.Windows.Forms.CheckBox();
            this.grpMessageStatus = new System.Windows.Forms.GroupBox();
            this.cbxCompleted = new System.Windows.Forms.CheckBox();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.dtCreateDateEnd = new Velreto.Client.Common.DateTimePickerCustom();
            this.cbxDateRange = new System.Windows.Forms.CheckBox();
            this.dtCreateDateBegin = new Velreto.Client.Common.DateTimePickerCustom();
            this.cbxAllDates = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.dtDischargeEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtDischargeBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxReferral = new System.Windows.Forms.CheckBox();
            this.cbxDischarged = new System.Windows.Forms.CheckBox();
            this.cbxHospital = new System.Windows.Forms.CheckBox();
            this.cbxPreadmit = new System.Windows.Forms.CheckBox();
            this.cbxLOA = new System.Windows.Forms.CheckBox();
            this.cbxInHouse = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnEditRecipients = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lstRecipients = new System.Windows.Forms.ListBox();
            this.cbxShowUserOnly = new System.Windows.Forms.CheckBox();
            this.cbxAllRecipients = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnEditCompletedBy = new Velreto.Client.Common.VelretoButton();
            this.dtCompletionEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtCompletionBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cbxAllUsers = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lstCompletedBy = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxOverdue = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpType.SuspendLayout();
            this.grpMessageStatus.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.cbxTask);
            this.grpType.Controls.Add(this.cbxMessage);
            this.grpType.Location = new System.Drawing.Point(13, 13);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(520, 43);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            this.grpType.Text = "Select Type";
            // 
            // cbxTask
            // 
            this.cbxTask.AutoSize = true;
            this.cbxTask.Checked = true;
            this.cbxTask.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxTask.Location = new System.Drawing.Point(97, 20);
            this.cbxTask.Name = "cbxTask";
            this.cbxTask.Size = new System.Drawing.Size(50, 17);
            this.cbxTask.TabIndex = 1;
            this.cbxTask.Tag = "1";
            this.cbxTask.Text = "Task";
            this.cbxTask.UseVisualStyleBackColor = true;
            // 
            // cbxMessage
            // 
            this.cbxMessage.AutoSize = true;
            this.cbxMessage.Checked = true;
            this.cbxMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMessage.Location = new System.Drawing.Point(9, 20);
            this.cbxMessage.Name = "cbxMessage";
            this.cbxMessage.Size = new System.Drawing.Size(69, 17);
            this.cbxMessage.TabIndex = 0;
            this.cbxMessage.Tag = "0";
            this.cbxMessage.Text = "Message";
            this.cbxMessage.UseVisualStyleBackColor = true;
            // 
            // grpMessageStatus
            // 
            this.grpMessageStatus.Controls.Add(this.cbxCompleted);
            this.grpMessageStatus.Controls.Add(this.cbxActive);
            this.grpMessageStatus.Location = new System.Drawing.Point(13, 67);
            this.grpMessageStatus.Name = "grpMessageStatus";
            this.grpMessageStatus.Size = new System.Drawing.Size(520, 41);
            this.grpMessageStatus.TabIndex = 0;
            this.grpMessageStatus.TabStop = false;
            this.grpMessageStatus.Text = "Select Status";
            // 
            // cbxCompleted
            // 
            this.cbxCompleted.AutoSize = true;
            this.cbxCompleted.Location = new System.Drawing.Point(97, 19);
            this.cbxCompleted.Name = "cbxCompleted";
            this.cbxCompleted.Size = new System.Drawing.Size(76, 17);
            this.cbxCompleted.TabIndex = 3;
            this.cbxCompleted.Tag = "-1";
            this.cbxCompleted.Text = "Completed";
            this.cbxCompleted.UseVisualStyleBackColor = true;
            // 
            // cbxActive
            // 
            this.cbxActive.AutoSize = true;
            this.cbxActive.Checked = true;
            this.cbxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxActive.Location = new System.Drawing.Point(9, 19);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(56, 17);
            this.cbxActive.TabIndex = 2;
            this.cbxActive.Tag = "1";
            this.cbxActive.Text = "Active";
            this.cbxActive.UseVisualStyleBackColor = true;
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.dtCreateDateEnd);
            this.grpDate.Controls.Add(this.cbxDateRange);
            this.grpDate.Controls.Add(this.dtCreateDateBegin);
            this.grpDate.Controls.Add(this.cbxAllDates);
            this.grpDate.Controls.Add(this.label5);
            this.grpDate.Location = new System.Drawing.Point(13, 118);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(520, 74);
            this.grpDate.TabIndex = 0;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "Create Date";
            // 
            // dtCreateDateEnd
            // 
            this.dtCreateDateEnd.Location = new System.Drawing.Point(249, 44);
            this.dtCreateDateEnd.LowCalendar = 7;
            this.dtCreateDateEnd.MonthOnly = false;
            this.dtCreateDateEnd.Name = "dtCreateDateEnd";
            this.dtCreateDateEnd.Size = new System.Drawing.Size(142, 24);
            this.dtCreateDateEnd.TabIndex = 3;
            this.dtCreateDateEnd.TabStop = false;
            // 
            // cbxDateRange
            // 
            this.cbxDateRange.AutoSize = true;
            this.cbxDateRange.Location = new System.Drawing.Point(9, 45);
            this.cbxDateRange.Name = "cbxDateRange";
            this.cbxDateRange.Size = new System.Drawing.Size(84, 17);
            this.cbxDateRange.TabIndex = 5;
            this.cbxDateRange.Tag = "1";
            this.cbxDateRange.Text = "Date Range";
            this.cbxDateRange.UseVisualStyleBackColor = true;
            this.cbxDateRange.CheckedChanged += new System.EventHandler(this.cbxDateRange_CheckedChanged);
            // 
            // dtCreateDateBegin
            // 
            this.dtCreateDateBegin.Location = new System.Drawing.Point(101, 44);
            this.dtCreateDateBegin.LowCalendar = 6;
            this.dtCreateDateBegin.MonthOnly = false;
            this.dtCreateDateBegin.Name = "dtCreateDateBegin";
            this.dtCreateDateBegin.Size = new System.Drawing.Size(142, 24);
            this.dtCreateDateBegin.TabIndex = 2;
            this.dtCreateDateBegin.TabStop = false;
            // 
            // cbxAllDates
            // 
            this.cbxAllDates.AutoSize = true;
            this.cbxAllDates.Checked = true;
            this.cbxAllDates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAllDates.Location = new System.Drawing.Point(9, 22);
            this.cbxAllDates.Name = "cbxAllDates";
            this.cbxAllDates.Size = new System.Drawing.Size(68, 17);
            this.cbxAllDates.TabIndex = 4;
            this.cbxAllDates.Tag = "0";
            this.cbxAllDates.Text = "All Dates";
            this.cbxAllDates.UseVisualStyleBackColor = true;
            this.cbxAllDates.CheckedChanged += new System.EventHandler(this.cbxAllDates_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(98, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Received Between";
            // 
            // grpStatus
            // 
            this.grpStatus.Controls.Add(this.dtDischargeEndDate);
            this.grpStatus.Controls.Add(this.dtDischargeBeginDate);
            this.grpStatus.Controls.Add(this.label3);
            this.grpStatus.Controls.Add(this.label2);
            this.grpStatus.Controls.Add(this.cbxReferral);
            this.grpStatus.Controls.Add(this.cbxDischarged);
            this.grpStatus.Controls.Add(this.cbxHospital);
            this.grpStatus.Controls.Add(this.cbxPreadmit);
            this.grpStatus.Controls.Add(this.cbxLOA);
            this.grpStatus.Controls.Add(this.cbxInHouse);
            this.grpStatus.Location = new System.Drawing.Point(13, 202);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(520, 95);
            this.grpStatus.TabIndex = 0;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "Resident Status";
            // 
            // dtDischargeEndDate
            // 
            this.dtDischargeEndDate.Location = new System.Drawing.Point(346, 65);
            this.dtDischargeEndDate.LowCalendar = 0;
            this.dtDischargeEndDate.MonthOnly = false;
            this.dtDischargeEndDate.Name = "dtDischargeEndDate";
            this.dtDischargeEndDate.Size = new System.Drawing.Size(142, 24);
            this.dtDischargeEndDate.TabIndex = 15;
            this.dtDischargeEndDate.TabStop = false;
            // 
            // dtDischargeBeginDate
            // 
            this.dtDischargeBeginDate.Location = new System.Drawing.Point(198, 65);
            this.dtDischargeBeginDate.LowCalendar = 0;
            this.dtDischargeBeginDate.MonthOnly = false;
            this.dtDischargeBeginDate.Name = "dtDischargeBeginDate";
            this.dtDischargeBeginDate.Size = new System.Drawing.Size(142, 24);
            this.dtDischargeBeginDate.TabIndex = 14;
            this.dtDischargeBeginDate.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(343, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Discharge End Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Discharge Begin Date";
            // 
            // cbxReferral
            // 
            this.cbxReferral.AutoSize = true;
            this.cbxReferral.Location = new System.Drawing.Point(97, 45);
            this.cbxReferral.Name = "cbxReferral";
            this.cbxReferral.Size = new System.Drawing.Size(63, 17);
            this.cbxReferral.TabIndex = 12;
            this.cbxReferral.Tag = "10";
            this.cbxReferral.Text = "Referral";
            this.cbxReferral.UseVisualStyleBackColor = true;
            // 
            // cbxDischarged
            // 
            this.cbxDischarged.AutoSize = true;
            this.cbxDischarged.Location = new System.Drawing.Point(97, 68);
            this.cbxDischarged.Name = "cbxDischarged";
            this.cbxDischarged.Size = new System.Drawing.Size(80, 17);
            this.cbxDischarged.TabIndex = 13;
            this.cbxDischarged.Tag = "100";
            this.cbxDischarged.Text = "Discharged";
            this.cbxDischarged.UseVisualStyleBackColor = true;
            this.cbxDischarged.CheckedChanged += new System.EventHandler(this.cbxDischarged_CheckedChanged);
            // 
            // cbxHospital
            // 
            this.cbxHospital.AutoSize = true;
            this.cbxHospital.Checked = true;
            this.cbxHospital.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHospital.Location = new System.Drawing.Point(9, 45);
            this.cbxHospital.Name = "cbxHospital";
            this.cbxHospital.Size = new System.Drawing.Size(64, 17);
            this.cbxHospital.TabIndex = 9;
            this.cbxHospital.Tag = "90";
            this.cbxHospital.Text = "Hospital";
            this.cbxHospital.UseVisualStyleBackColor = true;
            // 
            // cbxPreadmit
            // 
            this.cbxPreadmit.AutoSize = true;
            this.cbxPreadmit.Location = new System.Drawing.Point(97, 22);
            this.cbxPreadmit.Name = "cbxPreadmit";
            this.cbxPreadmit.Size = new System.Drawing.Size(67, 17);
            this.cbxPreadmit.TabIndex = 11;
            this.cbxPreadmit.Tag = "11";
            this.cbxPreadmit.Text = "Preadmit";
            this.cbxPreadmit.UseVisualStyleBackColor = true;
            // 
            // cbxLOA
            // 
            this.cbxLOA.AutoSize = true;
            this.cbxLOA.Checked = true;
            this.cbxLOA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLOA.Location = new System.Drawing.Point(9, 68);
            this.cbxLOA.Name = "cbxLOA";
            this.cbxLOA.Size = new System.Drawing.Size(47, 17);
            this.cbxLOA.TabIndex = 10;
            this.cbxLOA.Tag = "80";
            this.cbxLOA.Text = "LOA";
            this.cbxLOA.UseVisualStyleBackColor = true;
            // 
            // cbxInHouse
            // 
            this.cbxInHouse.AutoSize = true;
            this.cbxInHouse.Checked = true;
            this.cbxInHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxInHouse.Location = new System.Drawing.Point(9, 22);
            this.cbxInHouse.Name = "cbxInHouse";
            this.cbxInHouse.Size = new System.Drawing.Size(69, 17);
            this.cbxInHouse.TabIndex = 8;
            this.cbxInHouse.Tag = "1";
            this.cbxInHouse.Text = "In-House";
            this.cbxInHouse.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnEditRecipients);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.lstRecipients);
            this.groupBox5.Controls.Add(this.cbxShowUserOnly);
            this.groupBox5.Controls.Add(this.cbxAllRecipients);
            this.groupBox5.Location = new System.Drawing.Point(13, 348);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(520, 119);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Select Recipients";
            // 
            // btnEditRecipients
            // 
            this.btnEditRecipients.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditRecipients.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditRecipients.Icon = "";
            this.btnEditRecipients.Location = new System.Drawing.Point(247, 76);
            this.btnEditRecipients.Name = "btnEditRecipients";
            this.btnEditRecipients.ReadOnlyDisabled = false;
            this.btnEditRecipients.Size = new System.Drawing.Size(31, 23);
            this.btnEditRecipients.TabIndex = 18;
            this.btnEditRecipients.Text = "...";
            this.btnEditRecipients.UseVisualStyleBackColor = true;
            this.btnEditRecipients.Click += new System.EventHandler(this.btnEditRecipients_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(248, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 38);
            this.label1.TabIndex = 2;
            this.label1.Text = "For selected users, shows tasks assigned to the specific user only (not their associated roles)";
            // 
            // lstRecipients
            // 
            this.lstRecipients.FormattingEnabled = true;
            this.lstRecipients.Location = new System.Drawing.Point(7, 43);
            this.lstRecipients.Name = "lstRecipients";
            this.lstRecipients.Size = new System.Drawing.Size(237, 56);
            this.lstRecipients.TabIndex = 1;
            // 
            // cbxShowUserOnly
            // 
            this.cbxShowUserOnly.AutoSize = true;
            this.cbxShowUserOnly.Location = new System.Drawing.Point(252, 19);
            this.cbxShowUserOnly.Name = "cbxShowUserOnly";
            this.cbxShowUserOnly.Size = new System.Drawing.Size(233, 17);
            this.cbxShowUserOnly.TabIndex = 17;
            this.cbxShowUserOnly.Text = "Show User Assigned Tasks/Messages Only";
            this.cbxShowUserOnly.UseVisualStyleBackColor = true;
            // 
            // cbxAllRecipients
            // 
            this.cbxAllRecipients.AutoSize = true;
            this.cbxAllRecipients.Checked = true;
            this.cbxAllRecipients.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAllRecipients.Location = new System.Drawing.Point(8, 19);
            this.cbxAllRecipients.Name = "cbxAllRecipients";
            this.cbxAllRecipients.Size = new System.Drawing.Size(90, 17);
            this.cbxAllRecipients.TabIndex = 16;
            this.cbxAllRecipients.Text = "All Recipients";
            this.cbxAllRecipients.UseVisualStyleBackColor = true;
            this.cbxAllRecipients.CheckedChanged += new System.EventHandler(this.cbxAllRecipients_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnEditCompletedBy);
            this.groupBox6.Controls.Add(this.dtCompletionEndDate);
            this.groupBox6.Controls.Add(this.dtCompletionBeginDate);
            this.groupBox6.Controls.Add(this.cbxAllUsers);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.lstCompletedBy);
            this.groupBox6.Location = new System.Drawing.Point(13, 473);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(520, 128);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Task Completion Tracking";
            // 
            // btnEditCompletedBy
            // 
            this.btnEditCompletedBy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditCompletedBy.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditCompletedBy.Icon = "";
            this.btnEditCompletedBy.Location = new System.Drawing.Point(247, 75);
            this.btnEditCompletedBy.Name = "btnEditCompletedBy";
            this.btnEditCompletedBy.ReadOnlyDisabled = false;
            this.btnEditCompletedBy.Size = new System.Drawing.Size(31, 23);
            this.btnEditCompletedBy.TabIndex = 20;
            this.btnEditCompletedBy.Text = "...";
            this.btnEditCompletedBy.UseVisualStyleBackColor = true;
            this.btnEditCompletedBy.Click += new System.EventHandler(this.btnEditCompletedBy_Click);
            // 
            // dtCompletionEndDate
            // 
            this.dtCompletionEndDate.Location = new System.Drawing.Point(284, 72);
            this.dtCompletionEndDate.LowCalendar = 0;
            this.dtCompletionEndDate.MonthOnly = false;
            this.dtCompletionEndDate.Name = "dtCompletionEndDate";
            this.dtCompletionEndDate.Size = new System.Drawing.Size(142, 24);
            this.dtCompletionEndDate.TabIndex = 22;
            // 
            // dtCompletionBeginDate
            // 
            this.dtCompletionBeginDate.Location = new System.Drawing.Point(284, 42);
            this.dtCompletionBeginDate.LowCalendar = 0;
            this.dtCompletionBeginDate.MonthOnly = false;
            this.dtCompletionBeginDate.Name = "dtCompletionBeginDate";
            this.dtCompletionBeginDate.Size = new System.Drawing.Size(142, 24);
            this.dtCompletionBeginDate.TabIndex = 21;
            // 
            // cbxAllUsers
            // 
            this.cbxAllUsers.AutoSize = true;
            this.cbxAllUsers.Checked = true;
            this.cbxAllUsers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAllUsers.Location = new System.Drawing.Point(8, 21);
            this.cbxAllUsers.Name = "cbxAllUsers";
            this.cbxAllUsers.Size = new System.Drawing.Size(67, 17);
            this.cbxAllUsers.TabIndex = 19;
            this.cbxAllUsers.Text = "All Users";
            this.cbxAllUsers.UseVisualStyleBackColor = true;
            this.cbxAllUsers.CheckedChanged += new System.EventHandler(this.cbxAllUsers_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(281, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Task Completion Between";
            // 
            // lstCompletedBy
            // 
            this.lstCompletedBy.FormattingEnabled = true;
            this.lstCompletedBy.Location = new System.Drawing.Point(7, 42);
            this.lstCompletedBy.Name = "lstCompletedBy";
            this.lstCompletedBy.Size = new System.Drawing.Size(237, 56);
            this.lstCompletedBy.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxOverdue);
            this.groupBox1.Location = new System.Drawing.Point(12, 304);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 38);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Due Date";
            // 
            // cbxOverdue
            // 
            this.cbxOverdue.AutoSize = true;
            this.cbxOverdue.Location = new System.Drawing.Point(9, 18);
            this.cbxOverdue.Name = "cbxOverdue";
            this.cbxOverdue.Size = new System.Drawing.Size(153, 17);
            this.cbxOverdue.TabIndex = 2;
            this.cbxOverdue.Tag = "1";
            this.cbxOverdue.Text = "Show Overdue Tasks Only";
            this.cbxOverdue.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(453, 607);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(367, 607);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmTaskManagerFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(545, 645);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.grpStatus);
            this.Controls.Add(this.grpDate);
            this.Controls.Add(this.grpMessageStatus);
            this.Controls.Add(this.grpType);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTaskManagerFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Apply Filters";
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpMessageStatus.ResumeLayout(false);
            this.grpMessageStatus.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.CheckBox cbxTask;
        private System.Windows.Forms.CheckBox cbxMessage;
        private System.Windows.Forms.GroupBox grpMessageStatus;
        private System.Windows.Forms.CheckBox cbxCompleted;
        private System.Windows.Forms.CheckBox cbxActive;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.GroupBox grpStatus;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.CheckBox cbxDateRange;
        private System.Windows.Forms.CheckBox cbxAllDates;
        private System.Windows.Forms.CheckBox cbxReferral;
        private System.Windows.Forms.CheckBox cbxDischarged;
        private System.Windows.Forms.CheckBox cbxHospital;
        private System.Windows.Forms.CheckBox cbxPreadmit;
        private System.Windows.Forms.CheckBox cbxLOA;
        private System.Windows.Forms.CheckBox cbxInHouse;
        private Velreto.Client.Common.VelretoButton btnEditRecipients;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstRecipients;
        private System.Windows.Forms.CheckBox cbxShowUserOnly;
        private System.Windows.Forms.CheckBox cbxAllRecipients;
        private System.Windows.Forms.CheckBox cbxAllUsers;
        private Velreto.Client.Common.DateTimePickerCustom dtDischargeBeginDate;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnEditCompletedBy;
        private System.Windows.Forms.ListBox lstCompletedBy;
        private Velreto.Client.Common.DateTimePickerCustom dtDischargeEndDate;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.DateTimePickerCustom dtCompletionEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtCompletionBeginDate;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.DateTimePickerCustom dtCreateDateEnd;
        private Velreto.Client.Common.DateTimePickerCustom dtCreateDateBegin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxOverdue;
    }
}
