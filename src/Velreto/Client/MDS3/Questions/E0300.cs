/*
 * Shows one yes/no question whose answer decides what comes next. Each answer change enables the
 * E0800 skip link only for "0", then asks E0500A and E0600A on the same page to enable themselves,
 * leaving each to apply its own E0300 check. The constructor must copy the base controls into the
 * shadowing fields before InitializeComponent lays them out. Initialize runs later and registers
 * the question.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Gate question for E0500 and E0600. An answer of "0" also offers a skip to E0800.
	/// </summary>
	public class E0300 : MDS3QuestionBase
	{
		protected Label lblQuestionID;
		protected Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts disabled from the designer, so the skip is unavailable until ChangeAnswer sees
		/// "0".
		/// </summary>
		private LinkLabel lnkToE0800;
		private PictureBox pictureBox1;
		private Label label1;
		private PictureBox pictureBox2;

		public E0300(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			// These aliases must be set before InitializeComponent, which calls SuspendLayout and
			// Controls.Add on pnlThis, pnlTitleColor and ctlTitleLine.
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

			MDS3Question questionOne = new MDS3Question("E0300", "Overall Presence of Behavioral Symptoms");
			questionOne.AnswerStyle = AnswerListStyle.Radio;
			questionOne.AnswerHeading = "<B>Were any behavioral symptoms in questions E0200 coded 1, 2, or 3?</B>";
			questionOne.IsYesNo = true;
			AddQuestion(questionOne);

			base.Initialize(questionOne);
		}

		public override void ChangeAnswer(object sender, EventArgs e)
		{
			// Runs before AnswerString is read below, so the base handling of this change comes
			// first.
			base.ChangeAnswer(sender, e);

			// The skip is enabled only for "0". Any other answer string disables it.
			lnkToE0800.Enabled = (mlstQuestions[0].AnswerString == "0");

			// Always passes true, because E0500 and E0600 check E0300 themselves. Null when the
			// page lacks them.
			MDS3QuestionBase otherQuestion = ParentPage.FindQuestion("E0500A");
			// Example: with E0300 at "0" and E0500 unanswered, this true request still leaves
			// E0500 disabled.
			if (otherQuestion != null)
				otherQuestion.EnableQuestion(true);

			otherQuestion = ParentPage.FindQuestion("E0600A");
			if (otherQuestion != null)
				otherQuestion.EnableQuestion(true);
		}

		private void lnkToE0800_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ParentSection.MDS3Form.NavigateTo("E0800");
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
			this.lnkToE0800 = new LinkLabel();
			this.label1 = new Label();
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.pictureBox2);
			this.pnlThis.Controls.Add(this.label1);
			this.pnlThis.Controls.Add(this.lnkToE0800);
			this.pnlThis.Controls.Add(this.pictureBox1);
			this.pnlThis.Size = new System.Drawing.Size(725, 90);
			this.pnlThis.Controls.SetChildIndex(this.pictureBox1, 0);
			this.pnlThis.Controls.SetChildIndex(this.lnkToE0800, 0);
			this.pnlThis.Controls.SetChildIndex(this.label1, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.pictureBox2, 0);
			// 
			// lnkToE0800
			// 
			this.lnkToE0800.AutoSize = true;
			this.lnkToE0800.Enabled = false;
			this.lnkToE0800.Location = new System.Drawing.Point(117, 49);
			this.lnkToE0800.Name = "lnkToE0800";
			this.lnkToE0800.Size = new System.Drawing.Size(161, 14);
			this.lnkToE0800.TabIndex = 5;
			this.lnkToE0800.TabStop = true;
			this.lnkToE0800.Text = "Skip to E0800, Rejection of Care";
			this.lnkToE0800.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkToE0800_LinkClicked);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(117, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(397, 14);
			this.label1.TabIndex = 6;
			this.label1.Text = "Considering all of E0200, Behavioral Symptoms, answer E0500 and E0600 below";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Resources.chk_arrow_rt;
			this.pictureBox1.Location = new System.Drawing.Point(92, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(19, 8);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = Resources.chk_arrow_rt;
			this.pictureBox2.Location = new System.Drawing.Point(92, 71);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(19, 8);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;
			// 
			// E0300
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "E0300";
			this.Size = new System.Drawing.Size(725, 90);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
