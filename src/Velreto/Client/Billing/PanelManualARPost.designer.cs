namespace Velreto.Client.Billing
{
    partial class PanelManualARPost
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
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNumTransMan = new System.Windows.Forms.Label();
            this.lblNumTransAuto = new System.Windows.Forms.Label();
            this.lblNumTransDiff = new System.Windows.Forms.Label();
            this.lblUnitsMan = new System.Windows.Forms.Label();
            this.lblUnitsAuto = new System.Windows.Forms.Label();
            this.lblUnitsDiff = new System.Windows.Forms.Label();
            this.lblQuantityMan = new System.Windows.Forms.Label();
            this.lblQuantityAuto = new System.Windows.Forms.Label();
            this.lblQuantityDiff = new System.Windows.Forms.Label();
            this.lblAmountMan = new System.Windows.Forms.Label();
            this.lblAmountAuto = new System.Windows.Forms.Label();
            this.lblAmountDiff = new System.Windows.Forms.Label();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 456);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.Location = new System.Drawing.Point(95, 504);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Number of Entries:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.Location = new System.Drawing.Point(95, 528);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Units:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.Location = new System.Drawing.Point(95, 552);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Quantity:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label4.Location = new System.Drawing.Point(95, 576);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Amount:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(231, 480);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Manual";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(327, 480);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Automatic";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(431, 480);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 7;
            this.label7.Text = "Difference";
            // 
            // lblNumTransMan
            // 
            this.lblNumTransMan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblNumTransMan.Location = new System.Drawing.Point(231, 504);
            this.lblNumTransMan.Name = "lblNumTransMan";
            this.lblNumTransMan.Size = new System.Drawing.Size(88, 16);
            this.lblNumTransMan.TabIndex = 8;
            // 
            // lblNumTransAuto
            // 
            this.lblNumTransAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblNumTransAuto.Location = new System.Drawing.Point(327, 504);
            this.lblNumTransAuto.Name = "lblNumTransAuto";
            this.lblNumTransAuto.Size = new System.Drawing.Size(96, 16);
            this.lblNumTransAuto.TabIndex = 9;
            // 
            // lblNumTransDiff
            // 
            this.lblNumTransDiff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblNumTransDiff.Location = new System.Drawing.Point(431, 504);
            this.lblNumTransDiff.Name = "lblNumTransDiff";
            this.lblNumTransDiff.Size = new System.Drawing.Size(100, 16);
            this.lblNumTransDiff.TabIndex = 10;
            // 
            // lblUnitsMan
            // 
            this.lblUnitsMan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblUnitsMan.Location = new System.Drawing.Point(231, 528);
            this.lblUnitsMan.Name = "lblUnitsMan";
            this.lblUnitsMan.Size = new System.Drawing.Size(88, 16);
            this.lblUnitsMan.TabIndex = 11;
            // 
            // lblUnitsAuto
            // 
            this.lblUnitsAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblUnitsAuto.Location = new System.Drawing.Point(327, 528);
            this.lblUnitsAuto.Name = "lblUnitsAuto";
            this.lblUnitsAuto.Size = new System.Drawing.Size(96, 16);
            this.lblUnitsAuto.TabIndex = 12;
            // 
            // lblUnitsDiff
            // 
            this.lblUnitsDiff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblUnitsDiff.Location = new System.Drawing.Point(431, 528);
            this.lblUnitsDiff.Name = "lblUnitsDiff";
            this.lblUnitsDiff.Size = new System.Drawing.Size(100, 16);
            this.lblUnitsDiff.TabIndex = 13;
            // 
            // lblQuantityMan
            // 
            this.lblQuantityMan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblQuantityMan.Location = new System.Drawing.Point(231, 552);
            this.lblQuantityMan.Name = "lblQuantityMan";
            this.lblQuantityMan.Size = new System.Drawing.Size(88, 16);
            this.lblQuantityMan.TabIndex = 14;
            // 
            // lblQuantityAuto
            // 
            this.lblQuantityAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblQuantityAuto.Location = new System.Drawing.Point(327, 552);
            this.lblQuantityAuto.Name = "lblQuantityAuto";
            this.lblQuantityAuto.Size = new System.Drawing.Size(96, 16);
            this.lblQuantityAuto.TabIndex = 15;
            // 
            // lblQuantityDiff
            // 
            this.lblQuantityDiff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblQuantityDiff.Location = new System.Drawing.Point(431, 552);
            this.lblQuantityDiff.Name = "lblQuantityDiff";
            this.lblQuantityDiff.Size = new System.Drawing.Size(100, 16);
            this.lblQuantityDiff.TabIndex = 16;
            // 
            // lblAmountMan
            // 
            this.lblAmountMan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAmountMan.Location = new System.Drawing.Point(231, 576);
            this.lblAmountMan.Name = "lblAmountMan";
            this.lblAmountMan.Size = new System.Drawing.Size(88, 16);
            this.lblAmountMan.TabIndex = 17;
            // 
            // lblAmountAuto
            // 
            this.lblAmountAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAmountAuto.Location = new System.Drawing.Point(327, 576);
            this.lblAmountAuto.Name = "lblAmountAuto";
            this.lblAmountAuto.Size = new System.Drawing.Size(96, 16);
            this.lblAmountAuto.TabIndex = 18;
            // 
            // lblAmountDiff
            // 
            this.lblAmountDiff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAmountDiff.Location = new System.Drawing.Point(431, 576);
            this.lblAmountDiff.Name = "lblAmountDiff";
            this.lblAmountDiff.Size = new System.Drawing.Size(100, 16);
            this.lblAmountDiff.TabIndex = 19;
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 560);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 20;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 560);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 22;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // PanelManualARPost
            // 
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.lblAmountDiff);
            this.Controls.Add(this.lblAmountAuto);
            this.Controls.Add(this.lblAmountMan);
            this.Controls.Add(this.lblQuantityDiff);
            this.Controls.Add(this.lblQuantityAuto);
            this.Controls.Add(this.lblQuantityMan);
            this.Controls.Add(this.lblUnitsDiff);
            this.Controls.Add(this.lblUnitsAuto);
            this.Controls.Add(this.lblUnitsMan);
            this.Controls.Add(this.lblNumTransDiff);
            this.Controls.Add(this.lblNumTransAuto);
            this.Controls.Add(this.lblNumTransMan);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelManualARPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelManualARPost_VisibleChanged);
            this.ResumeLayout(false);
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNumTransMan;
        private System.Windows.Forms.Label lblNumTransAuto;
        private System.Windows.Forms.Label lblNumTransDiff;
        private System.Windows.Forms.Label lblUnitsMan;
        private System.Windows.Forms.Label lblUnitsAuto;
        private System.Windows.Forms.Label lblUnitsDiff;
        private System.Windows.Forms.Label lblQuantityMan;
        private System.Windows.Forms.Label lblQuantityAuto;
        private System.Windows.Forms.Label lblQuantityDiff;
        private System.Windows.Forms.Label lblAmountMan;
        private System.Windows.Forms.Label lblAmountAuto;
        private System.Windows.Forms.Label lblAmountDiff;
        private Velreto.Client.Common.VelretoButton btnPost;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Common.VelretoButton btnBack;
    }
}
