namespace Velreto.Client.Census
{
    partial class FormAcuityView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAcuityView));
            this.lblPolicyName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.lblDates = new System.Windows.Forms.Label();
            this.pnlPaid = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblMDS = new System.Windows.Forms.Label();
            this.lblHIPPS = new System.Windows.Forms.Label();
            this.lblUpcomingMDS = new System.Windows.Forms.Label();
            this.lblUpcomingDays = new System.Windows.Forms.Label();
            this.pnlSchedule = new System.Windows.Forms.Panel();
            this.lblUpcomingDates = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.lblUpcomingWindow = new System.Windows.Forms.Label();
            this.lblUpcomingStatus = new System.Windows.Forms.Label();
            this.ctlTimeline = new Velreto.Client.Common.MDSTimeline();
            this.pnlTimelineScroll = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlTimelineScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPolicyName
            // 
            this.lblPolicyName.AutoSize = true;
            this.lblPolicyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPolicyName.Location = new System.Drawing.Point(12, 9);
            this.lblPolicyName.Name = "lblPolicyName";
            this.lblPolicyName.Size = new System.Drawing.Size(138, 16);
            this.lblPolicyName.TabIndex = 1000;
            this.lblPolicyName.Text = "value (policy name)";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Lavender;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label1.Location = new System.Drawing.Point(12, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(720, 19);
            this.label1.TabIndex = 1002;
            this.label1.Text = "Summary of Paid Days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Lavender;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label2.Location = new System.Drawing.Point(12, 270);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(720, 19);
            this.label2.TabIndex = 1004;
            this.label2.Text = "Upcoming Events";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(12, 269);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(720, 1);
            this.ctlLine2.TabIndex = 1003;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(12, 30);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(720, 1);
            this.ctlLine1.TabIndex = 1001;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(652, 570);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDates
            // 
            this.lblDates.AutoSize = true;
            this.lblDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDates.Location = new System.Drawing.Point(12, 60);
            this.lblDates.Name = "lblDates";
            this.lblDates.Size = new System.Drawing.Size(91, 13);
            this.lblDates.TabIndex = 1005;
            this.lblDates.Text = "Covered Dates";
            // 
            // pnlPaid
            // 
            this.pnlPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPaid.AutoScroll = true;
            this.pnlPaid.Location = new System.Drawing.Point(12, 81);
            this.pnlPaid.Name = "pnlPaid";
            this.pnlPaid.Size = new System.Drawing.Size(720, 182);
            this.pnlPaid.TabIndex = 1006;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(374, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(71, 13);
            this.lblDescription.TabIndex = 1007;
            this.lblDescription.Text = "Description";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(139, 60);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(35, 13);
            this.lblDays.TabIndex = 1008;
            this.lblDays.Text = "Days";
            // 
            // lblMDS
            // 
            this.lblMDS.AutoSize = true;
            this.lblMDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMDS.Location = new System.Drawing.Point(201, 60);
            this.lblMDS.Name = "lblMDS";
            this.lblMDS.Size = new System.Drawing.Size(34, 13);
            this.lblMDS.TabIndex = 1009;
            this.lblMDS.Text = "MDS";
            // 
            // lblHIPPS
            // 
            this.lblHIPPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHIPPS.AutoSize = true;
            this.lblHIPPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHIPPS.Location = new System.Drawing.Point(661, 60);
            this.lblHIPPS.Name = "lblHIPPS";
            this.lblHIPPS.Size = new System.Drawing.Size(44, 13);
            this.lblHIPPS.TabIndex = 1010;
            this.lblHIPPS.Text = "HIPPS";
            // 
            // lblUpcomingMDS
            // 
            this.lblUpcomingMDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpcomingMDS.AutoSize = true;
            this.lblUpcomingMDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpcomingMDS.Location = new System.Drawing.Point(201, 297);
            this.lblUpcomingMDS.Name = "lblUpcomingMDS";
            this.lblUpcomingMDS.Size = new System.Drawing.Size(34, 13);
            this.lblUpcomingMDS.TabIndex = 1015;
            this.lblUpcomingMDS.Text = "MDS";
            // 
            // lblUpcomingDays
            // 
            this.lblUpcomingDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpcomingDays.AutoSize = true;
            this.lblUpcomingDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpcomingDays.Location = new System.Drawing.Point(139, 297);
            this.lblUpcomingDays.Name = "lblUpcomingDays";
            this.lblUpcomingDays.Size = new System.Drawing.Size(35, 13);
            this.lblUpcomingDays.TabIndex = 1014;
            this.lblUpcomingDays.Text = "Days";
            // 
            // pnlSchedule
            // 
            this.pnlSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSchedule.AutoScroll = true;
            this.pnlSchedule.Location = new System.Drawing.Point(12, 318);
            this.pnlSchedule.Name = "pnlSchedule";
            this.pnlSchedule.Size = new System.Drawing.Size(720, 111);
            this.pnlSchedule.TabIndex = 1012;
            // 
            // lblUpcomingDates
            // 
            this.lblUpcomingDates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpcomingDates.AutoSize = true;
            this.lblUpcomingDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpcomingDates.Location = new System.Drawing.Point(12, 297);
            this.lblUpcomingDates.Name = "lblUpcomingDates";
            this.lblUpcomingDates.Size = new System.Drawing.Size(91, 13);
            this.lblUpcomingDates.TabIndex = 1011;
            this.lblUpcomingDates.Text = "Covered Dates";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.RoyalBlue;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(12, 76);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(720, 1);
            this.ctlLine3.TabIndex = 1016;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.RoyalBlue;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(12, 313);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(720, 1);
            this.ctlLine4.TabIndex = 1017;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // lblUpcomingWindow
            // 
            this.lblUpcomingWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpcomingWindow.AutoSize = true;
            this.lblUpcomingWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpcomingWindow.Location = new System.Drawing.Point(374, 297);
            this.lblUpcomingWindow.Name = "lblUpcomingWindow";
            this.lblUpcomingWindow.Size = new System.Drawing.Size(82, 13);
            this.lblUpcomingWindow.TabIndex = 1018;
            this.lblUpcomingWindow.Text = "ARD Window";
            // 
            // lblUpcomingStatus
            // 
            this.lblUpcomingStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpcomingStatus.AutoSize = true;
            this.lblUpcomingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpcomingStatus.Location = new System.Drawing.Point(542, 297);
            this.lblUpcomingStatus.Name = "lblUpcomingStatus";
            this.lblUpcomingStatus.Size = new System.Drawing.Size(43, 13);
            this.lblUpcomingStatus.TabIndex = 1019;
            this.lblUpcomingStatus.Text = "Status";
            // 
            // ctlTimeline
            // 
            this.ctlTimeline.BeginDate = new System.DateTime(2010, 7, 28, 0, 0, 0, 0);
            this.ctlTimeline.DaysDisplayed = 100;
            this.ctlTimeline.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ctlTimeline.Location = new System.Drawing.Point(0, 0);
            this.ctlTimeline.Name = "ctlTimeline";
            this.ctlTimeline.Size = new System.Drawing.Size(677, 100);
            this.ctlTimeline.TabIndex = 1020;
            this.ctlTimeline.Text = "mdsTimeline1";
            // 
            // pnlTimelineScroll
            // 
            this.pnlTimelineScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTimelineScroll.AutoScroll = true;
            this.pnlTimelineScroll.Controls.Add(this.ctlTimeline);
            this.pnlTimelineScroll.Location = new System.Drawing.Point(56, 444);
            this.pnlTimelineScroll.Name = "pnlTimelineScroll";
            this.pnlTimelineScroll.Size = new System.Drawing.Size(676, 120);
            this.pnlTimelineScroll.TabIndex = 1021;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(12, 508);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 1043;
            this.label11.Text = "OBRA";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(12, 470);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 1042;
            this.label10.Text = "VELLABEX";
            // 
            // FormAcuityView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(744, 634);
            this.ControlBox = false;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pnlTimelineScroll);
            this.Controls.Add(this.ctlLine4);
            this.Controls.Add(this.ctlLine3);
            this.Controls.Add(this.pnlSchedule);
            this.Controls.Add(this.pnlPaid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ctlLine2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.lblPolicyName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblUpcomingMDS);
            this.Controls.Add(this.lblUpcomingDays);
            this.Controls.Add(this.lblUpcomingDates);
            this.Controls.Add(this.lblUpcomingWindow);
            this.Controls.Add(this.lblHIPPS);
            this.Controls.Add(this.lblMDS);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDates);
            this.Controls.Add(this.lblUpcomingStatus);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 650);
            this.Name = "FormAcuityView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "RUGS Acuity History";
            this.pnlTimelineScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velreto.Client.Common.VelretoButton btnClose;
        protected Velreto.Client.Common.ctlLine ctlLine1;
        protected System.Windows.Forms.Label lblPolicyName;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected Velreto.Client.Common.ctlLine ctlLine2;
        private System.Windows.Forms.Label lblDates;
        private System.Windows.Forms.Panel pnlPaid;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblMDS;
        private System.Windows.Forms.Label lblHIPPS;
        private System.Windows.Forms.Label lblUpcomingMDS;
        private System.Windows.Forms.Label lblUpcomingDays;
        private System.Windows.Forms.Panel pnlSchedule;
        private System.Windows.Forms.Label lblUpcomingDates;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private System.Windows.Forms.Label lblUpcomingWindow;
        private System.Windows.Forms.Label lblUpcomingStatus;
        private Velreto.Client.Common.MDSTimeline ctlTimeline;
        private System.Windows.Forms.Panel pnlTimelineScroll;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
    }
}
