/*
 * Builds the single-choice question C1000 from answer list 13, renders it into pnlC1000 and sizes
 * the control to the panel plus a 3-pixel margin. The constructor binds the inherited controls
 * before the designer layout. An unanswered question can be enabled only if page answer C0600 is
 * not "0".
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class C1000 : MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base members. They are copied from base before
		/// InitializeComponent, which would otherwise dereference nulls.
		/// </summary>
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;

		public C1000(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
			pnlC1000.BackColor = System.Drawing.SystemColors.Window;

			pnlThis.BackColor = base.VELRETO_BLUE;
		}

		public override void Initialize()
		{
			// must be instantiated before adding controls
			mlstQuestions = new List<MDS3Question>(1);

			// Create the list of questions
			MDS3Question question = new MDS3Question("C1000", "Cognitive Skills for Daily Decision Making");
			question.AnswerHeading = "<B>Made decisions regarding tasks of daily life</B>";
			PopulateAnswersFromListID(ref question, 13);
			AddQuestion(question);

			// Build the question panels
			BuildQuestionInterface(pnlC1000, question, 0);

			// The height that follows is pnlC1000.Bottom + 3, so 24 + 32 + 3 = 59 with the
			// designer sizes, down from 127.
			base.Initialize(mlstQuestions, question.QuestionID, question.QuestionTitle);

			// adjust height of question panel
			base.Height = pnlC1000.Bottom + 3;
		}

		#region Enable Question
		public override void EnableQuestion(bool pEnable)
		{
			if (pEnable && !HasValue)
			{
				// This applies only when enabling with no value; anything but the exact string
				// "0", including null, enables the question.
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
		private System.Windows.Forms.Panel pnlC1000;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlC1000 = new System.Windows.Forms.Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlC1000);
			this.pnlThis.Size = new System.Drawing.Size(725, 127);
			this.pnlThis.Controls.SetChildIndex(this.pnlC1000, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point(3, 0);
			this.pnlTitleColor.Size = new System.Drawing.Size(719, 23);
			// 
			// pnlC1000
			// 
			this.pnlC1000.AccessibleName = "C1000";
			this.pnlC1000.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlC1000.Location = new System.Drawing.Point(3, 24);
			this.pnlC1000.Name = "pnlC1000";
			this.pnlC1000.Size = new System.Drawing.Size(719, 32);
			this.pnlC1000.TabIndex = 8;
			// 
			// C1000
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "C1000";
			this.Size = new System.Drawing.Size(725, 127);
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
