namespace Velreto.Client.MDS3.Questions
{
    partial class X0600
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
            this.pnlX0600F = new System.Windows.Forms.Panel();
            this.pnlX0600D = new System.Windows.Forms.Panel();
            this.pnlX0600C = new System.Windows.Forms.Panel();
            this.pnlA0310B = new System.Windows.Forms.Panel();
            this.lblA0310B_99 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_99 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_07 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_07 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblA0310B_06 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_06 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_05 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_05 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_04 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_04 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_03 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_03 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_02 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_02 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_01 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0600B_01 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlX0600A = new System.Windows.Forms.Panel();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlX0600H = new System.Windows.Forms.Panel();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlA0310B.SuspendLayout();
            this.pnlX0600H.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.Size = new System.Drawing.Size(122, 15);
            this.lblQuestionTitle.Text = "Type of Assessment";
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlX0600H);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.pnlX0600F);
            this.pnlThis.Controls.Add(this.pnlX0600D);
            this.pnlThis.Controls.Add(this.pnlX0600C);
            this.pnlThis.Controls.Add(this.pnlA0310B);
            this.pnlThis.Controls.Add(this.pnlX0600A);
            this.pnlThis.Size = new System.Drawing.Size(725, 820);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlX0600A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310B, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlX0600C, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlX0600D, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlX0600F, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlX0600H, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label4);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label4, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlX0600F
            // 
            this.pnlX0600F.AccessibleName = "X0600F";
            this.pnlX0600F.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlX0600F.BackColor = System.Drawing.SystemColors.Window;
            this.pnlX0600F.Location = new System.Drawing.Point(0, 617);
            this.pnlX0600F.Name = "pnlX0600F";
            this.pnlX0600F.Size = new System.Drawing.Size(725, 119);
            this.pnlX0600F.TabIndex = 20;
            // 
            // pnlX0600D
            // 
            this.pnlX0600D.AccessibleName = "X0600D";
            this.pnlX0600D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlX0600D.BackColor = System.Drawing.SystemColors.Window;
            this.pnlX0600D.Location = new System.Drawing.Point(0, 551);
            this.pnlX0600D.Name = "pnlX0600D";
            this.pnlX0600D.Size = new System.Drawing.Size(725, 61);
            this.pnlX0600D.TabIndex = 18;
            // 
            // pnlX0600C
            // 
            this.pnlX0600C.AccessibleName = "X0600C";
            this.pnlX0600C.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlX0600C.BackColor = System.Drawing.SystemColors.Window;
            this.pnlX0600C.Location = new System.Drawing.Point(0, 426);
            this.pnlX0600C.Name = "pnlX0600C";
            this.pnlX0600C.Size = new System.Drawing.Size(725, 120);
            this.pnlX0600C.TabIndex = 17;
            // 
            // pnlA0310B
            // 
            this.pnlA0310B.AccessibleName = "X0600B";
            this.pnlA0310B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310B.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310B.Controls.Add(this.lblA0310B_99);
            this.pnlA0310B.Controls.Add(this.X0600B_99);
            this.pnlA0310B.Controls.Add(this.lblA0310B_07);
            this.pnlA0310B.Controls.Add(this.X0600B_07);
            this.pnlA0310B.Controls.Add(this.label3);
            this.pnlA0310B.Controls.Add(this.label2);
            this.pnlA0310B.Controls.Add(this.lblA0310B_06);
            this.pnlA0310B.Controls.Add(this.X0600B_06);
            this.pnlA0310B.Controls.Add(this.lblA0310B_05);
            this.pnlA0310B.Controls.Add(this.X0600B_05);
            this.pnlA0310B.Controls.Add(this.lblA0310B_04);
            this.pnlA0310B.Controls.Add(this.X0600B_04);
            this.pnlA0310B.Controls.Add(this.lblA0310B_03);
            this.pnlA0310B.Controls.Add(this.X0600B_03);
            this.pnlA0310B.Controls.Add(this.lblA0310B_02);
            this.pnlA0310B.Controls.Add(this.X0600B_02);
            this.pnlA0310B.Controls.Add(this.lblA0310B_01);
            this.pnlA0310B.Controls.Add(this.X0600B_01);
            this.pnlA0310B.Controls.Add(this.label1);
            this.pnlA0310B.Controls.Add(this.ctlHTMLLabel1);
            this.pnlA0310B.Location = new System.Drawing.Point(0, 188);
            this.pnlA0310B.Name = "pnlA0310B";
            this.pnlA0310B.Size = new System.Drawing.Size(725, 233);
            this.pnlA0310B.TabIndex = 16;
            // 
            // lblA0310B_99
            // 
            this.lblA0310B_99.AccessibleName = "A0310B";
            this.lblA0310B_99.AutoSize = true;
            this.lblA0310B_99.LineSpacing = 0F;
            this.lblA0310B_99.Location = new System.Drawing.Point(45, 213);
            this.lblA0310B_99.Name = "lblA0310B_99";
            this.lblA0310B_99.Size = new System.Drawing.Size(133, 14);
            this.lblA0310B_99.TabIndex = 19;
            this.lblA0310B_99.Text = "99. <B>None of the above";
            // 
            // X0600B_99
            // 
            this.X0600B_99.AccessibleName = "X0600B";
            this.X0600B_99.AutoSize = true;
            this.X0600B_99.Location = new System.Drawing.Point(25, 213);
            this.X0600B_99.Name = "X0600B_99";
            this.X0600B_99.Size = new System.Drawing.Size(14, 13);
            this.X0600B_99.TabIndex = 18;
            this.X0600B_99.TabStop = true;
            this.X0600B_99.UseVisualStyleBackColor = true;
            this.X0600B_99.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_07
            // 
            this.lblA0310B_07.AccessibleName = "A0310B";
            this.lblA0310B_07.LineSpacing = 0F;
            this.lblA0310B_07.Location = new System.Drawing.Point(45, 174);
            this.lblA0310B_07.Name = "lblA0310B_07";
            this.lblA0310B_07.Size = new System.Drawing.Size(635, 13);
            this.lblA0310B_07.TabIndex = 17;
            this.lblA0310B_07.Text = "07. <B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical chan" +
                "ge, or significant correction assessment)";
            // 
            // X0600B_07
            // 
            this.X0600B_07.AccessibleName = "X0600B";
            this.X0600B_07.AutoSize = true;
            this.X0600B_07.Location = new System.Drawing.Point(25, 174);
            this.X0600B_07.Name = "X0600B_07";
            this.X0600B_07.Size = new System.Drawing.Size(14, 13);
            this.X0600B_07.TabIndex = 16;
            this.X0600B_07.TabStop = true;
            this.X0600B_07.UseVisualStyleBackColor = true;
            this.X0600B_07.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "Not VELLABEX Assessment";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(331, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "VELLABEX Unscheduled Assessments for a Medicare Part A Stay.";
            // 
            // lblA0310B_06
            // 
            this.lblA0310B_06.AccessibleName = "A0310B";
            this.lblA0310B_06.AutoSize = true;
            this.lblA0310B_06.LineSpacing = 0F;
            this.lblA0310B_06.Location = new System.Drawing.Point(45, 135);
            this.lblA0310B_06.Name = "lblA0310B_06";
            this.lblA0310B_06.Size = new System.Drawing.Size(230, 14);
            this.lblA0310B_06.TabIndex = 13;
            this.lblA0310B_06.Text = "06. <B>Readmission / return</B>  assessment";
            // 
            // X0600B_06
            // 
            this.X0600B_06.AccessibleName = "X0600B";
            this.X0600B_06.AutoSize = true;
            this.X0600B_06.Location = new System.Drawing.Point(25, 135);
            this.X0600B_06.Name = "X0600B_06";
            this.X0600B_06.Size = new System.Drawing.Size(14, 13);
            this.X0600B_06.TabIndex = 12;
            this.X0600B_06.TabStop = true;
            this.X0600B_06.UseVisualStyleBackColor = true;
            this.X0600B_06.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_05
            // 
            this.lblA0310B_05.AccessibleName = "A0310B";
            this.lblA0310B_05.AutoSize = true;
            this.lblA0310B_05.LineSpacing = 0F;
            this.lblA0310B_05.Location = new System.Drawing.Point(45, 116);
            this.lblA0310B_05.Name = "lblA0310B_05";
            this.lblA0310B_05.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_05.TabIndex = 11;
            this.lblA0310B_05.Text = "05. <B>90-day</B> scheduled assessment";
            // 
            // X0600B_05
            // 
            this.X0600B_05.AccessibleName = "X0600B";
            this.X0600B_05.AutoSize = true;
            this.X0600B_05.Location = new System.Drawing.Point(25, 116);
            this.X0600B_05.Name = "X0600B_05";
            this.X0600B_05.Size = new System.Drawing.Size(14, 13);
            this.X0600B_05.TabIndex = 10;
            this.X0600B_05.TabStop = true;
            this.X0600B_05.UseVisualStyleBackColor = true;
            this.X0600B_05.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_04
            // 
            this.lblA0310B_04.AccessibleName = "A0310B";
            this.lblA0310B_04.AutoSize = true;
            this.lblA0310B_04.LineSpacing = 0F;
            this.lblA0310B_04.Location = new System.Drawing.Point(45, 97);
            this.lblA0310B_04.Name = "lblA0310B_04";
            this.lblA0310B_04.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_04.TabIndex = 9;
            this.lblA0310B_04.Text = "04. <B>60-day</B> scheduled assessment";
            // 
            // X0600B_04
            // 
            this.X0600B_04.AccessibleName = "X0600B";
            this.X0600B_04.AutoSize = true;
            this.X0600B_04.Location = new System.Drawing.Point(25, 97);
            this.X0600B_04.Name = "X0600B_04";
            this.X0600B_04.Size = new System.Drawing.Size(14, 13);
            this.X0600B_04.TabIndex = 8;
            this.X0600B_04.TabStop = true;
            this.X0600B_04.UseVisualStyleBackColor = true;
            this.X0600B_04.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_03
            // 
            this.lblA0310B_03.AccessibleName = "A0310B";
            this.lblA0310B_03.AutoSize = true;
            this.lblA0310B_03.LineSpacing = 0F;
            this.lblA0310B_03.Location = new System.Drawing.Point(45, 78);
            this.lblA0310B_03.Name = "lblA0310B_03";
            this.lblA0310B_03.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_03.TabIndex = 7;
            this.lblA0310B_03.Text = "03. <B>30-day</B> scheduled assessment";
            // 
            // X0600B_03
            // 
            this.X0600B_03.AccessibleName = "X0600B";
            this.X0600B_03.AutoSize = true;
            this.X0600B_03.Location = new System.Drawing.Point(25, 78);
            this.X0600B_03.Name = "X0600B_03";
            this.X0600B_03.Size = new System.Drawing.Size(14, 13);
            this.X0600B_03.TabIndex = 6;
            this.X0600B_03.TabStop = true;
            this.X0600B_03.UseVisualStyleBackColor = true;
            this.X0600B_03.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_02
            // 
            this.lblA0310B_02.AccessibleName = "A0310B";
            this.lblA0310B_02.AutoSize = true;
            this.lblA0310B_02.LineSpacing = 0F;
            this.lblA0310B_02.Location = new System.Drawing.Point(45, 59);
            this.lblA0310B_02.Name = "lblA0310B_02";
            this.lblA0310B_02.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_02.TabIndex = 5;
            this.lblA0310B_02.Text = "02. <B>14-day</B> scheduled assessment";
            // 
            // X0600B_02
            // 
            this.X0600B_02.AccessibleName = "X0600B";
            this.X0600B_02.AutoSize = true;
            this.X0600B_02.Location = new System.Drawing.Point(25, 59);
            this.X0600B_02.Name = "X0600B_02";
            this.X0600B_02.Size = new System.Drawing.Size(14, 13);
            this.X0600B_02.TabIndex = 4;
            this.X0600B_02.TabStop = true;
            this.X0600B_02.UseVisualStyleBackColor = true;
            this.X0600B_02.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_01
            // 
            this.lblA0310B_01.AccessibleName = "A0310B";
            this.lblA0310B_01.AutoSize = true;
            this.lblA0310B_01.LineSpacing = 0F;
            this.lblA0310B_01.Location = new System.Drawing.Point(45, 40);
            this.lblA0310B_01.Name = "lblA0310B_01";
            this.lblA0310B_01.Size = new System.Drawing.Size(209, 14);
            this.lblA0310B_01.TabIndex = 3;
            this.lblA0310B_01.Text = "01. <B>5-day</B> scheduled assessment";
            // 
            // X0600B_01
            // 
            this.X0600B_01.AccessibleName = "X0600B";
            this.X0600B_01.AutoSize = true;
            this.X0600B_01.Location = new System.Drawing.Point(25, 40);
            this.X0600B_01.Name = "X0600B_01";
            this.X0600B_01.Size = new System.Drawing.Size(14, 13);
            this.X0600B_01.TabIndex = 2;
            this.X0600B_01.TabStop = true;
            this.X0600B_01.UseVisualStyleBackColor = true;
            this.X0600B_01.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "VELLABEX Scheduled Assessments for a Medicare Part A Stay.";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 5);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(143, 14);
            this.ctlHTMLLabel1.TabIndex = 0;
            this.ctlHTMLLabel1.Text = "<B>B. VELLABEX Assessment</B>";
            // 
            // pnlX0600A
            // 
            this.pnlX0600A.AccessibleName = "X0600A";
            this.pnlX0600A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlX0600A.BackColor = System.Drawing.SystemColors.Window;
            this.pnlX0600A.Location = new System.Drawing.Point(0, 26);
            this.pnlX0600A.Name = "pnlX0600A";
            this.pnlX0600A.Size = new System.Drawing.Size(725, 156);
            this.pnlX0600A.TabIndex = 15;
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = ((short)(1));
            this.ctlLine1.Location = new System.Drawing.Point(10, 185);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 21;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = ((short)(1));
            this.ctlLine2.Location = new System.Drawing.Point(10, 423);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(715, 1);
            this.ctlLine2.TabIndex = 22;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = ((short)(1));
            this.ctlLine3.Location = new System.Drawing.Point(10, 548);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(715, 1);
            this.ctlLine3.TabIndex = 23;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = ((short)(1));
            this.ctlLine4.Location = new System.Drawing.Point(10, 614);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(715, 1);
            this.ctlLine4.TabIndex = 24;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(173, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(292, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "(A0310 on existing record to be modified/inactivated)";
            // 
            // pnlX0600H
            // 
            this.pnlX0600H.AccessibleName = "X0600H";
            this.pnlX0600H.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlX0600H.BackColor = System.Drawing.SystemColors.Window;
            this.pnlX0600H.Controls.Add(this.ctlLine5);
            this.pnlX0600H.Location = new System.Drawing.Point(0, 742);
            this.pnlX0600H.Name = "pnlX0600H";
            this.pnlX0600H.Size = new System.Drawing.Size(725, 75);
            this.pnlX0600H.TabIndex = 21;
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = ((short)(1));
            this.ctlLine5.Location = new System.Drawing.Point(10, 1);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(715, 1);
            this.ctlLine5.TabIndex = 25;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // X0600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "X0600";
            this.Size = new System.Drawing.Size(725, 820);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlA0310B.ResumeLayout(false);
            this.pnlA0310B.PerformLayout();
            this.pnlX0600H.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlX0600F;
        private System.Windows.Forms.Panel pnlX0600D;
        private System.Windows.Forms.Panel pnlX0600C;
        private System.Windows.Forms.Panel pnlA0310B;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_99;
        private System.Windows.Forms.RadioButton X0600B_99;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_07;
        private System.Windows.Forms.RadioButton X0600B_07;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_06;
        private System.Windows.Forms.RadioButton X0600B_06;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_05;
        private System.Windows.Forms.RadioButton X0600B_05;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_04;
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        private System.Windows.Forms.RadioButton X0600B_04;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_03;
        private System.Windows.Forms.RadioButton X0600B_03;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_02;
        private System.Windows.Forms.RadioButton X0600B_02;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_01;
        private System.Windows.Forms.RadioButton X0600B_01;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        private System.Windows.Forms.Panel pnlX0600A;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlX0600H;
        private Velreto.Client.Common.ctlLine ctlLine5;
    }
}
