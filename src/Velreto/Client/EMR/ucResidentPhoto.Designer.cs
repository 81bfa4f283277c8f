namespace Velreto.Client.EMR
{
    partial class ucResidentPhoto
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.picResident = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picResident)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(9, 83);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(122, 23);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Click += new System.EventHandler(this.ucResidentPhoto_DoubleClick);
            this.lblName.MouseEnter += new System.EventHandler(this.ucResidentPhoto_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.ucResidentPhoto_MouseLeave);
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Location = new System.Drawing.Point(9, 107);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(122, 23);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit.Click += new System.EventHandler(this.ucResidentPhoto_DoubleClick);
            this.lblUnit.MouseEnter += new System.EventHandler(this.ucResidentPhoto_MouseEnter);
            this.lblUnit.MouseLeave += new System.EventHandler(this.ucResidentPhoto_MouseLeave);
            // 
            // picResident
            // 
            this.picResident.Image = global::Velreto.Client.EMR.Properties.Resources.unknown_72_d;
            this.picResident.Location = new System.Drawing.Point(34, 10);
            this.picResident.Name = "picResident";
            this.picResident.Size = new System.Drawing.Size(72, 72);
            this.picResident.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picResident.TabIndex = 0;
            this.picResident.TabStop = false;
            this.picResident.Click += new System.EventHandler(this.ucResidentPhoto_DoubleClick);
            this.picResident.MouseEnter += new System.EventHandler(this.ucResidentPhoto_MouseEnter);
            this.picResident.MouseLeave += new System.EventHandler(this.ucResidentPhoto_MouseLeave);
            // 
            // ucResidentPhoto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picResident);
            this.DoubleBuffered = true;
            this.Name = "ucResidentPhoto";
            this.Size = new System.Drawing.Size(140, 140);
            this.Click += new System.EventHandler(this.ucResidentPhoto_DoubleClick);
            this.MouseEnter += new System.EventHandler(this.ucResidentPhoto_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ucResidentPhoto_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picResident)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picResident;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
    }
}
