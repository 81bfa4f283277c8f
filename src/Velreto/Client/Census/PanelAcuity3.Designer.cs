namespace Velreto.Client.Census
{
    partial class PanelAcuity3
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
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.txtHIPPS = new System.Windows.Forms.TextBox();
            this.lblHIPPS = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.dtEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblPaymentEndDate = new System.Windows.Forms.Label();
            this.cboCaseMix = new Velreto.Client.Common.CustomComboBox();
            this.lblCaseMix = new System.Windows.Forms.Label();
            this.dtEffective = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cboA0310A = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboA0310B = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboA0310C = new Velreto.Client.Common.CustomComboBox();
            this.btnOtherRUGs = new Velreto.Client.Common.VelretoButton();
            this.lblHasOtherRUG = new System.Windows.Forms.Label();
            this.dtAssessment = new Velreto.Client.Common.DateTimePickerCustom();
            this.label4 = new System.Windows.Forms.Label();
            this.chkResumption = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAssessment = new System.Windows.Forms.TextBox();
            this.btnAssessment = new Velreto.Client.Common.VelretoButton();
            this.btnClearAssessment = new Velreto.Client.Common.VelretoButton();
            this.cboPayor = new Velreto.Client.Common.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(704, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(618, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtHIPPS
            // 
            this.txtHIPPS.AccessibleName = "HIPPS Code";
            this.txtHIPPS.Location = new System.Drawing.Point(128, 178);
            this.txtHIPPS.Name = "txtHIPPS";
            this.txtHIPPS.ReadOnly = true;
            this.txtHIPPS.Size = new System.Drawing.Size(67, 20);
            this.txtHIPPS.TabIndex = 39;
            // 
            // lblHIPPS
            // 
            this.lblHIPPS.AutoSize = true;
            this.lblHIPPS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHIPPS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblHIPPS.Location = new System.Drawing.Point(125, 162);
            this.lblHIPPS.Name = "lblHIPPS";
            this.lblHIPPS.Size = new System.Drawing.Size(76, 13);
            this.lblHIPPS.TabIndex = 38;
            this.lblHIPPS.Text = "HIPPS Code";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(12, 213);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(584, 54);
            this.txtNotes.TabIndex = 8;
            this.txtNotes.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblNotes.Location = new System.Drawing.Point(12, 197);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(39, 13);
            this.lblNotes.TabIndex = 40;
            this.lblNotes.Text = "Notes";
            // 
            // dtEndDate
            // 
            this.dtEndDate.AccessibleName = "Payment End Date";
            this.dtEndDate.Location = new System.Drawing.Point(491, 135);
            this.dtEndDate.LowCalendar = 0;
            this.dtEndDate.MonthOnly = false;
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(90, 24);
            this.dtEndDate.TabIndex = 6;
            this.dtEndDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // lblPaymentEndDate
            // 
            this.lblPaymentEndDate.AutoSize = true;
            this.lblPaymentEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentEndDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblPaymentEndDate.Location = new System.Drawing.Point(488, 119);
            this.lblPaymentEndDate.Name = "lblPaymentEndDate";
            this.lblPaymentEndDate.Size = new System.Drawing.Size(113, 13);
            this.lblPaymentEndDate.TabIndex = 34;
            this.lblPaymentEndDate.Text = "Payment End Date";
            // 
            // cboCaseMix
            // 
            this.cboCaseMix.AccessibleName = "Case Mix";
            this.cboCaseMix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCaseMix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCaseMix.Location = new System.Drawing.Point(12, 135);
            this.cboCaseMix.Name = "cboCaseMix";
            this.cboCaseMix.Size = new System.Drawing.Size(241, 21);
            this.cboCaseMix.TabIndex = 3;
            this.cboCaseMix.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // lblCaseMix
            // 
            this.lblCaseMix.AutoSize = true;
            this.lblCaseMix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaseMix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblCaseMix.Location = new System.Drawing.Point(9, 119);
            this.lblCaseMix.Name = "lblCaseMix";
            this.lblCaseMix.Size = new System.Drawing.Size(59, 13);
            this.lblCaseMix.TabIndex = 36;
            this.lblCaseMix.Text = "Case Mix";
            // 
            // dtEffective
            // 
            this.dtEffective.AccessibleName = "Effective Date";
            this.dtEffective.Location = new System.Drawing.Point(386, 135);
            this.dtEffective.LowCalendar = 0;
            this.dtEffective.MonthOnly = false;
            this.dtEffective.Name = "dtEffective";
            this.dtEffective.Size = new System.Drawing.Size(90, 24);
            this.dtEffective.TabIndex = 5;
            this.dtEffective.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEffectiveDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblEffectiveDate.Location = new System.Drawing.Point(383, 119);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(87, 13);
            this.lblEffectiveDate.TabIndex = 29;
            this.lblEffectiveDate.Text = "Effective Date";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(158, 19);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(614, 1);
            this.ctlLine1.TabIndex = 1001;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblTitle.Location = new System.Drawing.Point(9, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(148, 16);
            this.lblTitle.TabIndex = 1000;
            this.lblTitle.Text = "MDS 3.0 Acuity Span";
            // 
            // cboA0310A
            // 
            this.cboA0310A.AccessibleName = "Federal OBRA Reason for Assessment";
            this.cboA0310A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboA0310A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboA0310A.Location = new System.Drawing.Point(12, 88);
            this.cboA0310A.Name = "cboA0310A";
            this.cboA0310A.Size = new System.Drawing.Size(241, 21);
            this.cboA0310A.TabIndex = 0;
            this.cboA0310A.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label1.Location = new System.Drawing.Point(9, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 13);
            this.label1.TabIndex = 1003;
            this.label1.Text = "Federal OBRA Reason for Assessment";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label2.Location = new System.Drawing.Point(268, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 1005;
            this.label2.Text = "VELLABEX Assessment";
            // 
            // cboA0310B
            // 
            this.cboA0310B.AccessibleName = "VELLABEX Assessment";
            this.cboA0310B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboA0310B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboA0310B.Location = new System.Drawing.Point(271, 88);
            this.cboA0310B.Name = "cboA0310B";
            this.cboA0310B.Size = new System.Drawing.Size(241, 21);
            this.cboA0310B.TabIndex = 1;
            this.cboA0310B.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label3.Location = new System.Drawing.Point(528, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 13);
            this.label3.TabIndex = 1007;
            this.label3.Text = "VELLABEX Other Reason for Assessment - OMRA";
            // 
            // cboA0310C
            // 
            this.cboA0310C.AccessibleName = "VELLABEX Other Reason for Assessment - OMRA";
            this.cboA0310C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboA0310C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboA0310C.Location = new System.Drawing.Point(531, 88);
            this.cboA0310C.Name = "cboA0310C";
            this.cboA0310C.Size = new System.Drawing.Size(241, 21);
            this.cboA0310C.TabIndex = 2;
            this.cboA0310C.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // btnOtherRUGs
            // 
            this.btnOtherRUGs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOtherRUGs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOtherRUGs.Icon = "";
            this.btnOtherRUGs.Location = new System.Drawing.Point(8, 169);
            this.btnOtherRUGs.Name = "btnOtherRUGs";
            this.btnOtherRUGs.ReadOnlyDisabled = false;
            this.btnOtherRUGs.Size = new System.Drawing.Size(90, 23);
            this.btnOtherRUGs.TabIndex = 7;
            this.btnOtherRUGs.Text = "Other RUGs";
            this.btnOtherRUGs.UseVisualStyleBackColor = false;
            this.btnOtherRUGs.Click += new System.EventHandler(this.btnOtherRUGs_Click);
            // 
            // lblHasOtherRUG
            // 
            this.lblHasOtherRUG.AutoSize = true;
            this.lblHasOtherRUG.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHasOtherRUG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHasOtherRUG.Location = new System.Drawing.Point(104, 170);
            this.lblHasOtherRUG.Name = "lblHasOtherRUG";
            this.lblHasOtherRUG.Size = new System.Drawing.Size(18, 18);
            this.lblHasOtherRUG.TabIndex = 1009;
            this.lblHasOtherRUG.Text = "*";
            // 
            // dtAssessment
            // 
            this.dtAssessment.AccessibleName = "MDS Assessment Date";
            this.dtAssessment.Location = new System.Drawing.Point(271, 135);
            this.dtAssessment.LowCalendar = 0;
            this.dtAssessment.MonthOnly = false;
            this.dtAssessment.Name = "dtAssessment";
            this.dtAssessment.Size = new System.Drawing.Size(90, 24);
            this.dtAssessment.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label4.Location = new System.Drawing.Point(268, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 1011;
            this.label4.Text = "Assessment Date";
            // 
            // chkResumption
            // 
            this.chkResumption.AutoSize = true;
            this.chkResumption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkResumption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.chkResumption.Location = new System.Drawing.Point(618, 135);
            this.chkResumption.Name = "chkResumption";
            this.chkResumption.Size = new System.Drawing.Size(120, 17);
            this.chkResumption.TabIndex = 1012;
            this.chkResumption.Text = "EOT Resumption";
            this.chkResumption.UseVisualStyleBackColor = true;
            this.chkResumption.CheckedChanged += new System.EventHandler(this.chkResumption_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label5.Location = new System.Drawing.Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 1013;
            this.label5.Text = "MDS Assessment";
            // 
            // txtAssessment
            // 
            this.txtAssessment.AccessibleName = "HIPPS Code";
            this.txtAssessment.Location = new System.Drawing.Point(12, 47);
            this.txtAssessment.Name = "txtAssessment";
            this.txtAssessment.ReadOnly = true;
            this.txtAssessment.Size = new System.Drawing.Size(241, 20);
            this.txtAssessment.TabIndex = 1014;
            // 
            // btnAssessment
            // 
            this.btnAssessment.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAssessment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssessment.Icon = "";
            this.btnAssessment.Location = new System.Drawing.Point(255, 45);
            this.btnAssessment.Name = "btnAssessment";
            this.btnAssessment.ReadOnlyDisabled = false;
            this.btnAssessment.Size = new System.Drawing.Size(32, 23);
            this.btnAssessment.TabIndex = 1015;
            this.btnAssessment.Text = "...";
            this.btnAssessment.UseVisualStyleBackColor = false;
            this.btnAssessment.Click += new System.EventHandler(this.btnAssessment_Click);
            // 
            // btnClearAssessment
            // 
            this.btnClearAssessment.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClearAssessment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAssessment.Icon = "del_16";
            this.btnClearAssessment.Location = new System.Drawing.Point(288, 45);
            this.btnClearAssessment.Name = "btnClearAssessment";
            this.btnClearAssessment.ReadOnlyDisabled = false;
            this.btnClearAssessment.Size = new System.Drawing.Size(32, 23);
            this.btnClearAssessment.TabIndex = 1016;
            this.btnClearAssessment.UseVisualStyleBackColor = false;
            this.btnClearAssessment.Click += new System.EventHandler(this.btnClearAssessment_Click);
            // 
            // cboPayor
            // 
            this.cboPayor.AccessibleName = "Case Mix";
            this.cboPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayor.Location = new System.Drawing.Point(406, 178);
            this.cboPayor.Name = "cboPayor";
            this.cboPayor.Size = new System.Drawing.Size(366, 21);
            this.cboPayor.TabIndex = 1017;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label6.Location = new System.Drawing.Point(403, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 1018;
            this.label6.Text = "Payor";
            // 
            // PanelAcuity3
            // 
            this.AccessibleName = "Acuity";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboPayor);
            this.Controls.Add(this.btnClearAssessment);
            this.Controls.Add(this.btnAssessment);
            this.Controls.Add(this.txtAssessment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkResumption);
            this.Controls.Add(this.dtAssessment);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOtherRUGs);
            this.Controls.Add(this.cboA0310C);
            this.Controls.Add(this.cboA0310B);
            this.Controls.Add(this.cboA0310A);
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtHIPPS);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.cboCaseMix);
            this.Controls.Add(this.dtEffective);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblHIPPS);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblPaymentEndDate);
            this.Controls.Add(this.lblEffectiveDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblHasOtherRUG);
            this.Controls.Add(this.lblCaseMix);
            this.Controls.Add(this.label6);
            this.Name = "PanelAcuity3";
            this.Size = new System.Drawing.Size(784, 272);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.TextBox txtHIPPS;
        private System.Windows.Forms.Label lblHIPPS;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private Velreto.Client.Common.DateTimePickerCustom dtEndDate;
        private System.Windows.Forms.Label lblPaymentEndDate;
        private Velreto.Client.Common.CustomComboBox cboCaseMix;
        private System.Windows.Forms.Label lblCaseMix;
        private Velreto.Client.Common.DateTimePickerCustom dtEffective;
        private System.Windows.Forms.Label lblEffectiveDate;
        protected Velreto.Client.Common.ctlLine ctlLine1;
        protected System.Windows.Forms.Label lblTitle;
        private Velreto.Client.Common.CustomComboBox cboA0310A;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.CustomComboBox cboA0310B;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.CustomComboBox cboA0310C;
        private Velreto.Client.Common.VelretoButton btnOtherRUGs;
        private System.Windows.Forms.Label lblHasOtherRUG;
        private Velreto.Client.Common.DateTimePickerCustom dtAssessment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkResumption;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAssessment;
        private Velreto.Client.Common.VelretoButton btnAssessment;
        private Velreto.Client.Common.VelretoButton btnClearAssessment;
        private Velreto.Client.Common.CustomComboBox cboPayor;
        private System.Windows.Forms.Label label6;
    }
}
