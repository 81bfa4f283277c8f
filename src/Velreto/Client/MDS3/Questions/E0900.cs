/*
 * Shows one four-choice wandering-frequency question. Initialize registers it and then, depending
 * on the form's type ID, may hide the E1100 skip link and its arrow. Each answer change enables
 * the link only for "0" and asks E1000A on the same page for the opposite state. The handler
 * therefore always requests opposite states for the two. A link click moves the form to E1100.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Frequency question whose answer gates E1000A and a skip to E1100.
	/// </summary>
	public class E0900 : MDS3QuestionBase
	{
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private LinkLabel lnkToE1100;
		private PictureBox pictureBox1;

		public E0900(MDS3PageBase pageOwner)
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
			mlstQuestions = new List<MDS3Question>(1);

			MDS3Question questionOne = new MDS3Question("E0900", "Wandering - Presence && Frequency");
			questionOne.AnswerStyle = AnswerListStyle.Radio;
			questionOne.AnswerHeading = "<B>Has the resident wandered?</B>";
			questionOne.AvailableAnswers.Add(new MDS3Answer("0", "<B>Behavior not exhibited</B>"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("1", "<B>Behavior of this type occurred 1 to 3 days</B>"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("2", "<B>Behavior of this type occurred 4 to 6 days,</B> but less than daily"));
			questionOne.AvailableAnswers.Add(new MDS3Answer("3", "<B>Behavior of this type occurred daily</B>"));
			AddQuestion(questionOne);

			base.Initialize(questionOne);

			// Read after base.Initialize, from the form that owns this question's section.
			int	formTypeID = ParentSection.MDS3Form.FormTypeID;

			// Form types 3, 4, 7, 8, 9 and 10 hide the skip link and its arrow. All other types
			// show them. ChangeAnswer still toggles Enabled on the hidden link.
			switch (formTypeID)
			{
				// Example: type 5 matches no case, so the link and arrow stay visible.
				case 3:
				case 4:
				case 7:
				case 8:
				case 9:
				case 10:
					this.lnkToE1100.Visible = false;
					this.pictureBox1.Visible = false;
					break;
			}
		}

		public override void ChangeAnswer(object sender, EventArgs e)
		{
			base.ChangeAnswer(sender, e);

			// True means "0", behaviour not exhibited: the skip turns on and E1000A turns off. Any
			// other answer does the reverse.
			bool questionEnable = mlstQuestions[0].AnswerString == "0";
			lnkToE1100.Enabled = questionEnable;

			// Null when the page lacks E1000A, in which case only the link changes.
			MDS3QuestionBase question = ParentPage.FindQuestion("E1000A");
			// Unlike E0300, this passes the computed flag, so E1000A is disabled directly from
			// here.
			if (question != null)
				question.EnableQuestion(!questionEnable);
		}

		private void lnkToE1100_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ParentSection.MDS3Form.NavigateTo("E1100");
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
		/// The link starts disabled at x 218, with its arrow at x 193 to its left.
		/// </summary>
		private void InitializeComponent()
		{
			this.lnkToE1100 = new LinkLabel();
			this.pictureBox1 = new PictureBox();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.lnkToE1100);
			this.pnlThis.Controls.Add(this.pictureBox1);
			this.pnlThis.Size = new System.Drawing.Size(725, 84);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pictureBox1, 0);
			this.pnlThis.Controls.SetChildIndex(this.lnkToE1100, 0);
			// 
			// lnkToE1100
			// 
			this.lnkToE1100.AutoSize = true;
			this.lnkToE1100.Enabled = false;
			this.lnkToE1100.Location = new System.Drawing.Point(218, 49);
			this.lnkToE1100.Name = "lnkToE1100";
			this.lnkToE1100.Size = new System.Drawing.Size(276, 14);
			this.lnkToE1100.TabIndex = 8;
			this.lnkToE1100.TabStop = true;
			this.lnkToE1100.Text = "Skip to E1100, Change in Behavioral or Other Symptoms";
			this.lnkToE1100.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkToE1100_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Resources.chk_arrow_rt;
			this.pictureBox1.Location = new System.Drawing.Point(193, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(19, 8);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// E0900
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "E0900";
			this.Size = new System.Drawing.Size(725, 84);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
