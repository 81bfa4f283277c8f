namespace Velreto.Client.EMR
{
    partial class CtrlCareGroupMember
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
            this.llResident = new System.Windows.Forms.LinkLabel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // llResident
            // 
            this.llResident.AutoSize = true;
            this.llResident.Location = new System.Drawing.Point(-3, 6);
            this.llResident.Name = "llResident";
            this.llResident.Size = new System.Drawing.Size(120, 13);
            this.llResident.TabIndex = 0;
            this.llResident.TabStop = true;
            this.llResident.Text = "Resident Name Link";
            this.llResident.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llResident.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llResident_LinkClicked);
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocation.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(146, 2);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(60, 23);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "value";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLocation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCareGroupMember_MouseDown);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(205, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(26, 24);
            this.btnDelete.TabIndex = 68;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.Color.LightYellow;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 24);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(230, 1);
            this.panelNotification1.TabIndex = 69;
            // 
            // CtrlCareGroupMember
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.llResident);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CtrlCareGroupMember";
            this.Size = new System.Drawing.Size(230, 25);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCareGroupMember_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel llResident;
        private System.Windows.Forms.Label lblLocation;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.PanelNotification panelNotification1;
    }
}
