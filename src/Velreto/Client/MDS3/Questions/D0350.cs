/*
 * A yes/no safety notification question that stays disabled unless D0100 is not 0 and D0200I1 is
 * 1, with a further A0310G check on version 11 forms of type 8. Initialize sizes the control to
 * fit a footer label below the answer.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class D0350 : MDS3QuestionBase
	{
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label lblCopy;
		
		public D0350(MDS3PageBase pageOwner) : base(pageOwner)
		{
			// Required constructor
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			InitializeComponent();
		}


		public override void Initialize()
		{
			MDS3Question mds3Question;

			mds3Question = new MDS3Question("D0350", "Safety Notification");
			mds3Question.AnswerHeading = "<B>Was responsible staff or provider informed that there is a potential for resident self harm?</B>";
			mds3Question.IsYesNo = true;
			base.Initialize(mds3Question);
			// Grows the control by the footer's height plus 20 and places the footer 5 pixels
			// above the new bottom edge.
			base.Height += lblCopy.Height + 20;
			lblCopy.Top = base.Height - lblCopy.Height - 5;
		}

		public override void EnableQuestion(bool pEnable)
		{
			// The gates run only when enabling an unanswered question. An already answered
			// question is enabled as asked, and a disable request always passes through.
			if(pEnable == true & this.HasValue == false)
			{
				pEnable = (ParentPage.GetAnswer("D0100") != "0");
				pEnable &= ParentPage.GetAnswer("D0200I1") == "1";
			}

			// add an extra gate on this if this form is Assessment Reason = 8 (VELLABEX)
			if(pEnable == true && this.HasValue == false && this.ParentSection.MDS3Form.IsVersion11 && this.ParentSection.MDS3Form.FormTypeID == 8)
			{
				// Replaces, rather than combines with, the earlier result; this only runs when
				// that result was true.
				pEnable = (this.ParentSection.MDS3Form.QueryCurrentAnswer("A0310G") != "2");
			}

			base.EnableQuestion(pEnable);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lblCopy = new System.Windows.Forms.Label();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.lblCopy);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.lblCopy, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Controls.Add(this.label1);
			this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
			this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
			this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(165, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(483, 15);
			this.label1.TabIndex = 6;
			this.label1.Text = "- Complete only if D0200I1 = 1 indicating possibility of resident self harm";
			// 
			// lblCopy
			// 
			this.lblCopy.AutoSize = true;
			this.lblCopy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCopy.Location = new System.Drawing.Point(10, 40);
			this.lblCopy.Name = "lblCopy";
			this.lblCopy.Size = new System.Drawing.Size(360, 14);
			this.lblCopy.TabIndex = 6;
			this.lblCopy.Text = "Copyright © Pfizer Inc. All rights reserved. Reproduced with permission.";
			// 
			// D0350
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "D0350";
			this.pnlThis.ResumeLayout(false);
			this.pnlThis.PerformLayout();
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
