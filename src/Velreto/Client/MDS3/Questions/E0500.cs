/*
 * Shows three yes/no items, E0500A to E0500C, each built into its own panel and registered as one
 * group. Initialize builds every panel and hands the list to the base. It then stacks the panels
 * by their built heights and sizes the control to fit. EnableQuestion is what E0300's answer
 * handler calls with true. Here it reads E0300's answer from the page and keeps an unanswered
 * block disabled when that answer is "0".
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Three yes/no items whose enabled state follows E0300's answer.
	/// </summary>
	public class E0500 : MDS3QuestionBase
	{
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Panel pnlE0500B;
		private Panel pnlE0500C;
		private Panel pnlE0500A;

		public E0500(MDS3PageBase pageOwner)
			: base(pageOwner)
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
			mlstQuestions = new List<MDS3Question>(3);

			MDS3Question e0500A = new MDS3Question("E0500A", "Impact on Resident");
			e0500A.AnswerHeading = "<B>A. Put the resident at significant risk for physical illness or injury?</B>";
			AddQuestion(e0500A);

			MDS3Question e0500B = new MDS3Question("E0500B", "Impact on Resident");
			e0500B.AnswerHeading = "<B>B. Significantly interfere with the resident's care?</B>";
			AddQuestion(e0500B);

			MDS3Question e0500C = new MDS3Question("E0500C", "Impact on Resident");
			e0500C.AnswerHeading = "<B>C. Significantly interfere with the resident's participation in activities or social interactions?</B>";
			AddQuestion(e0500C);

			// Style and yes/no flag are set on the same objects already added, before any panel is
			// built from them.
			foreach (MDS3Question question in mlstQuestions)
			{
				question.AnswerStyle = AnswerListStyle.Radio;
				question.IsYesNo = true;
			}

			// The zero start offset builds each item from its panel's top. E0800 passes a label's
			// bottom instead.
			BuildQuestionInterface(this.pnlE0500A, e0500A, 0);
			BuildQuestionInterface(this.pnlE0500B, e0500B, 0);
			BuildQuestionInterface(this.pnlE0500C, e0500C, 0);

			base.Initialize(mlstQuestions, "E0500", "Impact on Resident");

			// Panels are restacked after building, so each starts where the previous one ends,
			// whatever height BuildQuestionInterface gave it. This overrides the designer
			// positions.
			pnlE0500B.Top = this.pnlE0500A.Bottom;
			// Example: if A sits at 46 and builds to 80 high, B moves to 126 and C follows from
			// B's new bottom.
			pnlE0500C.Top = this.pnlE0500B.Bottom;

			// Leaves five pixels of margin below the last panel.
			this.Height = this.pnlE0500C.Bottom + 5;
		}

		public override void EnableQuestion(bool pEnable)
		{
			// Disable requests pass through unchanged. An enable request becomes a disable only
			// when nothing is answered yet and E0300 is "0". An existing answer keeps the block
			// editable.
			if (pEnable && !this.HasValue)
				pEnable = (ParentPage.GetAnswer("E0300") != "0");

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
			this.label1 = new Label();
			this.pnlE0500A = new Panel();
			this.pnlE0500B = new Panel();
			this.pnlE0500C = new Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlE0500B);
			this.pnlThis.Controls.Add(this.label1);
			this.pnlThis.Controls.Add(this.pnlE0500A);
			this.pnlThis.Controls.Add(this.pnlE0500C);
			this.pnlThis.Size = new System.Drawing.Size(725, 247);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0500C, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0500A, 0);
			this.pnlThis.Controls.SetChildIndex(this.label1, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlE0500B, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 14);
			this.label1.TabIndex = 5;
			this.label1.Text = "Did any of the identified symptom(s):";
			// 
			// pnlE0500A
			// 
			this.pnlE0500A.AccessibleName = "E0500A";
			this.pnlE0500A.Location = new System.Drawing.Point(0, 46);
			this.pnlE0500A.Name = "pnlE0500A";
			this.pnlE0500A.Size = new System.Drawing.Size(725, 57);
			this.pnlE0500A.TabIndex = 6;
			// 
			// pnlE0500B
			// 
			this.pnlE0500B.AccessibleName = "E0500B";
			this.pnlE0500B.Location = new System.Drawing.Point(0, 109);
			this.pnlE0500B.Name = "pnlE0500B";
			this.pnlE0500B.Size = new System.Drawing.Size(725, 57);
			this.pnlE0500B.TabIndex = 7;
			// 
			// pnlE0500C
			// 
			this.pnlE0500C.AccessibleName = "E0500C";
			this.pnlE0500C.Location = new System.Drawing.Point(0, 172);
			this.pnlE0500C.Name = "pnlE0500C";
			this.pnlE0500C.Size = new System.Drawing.Size(725, 57);
			this.pnlE0500C.TabIndex = 7;
			// 
			// E0500
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "E0500";
			this.Size = new System.Drawing.Size(725, 247);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
