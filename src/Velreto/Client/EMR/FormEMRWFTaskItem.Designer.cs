namespace Velreto.Client.EMR
{
    partial class FormEMRWFTaskItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEMRWFTaskItem));
            this.chkNoEnd = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numStartHours = new System.Windows.Forms.NumericUpDown();
            this.numDueDays = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.dgvTask = new System.Windows.Forms.DataGridView();
            this.TaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recurrence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskCategoryDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recipients = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskLibraryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxTaskCat = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxRecipient = new Velreto.Client.Common.CustomComboBox();
            this.btnApply = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.numStartHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).BeginInit();
            this.SuspendLayout();
            // 
            // chkNoEnd
            // 
            this.chkNoEnd.AutoSize = true;
            this.chkNoEnd.Location = new System.Drawing.Point(156, 407);
            this.chkNoEnd.Name = "chkNoEnd";
            this.chkNoEnd.Size = new System.Drawing.Size(109, 17);
            this.chkNoEnd.TabIndex = 56;
            this.chkNoEnd.Text = "No End Specified";
            this.chkNoEnd.UseVisualStyleBackColor = true;
            this.chkNoEnd.CheckedChanged += new System.EventHandler(this.chkNoEnd_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(269, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "OR End in";
            // 
            // numStartHours
            // 
            this.numStartHours.Location = new System.Drawing.Point(68, 406);
            this.numStartHours.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numStartHours.Name = "numStartHours";
            this.numStartHours.Size = new System.Drawing.Size(45, 20);
            this.numStartHours.TabIndex = 54;
            this.numStartHours.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numDueDays
            // 
            this.numDueDays.Location = new System.Drawing.Point(332, 406);
            this.numDueDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDueDays.Name = "numDueDays";
            this.numDueDays.Size = new System.Drawing.Size(45, 20);
            this.numDueDays.TabIndex = 53;
            this.numDueDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(383, 408);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "days";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(119, 408);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "hours";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 408);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "Start in";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(668, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 27;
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
            this.btnSave.Location = new System.Drawing.Point(582, 397);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvTask
            // 
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.AllowUserToDeleteRows = false;
            this.dgvTask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTask.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTask.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskName,
            this.Recurrence,
            this.TaskCategoryDescription,
            this.Recipients,
            this.TaskType,
            this.TaskLibraryID});
            this.dgvTask.EnableHeadersVisualStyles = false;
            this.dgvTask.Location = new System.Drawing.Point(13, 37);
            this.dgvTask.MultiSelect = false;
            this.dgvTask.Name = "dgvTask";
            this.dgvTask.RowHeadersVisible = false;
            this.dgvTask.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTask.Size = new System.Drawing.Size(735, 354);
            this.dgvTask.TabIndex = 57;
            this.dgvTask.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTask_CellContentClick);
            this.dgvTask.SelectionChanged += new System.EventHandler(this.dgvTask_SelectionChanged);
            this.dgvTask.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTask_CellFormatting);
            // 
            // TaskName
            // 
            this.TaskName.DataPropertyName = "TaskName";
            this.TaskName.FillWeight = 96F;
            this.TaskName.HeaderText = "Task Name";
            this.TaskName.MinimumWidth = 180;
            this.TaskName.Name = "TaskName";
            this.TaskName.ReadOnly = true;
            this.TaskName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Recurrence
            // 
            this.Recurrence.DataPropertyName = "RecurDescription";
            this.Recurrence.FillWeight = 1F;
            this.Recurrence.HeaderText = "Recurrence";
            this.Recurrence.MinimumWidth = 180;
            this.Recurrence.Name = "Recurrence";
            // 
            // TaskCategoryDescription
            // 
            this.TaskCategoryDescription.DataPropertyName = "TaskCategoryDescription";
            this.TaskCategoryDescription.FillWeight = 1F;
            this.TaskCategoryDescription.HeaderText = "Task Category";
            this.TaskCategoryDescription.MinimumWidth = 126;
            this.TaskCategoryDescription.Name = "TaskCategoryDescription";
            // 
            // Recipients
            // 
            this.Recipients.DataPropertyName = "Recipients";
            this.Recipients.HeaderText = "Recipient(s)";
            this.Recipients.Name = "Recipients";
            // 
            // TaskType
            // 
            this.TaskType.DataPropertyName = "TaskType";
            this.TaskType.FillWeight = 1F;
            this.TaskType.HeaderText = "Task Type";
            this.TaskType.MinimumWidth = 126;
            this.TaskType.Name = "TaskType";
            this.TaskType.Visible = false;
            // 
            // TaskLibraryID
            // 
            this.TaskLibraryID.DataPropertyName = "EMRTaskLibraryID";
            this.TaskLibraryID.HeaderText = "TaskLibraryID";
            this.TaskLibraryID.Name = "TaskLibraryID";
            this.TaskLibraryID.Visible = false;
            // 
            // cbxTaskCat
            // 
            this.cbxTaskCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTaskCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTaskCat.FormattingEnabled = true;
            this.cbxTaskCat.Items.AddRange(new object[] {
            "~#~DocumentID~#~"});
            this.cbxTaskCat.Location = new System.Drawing.Point(214, 10);
            this.cbxTaskCat.Name = "cbxTaskCat";
            this.cbxTaskCat.Size = new System.Drawing.Size(184, 21);
            this.cbxTaskCat.TabIndex = 58;
            this.cbxTaskCat.SelectedIndexChanged += new System.EventHandler(this.cbxTaskCat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "Task Library Items";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Category";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(417, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Recipient";
            // 
            // cbxRecipient
            // 
            this.cbxRecipient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxRecipient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecipient.FormattingEnabled = true;
            this.cbxRecipient.Items.AddRange(new object[] {
            "~#~DocumentID~#~"});
            this.cbxRecipient.Location = new System.Drawing.Point(472, 10);
            this.cbxRecipient.Name = "cbxRecipient";
            this.cbxRecipient.Size = new System.Drawing.Size(184, 21);
            this.cbxRecipient.TabIndex = 61;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnApply.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Icon = "change_24";
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(668, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.btnApply.ReadOnlyDisabled = false;
            this.btnApply.Size = new System.Drawing.Size(80, 32);
            this.btnApply.TabIndex = 63;
            this.btnApply.Text = "Apply";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormEMRWFTaskItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(760, 441);
            this.ControlBox = false;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxRecipient);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxTaskCat);
            this.Controls.Add(this.chkNoEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.numStartHours);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.numDueDays);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dgvTask);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEMRWFTaskItem";
            this.Text = "Event Task (Task Library Item)";
            ((System.ComponentModel.ISupportInitialize)(this.numStartHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numStartHours;
        private System.Windows.Forms.NumericUpDown numDueDays;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.CheckBox chkNoEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvTask;
        private Velreto.Client.Common.CustomComboBox cbxTaskCat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CustomComboBox cbxRecipient;
        private Velreto.Client.Common.VelretoButton btnApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recurrence;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskCategoryDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recipients;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskLibraryID;
    }
}
