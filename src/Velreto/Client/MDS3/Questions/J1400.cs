using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Prognosis: one yes/no question placed under the designer's explanatory label.
	/// </summary>
	public class J1400 : MDS3QuestionBase
	{
		#region Wizard-Generated

		protected new Label lblQuestionID;
		protected new Label lblQuestionTitle;
		protected new ctlLine ctlTitleLine;
		protected new PanelNotification pnlThis;
		protected new Panel pnlTitleColor;

		private System.ComponentModel.IContainer components = null;
		private ctlHTMLLabel lblAnswerTitle;

        #region Control Manifest


        public J1400( MDS3PageBase pageOwner ) 
			: base( pageOwner )
		{
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        #endregion

        #region MDS3QuestionBase Implementation

		#region Initialization

		/// <summary>
		/// The answers start 3 pixels above the bottom of lblAnswerTitle. With its designer top of
		/// 27 and height of 28 that bottom is 55, so the answers begin at 52.
		/// </summary>
		public override void Initialize()
		{
			// Primary interface initialization...  The rest is defined by the user action.
			mlstQuestions = new List<MDS3Question>( 1 );

			//create questions and answers for this question
			MDS3Question q_main = new MDS3Question( "J1400", "Prognosis" );
			// No answers are added here; this flag marks the question as yes/no instead.
			q_main.IsYesNo = true;
			this.AddQuestion( q_main );

			//build the main interface
			BuildQuestionInterface( pnlThis, q_main, lblAnswerTitle.Bottom - 3 );

			//initialize the base class
			base.Initialize( q_main, false );
		}

        #endregion

        #endregion

        #endregion

        #region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Designer Generated Methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAnswerTitle = new Velreto.Client.Common.ctlHTMLLabel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.lblAnswerTitle);
			this.pnlThis.Controls.SetChildIndex(this.lblAnswerTitle, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			// 
			// lblAnswerTitle
			// 
			this.lblAnswerTitle.LineSpacing = 0F;
			this.lblAnswerTitle.Location = new System.Drawing.Point(15, 27);
			this.lblAnswerTitle.Name = "lblAnswerTitle";
			this.lblAnswerTitle.Size = new System.Drawing.Size(697, 28);
			this.lblAnswerTitle.TabIndex = 5;
			this.lblAnswerTitle.Text = "Does the resident have a condition or chronic disease that may result in a <B>life expectancy of less than 6 months?</B>  (Requires physician documentation)";
			// 
			// J1400
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "J1400";
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
