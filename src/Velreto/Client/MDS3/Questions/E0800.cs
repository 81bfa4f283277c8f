/*
 * Shows one four-choice frequency question under an HTML heading label whose text comes from the
 * control's resources. Initialize builds the answers into the main panel, starting at that label's
 * bottom edge, and then registers the question. Nothing here reacts to answer changes. E0300's
 * skip link reaches this question by its ID.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Target of E0300's skip link. Holds one frequency question with no links or dependent
	/// questions.
	/// </summary>
	public class E0800 : MDS3QuestionBase
	{
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Laid out at y 28 with height 41, so its Bottom is 69 when Initialize reads it, provided
		/// nothing resizes it first.
		/// </summary>
		private ctlHTMLLabel lblAnswerHeading;

		public E0800(MDS3PageBase pageOwner) :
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
			mlstQuestions = new List<MDS3Question>(1);

			MDS3Question questionOne = new MDS3Question("E0800", "Rejection of Care - Presence && Frequency");
			questionOne.AnswerStyle = AnswerListStyle.Radio;
			// Codes "0" to "3" rise with the number of days the behaviour occurred. E0900 uses the
			// same scale.
			questionOne.AvailableAnswers.Add(new MDS3Answer("0", "<B>Behavior not exhibited</B>"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("1", "<B>Behavior of this type occurred 1 to 3 days</B>"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("2", "<B>Behavior of this type occurred 4 to 6 days,</B> but less than daily"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("3", "<B>Behavior of this type occurred daily</B>"));
			AddQuestion(questionOne);

			// Answers start at the heading label's bottom edge so they do not overlap it. The
			// heading text comes from the resource file, not AnswerHeading.
			BuildQuestionInterface(this.pnlThis, questionOne, lblAnswerHeading.Bottom);

			// E0300 and E0900 call the one-argument form without building anything. This one uses
			// an overload with false, after building the interface itself.
			base.Initialize(questionOne, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides laying out the heading label, this restyles the inherited clear button's flat
		/// appearance.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(E0800));
			this.lblAnswerHeading = new ctlHTMLLabel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.lblAnswerHeading);
			this.pnlThis.Size = new System.Drawing.Size(725, 172);
			this.pnlThis.Controls.SetChildIndex(this.lblAnswerHeading, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			// 
			// btnClear
			// 
			this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
			this.btnClear.FlatAppearance.BorderSize = 0;
			this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			// 
			// lblAnswerHeading
			// 
			this.lblAnswerHeading.LineSpacing = 0F;
			this.lblAnswerHeading.Location = new System.Drawing.Point(10, 28);
			this.lblAnswerHeading.Name = "lblAnswerHeading";
			this.lblAnswerHeading.Size = new System.Drawing.Size(702, 41);
			this.lblAnswerHeading.TabIndex = 5;
			this.lblAnswerHeading.Text = resources.GetString("lblAnswerHeading.Text");
			// 
			// E0800
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "E0800";
			this.Size = new System.Drawing.Size(725, 172);
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
