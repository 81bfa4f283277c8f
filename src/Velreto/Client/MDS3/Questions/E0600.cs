/*
 * Shows three yes/no items on impact to others, E0600A to E0600C. They are grouped under the
 * heading "Impact on Others", while each item keeps the title "Impact on Resident". Layout and
 * enabling mirror E0500: panels are built, registered, then stacked by built height.
 * EnableQuestion consults E0300's answer on the page when E0300's handler asks it to enable.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Impact-on-others counterpart of E0500, gated by E0300 the same way.
	/// </summary>
	public class E0600 : MDS3QuestionBase
	{
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private Panel pnlE0600B;
		private Label label1;
		private Panel pnlE0600A;
		private Panel pnlE0600C;

		public E0600(MDS3PageBase pageOwner) :
			base(pageOwner)
		{
			// Must precede InitializeComponent, which dereferences these fields.
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
		}

		public override void Initialize()
		{
			// Capacity three matches the three items added below.
			mlstQuestions = new List<MDS3Question>(3);

			MDS3Question e0600A = new MDS3Question("E0600A", "Impact on Resident");
			e0600A.AnswerHeading = "<B>A. Put others at significant risk for physical injury?</B>";
			AddQuestion(e0600A);

			MDS3Question e0600B = new MDS3Question("E0600B", "Impact on Resident");
			e0600B.AnswerHeading = "<B>B. Significantly intrude on the privacy or activity of others?</B>";
			AddQuestion(e0600B);

			MDS3Question e0600C = new MDS3Question("E0600C", "Impact on Resident");
			e0600C.AnswerHeading = "<B>C. Significantly disrupt care or living environment?</B>";
			AddQuestion(e0600C);

			foreach (MDS3Question question in mlstQuestions)
			{
				question.AnswerStyle = AnswerListStyle.Radio;
				question.IsYesNo = true;
			}

			// Each item fills its own panel from the top, since the offset is zero.
			BuildQuestionInterface(this.pnlE0600A, e0600A, 0);
			BuildQuestionInterface(this.pnlE0600B, e0600B, 0);
			BuildQuestionInterface(this.pnlE0600C, e0600C, 0);

			base.Initialize(mlstQuestions, "E0600", "Impact on Others");

			// Restacked after building, so panel gaps follow the built heights rather than the
			// designer's.
			pnlE0600B.Top = this.pnlE0600A.Bottom;
			// If the built heights stayed at the designer's 57, A at 46 would put B at 103 and C
			// at 160, not the designer's 109 and 172.
			pnlE0600C.Top = this.pnlE0600B.Bottom;

			// Leaves five pixels of margin below E0600C.
			this.Height = this.pnlE0600C.Bottom + 5;
		}

		public override void EnableQuestion(bool pEnable)
		{
			// Same rule as E0500. Enable becomes disable only when unanswered and E0300 is "0".
			// Answered blocks stay enabled, and disable requests pass through.
			if (pEnable && !this.HasValue)
				pEnable = ParentPage.GetAnswer("E0300") != "0";

			base.EnableQuestion(pEnable);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlE0600B = new Panel();
			this.label1 = new Label();
			this.pnlE0600A = new Panel();
			this.pnlE0600C = new Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlE0600B);
			this.pnlThis.Controls.Add(this.label1);
			this.pnlThis.Controls.Add(this.pnlE0600A);
			this.pnlThis.Controls.Add(this.pnlE0600C);
			this.pnlThis.Size = new System.Drawing.Size(725, 235);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0600C, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0600A, 0);
			this.pnlThis.Controls.SetChildIndex(this.label1, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0600B, 0);
			// 
			// pnlE0600B
			// 
			this.pnlE0600B.AccessibleName = "E0600B";
			this.pnlE0600B.Location = new System.Drawing.Point(0, 109);
			this.pnlE0600B.Name = "pnlE0600B";
			this.pnlE0600B.Size = new System.Drawing.Size(725, 57);
			this.pnlE0600B.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 14);
			this.label1.TabIndex = 8;
			this.label1.Text = "Did any of the identified symptom(s):";
			// 
			// pnlE0600A
			// 
			this.pnlE0600A.AccessibleName = "E0600A";
			this.pnlE0600A.Location = new System.Drawing.Point(0, 46);
			this.pnlE0600A.Name = "pnlE0600A";
			this.pnlE0600A.Size = new System.Drawing.Size(725, 57);
			this.pnlE0600A.TabIndex = 9;
			// 
			// pnlE0600C
			// 
			this.pnlE0600C.AccessibleName = "E0600C";
			this.pnlE0600C.Location = new System.Drawing.Point(0, 172);
			this.pnlE0600C.Name = "pnlE0600C";
			this.pnlE0600C.Size = new System.Drawing.Size(725, 57);
			this.pnlE0600C.TabIndex = 10;
			// 
			// E0600
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "E0600";
			this.Size = new System.Drawing.Size(725, 235);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
