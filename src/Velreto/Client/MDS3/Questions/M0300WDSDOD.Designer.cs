using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	partial class M0300WDSDOD
	{
		protected new System.Windows.Forms.Label lblQuestionID;
		protected new System.Windows.Forms.Label lblQuestionTitle;
		protected new Velreto.Client.Common.ctlLine ctlTitleLine;
		protected new Velreto.Client.Common.PanelNotification pnlThis;
		protected new System.Windows.Forms.Panel pnlTitleColor;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
		private Label label2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel4;
		private TextBox M0300B1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel6;
		private Label label6;
		private Velreto.Client.Common.ctlLine ctlLine2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel10;
		private TextBox M0300D1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel11;
		private Label label11;
		private Velreto.Client.Common.ctlLine ctlLine3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel8;
		private TextBox M0300C1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel13;
		private TextBox M0300E1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel14;
		private Label label14;
		private Velreto.Client.Common.ctlLine ctlLine4;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel16;
		private TextBox M0300F1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel17;
		private Label label19;
		private Velreto.Client.Common.ctlLine ctlLine5;
		private Label label20;
		private PictureBox pictureBox5;
		private Label label21;
		private Label label22;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel19;
		private TextBox M0300G2;
		private TextBox M0300G1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel20;
		private Label label23;
		private Velreto.Client.Common.ctlLine ctlLine6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel18;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M0300WDSDOD));
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300B1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300C1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel10 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300D1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel13 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300E1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel14 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel16 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300F1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel17 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel19 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300G2 = new System.Windows.Forms.TextBox();
            this.M0300G1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel20 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel18 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel16);
            this.pnlThis.Controls.Add(this.label23);
            this.pnlThis.Controls.Add(this.M0300F1);
            this.pnlThis.Controls.Add(this.label20);
            this.pnlThis.Controls.Add(this.pictureBox5);
            this.pnlThis.Controls.Add(this.label21);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel18);
            this.pnlThis.Controls.Add(this.label22);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel19);
            this.pnlThis.Controls.Add(this.M0300G2);
            this.pnlThis.Controls.Add(this.M0300G1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel20);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel17);
            this.pnlThis.Controls.Add(this.label19);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel13);
            this.pnlThis.Controls.Add(this.M0300E1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel14);
            this.pnlThis.Controls.Add(this.label14);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel10);
            this.pnlThis.Controls.Add(this.M0300D1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel11);
            this.pnlThis.Controls.Add(this.label11);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel8);
            this.pnlThis.Controls.Add(this.M0300C1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel6);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel4);
            this.pnlThis.Controls.Add(this.M0300B1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Size = new System.Drawing.Size(725, 476);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300B1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel6, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300C1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.label11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel11, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300D1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel10, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.label14, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel14, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300E1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel13, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label19, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel17, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel20, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300G1, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300G2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel19, 0);
            this.pnlThis.Controls.SetChildIndex(this.label22, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel18, 0);
            this.pnlThis.Controls.SetChildIndex(this.label21, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label20, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0300F1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label23, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel16, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.ctlHTMLLabel1);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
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
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(52, 5);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(385, 15);
            this.ctlHTMLLabel1.TabIndex = 3;
            this.ctlHTMLLabel1.Text = "<B>Current Number of Unhealed Pressure Ulcers at Each Stage</B>";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "B.";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(34, 27);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(681, 28);
            this.ctlHTMLLabel3.TabIndex = 10;
            this.ctlHTMLLabel3.Text = "<B>Stage 2:</B>  Partial thickness loss of dermis presenting as a shallow open ul" +
                "cer with a red or pink wound bed, without slough. May also present as an intact " +
                "or open/ruptured serum-filled blister";
            // 
            // M0300B1
            // 
            this.M0300B1.AccessibleName = "M0300B1";
            this.M0300B1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300B1.Location = new System.Drawing.Point(25, 58);
            this.M0300B1.Name = "M0300B1";
            this.M0300B1.Size = new System.Drawing.Size(29, 22);
            this.M0300B1.TabIndex = 1;
            this.M0300B1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.AutoSize = true;
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(61, 63);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(233, 14);
            this.ctlHTMLLabel4.TabIndex = 14;
            this.ctlHTMLLabel4.Text = "<B>1.  Number of Stage 2 pressure ulcers</B>";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point(34, 99);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel6.TabIndex = 35;
            this.ctlHTMLLabel6.Text = resources.GetString("ctlHTMLLabel6.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 14);
            this.label6.TabIndex = 34;
            this.label6.Text = "C.";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(15, 86);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(710, 1);
            this.ctlLine2.TabIndex = 33;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.AutoSize = true;
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point(61, 135);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size(233, 14);
            this.ctlHTMLLabel8.TabIndex = 38;
            this.ctlHTMLLabel8.Text = "<B>1.  Number of Stage 3 pressure ulcers</B>";
            // 
            // M0300C1
            // 
            this.M0300C1.AccessibleName = "M0300C1";
            this.M0300C1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300C1.Location = new System.Drawing.Point(25, 130);
            this.M0300C1.Name = "M0300C1";
            this.M0300C1.Size = new System.Drawing.Size(29, 22);
            this.M0300C1.TabIndex = 4;
            this.M0300C1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel10
            // 
            this.ctlHTMLLabel10.AutoSize = true;
            this.ctlHTMLLabel10.LineSpacing = 0F;
            this.ctlHTMLLabel10.Location = new System.Drawing.Point(61, 207);
            this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
            this.ctlHTMLLabel10.Size = new System.Drawing.Size(233, 14);
            this.ctlHTMLLabel10.TabIndex = 48;
            this.ctlHTMLLabel10.Text = "<B>1.  Number of Stage 4 pressure ulcers</B>";
            // 
            // M0300D1
            // 
            this.M0300D1.AccessibleName = "M0300D1";
            this.M0300D1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300D1.Location = new System.Drawing.Point(25, 202);
            this.M0300D1.Name = "M0300D1";
            this.M0300D1.Size = new System.Drawing.Size(29, 22);
            this.M0300D1.TabIndex = 6;
            this.M0300D1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new System.Drawing.Point(34, 171);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel11.TabIndex = 45;
            this.ctlHTMLLabel11.Text = "<B>Stage 4:</B>  Full thickness tissue loss with exposed bone, tendon or muscle." +
                " Slough or eschar may be present on some parts of the wound bed. Often includes " +
                "undermining and tunneling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(15, 171);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 14);
            this.label11.TabIndex = 44;
            this.label11.Text = "D.";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(15, 158);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(710, 1);
            this.ctlLine3.TabIndex = 43;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.AutoSize = true;
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new System.Drawing.Point(61, 271);
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new System.Drawing.Size(443, 14);
            this.ctlHTMLLabel13.TabIndex = 58;
            this.ctlHTMLLabel13.Text = "<B>1.  Number of unstageable pressure ulcers due to non-removable dressing/devic" +
                "e</B>";
            // 
            // M0300E1
            // 
            this.M0300E1.AccessibleName = "M0300E1";
            this.M0300E1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300E1.Location = new System.Drawing.Point(25, 266);
            this.M0300E1.Name = "M0300E1";
            this.M0300E1.Size = new System.Drawing.Size(29, 22);
            this.M0300E1.TabIndex = 8;
            this.M0300E1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new System.Drawing.Point(34, 243);
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel14.TabIndex = 55;
            this.ctlHTMLLabel14.Text = "<B>Unstageable - Non-removable dressing -</B> Known but not stageable due to non" +
                "-removable dressing/device";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(15, 243);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 14);
            this.label14.TabIndex = 54;
            this.label14.Text = "E.";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(15, 230);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(710, 1);
            this.ctlLine4.TabIndex = 53;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // ctlHTMLLabel16
            // 
            this.ctlHTMLLabel16.LineSpacing = 0F;
            this.ctlHTMLLabel16.Location = new System.Drawing.Point(61, 335);
            this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
            this.ctlHTMLLabel16.Size = new System.Drawing.Size(560, 14);
            this.ctlHTMLLabel16.TabIndex = 69;
            this.ctlHTMLLabel16.Text = "<B>1.  Number of unstageable pressure ulcers due to coverage of wound bed by sloug" +
                "h and/or eschar</B>";
            // 
            // M0300F1
            // 
            this.M0300F1.AccessibleName = "M0300F1";
            this.M0300F1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300F1.Location = new System.Drawing.Point(25, 330);
            this.M0300F1.Name = "M0300F1";
            this.M0300F1.Size = new System.Drawing.Size(29, 22);
            this.M0300F1.TabIndex = 10;
            this.M0300F1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel17
            // 
            this.ctlHTMLLabel17.LineSpacing = 0F;
            this.ctlHTMLLabel17.Location = new System.Drawing.Point(34, 307);
            this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
            this.ctlHTMLLabel17.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel17.TabIndex = 66;
            this.ctlHTMLLabel17.Text = "<B>Unstageable - Slough and/or eschar -</B> Known but not stageable due to cove" +
                "rage of wound bed by slough and/or eschar";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(15, 307);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 14);
            this.label19.TabIndex = 65;
            this.label19.Text = "F.";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(15, 294);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(710, 1);
            this.ctlLine5.TabIndex = 64;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(78, 410);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(258, 14);
            this.label20.TabIndex = 85;
            this.label20.Text = "of Unhealed Stage 3 or 4 Pressure Ulcers or Eschar";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt));
            this.pictureBox5.Location = new System.Drawing.Point(572, 397);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(19, 8);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 84;
            this.pictureBox5.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(593, 394);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 14);
            this.label21.TabIndex = 83;
            this.label21.Text = "Skip to M0610, Dimension";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(61, 428);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 14);
            this.label22.TabIndex = 81;
            this.label22.Text = "2.";
            // 
            // ctlHTMLLabel19
            // 
            this.ctlHTMLLabel19.LineSpacing = 0F;
            this.ctlHTMLLabel19.Location = new System.Drawing.Point(61, 394);
            this.ctlHTMLLabel19.Name = "ctlHTMLLabel19";
            this.ctlHTMLLabel19.Size = new System.Drawing.Size(560, 14);
            this.ctlHTMLLabel19.TabIndex = 80;
            this.ctlHTMLLabel19.Text = "<B>1.  Number of unstageable pressure ulcers with suspected deep tissue injury in" +
                " evolution</B> - If 0";
            // 
            // M0300G2
            // 
            this.M0300G2.AccessibleName = "M0300G2";
            this.M0300G2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300G2.Location = new System.Drawing.Point(25, 429);
            this.M0300G2.Name = "M0300G2";
            this.M0300G2.Size = new System.Drawing.Size(29, 22);
            this.M0300G2.TabIndex = 13;
            this.M0300G2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300G1
            // 
            this.M0300G1.AccessibleName = "M0300G1";
            this.M0300G1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300G1.Location = new System.Drawing.Point(25, 395);
            this.M0300G1.Name = "M0300G1";
            this.M0300G1.Size = new System.Drawing.Size(29, 22);
            this.M0300G1.TabIndex = 12;
            this.M0300G1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel20
            // 
            this.ctlHTMLLabel20.LineSpacing = 0F;
            this.ctlHTMLLabel20.Location = new System.Drawing.Point(34, 372);
            this.ctlHTMLLabel20.Name = "ctlHTMLLabel20";
            this.ctlHTMLLabel20.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel20.TabIndex = 77;
            this.ctlHTMLLabel20.Text = "<B>Unstageable - Deep tissue injury -</B> Suspected deep tissue injury in evolut" +
                "ion";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(15, 372);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 14);
            this.label23.TabIndex = 76;
            this.label23.Text = "G.";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(15, 358);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(710, 1);
            this.ctlLine6.TabIndex = 75;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlHTMLLabel18
            // 
            this.ctlHTMLLabel18.LineSpacing = 0F;
            this.ctlHTMLLabel18.Location = new System.Drawing.Point(78, 428);
            this.ctlHTMLLabel18.Name = "ctlHTMLLabel18";
            this.ctlHTMLLabel18.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel18.TabIndex = 82;
            this.ctlHTMLLabel18.Text = "<B>Number of <U>these</U> unstageable pressure ulcers that were present upon admi" +
                "ssion/entry or reentry</B> - enter how many were noted at the time of admission";
            // 
            // M0300WDSDOD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0300WDSDOD";
            this.Size = new System.Drawing.Size(725, 476);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
