namespace Velreto.Client.Billing
{
    partial class ucBillSchedule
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
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEvery = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbEvery = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBDSD = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Items.AddRange(new object[] {
            "",
            "Current",
            "Future"});
            this.cmbPeriod.Location = new System.Drawing.Point(14, 26);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(97, 21);
            this.cmbPeriod.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Bill Period";
            // 
            // cmbInterval
            // 
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Items.AddRange(new object[] {
            "",
            "Weekly",
            "Bimonthly",
            "Monthly"});
            this.cmbInterval.Location = new System.Drawing.Point(152, 26);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(97, 21);
            this.cmbInterval.TabIndex = 49;
            this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Bill";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(133, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 46);
            this.panel1.TabIndex = 51;
            // 
            // lblEvery
            // 
            this.lblEvery.AutoSize = true;
            this.lblEvery.Location = new System.Drawing.Point(297, 29);
            this.lblEvery.Name = "lblEvery";
            this.lblEvery.Size = new System.Drawing.Size(132, 13);
            this.lblEvery.TabIndex = 52;
            this.lblEvery.Text = "15th and end of the month";
            this.lblEvery.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(276, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 46);
            this.panel2.TabIndex = 53;
            // 
            // cmbEvery
            // 
            this.cmbEvery.FormattingEnabled = true;
            this.cmbEvery.Items.AddRange(new object[] {
            "",
            "Previous",
            "Current"});
            this.cmbEvery.Location = new System.Drawing.Point(300, 26);
            this.cmbEvery.Name = "cmbEvery";
            this.cmbEvery.Size = new System.Drawing.Size(97, 21);
            this.cmbEvery.TabIndex = 54;
            this.cmbEvery.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Every";
            this.label3.Visible = false;
            // 
            // chkBDSD
            // 
            this.chkBDSD.AutoSize = true;
            this.chkBDSD.Checked = true;
            this.chkBDSD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBDSD.Location = new System.Drawing.Point(403, 28);
            this.chkBDSD.Name = "chkBDSD";
            this.chkBDSD.Size = new System.Drawing.Size(188, 17);
            this.chkBDSD.TabIndex = 56;
            this.chkBDSD.Text = "Use Bill Date as Service End Date";
            this.chkBDSD.UseVisualStyleBackColor = true;
            // 
            // ucBillSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBDSD);
            this.Controls.Add(this.cmbEvery);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblEvery);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.cmbPeriod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ucBillSchedule";
            this.Size = new System.Drawing.Size(723, 58);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbInterval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEvery;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbEvery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkBDSD;
    }
}
