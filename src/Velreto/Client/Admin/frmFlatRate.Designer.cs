namespace Velreto.Client.Admin {
    partial class frmFlatRate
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.grpServiceCodes = new System.Windows.Forms.GroupBox();
            this.btnRevenue = new Velreto.Client.Common.VelretoButton();
            this.txtRevenue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAcuity = new Velreto.Client.Common.CustomComboBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.lblServiceGroup = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblRevenue = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.dgRate = new Velreto.Client.Common.DataGridCustom();
            this.grpServiceCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(588, 173);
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
            // grpServiceCodes
            // 
            this.grpServiceCodes.BackColor = System.Drawing.SystemColors.Window;
            this.grpServiceCodes.Controls.Add(this.btnRevenue);
            this.grpServiceCodes.Controls.Add(this.txtRevenue);
            this.grpServiceCodes.Controls.Add(this.label2);
            this.grpServiceCodes.Controls.Add(this.label1);
            this.grpServiceCodes.Controls.Add(this.cmbAcuity);
            this.grpServiceCodes.Controls.Add(this.txtRate);
            this.grpServiceCodes.Controls.Add(this.cmbGroup);
            this.grpServiceCodes.Controls.Add(this.cmbService);
            this.grpServiceCodes.Controls.Add(this.lblServiceGroup);
            this.grpServiceCodes.Controls.Add(this.lblService);
            this.grpServiceCodes.Controls.Add(this.btnCancel);
            this.grpServiceCodes.Controls.Add(this.btnSave);
            this.grpServiceCodes.Controls.Add(this.dtpEndDate);
            this.grpServiceCodes.Controls.Add(this.dtpStartDate);
            this.grpServiceCodes.Controls.Add(this.lblRevenue);
            this.grpServiceCodes.Controls.Add(this.lblEndDate);
            this.grpServiceCodes.Controls.Add(this.lblStartDate);
            this.grpServiceCodes.Location = new System.Drawing.Point(12, 211);
            this.grpServiceCodes.Name = "grpServiceCodes";
            this.grpServiceCodes.Size = new System.Drawing.Size(656, 131);
            this.grpServiceCodes.TabIndex = 5;
            this.grpServiceCodes.TabStop = false;
            this.grpServiceCodes.Text = "Service Codes";
            // 
            // btnRevenue
            // 
            this.btnRevenue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRevenue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRevenue.Icon = "";
            this.btnRevenue.Location = new System.Drawing.Point(381, 93);
            this.btnRevenue.Name = "btnRevenue";
            this.btnRevenue.ReadOnlyDisabled = false;
            this.btnRevenue.Size = new System.Drawing.Size(75, 23);
            this.btnRevenue.TabIndex = 7;
            this.btnRevenue.Text = "Select...";
            this.btnRevenue.UseVisualStyleBackColor = false;
            this.btnRevenue.Click += new System.EventHandler(this.btnRevenue_Click);
            // 
            // txtRevenue
            // 
            this.txtRevenue.Location = new System.Drawing.Point(247, 95);
            this.txtRevenue.MaxLength = 20;
            this.txtRevenue.Name = "txtRevenue";
            this.txtRevenue.ReadOnly = true;
            this.txtRevenue.Size = new System.Drawing.Size(128, 20);
            this.txtRevenue.TabIndex = 6;
            this.txtRevenue.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Revenue";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Acuity";
            // 
            // cmbAcuity
            // 
            this.cmbAcuity.AccessibleName = "Service";
            this.cmbAcuity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAcuity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAcuity.Location = new System.Drawing.Point(16, 95);
            this.cmbAcuity.Name = "cmbAcuity";
            this.cmbAcuity.Size = new System.Drawing.Size(129, 21);
            this.cmbAcuity.TabIndex = 4;
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(158, 95);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(73, 20);
            this.txtRate.TabIndex = 5;
            // 
            // cmbGroup
            // 
            this.cmbGroup.AccessibleName = "Service";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(299, 48);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(168, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(482, 48);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(168, 21);
            this.cmbService.TabIndex = 3;
            // 
            // lblServiceGroup
            // 
            this.lblServiceGroup.AutoSize = true;
            this.lblServiceGroup.Location = new System.Drawing.Point(299, 32);
            this.lblServiceGroup.Name = "lblServiceGroup";
            this.lblServiceGroup.Size = new System.Drawing.Size(75, 13);
            this.lblServiceGroup.TabIndex = 26;
            this.lblServiceGroup.Text = "Service Group";
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(482, 32);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(43, 13);
            this.lblService.TabIndex = 24;
            this.lblService.Text = "Service";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(570, 89);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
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
            this.btnSave.Location = new System.Drawing.Point(484, 89);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(158, 48);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(125, 24);
            this.dtpEndDate.TabIndex = 1;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(16, 48);
            this.dtpStartDate.LowCalendar = 0;
            this.dtpStartDate.MonthOnly = false;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(129, 24);
            this.dtpStartDate.TabIndex = 0;
            // 
            // lblRevenue
            // 
            this.lblRevenue.AutoSize = true;
            this.lblRevenue.Location = new System.Drawing.Point(155, 79);
            this.lblRevenue.Name = "lblRevenue";
            this.lblRevenue.Size = new System.Drawing.Size(30, 13);
            this.lblRevenue.TabIndex = 7;
            this.lblRevenue.Text = "Rate";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(159, 29);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(52, 13);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(13, 29);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(55, 13);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start Date";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(174, 176);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(93, 176);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(12, 176);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgRate
            // 
            this.dgRate.AllowSorting = false;
            this.dgRate.BackColor = System.Drawing.Color.White;
            this.dgRate.BackgroundColor = System.Drawing.Color.White;
            this.dgRate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgRate.CaptionVisible = false;
            this.dgRate.DataMember = "";
            this.dgRate.EpisodeNumber = "";
            this.dgRate.FlatMode = true;
            this.dgRate.ForeColor = System.Drawing.Color.Black;
            this.dgRate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRate.Location = new System.Drawing.Point(12, 12);
            this.dgRate.MultipleEpisodes = false;
            this.dgRate.MultiSelect = false;
            this.dgRate.Name = "dgRate";
            this.dgRate.PanelName = "";
            this.dgRate.ParentRowsVisible = false;
            this.dgRate.ReadOnly = true;
            this.dgRate.RowHeadersVisible = false;
            this.dgRate.SelectionBackColor = System.Drawing.Color.White;
            this.dgRate.SelectionForeColor = System.Drawing.Color.Black;
            this.dgRate.Size = new System.Drawing.Size(656, 155);
            this.dgRate.TabIndex = 0;
            this.dgRate.TabStop = false;
            this.dgRate.CurrentCellChanged += new System.EventHandler(this.dgRate_CurrentCellChanged);
            // 
            // frmFlatRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 348);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpServiceCodes);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgRate);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmFlatRate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Flat Rate";
            this.grpServiceCodes.ResumeLayout(false);
            this.grpServiceCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnClose;
        private System.Windows.Forms.GroupBox grpServiceCodes;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbAcuity;
        private System.Windows.Forms.TextBox txtRate;
        private Velreto.Client.Common.CustomComboBox cmbGroup;
        private Velreto.Client.Common.CustomComboBox cmbService;
        private System.Windows.Forms.Label lblServiceGroup;
        private System.Windows.Forms.Label lblService;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpStartDate;
        private System.Windows.Forms.Label lblRevenue;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.DataGridCustom dgRate;
        private Velreto.Client.Common.VelretoButton btnRevenue;
        private System.Windows.Forms.TextBox txtRevenue;
        private System.Windows.Forms.Label label2;
    }
}
