/*
 * Builds a checkbox question and registers each of its answers as a sub-question as well. Answers
 * A and B are added only when IsQuestionInMap reports them, while C and Z are always added. The
 * constructor links the shadowing fields to the base controls before InitializeComponent adds a
 * section heading label and a divider line above the title bar. Initialize sets every registered
 * question to checkbox style and lays the answers out from the title line's top. It then passes
 * the whole list to the base class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	public class J1100 : MDS3QuestionBase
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

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private ctlLine ctlLine1;

        #region Control Manifest


        public J1100( MDS3PageBase pageOwner )
			: base( pageOwner )
		{
			// This must run before InitializeComponent, which adds controls to pnlThis and
			// repositions ctlTitleLine and pnlTitleColor through these fields.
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

		public override void Initialize()
		{
			// The capacity is only an initial size: the main question plus two to four
			// sub-questions gives three to five entries, so the list can grow.
			mlstQuestions = new List<MDS3Question>( 4 );

			MDS3Question q_main = new MDS3Question( "J1100", "Indicators of Pain or Possible Pain in the last 5 days" );
			q_main.AnswerStyle = AnswerListStyle.Checkbox;
			q_main.AnswerHeading = "<B>Check all that apply</B>";

			// The main question is registered first. Each answer letter matches a sub-question ID,
			// so answer "C" pairs with J1100C.
			AddQuestion( q_main );
			// If J1100A is absent from the map, neither its checkbox nor its sub-question exists.
			// With both A and B absent, only C and Z are shown.
			if( IsQuestionInMap( "J1100A" ) )
			{
				q_main.AvailableAnswers.Add( new MDS3Answer( "A", "<B>Shortness of breath</B> or trouble breathing <B>with exertion</B> (e.g., walking, bathing, transferring)" ) );
				this.AddQuestion( new MDS3Question( "J1100A", "<B>Shortness of breath</B> or trouble breathing <B>with exertion</B> (e.g., walking, bathing, transferring)" ) );
			}
			if( IsQuestionInMap( "J1100B" ) )
			{
				q_main.AvailableAnswers.Add( new MDS3Answer( "B", "<B>Shortness of breath</B> or trouble breathing <B>when sitting at rest</B>" ) );
				this.AddQuestion( new MDS3Question( "J1100B", "<B>Shortness of breath</B> or trouble breathing <B>when sitting at rest</B>" ) );
			}
			q_main.AvailableAnswers.Add( new MDS3Answer( "C", "<B>Shortness of breath</B> or trouble breathing <B>when lying flat</B>" ) );
			this.AddQuestion( new MDS3Question( "J1100C", "<B>Shortness of breath</B> or trouble breathing <B>when lying flat</B>" ) );
			q_main.AvailableAnswers.Add( new MDS3Answer( "Z", "<B>None of the above" ) );
			this.AddQuestion( new MDS3Question( "J1100Z", "<B>None of the above</B>" ) );

			// Sets checkbox style on every registered question, including the main one, which was
			// already set.
			foreach( MDS3Question q in mlstQuestions )
				q.AnswerStyle = AnswerListStyle.Checkbox;

			//build the main interface
			BuildQuestionInterface( pnlThis, q_main, ctlTitleLine.Top );

			//initialize the base class
			base.Initialize( mlstQuestions, "J1100", "Shortness of Breath (dyspnea)" );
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
			// InitializeComponent never assigns components, so the base disposal does the real
			// work.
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
			this.label1 = new System.Windows.Forms.Label();
			this.ctlLine1 = new Velreto.Client.Common.ctlLine();
			this.pnlThis.SuspendLayout();
			this.pnlTitleColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlTitleLine
			// 
			this.ctlTitleLine.Location = new System.Drawing.Point(3, 49);
			// 
			// pnlThis
			// 
			this.pnlThis.Controls.Add(this.ctlLine1);
			this.pnlThis.Controls.Add(this.label1);
			this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
			this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
			this.pnlThis.Controls.SetChildIndex(this.label1, 0);
			this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
			// 
			// pnlTitleColor
			// 
			this.pnlTitleColor.Location = new System.Drawing.Point(0, 26);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.label1.Size = new System.Drawing.Size(725, 23);
			this.label1.TabIndex = 6;
			this.label1.Text = "Other Health Conditions";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctlLine1
			// 
			this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
			this.ctlLine1.LineWidth = 1;
			this.ctlLine1.Location = new System.Drawing.Point(0, 24);
			this.ctlLine1.Name = "ctlLine1";
			this.ctlLine1.Size = new System.Drawing.Size(725, 1);
			this.ctlLine1.TabIndex = 7;
			this.ctlLine1.Text = "ctlLine1";
			// 
			// J1100
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "J1100";
			this.pnlThis.ResumeLayout(false);
			this.pnlTitleColor.ResumeLayout(false);
			this.pnlTitleColor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
