namespace Velreto.Client.EMR
{
    partial class pnlDashboardAssignments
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.grpAssignDash = new System.Windows.Forms.GroupBox();
            this.btnClearMDS3List = new Velreto.Client.Common.VelretoButton();
            this.lstMDS3Questions = new System.Windows.Forms.CheckedListBox();
            this.cbDefaultCareCard = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cboSection = new System.Windows.Forms.ComboBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnClear = new Velreto.Client.Common.VelretoButton();
            this.btnSelectDashboard = new Velreto.Client.Common.VelretoButton();
            this.txtDashboard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSectionQuestions = new System.Windows.Forms.Label();
            this.cboSystemArea = new System.Windows.Forms.ComboBox();
            this.dgAssignments = new Velreto.Client.Common.DataGridViewCustom();
            this.SystemArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DashboardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Additional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAssignDash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssignments)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "System Area";
            // 
            // grpAssignDash
            // 
            this.grpAssignDash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAssignDash.Controls.Add(this.btnClearMDS3List);
            this.grpAssignDash.Controls.Add(this.lstMDS3Questions);
            this.grpAssignDash.Controls.Add(this.cbDefaultCareCard);
            this.grpAssignDash.Controls.Add(this.btnCancel);
            this.grpAssignDash.Controls.Add(this.cboSection);
            this.grpAssignDash.Controls.Add(this.btnSave);
            this.grpAssignDash.Controls.Add(this.btnClear);
            this.grpAssignDash.Controls.Add(this.btnSelectDashboard);
            this.grpAssignDash.Controls.Add(this.txtDashboard);
            this.grpAssignDash.Controls.Add(this.label2);
            this.grpAssignDash.Controls.Add(this.label3);
            this.grpAssignDash.Controls.Add(this.lblSectionQuestions);
            this.grpAssignDash.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAssignDash.Location = new System.Drawing.Point(16, 316);
            this.grpAssignDash.Name = "grpAssignDash";
            this.grpAssignDash.Size = new System.Drawing.Size(720, 193);
            this.grpAssignDash.TabIndex = 4;
            this.grpAssignDash.TabStop = false;
            this.grpAssignDash.Text = "Assign Dashboard";
            // 
            // btnClearMDS3List
            // 
            this.btnClearMDS3List.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearMDS3List.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClearMDS3List.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMDS3List.Icon = "";
            this.btnClearMDS3List.Location = new System.Drawing.Point(657, 17);
            this.btnClearMDS3List.Name = "btnClearMDS3List";
            this.btnClearMDS3List.Size = new System.Drawing.Size(57, 23);
            this.btnClearMDS3List.TabIndex = 7;
            this.btnClearMDS3List.Text = "clear";
            this.btnClearMDS3List.UseVisualStyleBackColor = false;
            this.btnClearMDS3List.Click += new System.EventHandler(this.btnClearMDS3List_Click);
            // 
            // lstMDS3Questions
            // 
            this.lstMDS3Questions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMDS3Questions.CheckOnClick = true;
            this.lstMDS3Questions.FormattingEnabled = true;
            this.lstMDS3Questions.Location = new System.Drawing.Point(548, 43);
            this.lstMDS3Questions.Name = "lstMDS3Questions";
            this.lstMDS3Questions.Size = new System.Drawing.Size(166, 100);
            this.lstMDS3Questions.TabIndex = 6;
            // 
            // cbDefaultCareCard
            // 
            this.cbDefaultCareCard.AutoSize = true;
            this.cbDefaultCareCard.Location = new System.Drawing.Point(268, 45);
            this.cbDefaultCareCard.Name = "cbDefaultCareCard";
            this.cbDefaultCareCard.Size = new System.Drawing.Size(131, 17);
            this.cbDefaultCareCard.TabIndex = 1;
            this.cbDefaultCareCard.Text = "Default Care Card";
            this.cbDefaultCareCard.UseVisualStyleBackColor = true;
            this.cbDefaultCareCard.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(634, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboSection
            // 
            this.cboSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSection.FormattingEnabled = true;
            this.cboSection.Location = new System.Drawing.Point(9, 43);
            this.cboSection.Name = "cboSection";
            this.cboSection.Size = new System.Drawing.Size(253, 21);
            this.cboSection.TabIndex = 0;
            this.cboSection.SelectedIndexChanged += new System.EventHandler(this.cboSection_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(548, 158);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.AccessibleDescription = "Clear";
            this.btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Icon = "del_16";
            this.btnClear.Location = new System.Drawing.Point(494, 91);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(31, 24);
            this.btnClear.TabIndex = 3;
            this.btnClear.Tag = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelectDashboard
            // 
            this.btnSelectDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDashboard.Icon = "";
            this.btnSelectDashboard.Location = new System.Drawing.Point(462, 91);
            this.btnSelectDashboard.Name = "btnSelectDashboard";
            this.btnSelectDashboard.Size = new System.Drawing.Size(31, 24);
            this.btnSelectDashboard.TabIndex = 2;
            this.btnSelectDashboard.Text = "...";
            this.btnSelectDashboard.UseVisualStyleBackColor = false;
            this.btnSelectDashboard.Click += new System.EventHandler(this.btnSelectDashboard_Click);
            // 
            // txtDashboard
            // 
            this.txtDashboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDashboard.Location = new System.Drawing.Point(9, 94);
            this.txtDashboard.Name = "txtDashboard";
            this.txtDashboard.ReadOnly = true;
            this.txtDashboard.Size = new System.Drawing.Size(447, 20);
            this.txtDashboard.TabIndex = 1;
            this.txtDashboard.TextChanged += new System.EventHandler(this.txtDashboard_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Dashboard";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Section";
            // 
            // lblSectionQuestions
            // 
            this.lblSectionQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSectionQuestions.AutoSize = true;
            this.lblSectionQuestions.Location = new System.Drawing.Point(545, 27);
            this.lblSectionQuestions.Name = "lblSectionQuestions";
            this.lblSectionQuestions.Size = new System.Drawing.Size(109, 13);
            this.lblSectionQuestions.TabIndex = 8;
            this.lblSectionQuestions.Text = "Section Questions";
            // 
            // cboSystemArea
            // 
            this.cboSystemArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSystemArea.FormattingEnabled = true;
            this.cboSystemArea.Items.AddRange(new object[] {
            "",
            "Main Resident Chart",
            "Inside Resident Chart",
            "RIB",
            "MDS 3.0",
            "MDS",
            "Facility",
            "Clinical Summaries",
            "Orders"});
            this.cboSystemArea.Location = new System.Drawing.Point(16, 17);
            this.cboSystemArea.Name = "cboSystemArea";
            this.cboSystemArea.Size = new System.Drawing.Size(253, 21);
            this.cboSystemArea.TabIndex = 0;
            this.cboSystemArea.SelectedIndexChanged += new System.EventHandler(this.cboSystemArea_SelectedIndexChanged);
            // 
            // dgAssignments
            // 
            this.dgAssignments.AllowUserToAddRows = false;
            this.dgAssignments.AllowUserToDeleteRows = false;
            this.dgAssignments.AllowUserToResizeRows = false;
            this.dgAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgAssignments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAssignments.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgAssignments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAssignments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAssignments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAssignments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAssignments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SystemArea,
            this.SubArea,
            this.DashboardName,
            this.Additional});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAssignments.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgAssignments.EnableHeadersVisualStyles = false;
            this.dgAssignments.EpisodeNumber = "";
            this.dgAssignments.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgAssignments.IsKeyStrokeEnabled = false;
            this.dgAssignments.KeyStrokeSearchField = "";
            this.dgAssignments.Location = new System.Drawing.Point(16, 44);
            this.dgAssignments.MultipleEpisodes = false;
            this.dgAssignments.MultiSelect = false;
            this.dgAssignments.Name = "dgAssignments";
            this.dgAssignments.PanelName = "";
            this.dgAssignments.ReadOnly = true;
            this.dgAssignments.RowHeadersVisible = false;
            this.dgAssignments.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgAssignments.RowTemplate.Height = 20;
            this.dgAssignments.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAssignments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAssignments.Size = new System.Drawing.Size(720, 234);
            this.dgAssignments.TabIndex = 4;
            this.dgAssignments.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAssignments_CellContentClick);
            this.dgAssignments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAssignments_CellContentClick);
            // 
            // SystemArea
            // 
            this.SystemArea.DataPropertyName = "SectionName";
            this.SystemArea.FillWeight = 50F;
            this.SystemArea.HeaderText = "System Area";
            this.SystemArea.MinimumWidth = 50;
            this.SystemArea.Name = "SystemArea";
            this.SystemArea.ReadOnly = true;
            // 
            // SubArea
            // 
            this.SubArea.DataPropertyName = "SubSectionName";
            this.SubArea.FillWeight = 50F;
            this.SubArea.HeaderText = "Sub-Area";
            this.SubArea.MinimumWidth = 50;
            this.SubArea.Name = "SubArea";
            this.SubArea.ReadOnly = true;
            // 
            // DashboardName
            // 
            this.DashboardName.DataPropertyName = "DashboardName";
            this.DashboardName.HeaderText = "Dashboard Name";
            this.DashboardName.MinimumWidth = 50;
            this.DashboardName.Name = "DashboardName";
            this.DashboardName.ReadOnly = true;
            // 
            // Additional
            // 
            this.Additional.DataPropertyName = "AdditionalInfo";
            this.Additional.FillWeight = 50F;
            this.Additional.HeaderText = "Additional Info";
            this.Additional.MinimumWidth = 50;
            this.Additional.Name = "Additional";
            this.Additional.ReadOnly = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(650, 284);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnDelete.Size = new System.Drawing.Size(80, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(564, 284);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(478, 284);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SectionName";
            this.dataGridViewTextBoxColumn1.HeaderText = "System Area";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 234;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "SubSectionName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Sub-Area";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 234;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "DashboardName";
            this.dataGridViewTextBoxColumn3.HeaderText = "Dashboard Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 234;
            // 
            // pnlDashboardAssignments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgAssignments);
            this.Controls.Add(this.cboSystemArea);
            this.Controls.Add(this.grpAssignDash);
            this.Controls.Add(this.label1);
            this.Name = "pnlDashboardAssignments";
            this.Size = new System.Drawing.Size(751, 512);
            this.grpAssignDash.ResumeLayout(false);
            this.grpAssignDash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssignments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpAssignDash;
        private Velreto.Client.Common.VelretoButton btnClear;
        private Velreto.Client.Common.VelretoButton btnSelectDashboard;
        private System.Windows.Forms.TextBox txtDashboard;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.ComboBox cboSystemArea;
        private Velreto.Client.Common.DataGridViewCustom dgAssignments;
        private System.Windows.Forms.ComboBox cboSection;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private System.Windows.Forms.CheckBox cbDefaultCareCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.CheckedListBox lstMDS3Questions;
        private Velreto.Client.Common.VelretoButton btnClearMDS3List;
        private System.Windows.Forms.Label lblSectionQuestions;
        private System.Windows.Forms.DataGridViewTextBoxColumn SystemArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn DashboardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Additional;
    }
}
