#pragma warning disable 1591

namespace Velreto.Client.Census {
    partial class PanelOverridePrivateInsEdit {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.chkALP = new System.Windows.Forms.CheckBox();
            this.btnCalc = new Velreto.Client.Common.VelretoButton();
            this.txtDailyList = new System.Windows.Forms.TextBox();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.txtDailyReimb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
            this.txtMonthlyReimb = new System.Windows.Forms.TextBox();
            this.txtMonthlyList = new System.Windows.Forms.TextBox();
            this.cmbBillingType = new Velreto.Client.Common.CustomComboBox();
            this.grpOverrideEdit = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.Value = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpOverrideEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkALP
            // 
            this.chkALP.AutoSize = true;
            this.chkALP.Location = new System.Drawing.Point(89, 156);
            this.chkALP.Name = "chkALP";
            this.chkALP.Size = new System.Drawing.Size(91, 17);
            this.chkALP.TabIndex = 62;
            this.chkALP.Text = "ALP Resident";
            this.chkALP.UseVisualStyleBackColor = true;
            // 
            // btnCalc
            // 
            this.btnCalc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCalc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalc.Icon = "calculator_20";
            this.btnCalc.Location = new System.Drawing.Point(319, 116);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(32, 30);
            this.btnCalc.TabIndex = 19;
            this.btnCalc.UseVisualStyleBackColor = false;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // txtDailyList
            // 
            this.txtDailyList.Location = new System.Drawing.Point(89, 122);
            this.txtDailyList.Name = "txtDailyList";
            this.txtDailyList.Size = new System.Drawing.Size(104, 20);
            this.txtDailyList.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "Add";
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(98, 19);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 64;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtDailyReimb
            // 
            this.txtDailyReimb.Location = new System.Drawing.Point(213, 121);
            this.txtDailyReimb.Name = "txtDailyReimb";
            this.txtDailyReimb.Size = new System.Drawing.Size(100, 20);
            this.txtDailyReimb.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Daily Rate";
            // 
            // btnHelp2
            // 
            this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp2.Icon = "help_24";
            this.btnHelp2.Location = new System.Drawing.Point(364, 19);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(32, 32);
            this.btnHelp2.TabIndex = 65;
            this.btnHelp2.UseVisualStyleBackColor = false;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // txtMonthlyReimb
            // 
            this.txtMonthlyReimb.Location = new System.Drawing.Point(213, 87);
            this.txtMonthlyReimb.Name = "txtMonthlyReimb";
            this.txtMonthlyReimb.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyReimb.TabIndex = 2;
            // 
            // txtMonthlyList
            // 
            this.txtMonthlyList.Location = new System.Drawing.Point(89, 88);
            this.txtMonthlyList.Name = "txtMonthlyList";
            this.txtMonthlyList.Size = new System.Drawing.Size(104, 20);
            this.txtMonthlyList.TabIndex = 1;
            // 
            // cmbBillingType
            // 
            this.cmbBillingType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBillingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillingType.Location = new System.Drawing.Point(11, 35);
            this.cmbBillingType.Name = "cmbBillingType";
            this.cmbBillingType.Size = new System.Drawing.Size(216, 21);
            this.cmbBillingType.TabIndex = 0;
            // 
            // grpOverrideEdit
            // 
            this.grpOverrideEdit.Controls.Add(this.chkALP);
            this.grpOverrideEdit.Controls.Add(this.btnCalc);
            this.grpOverrideEdit.Controls.Add(this.txtDailyReimb);
            this.grpOverrideEdit.Controls.Add(this.txtDailyList);
            this.grpOverrideEdit.Controls.Add(this.label4);
            this.grpOverrideEdit.Controls.Add(this.txtMonthlyReimb);
            this.grpOverrideEdit.Controls.Add(this.txtMonthlyList);
            this.grpOverrideEdit.Controls.Add(this.cmbBillingType);
            this.grpOverrideEdit.Controls.Add(this.label1);
            this.grpOverrideEdit.Controls.Add(this.btnCancel);
            this.grpOverrideEdit.Controls.Add(this.Value);
            this.grpOverrideEdit.Controls.Add(this.btnSave);
            this.grpOverrideEdit.Controls.Add(this.label2);
            this.grpOverrideEdit.Controls.Add(this.label3);
            this.grpOverrideEdit.Location = new System.Drawing.Point(12, 57);
            this.grpOverrideEdit.Name = "grpOverrideEdit";
            this.grpOverrideEdit.Size = new System.Drawing.Size(384, 207);
            this.grpOverrideEdit.TabIndex = 63;
            this.grpOverrideEdit.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Billing Type";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Add";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(298, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Value
            // 
            this.Value.Location = new System.Drawing.Point(8, 91);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(75, 16);
            this.Value.TabIndex = 6;
            this.Value.Text = "Monthly Rate";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Add";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(212, 165);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(210, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Reimburse Price";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "List Price";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(12, 19);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 62;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PanelOverridePrivateInsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp2);
            this.Controls.Add(this.grpOverrideEdit);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelOverridePrivateInsEdit";
            this.Size = new System.Drawing.Size(414, 288);
            this.grpOverrideEdit.ResumeLayout(false);
            this.grpOverrideEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox chkALP;
        private Velreto.Client.Common.VelretoButton btnCalc;
        private System.Windows.Forms.TextBox txtDailyList;
        private Velreto.Client.Common.VelretoButton btnClose;
        private System.Windows.Forms.TextBox txtDailyReimb;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.VelretoButton btnHelp2;
        private System.Windows.Forms.TextBox txtMonthlyReimb;
        private System.Windows.Forms.TextBox txtMonthlyList;
        private Velreto.Client.Common.CustomComboBox cmbBillingType;
        private System.Windows.Forms.GroupBox grpOverrideEdit;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Label Value;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.VelretoButton btnEdit;
    }
}

#pragma warning restore 1591
