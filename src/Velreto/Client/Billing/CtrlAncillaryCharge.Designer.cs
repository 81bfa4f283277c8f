namespace Velreto.Client.Billing
{
    partial class CtrlAncillaryCharge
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
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.btnhcpcs = new Velreto.Client.Common.VelretoButton();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.chkRestorative = new System.Windows.Forms.CheckBox();
            this.cmbModifier = new Velreto.Client.Common.CustomComboBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.chkAssessment = new System.Windows.Forms.CheckBox();
            this.chkConcurrent = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbService
            // 
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.FormattingEnabled = true;
            this.cmbService.Location = new System.Drawing.Point(182, 5);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(173, 21);
            this.cmbService.TabIndex = 3;
            this.cmbService.SelectedIndexChanged += new System.EventHandler(this.cmbService_SelectedIndexChanged);
            // 
            // cmbGroup
            // 
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(3, 5);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(173, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // btnhcpcs
            // 
            this.btnhcpcs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnhcpcs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhcpcs.Icon = "";
            this.btnhcpcs.Location = new System.Drawing.Point(359, 3);
            this.btnhcpcs.Name = "btnhcpcs";
            this.btnhcpcs.ReadOnlyDisabled = false;
            this.btnhcpcs.Size = new System.Drawing.Size(49, 23);
            this.btnhcpcs.TabIndex = 4;
            this.btnhcpcs.Text = "Code";
            this.btnhcpcs.UseVisualStyleBackColor = false;
            this.btnhcpcs.Click += new System.EventHandler(this.btnhcpcs_Click);
            // 
            // txtMinutes
            // 
            this.txtMinutes.Location = new System.Drawing.Point(414, 5);
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(86, 20);
            this.txtMinutes.TabIndex = 5;
            this.txtMinutes.TextChanged += new System.EventHandler(this.txtMinutes_TextChanged);
            // 
            // chkRestorative
            // 
            this.chkRestorative.AutoSize = true;
            this.chkRestorative.Location = new System.Drawing.Point(530, 8);
            this.chkRestorative.Name = "chkRestorative";
            this.chkRestorative.Size = new System.Drawing.Size(15, 14);
            this.chkRestorative.TabIndex = 6;
            this.chkRestorative.UseVisualStyleBackColor = true;
            this.chkRestorative.CheckedChanged += new System.EventHandler(this.chkRestorative_CheckedChanged);
            // 
            // cmbModifier
            // 
            this.cmbModifier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifier.FormattingEnabled = true;
            this.cmbModifier.Location = new System.Drawing.Point(574, 4);
            this.cmbModifier.Name = "cmbModifier";
            this.cmbModifier.Size = new System.Drawing.Size(87, 21);
            this.cmbModifier.TabIndex = 7;
            this.cmbModifier.SelectedIndexChanged += new System.EventHandler(this.cmbModifier_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_24";
            this.btnDelete.Location = new System.Drawing.Point(846, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 30);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(881, 1);
            this.panelNotification1.TabIndex = 27;
            // 
            // chkAssessment
            // 
            this.chkAssessment.AutoSize = true;
            this.chkAssessment.Location = new System.Drawing.Point(697, 8);
            this.chkAssessment.Name = "chkAssessment";
            this.chkAssessment.Size = new System.Drawing.Size(15, 14);
            this.chkAssessment.TabIndex = 28;
            this.chkAssessment.UseVisualStyleBackColor = true;
            this.chkAssessment.CheckedChanged += new System.EventHandler(this.chkAssessment_CheckedChanged);
            // 
            // chkConcurrent
            // 
            this.chkConcurrent.AutoSize = true;
            this.chkConcurrent.Location = new System.Drawing.Point(793, 8);
            this.chkConcurrent.Name = "chkConcurrent";
            this.chkConcurrent.Size = new System.Drawing.Size(15, 14);
            this.chkConcurrent.TabIndex = 29;
            this.chkConcurrent.UseVisualStyleBackColor = true;
            this.chkConcurrent.CheckedChanged += new System.EventHandler(this.chkConcurrent_CheckedChanged);
            // 
            // CtrlAncillaryCharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkConcurrent);
            this.Controls.Add(this.chkAssessment);
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cmbModifier);
            this.Controls.Add(this.chkRestorative);
            this.Controls.Add(this.txtMinutes);
            this.Controls.Add(this.btnhcpcs);
            this.Controls.Add(this.cmbService);
            this.Controls.Add(this.cmbGroup);
            this.DoubleBuffered = true;
            this.Name = "CtrlAncillaryCharge";
            this.Size = new System.Drawing.Size(881, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Velreto.Client.Common.CustomComboBox cmbService;
        private Velreto.Client.Common.CustomComboBox cmbGroup;
        private Velreto.Client.Common.VelretoButton btnhcpcs;
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.CheckBox chkRestorative;
        private Velreto.Client.Common.CustomComboBox cmbModifier;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.Windows.Forms.CheckBox chkAssessment;
        private System.Windows.Forms.CheckBox chkConcurrent;
    }
}
