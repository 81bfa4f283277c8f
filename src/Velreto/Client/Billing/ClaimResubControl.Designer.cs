namespace Velreto.Client.Billing
{
    partial class ClaimResubControl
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblEpisode = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblCharge = new System.Windows.Forms.Label();
            this.lblReimburse = new System.Windows.Forms.Label();
            this.lblNAMI = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.chkResubmit = new System.Windows.Forms.CheckBox();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblVoidFlag = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(0, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "XXXXX";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEpisode
            // 
            this.lblEpisode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEpisode.Location = new System.Drawing.Point(61, 5);
            this.lblEpisode.Name = "lblEpisode";
            this.lblEpisode.Size = new System.Drawing.Size(72, 13);
            this.lblEpisode.TabIndex = 1;
            this.lblEpisode.Text = "XXXXXX";
            this.lblEpisode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceDate.Location = new System.Drawing.Point(213, 5);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(72, 13);
            this.lblServiceDate.TabIndex = 2;
            this.lblServiceDate.Text = "XX/XX/XXXX";
            this.lblServiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblService
            // 
            this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblService.Location = new System.Drawing.Point(293, 5);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(80, 13);
            this.lblService.TabIndex = 3;
            this.lblService.Text = "XXXXXXXXXX";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantity.Location = new System.Drawing.Point(381, 5);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(16, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "XXX";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCharge
            // 
            this.lblCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharge.Location = new System.Drawing.Point(405, 5);
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.Size = new System.Drawing.Size(75, 13);
            this.lblCharge.TabIndex = 5;
            this.lblCharge.Text = "$XXXXX.XX";
            this.lblCharge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReimburse
            // 
            this.lblReimburse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReimburse.Location = new System.Drawing.Point(485, 5);
            this.lblReimburse.Name = "lblReimburse";
            this.lblReimburse.Size = new System.Drawing.Size(72, 13);
            this.lblReimburse.TabIndex = 7;
            this.lblReimburse.Text = "$XXXXX.XX";
            this.lblReimburse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNAMI
            // 
            this.lblNAMI.AccessibleName = "Monthly Income";
            this.lblNAMI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNAMI.Location = new System.Drawing.Point(557, 5);
            this.lblNAMI.Name = "lblNAMI";
            this.lblNAMI.Size = new System.Drawing.Size(72, 13);
            this.lblNAMI.TabIndex = 8;
            this.lblNAMI.Text = "$XXXXX.XX";
            this.lblNAMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.Location = new System.Drawing.Point(629, 5);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(72, 13);
            this.lblBalance.TabIndex = 9;
            this.lblBalance.Text = "$XXXXX.XX";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkResubmit
            // 
            this.chkResubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkResubmit.Location = new System.Drawing.Point(733, 0);
            this.chkResubmit.Name = "chkResubmit";
            this.chkResubmit.Size = new System.Drawing.Size(16, 24);
            this.chkResubmit.TabIndex = 10;
            this.chkResubmit.CheckedChanged += new System.EventHandler(this.chkResubmit_CheckedChanged);
            // 
            // lblInvoice
            // 
            this.lblInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoice.Location = new System.Drawing.Point(133, 5);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(80, 13);
            this.lblInvoice.TabIndex = 11;
            this.lblInvoice.Text = "XXXXXX";
            this.lblInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVoidFlag
            // 
            this.lblVoidFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoidFlag.Location = new System.Drawing.Point(709, 5);
            this.lblVoidFlag.Name = "lblVoidFlag";
            this.lblVoidFlag.Size = new System.Drawing.Size(16, 16);
            this.lblVoidFlag.TabIndex = 12;
            this.lblVoidFlag.Text = "V";
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 23);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(752, 1);
            this.panelNotification1.TabIndex = 25;
            // 
            // ClaimResubControl
            // 
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.lblVoidFlag);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.chkResubmit);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblNAMI);
            this.Controls.Add(this.lblReimburse);
            this.Controls.Add(this.lblCharge);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblServiceDate);
            this.Controls.Add(this.lblEpisode);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Name = "ClaimResubControl";
            this.Size = new System.Drawing.Size(752, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblEpisode;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblCharge;
        private System.Windows.Forms.Label lblReimburse;
        private System.Windows.Forms.Label lblNAMI;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.CheckBox chkResubmit;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.Label lblVoidFlag;
        private Velreto.Client.Common.PanelNotification panelNotification1;
    }
}
