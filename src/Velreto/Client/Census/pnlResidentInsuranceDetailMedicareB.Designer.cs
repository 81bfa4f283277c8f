namespace Velreto.Client.Census
{
    partial class pnlResidentInsuranceDetailMedicareB
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Client.Common.DateTimePickerCustom dtpcOnsetofIllness;
        private System.Windows.Forms.Label label26;
        private Client.Common.DateTimePickerCustom dtpcSTEvalDate;
        private Client.Common.DateTimePickerCustom dtpcOTEvalDate;
        private Client.Common.DateTimePickerCustom dtpcPTEvalDate;
        private Client.Common.DateTimePickerCustom dtpcSTTherapyCap;
        private Client.Common.DateTimePickerCustom dtpcOTTherapyCap;
        private Client.Common.DateTimePickerCustom dtpcPTTherapyCap;
        private Client.Common.VelretoButton btnHelpTherapy;
        private System.Windows.Forms.TextBox txtSTVisits;
        private System.Windows.Forms.TextBox txtOTVisits;
        private System.Windows.Forms.TextBox txtPTVisits;
        private Client.Common.DateTimePickerCustom dtpcSTFirstDate;
        private Client.Common.DateTimePickerCustom dtpcOTFirstDate;
        private Client.Common.DateTimePickerCustom dtpcPTFirstDate;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        protected Client.Common.ctlLine ctlLine2;
        protected System.Windows.Forms.Label label1;
        private Client.Common.VelretoButton btnHelpCoverageStart;
        private Client.Common.DateTimePickerCustom dtpcCoverageStart;
        private System.Windows.Forms.Label label25;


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
            this.dtpcOnsetofIllness = new Velreto.Client.Common.DateTimePickerCustom();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpcSTEvalDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcOTEvalDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcPTEvalDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcSTTherapyCap = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcOTTherapyCap = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcPTTherapyCap = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnHelpTherapy = new Velreto.Client.Common.VelretoButton();
            this.txtSTVisits = new System.Windows.Forms.TextBox();
            this.txtOTVisits = new System.Windows.Forms.TextBox();
            this.txtPTVisits = new System.Windows.Forms.TextBox();
            this.dtpcSTFirstDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcOTFirstDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcPTFirstDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelpCoverageStart = new Velreto.Client.Common.VelretoButton();
            this.dtpcCoverageStart = new Velreto.Client.Common.DateTimePickerCustom();
            this.label25 = new System.Windows.Forms.Label();
            this.pnlPolicy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEditNotes
            // 
            this.btnEditNotes.Location = new System.Drawing.Point(506, 218);
            // 
            // txtPolicyNumber
            // 
            this.txtPolicyNumber.Location = new System.Drawing.Point(551, 38);
            // 
            // btnOverride
            // 
            this.btnOverride.Location = new System.Drawing.Point(679, 36);
            // 
            // lblNotesHead
            // 
            this.lblNotesHead.Location = new System.Drawing.Point(3, 228);
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(6, 244);
            this.txtNotes.Size = new System.Drawing.Size(589, 56);
            // 
            // pnlPolicy
            // 
            this.pnlPolicy.Controls.Add(this.btnHelpCoverageStart);
            this.pnlPolicy.Controls.Add(this.dtpcCoverageStart);
            this.pnlPolicy.Controls.Add(this.label25);
            this.pnlPolicy.Controls.Add(this.ctlLine2);
            this.pnlPolicy.Controls.Add(this.label1);
            this.pnlPolicy.Controls.Add(this.dtpcSTEvalDate);
            this.pnlPolicy.Controls.Add(this.dtpcOTEvalDate);
            this.pnlPolicy.Controls.Add(this.dtpcPTEvalDate);
            this.pnlPolicy.Controls.Add(this.dtpcSTTherapyCap);
            this.pnlPolicy.Controls.Add(this.dtpcOTTherapyCap);
            this.pnlPolicy.Controls.Add(this.dtpcPTTherapyCap);
            this.pnlPolicy.Controls.Add(this.btnHelpTherapy);
            this.pnlPolicy.Controls.Add(this.txtSTVisits);
            this.pnlPolicy.Controls.Add(this.txtOTVisits);
            this.pnlPolicy.Controls.Add(this.txtPTVisits);
            this.pnlPolicy.Controls.Add(this.dtpcSTFirstDate);
            this.pnlPolicy.Controls.Add(this.dtpcOTFirstDate);
            this.pnlPolicy.Controls.Add(this.dtpcPTFirstDate);
            this.pnlPolicy.Controls.Add(this.dtpcOnsetofIllness);
            this.pnlPolicy.Controls.Add(this.label30);
            this.pnlPolicy.Controls.Add(this.label29);
            this.pnlPolicy.Controls.Add(this.label28);
            this.pnlPolicy.Controls.Add(this.label10);
            this.pnlPolicy.Controls.Add(this.label16);
            this.pnlPolicy.Controls.Add(this.label7);
            this.pnlPolicy.Controls.Add(this.label15);
            this.pnlPolicy.Controls.Add(this.label26);
            this.pnlPolicy.Size = new System.Drawing.Size(770, 303);
            this.pnlPolicy.Controls.SetChildIndex(this.label26, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblNotesHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label15, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label7, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label16, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label10, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label28, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label29, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label30, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblVerifiedHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPendingHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPayorHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblBeginHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblEndHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyDetails, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cboPending, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.cboVerified, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPayor, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageBegin, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpCoverageEnd, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.lblPolicyHead, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtPolicyNumber, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnSave, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtNotes, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnOverride, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcOnsetofIllness, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcPTFirstDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcOTFirstDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcSTFirstDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtPTVisits, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtOTVisits, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.txtSTVisits, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnHelpTherapy, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcPTTherapyCap, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcOTTherapyCap, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcSTTherapyCap, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcPTEvalDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcOTEvalDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcSTEvalDate, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label1, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.label25, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.dtpcCoverageStart, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnHelpCoverageStart, 0);
            this.pnlPolicy.Controls.SetChildIndex(this.btnEditNotes, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(687, 268);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(601, 268);
            // 
            // dtpcOnsetofIllness
            // 
            this.dtpcOnsetofIllness.AccessibleName = "Onset of Illness";
            this.dtpcOnsetofIllness.Location = new System.Drawing.Point(21, 144);
            this.dtpcOnsetofIllness.LowCalendar = 0;
            this.dtpcOnsetofIllness.MonthOnly = false;
            this.dtpcOnsetofIllness.Name = "dtpcOnsetofIllness";
            this.dtpcOnsetofIllness.Size = new System.Drawing.Size(104, 24);
            this.dtpcOnsetofIllness.TabIndex = 7;
            this.dtpcOnsetofIllness.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label26.Location = new System.Drawing.Point(18, 128);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 13);
            this.label26.TabIndex = 60;
            this.label26.Text = "Onset of Illness";
            // 
            // dtpcSTEvalDate
            // 
            this.dtpcSTEvalDate.AccessibleName = "ST Therapy Eval Date";
            this.dtpcSTEvalDate.Location = new System.Drawing.Point(505, 196);
            this.dtpcSTEvalDate.LowCalendar = 0;
            this.dtpcSTEvalDate.MonthOnly = false;
            this.dtpcSTEvalDate.Name = "dtpcSTEvalDate";
            this.dtpcSTEvalDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcSTEvalDate.TabIndex = 19;
            this.dtpcSTEvalDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcOTEvalDate
            // 
            this.dtpcOTEvalDate.AccessibleName = "OT Therapy Eval Date";
            this.dtpcOTEvalDate.Location = new System.Drawing.Point(505, 170);
            this.dtpcOTEvalDate.LowCalendar = 0;
            this.dtpcOTEvalDate.MonthOnly = false;
            this.dtpcOTEvalDate.Name = "dtpcOTEvalDate";
            this.dtpcOTEvalDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcOTEvalDate.TabIndex = 15;
            this.dtpcOTEvalDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcPTEvalDate
            // 
            this.dtpcPTEvalDate.AccessibleName = "PT Therapy Eval Date";
            this.dtpcPTEvalDate.Location = new System.Drawing.Point(505, 144);
            this.dtpcPTEvalDate.LowCalendar = 0;
            this.dtpcPTEvalDate.MonthOnly = false;
            this.dtpcPTEvalDate.Name = "dtpcPTEvalDate";
            this.dtpcPTEvalDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcPTEvalDate.TabIndex = 11;
            this.dtpcPTEvalDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcSTTherapyCap
            // 
            this.dtpcSTTherapyCap.AccessibleName = "ST Therapy End Date";
            this.dtpcSTTherapyCap.Location = new System.Drawing.Point(409, 196);
            this.dtpcSTTherapyCap.LowCalendar = 0;
            this.dtpcSTTherapyCap.MonthOnly = false;
            this.dtpcSTTherapyCap.Name = "dtpcSTTherapyCap";
            this.dtpcSTTherapyCap.Size = new System.Drawing.Size(90, 24);
            this.dtpcSTTherapyCap.TabIndex = 18;
            this.dtpcSTTherapyCap.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcOTTherapyCap
            // 
            this.dtpcOTTherapyCap.AccessibleName = "OT Therapy End Date";
            this.dtpcOTTherapyCap.Location = new System.Drawing.Point(409, 170);
            this.dtpcOTTherapyCap.LowCalendar = 0;
            this.dtpcOTTherapyCap.MonthOnly = false;
            this.dtpcOTTherapyCap.Name = "dtpcOTTherapyCap";
            this.dtpcOTTherapyCap.Size = new System.Drawing.Size(90, 24);
            this.dtpcOTTherapyCap.TabIndex = 14;
            this.dtpcOTTherapyCap.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcPTTherapyCap
            // 
            this.dtpcPTTherapyCap.AccessibleName = "PT Therapy End Date";
            this.dtpcPTTherapyCap.Location = new System.Drawing.Point(409, 144);
            this.dtpcPTTherapyCap.LowCalendar = 0;
            this.dtpcPTTherapyCap.MonthOnly = false;
            this.dtpcPTTherapyCap.Name = "dtpcPTTherapyCap";
            this.dtpcPTTherapyCap.Size = new System.Drawing.Size(90, 24);
            this.dtpcPTTherapyCap.TabIndex = 10;
            this.dtpcPTTherapyCap.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // btnHelpTherapy
            // 
            this.btnHelpTherapy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelpTherapy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpTherapy.Icon = "help_24";
            this.btnHelpTherapy.Location = new System.Drawing.Point(601, 137);
            this.btnHelpTherapy.Name = "btnHelpTherapy";
            this.btnHelpTherapy.Size = new System.Drawing.Size(32, 32);
            this.btnHelpTherapy.TabIndex = 98;
            this.btnHelpTherapy.UseVisualStyleBackColor = false;
            this.btnHelpTherapy.Click += new System.EventHandler(this.btnHelpTherapy_Click);
            // 
            // txtSTVisits
            // 
            this.txtSTVisits.AccessibleName = "ST Visits";
            this.txtSTVisits.Location = new System.Drawing.Point(364, 196);
            this.txtSTVisits.MaxLength = 7;
            this.txtSTVisits.Name = "txtSTVisits";
            this.txtSTVisits.Size = new System.Drawing.Size(39, 20);
            this.txtSTVisits.TabIndex = 17;
            this.txtSTVisits.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // txtOTVisits
            // 
            this.txtOTVisits.AccessibleName = "OT Visits";
            this.txtOTVisits.Location = new System.Drawing.Point(364, 170);
            this.txtOTVisits.MaxLength = 7;
            this.txtOTVisits.Name = "txtOTVisits";
            this.txtOTVisits.Size = new System.Drawing.Size(39, 20);
            this.txtOTVisits.TabIndex = 13;
            this.txtOTVisits.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // txtPTVisits
            // 
            this.txtPTVisits.AccessibleName = "PT Visits";
            this.txtPTVisits.Location = new System.Drawing.Point(364, 144);
            this.txtPTVisits.MaxLength = 7;
            this.txtPTVisits.Name = "txtPTVisits";
            this.txtPTVisits.Size = new System.Drawing.Size(39, 20);
            this.txtPTVisits.TabIndex = 9;
            this.txtPTVisits.TextChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcSTFirstDate
            // 
            this.dtpcSTFirstDate.AccessibleName = "ST First Date";
            this.dtpcSTFirstDate.Location = new System.Drawing.Point(268, 196);
            this.dtpcSTFirstDate.LowCalendar = 0;
            this.dtpcSTFirstDate.MonthOnly = false;
            this.dtpcSTFirstDate.Name = "dtpcSTFirstDate";
            this.dtpcSTFirstDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcSTFirstDate.TabIndex = 16;
            this.dtpcSTFirstDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcOTFirstDate
            // 
            this.dtpcOTFirstDate.AccessibleName = "OT First Date";
            this.dtpcOTFirstDate.Location = new System.Drawing.Point(268, 170);
            this.dtpcOTFirstDate.LowCalendar = 0;
            this.dtpcOTFirstDate.MonthOnly = false;
            this.dtpcOTFirstDate.Name = "dtpcOTFirstDate";
            this.dtpcOTFirstDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcOTFirstDate.TabIndex = 12;
            this.dtpcOTFirstDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // dtpcPTFirstDate
            // 
            this.dtpcPTFirstDate.AccessibleName = "PT First Date";
            this.dtpcPTFirstDate.Location = new System.Drawing.Point(268, 144);
            this.dtpcPTFirstDate.LowCalendar = 0;
            this.dtpcPTFirstDate.MonthOnly = false;
            this.dtpcPTFirstDate.Name = "dtpcPTFirstDate";
            this.dtpcPTFirstDate.Size = new System.Drawing.Size(90, 24);
            this.dtpcPTFirstDate.TabIndex = 8;
            this.dtpcPTFirstDate.DateChanged += new System.EventHandler(this.FormDataChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label30.Location = new System.Drawing.Point(241, 199);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(22, 13);
            this.label30.TabIndex = 112;
            this.label30.Text = "ST";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label29.Location = new System.Drawing.Point(241, 173);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(23, 13);
            this.label29.TabIndex = 111;
            this.label29.Text = "OT";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label28.Location = new System.Drawing.Point(241, 147);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(21, 13);
            this.label28.TabIndex = 110;
            this.label28.Text = "PT";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label10.Location = new System.Drawing.Point(502, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 107;
            this.label10.Text = "Eval Date";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label16.Location = new System.Drawing.Point(361, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 13);
            this.label16.TabIndex = 95;
            this.label16.Text = "Visits";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label7.Location = new System.Drawing.Point(406, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 101;
            this.label7.Text = "End Date";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label15.Location = new System.Drawing.Point(265, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 94;
            this.label15.Text = "Begin Date";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(119, 116);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(647, 1);
            this.ctlLine2.TabIndex = 114;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label1.Location = new System.Drawing.Point(3, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 16);
            this.label1.TabIndex = 113;
            this.label1.Text = "Therapy Details";
            // 
            // btnHelpCoverageStart
            // 
            this.btnHelpCoverageStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelpCoverageStart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpCoverageStart.Icon = "help_24";
            this.btnHelpCoverageStart.Location = new System.Drawing.Point(309, 74);
            this.btnHelpCoverageStart.Name = "btnHelpCoverageStart";
            this.btnHelpCoverageStart.Size = new System.Drawing.Size(32, 32);
            this.btnHelpCoverageStart.TabIndex = 97;
            this.btnHelpCoverageStart.UseVisualStyleBackColor = false;
            this.btnHelpCoverageStart.Click += new System.EventHandler(this.btnHelpCoverageStart_Click);
            // 
            // dtpcCoverageStart
            // 
            this.dtpcCoverageStart.AccessibleName = "Coverage Start Date";
            this.dtpcCoverageStart.Location = new System.Drawing.Point(213, 82);
            this.dtpcCoverageStart.LowCalendar = 0;
            this.dtpcCoverageStart.MonthOnly = false;
            this.dtpcCoverageStart.Name = "dtpcCoverageStart";
            this.dtpcCoverageStart.Size = new System.Drawing.Size(94, 24);
            this.dtpcCoverageStart.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.label25.Location = new System.Drawing.Point(210, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 13);
            this.label25.TabIndex = 116;
            this.label25.Text = "Coverage Start";
            // 
            // pnlResidentInsuranceDetailMedicareB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "pnlResidentInsuranceDetailMedicareB";
            this.Size = new System.Drawing.Size(770, 303);
            this.pnlPolicy.ResumeLayout(false);
            this.pnlPolicy.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
