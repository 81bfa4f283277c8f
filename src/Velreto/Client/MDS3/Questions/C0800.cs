/*
 * Builds the single-choice question C0800 from answer list 12 and renders it into pnlC0800. The
 * constructor binds the inherited controls before the designer layout runs, and Initialize shrinks
 * the control to fit the panel. Enabling an unanswered question depends on page answer C0600 not
 * being "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class C0800 : MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base members. They must be assigned from base before
		/// InitializeComponent dereferences them, or layout fails on null.
		/// </summary>
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;

		public C0800(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
			pnlC0800.BackColor = System.Drawing.SystemColors.Window;

			pnlThis.BackColor = base.VELRETO_BLUE;
		}

		public override void Initialize()
		{
			// must be instantiated before adding controls
			mlstQuestions = new List<MDS3Question>(1);

			// Create the list of questions
			MDS3Question question = new MDS3Question("C0800", "Long-term Memory OK");
			question.AnswerHeading = "<B>Seems or appears to recall long past</B>";
			PopulateAnswersFromListID(ref question, 12);
			AddQuestion(question);

			// Build the question panels
			BuildQuestionInterface(pnlC0800, question, 0);

			// Afterwards the height becomes pnlC0800.Bottom, 24 + 32 = 56 with the designer sizes,
			// instead of 86.
			base.Initialize(mlstQuestions, question.QuestionID, question.QuestionTitle);

			// adjust height of question panel
			base.Height = pnlC0800.Bottom;
		}

		#region Enable Question
		public override void EnableQuestion(bool pEnable)
		{
			if (pEnable && !HasValue)
			{
				// This runs only when enabling an unanswered question; a question that already has
				// a value stays enabled. Any answer other than the exact string "0", including
				// null, allows it.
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
		/// <summary>
		/// The panel sits at y 24, directly under the 23-pixel title bar placed at y 0.
		/// </summary>
		private System.Windows.Forms.Panel pnlC0800;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlC0800 = new System.Windows.Forms.Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlC0800);
			this.pnlThis.Size = new System.Drawing.Size(725, 86);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlC0800, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point(3, 0);
			this.pnlTitleColor.Size = new System.Drawing.Size(719, 23);
			// 
			// pnlC0800
			//
			this.pnlC0800.AccessibleName = "C0800";
			this.pnlC0800.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlC0800.Location = new System.Drawing.Point(3, 24);
			this.pnlC0800.Name = "pnlC0800";
			this.pnlC0800.Size = new System.Drawing.Size(719, 32);
			this.pnlC0800.TabIndex = 7;
			// 
			// C0800
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "C0800";
			this.Size = new System.Drawing.Size(725, 86);
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
