namespace Velreto.Client.EMR
{
    partial class CtrlEMRWFMessage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlEMRWFMessage));
            this.lblSubject = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblReceived = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblResidentName = new System.Windows.Forms.Label();
            this.lblResidentNum = new System.Windows.Forms.Label();
            this.lblEpisodeNum = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(31, 7);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(223, 18);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSubject_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 20);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(260, 7);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(235, 18);
            this.lblFrom.TabIndex = 2;
            // 
            // lblReceived
            // 
            this.lblReceived.Location = new System.Drawing.Point(501, 7);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new System.Drawing.Size(118, 18);
            this.lblReceived.TabIndex = 3;
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(625, 7);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(68, 18);
            this.lblPriority.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(699, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(63, 18);
            this.lblStatus.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "email_16.gif");
            this.imageList1.Images.SetKeyName(1, "Task-16.gif");
            this.imageList1.Images.SetKeyName(2, "email_16_hi.gif");
            this.imageList1.Images.SetKeyName(3, "email_16_lo.gif");
            // 
            // lblResidentName
            // 
            this.lblResidentName.Location = new System.Drawing.Point(786, 7);
            this.lblResidentName.Name = "lblResidentName";
            this.lblResidentName.Size = new System.Drawing.Size(200, 18);
            this.lblResidentName.TabIndex = 6;
            // 
            // lblResidentNum
            // 
            this.lblResidentNum.Location = new System.Drawing.Point(932, 8);
            this.lblResidentNum.Name = "lblResidentNum";
            this.lblResidentNum.Size = new System.Drawing.Size(100, 18);
            this.lblResidentNum.TabIndex = 7;
            // 
            // lblEpisodeNum
            // 
            this.lblEpisodeNum.Location = new System.Drawing.Point(932, 7);
            this.lblEpisodeNum.Name = "lblEpisodeNum";
            this.lblEpisodeNum.Size = new System.Drawing.Size(100, 18);
            this.lblEpisodeNum.TabIndex = 8;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(886, 7);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(118, 18);
            this.lblDueDate.TabIndex = 8;
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.Color.LightYellow;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Location = new System.Drawing.Point(0, 29);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(1044, 1);
            this.panelNotification1.TabIndex = 9;
            // 
            // CtrlEMRWFMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.lblEpisodeNum);
            this.Controls.Add(this.lblResidentNum);
            this.Controls.Add(this.lblResidentName);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblReceived);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblSubject);
            this.DoubleBuffered = true;
            this.Name = "CtrlEMRWFMessage";
            this.Size = new System.Drawing.Size(1044, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LinkLabel lblSubject;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblReceived;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblResidentName;
        private System.Windows.Forms.Label lblResidentNum;
        private System.Windows.Forms.Label lblEpisodeNum;
        private System.Windows.Forms.Label lblDueDate;
        private Velreto.Client.Common.PanelNotification panelNotification1;
    }
}
