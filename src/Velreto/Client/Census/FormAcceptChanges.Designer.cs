namespace Velreto.Client.Census {
    partial class FormAcceptChanges {
        private System.ComponentModel.IContainer components = null;
        protected Velreto.Client.Common.VelretoButton btnCancel;
        protected Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.DataGridView dgvMedicaidPending;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Include;
        private System.Windows.Forms.DataGridViewTextBoxColumn EpisodeNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdmitDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlanBeginDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn XREFInsuranceSpanID;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle admitDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle beginDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle endDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.dgvMedicaidPending = new System.Windows.Forms.DataGridView();
            this.Include = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EpisodeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdmitDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlanBeginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XREFInsuranceSpanID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedicaidPending)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(648, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 98;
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
            this.btnSave.Location = new System.Drawing.Point(562, 231);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 97;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvMedicaidPending
            // 
            this.dgvMedicaidPending.AllowUserToAddRows = false;
            this.dgvMedicaidPending.AllowUserToDeleteRows = false;
            this.dgvMedicaidPending.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMedicaidPending.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Include,
            this.EpisodeNumber,
            this.AdmitDate,
            this.Plan,
            this.PlanBeginDate,
            this.EndDate,
            this.XREFInsuranceSpanID});
            this.dgvMedicaidPending.Location = new System.Drawing.Point(13, 13);
            this.dgvMedicaidPending.Name = "dgvMedicaidPending";
            this.dgvMedicaidPending.RowHeadersVisible = false;
            this.dgvMedicaidPending.Size = new System.Drawing.Size(714, 212);
            this.dgvMedicaidPending.TabIndex = 99;
            this.dgvMedicaidPending.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMedicaidPending_CellContentClick);
            this.dgvMedicaidPending.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMedicaidPending_DataError);
            // 
            // Include
            // 
            this.Include.FalseValue = "false";
            this.Include.HeaderText = "Incl.";
            this.Include.Name = "Include";
            this.Include.TrueValue = "true";
            this.Include.Width = 40;
            // 
            // EpisodeNumber
            // 
            this.EpisodeNumber.DataPropertyName = "EpisodeNumber";
            this.EpisodeNumber.HeaderText = "Episode Number";
            this.EpisodeNumber.Name = "EpisodeNumber";
            this.EpisodeNumber.ReadOnly = true;
            this.EpisodeNumber.Width = 110;
            // 
            // AdmitDate
            // 
            this.AdmitDate.DataPropertyName = "AdmitDate";
            admitDateStyle.Format = "MM/dd/yyyy";
            admitDateStyle.NullValue = null;
            this.AdmitDate.DefaultCellStyle = admitDateStyle;
            this.AdmitDate.HeaderText = "Admit Date";
            this.AdmitDate.Name = "AdmitDate";
            this.AdmitDate.ReadOnly = true;
            this.AdmitDate.Width = 84;
            // 
            // Plan
            // 
            this.Plan.DataPropertyName = "InsuranceName";
            this.Plan.HeaderText = "Plan";
            this.Plan.Name = "Plan";
            this.Plan.ReadOnly = true;
            this.Plan.Width = 300;
            // 
            // PlanBeginDate
            // 
            this.PlanBeginDate.DataPropertyName = "BeginDate";
            beginDateStyle.Format = "MM/dd/yyyy";
            beginDateStyle.NullValue = null;
            this.PlanBeginDate.DefaultCellStyle = beginDateStyle;
            this.PlanBeginDate.HeaderText = "Begin Date";
            this.PlanBeginDate.Name = "PlanBeginDate";
            this.PlanBeginDate.ReadOnly = true;
            this.PlanBeginDate.Width = 84;
            // 
            // EndDate
            // 
            this.EndDate.DataPropertyName = "EndDate";
            endDateStyle.Format = "MM/dd/yyyy";
            endDateStyle.NullValue = null;
            this.EndDate.DefaultCellStyle = endDateStyle;
            this.EndDate.HeaderText = "End Date";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;
            this.EndDate.Width = 84;
            // 
            // XREFInsuranceSpanID
            // 
            this.XREFInsuranceSpanID.DataPropertyName = "XREFInsuranceSpanID";
            this.XREFInsuranceSpanID.HeaderText = "XREFInsuranceSpanID";
            this.XREFInsuranceSpanID.Name = "XREFInsuranceSpanID";
            this.XREFInsuranceSpanID.Visible = false;
            // 
            // FormAcceptChanges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 271);
            this.ControlBox = false;
            this.Controls.Add(this.dgvMedicaidPending);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAcceptChanges";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change the following spans";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedicaidPending)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
