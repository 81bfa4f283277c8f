/*
 * Defines three MDS 3 question controls built on MDS3QuestionBase. D0600 totals ten interview
 * answers read from the parent page and shows the result as a read-only label. D0650 is a yes/no
 * safety question that is enabled only when the page answer D0500I1 is "1", with a further rule
 * for one form version and type. E0100 is a checkbox question whose three options are each backed
 * by their own sub-question. Each constructor copies the base's shared controls into its own
 * fields before InitializeComponent runs, and Initialize builds the question model and hands it to
 * the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Collections.Generic;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDS3.Questions
{
	#region D06 PHQ-9 Modified for MDS 3

	public class D0600 : MDS3QuestionBase
	{
		/// <summary>
		/// These five fields hide the base members of the same names; the constructor points them
		/// at the base's instances so the designer code below can add children to the same panels.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblAnswer;
		private System.Windows.Forms.Panel pnlInstructions;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;

		public D0600(MDS3PageBase pageOwner) : base(pageOwner)
		{
			// Maintain read-only access of common controls (general to all child classes)
			this.pnlThis = base.pnlThis;
			this.lblQuestionID = base.lblQuestionID;
			this.lblQuestionTitle = base.lblQuestionTitle;
			this.pnlTitleColor = base.pnlTitleColor;
			this.ctlTitleLine = base.ctlTitleLine;

			// Required for Windows Form Designer support
			InitializeComponent();

			// Styling is applied after InitializeComponent. The clear button is hidden because the
			// answer comes only from SetAnswer's calculation.
			this.pnlTitleColor.ForeColor = Color.White;
			this.pnlTitleColor.BackColor = VELRETO_BLUE;
			this.pnlThis.BackColor = VELRETO_BLUE;
            this.pnlInstructions.BackColor = SystemColors.Window;
			this.lblAnswer.BackColor = SystemColors.Window;
            this.btnClear.Visible = false;
		}

		public override void Initialize() 
		{
			MDS3Question aQuestion;

			aQuestion = new MDS3Question("D0600", "Total Severity Score");
			aQuestion.AnswerStyle = AnswerListStyle.Text;
			
			base.Initialize(aQuestion, false);
            // Computes and displays the score right after setup; SetAnswer ignores both arguments,
            // so empty strings are enough.
            SetAnswer(String.Empty, String.Empty);
		}

		/// <summary>
		/// Every call recomputes the score from the ten D0500 column-2 answers on the parent page,
		/// whatever question or value is passed in.
		/// </summary>
		public override void SetAnswer(string pQuestionID, object pValue) 
		{
            int rTotal = 0;
            int rStrikes = 0;
            int rDashes = 0;

            //D0500.D Calculate Depression Severity Score
            ScoreInterview("D0500A2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500B2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500C2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500D2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500E2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500F2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500G2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500H2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500I2", ref rTotal, ref rStrikes, ref rDashes);
            ScoreInterview("D0500J2", ref rTotal, ref rStrikes, ref rDashes);

            // An empty answer is a strike and adds nothing, while "-" is a dash. All ten empty
            // leaves the answer blank, and three or more dashes gives "-". Otherwise the total is
            // scaled to ten answers and rounded away from zero. For example, two dashes and a
            // total of 13 give 13 × 10 / 8 = 16.25, which becomes 16; two dashes and a total of 2
            // give 2.5, which becomes 3. Strikes are not scaled, so nine empty answers and one "3"
            // score 3.
            if (rStrikes == 10)                //Do not complete
                mlstQuestions[0].Answer = "";
            else if (rDashes >= 3)			   //Cannot score
                mlstQuestions[0].Answer = "-";
            else
                mlstQuestions[0].Answer = Convert.ToInt32(Math.Round(rTotal * (10.0f / (10 - rDashes)), MidpointRounding.AwayFromZero));			

            // The label shows the formatted answer of the single question created in Initialize.
            this.lblAnswer.Text = mlstQuestions[0].AnswerString;
		}

        /// <summary>
        /// Adds one answer into the running counters passed by reference: "-" increments pDashes,
        /// an empty string increments pStrikes, and any other text is parsed as an integer and
        /// added to pTotal. Non-numeric text makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void ScoreInterview(string pQuestionID, ref int pTotal, ref int pStrikes, ref int pDashes)
        {
            string aResult = this.ParentPage.GetAnswer(pQuestionID);

            if (aResult == "-")
            {
                pDashes += 1;
            }
            else
            {
                if (aResult.Length > 0)
                    pTotal += Convert.ToInt32(aResult);
                else
                    pStrikes += 1;
            }
        }

		/// <summary>
		/// Because base.EnableQuestion is never called, enable and disable requests leave this
		/// control unchanged.
		/// </summary>
		public override void EnableQuestion(bool pEnable) 
		{
			// Do nothing, nothing on page matters in terms of answering this question.
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose; the base is disposed
			// in both paths.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblAnswer = new System.Windows.Forms.Label();
            this.pnlInstructions = new System.Windows.Forms.Panel();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlInstructions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lblAnswer);
            this.pnlThis.Controls.Add(this.pnlInstructions);
            this.pnlThis.Size = new System.Drawing.Size(725, 69);
            this.pnlThis.Controls.SetChildIndex(this.pnlInstructions, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblAnswer, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAnswer.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnswer.Location = new System.Drawing.Point(25, 34);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Padding = new System.Windows.Forms.Padding(6, 4, 5, 1);
            this.lblAnswer.Size = new System.Drawing.Size(35, 23);
            this.lblAnswer.TabIndex = 11;
            this.lblAnswer.Text = "99";
            // 
            // pnlInstructions
            // 
            this.pnlInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInstructions.Controls.Add(this.ctlHTMLLabel1);
            this.pnlInstructions.Location = new System.Drawing.Point(71, 28);
            this.pnlInstructions.Name = "pnlInstructions";
            this.pnlInstructions.Size = new System.Drawing.Size(650, 37);
            this.pnlInstructions.TabIndex = 12;
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(9, 11);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(631, 15);
            this.ctlHTMLLabel1.TabIndex = 6;
            this.ctlHTMLLabel1.Text = "<B>Add scores for all frequency responses in Column 2,</B> Symptom Frequency. Tota" +
                "l score must be between 0 and 30.";
            // 
            // D0600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "D0600";
            this.Size = new System.Drawing.Size(725, 69);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlInstructions.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
	#endregion

	#region D06.5 Suicide Notification

    public class D0650 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private IContainer components;
        private Label label1;
        private Label lblCopy;

        public D0650(MDS3PageBase pageOwner) : base(pageOwner)
        {
            // Maintain read-only access of common controls (general to all child classes)
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            // Required for Windows Form Designer support
            InitializeComponent();
        }

        public override void Initialize()
        {
            MDS3Question aQuestion;

            aQuestion = new MDS3Question("D0650", "Safety Notification");

            // A yes/no question, with the prompt shown as HTML-style bold text above the choices.
            aQuestion.IsYesNo = true;
            aQuestion.AnswerHeading = "<B>Was responsible staff or provider informed that there is a potential for resident self harm?</B>";

            base.Initialize(aQuestion);

            // Runs after base.Initialize has sized the control. The control grows by the label's
            // height plus 20, and the label is pinned 5 pixels above the new bottom. For example,
            // a 14-pixel label adds 34 pixels and sits at Height − 19.
            base.Height += this.lblCopy.Height + 20;
            this.lblCopy.Top = base.Height - this.lblCopy.Height - 5;			
        }

        public override void EnableQuestion(bool pEnable)
        {
            // The answer-driven rules apply only when enabling a question that has no value yet,
            // so an answered question stays enabled. Any D0500I1 answer other than "1" disables
            // it. For forms where IsVersion11 is true and FormTypeID is 8, an A0310G answer of "2"
            // from the form also disables it.
            if (pEnable && (!HasValue))
                pEnable = (ParentPage.GetAnswer("D0500I1") == "1");

//MDS 3 Conversions
            if (pEnable && (!HasValue) && this.ParentSection.MDS3Form.IsVersion11 && this.ParentSection.MDS3Form.FormTypeID == 8)
                  pEnable = (ParentSection.MDS3Form.QueryCurrentAnswer("A0310G") != "2");
//End MDS 3 Conversions

            base.EnableQuestion(pEnable);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lblCopy);
            this.pnlThis.Controls.SetChildIndex(this.lblCopy, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(165, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(483, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "- Complete only if D0500I1 = 1 indicating possibility of resident self harm";
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopy.Location = new System.Drawing.Point(10, 40);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(221, 14);
            this.lblCopy.TabIndex = 5;
            this.lblCopy.Text = "* Copyright © Pfizer Inc. All rights reserved.";
            // 
            // D0650
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "D0650";
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

	}
	#endregion

	#region E01 Potential Psychosis Indicators

	public class E0100 : MDS3QuestionBase
	{
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;

		public E0100(MDS3PageBase pageOwner) : base(pageOwner)
		{
			// Maintain read-only access of common controls (general to all child classes)
			this.pnlThis = base.pnlThis;
			this.lblQuestionID = base.lblQuestionID;
			this.lblQuestionTitle = base.lblQuestionTitle;
			this.pnlTitleColor = base.pnlTitleColor;
			this.ctlTitleLine = base.ctlTitleLine;

			// Required for Windows Form Designer support
			InitializeComponent();
		}

		public override void Initialize() 
		{
			// Capacity four matches the parent question plus the three sub-questions added below.
			mlstQuestions = new List<MDS3Question>(4);

			// The parent question carries the three option codes A, B and Z. Each code also gets a
			// sub-question whose ID is the parent ID followed by that code.
			MDS3Question aE0100 = new MDS3Question("E0100", "Potential Indicators of Psychosis");
			aE0100.AnswerStyle = AnswerListStyle.Checkbox;
			aE0100.AnswerHeading = "<B>Check all that apply</B>";
			aE0100.AvailableAnswers.Add(new MDS3Answer("A", "<B>Hallucinations</B> (perceptual experiences in the absence of real external sensory stimuli)"));
			aE0100.AvailableAnswers.Add(new MDS3Answer("B", "<B>Delusions</B> (misconceptions or beliefs that are firmly held, contrary to reality)"));
			aE0100.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above</B>"));
			this.AddQuestion(aE0100);

			this.AddQuestion(new MDS3Question("E0100A", "Hallucinations"));
			this.AddQuestion(new MDS3Question("E0100B", "Delusions"));
			this.AddQuestion(new MDS3Question("E0100Z", "None of the above"));

			// Sets every question in the list to checkbox style, including the parent, which
			// already had it.
			foreach (MDS3Question q in mlstQuestions)
			{
				q.AnswerStyle = AnswerListStyle.Checkbox;
			}

			// The option interface is laid out on pnlThis starting below the title line. Only then
			// is the full list registered with the base, using the parent's ID and title.
			BuildQuestionInterface(this.pnlThis, aE0100, ctlTitleLine.Bottom);
			base.Initialize(mlstQuestions, aE0100.QuestionID, aE0100.QuestionTitle);
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created by InitializeComponent, then the base.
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
	#endregion

}
