namespace Velreto.Client.EMR
{
    partial class frmDocView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpcEntryDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.chkComplete = new System.Windows.Forms.CheckBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.btnPrev = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.lblGroupInfo = new System.Windows.Forms.Label();
            this.btnParent = new Velreto.Client.Common.VelretoButton();
            this.lblParent = new System.Windows.Forms.LinkLabel();
            this.cmbPage = new Velreto.Client.Common.CustomComboBox();
            this.lblComplete = new System.Windows.Forms.Label();
            this.btnApprove = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnUnlock = new Velreto.Client.Common.VelretoButton();
            this.btnScrollUp = new Velreto.Client.Common.VelretoButton();
            this.btnScrollDown = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(12, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 600);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Entry Date";
            // 
            // dtpcEntryDate
            // 
            this.dtpcEntryDate.Location = new System.Drawing.Point(12, 35);
            this.dtpcEntryDate.LowCalendar = 1;
            this.dtpcEntryDate.MonthOnly = false;
            this.dtpcEntryDate.Name = "dtpcEntryDate";
            this.dtpcEntryDate.Size = new System.Drawing.Size(136, 24);
            this.dtpcEntryDate.TabIndex = 4;
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkComplete.AutoSize = true;
            this.chkComplete.Location = new System.Drawing.Point(15, 692);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(15, 14);
            this.chkComplete.TabIndex = 5;
            this.chkComplete.UseVisualStyleBackColor = true;
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(154, 35);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(61, 20);
            this.txtTime.TabIndex = 7;
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.FormattingEnabled = true;
            this.cmbAMPM.Location = new System.Drawing.Point(221, 35);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(45, 21);
            this.cmbAMPM.TabIndex = 8;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrev.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.Icon = "";
            this.btnPrev.Location = new System.Drawing.Point(829, 38);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.ReadOnlyDisabled = false;
            this.btnPrev.Size = new System.Drawing.Size(35, 24);
            this.btnPrev.TabIndex = 10;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "";
            this.btnNext.Location = new System.Drawing.Point(977, 38);
            this.btnNext.Name = "btnNext";
            this.btnNext.ReadOnlyDisabled = false;
            this.btnNext.Size = new System.Drawing.Size(35, 24);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblGroupInfo
            // 
            this.lblGroupInfo.AutoSize = true;
            this.lblGroupInfo.Location = new System.Drawing.Point(281, 35);
            this.lblGroupInfo.Name = "lblGroupInfo";
            this.lblGroupInfo.Size = new System.Drawing.Size(0, 13);
            this.lblGroupInfo.TabIndex = 13;
            // 
            // btnParent
            // 
            this.btnParent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnParent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParent.Icon = "";
            this.btnParent.Location = new System.Drawing.Point(296, 33);
            this.btnParent.Name = "btnParent";
            this.btnParent.ReadOnlyDisabled = false;
            this.btnParent.Size = new System.Drawing.Size(32, 24);
            this.btnParent.TabIndex = 14;
            this.btnParent.Text = "...";
            this.btnParent.UseVisualStyleBackColor = false;
            this.btnParent.Click += new System.EventHandler(this.btnParent_Click);
            // 
            // lblParent
            // 
            this.lblParent.AutoSize = true;
            this.lblParent.Location = new System.Drawing.Point(334, 38);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(41, 13);
            this.lblParent.TabIndex = 15;
            this.lblParent.TabStop = true;
            this.lblParent.Text = "Parent:";
            this.lblParent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblParent_LinkClicked);
            // 
            // cmbPage
            // 
            this.cmbPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage.FormattingEnabled = true;
            this.cmbPage.Location = new System.Drawing.Point(870, 40);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new System.Drawing.Size(101, 21);
            this.cmbPage.TabIndex = 16;
            this.cmbPage.SelectedIndexChanged += new System.EventHandler(this.cmbPage_SelectedIndexChanged);
            // 
            // lblComplete
            // 
            this.lblComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComplete.AutoSize = true;
            this.lblComplete.Location = new System.Drawing.Point(34, 692);
            this.lblComplete.Name = "lblComplete";
            this.lblComplete.Size = new System.Drawing.Size(456, 13);
            this.lblComplete.TabIndex = 17;
            this.lblComplete.Text = "By checking this box, you are certifying this document as complete and ready for further action. ";
            this.lblComplete.Click += new System.EventHandler(this.lblComplete_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApprove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnApprove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApprove.Icon = "check_16";
            this.btnApprove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApprove.Location = new System.Drawing.Point(829, 8);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Padding = new System.Windows.Forms.Padding(3, 0, 28, 0);
            this.btnApprove.ReadOnlyDisabled = false;
            this.btnApprove.Size = new System.Drawing.Size(183, 26);
            this.btnApprove.TabIndex = 9;
            this.btnApprove.Text = "Approve Document";
            this.btnApprove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApprove.UseVisualStyleBackColor = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(846, 680);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 36);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(932, 680);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 36);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnlock.BackColor = System.Drawing.SystemColors.Control;
            this.btnUnlock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnlock.Icon = "tool_24";
            this.btnUnlock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnlock.Location = new System.Drawing.Point(760, 680);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnUnlock.ReadOnlyDisabled = false;
            this.btnUnlock.Size = new System.Drawing.Size(80, 36);
            this.btnUnlock.TabIndex = 18;
            this.btnUnlock.Text = "Unlock";
            this.btnUnlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnlock.UseVisualStyleBackColor = false;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnScrollUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScrollUp.Icon = "arrow_up";
            this.btnScrollUp.Location = new System.Drawing.Point(586, 680);
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.ReadOnlyDisabled = false;
            this.btnScrollUp.Size = new System.Drawing.Size(54, 36);
            this.btnScrollUp.TabIndex = 19;
            this.btnScrollUp.UseVisualStyleBackColor = false;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnScrollDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScrollDown.Icon = "arrow_dn";
            this.btnScrollDown.Location = new System.Drawing.Point(660, 680);
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.ReadOnlyDisabled = false;
            this.btnScrollDown.Size = new System.Drawing.Size(54, 36);
            this.btnScrollDown.TabIndex = 20;
            this.btnScrollDown.UseVisualStyleBackColor = false;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // frmDocView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.lblComplete);
            this.Controls.Add(this.cmbPage);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.btnParent);
            this.Controls.Add(this.lblGroupInfo);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.cmbAMPM);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.chkComplete);
            this.Controls.Add(this.dtpcEntryDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1032, 770);
            this.Name = "frmDocView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDocView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDocView_FormClosing);
            this.Load += new System.EventHandler(this.frmDocView_Load);
            this.Shown += new System.EventHandler(this.frmDocView_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Panel panel1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEntryDate;
        private System.Windows.Forms.CheckBox chkComplete;
        private System.Windows.Forms.TextBox txtTime;
        private Velreto.Client.Common.CustomComboBox cmbAMPM;
        private Velreto.Client.Common.VelretoButton btnApprove;
        private Velreto.Client.Common.VelretoButton btnPrev;
        private Velreto.Client.Common.VelretoButton btnNext;
        private System.Windows.Forms.Label lblGroupInfo;
        private Velreto.Client.Common.VelretoButton btnParent;
        private System.Windows.Forms.LinkLabel lblParent;
        private Velreto.Client.Common.CustomComboBox cmbPage;
        private System.Windows.Forms.Label lblComplete;
        private Velreto.Client.Common.VelretoButton btnUnlock;
        private Velreto.Client.Common.VelretoButton btnScrollUp;
        private Velreto.Client.Common.VelretoButton btnScrollDown;
    }
}
