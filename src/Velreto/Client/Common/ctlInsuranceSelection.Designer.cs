namespace Velreto.Client.Common
{
  partial class ctlInsuranceSelection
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.lnkInsurance = new System.Windows.Forms.LinkLabel();
      this.lblVPayor = new System.Windows.Forms.Label();
      this.lblVPlan = new System.Windows.Forms.Label();
      this.lnkPayor = new System.Windows.Forms.LinkLabel();
      this.lnkPlan = new System.Windows.Forms.LinkLabel();
      this.chkFacilityOnly = new System.Windows.Forms.CheckBox();
      this.btnKbd = new Velreto.Client.Common.VelretoButton();
      this.ctlSearchBox1 = new Velreto.Client.Common.ctlSearchBox();
      this.btnReset = new Velreto.Client.Common.VelretoButton();
      this.pnlSubPlanBorder = new Velreto.Client.Common.PanelNotification();
      this.pnlSubPlan = new System.Windows.Forms.Panel();
      this.pnlPlanBorder = new Velreto.Client.Common.PanelNotification();
      this.pnlPlan = new System.Windows.Forms.Panel();
      this.pnlPayorBorder = new Velreto.Client.Common.PanelNotification();
      this.pnlPayor = new System.Windows.Forms.Panel();
      this.btnSelect = new Velreto.Client.Common.VelretoButton();
      this.btnCancel = new Velreto.Client.Common.VelretoButton();
      this.ctlLine1 = new Velreto.Client.Common.ctlLine();
      this.pnlInsuranceBorder = new Velreto.Client.Common.PanelNotification();
      this.pnlInsurance = new System.Windows.Forms.Panel();
      this.pnlSubPlanBorder.SuspendLayout();
      this.pnlPlanBorder.SuspendLayout();
      this.pnlPayorBorder.SuspendLayout();
      this.pnlInsuranceBorder.SuspendLayout();
      this.SuspendLayout();
      // 
      // lnkInsurance
      // 
      this.lnkInsurance.AutoSize = true;
      this.lnkInsurance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkInsurance.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkInsurance.Location = new System.Drawing.Point(0, 36);
      this.lnkInsurance.Name = "lnkInsurance";
      this.lnkInsurance.Size = new System.Drawing.Size(71, 16);
      this.lnkInsurance.TabIndex = 2;
      this.lnkInsurance.TabStop = true;
      this.lnkInsurance.Text = "insurance";
      this.lnkInsurance.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkInsurance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInsurance_LinkClicked);
      // 
      // lblVPayor
      // 
      this.lblVPayor.AutoSize = true;
      this.lblVPayor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVPayor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lblVPayor.Location = new System.Drawing.Point(74, 36);
      this.lblVPayor.Name = "lblVPayor";
      this.lblVPayor.Size = new System.Drawing.Size(17, 16);
      this.lblVPayor.TabIndex = 3;
      this.lblVPayor.Text = ">";
      // 
      // lblVPlan
      // 
      this.lblVPlan.AutoSize = true;
      this.lblVPlan.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVPlan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lblVPlan.Location = new System.Drawing.Point(148, 36);
      this.lblVPlan.Name = "lblVPlan";
      this.lblVPlan.Size = new System.Drawing.Size(17, 16);
      this.lblVPlan.TabIndex = 5;
      this.lblVPlan.Text = ">";
      // 
      // lnkPayor
      // 
      this.lnkPayor.AutoSize = true;
      this.lnkPayor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkPayor.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkPayor.Location = new System.Drawing.Point(97, 36);
      this.lnkPayor.Name = "lnkPayor";
      this.lnkPayor.Size = new System.Drawing.Size(45, 16);
      this.lnkPayor.TabIndex = 4;
      this.lnkPayor.TabStop = true;
      this.lnkPayor.Text = "payor";
      this.lnkPayor.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkPayor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPayor_LinkClicked);
      // 
      // lnkPlan
      // 
      this.lnkPlan.AutoSize = true;
      this.lnkPlan.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkPlan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkPlan.Location = new System.Drawing.Point(171, 36);
      this.lnkPlan.Name = "lnkPlan";
      this.lnkPlan.Size = new System.Drawing.Size(35, 16);
      this.lnkPlan.TabIndex = 6;
      this.lnkPlan.TabStop = true;
      this.lnkPlan.Text = "plan";
      this.lnkPlan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.lnkPlan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlan_LinkClicked);
      // 
      // chkFacilityOnly
      // 
      this.chkFacilityOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkFacilityOnly.AutoSize = true;
      this.chkFacilityOnly.Checked = true;
      this.chkFacilityOnly.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFacilityOnly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkFacilityOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.chkFacilityOnly.Location = new System.Drawing.Point(436, 3);
      this.chkFacilityOnly.Name = "chkFacilityOnly";
      this.chkFacilityOnly.Size = new System.Drawing.Size(191, 18);
      this.chkFacilityOnly.TabIndex = 12;
      this.chkFacilityOnly.Text = "Display facility payors only";
      this.chkFacilityOnly.UseVisualStyleBackColor = false;
      this.chkFacilityOnly.CheckedChanged += new System.EventHandler(this.chkFacilityOnly_CheckedChanged);
      // 
      // btnKbd
      // 
      this.btnKbd.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnKbd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnKbd.Icon = "keyboard_24";
      this.btnKbd.Location = new System.Drawing.Point(270, 0);
      this.btnKbd.Name = "btnKbd";
      this.btnKbd.ReadOnlyDisabled = false;
      this.btnKbd.Size = new System.Drawing.Size(40, 35);
      this.btnKbd.TabIndex = 13;
      this.btnKbd.UseVisualStyleBackColor = false;
      this.btnKbd.Visible = false;
      this.btnKbd.Click += new System.EventHandler(this.btnKbd_Click);
      // 
      // ctlSearchBox1
      // 
      this.ctlSearchBox1.Location = new System.Drawing.Point(0, 0);
      this.ctlSearchBox1.Name = "ctlSearchBox1";
      this.ctlSearchBox1.Size = new System.Drawing.Size(264, 35);
      this.ctlSearchBox1.TabIndex = 11;
      this.ctlSearchBox1.Visible = false;
      this.ctlSearchBox1.OnSearch += new Velreto.Client.Common.StringValueEventHandler(this.ctlSearchBox1_OnSearch);
      // 
      // btnReset
      // 
      this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnReset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnReset.Icon = "change_16";
      this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnReset.Location = new System.Drawing.Point(555, 31);
      this.btnReset.Name = "btnReset";
      this.btnReset.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.btnReset.ReadOnlyDisabled = false;
      this.btnReset.Size = new System.Drawing.Size(75, 26);
      this.btnReset.TabIndex = 10;
      this.btnReset.Text = "Reset";
      this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnReset.UseVisualStyleBackColor = false;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // pnlSubPlanBorder
      // 
      this.pnlSubPlanBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSubPlanBorder.AutoScroll = true;
      this.pnlSubPlanBorder.BackColor = System.Drawing.SystemColors.Window;
      this.pnlSubPlanBorder.BorderColor = System.Drawing.Color.RoyalBlue;
      this.pnlSubPlanBorder.BorderColorHighlight = System.Drawing.Color.CornflowerBlue;
      this.pnlSubPlanBorder.Controls.Add(this.pnlSubPlan);
      this.pnlSubPlanBorder.Location = new System.Drawing.Point(548, 64);
      this.pnlSubPlanBorder.Name = "pnlSubPlanBorder";
      this.pnlSubPlanBorder.Size = new System.Drawing.Size(82, 438);
      this.pnlSubPlanBorder.TabIndex = 9;
      // 
      // pnlSubPlan
      // 
      this.pnlSubPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSubPlan.AutoScroll = true;
      this.pnlSubPlan.Location = new System.Drawing.Point(3, 3);
      this.pnlSubPlan.Name = "pnlSubPlan";
      this.pnlSubPlan.Size = new System.Drawing.Size(76, 432);
      this.pnlSubPlan.TabIndex = 0;
      this.pnlSubPlan.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlListItems_Scroll);
      // 
      // pnlPlanBorder
      // 
      this.pnlPlanBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPlanBorder.AutoScroll = true;
      this.pnlPlanBorder.BackColor = System.Drawing.SystemColors.Window;
      this.pnlPlanBorder.BorderColor = System.Drawing.Color.RoyalBlue;
      this.pnlPlanBorder.BorderColorHighlight = System.Drawing.Color.CornflowerBlue;
      this.pnlPlanBorder.Controls.Add(this.pnlPlan);
      this.pnlPlanBorder.Location = new System.Drawing.Point(402, 64);
      this.pnlPlanBorder.Name = "pnlPlanBorder";
      this.pnlPlanBorder.Size = new System.Drawing.Size(139, 438);
      this.pnlPlanBorder.TabIndex = 2;
      // 
      // pnlPlan
      // 
      this.pnlPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPlan.AutoScroll = true;
      this.pnlPlan.Location = new System.Drawing.Point(3, 3);
      this.pnlPlan.Name = "pnlPlan";
      this.pnlPlan.Size = new System.Drawing.Size(133, 432);
      this.pnlPlan.TabIndex = 1;
      this.pnlPlan.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlListItems_Scroll);
      // 
      // pnlPayorBorder
      // 
      this.pnlPayorBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPayorBorder.AutoScroll = true;
      this.pnlPayorBorder.BackColor = System.Drawing.SystemColors.Window;
      this.pnlPayorBorder.BorderColor = System.Drawing.Color.RoyalBlue;
      this.pnlPayorBorder.BorderColorHighlight = System.Drawing.Color.CornflowerBlue;
      this.pnlPayorBorder.Controls.Add(this.pnlPayor);
      this.pnlPayorBorder.Location = new System.Drawing.Point(320, 64);
      this.pnlPayorBorder.Name = "pnlPayorBorder";
      this.pnlPayorBorder.Size = new System.Drawing.Size(75, 438);
      this.pnlPayorBorder.TabIndex = 1;
      // 
      // pnlPayor
      // 
      this.pnlPayor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPayor.AutoScroll = true;
      this.pnlPayor.Location = new System.Drawing.Point(3, 3);
      this.pnlPayor.Name = "pnlPayor";
      this.pnlPayor.Size = new System.Drawing.Size(69, 432);
      this.pnlPayor.TabIndex = 2;
      this.pnlPayor.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlListItems_Scroll);
      // 
      // btnSelect
      // 
      this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelect.Icon = "go_24";
      this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSelect.Location = new System.Drawing.Point(464, 508);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
      this.btnSelect.ReadOnlyDisabled = false;
      this.btnSelect.Size = new System.Drawing.Size(80, 32);
      this.btnSelect.TabIndex = 8;
      this.btnSelect.Text = "Select";
      this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSelect.UseVisualStyleBackColor = false;
      this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Icon = "cancel_24";
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(550, 508);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
      this.btnCancel.ReadOnlyDisabled = false;
      this.btnCancel.Size = new System.Drawing.Size(80, 32);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // ctlLine1
      // 
      this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
      this.ctlLine1.LineWidth = 1;
      this.ctlLine1.Location = new System.Drawing.Point(0, 25);
      this.ctlLine1.Name = "ctlLine1";
      this.ctlLine1.Size = new System.Drawing.Size(630, 1);
      this.ctlLine1.TabIndex = 1;
      this.ctlLine1.TabStop = false;
      this.ctlLine1.Text = "ctlLine1";
      // 
      // pnlInsuranceBorder
      // 
      this.pnlInsuranceBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.pnlInsuranceBorder.AutoScroll = true;
      this.pnlInsuranceBorder.BackColor = System.Drawing.SystemColors.Window;
      this.pnlInsuranceBorder.BorderColor = System.Drawing.Color.RoyalBlue;
      this.pnlInsuranceBorder.BorderColorHighlight = System.Drawing.Color.CornflowerBlue;
      this.pnlInsuranceBorder.Controls.Add(this.pnlInsurance);
      this.pnlInsuranceBorder.Location = new System.Drawing.Point(0, 64);
      this.pnlInsuranceBorder.Name = "pnlInsuranceBorder";
      this.pnlInsuranceBorder.Size = new System.Drawing.Size(308, 438);
      this.pnlInsuranceBorder.TabIndex = 0;
      // 
      // pnlInsurance
      // 
      this.pnlInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlInsurance.AutoScroll = true;
      this.pnlInsurance.Location = new System.Drawing.Point(3, 3);
      this.pnlInsurance.Name = "pnlInsurance";
      this.pnlInsurance.Size = new System.Drawing.Size(302, 432);
      this.pnlInsurance.TabIndex = 2;
      // 
      // ctlInsuranceSelection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.btnKbd);
      this.Controls.Add(this.chkFacilityOnly);
      this.Controls.Add(this.ctlSearchBox1);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.pnlSubPlanBorder);
      this.Controls.Add(this.pnlPlanBorder);
      this.Controls.Add(this.pnlPayorBorder);
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.lnkPlan);
      this.Controls.Add(this.lblVPlan);
      this.Controls.Add(this.lnkPayor);
      this.Controls.Add(this.lblVPayor);
      this.Controls.Add(this.lnkInsurance);
      this.Controls.Add(this.ctlLine1);
      this.Controls.Add(this.pnlInsuranceBorder);
      this.DoubleBuffered = true;
      this.Name = "ctlInsuranceSelection";
      this.Size = new System.Drawing.Size(630, 540);
      this.pnlSubPlanBorder.ResumeLayout(false);
      this.pnlPlanBorder.ResumeLayout(false);
      this.pnlPayorBorder.ResumeLayout(false);
      this.pnlInsuranceBorder.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private Velreto.Client.Common.PanelNotification pnlInsuranceBorder;
    private Velreto.Client.Common.ctlLine ctlLine1;
    private System.Windows.Forms.LinkLabel lnkInsurance;
    private System.Windows.Forms.Label lblVPayor;
    private System.Windows.Forms.Label lblVPlan;
    private System.Windows.Forms.LinkLabel lnkPayor;
    private System.Windows.Forms.LinkLabel lnkPlan;
    private Velreto.Client.Common.VelretoButton btnCancel;
    private Velreto.Client.Common.VelretoButton btnSelect;
    private Velreto.Client.Common.PanelNotification pnlPayorBorder;
    private Velreto.Client.Common.PanelNotification pnlPlanBorder;
    private Velreto.Client.Common.PanelNotification pnlSubPlanBorder;
    private Velreto.Client.Common.VelretoButton btnReset;
    private Velreto.Client.Common.ctlSearchBox ctlSearchBox1;
    private System.Windows.Forms.CheckBox chkFacilityOnly;
    private Velreto.Client.Common.VelretoButton btnKbd;
    private System.Windows.Forms.Panel pnlSubPlan;
    private System.Windows.Forms.Panel pnlPlan;
    private System.Windows.Forms.Panel pnlPayor;
    private System.Windows.Forms.Panel pnlInsurance;
  }
}
