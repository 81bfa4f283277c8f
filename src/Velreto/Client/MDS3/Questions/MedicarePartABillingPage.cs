/*
 * Builds the Z0100 question block: two free-text codes (A and B) and a yes/no radio question (C)
 * drawn into its own panel. The constructor links the inherited title and panel fields to the base
 * instances before the designer layout runs. Initialize then registers all three questions with
 * the base class and sizes the control to end just below the radio panel. Both text boxes report
 * each edit through ChangeAnswer and are length-checked when focus leaves them, and
 * ValidateAnswers repeats those checks for the whole block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Z0100 has subquestions identified as A, B, C
	/// </summary>
	public class MedicarePartABillingPage : MDS3.MDS3QuestionBase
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
		private ctlHTMLLabel ctlHTMLLabel1;
		private ctlHTMLLabel ctlHTMLLabel2;
		private System.Windows.Forms.Panel pnlZ0100C;
		private System.Windows.Forms.TextBox Z0100A;
		private System.Windows.Forms.TextBox Z0100B;

		#region Method - constructor

		/// <summary>
		///  Constructor used when this class is the main MDS form interface.
		/// </summary>
		public MedicarePartABillingPage(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			// copy designer form controls to the inherited declared controls
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// Must come after the copies above, because the designer code adds controls to pnlThis
			// and suspends layout on pnlTitleColor through these fields.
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

			AddQuestion(new MDS3Question("Z0100A", "Medicare Part A HIPPS code"));
			AddQuestion(new MDS3Question("Z0100B", "RUG version code"));

			// Runs before Z0100C is added, so only A and B become text answers.
			foreach (MDS3Question q in mlstQuestions)
			{
				q.AnswerStyle = AnswerListStyle.Text;
			}

			// The title carries its own bold markup and doubles as the answer heading; no dash
			// answer is offered beside yes and no.
			MDS3Question z0100C = new MDS3Question("Z0100C", "<B>C.  Is this a Medicare Short Stay assessment?");
			z0100C.AnswerStyle = AnswerListStyle.Radio;
			z0100C.AnswerHeading = z0100C.QuestionTitle;
			z0100C.IsYesNo = true;
			z0100C.IncludeDashAnswer = false;
			AddQuestion(z0100C);

			this.BuildQuestionInterface(pnlZ0100C, z0100C, 0);

			base.Initialize(mlstQuestions, "Z0100", "Medicare Part A Billing");
			// With the designer layout the panel spans 119 to 157, so the control ends 160 pixels
			// tall.
			this.Height = pnlZ0100C.Bottom + 3;
		}
		#endregion

		public override void ChangeAnswer(object sender, EventArgs e)
		{
			base.ChangeAnswer(sender, e);
		}

		public override bool ValidateAnswers()
		{
			StringBuilder strValidationMessage = new StringBuilder();
			// An empty box passes; a 4-character entry, for example, adds a message.
			if (Z0100A.Text.Length > 0)
			{
				if (Z0100A.Text.Length < 5 || Z0100A.Text.Length > 7)
				{
					strValidationMessage.AppendLine("Z0100A:  The value should contain between 5 and 7 characters. You have entered " + Z0100A.Text.Length + ".");
				}
			}
			if (Z0100B.Text.Length > 0)
			{
				if (Z0100B.Text.Length > 10)
				{
					strValidationMessage.AppendLine("Z0100B:  The value should contain no more than 10 characters. You have entered " + Z0100B.Text.Length + ".");
				}
			}
			// Collected messages, possibly none, are handed over, and the result is returned as
			// this method's verdict.
			return ProcessValidationMessage(ref strValidationMessage);
		}

		void Textbox_Leave(object sender, EventArgs e)
		{
			// Matches on the Name set in InitializeComponent, so renaming a box means editing
			// these strings too.
			if (((Control)sender).Name == "Z0100A")
			{
				if (Z0100A.Text.Length > 0)
				{
					if (Z0100A.Text.Length < 5 || Z0100A.Text.Length > 7)
					{
						MessageBox.Show("Z0100A:  The value should contain between 5 and 7 characters. You have entered " + Z0100A.Text.Length + ".");
						Z0100A.SelectAll();
						// Clearing raises TextChanged, so ChangeAnswer also sees the rejected
						// value removed; Focus then puts the caret back in the box.
						Z0100A.Clear();
						Z0100A.Focus();
						return;
					}
				}
			}
			else if (((Control)sender).Name == "Z0100B")
			{
				if (Z0100B.Text.Length > 0)
				{
					if (Z0100B.Text.Length > 10)
					{
						MessageBox.Show("Z0100B:  The value must contain no more than 10 characters. You have entered " + Z0100B.Text.Length + ".");
						Z0100B.SelectAll();
						Z0100B.Clear();
						Z0100B.Focus();
						return;
					}
				}
			}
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
		/// Each SetChildIndex(…, 0) moves a control to the front, so the last call leaves Z0100A on
		/// top of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlHTMLLabel1 = new ctlHTMLLabel();
			this.ctlHTMLLabel2 = new ctlHTMLLabel();
			this.pnlZ0100C = new System.Windows.Forms.Panel();
			this.Z0100B = new System.Windows.Forms.TextBox();
			this.Z0100A = new System.Windows.Forms.TextBox();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.Z0100A);
			this.pnlThis.Controls.Add(this.Z0100B);
			this.pnlThis.Controls.Add(this.pnlZ0100C);
			this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
			this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
			this.pnlThis.Size = new System.Drawing.Size(725, 170);
			this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlZ0100C, 0);
			this.pnlThis.Controls.SetChildIndex(this.Z0100B, 0);
			this.pnlThis.Controls.SetChildIndex(this.Z0100A, 0);
			// 
			// ctlHTMLLabel1
			// 
			this.ctlHTMLLabel1.AutoSize = true;
			this.ctlHTMLLabel1.LineSpacing = 0F;
			this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 31);
			this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
			this.ctlHTMLLabel1.Size = new System.Drawing.Size(457, 14);
			this.ctlHTMLLabel1.TabIndex = 5;
			this.ctlHTMLLabel1.Text = "<B>A.  Medicare Part A HIPPS code</B> (RUG group followed by assessment type indicator):";
			// 
			// ctlHTMLLabel2
			// 
			this.ctlHTMLLabel2.AutoSize = true;
			this.ctlHTMLLabel2.LineSpacing = 0F;
			this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 76);
			this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
			this.ctlHTMLLabel2.Size = new System.Drawing.Size(133, 14);
			this.ctlHTMLLabel2.TabIndex = 6;
			this.ctlHTMLLabel2.Text = "<B>B.  RUG version code:";
			// 
			// pnlZ0100C
			// 
			this.pnlZ0100C.Location = new System.Drawing.Point(0, 119);
			this.pnlZ0100C.Name = "pnlZ0100C";
			this.pnlZ0100C.Size = new System.Drawing.Size(725, 38);
			this.pnlZ0100C.TabIndex = 7;
			// 
			// Z0100B
			// 
			this.Z0100B.AccessibleName = "Z0100B";
			this.Z0100B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Z0100B.Location = new System.Drawing.Point(25, 93);
			this.Z0100B.Name = "Z0100B";
			this.Z0100B.Size = new System.Drawing.Size(118, 22);
			this.Z0100B.TabIndex = 1;
			this.Z0100B.TextChanged += new System.EventHandler(this.ChangeAnswer);
			this.Z0100B.Leave += new System.EventHandler(this.Textbox_Leave);
			// 
			// Z0100A
			// 
			this.Z0100A.AccessibleName = "Z0100A";
			this.Z0100A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Z0100A.Location = new System.Drawing.Point(25, 48);
			this.Z0100A.Name = "Z0100A";
			this.Z0100A.Size = new System.Drawing.Size(118, 22);
			this.Z0100A.TabIndex = 0;
			this.Z0100A.TextChanged += new System.EventHandler(this.ChangeAnswer);
			this.Z0100A.Leave += new System.EventHandler(this.Textbox_Leave);
			// 
			// MedicarePartABillingPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Z0100";
			this.Size = new System.Drawing.Size(725, 170);
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
