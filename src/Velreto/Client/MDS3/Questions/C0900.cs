/*
 * Builds the multi-select question C0900 as one parent question with five checkbox answers, plus
 * one sub-question per answer code. All six questions go into mlstQuestions and are handed to the
 * base class. Only the parent is rendered, into pnlC0900, and the control is then sized to that
 * panel. The question may be enabled only when it has a value or page answer C0600 is not "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class C0900 : MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base members; the constructor fills them before
		/// InitializeComponent uses them.
		/// </summary>
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;

		public C0900(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
			pnlC0900.BackColor = System.Drawing.SystemColors.Window;

			pnlThis.BackColor = base.VELRETO_BLUE;
		}

		public override void Initialize()
		{
			// must be instantiated before adding controls
			mlstQuestions = new List<MDS3Question>(6);

			// Create the list of questions
			MDS3Question question = new MDS3Question("C0900", "Memory/Recall Ability");
			// The checkbox style plus the answer codes A, B, C, D and Z let several answers be
			// ticked at once.
			question.AnswerStyle = AnswerListStyle.Checkbox;
			question.AnswerHeading = "<B>Check all that the resident was normally able to recall</B>";
			question.AvailableAnswers.Add(new MDS3Answer("A", "<B>Current season</B>"));
			question.AvailableAnswers.Add(new MDS3Answer("B", "<B>Location of own room</B>"));
			question.AvailableAnswers.Add(new MDS3Answer("C", "<B>Staff names and faces</B>"));
			question.AvailableAnswers.Add(new MDS3Answer("D", "<B>That he or she is in a nursing home/hospital swing bed</B>"));
			question.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above</B> were recalled"));
			AddQuestion(question);

			// These five sub-questions carry the IDs C0900A to C0900Z, one per answer code above.
			// With the parent they make six entries, matching the list's initial capacity.
			AddQuestion(new MDS3Question("C0900A", "Current season"));
			AddQuestion(new MDS3Question("C0900B", "Location of own room"));
			AddQuestion(new MDS3Question("C0900C", "Staff names and faces"));
			AddQuestion(new MDS3Question("C0900D", "That he or she is in a nursing home/swing bed unit"));
			AddQuestion(new MDS3Question("C0900Z", "None of the above were recalled"));

			// The loop sets the checkbox style on every entry, including the parent that already
			// has it, so the sub-questions match it.
			foreach (MDS3Question oQuestion in mlstQuestions)
			{
				oQuestion.AnswerStyle = AnswerListStyle.Checkbox;
			}

			// Build the question panels
			BuildQuestionInterface(pnlC0900, question, 0);

			// Afterwards the height becomes 24 + 62 = 86 with the designer sizes.
			base.Initialize(mlstQuestions, question.QuestionID, question.QuestionTitle);

			// adjust height of question panel
			base.Height = pnlC0900.Bottom;
		}

		#region Enable Question
		public override void EnableQuestion(bool pEnable)
		{
			if (pEnable && !HasValue)
			{
				// An unanswered question is enabled unless C0600 is exactly "0"; a question that
				// already has a value ignores this check.
				pEnable = ParentPage.GetAnswer("C0600") != "0";
			}

			base.EnableQuestion(pEnable);
		}
		#endregion

		#region Designer's Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlC0900;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlC0900 = new System.Windows.Forms.Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlC0900);
			this.pnlThis.Size = new System.Drawing.Size(725, 149);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlC0900, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point(3, 0);
			this.pnlTitleColor.Size = new System.Drawing.Size(719, 23);
			// 
			// pnlC0900
			// 
			this.pnlC0900.AccessibleName = "C0900";
			this.pnlC0900.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlC0900.Location = new System.Drawing.Point(3, 24);
			this.pnlC0900.Name = "pnlC0900";
			this.pnlC0900.Size = new System.Drawing.Size(719, 62);
			this.pnlC0900.TabIndex = 8;
			// 
			// C0900
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "C0900";
			this.Size = new System.Drawing.Size(725, 149);
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
