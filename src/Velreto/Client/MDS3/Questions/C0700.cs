/*
 * Builds the single-choice question C0700 as a page control, with a header panel above its title
 * bar. The constructor binds the inherited controls, lays out the panels and sets colours.
 * Initialize then fills the question from answer list 12, renders it into pnlC0700 and trims the
 * control's height to that panel. EnableQuestion lets the question turn on only if it already
 * holds a value or page answer C0600 is not "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class C0700 : MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base members of the same names. The constructor copies the base
		/// references into them before InitializeComponent, which reads them through this and would
		/// throw on their null defaults.
		/// </summary>
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;

		public C0700(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
			pnlC0700.BackColor = System.Drawing.SystemColors.Window;

			pnlThis.BackColor = base.VELRETO_BLUE;
		}

		public override void Initialize()
		{
			// must be instantiated before adding controls
			mlstQuestions = new List<MDS3Question>(1);

			// Create the list of questions
			MDS3Question question = new MDS3Question("C0700", "Short-term Memory OK");
			question.AnswerHeading = "<B>Seems or appears to recall after 5 minutes</B>";
			PopulateAnswersFromListID(ref question, 12);
			AddQuestion(question);

			// Build the question panels
			BuildQuestionInterface(pnlC0700, question, 0);

			// The height set next is measured in pnlThis coordinates: with the designer sizes it
			// is 72 + 42 = 114, down from 134.
			base.Initialize(mlstQuestions, question.QuestionID, question.QuestionTitle);

			// adjust height of question panel
			base.Height = pnlC0700.Bottom;
		}

		#region Enable Question
		public override void EnableQuestion(bool pEnable)
		{
			// The C0600 check applies only while the question is unanswered, so an existing value
			// keeps it enabled. Only the exact string "0" disables it; null or any other answer
			// enables it.
			if (pEnable && !HasValue)
			{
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
		/// This panel is added to the control itself, not to pnlThis, and spans y 3 to 45. That is
		/// why the title bar starts at y 48 and the title line at y 71.
		/// </summary>
		private System.Windows.Forms.Panel pnlBIMS;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlC0700;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlBIMS = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlC0700 = new System.Windows.Forms.Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.pnlBIMS.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlTitleLine
			// 
			this.ctlTitleLine.Location = new System.Drawing.Point(3, 71);
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pnlC0700);
			this.pnlThis.Size = new System.Drawing.Size(725, 134);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlC0700, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point(3, 48);
			this.pnlTitleColor.Size = new System.Drawing.Size(719, 23);
			//
			// pnlBIMS
			//
			this.pnlBIMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBIMS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.pnlBIMS.Controls.Add(this.label2);
			this.pnlBIMS.Controls.Add(this.label1);
			this.pnlBIMS.Location = new System.Drawing.Point(3, 3);
			this.pnlBIMS.Name = "pnlBIMS";
			this.pnlBIMS.Size = new System.Drawing.Size(719, 42);
			this.pnlBIMS.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(447, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "Do not conduct if Brief Interview for Mental Status (C0200-C0500) was completed";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Staff Assessment for Mental Status";
			// 
			// pnlC0700
			// 
			this.pnlC0700.AccessibleName = "C0700";
			this.pnlC0700.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlC0700.Location = new System.Drawing.Point(3, 72);
			this.pnlC0700.Name = "pnlC0700";
			this.pnlC0700.Size = new System.Drawing.Size(719, 42);
			this.pnlC0700.TabIndex = 6;
			// 
			// C0700
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlBIMS);
			this.Name = "C0700";
			this.Size = new System.Drawing.Size(725, 134);
			this.Controls.SetChildIndex(this.pnlThis, 0);
			this.Controls.SetChildIndex(this.pnlBIMS, 0);
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.pnlBIMS.ResumeLayout(false);
			this.pnlBIMS.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
