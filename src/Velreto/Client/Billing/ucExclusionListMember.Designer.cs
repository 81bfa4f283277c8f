namespace Velreto.Client.Billing
{
    partial class ucExclusionListMember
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblResidentName = new System.Windows.Forms.Label();
            this.lblEpisodeNumber = new System.Windows.Forms.Label();
            this.lblAdmitDate = new System.Windows.Forms.Label();
            this.lblDischargeDate = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblResidentName
            // 
            this.lblResidentName.AutoSize = true;
            this.lblResidentName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResidentName.Location = new System.Drawing.Point(5, 6);
            this.lblResidentName.Name = "lblResidentName";
            this.lblResidentName.Size = new System.Drawing.Size(154, 13);
            this.lblResidentName.TabIndex = 0;
            this.lblResidentName.Text = "Sample, Resident A.";
            // 
            // lblEpisodeNumber
            // 
            this.lblEpisodeNumber.AutoSize = true;
            this.lblEpisodeNumber.Location = new System.Drawing.Point(225, 6);
            this.lblEpisodeNumber.Name = "lblEpisodeNumber";
            this.lblEpisodeNumber.Size = new System.Drawing.Size(67, 13);
            this.lblEpisodeNumber.TabIndex = 1;
            this.lblEpisodeNumber.Text = "1020006932";
            // 
            // lblAdmitDate
            // 
            this.lblAdmitDate.AutoSize = true;
            this.lblAdmitDate.Location = new System.Drawing.Point(325, 6);
            this.lblAdmitDate.Name = "lblAdmitDate";
            this.lblAdmitDate.Size = new System.Drawing.Size(114, 13);
            this.lblAdmitDate.TabIndex = 2;
            this.lblAdmitDate.Text = "10/10/2000 10:59 AM";
            // 
            // lblDischargeDate
            // 
            this.lblDischargeDate.AutoSize = true;
            this.lblDischargeDate.Location = new System.Drawing.Point(465, 6);
            this.lblDischargeDate.Name = "lblDischargeDate";
            this.lblDischargeDate.Size = new System.Drawing.Size(114, 13);
            this.lblDischargeDate.TabIndex = 3;
            this.lblDischargeDate.Text = "10/10/2008 10:59 AM";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(594, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(26, 24);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 1);
            this.panel1.TabIndex = 10;
            // 
            // ucExclusionListMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblDischargeDate);
            this.Controls.Add(this.lblAdmitDate);
            this.Controls.Add(this.lblEpisodeNumber);
            this.Controls.Add(this.lblResidentName);
            this.Name = "ucExclusionListMember";
            this.Size = new System.Drawing.Size(625, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblResidentName;
        private System.Windows.Forms.Label lblEpisodeNumber;
        private System.Windows.Forms.Label lblAdmitDate;
        private System.Windows.Forms.Label lblDischargeDate;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private System.Windows.Forms.Panel panel1;
    }
}
