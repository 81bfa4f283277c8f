/*
 * Builds the Type of Assessment question group. Initialize defines the answer lists for X0600A, B,
 * C, D and F, plus H on IsVersion20 forms, and registers each one with AddQuestion. The base class
 * then generates controls into every question's panel except B, whose radio buttons come from the
 * designer and carry their answer codes in Tag. Form version flags decide which answers and panels
 * exist: on IsVersion14 forms the B answer 06 is hidden and ShiftControls closes the gap. Once the
 * group has a value, editing is switched off.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// X0600 Type of Assessment
    /// </summary>
    public partial class X0600 : MDS3QuestionBase
    {
        
        #region Constructor
        public X0600(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // The designer half declares its own protected pnlThis, lblQuestionID,
            // lblQuestionTitle, pnlTitleColor and ctlTitleLine fields, which hide the base ones.
            // They must point at the base instances before InitializeComponent runs, because that
            // method adds children to them and would otherwise hit null fields.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
        }
        #endregion

        #region Life Cycle Events
        public override void Initialize()
        {

            // Holds up to six questions (A, B, C, D, F and H); 5 is only the starting capacity, so
            // adding H on IsVersion20 forms is fine.
            mlstQuestions = new List<MDS3Question>(5);
            #region Question_X0600A
            MDS3Question mdsX0600A = new MDS3Question("X0600A", "<B>A. Federal OBRA Reason for Assessment");
            mdsX0600A.AnswerHeading = mdsX0600A.QuestionTitle;
            mdsX0600A.IncludeDashAnswer = false;
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("01", "<B>Admission</B> assessment (required by day 14)"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("02", "<B>Quarterly</B> review assessment"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("03", "<B>Annual</B> assessment"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("04", "<B>Significant change in status</B> assessment"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("05", "<B>Significant correction</B> to <B>prior comprehensive</B> assessment"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("06", "<B>Significant correction</B> to <B>prior quarterly</B> assessment"));
            mdsX0600A.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above"));
            AddQuestion(mdsX0600A);
            #endregion

            #region Question_X0600B
            // B gets no AnswerHeading, unlike the other questions here; its rows and captions are
            // the fixed radio buttons and labels laid out in pnlA0310B.
            MDS3Question mdsX0600B = new MDS3Question("X0600B", "<B>B. VELLABEX Assessment");
            mdsX0600B.IncludeDashAnswer = false;
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("01", "<B>5-day</B> scheduled assessment"));
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("02", "<B>14-day</B> scheduled assessment"));
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("03", "<B>30-day</B> scheduled assessment"));
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("04", "<B>60-day</B> scheduled assessment"));
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("05", "<B>90-day</B> scheduled assessment"));
            // This check and the next one are complementary. On IsVersion14 forms answer 06 is
            // never added, so B offers 01–05, 07 and 99, and its radio row is hidden and the space
            // below it closed up.
            if (ParentSection.MDS3Form.IsVersion14)
            {
                X0600B_06.Visible = false;
                lblA0310B_06.Visible = false;
                ShiftControls();
            }
            
            if(!ParentSection.MDS3Form.IsVersion14)
            {
                mdsX0600B.AvailableAnswers.Add(new MDS3Answer("06", "<B>Readmission/return</B> assessment"));
                X0600B_06.Tag = "06";
            }
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("07", "<B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical change, or significant correction assessment)"));
            mdsX0600B.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above"));
            AddQuestion(mdsX0600B);
            // Returned in alpha numeric caused by the way we set controls AccessibleName attribute duplicate
            X0600B_01.Tag = "01";
            X0600B_02.Tag = "02";
            X0600B_03.Tag = "03";
            X0600B_04.Tag = "04";
            X0600B_05.Tag = "05";
            X0600B_06.Tag = "06";
            X0600B_07.Tag = "07";
            X0600B_99.Tag = "99";


            #endregion


            #region Question_X0600C
            MDS3Question mdsX0600C = new MDS3Question("X0600C", "<B>C. VELLABEX Other Medicare Required Assessment - OMRA");
            mdsX0600C.AnswerHeading = mdsX0600C.QuestionTitle;
            mdsX0600C.IncludeDashAnswer = false;
            mdsX0600C.AvailableAnswers.Add(new MDS3Answer("0", "<B>No</B>"));
            mdsX0600C.AvailableAnswers.Add(new MDS3Answer("1", "<B>Start of therapy</B> assessment"));
            mdsX0600C.AvailableAnswers.Add(new MDS3Answer("2", "<B>End of therapy</B> assessment"));
            mdsX0600C.AvailableAnswers.Add(new MDS3Answer("3", "<B>Both Start and End of therapy</B> assessment"));
            mdsX0600C.AvailableAnswers.Add(new MDS3Answer("4", "<B>Change of therapy</B> assessment"));
            AddQuestion(mdsX0600C);
            #endregion

            #region Question_X0600D
            // No answers are added to D; only IsYesNo is set.
            MDS3Question mdsX0600D = new MDS3Question("X0600D", "<B>D. Is this a Swing Bed clinical change assessment?</B> Complete only if X0150 = 2");
            mdsX0600D.AnswerHeading = mdsX0600D.QuestionTitle;
            mdsX0600D.IsYesNo = true;
            mdsX0600D.IncludeDashAnswer = false;
            AddQuestion(mdsX0600D);
            #endregion

            #region Question_X0600F

            MDS3Question mdsX0600F = new MDS3Question("X0600F", "<B>F. Entry/discharge reporting");
            mdsX0600F.AnswerHeading = mdsX0600F.QuestionTitle;
            mdsX0600F.IncludeDashAnswer = false;
            mdsX0600F.AvailableAnswers.Add(new MDS3Answer("01", "<B>Entry</B> tracking record"));
            mdsX0600F.AvailableAnswers.Add(new MDS3Answer("10", "<B>Discharge</B> assessment- <B>return not anticipated</B>"));
            mdsX0600F.AvailableAnswers.Add(new MDS3Answer("11", "<B>Discharge</B> assessment- <B>return anticipated</B>"));
            mdsX0600F.AvailableAnswers.Add(new MDS3Answer("12", "<B>Death in facility</B> tracking record"));
            mdsX0600F.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above"));
            AddQuestion(mdsX0600F);
            #endregion

            #region Question_X0600H

            MDS3Question mdsX0600H = new MDS3Question("X0600H", "<B>H. Is this a Correction: SNF VELLABEX Part A Discharge (End of Stay) Assessment?</B>");
            // Without IsVersion20, H is never registered and its panel is hidden. The control
            // shrinks from the designer's 820 to 740, which still covers pnlX0600F ending at 617 +
            // 119 = 736.
            if (ParentSection.MDS3Form.IsVersion20)
            {
                mdsX0600H.AnswerHeading = mdsX0600H.QuestionTitle;
                mdsX0600H.IsYesNo = true;
                mdsX0600H.IncludeDashAnswer = false;
                AddQuestion(mdsX0600H);
            }
            else
            {
                pnlX0600H.Visible = false;
                Size = new System.Drawing.Size(725, 740);
            }

            #endregion

            

            // The third argument is passed as 0 for every panel. B is absent here because its
            // controls already exist in the designer layout.
            base.BuildQuestionInterface(pnlX0600A, mdsX0600A, 0); 
            base.BuildQuestionInterface(pnlX0600C, mdsX0600C, 0);
            base.BuildQuestionInterface(pnlX0600D, mdsX0600D, 0);
            base.BuildQuestionInterface(pnlX0600F, mdsX0600F, 0);
            // Must match the IsVersion20 check above, since mdsX0600H is only registered under
            // that condition.
            if (ParentSection.MDS3Form.IsVersion20)
            {
                base.BuildQuestionInterface(pnlX0600H, mdsX0600H, 0);
            }

            // Called last, after every question has been registered and its panel built, so the
            // base sees the complete set.
            base.Initialize(this.mlstQuestions, "X0600", "Type of Assessment");
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Wired in the designer to CheckedChanged on all eight B radio buttons; it only forwards
        /// to the base handling.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {

            base.ChangeAnswer(sender, e);
            
        }
        /// <summary>
        /// A request to disable is passed through unchanged, but a request to enable is granted
        /// only while HasValue is false. For example, pEnable true with HasValue true reaches the
        /// base as false, so answered data stays read-only.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            if(pEnable)
            {
                pEnable = !HasValue;
            }
            
            
            base.EnableQuestion(pEnable);
        }
        #endregion

        #region Private functions

        /// <summary>
        /// Moves everything below the hidden 06 row up by 19 pixels, the row spacing in pnlA0310B
        /// (116 to 135). For example, the 07 row goes from y 174 to 155, the panel height from 233
        /// to 214, and pnlX0600C from 426 to 407. Items above the row, such as pnlX0600A and
        /// ctlLine1, stay put. The control's own Size is not changed here.
        /// </summary>
        private void ShiftControls()
        {
            label2.Location = new System.Drawing.Point(label2.Location.X, label2.Location.Y - 19);
            X0600B_07.Location = new System.Drawing.Point(X0600B_07.Location.X, X0600B_07.Location.Y - 19);
            lblA0310B_07.Location = new System.Drawing.Point(lblA0310B_07.Location.X, lblA0310B_07.Location.Y - 19);
            label3.Location = new System.Drawing.Point(label3.Location.X, label3.Location.Y - 19);
            X0600B_99.Location = new System.Drawing.Point(X0600B_99.Location.X, X0600B_99.Location.Y - 19);
            lblA0310B_99.Location = new System.Drawing.Point(lblA0310B_99.Location.X, lblA0310B_99.Location.Y - 19);
            pnlA0310B.Size = new System.Drawing.Size(pnlA0310B.Width, pnlA0310B.Height - 19);
            ctlLine2.Location = new System.Drawing.Point(ctlLine2.Location.X, ctlLine2.Location.Y - 19);
            pnlX0600C.Location = new System.Drawing.Point(pnlX0600C.Location.X, pnlX0600C.Location.Y - 19);
            ctlLine3.Location = new System.Drawing.Point(ctlLine3.Location.X, ctlLine3.Location.Y - 19);
            pnlX0600D.Location = new System.Drawing.Point(pnlX0600D.Location.X, pnlX0600D.Location.Y - 19);
            ctlLine4.Location = new System.Drawing.Point(ctlLine4.Location.X, ctlLine4.Location.Y - 19);
            pnlX0600F.Location = new System.Drawing.Point(pnlX0600F.Location.X, pnlX0600F.Location.Y - 19);
            // pnlX0600H is moved even when it has been hidden on forms without IsVersion20.
            pnlX0600H.Location = new System.Drawing.Point(pnlX0600H.Location.X, pnlX0600H.Location.Y - 19);
        }


        #endregion



    }
}
