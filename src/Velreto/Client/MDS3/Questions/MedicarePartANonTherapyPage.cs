/*
 * Builds the Z0150 question block of two free-text codes, A and B. The constructor links the
 * inherited title and panel fields to the base instances before the designer layout runs, and
 * Initialize registers both questions as text answers under the Z0150 heading. Each box sends
 * edits through ChangeAnswer and is length-checked when it loses focus, while ValidateAnswers runs
 * the same checks together. Initialize sets no height of its own here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Z0150 has subquestions identified as A, B
	/// </summary>
	public class MedicarePartANonTherapyPage : MDS3.MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base class members of the same names and stay null until the
		/// constructor copies the base instances into them.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected ctlLine ctlTitleLine;
		protected PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox Z0150A;
		private System.Windows.Forms.TextBox Z0150B;
		private ctlHTMLLabel ctlHTMLLabel2;
		private ctlHTMLLabel ctlHTMLLabel1;

		#region Method - constructor

		/// <summary>
		///  Constructor used when this class is the main MDS form interface.
		/// </summary>
		public MedicarePartANonTherapyPage(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			// copy designer form controls to the inherited declared controls
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// Must follow the copies above, because the designer code adds controls to pnlThis and
			// suspends layout on pnlTitleColor through these fields.
			InitializeComponent();
		}

		#endregion

		#region Method - Initialize MDS_3

		// ----------------------------------------------------------------
		// Initialize
		//  This method runs when instantiating and setting up this subform.
		//  Inherited classes (descending classes) need to call this method
		//  to get the basics of the MDS Base Class setup.
		// ----------------------------------------------------------------
		public override void Initialize()
		{
			// example Populate questions
			// ... you may customize this portion with special rules or
			// data parsing, for example.
			mlstQuestions = new List<MDS3Question>(3);

			AddQuestion(new MDS3Question("Z0150A", "Medicare non-therapy Part A HIPPS code"));
			AddQuestion(new MDS3Question("Z0150B", "RUG version code"));

			// Both questions in the list are plain text answers.
			foreach (MDS3Question q in mlstQuestions)
			{
				q.AnswerStyle = AnswerListStyle.Text;
			}

			base.Initialize(mlstQuestions, "Z0150", "Medicare Part A Non-Therapy Billing");
		}
		#endregion

		#region Method - ChangeAnswer
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			base.ChangeAnswer(sender, e);
		}
		#endregion

		#region Method - ValidateAnswers
		public override bool ValidateAnswers()
		{
			StringBuilder strValidationMessage = new StringBuilder();
			// Empty passes and 5 to 7 characters pass, so a 9-character code adds a message.
			if (Z0150A.Text.Length > 0)
			{
				if (Z0150A.Text.Length < 5 || Z0150A.Text.Length > 7)
				{
					strValidationMessage.AppendLine("Z0150A:  The value should contain between 5 and 7 characters. You have entered " + Z0150A.Text.Length + ".");
				}
			}
			// B has only an upper bound: 10 characters pass, 11 add a message.
			if (Z0150B.Text.Length > 0)
			{
				if (Z0150B.Text.Length > 10)
				{
					strValidationMessage.AppendLine("Z0150B:  The value should contain no more than 10 characters. You have entered " + Z0150B.Text.Length + ".");
				}
			}
			// Collected messages, possibly none, are handed over, and the result is returned as
			// this method's verdict.
			return ProcessValidationMessage(ref strValidationMessage);
		}
		#endregion

		#region Method - Textbox_Leave
		void Textbox_Leave(object sender, EventArgs e)
		{
			// Matches on the Name set in InitializeComponent, so renaming a box means editing
			// these strings too.
			if (((Control)sender).Name == "Z0150A")
			{
				if (Z0150A.Text.Length > 0)
				{
					if (Z0150A.Text.Length < 5 || Z0150A.Text.Length > 7)
					{
						MessageBox.Show("Z0150A:  The value should contain between 5 and 7 characters. You have entered " + Z0150A.Text.Length + ".");
						Z0150A.SelectAll();
						// Clearing raises TextChanged, so ChangeAnswer also sees the rejected
						// value removed; Focus then puts the caret back in the box.
						Z0150A.Clear();
						Z0150A.Focus();
						return;
					}
				}
			}
			else if (((Control)sender).Name == "Z0150B")
			{
				if (Z0150B.Text.Length > 0)
				{
					if (Z0150B.Text.Length > 10)
					{
						MessageBox.Show("Z0150B:  The value must contain no more than 10 characters. You have entered " + Z0150B.Text.Length + ".");
						Z0150B.SelectAll();
						Z0150B.Clear();
						Z0150B.Focus();
						return;
					}
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) moves a control to the front, so the last call leaves Z0150A on
		/// top of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.Z0150A = new System.Windows.Forms.TextBox();
			this.Z0150B = new System.Windows.Forms.TextBox();
			this.ctlHTMLLabel2 = new ctlHTMLLabel();
			this.ctlHTMLLabel1 = new ctlHTMLLabel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.Z0150A);
			this.pnlThis.Controls.Add(this.Z0150B);
			this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
			this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
			this.pnlThis.Size = new System.Drawing.Size(725, 127);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
			this.pnlThis.Controls.SetChildIndex(this.Z0150B, 0);
			this.pnlThis.Controls.SetChildIndex(this.Z0150A, 0);
			// 
			// Z0150A
			// 
			this.Z0150A.AccessibleName = "Z0150A";
			this.Z0150A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Z0150A.Location = new System.Drawing.Point(25, 49);
			this.Z0150A.Name = "Z0150A";
			this.Z0150A.Size = new System.Drawing.Size(118, 22);
			this.Z0150A.TabIndex = 0;
			this.Z0150A.TextChanged += new System.EventHandler(this.ChangeAnswer);
			this.Z0150A.Leave += new System.EventHandler(this.Textbox_Leave);
			// 
			// Z0150B
			// 
			this.Z0150B.AccessibleName = "Z0150B";
			this.Z0150B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Z0150B.Location = new System.Drawing.Point(25, 94);
			this.Z0150B.Name = "Z0150B";
			this.Z0150B.Size = new System.Drawing.Size(118, 22);
			this.Z0150B.TabIndex = 1;
			this.Z0150B.TextChanged += new System.EventHandler(this.ChangeAnswer);
			this.Z0150B.Leave += new System.EventHandler(this.Textbox_Leave);
			// 
			// ctlHTMLLabel2
			// 
			this.ctlHTMLLabel2.AutoSize = true;
			this.ctlHTMLLabel2.LineSpacing = 0F;
			this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 77);
			this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
			this.ctlHTMLLabel2.Size = new System.Drawing.Size(133, 14);
			this.ctlHTMLLabel2.TabIndex = 11;
			this.ctlHTMLLabel2.Text = "<B>B.  RUG version code:";
			// 
			// ctlHTMLLabel1
			// 
			this.ctlHTMLLabel1.AutoSize = true;
			this.ctlHTMLLabel1.LineSpacing = 0F;
			this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 32);
			this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
			this.ctlHTMLLabel1.Size = new System.Drawing.Size(519, 14);
			this.ctlHTMLLabel1.TabIndex = 10;
			this.ctlHTMLLabel1.Text = "<B>A.  Medicare Part A non-therapy HIPPS code</B> (RUG group followed by assessment type indicator):";
			// 
			// MedicarePartANonTherapyPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Z0150";
			this.Size = new System.Drawing.Size(725, 127);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
