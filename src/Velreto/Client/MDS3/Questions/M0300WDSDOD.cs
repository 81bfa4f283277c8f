/*
 * Hosts the M0300 pressure-ulcer counts as seven single-character text boxes, each registered as a
 * text-style question in Initialize. Every edit runs through ChangeAnswer, which accepts blank,
 * one dash, eight dashes or a single digit 0–9 before handing off to the base class. It then
 * enables M0610A in the parent section and re-applies EnableQuestion, which gates M0300G2 on
 * M0300G1. ValidateAnswers repeats the same digit checks across all boxes at once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public partial class M0300WDSDOD : MDS3QuestionBase
	{
		public M0300WDSDOD(MDS3PageBase pageOwner): base(pageOwner)
		{
			// The designer code uses these shadowing fields, so they must point at the base
			// controls before InitializeComponent runs, or it would find them null.
			this.pnlThis = base.pnlThis;
			this.lblQuestionID = base.lblQuestionID;
			this.lblQuestionTitle = base.lblQuestionTitle;
			this.pnlTitleColor = base.pnlTitleColor;
			this.ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
		}

		// Call Base Initialize and Create appropriate Quesions and Answers  
		public override void Initialize()
		{
			this.mlstQuestions = new List<MDS3Question>(7);  // increase when adding a question
		 
			// Create the Questions for this Section
			this.AddQuestion(new MDS3Question("M0300B1", "Number of Stage 2 pressure ulcers"));
			this.AddQuestion(new MDS3Question("M0300C1", "Number of Stage 3 pressure ulcers"));
			this.AddQuestion(new MDS3Question("M0300D1", "Number of Stage 4 pressure ulcers"));
			this.AddQuestion(new MDS3Question("M0300E1", "Number of unstageable pressure ulcers, non-removable dressing"));
			this.AddQuestion(new MDS3Question("M0300F1", "Number of unstageable pressure ulcers, slough/eschar"));
			this.AddQuestion(new MDS3Question("M0300G1", "Number of unstageable pressure ulcers, suspected deep tissue injury"));
			this.AddQuestion(new MDS3Question("M0300G2", "Number of unstageable present admission/reentry, sdti"));


			foreach (MDS3Question q in this.mlstQuestions)
			{
				// Date-styled questions keep their style; all others become text answers.
				if (q.AnswerStyle != AnswerListStyle.Date)
					q.AnswerStyle = AnswerListStyle.Text;
			}

			base.Initialize(this.mlstQuestions, "M0300", "Current Number of Unhealed Pressure Ulcers at Each Stage");
		}

		// Base Change Answer then process any other question specific code
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			TextBox txtAnswer = (TextBox)sender;
			if (txtAnswer.Text.Length > 0)
			{
				// One dash or exactly eight dashes bypass the number checks.
				Regex oRegex = new Regex("^\\-{1}$|^\\-{8}$");
				if(!oRegex.IsMatch(txtAnswer.Text))
				{
					int oNumber;
					if (txtAnswer.Text.Length > 1)
					{
						// Setting Text fires TextChanged again, so ChangeAnswer reruns on the
						// single character; returning here keeps this pass from reaching the base.
						// Example: "37" becomes "3", and the rerun accepts 3.
						txtAnswer.Text = txtAnswer.Text.Substring(0, 1);
						return;
					}
					if (!int.TryParse(txtAnswer.Text, out oNumber))
					{
						MessageBox.Show(txtAnswer.Name + ":  This question must contain a valid number.");
						txtAnswer.SelectAll();
						txtAnswer.Focus();
						return;
					}
					if (0 > oNumber || oNumber > 9)
					{
						MessageBox.Show(txtAnswer.Name + ":  The number must be between 0 and 9.");
						txtAnswer.SelectAll();
						txtAnswer.Focus();
						return;
					}
				}
			}

			base.ChangeAnswer(sender, e);

			// Any change that gets this far enables M0610A, whatever the value.
			this.ParentSection.FindQuestion("M0610A").EnableQuestion(true);
			this.EnableQuestion(true);
		}

		// Base Validate Answers then process any question specific validation.  Return true only if no errorMessage
		public override bool ValidateAnswers()
		{
			StringBuilder errors = new StringBuilder();

			foreach (MDS3Question oQuestion in mlstQuestions)
			{
				// Searches only direct children of pnlThis and takes the first match, relying on
				// each text box being named after its question ID.
				var qdesign = pnlThis.Controls.Find(oQuestion.QuestionID, false)[0];
				if(qdesign.Text.Length > 0)
				{
					Regex oRegex = new Regex("^\\-{1}$|^\\-{8}$");
					if (!oRegex.IsMatch(qdesign.Text))
					{
						int oNumber;
						if (!int.TryParse(qdesign.Text, out oNumber))
							errors.AppendLine(oQuestion.QuestionID + ":  This question must contain a valid number.");
						else if (0 > oNumber || oNumber > 9)
							errors.AppendLine(oQuestion.QuestionID + ":  The number must be between 0 and 9.");
					}
				}
			}

			return this.ProcessValidationMessage(ref errors);
		}

		// Enable the question and any control specific items
		public override void EnableQuestion(bool pEnable)
		{
			base.EnableQuestion(pEnable);
			if (pEnable)
			{
				// Example: if M0300G1 is "0" and M0300G2 is empty, G2 is disabled; any text
				// already in G2 keeps it enabled.
				this.M0300G2.Enabled = this.M0300G2.Text.Trim().Length > 0 || this.GetAnswer("M0300G1") != "0";
			}
		}
	}
}
