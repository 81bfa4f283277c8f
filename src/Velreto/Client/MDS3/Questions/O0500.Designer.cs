using System;
using System.Drawing;
using Velreto.Client.Census;

namespace Velreto.Client.MDS3.Questions
{
	partial class O0500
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
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.label2 = new System.Windows.Forms.Label();
            this.panelNotification2 = new Velreto.Client.Common.PanelNotification();
            this.label1 = new System.Windows.Forms.Label();
            this.O0500A = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label4 = new System.Windows.Forms.Label();
            this.O0500B = new Velreto.Client.Common.CustomComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.O0500C = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.label6 = new System.Windows.Forms.Label();
            this.O0500F = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label7 = new System.Windows.Forms.Label();
            this.O0500E = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.label8 = new System.Windows.Forms.Label();
            this.O0500D = new Velreto.Client.Common.CustomComboBox();
            this.panelNotification3 = new Velreto.Client.Common.PanelNotification();
            this.label9 = new System.Windows.Forms.Label();
            this.panelNotification4 = new Velreto.Client.Common.PanelNotification();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.label11 = new System.Windows.Forms.Label();
            this.O0500I = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine7 = new Velreto.Client.Common.ctlLine();
            this.label12 = new System.Windows.Forms.Label();
            this.O0500H = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine8 = new Velreto.Client.Common.ctlLine();
            this.label13 = new System.Windows.Forms.Label();
            this.O0500G = new Velreto.Client.Common.CustomComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.O0500J = new Velreto.Client.Common.CustomComboBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.panelNotification1.SuspendLayout();
            this.panelNotification2.SuspendLayout();
            this.panelNotification3.SuspendLayout();
            this.panelNotification4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.label14);
            this.pnlThis.Controls.Add(this.O0500J);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.label11);
            this.pnlThis.Controls.Add(this.O0500I);
            this.pnlThis.Controls.Add(this.ctlLine7);
            this.pnlThis.Controls.Add(this.label12);
            this.pnlThis.Controls.Add(this.O0500H);
            this.pnlThis.Controls.Add(this.ctlLine8);
            this.pnlThis.Controls.Add(this.label13);
            this.pnlThis.Controls.Add(this.O0500G);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.O0500F);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.label7);
            this.pnlThis.Controls.Add(this.O0500E);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.label8);
            this.pnlThis.Controls.Add(this.O0500D);
            this.pnlThis.Controls.Add(this.panelNotification3);
            this.pnlThis.Controls.Add(this.panelNotification4);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.O0500C);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.O0500B);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.O0500A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.panelNotification1);
            this.pnlThis.Controls.Add(this.panelNotification2);
            this.pnlThis.Size = new System.Drawing.Size(725, 475);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification2, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500B, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500C, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification4, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification3, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500D, 0);
            this.pnlThis.Controls.SetChildIndex(this.label8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500E, 0);
            this.pnlThis.Controls.SetChildIndex(this.label7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500F, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500G, 0);
            this.pnlThis.Controls.SetChildIndex(this.label13, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine8, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500H, 0);
            this.pnlThis.Controls.SetChildIndex(this.label12, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine7, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500I, 0);
            this.pnlThis.Controls.SetChildIndex(this.label11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0500J, 0);
            this.pnlThis.Controls.SetChildIndex(this.label14, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 27);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(714, 28);
            this.ctlHTMLLabel1.TabIndex = 5;
            this.ctlHTMLLabel1.Text = "Record the <B>number of days</B> each of the following restorative programs was " +
    "performed (for at least 15 minutes a day) in the last 7 calendar days (enter 0 " +
    "if none or less than 15 minutes daily)";
            // 
            // panelNotification1
            // 
            this.panelNotification1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add(this.label2);
            this.panelNotification1.Location = new System.Drawing.Point(74, 58);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(652, 38);
            this.panelNotification1.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "Technique";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelNotification2
            // 
            this.panelNotification2.BackColor = System.Drawing.Color.White;
            this.panelNotification2.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderWidth = 1;
            this.panelNotification2.Controls.Add(this.label1);
            this.panelNotification2.Location = new System.Drawing.Point(19, 58);
            this.panelNotification2.Name = "panelNotification2";
            this.panelNotification2.Size = new System.Drawing.Size(56, 38);
            this.panelNotification2.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 29);
            this.label1.TabIndex = 8;
            this.label1.Text = "Number of Days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // O0500A
            // 
            this.O0500A.AccessibleName = "O0500A";
            this.O0500A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500A.FormattingEnabled = true;
            this.O0500A.Location = new System.Drawing.Point(25, 101);
            this.O0500A.Name = "O0500A";
            this.O0500A.Size = new System.Drawing.Size(42, 23);
            this.O0500A.TabIndex = 0;
            this.O0500A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(81, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 14);
            this.label3.TabIndex = 97;
            this.label3.Text = "A.  Range of motion (passive)";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(19, 129);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(706, 1);
            this.ctlLine1.TabIndex = 98;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(19, 163);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(706, 1);
            this.ctlLine2.TabIndex = 101;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(81, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 14);
            this.label4.TabIndex = 100;
            this.label4.Text = "B.  Range of motion (active)";
            // 
            // O0500B
            // 
            this.O0500B.AccessibleName = "O0500B";
            this.O0500B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500B.FormattingEnabled = true;
            this.O0500B.Location = new System.Drawing.Point(25, 135);
            this.O0500B.Name = "O0500B";
            this.O0500B.Size = new System.Drawing.Size(42, 23);
            this.O0500B.TabIndex = 1;
            this.O0500B.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(81, 174);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(167, 14);
            this.label5.TabIndex = 103;
            this.label5.Text = "C.  Splint or brace assistance";
            // 
            // O0500C
            // 
            this.O0500C.AccessibleName = "O0500C";
            this.O0500C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500C.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500C.FormattingEnabled = true;
            this.O0500C.Location = new System.Drawing.Point(25, 169);
            this.O0500C.Name = "O0500C";
            this.O0500C.Size = new System.Drawing.Size(42, 23);
            this.O0500C.TabIndex = 2;
            this.O0500C.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(19, 336);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(706, 1);
            this.ctlLine4.TabIndex = 115;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(81, 313);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 14);
            this.label6.TabIndex = 114;
            this.label6.Text = "F.  Walking";
            // 
            // O0500F
            // 
            this.O0500F.AccessibleName = "O0500F";
            this.O0500F.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500F.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500F.FormattingEnabled = true;
            this.O0500F.Location = new System.Drawing.Point(25, 308);
            this.O0500F.Name = "O0500F";
            this.O0500F.Size = new System.Drawing.Size(42, 23);
            this.O0500F.TabIndex = 5;
            this.O0500F.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(19, 302);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(706, 1);
            this.ctlLine5.TabIndex = 112;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(81, 279);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 111;
            this.label7.Text = "E.  Transfer";
            // 
            // O0500E
            // 
            this.O0500E.AccessibleName = "O0500E";
            this.O0500E.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500E.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500E.FormattingEnabled = true;
            this.O0500E.Location = new System.Drawing.Point(25, 274);
            this.O0500E.Name = "O0500E";
            this.O0500E.Size = new System.Drawing.Size(42, 23);
            this.O0500E.TabIndex = 4;
            this.O0500E.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(19, 268);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(706, 1);
            this.ctlLine6.TabIndex = 109;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(81, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 14);
            this.label8.TabIndex = 108;
            this.label8.Text = "D.  Bed mobility";
            // 
            // O0500D
            // 
            this.O0500D.AccessibleName = "O0500D";
            this.O0500D.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500D.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500D.FormattingEnabled = true;
            this.O0500D.Location = new System.Drawing.Point(25, 240);
            this.O0500D.Name = "O0500D";
            this.O0500D.Size = new System.Drawing.Size(42, 23);
            this.O0500D.TabIndex = 3;
            this.O0500D.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification3
            // 
            this.panelNotification3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification3.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderWidth = 1;
            this.panelNotification3.Controls.Add(this.label9);
            this.panelNotification3.Location = new System.Drawing.Point(74, 197);
            this.panelNotification3.Name = "panelNotification3";
            this.panelNotification3.Size = new System.Drawing.Size(652, 38);
            this.panelNotification3.TabIndex = 105;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(7, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 14);
            this.label9.TabIndex = 9;
            this.label9.Text = "Training and Skill Practice In:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelNotification4
            // 
            this.panelNotification4.BackColor = System.Drawing.Color.White;
            this.panelNotification4.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderWidth = 1;
            this.panelNotification4.Controls.Add(this.label10);
            this.panelNotification4.Location = new System.Drawing.Point(19, 197);
            this.panelNotification4.Name = "panelNotification4";
            this.panelNotification4.Size = new System.Drawing.Size(56, 38);
            this.panelNotification4.TabIndex = 106;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(2, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 29);
            this.label10.TabIndex = 8;
            this.label10.Text = "Number of Days";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(19, 438);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(706, 1);
            this.ctlLine3.TabIndex = 124;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(81, 415);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(181, 14);
            this.label11.TabIndex = 123;
            this.label11.Text = "I.   Amputation/prostheses care";
            // 
            // O0500I
            // 
            this.O0500I.AccessibleName = "O0500I";
            this.O0500I.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500I.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500I.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500I.FormattingEnabled = true;
            this.O0500I.Location = new System.Drawing.Point(25, 410);
            this.O0500I.Name = "O0500I";
            this.O0500I.Size = new System.Drawing.Size(42, 23);
            this.O0500I.TabIndex = 8;
            this.O0500I.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine7.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine7.LineWidth = 1;
            this.ctlLine7.Location = new System.Drawing.Point(19, 404);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new System.Drawing.Size(706, 1);
            this.ctlLine7.TabIndex = 121;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(81, 381);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(160, 14);
            this.label12.TabIndex = 120;
            this.label12.Text = "H.  Eating and/or swallowing";
            // 
            // O0500H
            // 
            this.O0500H.AccessibleName = "O0500H";
            this.O0500H.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500H.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500H.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500H.FormattingEnabled = true;
            this.O0500H.Location = new System.Drawing.Point(25, 376);
            this.O0500H.Name = "O0500H";
            this.O0500H.Size = new System.Drawing.Size(42, 23);
            this.O0500H.TabIndex = 7;
            this.O0500H.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine8
            // 
            this.ctlLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine8.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine8.LineWidth = 1;
            this.ctlLine8.Location = new System.Drawing.Point(19, 370);
            this.ctlLine8.Name = "ctlLine8";
            this.ctlLine8.Size = new System.Drawing.Size(706, 1);
            this.ctlLine8.TabIndex = 118;
            this.ctlLine8.Text = "ctlLine8";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(81, 347);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(169, 14);
            this.label13.TabIndex = 117;
            this.label13.Text = "G.  Dressing and/or grooming";
            // 
            // O0500G
            // 
            this.O0500G.AccessibleName = "O0500G";
            this.O0500G.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500G.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500G.FormattingEnabled = true;
            this.O0500G.Location = new System.Drawing.Point(25, 342);
            this.O0500G.Name = "O0500G";
            this.O0500G.Size = new System.Drawing.Size(42, 23);
            this.O0500G.TabIndex = 6;
            this.O0500G.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(81, 449);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 14);
            this.label14.TabIndex = 126;
            this.label14.Text = "J.  Communication";
            // 
            // O0500J
            // 
            this.O0500J.AccessibleName = "O0500J";
            this.O0500J.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0500J.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0500J.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0500J.FormattingEnabled = true;
            this.O0500J.Location = new System.Drawing.Point(25, 444);
            this.O0500J.Name = "O0500J";
            this.O0500J.Size = new System.Drawing.Size(42, 23);
            this.O0500J.TabIndex = 9;
            this.O0500J.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // O0500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0500";
            this.Size = new System.Drawing.Size(725, 475);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.panelNotification2.ResumeLayout(false);
            this.panelNotification3.ResumeLayout(false);
            this.panelNotification3.PerformLayout();
            this.panelNotification4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.PanelNotification panelNotification2;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox O0500A;
        private System.Windows.Forms.Label label14;
        private Velreto.Client.Common.CustomComboBox O0500J;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private System.Windows.Forms.Label label11;
        private Velreto.Client.Common.CustomComboBox O0500I;
        private Velreto.Client.Common.ctlLine ctlLine7;
        private System.Windows.Forms.Label label12;
        private Velreto.Client.Common.CustomComboBox O0500H;
        private Velreto.Client.Common.ctlLine ctlLine8;
        private System.Windows.Forms.Label label13;
        private Velreto.Client.Common.CustomComboBox O0500G;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.CustomComboBox O0500F;
        private Velreto.Client.Common.ctlLine ctlLine5;
        private System.Windows.Forms.Label label7;
        private Velreto.Client.Common.CustomComboBox O0500E;
        private Velreto.Client.Common.ctlLine ctlLine6;
        private System.Windows.Forms.Label label8;
        private Velreto.Client.Common.CustomComboBox O0500D;
        private Velreto.Client.Common.PanelNotification panelNotification3;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.PanelNotification panelNotification4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private Velreto.Client.Common.CustomComboBox O0500C;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CustomComboBox O0500B;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private System.Windows.Forms.Label label3;
	}
}
