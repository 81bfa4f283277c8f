/*
 * Derives the total severity score from the nine column 2 interview answers, D0200A2 through
 * D0200I2, held on the parent page, and shows it in a read-only label. Initialize registers the
 * question as a text answer and then calls SetAnswer. SetAnswer ignores its arguments and
 * recomputes the score from the page each time, so it can be called whenever an input changes.
 * After each recomputation it enables D0500A1 if the section holds it, while this question's own
 * EnableQuestion does nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class D0300 : MDS3QuestionBase
	{
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private Label lblAnswer;
		private Panel pnlInstructions;
		private ctlHTMLLabel ctlHTMLLabel1;
		private Label label1;

		/// <summary>
		/// Copies the base class's controls into the same-named fields before InitializeComponent
		/// runs, because that method lays out those controls.
		/// </summary>
		public D0300(MDS3PageBase pageOwner) : base(pageOwner)
		{
			// Required constructor
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();

			// Standard color scheme for this section
			pnlTitleColor.ForeColor = System.Drawing.Color.White;
			pnlTitleColor.BackColor = VELRETO_BLUE;
			pnlThis.BackColor = VELRETO_BLUE;
			pnlInstructions.BackColor = System.Drawing.SystemColors.Window;
			lblAnswer.BackColor = System.Drawing.SystemColors.Window;
			btnClear.Visible = false;
		}


		public override void Initialize()
		{
			MDS3Question mds3Question;
	
			mds3Question = new MDS3Question("D0300", "Total Severity Score");
			mds3Question.AnswerStyle = AnswerListStyle.Text;
			base.Initialize(mds3Question, false);
			SetAnswer(string.Empty, string.Empty);
		}


		#region Research and Mini-Map operations

		public override void SetAnswer(string pQuestionID, object pValue)
		{
			// These tallies are shared across the nine ScoreInterview calls through ref
			// parameters: the summed frequency scores, unanswered items, items answered with a
			// dash, and whether any column 1 answer exists.
			int nTotalScore = 0;
			int numStrikes = 0;
			int numDashes = 0;
			bool hasCol1Answer = false;

			// sum the user answers
			ScoreInterview("D0200A2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200B2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200C2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200D2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200E2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200F2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200G2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200H2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);
			ScoreInterview("D0200I2", ref nTotalScore, ref numStrikes, ref numDashes, ref hasCol1Answer);

			// The order of checks matters: a dash also counts as a strike, so nine dashes must be
			// caught before the three-strike rule would turn them into 99.
			if(numDashes == 9)
			{
				mlstQuestions[0].Answer = "-";
			}
			else if(hasCol1Answer == false)
			{
				mlstQuestions[0].Answer = "";
			}
			else if(numStrikes >= 3)
			{
				mlstQuestions[0].Answer = 99;
			}
			else
			{
				// Scales the sum up to nine items. For example, a sum of 20 with one strike gives
				// 20 × 9/8 = 22.5, which rounds away from zero to 23.
				mlstQuestions[0].Answer = System.Convert.ToInt32(Math.Round(nTotalScore * (9f / (9f - numStrikes)), MidpointRounding.AwayFromZero));
			}

			lblAnswer.Text = mlstQuestions[0].AnswerString;
			var nextQuestion = ParentSection.FindQuestion("D0500A1");
			if(nextQuestion != null)
			{
				nextQuestion.EnableQuestion(true);
			}
		}

		/// <summary>
		/// Adds one item's column 2 answer to the tallies. The column 1 ID is the first six
		/// characters plus 1, so D0200A2 reads D0200A1. A non-numeric, non-dash answer makes
		/// Convert.ToInt32 throw.
		/// </summary>
		private void ScoreInterview(string pQuestionID, ref int pTotal, ref int pStrikes, ref int pDashes, ref bool pHasCol1Answer)
		{
			string col1Answer;
			string answer;
			
			col1Answer = ParentPage.GetAnswer(pQuestionID.Substring(0,6) + "1");
			pHasCol1Answer |= (col1Answer.Length > 0);

			answer = ParentPage.GetAnswer(pQuestionID);
			if(answer == "-")
			{
				pDashes++;
				pStrikes++;
			}
			else if(answer.Length > 0)
			{
				pTotal += Convert.ToInt32(answer);
			}
			else
			{
				pStrikes++;
			}
		}
		#endregion

		public override void EnableQuestion(bool pEnable)
		{
			// Do nothing.  A formula question should only be enabled from its dependent input question.
		}


		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAnswer = new System.Windows.Forms.Label();
			this.pnlInstructions = new System.Windows.Forms.Panel();
			this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
			this.label1 = new System.Windows.Forms.Label();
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
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlInstructions, 0);
			this.pnlThis.Controls.SetChildIndex(this.lblAnswer, 0);
			// 
			// lblAnswer
			// 
			this.lblAnswer.AutoSize = true;
			this.lblAnswer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAnswer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnswer.Location = new System.Drawing.Point(25, 34);
			this.lblAnswer.Name = "lblAnswer";
			this.lblAnswer.Padding = new System.Windows.Forms.Padding(6, 4, 5, 1);
			this.lblAnswer.Size = new System.Drawing.Size(35, 23);
			this.lblAnswer.TabIndex = 9;
			this.lblAnswer.Text = "99";
			// 
			// pnlInstructions
			// 
			this.pnlInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.pnlInstructions.Controls.Add(this.ctlHTMLLabel1);
			this.pnlInstructions.Controls.Add(this.label1);
			this.pnlInstructions.Location = new System.Drawing.Point(71, 28);
			this.pnlInstructions.Name = "pnlInstructions";
			this.pnlInstructions.Size = new System.Drawing.Size(650, 37);
			this.pnlInstructions.TabIndex = 10;
			// 
			// ctlHTMLLabel1
			// 
			this.ctlHTMLLabel1.LineSpacing = 0F;
			this.ctlHTMLLabel1.Location = new System.Drawing.Point(7, 3);
			this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
			this.ctlHTMLLabel1.Size = new System.Drawing.Size(631, 15);
			this.ctlHTMLLabel1.TabIndex = 6;
			this.ctlHTMLLabel1.Text = "<B>Add scores for all frequency responses in Column 2,</B> Symptom Frequency. Tota" +
    "l score must be between 0 and 27.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(463, 14);
			this.label1.TabIndex = 7;
			this.label1.Text = "Enter 99 if unable to complete interview (i.e., Symptom Frequency is blank for 3 or" +
    " more items).";
			// 
			// D0300
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "D0300";
			this.Size = new System.Drawing.Size(725, 69);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.pnlInstructions.ResumeLayout(false);
			this.pnlInstructions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
