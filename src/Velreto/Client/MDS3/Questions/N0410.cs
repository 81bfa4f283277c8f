/*
 * Builds the N0410 panel of seven dropdowns, one per drug class, each set to a number of days. The
 * constructor points this class's title and panel fields at the base class's controls before
 * InitializeComponent places the rows inside that panel. Initialize must run afterwards: it builds
 * the seven questions with the same ten answers, fills every dropdown from that list, and then
 * passes the questions to the base Initialize. Every dropdown reports selection changes through
 * ChangeAnswer to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// One MDS3 section, N0410, with seven drug-class rows (A to G). Each row records how many of
	/// the last 7 days the drug was given.
	/// </summary>
	public class MedicationsReceivedQuestion2 : MDS3QuestionBase
	{
		/// <summary>
		/// This field and the next four have the same names as base class members, so code in this
		/// class uses these fields; the constructor sets them to the base class's controls.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		/// <summary>
		/// Dispose releases this container only when it has been set.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Each dropdown's Name and AccessibleName equal its question code, such as "N0410A".
		/// </summary>
		private Velreto.Client.Common.CustomComboBox N0410A;
		private Velreto.Client.Common.ctlLine ctlLine1;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox N0410B;
		private Velreto.Client.Common.ctlLine ctlLine6;
		private System.Windows.Forms.Label label7;
		private Velreto.Client.Common.CustomComboBox N0410G;
		private Velreto.Client.Common.ctlLine ctlLine5;
		private System.Windows.Forms.Label label6;
		private Velreto.Client.Common.CustomComboBox N0410F;
		private Velreto.Client.Common.ctlLine ctlLine4;
		private Velreto.Client.Common.CustomComboBox N0410E;
		private Velreto.Client.Common.ctlLine ctlLine3;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.CustomComboBox N0410D;
		private Velreto.Client.Common.ctlLine ctlLine2;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox N0410C;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
		/// <summary>
		/// Shows the instruction text loaded from resources; Initialize replaces it for version
		/// 2.0.
		/// </summary>
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;

		// The names the layout code below gives the base class's controls.
		private Velreto.Client.Common.PanelNotification panelNotification1;
		private System.Windows.Forms.Label lblQuestionID2;
		private System.Windows.Forms.Label lblQuestionTitle2;
		private System.Windows.Forms.Panel pnlTitleColor2;
		private Velreto.Client.Common.ctlLine ctlTitleLine2;

		public MedicationsReceivedQuestion2(MDS3PageBase pageOwner)
		: base(pageOwner)
		{
			// The base. prefix reads the base class's controls, not this class's fields of the
			// same name, which are still unset here.
			panelNotification1 = base.pnlThis;
			lblQuestionID2 = base.lblQuestionID;
			lblQuestionTitle2 = base.lblQuestionTitle;
			pnlTitleColor2 = base.pnlTitleColor;
			ctlTitleLine2 = base.ctlTitleLine;
			// These controls come from the base class, because InitializeComponent uses them
			// without creating them. The aliases must be set before the designer code runs.
			pnlThis = panelNotification1;
			lblQuestionID = lblQuestionID2;
			lblQuestionTitle = lblQuestionTitle2;
			pnlTitleColor = pnlTitleColor2;
			ctlTitleLine = ctlTitleLine2;
			InitializeComponent();
		}

		public override void Initialize()
		{
			// Only version 2.0 replaces the instruction text. Other versions keep the text loaded
			// from the resources.
			if (ParentSection.MDS3Form.IsVersion20)
			{
				ctlHTMLLabel1.Text = "<B>Indicate the number of DAYS the resident received the following medications by pharmacological classification, not how it is used, during the last 7 days or since admission/ entry or reentry if less than 7 days.</B> Enter \"0\" if medication was not received by the resident during the last 7 days";
			}

			// The capacity of 7 matches the seven questions added below, A through G.
			mlstQuestions = new List<MDS3Question>(7);
			AddQuestion(new MDS3Question("N0410A", "Antipsychotic"));
			AddQuestion(new MDS3Question("N0410B", "Antianxiety"));
			AddQuestion(new MDS3Question("N0410C", "Antidepressant"));
			AddQuestion(new MDS3Question("N0410D", "Hypnotic"));
			AddQuestion(new MDS3Question("N0410E", "Anticoagulant"));
			AddQuestion(new MDS3Question("N0410F", "Antibiotic"));
			AddQuestion(new MDS3Question("N0410G", "Diuretic"));

			foreach (MDS3Question q in mlstQuestions)
			{
				q.AnswerStyle = AnswerListStyle.Dropdown;
				// The blank entry comes first, so index 0 in every dropdown means unanswered.
				q.AvailableAnswers.Add(new MDS3Answer("", ""));
				// There are ten answers, so each answer's index is one more than its day count:
				// "3" is at index 4 because the blank is at index 0, and "-" is last at index 9.
				q.AvailableAnswers.Add(new MDS3Answer("0", "0"));
				q.AvailableAnswers.Add(new MDS3Answer("1", "1"));
				q.AvailableAnswers.Add(new MDS3Answer("2", "2"));
				q.AvailableAnswers.Add(new MDS3Answer("3", "3"));
				q.AvailableAnswers.Add(new MDS3Answer("4", "4"));
				q.AvailableAnswers.Add(new MDS3Answer("5", "5"));
				q.AvailableAnswers.Add(new MDS3Answer("6", "6"));
				q.AvailableAnswers.Add(new MDS3Answer("7", "7"));
				q.AvailableAnswers.Add(new MDS3Answer("-", "-"));
			}

			// All seven questions share the same answer list, so the first question's list fills
			// every dropdown. Each item's index matches its answer's index in AvailableAnswers.
			foreach(MDS3Answer answer in mlstQuestions[0].AvailableAnswers)
			{
				// Items are added in the same order to all seven dropdowns, so one index means the
				// same answer in each of them.
				N0410A.Items.Add(answer.AnswerCode);
				N0410B.Items.Add(answer.AnswerCode);
				N0410C.Items.Add(answer.AnswerCode);
				N0410D.Items.Add(answer.AnswerCode);
				N0410E.Items.Add(answer.AnswerCode);
				N0410F.Items.Add(answer.AnswerCode);
				N0410G.Items.Add(answer.AnswerCode);
			}
						
			// This runs after the dropdowns are filled, so the base class can map answers to the
			// controls.
			base.Initialize(mlstQuestions, "N0410", "Medications Received");

		}

		/// <summary>
		/// InitializeComponent connects the SelectedIndexChanged event of all seven dropdowns to
		/// this method, which passes the change on to the base class.
		/// </summary>
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			base.ChangeAnswer(sender, e);
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. The base Dispose runs
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		/// <summary>
		/// Dropdowns sit at x 25 and row titles at x 67, with rows 40 pixels apart from y 78. A
		/// separator line comes 11 pixels above each row after the first. Row E uses ctlHTMLLabel2
		/// instead of a plain label, so its bold title and example text share one line. The
		/// dropdowns' tab indexes rise from A to G, so Tab moves down the rows in order.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationsReceivedQuestion2));
            this.N0410A = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.N0410B = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label3 = new System.Windows.Forms.Label();
            this.N0410C = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.label4 = new System.Windows.Forms.Label();
            this.N0410D = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.N0410E = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label6 = new System.Windows.Forms.Label();
            this.N0410F = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.label7 = new System.Windows.Forms.Label();
            this.N0410G = new Velreto.Client.Common.CustomComboBox();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.panelNotification1.SuspendLayout();
            this.pnlTitleColor2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine2
            // 
            this.ctlTitleLine2.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            this.ctlTitleLine2.Location = new System.Drawing.Point(3, 69);
            // 
            // panelNotification1
            // 
            this.panelNotification1.Controls.Add(this.ctlHTMLLabel1);
            this.panelNotification1.Controls.Add(this.ctlHTMLLabel2);
            this.panelNotification1.Controls.Add(this.ctlLine6);
            this.panelNotification1.Controls.Add(this.label7);
            this.panelNotification1.Controls.Add(this.N0410G);
            this.panelNotification1.Controls.Add(this.ctlLine5);
            this.panelNotification1.Controls.Add(this.label6);
            this.panelNotification1.Controls.Add(this.N0410F);
            this.panelNotification1.Controls.Add(this.ctlLine4);
            this.panelNotification1.Controls.Add(this.N0410E);
            this.panelNotification1.Controls.Add(this.ctlLine3);
            this.panelNotification1.Controls.Add(this.label4);
            this.panelNotification1.Controls.Add(this.N0410D);
            this.panelNotification1.Controls.Add(this.ctlLine2);
            this.panelNotification1.Controls.Add(this.label3);
            this.panelNotification1.Controls.Add(this.N0410C);
            this.panelNotification1.Controls.Add(this.ctlLine1);
            this.panelNotification1.Controls.Add(this.label2);
            this.panelNotification1.Controls.Add(this.N0410B);
            this.panelNotification1.Controls.Add(this.label1);
            this.panelNotification1.Controls.Add(this.N0410A);
            this.panelNotification1.Size = new System.Drawing.Size(725, 349);
            this.panelNotification1.Controls.SetChildIndex(this.ctlTitleLine2, 0);
            this.panelNotification1.Controls.SetChildIndex(this.pnlTitleColor2, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410A, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label1, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410B, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label2, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine1, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410C, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label3, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine2, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410D, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label4, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine3, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410E, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine4, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410F, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label6, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine5, 0);
            this.panelNotification1.Controls.SetChildIndex(this.N0410G, 0);
            this.panelNotification1.Controls.SetChildIndex(this.label7, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlLine6, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.panelNotification1.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // N0410A
            // 
            this.N0410A.AccessibleName = "N0410A";
            this.N0410A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410A.FormattingEnabled = true;
            this.N0410A.Location = new System.Drawing.Point(25, 78);
            this.N0410A.Name = "N0410A";
            this.N0410A.Size = new System.Drawing.Size(36, 21);
            this.N0410A.TabIndex = 7;
            this.N0410A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(67, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "A. Antipsychotic";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(67, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "B. Antianxiety";
            // 
            // N0410B
            // 
            this.N0410B.AccessibleName = "N0410B";
            this.N0410B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410B.FormattingEnabled = true;
            this.N0410B.Location = new System.Drawing.Point(25, 118);
            this.N0410B.Name = "N0410B";
            this.N0410B.Size = new System.Drawing.Size(36, 21);
            this.N0410B.TabIndex = 10;
            this.N0410B.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(25, 107);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(700, 1);
            this.ctlLine1.TabIndex = 13;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(25, 147);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(700, 1);
            this.ctlLine2.TabIndex = 16;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(67, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "C. Antidepressant";
            // 
            // N0410C
            // 
            this.N0410C.AccessibleName = "N0410C";
            this.N0410C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410C.FormattingEnabled = true;
            this.N0410C.Location = new System.Drawing.Point(25, 158);
            this.N0410C.Name = "N0410C";
            this.N0410C.Size = new System.Drawing.Size(36, 21);
            this.N0410C.TabIndex = 14;
            this.N0410C.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(25, 187);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(700, 1);
            this.ctlLine3.TabIndex = 19;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(67, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "D. Hypnotic";
            // 
            // N0410D
            // 
            this.N0410D.AccessibleName = "N0410D";
            this.N0410D.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410D.FormattingEnabled = true;
            this.N0410D.Location = new System.Drawing.Point(25, 198);
            this.N0410D.Name = "N0410D";
            this.N0410D.Size = new System.Drawing.Size(36, 21);
            this.N0410D.TabIndex = 17;
            this.N0410D.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(25, 227);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(700, 1);
            this.ctlLine4.TabIndex = 22;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // N0410E
            // 
            this.N0410E.AccessibleName = "N0410E";
            this.N0410E.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410E.FormattingEnabled = true;
            this.N0410E.Location = new System.Drawing.Point(25, 238);
            this.N0410E.Name = "N0410E";
            this.N0410E.Size = new System.Drawing.Size(36, 21);
            this.N0410E.TabIndex = 20;
            this.N0410E.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(25, 267);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(700, 1);
            this.ctlLine5.TabIndex = 25;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(67, 281);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 24;
            this.label6.Text = "F. Antibiotic";
            // 
            // N0410F
            // 
            this.N0410F.AccessibleName = "N0410F";
            this.N0410F.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410F.FormattingEnabled = true;
            this.N0410F.Location = new System.Drawing.Point(25, 278);
            this.N0410F.Name = "N0410F";
            this.N0410F.Size = new System.Drawing.Size(36, 21);
            this.N0410F.TabIndex = 23;
            this.N0410F.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(25, 307);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(700, 1);
            this.ctlLine6.TabIndex = 28;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(67, 321);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 27;
            this.label7.Text = "G. Diuretic";
            // 
            // N0410G
            // 
            this.N0410G.AccessibleName = "N0410G";
            this.N0410G.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0410G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0410G.FormattingEnabled = true;
            this.N0410G.Location = new System.Drawing.Point(25, 318);
            this.N0410G.Name = "N0410G";
            this.N0410G.Size = new System.Drawing.Size(36, 21);
            this.N0410G.TabIndex = 26;
            this.N0410G.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(67, 241);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(403, 14);
            this.ctlHTMLLabel2.TabIndex = 29;
            this.ctlHTMLLabel2.Text = "<B>E. Anticoagulant</B> (e.g. warfarin, heparin, or low-molecular weight heparin)";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 24);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(719, 39);
            this.ctlHTMLLabel1.TabIndex = 30;
            this.ctlHTMLLabel1.Text = resources.GetString("ctlHTMLLabel1.Text");
            // 
            // MedicationsReceivedQuestion2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "N0410";
            this.Size = new System.Drawing.Size(725, 349);
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.pnlTitleColor2.ResumeLayout(false);
            this.pnlTitleColor2.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
