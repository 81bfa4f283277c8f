/*
 * Creates an MDS 3.0 assessment, or a correction of one, from a user control. Initialize builds
 * the A0310 questions into qBaseA0310 and ties the designer's B and F radio buttons to answer
 * codes through their Tags. It also prebuilds the Section X fields in msbSectionX, and for a
 * correction it reads the corrected record's Section A to preselect answers and fill the copied X
 * fields. btnNext_Click serves both pages: on the answer page it checks that the answers are
 * complete and that a rule set accepts them, and on the ARD page it applies the date rules,
 * creates the assessment on the server and writes Sections A, X, S and Z, optionally trimming and
 * filling sections copied from a prior assessment. PageFlip and SetButtons keep midxCurrentPage,
 * the visible panel and the buttons in step. Initialize must run before any button is used,
 * because the contexts, the question base and msbSectionX are created there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Xml;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// Two-page wizard. Page 1 collects the A0310 reason codes and page 2 collects the ARD (A2300)
	/// and notes. The assessment is created and its Sections A, X, S and Z are written on the
	/// server. Correction behaviour is active only when the instance is a pnlCorrectionWizard.
	/// </summary>
	public class pnlNewAssessmentWizard : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// 0 is the answer page and 1 is the ARD and notes page.
		/// </summary>
		protected int						midxCurrentPage = 0;
		/// <summary>
		/// Holds the DataView passed to the single-argument Initialize overload. The other overload
		/// leaves it as it is.
		/// </summary>
		protected DataView					mdvAssessmentData = null;
		/// <summary>
		/// Section X field fragments with no root element. Initialize fills it, and btnNext_Click
		/// wraps it in a Document element when saving. For an ARD on or after 4/1/2012, its X0100
		/// field is first moved out into Section A.
		/// </summary>
		protected StringBuilder				msbSectionX = null;
		/// <summary>
		/// int.MinValue means this is not a correction.
		/// </summary>
		protected int						mintCorrectionOfID = int.MinValue;
		/// <summary>
		/// Stays 1 for a new assessment and becomes 2 or 3 only in a correction wizard. It is
		/// passed to the server as text when the assessment is created, and a value of 2 turns on
		/// the ISC comparison against CorrectionRecordType.
		/// </summary>
		protected int						mintX0100_CorrectionType = 1;
		/// <summary>
		/// This is the ISC of the record being corrected. A modification must produce the same
		/// value.
		/// </summary>
		protected string					CorrectionRecordType = "";

		/// <summary>
		/// Read from the client cache in Initialize. Every server call takes a fresh key from it,
		/// and its UserName is stamped into the ModifyUser attribute of every built field.
		/// </summary>
		protected SecurityContext			sContext;
		/// <summary>
		/// Also read from the cache in Initialize. It supplies the episode ID for creation, the
		/// copy prompt and the payor lookup, and it supplies the fallback date of birth.
		/// </summary>
		protected ClientContext				cContext;
		/// <summary>
		/// Holds the A0310 questions in the order they were added. Answers are read back through
		/// GetAnswer, and each question writes its own Section A field through GetXmlFieldFormat.
		/// </summary>
		protected MDS3QuestionBase			qBaseA0310;

		#region Control and Component Declarations
		/// <summary>
		/// Designer container. Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor, Destructor and Class Level Events
		/// <summary>
		/// Builds only the designer controls. The contexts, the questions and Section X exist only
		/// after one of the Initialize overloads has run.
		/// </summary>
		public pnlNewAssessmentWizard()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.pnlPage1 = new System.Windows.Forms.Panel();
			this.pnlA0310G = new System.Windows.Forms.Panel();
			this.lblSpace = new System.Windows.Forms.Label();
			this.pnlA0310F = new System.Windows.Forms.Panel();
			this.lblA0310F_99 = new Velreto.Client.Common.ctlHTMLLabel();
			this.lblA0310F_12 = new Velreto.Client.Common.ctlHTMLLabel();
			this.lblA0310F_11 = new Velreto.Client.Common.ctlHTMLLabel();
			this.lblA0310F_10 = new Velreto.Client.Common.ctlHTMLLabel();
			this.lblA0310F_01 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310F_99 = new System.Windows.Forms.RadioButton();
			this.A0310F_12 = new System.Windows.Forms.RadioButton();
			this.A0310F_11 = new System.Windows.Forms.RadioButton();
			this.A0310F_10 = new System.Windows.Forms.RadioButton();
			this.A0310F_01 = new System.Windows.Forms.RadioButton();
			this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
			this.pnlA0310C = new System.Windows.Forms.Panel();
			this.pnlA0310B = new System.Windows.Forms.Panel();
			this.lblA0310B_99 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_99 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_07 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_07 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblA0310B_06 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_06 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_05 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_05 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_04 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_04 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_03 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_03 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_02 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_02 = new System.Windows.Forms.RadioButton();
			this.lblA0310B_01 = new Velreto.Client.Common.ctlHTMLLabel();
			this.A0310B_01 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
			this.pnlA0310A = new System.Windows.Forms.Panel();
			this.lblNewWizTitle = new System.Windows.Forms.Label();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.ctlLine1 = new Velreto.Client.Common.ctlLine();
			this.lineBottom = new Velreto.Client.Common.ctlLine();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.pnlPage2 = new System.Windows.Forms.Panel();
			this.pnlNotesTitle = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ctlLine2 = new Velreto.Client.Common.ctlLine();
			this.pnlTitleColor = new System.Windows.Forms.Panel();
			this.lblQuestionID = new System.Windows.Forms.Label();
			this.lblQuestionTitle = new System.Windows.Forms.Label();
			this.ctlTitleLine = new Velreto.Client.Common.ctlLine();
			this.A2300 = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.pnlA0310H = new System.Windows.Forms.Panel();
			this.pnlPage1.SuspendLayout();
			this.pnlA0310F.SuspendLayout();
			this.pnlA0310B.SuspendLayout();
			this.pnlPage2.SuspendLayout();
			this.pnlNotesTitle.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(642, 755);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = false;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(470, 755);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlPage1
			// 
			this.pnlPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPage1.AutoScroll = true;
			this.pnlPage1.Controls.Add(this.pnlA0310H);
			this.pnlPage1.Controls.Add(this.pnlA0310G);
			this.pnlPage1.Controls.Add(this.lblSpace);
			this.pnlPage1.Controls.Add(this.pnlA0310F);
			this.pnlPage1.Controls.Add(this.pnlA0310C);
			this.pnlPage1.Controls.Add(this.pnlA0310B);
			this.pnlPage1.Controls.Add(this.pnlA0310A);
			this.pnlPage1.Location = new System.Drawing.Point(0, 49);
			this.pnlPage1.Name = "pnlPage1";
			this.pnlPage1.Size = new System.Drawing.Size(725, 530);
			this.pnlPage1.TabIndex = 3;
			// 
			// pnlA0310G
			// 
			this.pnlA0310G.AccessibleName = "A0310G";
			this.pnlA0310G.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310G.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310G.Location = new System.Drawing.Point(2, 654);
			this.pnlA0310G.Name = "pnlA0310G";
			this.pnlA0310G.Size = new System.Drawing.Size(600, 62);
			this.pnlA0310G.TabIndex = 21;
			// 
			// lblSpace
			// 
			this.lblSpace.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(73)), ((System.Byte)(109)), ((System.Byte)(161)));
			this.lblSpace.Location = new System.Drawing.Point(6, 654);
			this.lblSpace.Name = "lblSpace";
			this.lblSpace.Size = new System.Drawing.Size(36, 8);
			this.lblSpace.TabIndex = 20;
			this.lblSpace.Text = "space";
			// 
			// pnlA0310F
			// 
			this.pnlA0310F.AccessibleName = "A0310F";
			this.pnlA0310F.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310F.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310F.Controls.Add(this.lblA0310F_99);
			this.pnlA0310F.Controls.Add(this.lblA0310F_12);
			this.pnlA0310F.Controls.Add(this.lblA0310F_11);
			this.pnlA0310F.Controls.Add(this.lblA0310F_10);
			this.pnlA0310F.Controls.Add(this.lblA0310F_01);
			this.pnlA0310F.Controls.Add(this.A0310F_99);
			this.pnlA0310F.Controls.Add(this.A0310F_12);
			this.pnlA0310F.Controls.Add(this.A0310F_11);
			this.pnlA0310F.Controls.Add(this.A0310F_10);
			this.pnlA0310F.Controls.Add(this.A0310F_01);
			this.pnlA0310F.Controls.Add(this.ctlHTMLLabel2);
			this.pnlA0310F.Location = new System.Drawing.Point(3, 520);
			this.pnlA0310F.Name = "pnlA0310F";
			this.pnlA0310F.Size = new System.Drawing.Size(600, 131);
			this.pnlA0310F.TabIndex = 18;
			// 
			// lblA0310F_99
			// 
			this.lblA0310F_99.AccessibleName = "A0310F";
			this.lblA0310F_99.AutoSize = true;
			this.lblA0310F_99.LineSpacing = 0F;
			this.lblA0310F_99.Location = new System.Drawing.Point(45, 103);
			this.lblA0310F_99.Name = "lblA0310F_99";
			this.lblA0310F_99.Size = new System.Drawing.Size(160, 13);
			this.lblA0310F_99.TabIndex = 20;
			this.lblA0310F_99.Text = "99. <B>None of the above</B> ";
			this.lblA0310F_99.Click += new System.EventHandler(this.lblText_Click);
			// 
			// lblA0310F_12
			// 
			this.lblA0310F_12.AccessibleName = "A0310F";
			this.lblA0310F_12.AutoSize = true;
			this.lblA0310F_12.LineSpacing = 0F;
			this.lblA0310F_12.Location = new System.Drawing.Point(45, 84);
			this.lblA0310F_12.Name = "lblA0310F_12";
			this.lblA0310F_12.Size = new System.Drawing.Size(214, 13);
			this.lblA0310F_12.TabIndex = 11;
			this.lblA0310F_12.Text = "12. <B>Death in facility</B> tracking record";
			this.lblA0310F_12.Click += new System.EventHandler(this.lblText_Click);
			// 
			// lblA0310F_11
			// 
			this.lblA0310F_11.AccessibleName = "A0310F";
			this.lblA0310F_11.AutoSize = true;
			this.lblA0310F_11.LineSpacing = 0F;
			this.lblA0310F_11.Location = new System.Drawing.Point(45, 65);
			this.lblA0310F_11.Name = "lblA0310F_11";
			this.lblA0310F_11.Size = new System.Drawing.Size(305, 13);
			this.lblA0310F_11.TabIndex = 10;
			this.lblA0310F_11.Text = "11. <B>Discharge</B> assessment- <B>return anticipated</B>";
			this.lblA0310F_11.Click += new System.EventHandler(this.lblText_Click);
			// 
			// lblA0310F_10
			// 
			this.lblA0310F_10.AccessibleName = "A0310F";
			this.lblA0310F_10.AutoSize = true;
			this.lblA0310F_10.LineSpacing = 0F;
			this.lblA0310F_10.Location = new System.Drawing.Point(45, 46);
			this.lblA0310F_10.Name = "lblA0310F_10";
			this.lblA0310F_10.Size = new System.Drawing.Size(323, 13);
			this.lblA0310F_10.TabIndex = 9;
			this.lblA0310F_10.Text = "10. <B>Discharge</B> assessment- <B>return not anticipated</B>";
			this.lblA0310F_10.Click += new System.EventHandler(this.lblText_Click);
			// 
			// lblA0310F_01
			// 
			this.lblA0310F_01.AccessibleName = "A0310F";
			this.lblA0310F_01.AutoSize = true;
			this.lblA0310F_01.LineSpacing = 0F;
			this.lblA0310F_01.Location = new System.Drawing.Point(45, 27);
			this.lblA0310F_01.Name = "lblA0310F_01";
			this.lblA0310F_01.Size = new System.Drawing.Size(166, 13);
			this.lblA0310F_01.TabIndex = 8;
			this.lblA0310F_01.Text = "01. <B>Entry</B> tracking record";
			this.lblA0310F_01.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310F_99
			// 
			this.A0310F_99.AccessibleName = "A0310F";
			this.A0310F_99.AutoSize = true;
			this.A0310F_99.Location = new System.Drawing.Point(25, 103);
			this.A0310F_99.Name = "A0310F_99";
			this.A0310F_99.Size = new System.Drawing.Size(14, 13);
			this.A0310F_99.TabIndex = 7;
			this.A0310F_99.TabStop = true;
			this.A0310F_99.UseVisualStyleBackColor = true;
			this.A0310F_99.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// A0310F_12
			// 
			this.A0310F_12.AccessibleName = "A0310F";
			this.A0310F_12.AutoSize = true;
			this.A0310F_12.Location = new System.Drawing.Point(25, 84);
			this.A0310F_12.Name = "A0310F_12";
			this.A0310F_12.Size = new System.Drawing.Size(14, 13);
			this.A0310F_12.TabIndex = 6;
			this.A0310F_12.TabStop = true;
			this.A0310F_12.UseVisualStyleBackColor = true;
			this.A0310F_12.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// A0310F_11
			// 
			this.A0310F_11.AccessibleName = "A0310F";
			this.A0310F_11.AutoSize = true;
			this.A0310F_11.Location = new System.Drawing.Point(25, 65);
			this.A0310F_11.Name = "A0310F_11";
			this.A0310F_11.Size = new System.Drawing.Size(14, 13);
			this.A0310F_11.TabIndex = 5;
			this.A0310F_11.TabStop = true;
			this.A0310F_11.UseVisualStyleBackColor = true;
			this.A0310F_11.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// A0310F_10
			// 
			this.A0310F_10.AccessibleName = "A0310F";
			this.A0310F_10.AutoSize = true;
			this.A0310F_10.Location = new System.Drawing.Point(25, 46);
			this.A0310F_10.Name = "A0310F_10";
			this.A0310F_10.Size = new System.Drawing.Size(14, 13);
			this.A0310F_10.TabIndex = 4;
			this.A0310F_10.TabStop = true;
			this.A0310F_10.UseVisualStyleBackColor = true;
			this.A0310F_10.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// A0310F_01
			// 
			this.A0310F_01.AccessibleName = "A0310F";
			this.A0310F_01.AutoSize = true;
			this.A0310F_01.Location = new System.Drawing.Point(25, 27);
			this.A0310F_01.Name = "A0310F_01";
			this.A0310F_01.Size = new System.Drawing.Size(14, 13);
			this.A0310F_01.TabIndex = 3;
			this.A0310F_01.TabStop = true;
			this.A0310F_01.UseVisualStyleBackColor = true;
			this.A0310F_01.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// ctlHTMLLabel2
			// 
			this.ctlHTMLLabel2.AutoSize = true;
			this.ctlHTMLLabel2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.ctlHTMLLabel2.LineSpacing = 0F;
			this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 10);
			this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
			this.ctlHTMLLabel2.Size = new System.Drawing.Size(181, 14);
			this.ctlHTMLLabel2.TabIndex = 1;
			this.ctlHTMLLabel2.Text = "<B>F. Entry/discharge reporting</B>";
			// 
			// pnlA0310C
			// 
			this.pnlA0310C.AccessibleName = "A0310C";
			this.pnlA0310C.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310C.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310C.Location = new System.Drawing.Point(3, 398);
			this.pnlA0310C.Name = "pnlA0310C";
			this.pnlA0310C.Size = new System.Drawing.Size(600, 119);
			this.pnlA0310C.TabIndex = 17;
			// 
			// pnlA0310B
			// 
			this.pnlA0310B.AccessibleName = "A0310B";
			this.pnlA0310B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310B.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310B.Controls.Add(this.lblA0310B_99);
			this.pnlA0310B.Controls.Add(this.A0310B_99);
			this.pnlA0310B.Controls.Add(this.lblA0310B_07);
			this.pnlA0310B.Controls.Add(this.A0310B_07);
			this.pnlA0310B.Controls.Add(this.label3);
			this.pnlA0310B.Controls.Add(this.label2);
			this.pnlA0310B.Controls.Add(this.lblA0310B_06);
			this.pnlA0310B.Controls.Add(this.A0310B_06);
			this.pnlA0310B.Controls.Add(this.lblA0310B_05);
			this.pnlA0310B.Controls.Add(this.A0310B_05);
			this.pnlA0310B.Controls.Add(this.lblA0310B_04);
			this.pnlA0310B.Controls.Add(this.A0310B_04);
			this.pnlA0310B.Controls.Add(this.lblA0310B_03);
			this.pnlA0310B.Controls.Add(this.A0310B_03);
			this.pnlA0310B.Controls.Add(this.lblA0310B_02);
			this.pnlA0310B.Controls.Add(this.A0310B_02);
			this.pnlA0310B.Controls.Add(this.lblA0310B_01);
			this.pnlA0310B.Controls.Add(this.A0310B_01);
			this.pnlA0310B.Controls.Add(this.label1);
			this.pnlA0310B.Controls.Add(this.ctlHTMLLabel1);
			this.pnlA0310B.Location = new System.Drawing.Point(3, 163);
			this.pnlA0310B.Name = "pnlA0310B";
			this.pnlA0310B.Size = new System.Drawing.Size(600, 233);
			this.pnlA0310B.TabIndex = 16;
			// 
			// lblA0310B_99
			// 
			this.lblA0310B_99.AccessibleName = "A0310B";
			this.lblA0310B_99.AutoSize = true;
			this.lblA0310B_99.LineSpacing = 0F;
			this.lblA0310B_99.Location = new System.Drawing.Point(45, 213);
			this.lblA0310B_99.Name = "lblA0310B_99";
			this.lblA0310B_99.Size = new System.Drawing.Size(160, 13);
			this.lblA0310B_99.TabIndex = 19;
			this.lblA0310B_99.Text = "99. <B>None of the above</B> ";
			this.lblA0310B_99.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_99
			// 
			this.A0310B_99.AccessibleName = "A0310B";
			this.A0310B_99.AutoSize = true;
			this.A0310B_99.Location = new System.Drawing.Point(25, 213);
			this.A0310B_99.Name = "A0310B_99";
			this.A0310B_99.Size = new System.Drawing.Size(14, 13);
			this.A0310B_99.TabIndex = 18;
			this.A0310B_99.TabStop = true;
			this.A0310B_99.UseVisualStyleBackColor = true;
			this.A0310B_99.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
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
			this.lblA0310B_07.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_07
			// 
			this.A0310B_07.AccessibleName = "A0310B";
			this.A0310B_07.AutoSize = true;
			this.A0310B_07.Location = new System.Drawing.Point(25, 174);
			this.A0310B_07.Name = "A0310B_07";
			this.A0310B_07.Size = new System.Drawing.Size(14, 13);
			this.A0310B_07.TabIndex = 16;
			this.A0310B_07.TabStop = true;
			this.A0310B_07.UseVisualStyleBackColor = true;
			this.A0310B_07.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(22, 194);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(124, 14);
			this.label3.TabIndex = 15;
			this.label3.Text = "Not VELLABEX Assessment";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.lblA0310B_06.Size = new System.Drawing.Size(227, 13);
			this.lblA0310B_06.TabIndex = 13;
			this.lblA0310B_06.Text = "06. <B>Readmission / return</B>  assessment";
			this.lblA0310B_06.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_06
			// 
			this.A0310B_06.AccessibleName = "A0310B";
			this.A0310B_06.AutoSize = true;
			this.A0310B_06.Location = new System.Drawing.Point(25, 135);
			this.A0310B_06.Name = "A0310B_06";
			this.A0310B_06.Size = new System.Drawing.Size(14, 13);
			this.A0310B_06.TabIndex = 12;
			this.A0310B_06.TabStop = true;
			this.A0310B_06.UseVisualStyleBackColor = true;
			this.A0310B_06.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// lblA0310B_05
			// 
			this.lblA0310B_05.AccessibleName = "A0310B";
			this.lblA0310B_05.AutoSize = true;
			this.lblA0310B_05.LineSpacing = 0F;
			this.lblA0310B_05.Location = new System.Drawing.Point(45, 116);
			this.lblA0310B_05.Name = "lblA0310B_05";
			this.lblA0310B_05.Size = new System.Drawing.Size(210, 13);
			this.lblA0310B_05.TabIndex = 11;
			this.lblA0310B_05.Text = "05. <B>90-day</B> scheduled assessment";
			this.lblA0310B_05.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_05
			// 
			this.A0310B_05.AccessibleName = "A0310B";
			this.A0310B_05.AutoSize = true;
			this.A0310B_05.Location = new System.Drawing.Point(25, 116);
			this.A0310B_05.Name = "A0310B_05";
			this.A0310B_05.Size = new System.Drawing.Size(14, 13);
			this.A0310B_05.TabIndex = 10;
			this.A0310B_05.TabStop = true;
			this.A0310B_05.UseVisualStyleBackColor = true;
			this.A0310B_05.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// lblA0310B_04
			// 
			this.lblA0310B_04.AccessibleName = "A0310B";
			this.lblA0310B_04.AutoSize = true;
			this.lblA0310B_04.LineSpacing = 0F;
			this.lblA0310B_04.Location = new System.Drawing.Point(45, 97);
			this.lblA0310B_04.Name = "lblA0310B_04";
			this.lblA0310B_04.Size = new System.Drawing.Size(210, 13);
			this.lblA0310B_04.TabIndex = 9;
			this.lblA0310B_04.Text = "04. <B>60-day</B> scheduled assessment";
			this.lblA0310B_04.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_04
			// 
			this.A0310B_04.AccessibleName = "A0310B";
			this.A0310B_04.AutoSize = true;
			this.A0310B_04.Location = new System.Drawing.Point(25, 97);
			this.A0310B_04.Name = "A0310B_04";
			this.A0310B_04.Size = new System.Drawing.Size(14, 13);
			this.A0310B_04.TabIndex = 8;
			this.A0310B_04.TabStop = true;
			this.A0310B_04.UseVisualStyleBackColor = true;
			this.A0310B_04.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// lblA0310B_03
			// 
			this.lblA0310B_03.AccessibleName = "A0310B";
			this.lblA0310B_03.AutoSize = true;
			this.lblA0310B_03.LineSpacing = 0F;
			this.lblA0310B_03.Location = new System.Drawing.Point(45, 78);
			this.lblA0310B_03.Name = "lblA0310B_03";
			this.lblA0310B_03.Size = new System.Drawing.Size(210, 13);
			this.lblA0310B_03.TabIndex = 7;
			this.lblA0310B_03.Text = "03. <B>30-day</B> scheduled assessment";
			this.lblA0310B_03.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_03
			// 
			this.A0310B_03.AccessibleName = "A0310B";
			this.A0310B_03.AutoSize = true;
			this.A0310B_03.Location = new System.Drawing.Point(25, 78);
			this.A0310B_03.Name = "A0310B_03";
			this.A0310B_03.Size = new System.Drawing.Size(14, 13);
			this.A0310B_03.TabIndex = 6;
			this.A0310B_03.TabStop = true;
			this.A0310B_03.UseVisualStyleBackColor = true;
			this.A0310B_03.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// lblA0310B_02
			// 
			this.lblA0310B_02.AccessibleName = "A0310B";
			this.lblA0310B_02.AutoSize = true;
			this.lblA0310B_02.LineSpacing = 0F;
			this.lblA0310B_02.Location = new System.Drawing.Point(45, 59);
			this.lblA0310B_02.Name = "lblA0310B_02";
			this.lblA0310B_02.Size = new System.Drawing.Size(210, 13);
			this.lblA0310B_02.TabIndex = 5;
			this.lblA0310B_02.Text = "02. <B>14-day</B> scheduled assessment";
			this.lblA0310B_02.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_02
			// 
			this.A0310B_02.AccessibleName = "A0310B";
			this.A0310B_02.AutoSize = true;
			this.A0310B_02.Location = new System.Drawing.Point(25, 59);
			this.A0310B_02.Name = "A0310B_02";
			this.A0310B_02.Size = new System.Drawing.Size(14, 13);
			this.A0310B_02.TabIndex = 4;
			this.A0310B_02.TabStop = true;
			this.A0310B_02.UseVisualStyleBackColor = true;
			this.A0310B_02.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// lblA0310B_01
			// 
			this.lblA0310B_01.AccessibleName = "A0310B";
			this.lblA0310B_01.AutoSize = true;
			this.lblA0310B_01.LineSpacing = 0F;
			this.lblA0310B_01.Location = new System.Drawing.Point(45, 40);
			this.lblA0310B_01.Name = "lblA0310B_01";
			this.lblA0310B_01.Size = new System.Drawing.Size(204, 13);
			this.lblA0310B_01.TabIndex = 3;
			this.lblA0310B_01.Text = "01. <B>5-day</B> scheduled assessment";
			this.lblA0310B_01.Click += new System.EventHandler(this.lblText_Click);
			// 
			// A0310B_01
			// 
			this.A0310B_01.AccessibleName = "A0310B";
			this.A0310B_01.AutoSize = true;
			this.A0310B_01.Location = new System.Drawing.Point(25, 40);
			this.A0310B_01.Name = "A0310B_01";
			this.A0310B_01.Size = new System.Drawing.Size(14, 13);
			this.A0310B_01.TabIndex = 2;
			this.A0310B_01.TabStop = true;
			this.A0310B_01.UseVisualStyleBackColor = true;
			this.A0310B_01.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// pnlA0310A
			// 
			this.pnlA0310A.AccessibleName = "A0310A";
			this.pnlA0310A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310A.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310A.Location = new System.Drawing.Point(3, 5);
			this.pnlA0310A.Name = "pnlA0310A";
			this.pnlA0310A.Size = new System.Drawing.Size(600, 156);
			this.pnlA0310A.TabIndex = 15;
			// 
			// lblNewWizTitle
			// 
			this.lblNewWizTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNewWizTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(73)), ((System.Byte)(109)), ((System.Byte)(161)));
			this.lblNewWizTitle.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNewWizTitle.ForeColor = System.Drawing.Color.White;
			this.lblNewWizTitle.Location = new System.Drawing.Point(0, 0);
			this.lblNewWizTitle.Name = "lblNewWizTitle";
			this.lblNewWizTitle.Padding = new System.Windows.Forms.Padding(5, 4, 5, 6);
			this.lblNewWizTitle.Size = new System.Drawing.Size(725, 30);
			this.lblNewWizTitle.TabIndex = 4;
			this.lblNewWizTitle.Text = "New Assessment Wizard";
			// 
			// lblInstructions
			// 
			this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstructions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(73)), ((System.Byte)(109)), ((System.Byte)(161)));
			this.lblInstructions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInstructions.ForeColor = System.Drawing.Color.White;
			this.lblInstructions.Location = new System.Drawing.Point(0, 28);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Padding = new System.Windows.Forms.Padding(5, 0, 0, 3);
			this.lblInstructions.Size = new System.Drawing.Size(725, 18);
			this.lblInstructions.TabIndex = 5;
			this.lblInstructions.Text = "Please answer the following questions to indicate the type of assessment you are" +
    " creating.";
			// 
			// ctlLine1
			// 
			this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctlLine1.LineColor = System.Drawing.Color.Lavender;
			this.ctlLine1.LineWidth = 1;
			this.ctlLine1.Location = new System.Drawing.Point(7, 24);
			this.ctlLine1.Name = "ctlLine1";
			this.ctlLine1.Size = new System.Drawing.Size(712, 1);
			this.ctlLine1.TabIndex = 6;
			this.ctlLine1.TabStop = false;
			this.ctlLine1.Text = "ctlLine1";
			// 
			// lineBottom
			// 
			this.lineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lineBottom.LineColor = System.Drawing.Color.Gainsboro;
			this.lineBottom.Location = new System.Drawing.Point(0, 750);
			this.lineBottom.Name = "lineBottom";
			this.lineBottom.Size = new System.Drawing.Size(725, 2);
			this.lineBottom.TabIndex = 7;
			this.lineBottom.TabStop = false;
			this.lineBottom.Text = "ctlLine2";
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(556, 755);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 8;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFinish.Icon = "check_green_24";
			this.btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFinish.Location = new System.Drawing.Point(642, 755);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.btnFinish.ReadOnlyDisabled = false;
			this.btnFinish.Size = new System.Drawing.Size(80, 32);
			this.btnFinish.TabIndex = 9;
			this.btnFinish.Text = "Finish";
			this.btnFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Visible = false;
			this.btnFinish.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// pnlPage2
			// 
			this.pnlPage2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPage2.AutoScroll = true;
			this.pnlPage2.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPage2.Controls.Add(this.pnlNotesTitle);
			this.pnlPage2.Controls.Add(this.ctlLine2);
			this.pnlPage2.Controls.Add(this.pnlTitleColor);
			this.pnlPage2.Controls.Add(this.ctlTitleLine);
			this.pnlPage2.Controls.Add(this.A2300);
			this.pnlPage2.Controls.Add(this.txtNotes);
			this.pnlPage2.Location = new System.Drawing.Point(0, 574);
			this.pnlPage2.Name = "pnlPage2";
			this.pnlPage2.Size = new System.Drawing.Size(725, 175);
			this.pnlPage2.TabIndex = 10;
			// 
			// pnlNotesTitle
			// 
			this.pnlNotesTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlNotesTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.pnlNotesTitle.Controls.Add(this.label6);
			this.pnlNotesTitle.Controls.Add(this.label8);
			this.pnlNotesTitle.Location = new System.Drawing.Point(0, 73);
			this.pnlNotesTitle.Name = "pnlNotesTitle";
			this.pnlNotesTitle.Size = new System.Drawing.Size(725, 23);
			this.pnlNotesTitle.TabIndex = 29;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 5);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 15);
			this.label6.TabIndex = 1;
			this.label6.Text = "Notes";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(52, 5);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(0, 15);
			this.label8.TabIndex = 2;
			// 
			// ctlLine2
			// 
			this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
			this.ctlLine2.LineWidth = 1;
			this.ctlLine2.Location = new System.Drawing.Point(3, 96);
			this.ctlLine2.Name = "ctlLine2";
			this.ctlLine2.Size = new System.Drawing.Size(719, 1);
			this.ctlLine2.TabIndex = 28;
			this.ctlLine2.TabStop = false;
			this.ctlLine2.Text = "ctlLine1";
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTitleColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.pnlTitleColor.Controls.Add(this.lblQuestionID);
			this.pnlTitleColor.Controls.Add(this.lblQuestionTitle);
			this.pnlTitleColor.Location = new System.Drawing.Point(0, 3);
			this.pnlTitleColor.Name = "pnlTitleColor";
			this.pnlTitleColor.Size = new System.Drawing.Size(725, 23);
			this.pnlTitleColor.TabIndex = 27;
			// 
			// lblQuestionID
			// 
			this.lblQuestionID.AutoSize = true;
			this.lblQuestionID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblQuestionID.Location = new System.Drawing.Point(3, 5);
			this.lblQuestionID.Name = "lblQuestionID";
			this.lblQuestionID.Size = new System.Drawing.Size(46, 15);
			this.lblQuestionID.TabIndex = 1;
			this.lblQuestionID.Text = "A2300.";
			// 
			// lblQuestionTitle
			// 
			this.lblQuestionTitle.AutoSize = true;
			this.lblQuestionTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblQuestionTitle.Location = new System.Drawing.Point(52, 5);
			this.lblQuestionTitle.Name = "lblQuestionTitle";
			this.lblQuestionTitle.Size = new System.Drawing.Size(170, 15);
			this.lblQuestionTitle.TabIndex = 2;
			this.lblQuestionTitle.Text = "Assessment Reference Date";
			// 
			// ctlTitleLine
			// 
			this.ctlTitleLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctlTitleLine.LineColor = System.Drawing.Color.Gainsboro;
			this.ctlTitleLine.LineWidth = 1;
			this.ctlTitleLine.Location = new System.Drawing.Point(3, 26);
			this.ctlTitleLine.Name = "ctlTitleLine";
			this.ctlTitleLine.Size = new System.Drawing.Size(719, 1);
			this.ctlTitleLine.TabIndex = 26;
			this.ctlTitleLine.TabStop = false;
			this.ctlTitleLine.Text = "ctlLine1";
			// 
			// A2300
			// 
			this.A2300.Location = new System.Drawing.Point(28, 32);
			this.A2300.LowCalendar = 0;
			this.A2300.MonthOnly = false;
			this.A2300.Name = "A2300";
			this.A2300.Size = new System.Drawing.Size(108, 24);
			this.A2300.TabIndex = 25;
			// 
			// txtNotes
			// 
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(28, 103);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(670, 61);
			this.txtNotes.TabIndex = 22;
			// 
			// pnlA0310H
			// 
			this.pnlA0310H.AccessibleName = "A0310H";
			this.pnlA0310H.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlA0310H.BackColor = System.Drawing.SystemColors.Window;
			this.pnlA0310H.Location = new System.Drawing.Point(2, 720);
			this.pnlA0310H.Name = "pnlA0310H";
			this.pnlA0310H.Size = new System.Drawing.Size(600, 62);
			this.pnlA0310H.TabIndex = 22;
			// 
			// pnlNewAssessmentWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlPage2);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lineBottom);
			this.Controls.Add(this.ctlLine1);
			this.Controls.Add(this.lblInstructions);
			this.Controls.Add(this.lblNewWizTitle);
			this.Controls.Add(this.pnlPage1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Name = "pnlNewAssessmentWizard";
			this.Size = new System.Drawing.Size(725, 795);
			this.pnlPage1.ResumeLayout(false);
			this.pnlA0310F.ResumeLayout(false);
			this.pnlA0310F.PerformLayout();
			this.pnlA0310B.ResumeLayout(false);
			this.pnlA0310B.PerformLayout();
			this.pnlPage2.ResumeLayout(false);
			this.pnlPage2.PerformLayout();
			this.pnlNotesTitle.ResumeLayout(false);
			this.pnlNotesTitle.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
        }
		#endregion
		#endregion
		
		/// <summary>
		/// Raised after an assessment is created and also by Cancel. A validation stop, or a
		/// creation that returns no assessment ID, does not raise it.
		/// </summary>
		public event System.EventHandler OnWizardComplete;
		/// <summary>
		/// Entry point for a new assessment that also keeps the caller's DataView.
		/// </summary>
		public void Initialize(DataView pAssessmentData)
		{
			// The DataView is stored before the main overload runs, so it is already set during
			// that setup.
			mdvAssessmentData = pAssessmentData;
			// The DataView entry point always sets the wizard up as a new assessment, with no
			// source record and no correction type.
			this.Initialize(int.MinValue, false, "");
		}

		/// <summary>
		/// pCorrectionOfID is int.MinValue for a new assessment. pIsModification chooses X0100 type
		/// 2 over 3 in a correction wizard. CorrectionRecordType is the ISC that a modification
		/// must reproduce. The wait cursor is reset to the default at the end.
		/// </summary>
		public void Initialize(int pCorrectionOfID, bool pIsModification, string CorrectionRecordType)
		{
			Cursor.Current = Cursors.WaitCursor;

			// The parameter has the same name as the field, so the qualifier is needed to store
			// it.
			this.CorrectionRecordType = CorrectionRecordType;

			mintCorrectionOfID = pCorrectionOfID;
			// Both contexts are taken from the cache by key and cast directly. Everything below
			// depends on them being present.
			sContext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
			cContext = (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");
			// A fresh question base is created on every call, so the answers are held by this new
			// object from here on.
			qBaseA0310 = new Velreto.Client.MDS3.MDS3QuestionBase();

			// Build Question 10
			//
			pnlPage1.BackColor = qBaseA0310.VELRETO_BLUE;
			// A0310A uses two-digit codes plus 99. In a correction, its button is found by name as
			// A0310A_ followed by the code.
			MDS3Question qA0310A = new MDS3Question("A0310A", "<B>A. Federal OBRA Reason for Assessment");
			qA0310A.AnswerHeading = qA0310A.QuestionTitle;
			qA0310A.IncludeDashAnswer = false;
			qA0310A.AvailableAnswers.Add(new MDS3Answer("01", "<B>Admission</B> assessment (required by day 14)"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("02", "<B>Quarterly</B> review assessment"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("03", "<B>Annual</B> assessment"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("04", "<B>Significant change in status</B> assessment"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("05", "<B>Significant correction</B> to <B>prior comprehensive</B> assessment"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("06", "<B>Significant correction</B> to <B>prior quarterly</B> assessment"));
			qA0310A.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));
			// The order of addition matters. The page-1 completeness loop and the Section A writer
			// both walk Questions in this order: A, B, C, F, G, H.
			qBaseA0310.Questions.Add(qA0310A);

			// Build Question 11
			//
			MDS3Question qA0310B = new MDS3Question("A0310B", "<B>B. VELLABEX Assessment");
			// A0310B gets no AnswerHeading and no BuildQuestionInterface call. Its controls are
			// the designer's buttons in pnlA0310B.
			qA0310B.IncludeDashAnswer = false;
			qA0310B.AvailableAnswers.Add(new MDS3Answer("01", "<B>5-day</B> scheduled assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("02", "<B>14-day</B> scheduled assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("03", "<B>30-day</B> scheduled assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("04", "<B>60-day</B> scheduled assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("05", "<B>90-day</B> scheduled assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("06", "<B>Readmission/return</B> assessment"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("07", "<B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical change, or significant correction assessment)"));
			qA0310B.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));
			qBaseA0310.Questions.Add(qA0310B);
			// B and F use the designer's radio buttons, so their answer codes are attached as Tags
			// here. A, C, G and H are built by BuildQuestionInterface instead.
			A0310B_01.Tag = "01";
			A0310B_02.Tag = "02";
			A0310B_03.Tag = "03";
			A0310B_04.Tag = "04";
			A0310B_05.Tag = "05";
			A0310B_06.Tag = "06";
			A0310B_07.Tag = "07";
			A0310B_99.Tag = "99";

			// Build Question 12
			//
			MDS3Question qA0310C = new MDS3Question("A0310C", "<B>C. VELLABEX Other Medicare Required Assessment - OMRA");
			qA0310C.AnswerHeading = qA0310C.QuestionTitle;
			qA0310C.IncludeDashAnswer = false;
			// A0310C uses one-digit codes, unlike A, B and F. A correction therefore looks for
			// buttons such as A0310C_2.
			qA0310C.AvailableAnswers.Add(new MDS3Answer("0", "<B>No</B>"));
			qA0310C.AvailableAnswers.Add(new MDS3Answer("1", "<B>Start of therapy</B> assessment"));
			qA0310C.AvailableAnswers.Add(new MDS3Answer("2", "<B>End of therapy</B> assessment"));
			qA0310C.AvailableAnswers.Add(new MDS3Answer("3", "<B>Both Start and End of therapy</B> assessment"));
			qA0310C.AvailableAnswers.Add(new MDS3Answer("4", "<B>Change of therapy</B> assessment"));
			qBaseA0310.Questions.Add(qA0310C);

			// Build Question F
			//
			MDS3Question qA0310F = new MDS3Question("A0310F", "<B>F. Entry/discharge reporting");
			qA0310F.AnswerHeading = qA0310F.QuestionTitle;
			qA0310F.IncludeDashAnswer = false;
			// The designer's F buttons use the same codes. Codes 10 and 11 are the ones that
			// enable question G.
			qA0310F.AvailableAnswers.Add(new MDS3Answer("01", "<B>Entry</B> tracking record"));
			qA0310F.AvailableAnswers.Add(new MDS3Answer("10", "<B>Discharge</B> assessment- <B>return not anticipated</B>"));
			qA0310F.AvailableAnswers.Add(new MDS3Answer("11", "<B>Discharge</B> assessment- <B>return anticipated</B>"));
			qA0310F.AvailableAnswers.Add(new MDS3Answer("12", "<B>Death in facility</B> tracking record"));
			qA0310F.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));
			qBaseA0310.Questions.Add(qA0310F);
			// Each Tag matches the suffix of the button's name, so a stored answer such as "10"
			// maps to the button A0310F_10.
			A0310F_01.Tag = "01";
			A0310F_10.Tag = "10";
			A0310F_11.Tag = "11";
			A0310F_12.Tag = "12";
			A0310F_99.Tag = "99";

			// Build Question G
			//
			MDS3Question qA0310G = new MDS3Question("A0310G", "<B>G. Type of discharge");
			qA0310G.AnswerHeading = qA0310G.QuestionTitle;
			qA0310G.IncludeDashAnswer = false;
			// A correction preselects G only when the stored value is exactly one of these two
			// codes.
			qA0310G.AvailableAnswers.Add(new MDS3Answer("1", "<B>Planned</B>"));
			qA0310G.AvailableAnswers.Add(new MDS3Answer("2", "<B>Unplanned</B>"));
			qBaseA0310.Questions.Add(qA0310G);

            // Build Question H
            //
            MDS3Question qA0310H = new MDS3Question("A0310H", "<B>H. Is this a SNF VELLABEX Part A Discharge (End of Stay) Assessment?</B>");
            qA0310H.AnswerHeading = qA0310H.QuestionTitle;
            // H is a yes/no question. The correction branch writes X0600H only for the codes 0 and
            // 1.
            qA0310H.IsYesNo = true;
            qA0310H.IncludeDashAnswer = false;
            qBaseA0310.Questions.Add(qA0310H);

			// Display Questions
			//
			qBaseA0310.BuildQuestionInterface(pnlA0310A, qA0310A, 0);
			qBaseA0310.BuildQuestionInterface(pnlA0310C, qA0310C, 0);
			qBaseA0310.BuildQuestionInterface(pnlA0310G, qA0310G, 0);
            qBaseA0310.BuildQuestionInterface(pnlA0310H, qA0310H, 0);
			// G stays disabled until a discharge code is chosen in F.
			pnlA0310G.Enabled = false;
            // Unlike G, H is usable from the start. Whether it is required depends on the ARD,
            // which is checked on page 2.
            pnlA0310H.Enabled = true;

			// Build Section X stuff
			//
			msbSectionX = new StringBuilder();

			// X0100: Assessment Type
			if(this is pnlCorrectionWizard)
			{
				// The X0100 type is 1 for new, 2 for modification and 3 for inactivation. It is
				// sent to the server on create and checked against the ISC at the modification
				// test.
				if(pIsModification)
				{
					// A modification must keep the ISC of the record being corrected.
					// btnNext_Click enforces this only for type 2.
					mintX0100_CorrectionType = 2;
					lblNewWizTitle.Text = "Correction: Modification of Submitted Assessment";
				}
				else
				{
					// An inactivation, type 3, skips the ISC comparison at creation.
					mintX0100_CorrectionType = 3;
					lblNewWizTitle.Text = "Correction: Inactivation of Submitted Assessment";
				}
				// The same instruction text is shown for both correction types.
				lblInstructions.Text = "The answers below are based on the form you are correcting. You may change them if necessary.";

				// X0100 and the copied fields are written only when a source assessment ID was
				// given.
				if(mintCorrectionOfID != int.MinValue)
				{
					// Build (and need to include) Section X
					//
					if(pIsModification)
					{
						// The literal written here matches the value just stored in
						// mintX0100_CorrectionType.
						msbSectionX.AppendLine("<Field Name=\"X0100\" Value=\"2\" ModifyUser=\"" + sContext.UserName + "\" />");
					}
					else
					{
						msbSectionX.AppendLine("<Field Name=\"X0100\" Value=\"3\" ModifyUser=\"" + sContext.UserName + "\" />");
					}

					// X0150: Record Date (Collection date of the assessment that is being corrected)
					// X0200: Record Time Definition (IRF/SNF only)
					// X0300: Type of Provider
					// X0400: Entry/Discharge date 
					// X0500: PHI Split Record
					// X0600A, B, C, D, F, G,H
					Velreto.Server.MDS mds = new Velreto.Server.MDS();
					// This reads the corrected record's Section A, not the new assessment's.
					DataSet ds = mds.MDS3_AssessmentSection_Select(
						pCorrectionOfID,
						(int)MDS3QuestionBase.SectionTypes.Section_A, 
						sContext.GenerateKey());
					// The dataset is processed before any AnswerDocument value is read, so the
					// copied values are those the processing leaves.
					Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility");
					// When the source has no Section A document, none of the copied X fields or
					// answer pre-selections are produced.
					if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["AnswerDocument"] != DBNull.Value)
					{
						XmlDocument d = new XmlDocument();
						// A malformed AnswerDocument makes LoadXml throw, and Initialize stops
						// there.
						d.LoadXml(ds.Tables[0].Rows[0]["AnswerDocument"].ToString());	

						XmlNode eRootNode = d.DocumentElement;

						// These three locals are reused for every field read below, and each call
						// to GetNodeValue resets its outputs.
						string ansValue = "";
						string textValue = "";
						string dateValue = "";

						// Section X copies identifying fields from the corrected record's Section
						// A: X0150 from A0200, X0200A/C from A0500A/C, X0300 from A0800, X0400
						// from A0900 and X0500 from A0600A.
						msbSectionX.AppendLine("<Field Name=\"X0150\" Value=\"" + HtmlEncoding.HtmlEncode(GetNodeValue(eRootNode, "A0200")) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						msbSectionX.AppendLine("<Field Name=\"X0200A\" Value=\"" + HtmlEncoding.HtmlEncode(GetNodeValue(eRootNode, "A0500A")) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						msbSectionX.AppendLine("<Field Name=\"X0200C\" Value=\"" + HtmlEncoding.HtmlEncode(GetNodeValue(eRootNode, "A0500C")) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						// A0800 is a coded answer, so its text comes from the nested child when
						// the field has no TextValue of its own.
						ansValue = GetNodeValue(eRootNode, "A0800", out textValue);
						// X0300 is written in the nested form: an outer field carrying the code,
						// and one child named by that code that carries TextValue. For example, a
						// stored A0800 value of "2" produces X0300 Value="2" with a child Name="2"
						// Value="2". GetNodeValue reads this shape back through FirstChild.
						msbSectionX.AppendLine("<Field Name=\"X0300\" Value=\"" + HtmlEncoding.HtmlEncode(ansValue) + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + HtmlEncoding.HtmlEncode(ansValue) + "\" TextValue=\"" + HtmlEncoding.HtmlEncode(textValue) + "\" Value=\"" + HtmlEncoding.HtmlEncode(ansValue) + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
						// A0900 is a date field, so its DateValue is copied as well as its Value
						// and TextValue.
						ansValue = GetNodeValue(eRootNode, "A0900", out textValue, out dateValue);
						msbSectionX.AppendLine("<Field Name=\"X0400\" Value=\"" + HtmlEncoding.HtmlEncode(ansValue) + "\" TextValue=\"" + HtmlEncoding.HtmlEncode(textValue) + "\" DateValue=\"" + HtmlEncoding.HtmlEncode(dateValue) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						msbSectionX.AppendLine("<Field Name=\"X0500\" Value=\"" + HtmlEncoding.HtmlEncode(GetNodeValue(eRootNode, "A0600A")) + "\" ModifyUser=\"" + sContext.UserName + "\" />");

						// X06A
						//
						ansValue = GetNodeValue(eRootNode, "A0310A", out textValue);
						// The question's answer is set and then its button is checked. If the
						// stored code has no matching button, for example an empty value, Find
						// returns an empty array, the indexing throws, and Initialize ends there.
						qA0310A.Answer = ansValue;
						((RadioButton)pnlA0310A.Controls.Find("A0310A_" + ansValue, true)[0]).Checked = true;
						msbSectionX.AppendLine("<Field Name=\"X0600A\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

						// X0600B
						//
						ansValue = GetNodeValue(eRootNode, "A0310B", out textValue);
						// Checking a designer B button also raises ChangeAnswer, which passes the
						// change to the question base.
						qA0310B.Answer = ansValue;
						((RadioButton)pnlA0310B.Controls.Find("A0310B_" + ansValue, true)[0]).Checked = true;
						msbSectionX.AppendLine("<Field Name=\"X0600B\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

						// X0600C
						//
						ansValue = GetNodeValue(eRootNode, "A0310C", out textValue);
						// The generated C buttons are found by searching pnlA0310C recursively,
						// since BuildQuestionInterface may nest them.
						qA0310C.Answer = ansValue;
						((RadioButton)pnlA0310C.Controls.Find("A0310C_" + ansValue, true)[0]).Checked = true;
						msbSectionX.AppendLine("<Field Name=\"X0600C\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

						// X0600D
						//
						ansValue = GetNodeValue(eRootNode, "A0310D", out textValue);
						// A0310D has no question or control in this wizard. Its stored value is
						// only carried into X0600D.
						msbSectionX.AppendLine("<Field Name=\"X0600D\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

						// X06F
						//
						ansValue = GetNodeValue(eRootNode, "A0310F", out textValue);
						// Checking an F button raises ChangeAnswer, which also sets whether G is
						// enabled.
						qA0310F.Answer = ansValue;
						((RadioButton)pnlA0310F.Controls.Find("A0310F_" + ansValue, true)[0]).Checked = true;
						// G is preselected only for a discharge. For example, F of 11 with a
						// stored G of "2" checks A0310G_2, while F of 01 leaves G disabled and
						// blank.
						if(ansValue == "10" || ansValue == "11")
						{
							pnlA0310G.Enabled = true;

							// X06G
							//
							string nodeVal = GetNodeValue(eRootNode, "A0310G");
							if(nodeVal == "1" || nodeVal == "2")
							{
								qA0310G.Answer = ansValue;
								((RadioButton)pnlA0310G.Controls.Find("A0310G_" + nodeVal, true)[0]).Checked = true;
							}
						}
						// X0600F is written for any F value, including an empty one.
						msbSectionX.AppendLine("<Field Name=\"X0600F\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
						msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

                        // X06H
                        // 
                        try
                        {
                            // An older record may have no A0310H. GetNodeValue then returns an
                            // empty string, Find("A0310H_") finds nothing, the indexing throws,
                            // and the catch skips X0600H entirely.
                            ansValue = GetNodeValue(eRootNode, "A0310H", out textValue);
                            qA0310H.Answer = ansValue;
                            ((RadioButton)pnlA0310H.Controls.Find("A0310H_" + ansValue, true)[0]).Checked = true;
                            // X0600H is written only for the yes/no codes 0 and 1.
                            if (ansValue == "0" || ansValue == "1")
                            {
                                msbSectionX.AppendLine("<Field Name=\"X0600H\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\">");
                                msbSectionX.AppendLine("<Field Name=\"" + ansValue + "\" TextValue=\"" + textValue + "\" Value=\"" + ansValue + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
                            }
                        }
                        catch
                        {
                        }
						//x07A
						//
						string nodeXa = string.Empty;
						// The X0700 values are collected here, and all three fields are always
						// written below, even when a value is empty.
						string nodeXb = string.Empty;
						string nodeX7 = string.Empty;
						string textXa = string.Empty;
						string textXb = string.Empty;
						string dateXa = string.Empty;
						string dateXb = string.Empty;

						// At most one of X0700A, X0700B and X0700C gets a value. The other two are
						// written with empty Value and TextValue.
						switch(GetNodeValue(eRootNode, "A0310F"))
						{
							case "99":
								// F of 99 copies the ARD (A2300) into X0700A.
								nodeXa = GetNodeValue(eRootNode, "A2300", out textXa);
								break;
							case "10":
							case "11":
							case "12":
								// The discharge and death codes copy A2000 into X0700B.
								nodeXb = GetNodeValue(eRootNode, "A2000", out textXb);
								break;
							case "01":
								// For an entry record (01), the TextValue of A1600 lands in dateXb
								// and is written as the TextValue of X0700C. Any F value not
								// listed here leaves all three fields blank.
								nodeX7 = GetNodeValue(eRootNode, "A1600", out dateXb);
								break;
						}
						msbSectionX.AppendLine("<Field Name=\"X0700A\" Value=\"" + HtmlEncoding.HtmlEncode(nodeXa) + "\" TextValue=\"" + HtmlEncoding.HtmlEncode(textXa) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						msbSectionX.AppendLine("<Field Name=\"X0700B\" Value=\"" + HtmlEncoding.HtmlEncode(nodeXb) + "\" TextValue=\"" + HtmlEncoding.HtmlEncode(textXb) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						msbSectionX.AppendLine("<Field Name=\"X0700C\" Value=\"" + HtmlEncoding.HtmlEncode(nodeX7) + "\" TextValue=\"" + HtmlEncoding.HtmlEncode(dateXb) + "\" ModifyUser=\"" + sContext.UserName + "\" />");

						// X0800
						//
						int intNewCorrectionSequence = mds.MDS3_GetLastCorrectionSequenceNumber(pCorrectionOfID, int.MinValue, sContext.GenerateKey()) + 1;
						msbSectionX.AppendLine("<Field Name=\"X0800\" Value=\"" + intNewCorrectionSequence + "\" ModifyUser=\"" + sContext.UserName + "\" />");
					}
				}
			}
			else
			{
				// A new assessment gets X0100 = 1 and empty placeholders for every other X field.
				msbSectionX.AppendLine("<Field Name=\"X0100\" Value=\"1\" ModifyUser=\"" + sContext.UserName + "\" />");
				// Placeholders keep the Section X document the same shape as a correction's. They
				// are written empty rather than left out.
				msbSectionX.AppendLine("<Field Name=\"X0150\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				msbSectionX.AppendLine("<Field Name=\"X0200A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				msbSectionX.AppendLine("<Field Name=\"X0200C\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				// The empty nested child keeps the coded-answer shape, so a later read through
				// FirstChild returns an empty TextValue rather than finding no child.
				msbSectionX.AppendLine("<Field Name=\"X0300\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
				msbSectionX.AppendLine("<Field Name=\"X0400\" Value=\"\" TextValue=\"\" DateValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				msbSectionX.AppendLine("<Field Name=\"X0500\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

				// X0600(x)
				msbSectionX.AppendLine("<Field Name=\"X0600A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
				msbSectionX.AppendLine("<Field Name=\"X0600B\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
				msbSectionX.AppendLine("<Field Name=\"X0600C\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
				msbSectionX.AppendLine("<Field Name=\"X0600D\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
				msbSectionX.AppendLine("<Field Name=\"X0600F\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\"><Field Name=\"\" TextValue=\"\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");

				// X0700
				msbSectionX.AppendLine("<Field Name=\"X0700A\" Value=\"\" TextValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				msbSectionX.AppendLine("<Field Name=\"X0700B\" Value=\"\" TextValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
				msbSectionX.AppendLine("<Field Name=\"X0700C\" Value=\"\" TextValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

				// X0800
				//
				msbSectionX.AppendLine("<Field Name=\"X0800\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			}

			// X09xx
			//
			msbSectionX.AppendLine("<Field Name=\"X0900A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			// The X0900, X1050 and X1100 placeholders are written on every path, whether new or
			// correction.
			msbSectionX.AppendLine("<Field Name=\"X0900B\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X0900C\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X0900D\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X0900E\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X0900Z\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X0900Z2\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

			// X1050
			msbSectionX.AppendLine("<Field Name=\"X1050A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1050Z\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1050Z2\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

			// X1100
			msbSectionX.AppendLine("<Field Name=\"X1100A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1100B\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1100C\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1100D\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
			msbSectionX.AppendLine("<Field Name=\"X1100E\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

			// PageFlip adds its argument to the current index, so 0 keeps the index. On a fresh
			// control that index is 0, so this shows the answer page and sets the buttons.
			PageFlip(0);
			Cursor.Current = Cursors.Default;
		}

		private string GetNodeValue(XmlNode pNode, string pQuestionID)
		{
			// These two outputs are discarded, so only the Value comes back.
			string pTextValue;
			string pDateValue;
			return GetNodeValue(pNode, pQuestionID, out pTextValue, out pDateValue);
		}
		private string GetNodeValue(XmlNode pNode, string pQuestionID, out string pTextValue) 
		{
			// The date output is discarded. Callers that need the nested TextValue of a coded
			// answer use this overload.
			string pDateValue;
			return GetNodeValue(pNode, pQuestionID, out pTextValue, out pDateValue); 
		}
		/// <summary>
		/// Every output starts empty, so callers always get non-null strings. The XPath is built
		/// from pQuestionID, which is a fixed field name at every call in this class.
		/// </summary>
		private string GetNodeValue(XmlNode pNode, string pQuestionID, out string pTextValue, out string pDateValue) 
		{
			pTextValue = string.Empty;
			pDateValue = string.Empty;
			// A field is matched by its Name attribute directly under pNode. When no field
			// matches, all three outputs are empty.
			XmlNode eNode = pNode.SelectSingleNode("Field[@Name='" + pQuestionID + "']");
			// For example, for <Field Name="A0800" Value="2"><Field Name="2" TextValue="x"
			// Value="2"/></Field> the result is Value "2", text "x" and an empty date.
			if(eNode != null)
			{
				// TextValue is read from the field itself, or else from its first child. The child
				// form is the nested coded-answer form written by this class, for example X0300.
				if(eNode.Attributes["TextValue"] != null)
				{
					pTextValue = eNode.Attributes["TextValue"].Value;
				}
				else if(eNode.ChildNodes.Count > 0 && eNode.FirstChild.Attributes["TextValue"] != null)
				{
					pTextValue = eNode.FirstChild.Attributes["TextValue"].Value;
				}
				if(eNode.Attributes["DateValue"] != null)
				{
					pDateValue = eNode.Attributes["DateValue"].Value;
				}
				// A field that matches must carry a Value attribute.
				return eNode.Attributes["Value"].Value;
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns true in every case, so this control never reports a state that blocks edit mode.
		/// </summary>
		public bool CheckEditMode()
		{
			return true;
		}

		/// <summary>
		/// This handler serves both Next and Finish. It chooses the page by pnlPage1.Visible rather
		/// than by midxCurrentPage.
		/// </summary>
		protected void btnNext_Click(object sender, System.EventArgs e)
		{
			// This stays false on the answer page and on every validation stop, so only a
			// server-confirmed assessment ID raises OnWizardComplete at the end.
			bool assessmentCreated = false;
			if(pnlPage1.Visible)
			{
				Cursor.Current = Cursors.WaitCursor;
				bool bHaveAnswers = true;
				foreach(MDS3Question question in qBaseA0310.Questions)
				{
                    // A0310G applies only to discharges and A0310H only from ARD 10/1/2016. Both
                    // are checked on page 2 once the ARD is known.
                    if (!(question.QuestionID == "A0310G" || question.QuestionID == "A0310H"))
                    {
                        // The &= keeps the result false once any answer is missing. For example,
                        // A, B and F answered with C blank gives false.
                        bHaveAnswers &= (question.AnswerString != string.Empty);
                    }
				}
				if(!bHaveAnswers)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show("All questions must be answered in order to continue.");
				}
				else
				{
					// These answers are only used to choose an ISC at this point. They are read
					// again on page 2, after any changes the user makes.
					string ansA0310A = qBaseA0310.GetAnswer("A0310A");
					string ansA0310B = qBaseA0310.GetAnswer("A0310B");
					string ansA0310C = qBaseA0310.GetAnswer("A0310C");
					string ansA0310F = qBaseA0310.GetAnswer("A0310F");
					string ansA0310H = string.Empty;
					// "--" is the sentinel for a combination that no rule set accepts.
					string isc = "--";
					// The ARD is not known yet on page 1, so a combination passes if either the
					// older rules or the 10/1/2016 rules accept it. The rule set is chosen by ARD
					// on page 2.
					isc = CMS_Functions.GetISC(ansA0310A, ansA0310B, ansA0310C, ansA0310F);
                    // An error while reading H is treated as H being unanswered, which leaves only
                    // the older rules in play.
                    try
                    {
                        ansA0310H = qBaseA0310.GetAnswer("A0310H");
                    }
                    catch
                    {
                    }
                    // The 2016 rules are tried only when the older rules reject the answers and H
                    // has been answered.
                    if (isc == "--" && ansA0310H != string.Empty)
                    {
                        isc = CMS_Functions.GetISC_10012016(ansA0310A, ansA0310B, ansA0310C, ansA0310F, ansA0310H);
                    }
					Cursor.Current = Cursors.Default;
					// A rejected combination keeps the user on the answer page with the answers
					// unchanged.
					if(isc == "--")
					{
						MessageBox.Show("The answers to questions A0310A through A0310F contain an illegal combination that is not supported in MDS 3.0. Please review your answers and try again.");
					}
					else
					{
						this.PageFlip(1);
					}

				}
			}
			else
			{
				DateTime dtARD;
				// A blank or unparseable date shows the message and stays on page 2. Nothing is
				// sent to the server.
				if (A2300.Text.Trim().Length == 0 || !DateTime.TryParse(A2300.Text.Trim(), out dtARD))
				{
					MessageBox.Show("The Assessment Reference Date (A2300) is required in order to continue.");
					return;
				}
				
				// The answers are read fresh here because the user may have gone Back and changed
				// them.
				string ansA0310A = qBaseA0310.GetAnswer("A0310A");
				string ansA0310B = qBaseA0310.GetAnswer("A0310B");
				string ansA0310C = qBaseA0310.GetAnswer("A0310C");
				string ansA0310F = qBaseA0310.GetAnswer("A0310F");
				string ansA0310G = qBaseA0310.GetAnswer("A0310G");
                // H starts empty and is read only when the ARD is on or after 10/1/2016.
                string ansA0310H = string.Empty;
                // For an earlier ARD, H stays empty and is not passed to the ISC check.
                if (dtARD >= DateTime.Parse("10/1/2016"))
                {
                    ansA0310H = qBaseA0310.GetAnswer("A0310H");
                }

				// Need to make sure a discharge type is assigned when needed.
				//
				if (dtARD >= DateTime.Parse("4/1/2012"))
				{
					if (ansA0310F == "10" || ansA0310F == "11")
					{
						if (ansA0310G == "")
						{
							MessageBox.Show("You must specify the type of discharge on a Discharge Assessment."); 
							this.PageFlip(-1);
							return;
						}
					}
				}

				// Code 06 for B is accepted only for an ARD before 10/1/2014. From that date it
				// sends the user back to the answer page.
				if (dtARD >= DateTime.Parse("10/1/2014") && ansA0310B == "06")
				{
					MessageBox.Show("Readmission/return Assessments with an ARD >= 10/01/2014 are no longer valid.\r\nA 5-day assessment should be coded instead");
					this.PageFlip(-1);
					return;
				}

                // Because H was read only for an ARD from 10/1/2016, an empty H at this point
                // means it was not answered.
                if (dtARD >= DateTime.Parse("10/1/2016") && ansA0310H == string.Empty)
                {
                    MessageBox.Show("For Assessments with and ARD >= 10/1/2016, A0310H must be answered");
                    this.PageFlip(-1);
                    return;
                }

				// Unlike the page-1 check, only one rule set is used here, so a combination can
				// pass on page 1 and still be rejected here.
				string isc = "--";
				// The final ISC uses exactly one rule set, chosen by ARD.
				if(dtARD < DateTime.Parse("10/1/2016"))
				{
					isc = CMS_Functions.GetISC(ansA0310A, ansA0310B, ansA0310C, ansA0310F);
				}
				else
				{
                    isc = CMS_Functions.GetISC_10012016(ansA0310A, ansA0310B, ansA0310C, ansA0310F, ansA0310H);
				}
				if(isc != "--")
				{
					Cursor.Current = Cursors.WaitCursor;

					Velreto.Server.MDS mds = new Velreto.Server.MDS();

					// Determine if any sections should be copied from a previous assessment
					//
					DataSet dsCopyPrevious;
					// bCopyEntireAssessment ends true either when a prior assessment is picked in
					// the dialog or when the Section A copy is accepted. bPromptedToCopy is true
					// only in the second case.
					bool bCopyEntireAssessment = false;
					bool bPromptedToCopy = false;
					// This stays int.MinValue unless the dialog returns OK with a selection, and
					// it is passed to the server as the source to copy from.
					int intAssessmentToCopyFromID = int.MinValue;
					// The copy prompts appear only for new assessments. Corrections take Section A
					// from the corrected record instead.
					if(mintCorrectionOfID == int.MinValue)
					{
						// The prompts appear only when this query returns at least one prior
						// assessment for the episode.
						dsCopyPrevious = mds.MDS3_CanPromptToCopyPrevious(
							cContext.EpisodeID, 
							sContext.GenerateKey());
						if(dsCopyPrevious.Tables[0].Rows.Count > 0)
						{
							if(DialogResult.Yes == MessageBox.Show("Would you like to copy data from a prior assessment?", "Copy data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								frmAssessmentSelect selDialog = new frmAssessmentSelect();
								// The prior assessments are listed newest ARD first.
								selDialog.Initialize(new DataView(dsCopyPrevious.Tables[0], string.Empty, "A2300_ARD DESC", DataViewRowState.CurrentRows));
								selDialog.StartPosition = FormStartPosition.CenterParent;
								// Closing the dialog without OK falls through to the Section A
								// prompt below.
								if(selDialog.ShowDialog(this) == DialogResult.OK)
								{
									bCopyEntireAssessment = true;
									intAssessmentToCopyFromID = selDialog.SelectedID;
								}
							}
							if(!bCopyEntireAssessment)
							{
								// Accepting the Section A copy sets both flags.
								// bCopyEntireAssessment then also drives the section fill-in loop
								// below, with no specific source ID chosen.
								bPromptedToCopy = bCopyEntireAssessment = (DialogResult.Yes == MessageBox.Show("Would you like to copy Section A from the most recent assessment?", "Copy Section A?", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
							}
						}
					}
					else if(mintX0100_CorrectionType == 2 && isc != CorrectionRecordType)
					{
						// The comparison is exact, so for a modification the new ISC must equal
						// CorrectionRecordType. An inactivation is not checked here.
						MessageBox.Show("The modification record must have the same form type as the assessment that is being modified.");
						this.PageFlip(-1);
						return;
					}

					Cursor.Current = Cursors.WaitCursor;
					// The returned dataset replaces the prompt query in the same variable. The
					// code below reads its Demographics and Facility tables.
					dsCopyPrevious = mds.MDS3_Assessment_Create(
						cContext.EpisodeID,
						isc,
						ansA0310A,
						ansA0310B,
						ansA0310C,
						ansA0310F,
						string.Empty,
						dtARD.ToString("MM/dd/yyyy"),
						mintX0100_CorrectionType.ToString(),
						-1,
						txtNotes.Text,
						mintCorrectionOfID,
						intAssessmentToCopyFromID,
						bPromptedToCopy,
						sContext.UserID,
						sContext.GenerateKey());

					int intNewAssessmentID = int.MinValue;
					int intMdsStateId = 0;
					DataRow drDemographics = null;
					// The new ID comes from the first Demographics row. With no row,
					// assessmentCreated stays false and no sections are written.
					if(dsCopyPrevious.Tables["Demographics"].Rows.Count > 0)
					{
						drDemographics = dsCopyPrevious.Tables["Demographics"].Rows[0];
						// The first row's MDS3AssessmentID is cast directly to int.
						intNewAssessmentID = (int)drDemographics["MDS3AssessmentID"];
					}
					// Only a positive ID counts as created. The int.MinValue default does not.
					assessmentCreated = intNewAssessmentID > 0;
					if(assessmentCreated)
					{
						// Section A fragments are gathered without a root element, then wrapped in
						// a Document element for parsing and saving.
						StringBuilder sb = new StringBuilder();

						// Update certification document
						//
						if(dsCopyPrevious.Tables["Facility"].Rows.Count > 0)
						{
							// The first Facility row supplies A0100A to A0100C. intMdsStateId
							// stays 0 when there is no Facility row, and it is later used for the
							// question lookup in the copy pass.
							DataRow dr = dsCopyPrevious.Tables["Facility"].Rows[0];
							sb.AppendLine("<Field Name=\"A0100A\" Value=\"" + dr["NationalProviderID"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0100B\" Value=\"" + dr["CMSCertificationNumber"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0100C\" Value=\"" + dr["StateProviderNumber"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							intMdsStateId = (int)dr["xStateID"];
						}

						// Update Coding Assessment Type document
						//
						sb.AppendLine("<Field Name=\"A0200\" Value=\"1\" ModifyUser=\"" + sContext.UserName + "\" />");
						foreach(MDS3Question question in this.qBaseA0310.Questions)
						{
							// A0310G is left out for ARD before 4/1/2012. It is written blank
							// unless F is a discharge (10 or 11).
							if(question.QuestionID == "A0310G" && dtARD < DateTime.Parse("4/1/2012"))
							{
								// Ignore A0310G for dates <= 3/31/2012
							}
							else if(question.QuestionID == "A0310G" && ansA0310F != "10" && ansA0310F != "11")
							{
								// blank out answer for A0310G, except for answers of 10 or 11 for A0310F
								sb.AppendLine("<Field Name=\"A0310G\" Value=\"\" TextValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
							}
							else
							{
								// The question writes its own field in whatever format it
								// produces.
								sb.AppendLine(question.GetXmlFieldFormat());
							}
						}

						// X07
						//
						switch(isc)
						{
							// The ARD also fills a date field that depends on the ISC. For
							// example, an ARD of 3/5/2015 is written as Value "20150305" with
							// TextValue "03/05/2015". For NT with F = 01 this fills A1600 and
							// blanks A2000, for any other NT it fills A2000, for ND it fills both
							// A2000 and A2300, and every other ISC gets A2300.
							case "NT":
						        if (ansA0310F == "01")
						        {
						            sb.AppendLine("<Field Name=\"A1600\" Value=\"" + dtARD.ToString("yyyyMMdd") + "\" TextValue=\"" + dtARD.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
                                    sb.AppendLine("<Field Name=\"A2000\" Value=\"\" TextValue=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
						        }
						        else
						        {
						            sb.AppendLine("<Field Name=\"A2000\" Value=\"" + dtARD.ToString("yyyyMMdd") + "\" TextValue=\"" + dtARD.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
						        }
						        break;
							case "ND":
								sb.AppendLine("<Field Name=\"A2000\" Value=\"" + dtARD.ToString("yyyyMMdd") + "\" TextValue=\"" + dtARD.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
								sb.AppendLine("<Field Name=\"A2300\" Value=\"" + dtARD.ToString("yyyyMMdd") + "\" TextValue=\"" + dtARD.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
								break;
							default:
								sb.AppendLine("<Field Name=\"A2300\" Value=\"" + dtARD.ToString("yyyyMMdd") + "\" TextValue=\"" + dtARD.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
								break;
						}

						// Fill resident demographics unless Section A comes from another assessment
						//
						bool bCopySectionA = (mintCorrectionOfID != int.MinValue) || bCopyEntireAssessment;
						if(!bCopySectionA && drDemographics != null)
						{
							// The name fields come from the first Demographics row returned at
							// creation.
							sb.AppendLine("<Field Name=\"A0500A\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["FirstName"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							string mid = drDemographics["MiddleName"].ToString();
							// Only the upper-cased first letter is kept. For example, "maria"
							// gives "M". An empty name stays empty.
							if(mid.Length > 0)
								mid = mid.Substring(0, 1).ToUpper();
							sb.AppendLine("<Field Name=\"A0500B\" Value=\"" + mid + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0500C\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["LastName"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0500D\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["Suffix"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");

							// Convert gender to the MDS code
							string gender = string.Empty;
							// M maps to 1 and F maps to 2. Any other value leaves A0800 empty.
							switch(drDemographics["Gender"].ToString())
							{
								case "M":
									gender = "1";
									break;
								case "F":
									gender = "2";
									break;
							}
							// Gender uses the nested coded-answer form, with GenderDesc as the
							// child's TextValue, even when the code is empty.
							sb.AppendLine("<Field Name=\"A0800\" Value=\"" + gender + "\" ModifyUser=\"" + sContext.UserName + "\">");
							sb.AppendLine("<Field Name=\"" + gender + "\" TextValue=\""+ HtmlEncoding.HtmlEncode(drDemographics["GenderDesc"]) +"\" Value=\"" + gender + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
							
							DateTime dtDOB;
							// When the row's DOB does not parse, the client context's DOB is used.
							if(!DateTime.TryParse(drDemographics["DOB"].ToString(), out dtDOB))
							{
								dtDOB = (DateTime)cContext.DOB;
							}
							// The date of birth is written three ways: Value as yyyyMMdd, and
							// TextValue and DateValue as MM/dd/yyyy.
							sb.AppendLine("<Field Name=\"A0900\" Value=\"" + dtDOB.ToString("yyyyMMdd") + "\" TextValue=\"" + dtDOB.ToString("MM/dd/yyyy") + "\" DateValue=\"" + dtDOB.ToString("MM/dd/yyyy") + "\" ModifyUser=\"" + sContext.UserName + "\" />");
					
							if(drDemographics["Race"] != DBNull.Value && drDemographics["Race"].ToString().Length > 0)
							{
								// The Race column holds the name of the race field, which is set
								// to 1.
								sb.AppendLine("<Field Name=\"" + HtmlEncoding.HtmlEncode(drDemographics["Race"]) + "\" Value=\"1\" ModifyUser=\"" + sContext.UserName + "\" />");
							}

							// The identifiers and numbers below are copied from the row as they
							// are.
							sb.AppendLine("<Field Name=\"A0600A\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["SSN"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0600B\" Value=\"" + drDemographics["MedicareNumber"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A0700\" Value=\"" + drDemographics["MedicaidNumber"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A1300A\" Value=\"" + drDemographics["MedicalRecordNumber"].ToString() + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A1300B\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["RoomNumber"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A1300C\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["Nickname"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sb.AppendLine("<Field Name=\"A1300D\" Value=\"" + HtmlEncoding.HtmlEncode(drDemographics["Occupation"]) + "\" ModifyUser=\"" + sContext.UserName + "\" />");
			
							// MaritalStatus: ignore if length is 0
							string maritalStatus = drDemographics["MaritalStatus"].ToString();
							// An empty marital status writes no A1200 field at all.
							if(maritalStatus.Length > 0)
							{
								// A1200 uses the nested coded form with an empty TextValue.
								sb.AppendLine("<Field Name=\"A1200\" Value=\"" + maritalStatus + "\" ModifyUser=\"" + sContext.UserName + "\">");
								sb.AppendLine("<Field Name=\"" + maritalStatus + "\" TextValue=\"\" Value=\"" + maritalStatus + "\" ModifyUser=\"" + sContext.UserName + "\" /></Field>");
							}
						}

						// Add the Section A fields still missing from the source assessment
						//
						if(bCopySectionA)
						{
							// A correction reads the corrected record's Section A. A copy reads
							// the new assessment's own Section A as it stands after creation.
							// Rows[0] must exist in either case.
							DataSet dsX0500 = mds.MDS3_AssessmentSection_Select(
								(mintCorrectionOfID != int.MinValue ? mintCorrectionOfID : intNewAssessmentID), 
								(int)MDS3QuestionBase.SectionTypes.Section_A, 
								sContext.GenerateKey());
							XmlDocument dX0500 = new XmlDocument();
							XmlDocument dA0500 = new XmlDocument();
							// The fragments are wrapped in a Document root so they parse as one
							// document. InnerXml then strips the root off again.
							dX0500.LoadXml("<Document>" + sb.ToString() + "</Document>");
							// The stored document is read from its root, and each child is
							// expected to carry a Name attribute.
							dA0500.LoadXml(dsX0500.Tables[0].Rows[0]["AnswerDocument"].ToString());
							// A0050 is skipped because it is produced from X0100 further below.
							foreach(XmlNode eNode in dA0500.DocumentElement.ChildNodes)
							{
								// do not copy over A0050
								if(eNode.Attributes["Name"].Value != "A0050")
								{
									// Only fields not already built above are taken from the
									// source. Values written in this method take precedence over
									// the copied ones.
									if(dX0500.DocumentElement.SelectSingleNode("Field[@Name='" + eNode.Attributes["Name"].Value + "']") == null)
									{
										dX0500.DocumentElement.AppendChild(dX0500.ImportNode(eNode,true));
									}
								}
							}
							// The builder is refilled from the merged document, which now holds
							// the fields built above plus those copied from the source.
							sb.Length = 0;
							sb.Append(dX0500.DocumentElement.InnerXml);
						}

						// Move X0100 into Section A as A0050
						//
						if(dtARD >= DateTime.Parse("4/1/2012"))
						{
							XmlDocument dA0500 = new XmlDocument();
							XmlDocument dX0200 = new XmlDocument();
							dA0500.LoadXml("<Document>" + sb.ToString() + "</Document>");
							dX0200.LoadXml("<Document>" + msbSectionX.ToString() + "</Document>");
							// The node is imported into the Section A document, renamed there, and
							// then removed from the Section X document. Both builders are then
							// refilled from the edited documents.
							dA0500.DocumentElement.AppendChild(dA0500.ImportNode(dX0200.DocumentElement.SelectSingleNode("Field[@Name='X0100']"), true));
							dA0500.DocumentElement.SelectSingleNode("Field[@Name='X0100']/@Name").Value = "A0050";
							dX0200.DocumentElement.RemoveChild(dX0200.DocumentElement.SelectSingleNode("Field[@Name='X0100']"));
							sb.Length = 0;
							sb.Append(dA0500.DocumentElement.InnerXml);
							msbSectionX.Length = 0;
							msbSectionX.Append(dX0200.DocumentElement.InnerXml);
						}

						// Update Section A
						//
						mds.MDS3_AssessmentSection_Update(
							intNewAssessmentID,
							(int)MDS3QuestionBase.SectionTypes.Section_A,
							"<Document>" + sb.ToString() + "</Document>",
							sContext.UserID,
							sContext.GenerateKey());
						
						// Save Section X0
						//
						mds.MDS3_AssessmentSection_Update(
							intNewAssessmentID,
							(int)MDS3QuestionBase.SectionTypes.SectionX_Document,
							"<Document>" + this.msbSectionX.ToString() + "</Document>",
							sContext.UserID,
							sContext.GenerateKey());

						// Section S (primary payor) and Section Z are written only when the ISC is
						// not NT.
						if(isc != "NT")
						{
							string sExtra = string.Empty;

							// The payor is looked up for the episode as of the ARD.
							DataSet dsPrimaryPayor = new Velreto.Client.Common.MDSPrimaryPayor().PrimaryPayorMDS(
													cContext.EpisodeID,
													dtARD);

							// "9" is the payor code used when the payor lookup returns no row for
							// this episode and ARD.
							string PrimaryPayor = "9";
							// Only the first row's MDSPrimaryPayor is used.
							if(dsPrimaryPayor.Tables[0].Rows.Count > 0)
							{
								PrimaryPayor = dsPrimaryPayor.Tables[0].Rows[0]["MDSPrimaryPayor"].ToString();
							}

							#region Primary VELLABEX Payor (S8055)
							// Section S gets this single field.
							sExtra += "<Field Name=\"S8055\" Value=\"" + PrimaryPayor + "\" ModifyUser=\"admin\" />";
							#endregion
						
							mds.MDS3_AssessmentSection_Update(intNewAssessmentID,
														(int)MDS3QuestionBase.SectionTypes.SectionS,
														"<Document>" + sExtra.ToString() + "</Document>",
														sContext.UserID,
														sContext.GenerateKey());
						}

						// Section Z and the reference-field update are also skipped for NT.
						if (isc != "NT")
						{
							string x0150 = "";
							string x0200Z = "";
							string x0200Z2 = "";
							// A correction carries over the Z0500 fields from the corrected
							// record. A new assessment writes them empty.
							if (mintCorrectionOfID != int.MinValue)
							{
								DataSet dsX0200_Original = mds.MDS3_AssessmentSection_Select(
									mintCorrectionOfID,
									(int)MDS3QuestionBase.SectionTypes.SectionZ,
									sContext.GenerateKey());
								if (dsX0200_Original != null && dsX0200_Original.Tables.Count > 0 && dsX0200_Original.Tables[0].Rows.Count > 0 && dsX0200_Original.Tables[0].Rows[0]["AnswerDocument"] != DBNull.Value)
								{
									XmlDocument d = new XmlDocument();
									d.LoadXml(dsX0200_Original.Tables[0].Rows[0]["AnswerDocument"].ToString());

									XmlNode eRootNode = d.DocumentElement;

									// Z0500A's value becomes the new Z0500A. Z0500B's value and
									// TextValue become the new Z0500B's value and TextValue.
									x0150 = GetNodeValue(eRootNode, "Z0500A");
									x0200Z = GetNodeValue(eRootNode, "Z0500B", out x0200Z2);
								}
							}

							// create new section Z
							StringBuilder sbZ = new StringBuilder();
							// The root element is written into this builder directly, unlike the
							// Section A and X builders.
							sbZ.AppendLine("<Document>");

							// Z0100A - Coded Assessment Type
							// Z0100B -- MDS3 RAI version
							//
							if (isc != "ND")
							{
								sbZ.AppendLine("<Field Name=\"Z0100A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
								// The version written depends on the ARD. For example, an ARD of
								// 6/1/2012 falls in the 4/1/2012 band and gets 1.0266, and an ARD
								// of 9/1/2011 falls through to 1.0066.
								if(dtARD >= DateTime.Parse("10/1/2013"))
								{
									sbZ.AppendLine("<Field Name=\"Z0100B\" Value=\"1.0366\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else if(dtARD >= DateTime.Parse("4/1/2012"))
								{
									sbZ.AppendLine("<Field Name=\"Z0100B\" Value=\"1.0266\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else if(dtARD >= DateTime.Parse("10/1/2011"))
								{
									sbZ.AppendLine("<Field Name=\"Z0100B\" Value=\"1.0166\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else
								{
									sbZ.AppendLine("<Field Name=\"Z0100B\" Value=\"1.0066\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								sbZ.AppendLine("<Field Name=\"Z0100C\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");

								sbZ.AppendLine("<Field Name=\"Z0150A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
								// Z0150B follows the same ARD bands as Z0100B.
								if(dtARD >= DateTime.Parse("10/1/2013"))
								{
									sbZ.AppendLine("<Field Name=\"Z0150B\" Value=\"1.0366\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else if(dtARD >= DateTime.Parse("4/1/2012"))
								{
									sbZ.AppendLine("<Field Name=\"Z0150B\" Value=\"1.0266\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else if(dtARD >= DateTime.Parse("10/1/2011"))
								{
									sbZ.AppendLine("<Field Name=\"Z0150B\" Value=\"1.0166\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
								else
								{
									sbZ.AppendLine("<Field Name=\"Z0150B\" Value=\"1.0066\" ModifyUser=\"" + sContext.UserName + "\" />");
								}
							}
							// The Z0200 and Z0250 fields are added only for the ISCs NC, NP and
							// NQ.
							if (isc == "NC" || isc == "NP" || isc == "NQ")
							{
								sbZ.AppendLine("<Field Name=\"Z0200A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
								sbZ.AppendLine("<Field Name=\"Z0200B\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
								sbZ.AppendLine("<Field Name=\"Z0250A\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
								sbZ.AppendLine("<Field Name=\"Z0250B\" Value=\"\" ModifyUser=\"" + sContext.UserName + "\" />");
							}
							// For a new assessment these two fields are written with empty values.
							sbZ.AppendLine("<Field Name=\"Z0500A\" Value=\"" + x0150 + "\" ModifyUser=\"" + sContext.UserName + "\" />");
							sbZ.AppendLine("<Field Name=\"Z0500B\" Value=\"" + x0200Z + "\" TextValue=\"" + x0200Z2 + "\" ModifyUser=\"" + sContext.UserName + "\" />");

							sbZ.AppendLine("</Document>");

							// Section Z is saved whole, with its root already in the string.
							mds.MDS3_AssessmentSection_Update(
								intNewAssessmentID,
								(int)MDS3QuestionBase.SectionTypes.SectionZ,
								sbZ.ToString(),
								sContext.UserID,
								sContext.GenerateKey());

							// This runs only after the sections above are saved, and only for
							// non-NT assessments.
							mds.MDS3_Assessment_UpdateReferenceFields(
								intNewAssessmentID,
								null,
								int.MinValue,
								((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
						}
						// If the option was selected to copy the entire assessment from a prior assessment,
						// then need to loop through all previous sections and add missing (for this pseudo MDS version)
						// values for reporting that have been defaulted to the saved assessment upon entry.
						//
						if(bCopyEntireAssessment)
						{
							// loop through all saved sections of target assessment and add and fields that are missing and 
							// may be necessary for reporting.
							//
							DataTable dtAssessmentSections = mds.MDS3_Assessment_SelectAllSections(
								intNewAssessmentID,
								sContext.GenerateKey());

							// drDemographics is non-null here because assessmentCreated requires a
							// Demographics row.
							DataSet dsQuestions = mds.MDS3_FormQuestion_Select(
								(int)drDemographics["xMDS3FormID"], 
								intMdsStateId,
								true, 
								sContext.GenerateKey());
							// QuestionMap gives the validity window and section of each question.
							// xMDS3Question holds the schema documents.
							DataTable dtQuestionsMap = dsQuestions.Tables["QuestionMap"];
							DataTable dtQuestions = dsQuestions.Tables["xMDS3Question"];

							foreach(DataRow drSection in dtAssessmentSections.Rows)
							{
								bool bChanged = false;
								XmlDocument dAnswers = new XmlDocument();

								string AnswerDocument = drSection["AnswerDocument"].ToString();
								// An empty AnswerDocument is treated as an empty root, so LoadXml
								// does not throw.
								if(AnswerDocument.Length == 0)
									AnswerDocument = "<Document/>";
								// An unparseable AnswerDocument makes LoadXml throw, which ends
								// the pass for this and all later sections.
								dAnswers.LoadXml(AnswerDocument);

								// delete missing questions from answer document
								for(int i = 0; i < dAnswers.DocumentElement.ChildNodes.Count; i++)
								{
									XmlNode xField = dAnswers.DocumentElement.ChildNodes[i];
									// A field is kept only if the question map has its ID in
									// effect on the ARD, meaning BeginDate <= ARD and EndDate is
									// null or >= ARD. Any other field is removed from the copied
									// section.
									if(dtQuestionsMap.Select("QuestionID = '" + xField.Attributes["Name"].Value + "' AND BeginDate <= '" + dtARD.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + dtARD.ToString("MM/dd/yyyy") + "')").Length == 0)
									{
										dAnswers.DocumentElement.RemoveChild(xField);
										i--;
										bChanged = true;
									}
								}	

								// add missing questions to answer document
								Hashtable htQuestionSchema = new Hashtable();
								// Every question mapped to this section and in effect on the ARD
								// must end up as a field. Only the missing ones are added.
								foreach(DataRow drMap in dtQuestionsMap.Select("SectionID = " + (int)drSection["xMDS3SectionID"] + " AND BeginDate <= '" + dtARD.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + dtARD.ToString("MM/dd/yyyy") + "')"))
								{
									string questionID = drMap["QuestionID"].ToString();
									// IDs shorter than five characters are skipped, because the
									// schema key below needs five.
									if(questionID.Length >= 5)
									{
										if(dAnswers.DocumentElement.SelectSingleNode("Field[@Name='" + questionID + "']") == null)
										{
											// New fields start with an empty Value and the current
											// user as ModifyUser.
											XmlNode xField = dAnswers.CreateElement("Field");
											xField.Attributes.Append(dAnswers.CreateAttribute("Name"));
											xField.Attributes.Append(dAnswers.CreateAttribute("Value"));
											xField.Attributes.Append(dAnswers.CreateAttribute("ModifyUser"));
											xField.Attributes["Name"].Value = questionID;
											xField.Attributes["ModifyUser"].Value = sContext.UserName;

											XmlDocument dQuestionSchema = null;
											// Schemas are cached by the first five characters of
											// the question ID, so sub-fields share one lookup. For
											// example, A0310A and A0310B both use the schema for
											// "A0310". A cache miss with no SchemaDoc is not
											// stored, so it is looked up again next time.
											if(htQuestionSchema.ContainsKey(questionID.Substring(0, 5)) && htQuestionSchema[questionID.Substring(0, 5)] != null)
											{
												dQuestionSchema = (XmlDocument)htQuestionSchema[questionID.Substring(0, 5)];
											}
											else
											{
												// Only the first row for the five-character ID is
												// used, and a row with an empty SchemaDoc counts as
												// having no schema.
												DataRow[] drXQuest = dtQuestions.Select("QuestionID = '" + questionID.Substring(0, 5) + "'");
												if(drXQuest.Length > 0 && drXQuest[0]["SchemaDoc"].ToString().Length > 0)
												{
													dQuestionSchema = new XmlDocument();
													dQuestionSchema.LoadXml(drXQuest[0]["SchemaDoc"].ToString());
													htQuestionSchema.Add(questionID.Substring(0, 5), dQuestionSchema);
												}
											}
											if(dQuestionSchema != null)
											{
												XmlNode xFieldSchema = dQuestionSchema.DocumentElement.SelectSingleNode("Field[@Name='" + questionID + "']");
												// A new Checkbox field gets "0". Any other new field
												// keeps an empty Value.
												if(xFieldSchema != null && xFieldSchema.Attributes["DataType"].Value == "Checkbox")
												{
													// default value for a schema is a checkbox is zero.
													//
													xField.Attributes["Value"].Value = "0";
												}
											}

											// Each added field marks the section as changed, so it
											// will be saved.
											dAnswers.DocumentElement.AppendChild(xField);
											bChanged = true;
										}
									}
								}

								// Sections with no removals and no additions are left untouched on
								// the server.
								if(bChanged)
								{
									// If a section has no fields left after pruning, it is deleted
									// rather than saved as an empty document.
									if(dAnswers.DocumentElement.ChildNodes.Count > 0)
									{
										mds.MDS3_AssessmentSection_Update(
											intNewAssessmentID,
											(int)drSection["xMDS3SectionID"],
											dAnswers.OuterXml,
											sContext.UserID,
											sContext.GenerateKey());
									}
									else
									{
										mds.MDS3_AssessmentSection_Delete(
											intNewAssessmentID,
											(int)drSection["xMDS3SectionID"],
											sContext.GenerateKey());
									}
								}
							} // End Loop through sections
						}
					} // End if (assessment was created)

					// EMR event
					//
					string pData = Velreto.Client.EMR.Common.BuildEventData("DocumentID=" + intNewAssessmentID.ToString() + ",DocumentTypeID=1");
					Velreto.Client.EMR.Common.InsertQueue(5, pData);

					Cursor.Current = Cursors.Default;
				}
				else
				{
					MessageBox.Show("The answers to questions A0310A through A0310F contain an illegal combination that is not supported in MDS 3.0. Please review your answers and try again.");
				}
			}

			// Trigger Event if assessment created
			//
			if(assessmentCreated && OnWizardComplete != null)
			{
				OnWizardComplete(this, e);
			}
		}

		/// <summary>
		/// Callers keep the index at 0 or 1. Back is disabled on page 0, and the -1 calls come only
		/// from page 2 handling.
		/// </summary>
		protected void PageFlip(int pDirection)
		{
			// The direction is relative, and only pages 0 and 1 exist. Validation failures on page
			// 1 call this with -1 to return to page 0.
			midxCurrentPage += pDirection;
			this.SetButtons();
			if(midxCurrentPage == 0)
			{
				pnlPage2.Visible = false;
				pnlPage1.Visible = true;
				// Page 1 is stretched to end one pixel above lineBottom, so it fills the space
				// left above the buttons.
				pnlPage1.Height = lineBottom.Top - pnlPage1.Top - 1;
			}
			else
			{
				pnlPage1.Visible = false;
				pnlPage2.Visible = true;
				// The designer places page 2 below page 1. It is moved up and both pages are sized
				// to end just above lineBottom.
				pnlPage2.Top = pnlPage1.Top;
				pnlPage2.Height = lineBottom.Top - pnlPage2.Top - 1;
			}
		}

		protected void SetButtons()
		{
			// Finish and Next share btnNext_Click, and only one of them is visible at a time.
			btnFinish.Visible = midxCurrentPage == 1;
			btnNext.Visible = midxCurrentPage == 0;
			// Back is enabled only on page 2.
			btnBack.Enabled = midxCurrentPage > 0;
		}

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			// Going back keeps all answers, the ARD and the notes. Nothing is reset.
			PageFlip(-1);
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel closes through the same event as completion, without any server call.
			if(OnWizardComplete != null)
			{
				OnWizardComplete(this, e);
			}
		}

		protected void ChangeAnswer(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for the button losing its check as well as for the one gaining
			// it, so this runs for both.
			qBaseA0310.ChangeAnswer(sender, e);
			// A0310G is enabled only while F is a discharge (10 or 11). It is scrolled into view
			// so the user sees it must be answered.
			if(((Control)sender).Name.StartsWith("A0310F"))
			{
				// The answer is read from the question base after it has been updated, not from
				// the sender.
				string ansA0310F = qBaseA0310.GetAnswer("A0310F");
				if(ansA0310F == "10" || ansA0310F == "11")
				{
					pnlA0310G.Enabled = true;
					pnlPage1.ScrollControlIntoView(pnlA0310G);
				}
				else
				{
					// G is disabled but its answer is not cleared. btnNext_Click writes it blank
					// unless F is 10 or 11.
					pnlA0310G.Enabled = false;
				}
			}
		}
		protected void lblText_Click(object sender, System.EventArgs e)
		{
			// A label name minus "lbl" is the radio button's name. For example, lblA0310F_10 maps
			// to A0310F_10. Clicks on the labels of disabled buttons are ignored.
			string name = ((Label)sender).Name.Replace("lbl", string.Empty);
			// Only the label's own panel is searched, so a label can select only a button in the
			// same question.
			foreach(Control c in ((Label)sender).Parent.Controls)
			{
				if(c is RadioButton && c.Enabled && c.Name == name)
				{
					((RadioButton)c).Checked = true;
					// The loop stops at the first match, since each button name is unique within a
					// panel.
					break;
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class releases the child controls.
			base.Dispose( disposing );
		}

        private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Panel pnlPage1;
		private System.Windows.Forms.Panel pnlA0310F;
		/// <summary>
		/// The designer leaves this panel empty. Initialize fills it with the generated C controls.
		/// </summary>
		private System.Windows.Forms.Panel pnlA0310C;
		private System.Windows.Forms.Panel pnlA0310B;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_99;
		private System.Windows.Forms.RadioButton A0310B_99;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_07;
		private System.Windows.Forms.RadioButton A0310B_07;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_06;
		private System.Windows.Forms.RadioButton A0310B_06;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_05;
		private System.Windows.Forms.RadioButton A0310B_05;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_04;
		private System.Windows.Forms.RadioButton A0310B_04;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_03;
		private System.Windows.Forms.RadioButton A0310B_03;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_02;
		private System.Windows.Forms.RadioButton A0310B_02;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_01;
		private System.Windows.Forms.RadioButton A0310B_01;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
		/// <summary>
		/// Like pnlA0310C, this panel is filled by BuildQuestionInterface in Initialize.
		/// </summary>
		private System.Windows.Forms.Panel pnlA0310A;
		private System.Windows.Forms.Label lblNewWizTitle;
		private System.Windows.Forms.Label lblSpace;
		private System.Windows.Forms.Label lblInstructions;
		private Velreto.Client.Common.ctlLine ctlLine1;
		private Velreto.Client.Common.ctlLine lineBottom;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnFinish;
		private System.Windows.Forms.Panel pnlPage2;
		/// <summary>
		/// On Finish its text is trimmed and parsed with DateTime.TryParse. It is never read as a
		/// DateTime value directly.
		/// </summary>
		private Velreto.Client.Common.DateTimePickerCustom A2300;
		/// <summary>
		/// The notes are sent to the server unchanged when the assessment is created.
		/// </summary>
		private System.Windows.Forms.TextBox txtNotes;
		/// <summary>
		/// These title and notes controls are protected, so derived classes such as
		/// pnlCorrectionWizard can reach them.
		/// </summary>
		protected System.Windows.Forms.Panel pnlTitleColor;
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected System.Windows.Forms.Panel pnlNotesTitle;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Label label8;
		protected Velreto.Client.Common.ctlLine ctlLine2;
		/// <summary>
		/// Filled by BuildQuestionInterface. It is enabled only while F is 10 or 11.
		/// </summary>
		private System.Windows.Forms.Panel pnlA0310G;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310F_99;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310F_12;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310F_11;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310F_10;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310F_01;
		private System.Windows.Forms.RadioButton A0310F_99;
		private System.Windows.Forms.RadioButton A0310F_12;
		private System.Windows.Forms.RadioButton A0310F_11;
		private System.Windows.Forms.RadioButton A0310F_10;
		private System.Windows.Forms.RadioButton A0310F_01;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
        /// <summary>
        /// Filled by BuildQuestionInterface and enabled from the start. Whether it is required
        /// depends on the ARD.
        /// </summary>
        private System.Windows.Forms.Panel pnlA0310H;
    }
}
