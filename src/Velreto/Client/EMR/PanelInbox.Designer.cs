namespace Velreto.Client.EMR
{
    partial class PanelInbox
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
            this.lblPage = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEpisodeNum = new System.Windows.Forms.LinkLabel();
            this.lblSubject = new System.Windows.Forms.LinkLabel();
            this.lblResidentNum = new System.Windows.Forms.LinkLabel();
            this.lblReceived = new System.Windows.Forms.LinkLabel();
            this.lblFrom = new System.Windows.Forms.LinkLabel();
            this.lblDueDate = new System.Windows.Forms.LinkLabel();
            this.lblPriority = new System.Windows.Forms.LinkLabel();
            this.lblResidentName = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new System.Windows.Forms.LinkLabel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(36, 587);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(0, 13);
            this.lblPage.TabIndex = 4;
            this.lblPage.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pnlHeader);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 590);
            this.panel1.TabIndex = 0;
            // 
            // lblEpisodeNum
            // 
            this.lblEpisodeNum.AutoSize = true;
            this.lblEpisodeNum.BackColor = System.Drawing.Color.Transparent;
            this.lblEpisodeNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEpisodeNum.Location = new System.Drawing.Point(314, 6);
            this.lblEpisodeNum.Name = "lblEpisodeNum";
            this.lblEpisodeNum.Size = new System.Drawing.Size(64, 13);
            this.lblEpisodeNum.TabIndex = 9;
            this.lblEpisodeNum.TabStop = true;
            this.lblEpisodeNum.Text = "Episode #";
            this.lblEpisodeNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEpisodeNum_LinkClicked);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(32, 6);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(50, 13);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.TabStop = true;
            this.lblSubject.Text = "Subject";
            this.lblSubject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSubject_LinkClicked);
            // 
            // lblResidentNum
            // 
            this.lblResidentNum.AutoSize = true;
            this.lblResidentNum.BackColor = System.Drawing.Color.Transparent;
            this.lblResidentNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentNum.Location = new System.Drawing.Point(115, 6);
            this.lblResidentNum.Name = "lblResidentNum";
            this.lblResidentNum.Size = new System.Drawing.Size(69, 13);
            this.lblResidentNum.TabIndex = 8;
            this.lblResidentNum.TabStop = true;
            this.lblResidentNum.Text = "Resident #";
            this.lblResidentNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblResidentNum_LinkClicked);
            // 
            // lblReceived
            // 
            this.lblReceived.AutoSize = true;
            this.lblReceived.BackColor = System.Drawing.Color.Transparent;
            this.lblReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceived.Location = new System.Drawing.Point(172, 6);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new System.Drawing.Size(61, 13);
            this.lblReceived.TabIndex = 4;
            this.lblReceived.TabStop = true;
            this.lblReceived.Text = "Received";
            this.lblReceived.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReceived_LinkClicked);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(97, 6);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(34, 13);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.TabStop = true;
            this.lblFrom.Text = "From";
            this.lblFrom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFrom_LinkClicked);
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDueDate.Location = new System.Drawing.Point(556, 6);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(61, 13);
            this.lblDueDate.TabIndex = 7;
            this.lblDueDate.TabStop = true;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDueDate_LinkClicked);
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.BackColor = System.Drawing.Color.Transparent;
            this.lblPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriority.Location = new System.Drawing.Point(262, 6);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(46, 13);
            this.lblPriority.TabIndex = 5;
            this.lblPriority.TabStop = true;
            this.lblPriority.Text = "Priority";
            this.lblPriority.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPriority_LinkClicked);
            // 
            // lblResidentName
            // 
            this.lblResidentName.AutoSize = true;
            this.lblResidentName.BackColor = System.Drawing.Color.Transparent;
            this.lblResidentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentName.Location = new System.Drawing.Point(440, 6);
            this.lblResidentName.Name = "lblResidentName";
            this.lblResidentName.Size = new System.Drawing.Size(93, 13);
            this.lblResidentName.TabIndex = 7;
            this.lblResidentName.TabStop = true;
            this.lblResidentName.Text = "Resident Name";
            this.lblResidentName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblResidentName_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(373, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.TabStop = true;
            this.lblStatus.Text = "Status";
            this.lblStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblStatus_LinkClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Lavender;
            this.pnlHeader.Controls.Add(this.lblEpisodeNum);
            this.pnlHeader.Controls.Add(this.lblSubject);
            this.pnlHeader.Controls.Add(this.lblResidentNum);
            this.pnlHeader.Controls.Add(this.lblReceived);
            this.pnlHeader.Controls.Add(this.lblFrom);
            this.pnlHeader.Controls.Add(this.lblDueDate);
            this.pnlHeader.Controls.Add(this.lblPriority);
            this.pnlHeader.Controls.Add(this.lblResidentName);
            this.pnlHeader.Controls.Add(this.lblStatus);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(611, 26);
            this.pnlHeader.TabIndex = 10;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(570, 0);
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 590);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // PanelInbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.panel1);
            this.Name = "PanelInbox";
            this.Size = new System.Drawing.Size(590, 590);
            this.panel1.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.LinkLabel lblEpisodeNum;
        private System.Windows.Forms.LinkLabel lblSubject;
        private System.Windows.Forms.LinkLabel lblResidentNum;
        private System.Windows.Forms.LinkLabel lblReceived;
        private System.Windows.Forms.LinkLabel lblFrom;
        private System.Windows.Forms.LinkLabel lblDueDate;
        private System.Windows.Forms.LinkLabel lblPriority;
        private System.Windows.Forms.LinkLabel lblResidentName;
        private System.Windows.Forms.LinkLabel lblStatus;
        private System.Windows.Forms.VScrollBar vScrollBar1;
    }
}
