namespace Velreto.Client.EMROrders
{
    partial class CtrlOrder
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.btnSign = new Velreto.Client.Common.MenuButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.signOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discontinueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduleOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDescription = new System.Windows.Forms.LinkLabel();
            this.DescriptionTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.lblType = new System.Windows.Forms.Label();
            this.picDEACode = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDEACode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBeginDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeginDate.Location = new System.Drawing.Point(218, 3);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(63, 31);
            this.lblBeginDate.TabIndex = 2;
            this.lblBeginDate.Text = "00/00/0000";
            this.lblBeginDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEndDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new System.Drawing.Point(284, 3);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(63, 31);
            this.lblEndDate.TabIndex = 3;
            this.lblEndDate.Text = "00/00/0000";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(350, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(61, 31);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "value";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSchedule
            // 
            this.lblSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSchedule.Location = new System.Drawing.Point(414, 3);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(90, 31);
            this.lblSchedule.TabIndex = 5;
            this.lblSchedule.Text = "value";
            this.lblSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSign
            // 
            this.btnSign.AccessibleDescription = "Sign";
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSign.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSign.ContextMenuStrip = this.contextMenuStrip1;
            this.btnSign.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSign.Icon = "signature_24";
            this.btnSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSign.Location = new System.Drawing.Point(503, 4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Padding = new System.Windows.Forms.Padding(0, 0, 14, 0);
            this.btnSign.ReadOnlyDisabled = false;
            this.btnSign.Size = new System.Drawing.Size(48, 28);
            this.btnSign.TabIndex = 6;
            this.btnSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSign.UseVisualStyleBackColor = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.signOrderToolStripMenuItem,
            this.signaturesToolStripMenuItem,
            this.discontinueToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.refillToolStripMenuItem,
            this.scheduleOrderToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(158, 136);
            // 
            // signOrderToolStripMenuItem
            // 
            this.signOrderToolStripMenuItem.Name = "signOrderToolStripMenuItem";
            this.signOrderToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.signOrderToolStripMenuItem.Text = "Sign Order";
            this.signOrderToolStripMenuItem.Click += new System.EventHandler(this.signOrderToolStripMenuItem_Click);
            // 
            // signaturesToolStripMenuItem
            // 
            this.signaturesToolStripMenuItem.Name = "signaturesToolStripMenuItem";
            this.signaturesToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.signaturesToolStripMenuItem.Text = "View Signatures";
            this.signaturesToolStripMenuItem.Click += new System.EventHandler(this.signaturesToolStripMenuItem_Click);
            // 
            // discontinueToolStripMenuItem
            // 
            this.discontinueToolStripMenuItem.Name = "discontinueToolStripMenuItem";
            this.discontinueToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.discontinueToolStripMenuItem.Text = "Discontinue";
            this.discontinueToolStripMenuItem.Click += new System.EventHandler(this.discontinueToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.Enabled = false;
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.administrationToolStripMenuItem.Text = "Administration";
            this.administrationToolStripMenuItem.Click += new System.EventHandler(this.administrationToolStripMenuItem_Click);
            // 
            // refillToolStripMenuItem
            // 
            this.refillToolStripMenuItem.Name = "refillToolStripMenuItem";
            this.refillToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.refillToolStripMenuItem.Text = "Refill";
            this.refillToolStripMenuItem.Click += new System.EventHandler(this.refillToolStripMenuItem_Click);
            // 
            // scheduleOrderToolStripMenuItem
            // 
            this.scheduleOrderToolStripMenuItem.Name = "scheduleOrderToolStripMenuItem";
            this.scheduleOrderToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.scheduleOrderToolStripMenuItem.Text = "Schedule Order";
            this.scheduleOrderToolStripMenuItem.Click += new System.EventHandler(this.scheduleOrderToolStripMenuItem_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(1, 1);
            this.lblDescription.MaximumSize = new System.Drawing.Size(170, 33);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(2);
            this.lblDescription.Size = new System.Drawing.Size(4, 17);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Tag = "Mouse over text";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDescription_LinkClicked);
            this.lblDescription.MouseHover += new System.EventHandler(this.lblDescription_MouseHover);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 35);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(550, 1);
            this.panelNotification1.TabIndex = 8;
            // 
            // lblType
            // 
            this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblType.Location = new System.Drawing.Point(151, 3);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(63, 31);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "value";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picDEACode
            // 
            this.picDEACode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDEACode.Location = new System.Drawing.Point(189, 10);
            this.picDEACode.Name = "picDEACode";
            this.picDEACode.Size = new System.Drawing.Size(16, 16);
            this.picDEACode.TabIndex = 11;
            this.picDEACode.TabStop = false;
            // 
            // CtrlOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picDEACode);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblBeginDate);
            this.DoubleBuffered = true;
            this.Name = "CtrlOrder";
            this.Size = new System.Drawing.Size(550, 36);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDEACode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSchedule;
        private Velreto.Client.Common.MenuButton btnSign;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem signaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discontinueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrationToolStripMenuItem;
        private System.Windows.Forms.LinkLabel lblDescription;
        private System.Windows.Forms.ToolTip DescriptionTip;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ToolStripMenuItem refillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signOrderToolStripMenuItem;
        private System.Windows.Forms.PictureBox picDEACode;
        private System.Windows.Forms.ToolStripMenuItem scheduleOrderToolStripMenuItem;
    }
}
