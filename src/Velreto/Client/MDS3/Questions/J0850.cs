/*
 * Builds a single radio-button question with three frequency answers in its own panel, and
 * disables it based on the answers to J0300, J0700 and J0800Z. The constructor points the
 * shadowing fields at the base-class controls before InitializeComponent runs, because the
 * designer code works through these fields. Initialize creates the answer list and lays it out in
 * pnlJ0850. It then passes the question to the base class and sizes the whole control to that
 * panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class J0850 : MDS3QuestionBase
	{
		#region Wizard-Generated

		/// <summary>
		/// Each field hides the base member of the same name and stays null until the constructor
		/// copies the base control into it.
		/// </summary>
		protected new Label lblQuestionID;
		protected new Label lblQuestionTitle;
		protected new ctlLine ctlTitleLine;
		protected new PanelNotification pnlThis;
		protected new Panel pnlTitleColor;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;
		private Panel pnlJ0850;

        #region Control Manifest


        public J0850( MDS3PageBase pageOwner )
			: base( pageOwner )
		{
			// These assignments must precede InitializeComponent, which calls SuspendLayout and
			// Controls.Add on these fields and would throw on null.
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.pnlJ0850.BackColor = System.Drawing.SystemColors.Window;
			//this is due to the the transparent checkboxes
			this.pnlThis.BackColor = VELRETO_BLUE;
		}

        #endregion

        #region MDS3QuestionBase Implementation

		#region Initialization

		public override void Initialize()
		{
			// Primary interface initialization...  The rest is defined by the user action.
			mlstQuestions = new List<MDS3Question>( 1 );

			//create questions and answers for this question
			MDS3Question q_main = new MDS3Question( "J0850", "Frequency of Indicator of Pain or Possible Pain" );
			q_main.AnswerStyle = AnswerListStyle.Radio;
			q_main.AnswerHeading = "Frequency with which resident complains or shows evidence of pain or possible pain";
			q_main.AvailableAnswers.Add( new MDS3Answer( "1", "<B>Indicators of pain</B> or possible pain observed <B>1 to 2 days" ) );
			q_main.AvailableAnswers.Add( new MDS3Answer( "2", "<B>Indicators of pain</B> or possible pain observed <B>3 to 4 days" ) );
			q_main.AvailableAnswers.Add( new MDS3Answer( "3", "<B>Indicators of pain</B> or possible pain observed <B>daily" ) );
			this.AddQuestion( q_main );

			//build the main interface
			BuildQuestionInterface( pnlJ0850, q_main, 0 );

			//initialize the base class
			base.Initialize( q_main, false );

			this.pnlJ0850.Height += 5;

			// Height follows the panel's final bottom plus 3 pixels; with the designer layout,
			// bottom 23+86=109 becomes 114 after the 5-pixel growth, giving 117, unless
			// BuildQuestionInterface resized the panel first.
			this.Height = this.pnlJ0850.Bottom + 3;

		}

        #endregion

        #endregion

        public override void EnableQuestion( bool pEnable )
        {
			// Each check runs only while pEnable is still true and no answer is stored, so J0300
			// of "0", J0700 of "0" or J0800Z of "1" disables the question; once it holds a value,
			// these answers are not consulted.
			if( pEnable && !HasValue )
				pEnable = ParentSection.GetAnswer( "J0300" ) != "0";
			if( pEnable && !HasValue )
				pEnable = ParentSection.GetAnswer( "J0700" ) != "0";
			if( pEnable && !HasValue )
				pEnable = ParentSection.GetAnswer( "J0800Z" ) != "1";

			base.EnableQuestion( pEnable );
        }

        #endregion

        #region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer code never creates components, so in practice only the base disposal
			// does work here.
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
			this.pnlJ0850 = new System.Windows.Forms.Panel();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add( this.pnlJ0850 );
			this.pnlThis.Size = new System.Drawing.Size( 725, 131 );
			this.pnlThis.Controls.SetChildIndex( this.pnlJ0850, 0 );
			this.pnlThis.Controls.SetChildIndex( this.ctlTitleLine, 0 );
			this.pnlThis.Controls.SetChildIndex( this.pnlTitleColor, 0 );
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point( 3, 0 );
			this.pnlTitleColor.Size = new System.Drawing.Size( 719, 23 );
			// 
			// pnlJ0850
			// 
			this.pnlJ0850.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pnlJ0850.Location = new System.Drawing.Point( 3, 23 );
			this.pnlJ0850.Name = "pnlJ0850";
			this.pnlJ0850.Size = new System.Drawing.Size( 719, 86 );
			this.pnlJ0850.TabIndex = 5;
			// 
			// J0850
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "J0850";
			this.Size = new System.Drawing.Size( 725, 131 );
			this.pnlThis.ResumeLayout( false );
			this.pnlTitleColor.ResumeLayout( false );
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout( false );

		}
		#endregion
	}
}
