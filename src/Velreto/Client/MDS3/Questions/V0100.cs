/*
 * Shows and manages section V0100 of an assessment form, in which six answers are carried over
 * from a prior assessment. The constructor points the inherited controls at this class's fields
 * and then runs the designer layout. Initialize builds the question list, draws the A and B radio
 * lists into their panels, adjusts B's answers and the subtitle for version 2.0 forms, and
 * restacks the panels. After that, ChangeAnswer, SetAnswer and ValidateAnswers handle the answers,
 * btnClear_Click clears them, and EnableQuestion locks any field whose saved answer-document value
 * is not empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;



namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Section V0100: items copied from the most recent prior assessment. A and B are radio lists
	/// built at run time into their panels. C to F are designer controls whose names match the
	/// question IDs.
	/// </summary>
	public class V0100 : MDS3QuestionBase
	{

		/// <summary>
		/// These fields hide the base-class fields of the same names, so designer code that reads
		/// them reaches the base instances only after the constructor has assigned them.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is the subtitle in the title panel. Initialize replaces its designer text on
        /// version 2.0 forms.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        /// <summary>
        /// Panels A and B start empty. Initialize fills them with radio lists and restacks panel B
        /// below the divider.
        /// </summary>
        private Panel pnlV0100B;
        private Panel pnlV0100A;
        private Velreto.Client.Common.ctlLine lineAB;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
        private TextBox V0100F;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel5;
        private TextBox V0100E;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel4;
        private TextBox V0100D;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private Velreto.Client.Common.ctlLine ctlLine4;
        /// <summary>
        /// The date picker's DateChanged event is wired to ChangeAnswer. Validation checks its
        /// Text, and EnableQuestion enables or disables it on its own.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom V0100C;

        public V0100(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			// The base-class controls are copied into these fields before InitializeComponent
			// runs, because InitializeComponent adds to and lays out pnlThis and pnlTitleColor
			// through them.
			this.pnlThis = base.pnlThis;
			this.lblQuestionID = base.lblQuestionID;
			this.lblQuestionTitle = base.lblQuestionTitle;
			this.pnlTitleColor = base.pnlTitleColor;
			this.ctlTitleLine = base.ctlTitleLine;
          

      // Nothing is built here, so the question list and radio panels exist only after Initialize
      // has run.
      InitializeComponent();

            

		}

		/// <summary>
		/// The steps run in order: subtitle, then the question list, then the radio panels, then
		/// base setup, then restacking. The panels must be built before they are restacked.
		/// </summary>
		public override void Initialize()
		{
			// Version 2.0 forms show B's range as 01 - 05 instead of 01 - 06, to match answer 06
			// being left out below.
			if (ParentSection.MDS3Form.IsVersion20)
			{
				ctlHTMLLabel1.Text = @"Complete only if A0310E = 0 and if the following is true for the<B> prior assessment:</B> A0310A = 01 - 06 or A0310B = 01 - 05";
			}

			// The capacity of 6 matches the six questions, A to F, added below.
			mlstQuestions = new List<MDS3Question>(6);
            MDS3Question VTEMP = new MDS3Question("V0100A", "<B>A.  Prior Assessment Federal OBRA Reason for Assessment</B> (A0310A value from prior assessment)");
			VTEMP.AnswerHeading = VTEMP.QuestionTitle;
			VTEMP.AnswerStyle = AnswerListStyle.Radio;
			VTEMP.IncludeDashAnswer = false;

			VTEMP.AvailableAnswers.Add(new MDS3Answer("01", "<B>Admission assessment</B> (required by day 14)"));
			VTEMP.AvailableAnswers.Add(new MDS3Answer("02", "<B>Quarterly</B> review assessment"));
			VTEMP.AvailableAnswers.Add(new MDS3Answer("03", "<B>Annual</B> assessment"));
			VTEMP.AvailableAnswers.Add(new MDS3Answer("04", "<B>Significant change in status</B> assessment"));
			VTEMP.AvailableAnswers.Add(new MDS3Answer("05", "<B>Significant correction</B> to <B>prior comprehensive</B> assessment"));
			VTEMP.AvailableAnswers.Add(new MDS3Answer("06", "<B>Significant correction</B> to <B>prior quarterly</B> assessment"));
			// Answer codes are strings, so "01" keeps its leading zero and "99" marks none of the
			// above.
			VTEMP.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above"));
			AddQuestion(VTEMP);

			MDS3Question VTEMPB = new MDS3Question("V0100B", "<B>B. Prior Assessment VELLABEX Reason for Assessment</B> (A0310B value from prior assessment)");
			VTEMPB.AnswerHeading = VTEMPB.QuestionTitle;
			VTEMPB.AnswerStyle = AnswerListStyle.Radio;
			VTEMPB.IncludeDashAnswer = false;
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("01", "<B>5-day</B> scheduled assessment"));
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("02", "<B>14-day</B> scheduled assessment"));
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("03", "<B>30-day</B> scheduled assessment"));
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("04", "<B>60-day</B> scheduled assessment"));
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("05", "<B>90-day</B> scheduled assessment"));

			// Answer 06 is offered only on forms that are not version 2.0.
			if (!ParentSection.MDS3Form.IsVersion20)
			{
				VTEMPB.AvailableAnswers.Add(new MDS3Answer("06", "<B>Readmission/return</B> assessment"));
			}

			// Answers 07 and 99 are added on every version. On a version 2.0 form, B therefore
			// offers seven answers: 01 to 05, 07 and 99.
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("07", "<B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical change, or significant correction assessment)"));
			VTEMPB.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above"));
			AddQuestion(VTEMPB);

            // C to F get no radio panel, because the designer already placed their controls. C
            // takes the Date style and D to F take the Text style.
            AddQuestion(new MDS3Question("V0100C", "<B>C. Prior Assessment Reference Date</B> (A2300 value from prior assessment)", AnswerListStyle.Date));
            AddQuestion(new MDS3Question("V0100D", "<B>D. Prior Assessment Brief Interview for Mental Status (BIMS) Summary Score</B> (C0500 value from prior assessment)", AnswerListStyle.Text));
            AddQuestion(new MDS3Question("V0100E", "<B>E. Prior Assessment Resident Mood Interview (PHQ-9©) Total Severity Score</B> (D0300 value from prior assessment)", AnswerListStyle.Text));
            AddQuestion(new MDS3Question("V0100F", "<B>F. Prior Assessment Staff Assessment of Resident Mood (PHQ-9-OV) Total Severity Score</B> (D0600 value from prior assessment)", AnswerListStyle.Text));
			

			// Only A and B are built at run time. They are built before base.Initialize and before
			// their heights are used for restacking.
			this.BuildQuestionInterface(this.pnlV0100A, VTEMP, 0);
			this.BuildQuestionInterface(this.pnlV0100B, VTEMPB, 0);

			base.Initialize(mlstQuestions, "V0100", "Items From the Most Recent Prior OBRA or Scheduled VELLABEX Assessment");

			// BuildQuestionInterface can change panel A's height, so the divider and panel B are
			// restacked under it. The divider must move first, since panel B is placed from its
			// Bottom.
			this.lineAB.Top = this.pnlV0100A.Bottom;
			// For example, if panel A at Top 41 grows to 120 high, its Bottom is 161. The 1-pixel
			// divider then sits at 161, and panel B moves to 162.
			this.pnlV0100B.Top = this.lineAB.Bottom;



		}

		/// <summary>
		/// The date picker raises its change event from an inner control named "txtDate". Giving
		/// that control its parent's Name and AccessibleName lets the base class see "V0100C". The
		/// rename is permanent, so later events skip this branch.
		/// </summary>
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			// For some reason we need to do this.
			if (((Control)sender).Name == "txtDate")
			{
				((Control)sender).Name = ((Control)sender).Parent.Name;
				((Control)sender).AccessibleName = ((Control)sender).Parent.AccessibleName;
			}
			// The base class always gets the original sender. For the date picker, that sender now
			// carries the name V0100C.
			base.ChangeAnswer(sender, e);
		}

		/// <summary>
		/// Only the date picker is filled here. pQuestionID and pValue are not used.
		/// </summary>
		public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
		{
			// The other two arguments are ignored, so any call fills the date. pTextValue must not
			// be null, since ToString is called on it.
			this.V0100C.Text = pTextValue.ToString();
		}

		public override bool ValidateAnswers()
		{
			// Each failed check appends one line prefixed with its question ID, so an empty
			// builder means no failures were found here.
			StringBuilder sbMsg = new StringBuilder();

			// Only the reference date is checked. Messages are collected and passed to the base
			// class to report.
			if (!MDS3.MDS3Functions.IsValidDate(this.V0100C.Text, false))
			{
				sbMsg.AppendLine("V0100C:  'Prior Assessment Reference Date' is not a valid date.");
			}

			// The result is whatever the base class returns for the collected messages. sbMsg is
			// passed by ref, so the base class can work on the same builder.
			return (base.ProcessValidationMessage(ref sbMsg));
		}

		#region " Overriden Methods"

        /// <summary>
        /// Controls are cleared one by one, so the stored answers are blanked first.
        /// </summary>
        protected override void btnClear_Click(object sender, EventArgs e)
        {

            // As this is cleared as individual controls, also clear out the question answers here
            foreach (MDS3Question question in this.Questions)
            {
                // Each stored answer becomes the empty string, not null.
                question.Answer = string.Empty;
            }

            foreach (Control c in AllUserInputControls())
            {
                // A control that throws while being cleared is skipped, so the remaining controls
                // still get cleared.
                try
                {

                    // Only these four control types are reset. Any other control that
                    // AllUserInputControls returns is left unchanged.
                    if (c is RadioButton)
                    {
                        ((RadioButton)c).Checked = false;
                    }
                    else if (c is CheckBox)
                    {
                        ((CheckBox)c).Checked = false;
                    }
                    else if (c is TextBox)
                    {
                        // Clearing D, E or F raises TextChanged, which runs ChangeAnswer once for
                        // each box.
                        c.Text = string.Empty;
                    }
                    else if (c is ComboBox)
                    {
                        ((ComboBox)c).SelectedIndex = -1;
                    }

                }
                catch
                {
                    // do nothing
                }

            }
        }

		/// <summary>
		/// A field can only be enabled if the base call enabled the section, A0310E is "0", and
		/// that field has no saved value.
		/// </summary>
		public override void EnableQuestion(bool pEnable)
		{
			// When disabling, the base call is all that happens. When enabling, each field below
			// is narrowed further.
			base.EnableQuestion(pEnable);

			if (pEnable)
			{
				// The whole section applies only when A0310E is exactly "0".
				bool bEnabled = ParentSection.MDS3Form.QueryCurrentAnswer("A0310E") == "0";

				// If there is no answer document then there is nothing to do.
				if (ParentSection.AnswerDocument == null || ParentSection.AnswerDocument.DocumentElement == null)
				{
					// With no answer document there are no saved values to check, so the whole
					// section is locked.
					this.pnlThis.Enabled = false;
					// The early return leaves the sub-controls as they were, but with pnlThis
					// disabled none of them can be edited.
					return;
				}

				XmlNode xnField = null;

				// The XPath finds the first Field child of the root whose Name is V0100A. With
				// Value="02" the length is 2, so the panel is disabled. With Value="" and A0310E
				// "0", it is enabled.
				xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100A']");
				// A field stays editable only if it has no saved value, meaning its node is
				// missing or its Value is empty, and the section applies. The || test keeps
				// Attributes from being read on a missing node.
				this.pnlV0100A.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0 ) & bEnabled;

				xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100B']");
				// Panel B follows the same rule, checked on its own Field node, so A and B can end
				// up in different states.
				this.pnlV0100B.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0) & bEnabled;

				xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100C']");
				// C, D, E and F are each checked against their own Field node by name. A saved
				// value in one does not lock the others.
				this.V0100C.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0) & bEnabled;

				xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100D']");
				this.V0100D.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0) & bEnabled;

				xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100E']");
				this.V0100E.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0) & bEnabled;

                xnField = ParentSection.AnswerDocument.DocumentElement.SelectSingleNode("Field[@Name='V0100F']");
                this.V0100F.Enabled = (xnField == null || xnField.Attributes["Value"].Value.Length == 0) & bEnabled;

			}

        }
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose call, not during finalization.
			// The base Dispose runs in both cases.
			if (disposing)
			{
                
				if (components != null)
				{
          components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlV0100A = new System.Windows.Forms.Panel();
            this.pnlV0100B = new System.Windows.Forms.Panel();
            this.lineAB = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.V0100D = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.V0100E = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.V0100F = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.V0100C = new Velreto.Client.Common.DateTimePickerCustom();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 41);
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.V0100C);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.V0100E);
            this.pnlThis.Controls.Add(this.V0100F);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel5);
            this.pnlThis.Controls.Add(this.V0100D);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlV0100B);
            this.pnlThis.Controls.Add(this.pnlV0100A);
            this.pnlThis.Size = new System.Drawing.Size(725, 598);
            this.pnlThis.Controls.SetChildIndex(this.pnlV0100A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlV0100B, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.V0100D, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
            this.pnlThis.Controls.SetChildIndex(this.V0100F, 0);
            this.pnlThis.Controls.SetChildIndex(this.V0100E, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.V0100C, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.ctlHTMLLabel1);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 41);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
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
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 22);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(688, 15);
            this.ctlHTMLLabel1.TabIndex = 3;
            this.ctlHTMLLabel1.Text = "Complete only if A0310E = 0 and if the following is true for the <B>prior assessme" +
                "nt:</B> A0310A = 01- 06 or A0310B = 01- 06";
            // 
            // pnlV0100A
            // 
            this.pnlV0100A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlV0100A.Location = new System.Drawing.Point(0, 41);
            this.pnlV0100A.Name = "pnlV0100A";
            this.pnlV0100A.Size = new System.Drawing.Size(725, 71);
            this.pnlV0100A.TabIndex = 5;
            // 
            // pnlV0100B
            // 
            this.pnlV0100B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlV0100B.Location = new System.Drawing.Point(0, 170);
            this.pnlV0100B.Name = "pnlV0100B";
            this.pnlV0100B.Size = new System.Drawing.Size(725, 71);
            this.pnlV0100B.TabIndex = 6;
            // 
            // lineAB
            // 
            this.lineAB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAB.LineColor = System.Drawing.Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new System.Drawing.Point(10, 141);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new System.Drawing.Size(715, 1);
            this.lineAB.TabIndex = 11;
            this.lineAB.TabStop = false;
            this.lineAB.Text = "ctlLine1";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 385);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(409, 14);
            this.ctlHTMLLabel2.TabIndex = 12;
            this.ctlHTMLLabel2.Text = "<B>C. Prior Assessment Reference Date</B> (A2300 value from prior assessment)";
            // 
            // V0100D
            // 
            this.V0100D.AccessibleName = "V0100D";
            this.V0100D.BackColor = System.Drawing.SystemColors.Window;
            this.V0100D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.V0100D.Font = new System.Drawing.Font("Arial", 9.75F);
            this.V0100D.Location = new System.Drawing.Point(25, 459);
            this.V0100D.Name = "V0100D";
            this.V0100D.Size = new System.Drawing.Size(64, 22);
            this.V0100D.TabIndex = 15;
            this.V0100D.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.V0100D.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.AutoSize = true;
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(10, 438);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(603, 14);
            this.ctlHTMLLabel3.TabIndex = 14;
            this.ctlHTMLLabel3.Text = "<B>D. Prior Assessment Brief Interview for Mental Status (BIMS) Summary Score</B> " +
                "(C0500 value from prior assessment)";
            // 
            // V0100E
            // 
            this.V0100E.AccessibleName = "V0100E";
            this.V0100E.BackColor = System.Drawing.SystemColors.Window;
            this.V0100E.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.V0100E.Font = new System.Drawing.Font("Arial", 9.75F);
            this.V0100E.Location = new System.Drawing.Point(25, 512);
            this.V0100E.Name = "V0100E";
            this.V0100E.Size = new System.Drawing.Size(64, 22);
            this.V0100E.TabIndex = 17;
            this.V0100E.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.V0100E.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.AutoSize = true;
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(10, 491);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(600, 14);
            this.ctlHTMLLabel4.TabIndex = 16;
            this.ctlHTMLLabel4.Text = "<B>E. Prior Assessment Resident Mood Interview (PHQ-9©) Total Severity Score</B> " +
                "(D0300 value from prior assessment)";
            // 
            // V0100F
            // 
            this.V0100F.AccessibleName = "V0100F";
            this.V0100F.BackColor = System.Drawing.SystemColors.Window;
            this.V0100F.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.V0100F.Font = new System.Drawing.Font("Arial", 9.75F);
            this.V0100F.Location = new System.Drawing.Point(25, 565);
            this.V0100F.Name = "V0100F";
            this.V0100F.Size = new System.Drawing.Size(64, 22);
            this.V0100F.TabIndex = 19;
            this.V0100F.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.V0100F.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.AutoSize = true;
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(10, 544);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(666, 14);
            this.ctlHTMLLabel5.TabIndex = 18;
            this.ctlHTMLLabel5.Text = "<B>F. Prior Assessment Staff Assessment of Resident Mood (PHQ-9-OV) Total Severit" +
                "y Score</B> (D0600 value from prior assessment)";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(10, 434);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 20;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(10, 487);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(715, 1);
            this.ctlLine2.TabIndex = 21;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(10, 540);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(715, 1);
            this.ctlLine3.TabIndex = 22;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(10, 381);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(715, 1);
            this.ctlLine4.TabIndex = 23;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // V0100C
            // 
            this.V0100C.AccessibleName = "V0100C";
            this.V0100C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.V0100C.Font = new System.Drawing.Font("Arial", 9.75F);
            this.V0100C.Location = new System.Drawing.Point(25, 406);
            this.V0100C.LowCalendar = 0;
            this.V0100C.MonthOnly = false;
            this.V0100C.Name = "V0100C";
            this.V0100C.Size = new System.Drawing.Size(100, 22);
            this.V0100C.TabIndex = 25;
            this.V0100C.DateChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // V0100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "V0100";
            this.Size = new System.Drawing.Size(725, 598);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

    	}
		#endregion

	}
}
