namespace Velreto.Client.Admin
{
    partial class FormRUGSRevenueCodes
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

        private void InitializeComponent()
        {
            this.cmbLevelType = new Velreto.Client.Common.CustomComboBox();
            this.btnUpdate = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.dgvRUGSRevCodes = new System.Windows.Forms.DataGridView();
            this.Subplan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RevCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RevenueCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SubPlanID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xRevenueCodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xREFSubplanOrgUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRUGSRevCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbLevelType
            // 
            this.cmbLevelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLevelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLevelType.ItemHeight = 15;
            this.cmbLevelType.Location = new System.Drawing.Point(-7, -191);
            this.cmbLevelType.Name = "cmbLevelType";
            this.cmbLevelType.Size = new System.Drawing.Size(163, 21);
            this.cmbLevelType.TabIndex = 36;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Icon = "save_24";
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdate.Location = new System.Drawing.Point(372, 382);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnUpdate.ReadOnlyDisabled = false;
            this.btnUpdate.Size = new System.Drawing.Size(80, 32);
            this.btnUpdate.TabIndex = 34;
            this.btnUpdate.Text = "Save";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(458, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvRUGSRevCodes
            // 
            this.dgvRUGSRevCodes.AllowUserToAddRows = false;
            this.dgvRUGSRevCodes.AllowUserToDeleteRows = false;
            this.dgvRUGSRevCodes.AllowUserToResizeColumns = false;
            this.dgvRUGSRevCodes.AllowUserToResizeRows = false;
            this.dgvRUGSRevCodes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRUGSRevCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRUGSRevCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Subplan,
            this.RevCode,
            this.RevenueCode,
            this.SelectButton,
            this.Delete,
            this.SubPlanID,
            this.ParentID,
            this.xRevenueCodeID,
            this.xREFSubplanOrgUnit});
            this.dgvRUGSRevCodes.Location = new System.Drawing.Point(13, 13);
            this.dgvRUGSRevCodes.Name = "dgvRUGSRevCodes";
            this.dgvRUGSRevCodes.ReadOnly = true;
            this.dgvRUGSRevCodes.RowHeadersVisible = false;
            this.dgvRUGSRevCodes.Size = new System.Drawing.Size(525, 359);
            this.dgvRUGSRevCodes.TabIndex = 37;
            this.dgvRUGSRevCodes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRUGSRevCodes_CellContentClick);
            // 
            // Subplan
            // 
            this.Subplan.DataPropertyName = "SubPlanName";
            this.Subplan.HeaderText = "Subplan";
            this.Subplan.Name = "Subplan";
            this.Subplan.ReadOnly = true;
            this.Subplan.Width = 60;
            // 
            // RevCode
            // 
            this.RevCode.DataPropertyName = "RevCode";
            this.RevCode.HeaderText = "Rev Code";
            this.RevCode.Name = "RevCode";
            this.RevCode.ReadOnly = true;
            this.RevCode.Width = 80;
            // 
            // RevenueCode
            // 
            this.RevenueCode.DataPropertyName = "RevCodeName";
            this.RevenueCode.HeaderText = "Description";
            this.RevenueCode.Name = "RevenueCode";
            this.RevenueCode.ReadOnly = true;
            this.RevenueCode.Width = 204;
            // 
            // SelectButton
            // 
            this.SelectButton.HeaderText = "";
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.ReadOnly = true;
            this.SelectButton.Text = "Select...";
            this.SelectButton.UseColumnTextForButtonValue = true;
            this.SelectButton.Width = 80;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "";
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 80;
            // 
            // SubPlanID
            // 
            this.SubPlanID.DataPropertyName = "SubPlanID";
            this.SubPlanID.HeaderText = "SubPlanID";
            this.SubPlanID.Name = "SubPlanID";
            this.SubPlanID.ReadOnly = true;
            this.SubPlanID.Visible = false;
            // 
            // ParentID
            // 
            this.ParentID.DataPropertyName = "ParentID";
            this.ParentID.HeaderText = "ParentID";
            this.ParentID.Name = "ParentID";
            this.ParentID.ReadOnly = true;
            this.ParentID.Visible = false;
            // 
            // xRevenueCodeID
            // 
            this.xRevenueCodeID.DataPropertyName = "xRevenueCodeID";
            this.xRevenueCodeID.HeaderText = "xRevenueCodeID";
            this.xRevenueCodeID.Name = "xRevenueCodeID";
            this.xRevenueCodeID.ReadOnly = true;
            this.xRevenueCodeID.Visible = false;
            // 
            // xREFSubplanOrgUnit
            // 
            this.xREFSubplanOrgUnit.DataPropertyName = "xREFSubplanOrgUnit";
            this.xREFSubplanOrgUnit.HeaderText = "xREFSubplanOrgUnit";
            this.xREFSubplanOrgUnit.Name = "xREFSubplanOrgUnit";
            this.xREFSubplanOrgUnit.ReadOnly = true;
            this.xREFSubplanOrgUnit.Visible = false;
            // 
            // FormRUGSRevenueCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 422);
            this.ControlBox = false;
            this.Controls.Add(this.dgvRUGSRevCodes);
            this.Controls.Add(this.cmbLevelType);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRUGSRevenueCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RUGS Revenue Codes";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRUGSRevCodes)).EndInit();
            this.ResumeLayout(false);

        }

        private Velreto.Client.Common.CustomComboBox cmbLevelType;
        private Velreto.Client.Common.VelretoButton btnUpdate;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.DataGridView dgvRUGSRevCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subplan;
        private System.Windows.Forms.DataGridViewTextBoxColumn RevCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn RevenueCode;
        private System.Windows.Forms.DataGridViewButtonColumn SelectButton;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubPlanID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentID;
        private System.Windows.Forms.DataGridViewTextBoxColumn xRevenueCodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn xREFSubplanOrgUnit;
    }
}
