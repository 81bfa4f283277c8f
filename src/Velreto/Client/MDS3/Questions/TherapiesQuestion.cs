/*
 * Shows and edits section O0400, therapy days and dates for speech-language, occupational and
 * physical therapy, as a page built on MDS3QuestionBase. The constructor points the hidden control
 * fields at the base's controls, then lays out three groups, each with a days dropdown and start
 * and end date pickers. Initialize builds the question list, which holds nine questions or only
 * the six date questions when the form is version 13, fills the dropdowns and passes the list to
 * the base. Every input's change event goes through ChangeAnswer, while SetAnswer writes stored
 * text into the date pickers and ValidateAnswers gathers date errors through TestForDate.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>	
	/// Section O0400: Administration Therapy.
	/// </summary>
	public class TherapiesQuestion : MDS3QuestionBase
	{
        #region Local Interfaces
        /// <summary>
        /// Constructor for Default Control - Must pass in a MDS3PageBase object
        /// </summary>
        public TherapiesQuestion(MDS3PageBase pageOwner)
            : base( pageOwner: pageOwner )
		{
            // The designer code below works on these fields, which hide the base members of the
            // same names. They must point at the base class's controls before InitializeComponent
            // runs. Otherwise pnlThis is null and its SuspendLayout call throws.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            // InitializeComponent also reorders ctlTitleLine and pnlTitleColor inside pnlThis with
            // SetChildIndex, so those two fields need their base instances as well as pnlThis.
            InitializeComponent( );
		}
        #endregion Local Interfaces

        #region Base Class Overrides

        /// <summary>
        /// Initialize page objects
        /// </summary>
        public override void Initialize( )
        {
            // Version 13 has no days questions, so only the six date questions are added and the
            // three days dropdowns and their labels are hidden.
            if( this.ParentSection.MDS3Form.IsVersion13 )
            {
                // Capacity 6 covers only the date questions, because in this branch the days
                // questions are never added to the list the base receives.
                this.mlstQuestions = new List<MDS3Question>( capacity: 6 );

                // Hiding leaves the combo boxes in place with their SelectedIndexChanged handlers
                // attached, but they stay empty because the fill loop below is skipped in this
                // version.
                O0400A4.Visible = false;
                O0400B4.Visible = false;
                O0400C4.Visible = false;
                // These ctlHTMLLabel and Label pairs are the "Days" instruction text and the "4."
                // number for groups A, B and C.
                ctlHTMLLabel4.Visible = false;
                label4.Visible = false;
                ctlHTMLLabel9.Visible = false;
                label14.Visible = false;
                ctlHTMLLabel15.Visible = false;
                label23.Visible = false;

            }
            else
            {
                // Capacity 9 is three days questions plus six date questions, and the days
                // questions are added first, so they come before the dates in the list.
                this.mlstQuestions = new List<MDS3Question>( capacity: 9 );

                this.AddQuestion( new MDS3Question( "O0400A4", "Speech-language pathology/audiology services days", AnswerListStyle.Dropdown ) );
                this.AddQuestion( new MDS3Question( "O0400B4", "Occupational therapy days", AnswerListStyle.Dropdown ) );
                this.AddQuestion( new MDS3Question( "O0400C4", "Physical therapy days", AnswerListStyle.Dropdown ) );

            }

            // Both versions add the dates in the same order: A, then B, then C, with the start
            // date before the end date in each.
            this.AddQuestion( new MDS3Question( "O0400A5", "Speech-language pathology/audiology services therapy start date", AnswerListStyle.Date ) );
            this.AddQuestion( new MDS3Question( "O0400A6", "Speech-language pathology/audiology services therapy end date", AnswerListStyle.Date ) );
            this.AddQuestion( new MDS3Question( "O0400B5", "Occupational therapy start date", AnswerListStyle.Date ) );
            this.AddQuestion( new MDS3Question( "O0400B6", "Occupational therapy end date", AnswerListStyle.Date ) );
            this.AddQuestion( new MDS3Question( "O0400C5", "Physical therapy start date", AnswerListStyle.Date ) );
            this.AddQuestion( new MDS3Question( "O0400C6", "Physical therapy end date", AnswerListStyle.Date ) );

            // Answer lists are built only when the days questions exist, so FindQuestion below is
            // only reached when O0400A4 is in the list.
            if( this.ParentSection.MDS3Form.IsVersion13 == false )
            {
                // The switch has no default, so the six date questions pass through with no
                // available answers added.
                foreach( var questionLoopVariable in this.mlstQuestions )
                {
                    var question = questionLoopVariable;
                    switch( question.QuestionID )
                    {
                        case "O0400A4":
                        case "O0400B4":
                        case "O0400C4":
                            {
                                // Each days question offers a blank first entry, then 0 through 7,
                                // then a dash: ten choices. The three questions get identical
                                // lists.
                                question.AvailableAnswers.Add( new MDS3Answer( "", "" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "0", "0" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "1", "1" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "2", "2" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "3", "3" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "4", "4" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "5", "5" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "6", "6" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "7", "7" ) );
                                question.AvailableAnswers.Add( new MDS3Answer( "-", "-" ) );
                                break;
                            }
                    }
                }

                // Because the three lists match, O0400A4's answers fill all three dropdowns. Each
                // item is the answer code, so the selected text is the stored code.
                foreach( var answerLoopVariable in this.FindQuestion( "O0400A4" ).AvailableAnswers )
                {
                    var answer = answerLoopVariable;
                    // Items are added in list order, so each item's index is one more than the day
                    // count it shows: index 0 is the blank, index 1 is "0", index 8 is "7" and
                    // index 9 is the dash.
                    this.O0400A4.Items.Add( answer.AnswerCode );
                    this.O0400B4.Items.Add( answer.AnswerCode );
                    this.O0400C4.Items.Add( answer.AnswerCode );
                }

            }

            // This must come after every question and answer is added, because the base receives
            // the finished list.
            base.Initialize( this.mlstQuestions, "O0400", "Therapies" );
		}

        /// <summary>
        /// Handles when an answer get changed on a question
        /// </summary>
        public override void ChangeAnswer( object sender, EventArgs e )
        {
            //hit when the date picker is used and not individual characters.
            if( ( ( Control )sender ).Name == "txtDate" )
            {
                ( ( Control )sender ).Name = ( ( Control )sender ).Parent.Name;
                ( ( Control )sender ).AccessibleName = ( ( Control )sender ).Parent.AccessibleName;
            }

            // By this point the sender's Name and AccessibleName carry the question ID. An inner
            // date box is renamed to its parent picker's name and keeps that name for later
            // events.
            base.ChangeAnswer( sender: sender, e: e );
        }

		/// <summary>
		/// Set an answer for a given question (no event) 
		/// </summary>
		public override void SetAnswer( string pQuestionID, object pValue, object pTextValue )
		{
            // Only the six date questions are set here. Any other ID, including the days
            // dropdowns, is ignored. pTextValue must not be null for a date ID, or ToString
            // throws.
            switch( pQuestionID )
            {
                // Each case writes the text form of the answer straight into the picker's Text, so
                // a stored all-dash end date comes back exactly as it was saved.
                case "O0400A5":
                    {
                        this.O0400A5.Text = pTextValue.ToString();
                        break;
                    }
                case "O0400A6":
                    {
                        this.O0400A6.Text = pTextValue.ToString();
                        break;
                    }
                case "O0400B5":
                    {
                        this.O0400B5.Text = pTextValue.ToString();
                        break;
                    }
                case "O0400B6":
                    {
                        this.O0400B6.Text = pTextValue.ToString();
                        break;
                    }
                case "O0400C5":
                    {
                        this.O0400C5.Text = pTextValue.ToString();
                        break;
                    }
                case "O0400C6":
                    {
                        this.O0400C6.Text = pTextValue.ToString();
                        break;
                    }
            }
		}

        /// <summary>
        /// Validate the answers of the questions on this page
        /// </summary>
        public override bool ValidateAnswers( )
        {
            // All six date pickers are checked and every failure is collected into one message, so
            // the user sees all bad dates at once. The days dropdowns are not checked because
            // their list style only allows listed codes.
            StringBuilder valMsg = new StringBuilder();

            // Messages are appended in the order A5, A6, B5, B6, C5, C6, so if B6 and C5 both
            // fail, B6's line comes first. TestForDate only reads the ref arguments and never
            // reassigns them.
            this.TestForDate( pDtp: ref O0400A5, pSB: ref valMsg );
            this.TestForDate( pDtp: ref O0400A6, pSB: ref valMsg );
            this.TestForDate( pDtp: ref O0400B5, pSB: ref valMsg );
            this.TestForDate( pDtp: ref O0400B6, pSB: ref valMsg );
            this.TestForDate( pDtp: ref O0400C5, pSB: ref valMsg );
            this.TestForDate( pDtp: ref O0400C6, pSB: ref valMsg );

            // The builder is empty when all six dates pass, and whatever ProcessValidationMessage
            // returns for it becomes this method's result.
            return this.ProcessValidationMessage( ref valMsg );
        }
        #endregion Base Class Overrides

        #region Local Methods
        /// <summary>
        /// Tests the value of the Date time picker and see if it is a valid date
        /// </summary>
        private void TestForDate( ref DateTimePickerCustom pDtp, ref System.Text.StringBuilder pSB )
        {
            // The all-dash text is accepted even though it is not a date. The end date labels ask
            // for dashes when therapy is ongoing.
            if( MDS3Functions.IsValidDate( pDtp.Text) == false && ( pDtp.Text != "--------" ) )
                pSB.AppendLine( pDtp.Name + ":  This question must contain a valid date." );
        }

        /// <summary>
        /// This handler is wired to btnTherapyMinutes.Click in InitializeComponent and does not
        /// touch any question answers.
        /// </summary>
        private void btnTherapyMinutes_Click( object sender, EventArgs e )
        {
            // The calculator works from the form's assessment reference date. It opens modally,
            // centered over and owned by the parent form.
            frmTherapyMinutesCalc therapyCalc = new frmTherapyMinutesCalc( );
            // Initialize runs before ShowDialog, so the date is already set when the dialog is
            // shown.
            therapyCalc.Initialize( this.ParentSection.MDS3Form.AssessmentReferenceDate );
            therapyCalc.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the calculator closes, and nothing from the calculator is
            // read back into this page.
            therapyCalc.ShowDialog(  this.ParentForm   );

        }
        #endregion Local Methods

        #region Form Designer
        #region Dispose
        /// <summary>
        /// InitializeComponent never creates components, so it can be null here.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // The base Dispose runs whether or not disposing is true, after the local container
            // has been handled.
            base.Dispose( disposing );
        }
        #endregion Dispose

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelNotification2 = new Velreto.Client.Common.PanelNotification();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.O0400A5 = new Velreto.Client.Common.DateTimePickerCustom();
            this.O0400A6 = new Velreto.Client.Common.DateTimePickerCustom();
            this.O0400A4 = new Velreto.Client.Common.CustomComboBox();
            this.O0400B4 = new Velreto.Client.Common.CustomComboBox();
            this.O0400B6 = new Velreto.Client.Common.DateTimePickerCustom();
            this.O0400B5 = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel7 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.label18 = new System.Windows.Forms.Label();
            this.O0400C4 = new Velreto.Client.Common.CustomComboBox();
            this.O0400C6 = new Velreto.Client.Common.DateTimePickerCustom();
            this.O0400C5 = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel13 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label21 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel14 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel15 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.panelNotification3 = new Velreto.Client.Common.PanelNotification();
            this.label27 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.btnTherapyMinutes = new Velreto.Client.Common.VelretoButton();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.panelNotification2.SuspendLayout();
            this.panelNotification1.SuspendLayout();
            this.panelNotification3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add( this.label32 );
            this.pnlThis.Controls.Add( this.btnTherapyMinutes );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel13 );
            this.pnlThis.Controls.Add( this.panelNotification2 );
            this.pnlThis.Controls.Add( this.O0400C4 );
            this.pnlThis.Controls.Add( this.O0400C6 );
            this.pnlThis.Controls.Add( this.O0400C5 );
            this.pnlThis.Controls.Add( this.label4 );
            this.pnlThis.Controls.Add( this.label21 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel14 );
            this.pnlThis.Controls.Add( this.label22 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel15 );
            this.pnlThis.Controls.Add( this.label23 );
            this.pnlThis.Controls.Add( this.panelNotification3 );
            this.pnlThis.Controls.Add( this.O0400B4 );
            this.pnlThis.Controls.Add( this.O0400B6 );
            this.pnlThis.Controls.Add( this.O0400B5 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel7 );
            this.pnlThis.Controls.Add( this.label12 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel8 );
            this.pnlThis.Controls.Add( this.label13 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel9 );
            this.pnlThis.Controls.Add( this.label14 );
            this.pnlThis.Controls.Add( this.panelNotification1 );
            this.pnlThis.Controls.Add( this.O0400A4 );
            this.pnlThis.Controls.Add( this.O0400A6 );
            this.pnlThis.Controls.Add( this.O0400A5 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel6 );
            this.pnlThis.Controls.Add( this.label6 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel5 );
            this.pnlThis.Controls.Add( this.label5 );
            this.pnlThis.Controls.Add( this.ctlHTMLLabel4 );
            this.pnlThis.Size = new System.Drawing.Size( 725, 508 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel4, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label5, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel5, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label6, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel6, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400A5, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400A6, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400A4, 0 );
            this.pnlThis.Controls.SetChildIndex( this.panelNotification1, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label14, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel9, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label13, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel8, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label12, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel7, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400B5, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400B6, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400B4, 0 );
            this.pnlThis.Controls.SetChildIndex( this.panelNotification3, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label23, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel15, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label22, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel14, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label21, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label4, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400C5, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400C6, 0 );
            this.pnlThis.Controls.SetChildIndex( this.O0400C4, 0 );
            this.pnlThis.Controls.SetChildIndex( this.panelNotification2, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlHTMLLabel13, 0 );
            this.pnlThis.Controls.SetChildIndex( this.ctlTitleLine, 0 );
            this.pnlThis.Controls.SetChildIndex( this.pnlTitleColor, 0 );
            this.pnlThis.Controls.SetChildIndex( this.btnTherapyMinutes, 0 );
            this.pnlThis.Controls.SetChildIndex( this.label32, 0 );
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // panelNotification2
            // 
            this.panelNotification2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelNotification2.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.panelNotification2.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderWidth = 1;
            this.panelNotification2.Controls.Add( this.label8 );
            this.panelNotification2.Location = new System.Drawing.Point( -2, 64 );
            this.panelNotification2.Name = "panelNotification2";
            this.panelNotification2.Size = new System.Drawing.Size( 727, 22 );
            this.panelNotification2.TabIndex = 75;
            // 
            // label8
            // 
            this.label8.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.label8.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label8.Location = new System.Drawing.Point( 26, 4 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 309, 14 );
            this.label8.TabIndex = 7;
            this.label8.Text = "A. Speech-Language Pathology and Audiology Services";
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point( 89, 97 );
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size( 592, 15 );
            this.ctlHTMLLabel4.TabIndex = 87;
            this.ctlHTMLLabel4.Text = "<B>Days</B> - record the <B>number of days</B> this therapy was administered for <" +
                "B>at least 15 minutes</B> a day in the last 7 days";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label4.Location = new System.Drawing.Point( 72, 97 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 16, 14 );
            this.label4.TabIndex = 86;
            this.label4.Text = "4.";
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point( 89, 112 );
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size( 279, 45 );
            this.ctlHTMLLabel5.TabIndex = 90;
            this.ctlHTMLLabel5.Text = "<B>Therapy start date</B> - record the date the most recent therapy regimen (sinc" +
                "e the most recent entry) started";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label5.Location = new System.Drawing.Point( 72, 112 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 16, 14 );
            this.label5.TabIndex = 89;
            this.label5.Text = "5.";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point( 418, 112 );
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size( 275, 58 );
            this.ctlHTMLLabel6.TabIndex = 92;
            this.ctlHTMLLabel6.Text = "<B>Therapy end date</B> - record the date the most recent therapy regimen (since " +
                "the most recent entry) ended - enter dashes if therapy is ongoing";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label6.Location = new System.Drawing.Point( 401, 112 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 16, 14 );
            this.label6.TabIndex = 91;
            this.label6.Text = "6.";
            // 
            // O0400A5
            // 
            this.O0400A5.AccessibleName = "O0400A5";
            this.O0400A5.Location = new System.Drawing.Point( 92, 156 );
            this.O0400A5.LowCalendar = 0;
            this.O0400A5.MonthOnly = false;
            this.O0400A5.Name = "O0400A5";
            this.O0400A5.Size = new System.Drawing.Size( 98, 41 );
            this.O0400A5.TabIndex = 4;
            this.O0400A5.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400A6
            // 
            this.O0400A6.AccessibleName = "O0400A6";
            this.O0400A6.Location = new System.Drawing.Point( 421, 156 );
            this.O0400A6.LowCalendar = 0;
            this.O0400A6.MonthOnly = false;
            this.O0400A6.Name = "O0400A6";
            this.O0400A6.Size = new System.Drawing.Size( 98, 41 );
            this.O0400A6.TabIndex = 5;
            this.O0400A6.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400A4
            // 
            this.O0400A4.AccessibleName = "O0400A4";
            this.O0400A4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0400A4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0400A4.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.O0400A4.FormattingEnabled = true;
            this.O0400A4.Location = new System.Drawing.Point( 24, 92 );
            this.O0400A4.Name = "O0400A4";
            this.O0400A4.Size = new System.Drawing.Size( 42, 23 );
            this.O0400A4.TabIndex = 3;
            this.O0400A4.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400B4
            // 
            this.O0400B4.AccessibleName = "O0400B4";
            this.O0400B4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0400B4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0400B4.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.O0400B4.FormattingEnabled = true;
            this.O0400B4.Location = new System.Drawing.Point( 24, 234 );
            this.O0400B4.Name = "O0400B4";
            this.O0400B4.Size = new System.Drawing.Size( 42, 23 );
            this.O0400B4.TabIndex = 9;
            this.O0400B4.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400B6
            // 
            this.O0400B6.AccessibleName = "O0400B6";
            this.O0400B6.Location = new System.Drawing.Point( 421, 298 );
            this.O0400B6.LowCalendar = 0;
            this.O0400B6.MonthOnly = false;
            this.O0400B6.Name = "O0400B6";
            this.O0400B6.Size = new System.Drawing.Size( 98, 24 );
            this.O0400B6.TabIndex = 11;
            this.O0400B6.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400B5
            // 
            this.O0400B5.AccessibleName = "O0400B5";
            this.O0400B5.Location = new System.Drawing.Point( 92, 298 );
            this.O0400B5.LowCalendar = 0;
            this.O0400B5.MonthOnly = false;
            this.O0400B5.Name = "O0400B5";
            this.O0400B5.Size = new System.Drawing.Size( 98, 24 );
            this.O0400B5.TabIndex = 10;
            this.O0400B5.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new System.Drawing.Point( 418, 254 );
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new System.Drawing.Size( 275, 41 );
            this.ctlHTMLLabel7.TabIndex = 114;
            this.ctlHTMLLabel7.Text = "<B>Therapy end date</B> - record the date the most recent therapy regimen (since " +
                "the most recent entry) ended - enter dashes if therapy is ongoing";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label12.Location = new System.Drawing.Point( 401, 254 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 16, 14 );
            this.label12.TabIndex = 113;
            this.label12.Text = "6.";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point( 89, 254 );
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size( 279, 28 );
            this.ctlHTMLLabel8.TabIndex = 112;
            this.ctlHTMLLabel8.Text = "<B>Therapy start date</B> - record the date the most recent therapy regimen (sinc" +
                "e the most recent entry) started";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label13.Location = new System.Drawing.Point( 72, 254 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 16, 14 );
            this.label13.TabIndex = 111;
            this.label13.Text = "5.";
            // 
            // ctlHTMLLabel9
            // 
            this.ctlHTMLLabel9.LineSpacing = 0F;
            this.ctlHTMLLabel9.Location = new System.Drawing.Point( 89, 239 );
            this.ctlHTMLLabel9.Name = "ctlHTMLLabel9";
            this.ctlHTMLLabel9.Size = new System.Drawing.Size( 592, 15 );
            this.ctlHTMLLabel9.TabIndex = 110;
            this.ctlHTMLLabel9.Text = "<B>Days</B> - record the <B>number of days</B> this therapy was administered for <" +
                "B>at least 15 minutes</B> a day in the last 7 days";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label14.Location = new System.Drawing.Point( 72, 239 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 16, 14 );
            this.label14.TabIndex = 109;
            this.label14.Text = "4.";
            // 
            // panelNotification1
            // 
            this.panelNotification1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add( this.label18 );
            this.panelNotification1.Location = new System.Drawing.Point( -1, 206 );
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size( 727, 22 );
            this.panelNotification1.TabIndex = 99;
            // 
            // label18
            // 
            this.label18.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.label18.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label18.Location = new System.Drawing.Point( 26, 4 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 138, 14 );
            this.label18.TabIndex = 7;
            this.label18.Text = "B. Occupational Therapy";
            // 
            // O0400C4
            // 
            this.O0400C4.AccessibleName = "O0400C4";
            this.O0400C4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0400C4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0400C4.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.O0400C4.FormattingEnabled = true;
            this.O0400C4.Location = new System.Drawing.Point( 24, 381 );
            this.O0400C4.Name = "O0400C4";
            this.O0400C4.Size = new System.Drawing.Size( 42, 23 );
            this.O0400C4.TabIndex = 15;
            this.O0400C4.SelectedIndexChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400C6
            // 
            this.O0400C6.AccessibleName = "O0400C6";
            this.O0400C6.Location = new System.Drawing.Point( 421, 445 );
            this.O0400C6.LowCalendar = 0;
            this.O0400C6.MonthOnly = false;
            this.O0400C6.Name = "O0400C6";
            this.O0400C6.Size = new System.Drawing.Size( 98, 24 );
            this.O0400C6.TabIndex = 17;
            this.O0400C6.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // O0400C5
            // 
            this.O0400C5.AccessibleName = "O0400C5";
            this.O0400C5.Location = new System.Drawing.Point( 92, 445 );
            this.O0400C5.LowCalendar = 0;
            this.O0400C5.MonthOnly = false;
            this.O0400C5.Name = "O0400C5";
            this.O0400C5.Size = new System.Drawing.Size( 98, 24 );
            this.O0400C5.TabIndex = 16;
            this.O0400C5.DateChanged += new System.EventHandler( this.ChangeAnswer );
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new System.Drawing.Point( 418, 401 );
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new System.Drawing.Size( 275, 41 );
            this.ctlHTMLLabel13.TabIndex = 136;
            this.ctlHTMLLabel13.Text = "<B>Therapy end date</B> - record the date the most recent therapy regimen (since " +
                "the most recent entry) ended - enter dashes if therapy is ongoing";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label21.Location = new System.Drawing.Point( 401, 401 );
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size( 16, 14 );
            this.label21.TabIndex = 135;
            this.label21.Text = "6.";
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new System.Drawing.Point( 89, 401 );
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new System.Drawing.Size( 279, 28 );
            this.ctlHTMLLabel14.TabIndex = 134;
            this.ctlHTMLLabel14.Text = "<B>Therapy start date</B> - record the date the most recent therapy regimen (sinc" +
                "e the most recent entry) started";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label22.Location = new System.Drawing.Point( 72, 401 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 16, 14 );
            this.label22.TabIndex = 133;
            this.label22.Text = "5.";
            // 
            // ctlHTMLLabel15
            // 
            this.ctlHTMLLabel15.LineSpacing = 0F;
            this.ctlHTMLLabel15.Location = new System.Drawing.Point( 89, 386 );
            this.ctlHTMLLabel15.Name = "ctlHTMLLabel15";
            this.ctlHTMLLabel15.Size = new System.Drawing.Size( 592, 15 );
            this.ctlHTMLLabel15.TabIndex = 132;
            this.ctlHTMLLabel15.Text = "<B>Days</B> - record the <B>number of days</B> this therapy was administered for <" +
                "B>at least 15 minutes</B> a day in the last 7 days";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label23.Location = new System.Drawing.Point( 72, 386 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 16, 14 );
            this.label23.TabIndex = 131;
            this.label23.Text = "4.";
            // 
            // panelNotification3
            // 
            this.panelNotification3.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelNotification3.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.panelNotification3.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderWidth = 1;
            this.panelNotification3.Controls.Add( this.label27 );
            this.panelNotification3.Location = new System.Drawing.Point( 0, 352 );
            this.panelNotification3.Name = "panelNotification3";
            this.panelNotification3.Size = new System.Drawing.Size( 727, 22 );
            this.panelNotification3.TabIndex = 121;
            // 
            // label27
            // 
            this.label27.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 244 ) ) ) ), ( ( int )( ( ( byte )( 247 ) ) ) ), ( ( int )( ( ( byte )( 252 ) ) ) ) );
            this.label27.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label27.Location = new System.Drawing.Point( 26, 4 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 114, 14 );
            this.label27.TabIndex = 7;
            this.label27.Text = "C. Physical Therapy";
            // 
            // label32
            // 
            this.label32.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.label32.Location = new System.Drawing.Point( 61, 37 );
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size( 172, 14 );
            this.label32.TabIndex = 166;
            this.label32.Text = "Therapy Minutes Optimization";
            // 
            // btnTherapyMinutes
            // 
            this.btnTherapyMinutes.AccessibleName = "Dashboard";
            this.btnTherapyMinutes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTherapyMinutes.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.btnTherapyMinutes.Icon = "calculator_20";
            this.btnTherapyMinutes.Location = new System.Drawing.Point( 24, 28 );
            this.btnTherapyMinutes.Name = "btnTherapyMinutes";
            this.btnTherapyMinutes.Size = new System.Drawing.Size( 31, 31 );
            this.btnTherapyMinutes.TabIndex = 167;
            this.btnTherapyMinutes.UseVisualStyleBackColor = false;
            this.btnTherapyMinutes.Click += new System.EventHandler( this.btnTherapyMinutes_Click );
            // 
            // TherapiesQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0400ND";
            this.Size = new System.Drawing.Size( 725, 508 );
            this.pnlThis.ResumeLayout( false );
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout( false );
            this.pnlTitleColor.PerformLayout();
            this.panelNotification2.ResumeLayout( false );
            this.panelNotification2.PerformLayout();
            this.panelNotification1.ResumeLayout( false );
            this.panelNotification1.PerformLayout();
            this.panelNotification3.ResumeLayout( false );
            this.panelNotification3.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion Form Designer

        #region Control Declarations
        //--------------------------------------------------------------------------
        protected Label lblQuestionID;
        /// <summary>
        /// These hide the base class members. They hold the same instances, assigned in the
        /// constructor.
        /// </summary>
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null for the life of the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //--------------------------------------------------------------------------
        private PanelNotification panelNotification2;
        private Label label8;
        /// <summary>
        /// Each question control is named after its question ID, and its Name and AccessibleName
        /// are set to that same ID, which is what ChangeAnswer passes on to the base.
        /// </summary>
        private DateTimePickerCustom O0400A6;
        private DateTimePickerCustom O0400A5;
        private ctlHTMLLabel ctlHTMLLabel6;
        private Label label6;
        private ctlHTMLLabel ctlHTMLLabel5;
        private Label label5;
        private ctlHTMLLabel ctlHTMLLabel4;
        private Label label4;
        /// <summary>
        /// The three days dropdowns use the DropDownList style and are owner-drawn, so they hold
        /// only the codes added in Initialize.
        /// </summary>
        private CustomComboBox O0400A4;
        private CustomComboBox O0400C4;
        private DateTimePickerCustom O0400C6;
        private DateTimePickerCustom O0400C5;
        private ctlHTMLLabel ctlHTMLLabel13;
        private Label label21;
        private ctlHTMLLabel ctlHTMLLabel14;
        private Label label22;
        private ctlHTMLLabel ctlHTMLLabel15;
        private Label label23;
        private PanelNotification panelNotification3;
        private Label label27;
        private CustomComboBox O0400B4;
        private DateTimePickerCustom O0400B6;
        private DateTimePickerCustom O0400B5;
        private ctlHTMLLabel ctlHTMLLabel7;
        private Label label12;
        private ctlHTMLLabel ctlHTMLLabel8;
        private Label label13;
        private ctlHTMLLabel ctlHTMLLabel9;
        private Label label14;
        private PanelNotification panelNotification1;
        private Label label18;
        private Label label32;
        /// <summary>
        /// This button's AccessibleName is "Dashboard" rather than a question ID, and its Click
        /// goes to btnTherapyMinutes_Click instead of ChangeAnswer.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnTherapyMinutes;
        #endregion Control Declarations
	}
}
