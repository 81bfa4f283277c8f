namespace Velreto.Client.EMR
{
    partial class CtrlCareGroupAssignee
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
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.lblAssignee = new System.Windows.Forms.Label();
            this.cmnuGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblBed = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.Location = new System.Drawing.Point(205, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(26, 24);
            this.btnAdd.TabIndex = 71;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblAssignee
            // 
            this.lblAssignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblAssignee.Location = new System.Drawing.Point(0, 1);
            this.lblAssignee.Name = "lblAssignee";
            this.lblAssignee.Size = new System.Drawing.Size(145, 23);
            this.lblAssignee.TabIndex = 72;
            this.lblAssignee.Text = "value";
            this.lblAssignee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAssignee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCareGroupAssignee_MouseDown);
            // 
            // cmnuGroups
            // 
            this.cmnuGroups.Name = "cmnuGroups";
            this.cmnuGroups.Size = new System.Drawing.Size(61, 4);
            this.cmnuGroups.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmnuGroups_ItemClicked);
            // 
            // lblBed
            // 
            this.lblBed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBed.Location = new System.Drawing.Point(146, 2);
            this.lblBed.Name = "lblBed";
            this.lblBed.Size = new System.Drawing.Size(60, 23);
            this.lblBed.TabIndex = 73;
            this.lblBed.Text = "value";
            this.lblBed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCareGroupAssignee_MouseDown);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 24);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(230, 1);
            this.panelNotification1.TabIndex = 74;
            // 
            // CtrlCareGroupAssignee
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblBed);
            this.Controls.Add(this.lblAssignee);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CtrlCareGroupAssignee";
            this.Size = new System.Drawing.Size(230, 25);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCareGroupAssignee_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnAdd;
        private System.Windows.Forms.Label lblAssignee;
        private System.Windows.Forms.ContextMenuStrip cmnuGroups;
        private System.Windows.Forms.Label lblBed;
        private Velreto.Client.Common.PanelNotification panelNotification1;
    }
}
