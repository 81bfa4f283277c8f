namespace Velreto.Client.Billing
{
    partial class frmCollectionFollowUpSave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCollectionFollowUpSave));
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPayor = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblOverDue = new System.Windows.Forms.Label();
            this.lblDue = new System.Windows.Forms.Label();
            this.txtFollowUp = new System.Windows.Forms.TextBox();
            this.cmbAction = new Velreto.Client.Common.CustomComboBox();
            this.btnTaskF = new Velreto.Client.Common.VelretoButton();
            this.btnTaskB = new Velreto.Client.Common.VelretoButton();
            this.lblTask = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(6, 19);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(464, 98);
            this.txtNote.TabIndex = 58;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(410, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(324, 317);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(12, 187);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(478, 124);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Notes";
            // 
            // lblPayor
            // 
            this.lblPayor.AutoSize = true;
            this.lblPayor.Location = new System.Drawing.Point(18, 16);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(34, 13);
            this.lblPayor.TabIndex = 63;
            this.lblPayor.Text = "Payor";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 59;
            this.label4.Text = "Action";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblOverDue);
            this.groupBox2.Controls.Add(this.lblDue);
            this.groupBox2.Controls.Add(this.txtFollowUp);
            this.groupBox2.Location = new System.Drawing.Point(12, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(478, 100);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Follow Up Information";
            // 
            // lblOverDue
            // 
            this.lblOverDue.AutoSize = true;
            this.lblOverDue.Location = new System.Drawing.Point(131, 77);
            this.lblOverDue.Name = "lblOverDue";
            this.lblOverDue.Size = new System.Drawing.Size(53, 13);
            this.lblOverDue.TabIndex = 66;
            this.lblOverDue.Text = "Over Due";
            // 
            // lblDue
            // 
            this.lblDue.AutoSize = true;
            this.lblDue.Location = new System.Drawing.Point(6, 77);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(27, 13);
            this.lblDue.TabIndex = 65;
            this.lblDue.Text = "Due";
            // 
            // txtFollowUp
            // 
            this.txtFollowUp.Location = new System.Drawing.Point(8, 19);
            this.txtFollowUp.Multiline = true;
            this.txtFollowUp.Name = "txtFollowUp";
            this.txtFollowUp.ReadOnly = true;
            this.txtFollowUp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFollowUp.Size = new System.Drawing.Size(464, 50);
            this.txtFollowUp.TabIndex = 59;
            // 
            // cmbAction
            // 
            this.cmbAction.AccessibleName = "";
            this.cmbAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.Items.AddRange(new object[] {
            "Pending",
            "Cancel",
            "Complete"});
            this.cmbAction.Location = new System.Drawing.Point(18, 164);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(121, 21);
            this.cmbAction.TabIndex = 60;
            // 
            // btnTaskF
            // 
            this.btnTaskF.AccessibleName = "";
            this.btnTaskF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaskF.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaskF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaskF.Icon = "forward_24";
            this.btnTaskF.Location = new System.Drawing.Point(449, 7);
            this.btnTaskF.Name = "btnTaskF";
            this.btnTaskF.ReadOnlyDisabled = false;
            this.btnTaskF.Size = new System.Drawing.Size(33, 30);
            this.btnTaskF.TabIndex = 66;
            this.btnTaskF.UseVisualStyleBackColor = false;
            this.btnTaskF.Click += new System.EventHandler(this.btnTaskF_Click);
            // 
            // btnTaskB
            // 
            this.btnTaskB.AccessibleName = "";
            this.btnTaskB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaskB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaskB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaskB.Icon = "back_24";
            this.btnTaskB.Location = new System.Drawing.Point(324, 7);
            this.btnTaskB.Name = "btnTaskB";
            this.btnTaskB.ReadOnlyDisabled = false;
            this.btnTaskB.Size = new System.Drawing.Size(33, 30);
            this.btnTaskB.TabIndex = 65;
            this.btnTaskB.UseVisualStyleBackColor = false;
            this.btnTaskB.Click += new System.EventHandler(this.btnTaskB_Click);
            // 
            // lblTask
            // 
            this.lblTask.AutoSize = true;
            this.lblTask.Location = new System.Drawing.Point(380, 16);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(50, 13);
            this.lblTask.TabIndex = 67;
            this.lblTask.Text = "XX of XX";
            // 
            // frmCollectionFollowUpSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(496, 362);
            this.ControlBox = false;
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.btnTaskF);
            this.Controls.Add(this.btnTaskB);
            this.Controls.Add(this.cmbAction);
            this.Controls.Add(this.lblPayor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCollectionFollowUpSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Follow Up Task";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtNote;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPayor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private Velreto.Client.Common.CustomComboBox cmbAction;
        private System.Windows.Forms.Label lblOverDue;
        private System.Windows.Forms.Label lblDue;
        private System.Windows.Forms.TextBox txtFollowUp;
        private Velreto.Client.Common.VelretoButton btnTaskF;
        private Velreto.Client.Common.VelretoButton btnTaskB;
        private System.Windows.Forms.Label lblTask;
    }
}
