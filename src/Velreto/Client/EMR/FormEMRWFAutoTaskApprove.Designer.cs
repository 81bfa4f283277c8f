namespace Velreto.Client.EMR
{
    partial class FormEMRWFAutoTaskApprove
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
            this.tbxSubject = new System.Windows.Forms.TextBox();
            this.lstRecipients = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxText = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.txtMenuLink = new System.Windows.Forms.TextBox();
            this.btnMenuLink = new Velreto.Client.Common.VelretoButton();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radHigh = new System.Windows.Forms.RadioButton();
            this.radMedium = new System.Windows.Forms.RadioButton();
            this.radLow = new System.Windows.Forms.RadioButton();
            this.btnRecipients = new Velreto.Client.Common.VelretoButton();
            this.txtApprovals = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReminders = new System.Windows.Forms.Panel();
            this.numDueDays = new System.Windows.Forms.NumericUpDown();
            this.numDueHours = new System.Windows.Forms.NumericUpDown();
            this.cboDueMinutes = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grpMessage = new System.Windows.Forms.GroupBox();
            this.btnMessageToken = new Velreto.Client.Common.VelretoButton();
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSubjectToken = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlReminders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueHours)).BeginInit();
            this.grpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxSubject
            // 
            this.tbxSubject.AllowDrop = true;
            this.tbxSubject.Location = new System.Drawing.Point(6, 32);
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new System.Drawing.Size(405, 20);
            this.tbxSubject.TabIndex = 4;
            // 
            // lstRecipients
            // 
            this.lstRecipients.FormattingEnabled = true;
            this.lstRecipients.Location = new System.Drawing.Point(212, 26);
            this.lstRecipients.Name = "lstRecipients";
            this.lstRecipients.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstRecipients.Size = new System.Drawing.Size(261, 82);
            this.lstRecipients.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Recipients";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Subject";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxText);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.txtMenuLink);
            this.groupBox1.Controls.Add(this.btnMenuLink);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(8, 305);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 69);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Main System Link";
            // 
            // tbxText
            // 
            this.tbxText.Location = new System.Drawing.Point(6, 35);
            this.tbxText.Name = "tbxText";
            this.tbxText.Size = new System.Drawing.Size(190, 20);
            this.tbxText.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Link Text";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(462, 32);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(31, 24);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtMenuLink
            // 
            this.txtMenuLink.Enabled = false;
            this.txtMenuLink.Location = new System.Drawing.Point(204, 35);
            this.txtMenuLink.Name = "txtMenuLink";
            this.txtMenuLink.Size = new System.Drawing.Size(217, 20);
            this.txtMenuLink.TabIndex = 14;
            // 
            // btnMenuLink
            // 
            this.btnMenuLink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMenuLink.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuLink.Icon = "";
            this.btnMenuLink.Location = new System.Drawing.Point(427, 32);
            this.btnMenuLink.Name = "btnMenuLink";
            this.btnMenuLink.ReadOnlyDisabled = false;
            this.btnMenuLink.Size = new System.Drawing.Size(32, 24);
            this.btnMenuLink.TabIndex = 13;
            this.btnMenuLink.Text = "...";
            this.btnMenuLink.UseVisualStyleBackColor = false;
            this.btnMenuLink.Click += new System.EventHandler(this.btnMenuLink_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Menu";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(340, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(426, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radHigh);
            this.groupBox2.Controls.Add(this.radMedium);
            this.groupBox2.Controls.Add(this.radLow);
            this.groupBox2.Location = new System.Drawing.Point(8, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(179, 85);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // radHigh
            // 
            this.radHigh.AutoSize = true;
            this.radHigh.Location = new System.Drawing.Point(10, 62);
            this.radHigh.Name = "radHigh";
            this.radHigh.Size = new System.Drawing.Size(47, 17);
            this.radHigh.TabIndex = 2;
            this.radHigh.TabStop = true;
            this.radHigh.Text = "High";
            this.radHigh.UseVisualStyleBackColor = true;
            // 
            // radMedium
            // 
            this.radMedium.AutoSize = true;
            this.radMedium.Location = new System.Drawing.Point(10, 39);
            this.radMedium.Name = "radMedium";
            this.radMedium.Size = new System.Drawing.Size(62, 17);
            this.radMedium.TabIndex = 1;
            this.radMedium.TabStop = true;
            this.radMedium.Text = "Medium";
            this.radMedium.UseVisualStyleBackColor = true;
            // 
            // radLow
            // 
            this.radLow.AutoSize = true;
            this.radLow.Location = new System.Drawing.Point(10, 16);
            this.radLow.Name = "radLow";
            this.radLow.Size = new System.Drawing.Size(45, 17);
            this.radLow.TabIndex = 0;
            this.radLow.TabStop = true;
            this.radLow.Text = "Low";
            this.radLow.UseVisualStyleBackColor = true;
            // 
            // btnRecipients
            // 
            this.btnRecipients.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRecipients.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecipients.Icon = "";
            this.btnRecipients.Location = new System.Drawing.Point(474, 85);
            this.btnRecipients.Name = "btnRecipients";
            this.btnRecipients.ReadOnlyDisabled = false;
            this.btnRecipients.Size = new System.Drawing.Size(31, 24);
            this.btnRecipients.TabIndex = 19;
            this.btnRecipients.Text = "...";
            this.btnRecipients.UseVisualStyleBackColor = false;
            this.btnRecipients.Click += new System.EventHandler(this.btnRecipients_Click);
            // 
            // txtApprovals
            // 
            this.txtApprovals.Location = new System.Drawing.Point(139, 387);
            this.txtApprovals.Name = "txtApprovals";
            this.txtApprovals.Size = new System.Drawing.Size(28, 20);
            this.txtApprovals.TabIndex = 22;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 390);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "# of Approvals Required";
            // 
            // pnlReminders
            // 
            this.pnlReminders.Controls.Add(this.numDueDays);
            this.pnlReminders.Controls.Add(this.numDueHours);
            this.pnlReminders.Controls.Add(this.cboDueMinutes);
            this.pnlReminders.Controls.Add(this.label12);
            this.pnlReminders.Controls.Add(this.label11);
            this.pnlReminders.Controls.Add(this.label8);
            this.pnlReminders.Controls.Add(this.label9);
            this.pnlReminders.Location = new System.Drawing.Point(8, 115);
            this.pnlReminders.Name = "pnlReminders";
            this.pnlReminders.Size = new System.Drawing.Size(498, 31);
            this.pnlReminders.TabIndex = 24;
            // 
            // numDueDays
            // 
            this.numDueDays.Location = new System.Drawing.Point(94, 5);
            this.numDueDays.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numDueDays.Name = "numDueDays";
            this.numDueDays.Size = new System.Drawing.Size(45, 20);
            this.numDueDays.TabIndex = 54;
            // 
            // numDueHours
            // 
            this.numDueHours.Location = new System.Drawing.Point(180, 5);
            this.numDueHours.Name = "numDueHours";
            this.numDueHours.Size = new System.Drawing.Size(45, 20);
            this.numDueHours.TabIndex = 53;
            // 
            // cboDueMinutes
            // 
            this.cboDueMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDueMinutes.FormattingEnabled = true;
            this.cboDueMinutes.Items.AddRange(new object[] {
            "15",
            "30",
            "45"});
            this.cboDueMinutes.Location = new System.Drawing.Point(271, 4);
            this.cboDueMinutes.Name = "cboDueMinutes";
            this.cboDueMinutes.Size = new System.Drawing.Size(54, 21);
            this.cboDueMinutes.TabIndex = 50;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(331, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(146, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "minutes from Task generation";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(231, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "hours";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(145, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "days";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "Due in";
            // 
            // grpMessage
            // 
            this.grpMessage.Controls.Add(this.btnMessageToken);
            this.grpMessage.Controls.Add(this.tbxMessage);
            this.grpMessage.Controls.Add(this.label4);
            this.grpMessage.Controls.Add(this.btnSubjectToken);
            this.grpMessage.Controls.Add(this.label3);
            this.grpMessage.Controls.Add(this.tbxSubject);
            this.grpMessage.Location = new System.Drawing.Point(8, 146);
            this.grpMessage.Name = "grpMessage";
            this.grpMessage.Size = new System.Drawing.Size(498, 153);
            this.grpMessage.TabIndex = 25;
            this.grpMessage.TabStop = false;
            // 
            // btnMessageToken
            // 
            this.btnMessageToken.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMessageToken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMessageToken.Icon = "";
            this.btnMessageToken.Location = new System.Drawing.Point(417, 73);
            this.btnMessageToken.Name = "btnMessageToken";
            this.btnMessageToken.ReadOnlyDisabled = false;
            this.btnMessageToken.Size = new System.Drawing.Size(75, 23);
            this.btnMessageToken.TabIndex = 24;
            this.btnMessageToken.Text = "Tokens";
            this.btnMessageToken.UseVisualStyleBackColor = false;
            // 
            // tbxMessage
            // 
            this.tbxMessage.AllowDrop = true;
            this.tbxMessage.Location = new System.Drawing.Point(6, 73);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.Size = new System.Drawing.Size(405, 74);
            this.tbxMessage.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Message";
            // 
            // btnSubjectToken
            // 
            this.btnSubjectToken.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubjectToken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubjectToken.Icon = "";
            this.btnSubjectToken.Location = new System.Drawing.Point(417, 30);
            this.btnSubjectToken.Name = "btnSubjectToken";
            this.btnSubjectToken.ReadOnlyDisabled = false;
            this.btnSubjectToken.Size = new System.Drawing.Size(75, 23);
            this.btnSubjectToken.TabIndex = 21;
            this.btnSubjectToken.Text = "Tokens";
            this.btnSubjectToken.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Priority";
            // 
            // FormEMRWFAutoTaskApprove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(515, 421);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpMessage);
            this.Controls.Add(this.pnlReminders);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtApprovals);
            this.Controls.Add(this.btnRecipients);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstRecipients);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEMRWFAutoTaskApprove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Task Approval Pop-Up";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlReminders.ResumeLayout(false);
            this.pnlReminders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueHours)).EndInit();
            this.grpMessage.ResumeLayout(false);
            this.grpMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbxSubject;
        private System.Windows.Forms.ListBox lstRecipients;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.VelretoButton btnMenuLink;
        private System.Windows.Forms.TextBox txtMenuLink;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radHigh;
        private System.Windows.Forms.RadioButton radMedium;
        private System.Windows.Forms.RadioButton radLow;
        private Velreto.Client.Common.VelretoButton btnRecipients;
        private System.Windows.Forms.TextBox txtApprovals;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlReminders;
        private System.Windows.Forms.NumericUpDown numDueDays;
        private System.Windows.Forms.NumericUpDown numDueHours;
        private System.Windows.Forms.ComboBox cboDueMinutes;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grpMessage;
        private Velreto.Client.Common.VelretoButton btnMessageToken;
        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.VelretoButton btnSubjectToken;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxText;
        private System.Windows.Forms.Label label7;
    }
}
