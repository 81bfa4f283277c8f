/*
 * Builds the A0310 type-of-assessment page. The constructor points the hidden title and container
 * fields at the base's controls before InitializeComponent lays out the panels. Initialize then
 * creates items A to H with their answer codes, trims the layout for the form version, builds
 * controls into the panels of the added items other than B, and passes the list to the base
 * Initialize. B's designer buttons are matched to answers through Tag codes. ChangeAnswer enables
 * follow-up questions elsewhere in the section, EnableQuestion overrides the base's panel states,
 * and btnClear_Click clears only D and E.
 */
namespace Velreto.Client.MDS3.Questions
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Velreto.Client.Common;

    /// <summary>
    /// Page for item group A0310, sub-items A to H. B is built from radio buttons laid out in the
    /// designer; the other items are built at run time into their panels. Which items and answers
    /// appear depends on the form version: B's 06 is left out on v1.4, G is added only on v1.1, and
    /// H only on v2.0.
    /// </summary>
    public class A0310 : MDS3QuestionBase
    {
        /// <summary>
        /// Question ID lbl
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        /// <summary>
        /// Question Title label
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionTitle;
        /// <summary>
        /// Cross Line on title bar
        /// </summary>
        protected ctlLine ctlTitleLine;
        /// <summary>
        /// Base question container panel
        /// </summary>
        protected PanelNotification pnlThis;
        /// <summary>
        /// Panel titlecolor covering the title bar
        /// </summary>
        protected System.Windows.Forms.Panel pnlTitleColor;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        
        /// <summary>
        /// Each item has its own panel, stacked top to bottom from A to H. Initialize fills A and C
        /// to H with BuildQuestionInterface, while B holds the controls laid out in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel pnlA0310A;
        private System.Windows.Forms.Panel pnlA0310B;
        /// <summary>
        /// The divider lines sit between the panels. ctlLine1 lies above panel B, so ShiftControls
        /// leaves it in place and moves ctlLine2 to ctlLine7, which lie below B.
        /// </summary>
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private System.Windows.Forms.Panel pnlA0310C;
        private Velreto.Client.Common.ctlLine ctlLine5;
        private System.Windows.Forms.Panel pnlA0310E;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private System.Windows.Forms.Panel pnlA0310D;
        private System.Windows.Forms.Panel pnlA0310F;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Each B button's CheckedChanged event goes to ChangeAnswer, and Initialize gives the
		/// button a Tag holding its answer code.
		/// </summary>
		private System.Windows.Forms.RadioButton A0310B_01;
		/// <summary>
		/// Clicks on the B answer labels go to lblText_Click.
		/// </summary>
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_06;
		private System.Windows.Forms.RadioButton A0310B_06;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_05;
		private System.Windows.Forms.RadioButton A0310B_05;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_04;
		private System.Windows.Forms.RadioButton A0310B_04;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_03;
		private System.Windows.Forms.RadioButton A0310B_03;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_02;
		private System.Windows.Forms.RadioButton A0310B_02;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_01;
        private Velreto.Client.Common.ctlHTMLLabel lblA0310B_99;
        private System.Windows.Forms.RadioButton A0310B_99;
		private Velreto.Client.Common.ctlHTMLLabel lblA0310B_07;
		private System.Windows.Forms.RadioButton A0310B_07;
		/// <summary>
		/// These are subheadings inside panel B. label2 (y 156) and label3 (y 194) sit below row
		/// 06, so ShiftControls moves them up on v1.4, while label1 (y 21) stays put.
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
        private ctlLine ctlLine6;
        /// <summary>
        /// G's question is added only on v1.1. On other versions the panel stays on screen but
        /// disabled.
        /// </summary>
        private System.Windows.Forms.Panel pnlA0310G;
        private ctlLine ctlLine7;
        /// <summary>
        /// H is the last panel, 75 high at y 876. It is hidden and its space is dropped unless the
        /// form is v2.0.
        /// </summary>
        private System.Windows.Forms.Panel pnlA0310H;

        /// <summary>
        /// A0310 Initialisation and intitial link up
        /// </summary>
        /// <param name="pageOwner">Parent MDS3PageBase</param>
        public A0310(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // Need this so the Update in the base clsQuestion can update the Controls pnlThis, lblQuestionID and lblQuestionTitle
            this.pnlThis = base.pnlThis;
            // These base fields are hidden by the fields of the same name declared here, so they
            // must be copied before InitializeComponent runs. InitializeComponent sets properties
            // on pnlThis, pnlTitleColor and ctlTitleLine, and they would still be null here.
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This runs after InitializeComponent so that it overrides the designer's sizes.
            this.pnlTitleColor.Width = this.Width; // need to set the title colour width 'cos the control is the width of the panel it's in ("CTRL" + "R", "CTRL" + "E" in designer)
            this.ctlTitleLine.Width = this.Width; // need to set the title line width 'cos the control is the width of the panel it's in ("CTRL" + "R", "CTRL" + "E" in designer)
            // This runs after InitializeComponent, which sets its own BackColor on pnlThis, so
            // this value is the one that stays.
            this.pnlThis.BackColor = VELRETO_BLUE;
        }

        /// <summary>
        /// Initialize - the Base handles setting this up
        /// </summary>
        public override void Initialize()
        {
            // The capacity is only a starting size. Up to eight questions (A to H) can be added.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(6);

            // MDS3Question for A0310A
            MDS3Question questionA0310A = new MDS3Question("A0310A", "<B>A. Federal OBRA Reason for Assessment");
            // A uses its own title as the answer heading, and so do C to H. B does not set one.
            questionA0310A.AnswerHeading = questionA0310A.QuestionTitle;
            // Every item on this page sets IncludeDashAnswer to false.
            questionA0310A.IncludeDashAnswer = false;
            // Answers are listed in the order they are added. Each entry pairs a code with
            // HTML-style display text.
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("01", "<B>Admission</B> assessment (required by day 14)"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("02", "<B>Quarterly</B> review assessment"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("03", "<B>Annual</B> assessment"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("04", "<B>Significant change in status</B> assessment"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("05", "<B>Significant correction</B> to <B>prior comprehensive</B> assessment"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("06", "<B>Significant correction</B> to <B>prior quarterly</B> assessment"));
            questionA0310A.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));
            this.AddQuestion(questionA0310A);

            // MDS3Question for A0310B
            MDS3Question questionA0310B = new MDS3Question("A0310B", "<B>B. VELLABEX Assessment");
            // Unlike the other items, B leaves AnswerHeading unset, because no interface is built
            // from this question.
            questionA0310B.IncludeDashAnswer = false;
            // Codes 01 to 05 must stay equal to the Tags given to buttons A0310B_01 to A0310B_05
            // below, because the Tag is what links a button to its answer.
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("01", "<B>5-day</B> scheduled assessment"));
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("02", "<B>14-day</B> scheduled assessment"));
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("03", "<B>30-day</B> scheduled assessment"));
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("04", "<B>60-day</B> scheduled assessment"));
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("05", "<B>90-day</B> scheduled assessment"));

            // This will hide the radio button and text for V1.4
            if (this.ParentSection.MDS3Form.IsVersion14)
            {
                // Removing row 06 leaves a gap of one row. The rows are 19 pixels apart (05 at y
                // 116, 06 at y 135), so ShiftControls moves everything below it up by 19.
                this.A0310B_06.Visible = false;
                this.lblA0310B_06.Visible = false;
                // Each call moves the controls another 19 pixels, so it has to run exactly once
                // for the page.
                this.ShiftControls();
            }

            // The answer is only applicable if the form is not v1.4
            if (!this.ParentSection.MDS3Form.IsVersion14)
            {
                // On versions other than v1.4, answer 06 goes between 05 and 07. The codes then
                // run 01 to 07 and then 99, matching the top-to-bottom order of the buttons.
                questionA0310B.AvailableAnswers.Add(new MDS3Answer("06", "<B>Readmission/return</B> assessment"));
                // The Tag holds the answer code for the button. Button 06 gets a Tag only when
                // answer 06 exists in AvailableAnswers; on v1.4 the button is hidden and has no
                // Tag.
                A0310B_06.Tag = "06";
            }

            // Answer 07 is added after the version-dependent 06 so the list keeps the on-screen
            // order. On v1.4 the codes are 01 to 05, 07, 99.
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("07", "<B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical change, or significant correction assessment)"));
            questionA0310B.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));

            // B is added to the question list even though its controls come from the designer
            // rather than from BuildQuestionInterface.
            this.AddQuestion(questionA0310B);

            // Tag the controls for easier use
            A0310B_01.Tag = "01";
            // These seven Tags are set on every version. Together with the conditional Tag on 06,
            // each visible B button carries the code of an answer in AvailableAnswers.
            A0310B_02.Tag = "02";
            A0310B_03.Tag = "03";
            A0310B_04.Tag = "04";
            A0310B_05.Tag = "05";
            A0310B_07.Tag = "07";
            A0310B_99.Tag = "99";

            // MDS3Question for A0310C
            MDS3Question questionA0310C = new MDS3Question("A0310C", "<B>C. VELLABEX Other Medicare Required Assessment - OMRA");
            // C uses single-digit codes 0 to 4, while A, B and F use two-digit codes.
            questionA0310C.AnswerHeading = questionA0310C.QuestionTitle;
            questionA0310C.IncludeDashAnswer = false;
            questionA0310C.AvailableAnswers.Add(new MDS3Answer("0", "<B>No</B>"));
            questionA0310C.AvailableAnswers.Add(new MDS3Answer("1", "<B>Start of therapy</B> assessment"));
            questionA0310C.AvailableAnswers.Add(new MDS3Answer("2", "<B>End of therapy</B> assessment"));
            questionA0310C.AvailableAnswers.Add(new MDS3Answer("3", "<B>Both Start and End of therapy</B> assessment"));
            questionA0310C.AvailableAnswers.Add(new MDS3Answer("4", "<B>Change of therapy</B> assessment"));
            this.AddQuestion(questionA0310C);

            // MDS3Question for A0310D
            MDS3Question questionA0310D = new MDS3Question("A0310D", "<B>D. Is this a Swing Bed clinical change assessment?</B> Complete only if A0200 = 2");
            // The title's rule that D is completed only if A0200 is 2 is applied in
            // EnableQuestion, not here.
            questionA0310D.AnswerHeading = questionA0310D.QuestionTitle;
            questionA0310D.IncludeDashAnswer = false;
            // D, E and H use IsYesNo instead of an explicit answer list.
            questionA0310D.IsYesNo = true;
            this.AddQuestion(questionA0310D);

            // MDS3Question for A0310E
            MDS3Question questionA0310E = new MDS3Question("A0310E", "<B>E. Is this assessment the first assessment</B> (OBRA, VELLABEX, or Discharge) <B>since the most recent admission?</B>");
            questionA0310E.AnswerHeading = questionA0310E.QuestionTitle;
            questionA0310E.IsYesNo = true;
            questionA0310E.IncludeDashAnswer = false;
            this.AddQuestion(questionA0310E);

            // MDS3Question for A0310F
            MDS3Question questionA0310F = new MDS3Question("A0310F", "<B>F. Entry/discharge reporting");
            questionA0310F.AnswerHeading = questionA0310F.QuestionTitle;
            questionA0310F.IncludeDashAnswer = false;
            // F's codes are not consecutive: 01, 10, 11, 12, then 99.
            questionA0310F.AvailableAnswers.Add(new MDS3Answer("01", "<B>Entry</B> tracking record"));
            questionA0310F.AvailableAnswers.Add(new MDS3Answer("10", "<B>Discharge</B> assessment- <B>return not anticipated</B>"));
            questionA0310F.AvailableAnswers.Add(new MDS3Answer("11", "<B>Discharge</B> assessment- <B>return anticipated</B>"));
            questionA0310F.AvailableAnswers.Add(new MDS3Answer("12", "<B>Death in facility</B> tracking record"));
            questionA0310F.AvailableAnswers.Add(new MDS3Answer("99", "<B>None of the above</B>"));
            this.AddQuestion(questionA0310F);

            // Only if the version is 1.1
            MDS3Question questionA0310G = new MDS3Question("A0310G", "<B>G. Discharge type</B>");
            // The G question object exists on every version, but it is filled in and added to the
            // list only on v1.1.
            if (this.ParentSection.MDS3Form.IsVersion11)
            {
                questionA0310G.AnswerHeading = questionA0310G.QuestionTitle;
                questionA0310G.IncludeDashAnswer = false;
                questionA0310G.AvailableAnswers.Add(new MDS3Answer("1", "<B>Planned</B>"));
                questionA0310G.AvailableAnswers.Add(new MDS3Answer("2", "<B>Unplanned</B>"));
                this.AddQuestion(questionA0310G);
            }
            else
            {
                // G is not added to the question list on other versions. Its panel is disabled but
                // stays visible, unlike H, which is hidden.
                this.pnlA0310G.Enabled = false;
            }

            // Like G, the H object is always created but is configured and added only on v2.0.
            MDS3Question questionA0310H = new MDS3Question("A0310H", "<B>H. Is this a SNF VELLABEX Part A Discharge (End of Stay) Assessment?</B>");
            if (this.ParentSection.MDS3Form.IsVersion20)
            {
                questionA0310H.AnswerHeading = questionA0310H.QuestionTitle;
                questionA0310H.IsYesNo = true;
                questionA0310H.IncludeDashAnswer = false;
                this.AddQuestion(questionA0310H);
            }
            else
            {
                // The panel is hidden rather than disabled, so no empty block is left on screen.
                this.pnlA0310H.Visible = false;
                // This shrinks the control from 955 to 886 pixels high, giving up the space of the
                // hidden pnlA0310H (75 high at y 876).
                this.Size = new Size(725, 886);
            }

            // There is no call for A0310B. Its buttons come from the designer and are matched to
            // answers through their Tag codes.
            this.BuildQuestionInterface( this.pnlA0310A, questionA0310A, 0 );
            // A and C to F get interfaces on every version, each filled into its matching panel.
            this.BuildQuestionInterface( this.pnlA0310C, questionA0310C, 0 );
            this.BuildQuestionInterface( this.pnlA0310D, questionA0310D, 0 );
            this.BuildQuestionInterface( this.pnlA0310E, questionA0310E, 0 );
            this.BuildQuestionInterface( this.pnlA0310F, questionA0310F, 0 );

            if (this.ParentSection.MDS3Form.IsVersion11)
            {
                // An interface is built only for G and H when they were added to the question list
                // in Initialize.
                this.BuildQuestionInterface(this.pnlA0310G, questionA0310G, 0);
            }

            if (this.ParentSection.MDS3Form.IsVersion20)
            {
                this.BuildQuestionInterface(this.pnlA0310H, questionA0310H, 0);
            }

            // Sort out your title, tables and security
            base.Initialize(mlstQuestions, "A0310", "Type of Assessment");

        }

        /// <summary>
        /// Change an answer
        /// </summary>
        /// <param name="sender">The selected radiobutton</param>
        /// <param name="e">not used</param>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button that loses the check and on the one that gains
            // it. The base call sees both events.
            base.ChangeAnswer(sender, e);
            // sender must be a RadioButton. Each event hookup in this class is a CheckedChanged on
            // one.
            RadioButton rbtSelected = (RadioButton)sender;

            // The follow-up logic runs only for the newly checked button, so it runs once per
            // pick.
            if (!rbtSelected.Checked) { return; }

            // Clear old questions based on changed answer
            MDS3QuestionBase mdsQuestion;

            // This matches on the name of the button's immediate container. Buttons in pnlA0310B
            // match neither branch, so picking an answer there enables nothing.
            if (rbtSelected.Parent.Name == "A0310A")
            {
                // FindQuestion can return null when the question is not in this section. In that
                // case the step is skipped.
                mdsQuestion = ParentSection.FindQuestion("A1500");
                if (mdsQuestion != null)
                {
                    // This only enables and never disables. Picking any answer in A enables both
                    // A1500 and A1550, whichever code was chosen.
                    mdsQuestion.EnableQuestion(true);
                }

                mdsQuestion = ParentSection.FindQuestion("A1550");
                if (mdsQuestion != null)
                {
                    mdsQuestion.EnableQuestion(true);
                }

            }
            else if (rbtSelected.Parent.Name == "A0310F")
            {
                // Likewise, any newly checked answer in F enables both A2000 and A2100.
                mdsQuestion = ParentSection.FindQuestion("A2000");

                if (mdsQuestion != null)
                {
                    mdsQuestion.EnableQuestion(true);
                }

                mdsQuestion = ParentSection.FindQuestion("A2100");
                if (mdsQuestion != null)
                {
                    mdsQuestion.EnableQuestion(true);
                }
            }
        }

        
        /// <summary>
        /// Whatever the base sets, A, B, C, F, G and H are always disabled afterwards. E keeps the
        /// state the base gave it.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            // The base runs first, so the panel settings below take the final say.
            base.EnableQuestion(pEnable);

            this.pnlA0310A.Enabled = false;
            this.pnlA0310B.Enabled = false;
            this.pnlA0310C.Enabled = false;

            // D is re-evaluated only when enabling and while D has no answer. The panel is enabled
            // only if A0200 is "2", which matches the rule in D's title. In all other cases D
            // keeps the base's state.
            if (pEnable && this.GetAnswer("A0310D") == string.Empty)
            {
                // For example, with pEnable true, D unanswered and A0200 set to "1", the panel is
                // disabled. With A0200 set to "2" it is enabled.
                this.pnlA0310D.Enabled = this.ParentSection.GetAnswer("A0200") == "2";
            }
            
            this.pnlA0310F.Enabled = false;
            this.pnlA0310G.Enabled = false;
            // H is disabled here on every version, including those where Initialize hid it.
            this.pnlA0310H.Enabled = false;
    }

        /// <summary>
        /// This only forwards to the base. Every B answer label's Click event is wired to it.
        /// </summary>
        protected override void lblText_Click(object sender, System.EventArgs e)
        {
            base.lblText_Click(sender, e);
        }

        /// <summary>
        /// Clear out the questions on this panel
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        protected override void btnClear_Click(object sender, EventArgs e)
        {
            // Only the yes/no items D and E are cleared. Control.Enabled is false when the parent
            // panel is disabled, so a disabled panel keeps its answer.
            foreach (Control c in this.pnlA0310D.Controls)
            {
                // Only radio buttons are touched. Labels and any other controls in the panel are
                // skipped.
                if (c is RadioButton && c.Enabled)
                {
                    // Any exception is swallowed so the remaining buttons and panel E are still
                    // cleared. Unchecking a button raises ChangeAnswer, which returns early
                    // because the button is no longer checked.
                    try
                    {
                        ((RadioButton)c).Checked = false;
                        // The answer is reset once for each enabled button, not just the checked
                        // one. If FindQuestion returns null, the resulting exception falls into
                        // the catch below.
                        this.FindQuestion("A0310D").Answer = string.Empty;
                    }
                    catch
                    {
                        // No need to report error
                    }
                }
            }

            // E is handled the same way as D, through its own panel and question ID.
            foreach (Control c in this.pnlA0310E.Controls)
            {
                if (c is RadioButton && c.Enabled)
                {
                    try
                    {
                        ((RadioButton)c).Checked = false;
                        // Both loops need the question in this page's list. D and E are added on
                        // every version, so both can be found.
                        this.FindQuestion("A0310E").Answer = string.Empty;
                    }
                    catch
                    {
                        // No need to report error
                    }
                }
            }
        }

        /// <summary>
        /// For instances where the answers are not there move all the controls up x amount
        /// </summary>
        private void ShiftControls()
        {
            // Each control below row 06 moves up by the same 19 pixels, and panel B shrinks by 19
            // (233 to 214). This keeps the gaps between panels and divider lines unchanged. Items
            // above B are not moved.
            this.label2.Location = new Point(this.label2.Location.X, this.label2.Location.Y - 19);

            // Shift question up
            this.A0310B_07.Location = new Point(this.A0310B_07.Location.X, this.A0310B_07.Location.Y - 19);
            // The button and its label move together, so both go from y 174 to y 155 and stay on
            // one row.
            this.lblA0310B_07.Location = new Point(this.lblA0310B_07.Location.X, this.lblA0310B_07.Location.Y - 19);

            // label3 moves from y 194 to y 175, keeping its 20-pixel gap above row 07.
            this.label3.Location = new Point(this.label3.Location.X, this.label3.Location.Y - 19);

            // Row 99 moves from y 213 to y 194. Its 13-high button then ends at y 207, inside
            // panel B's new height of 214.
            this.A0310B_99.Location = new Point(this.A0310B_99.Location.X, this.A0310B_99.Location.Y - 19);
            this.lblA0310B_99.Location = new Point(this.lblA0310B_99.Location.X, this.lblA0310B_99.Location.Y - 19);

            // Shift panel's height
            this.pnlA0310B.Size = new Size(this.pnlA0310B.Width, this.pnlA0310B.Height - 19);
            
            // Shift rest of contolls up
            // Line 1
            this.ctlLine2.Location = new Point(this.ctlLine2.Location.X, this.ctlLine2.Location.Y - 19);

            // Panel C
            this.pnlA0310C.Location = new Point(this.pnlA0310C.Location.X, this.pnlA0310C.Location.Y - 19);
            
            // Line 2
            this.ctlLine3.Location = new Point(this.ctlLine3.Location.X, this.ctlLine3.Location.Y - 19);

            // Panel D
            this.pnlA0310D.Location = new Point(this.pnlA0310D.Location.X, this.pnlA0310D.Location.Y - 19);

            // Line 3
            this.ctlLine4.Location = new Point(this.ctlLine4.Location.X, this.ctlLine4.Location.Y - 19);

            // Panel E
            this.pnlA0310E.Location = new Point(this.pnlA0310E.Location.X, this.pnlA0310E.Location.Y - 19);

            // Line 4
            this.ctlLine5.Location = new Point(this.ctlLine5.Location.X, this.ctlLine5.Location.Y - 19);

            // Panel F
            this.pnlA0310F.Location = new Point(this.pnlA0310F.Location.X, this.pnlA0310F.Location.Y - 19);

            // Line 5
            this.ctlLine6.Location = new Point(this.ctlLine6.Location.X, this.ctlLine6.Location.Y - 19);

            // Panel G
            this.pnlA0310G.Location = new Point(this.pnlA0310G.Location.X, this.pnlA0310G.Location.Y - 19);

            // Line 6
            this.ctlLine7.Location = new Point(this.ctlLine7.Location.X, this.ctlLine7.Location.Y - 19);

            // Panel H
            this.pnlA0310H.Location = new Point(this.pnlA0310H.Location.X, this.pnlA0310H.Location.Y - 19);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base is disposed whether or not disposing is true, so the base class's own
            // cleanup always runs.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlA0310A = new System.Windows.Forms.Panel();
            this.pnlA0310B = new System.Windows.Forms.Panel();
            this.lblA0310B_99 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_99 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_07 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_07 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblA0310B_06 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_06 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_05 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_05 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_04 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_04 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_03 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_03 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_02 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_02 = new System.Windows.Forms.RadioButton();
            this.lblA0310B_01 = new Velreto.Client.Common.ctlHTMLLabel();
            this.A0310B_01 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.pnlA0310C = new System.Windows.Forms.Panel();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.pnlA0310D = new System.Windows.Forms.Panel();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.pnlA0310E = new System.Windows.Forms.Panel();
            this.pnlA0310F = new System.Windows.Forms.Panel();
            this.pnlA0310G = new System.Windows.Forms.Panel();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.ctlLine7 = new Velreto.Client.Common.ctlLine();
            this.pnlA0310H = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlA0310B.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            this.ctlTitleLine.Location = new System.Drawing.Point(0, 23);
            this.ctlTitleLine.Size = new System.Drawing.Size(725, 1);
            // 
            // pnlThis
            // 
            this.pnlThis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(109)))), ((int)(((byte)(161)))));
            this.pnlThis.Controls.Add(this.pnlA0310H);
            this.pnlThis.Controls.Add(this.ctlLine7);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.pnlA0310G);
            this.pnlThis.Controls.Add(this.pnlA0310F);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.pnlA0310E);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.pnlA0310D);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.pnlA0310C);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.pnlA0310B);
            this.pnlThis.Controls.Add(this.pnlA0310A);
            this.pnlThis.Size = new System.Drawing.Size(725, 955);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310C, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310D, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310E, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310F, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310G, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine7, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlA0310H, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlA0310A
            // 
            this.pnlA0310A.AccessibleName = "A0310A";
            this.pnlA0310A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310A.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310A.Location = new System.Drawing.Point(3, 27);
            this.pnlA0310A.Name = "pnlA0310A";
            this.pnlA0310A.Size = new System.Drawing.Size(719, 156);
            this.pnlA0310A.TabIndex = 4;
            // 
            // pnlA0310B
            // 
            this.pnlA0310B.AccessibleName = "A0310B";
            this.pnlA0310B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310B.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310B.Controls.Add(this.lblA0310B_99);
            this.pnlA0310B.Controls.Add(this.A0310B_99);
            this.pnlA0310B.Controls.Add(this.lblA0310B_07);
            this.pnlA0310B.Controls.Add(this.A0310B_07);
            this.pnlA0310B.Controls.Add(this.label3);
            this.pnlA0310B.Controls.Add(this.label2);
            this.pnlA0310B.Controls.Add(this.lblA0310B_06);
            this.pnlA0310B.Controls.Add(this.A0310B_06);
            this.pnlA0310B.Controls.Add(this.lblA0310B_05);
            this.pnlA0310B.Controls.Add(this.A0310B_05);
            this.pnlA0310B.Controls.Add(this.lblA0310B_04);
            this.pnlA0310B.Controls.Add(this.A0310B_04);
            this.pnlA0310B.Controls.Add(this.lblA0310B_03);
            this.pnlA0310B.Controls.Add(this.A0310B_03);
            this.pnlA0310B.Controls.Add(this.lblA0310B_02);
            this.pnlA0310B.Controls.Add(this.A0310B_02);
            this.pnlA0310B.Controls.Add(this.lblA0310B_01);
            this.pnlA0310B.Controls.Add(this.A0310B_01);
            this.pnlA0310B.Controls.Add(this.label1);
            this.pnlA0310B.Controls.Add(this.ctlHTMLLabel1);
            this.pnlA0310B.Location = new System.Drawing.Point(3, 189);
            this.pnlA0310B.Name = "pnlA0310B";
            this.pnlA0310B.Size = new System.Drawing.Size(719, 233);
            this.pnlA0310B.TabIndex = 5;
            // 
            // lblA0310B_99
            // 
            this.lblA0310B_99.AccessibleName = "A0310B";
            this.lblA0310B_99.AutoSize = true;
            this.lblA0310B_99.LineSpacing = 0F;
            this.lblA0310B_99.Location = new System.Drawing.Point(45, 213);
            this.lblA0310B_99.Name = "lblA0310B_99";
            this.lblA0310B_99.Size = new System.Drawing.Size(155, 14);
            this.lblA0310B_99.TabIndex = 19;
            this.lblA0310B_99.Text = "99. <B>None of the above</B>";
            this.lblA0310B_99.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_99
            // 
            this.A0310B_99.AccessibleName = "A0310B";
            this.A0310B_99.AutoSize = true;
            this.A0310B_99.Location = new System.Drawing.Point(25, 213);
            this.A0310B_99.Name = "A0310B_99";
            this.A0310B_99.Size = new System.Drawing.Size(14, 13);
            this.A0310B_99.TabIndex = 18;
            this.A0310B_99.TabStop = true;
            this.A0310B_99.UseVisualStyleBackColor = true;
            this.A0310B_99.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_07
            // 
            this.lblA0310B_07.AccessibleName = "A0310B";
            this.lblA0310B_07.LineSpacing = 0F;
            this.lblA0310B_07.Location = new System.Drawing.Point(45, 174);
            this.lblA0310B_07.Name = "lblA0310B_07";
            this.lblA0310B_07.Size = new System.Drawing.Size(635, 13);
            this.lblA0310B_07.TabIndex = 17;
            this.lblA0310B_07.Text = "07. <B>Unscheduled assessment used for VELLABEX</B> (OMRA, significant or clinical chang" +
    "e, or significant correction assessment)";
            this.lblA0310B_07.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_07
            // 
            this.A0310B_07.AccessibleName = "A0310B";
            this.A0310B_07.AutoSize = true;
            this.A0310B_07.Location = new System.Drawing.Point(25, 174);
            this.A0310B_07.Name = "A0310B_07";
            this.A0310B_07.Size = new System.Drawing.Size(14, 13);
            this.A0310B_07.TabIndex = 16;
            this.A0310B_07.TabStop = true;
            this.A0310B_07.UseVisualStyleBackColor = true;
            this.A0310B_07.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "Not VELLABEX Assessment";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(331, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "VELLABEX Unscheduled Assessments for a Medicare Part A Stay.";
            // 
            // lblA0310B_06
            // 
            this.lblA0310B_06.AccessibleName = "A0310B";
            this.lblA0310B_06.AutoSize = true;
            this.lblA0310B_06.LineSpacing = 0F;
            this.lblA0310B_06.Location = new System.Drawing.Point(45, 135);
            this.lblA0310B_06.Name = "lblA0310B_06";
            this.lblA0310B_06.Size = new System.Drawing.Size(230, 14);
            this.lblA0310B_06.TabIndex = 13;
            this.lblA0310B_06.Text = "06. <B>Readmission / return</B>  assessment";
            this.lblA0310B_06.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_06
            // 
            this.A0310B_06.AccessibleName = "A0310B";
            this.A0310B_06.AutoSize = true;
            this.A0310B_06.Location = new System.Drawing.Point(25, 135);
            this.A0310B_06.Name = "A0310B_06";
            this.A0310B_06.Size = new System.Drawing.Size(14, 13);
            this.A0310B_06.TabIndex = 12;
            this.A0310B_06.TabStop = true;
            this.A0310B_06.UseVisualStyleBackColor = true;
            this.A0310B_06.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_05
            // 
            this.lblA0310B_05.AccessibleName = "A0310B";
            this.lblA0310B_05.AutoSize = true;
            this.lblA0310B_05.LineSpacing = 0F;
            this.lblA0310B_05.Location = new System.Drawing.Point(45, 116);
            this.lblA0310B_05.Name = "lblA0310B_05";
            this.lblA0310B_05.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_05.TabIndex = 11;
            this.lblA0310B_05.Text = "05. <B>90-day</B> scheduled assessment";
            this.lblA0310B_05.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_05
            // 
            this.A0310B_05.AccessibleName = "A0310B";
            this.A0310B_05.AutoSize = true;
            this.A0310B_05.Location = new System.Drawing.Point(25, 116);
            this.A0310B_05.Name = "A0310B_05";
            this.A0310B_05.Size = new System.Drawing.Size(14, 13);
            this.A0310B_05.TabIndex = 10;
            this.A0310B_05.TabStop = true;
            this.A0310B_05.UseVisualStyleBackColor = true;
            this.A0310B_05.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_04
            // 
            this.lblA0310B_04.AccessibleName = "A0310B";
            this.lblA0310B_04.AutoSize = true;
            this.lblA0310B_04.LineSpacing = 0F;
            this.lblA0310B_04.Location = new System.Drawing.Point(45, 97);
            this.lblA0310B_04.Name = "lblA0310B_04";
            this.lblA0310B_04.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_04.TabIndex = 9;
            this.lblA0310B_04.Text = "04. <B>60-day</B> scheduled assessment";
            this.lblA0310B_04.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_04
            // 
            this.A0310B_04.AccessibleName = "A0310B";
            this.A0310B_04.AutoSize = true;
            this.A0310B_04.Location = new System.Drawing.Point(25, 97);
            this.A0310B_04.Name = "A0310B_04";
            this.A0310B_04.Size = new System.Drawing.Size(14, 13);
            this.A0310B_04.TabIndex = 8;
            this.A0310B_04.TabStop = true;
            this.A0310B_04.UseVisualStyleBackColor = true;
            this.A0310B_04.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_03
            // 
            this.lblA0310B_03.AccessibleName = "A0310B";
            this.lblA0310B_03.AutoSize = true;
            this.lblA0310B_03.LineSpacing = 0F;
            this.lblA0310B_03.Location = new System.Drawing.Point(45, 78);
            this.lblA0310B_03.Name = "lblA0310B_03";
            this.lblA0310B_03.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_03.TabIndex = 7;
            this.lblA0310B_03.Text = "03. <B>30-day</B> scheduled assessment";
            this.lblA0310B_03.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_03
            // 
            this.A0310B_03.AccessibleName = "A0310B";
            this.A0310B_03.AutoSize = true;
            this.A0310B_03.Location = new System.Drawing.Point(25, 78);
            this.A0310B_03.Name = "A0310B_03";
            this.A0310B_03.Size = new System.Drawing.Size(14, 13);
            this.A0310B_03.TabIndex = 6;
            this.A0310B_03.TabStop = true;
            this.A0310B_03.UseVisualStyleBackColor = true;
            this.A0310B_03.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_02
            // 
            this.lblA0310B_02.AccessibleName = "A0310B";
            this.lblA0310B_02.AutoSize = true;
            this.lblA0310B_02.LineSpacing = 0F;
            this.lblA0310B_02.Location = new System.Drawing.Point(45, 59);
            this.lblA0310B_02.Name = "lblA0310B_02";
            this.lblA0310B_02.Size = new System.Drawing.Size(215, 14);
            this.lblA0310B_02.TabIndex = 5;
            this.lblA0310B_02.Text = "02. <B>14-day</B> scheduled assessment";
            this.lblA0310B_02.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_02
            // 
            this.A0310B_02.AccessibleName = "A0310B";
            this.A0310B_02.AutoSize = true;
            this.A0310B_02.Location = new System.Drawing.Point(25, 59);
            this.A0310B_02.Name = "A0310B_02";
            this.A0310B_02.Size = new System.Drawing.Size(14, 13);
            this.A0310B_02.TabIndex = 4;
            this.A0310B_02.TabStop = true;
            this.A0310B_02.UseVisualStyleBackColor = true;
            this.A0310B_02.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblA0310B_01
            // 
            this.lblA0310B_01.AccessibleName = "A0310B";
            this.lblA0310B_01.AutoSize = true;
            this.lblA0310B_01.LineSpacing = 0F;
            this.lblA0310B_01.Location = new System.Drawing.Point(45, 40);
            this.lblA0310B_01.Name = "lblA0310B_01";
            this.lblA0310B_01.Size = new System.Drawing.Size(209, 14);
            this.lblA0310B_01.TabIndex = 3;
            this.lblA0310B_01.Text = "01. <B>5-day</B> scheduled assessment";
            this.lblA0310B_01.Click += new System.EventHandler(this.lblText_Click);
            // 
            // A0310B_01
            // 
            this.A0310B_01.AccessibleName = "A0310B";
            this.A0310B_01.AutoSize = true;
            this.A0310B_01.Location = new System.Drawing.Point(25, 40);
            this.A0310B_01.Name = "A0310B_01";
            this.A0310B_01.Size = new System.Drawing.Size(14, 13);
            this.A0310B_01.TabIndex = 2;
            this.A0310B_01.TabStop = true;
            this.A0310B_01.UseVisualStyleBackColor = true;
            this.A0310B_01.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "VELLABEX Scheduled Assessments for a Medicare Part A Stay.";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 5);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(143, 14);
            this.ctlHTMLLabel1.TabIndex = 0;
            this.ctlHTMLLabel1.Text = "<B>B. VELLABEX Assessment</B>";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(-2, 186);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(729, 1);
            this.ctlLine1.TabIndex = 6;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(-2, 424);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(729, 1);
            this.ctlLine2.TabIndex = 7;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(-4, 548);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(729, 1);
            this.ctlLine3.TabIndex = 9;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // pnlA0310C
            // 
            this.pnlA0310C.AccessibleName = "A0310C";
            this.pnlA0310C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310C.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310C.Location = new System.Drawing.Point(3, 427);
            this.pnlA0310C.Name = "pnlA0310C";
            this.pnlA0310C.Size = new System.Drawing.Size(719, 119);
            this.pnlA0310C.TabIndex = 8;
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(-2, 615);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(729, 1);
            this.ctlLine4.TabIndex = 11;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // pnlA0310D
            // 
            this.pnlA0310D.AccessibleName = "A0310D";
            this.pnlA0310D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310D.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310D.Location = new System.Drawing.Point(3, 551);
            this.pnlA0310D.Name = "pnlA0310D";
            this.pnlA0310D.Size = new System.Drawing.Size(719, 62);
            this.pnlA0310D.TabIndex = 10;
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(-2, 682);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(729, 1);
            this.ctlLine5.TabIndex = 13;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // pnlA0310E
            // 
            this.pnlA0310E.AccessibleName = "A0310E";
            this.pnlA0310E.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310E.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310E.Location = new System.Drawing.Point(3, 618);
            this.pnlA0310E.Name = "pnlA0310E";
            this.pnlA0310E.Size = new System.Drawing.Size(719, 62);
            this.pnlA0310E.TabIndex = 12;
            // 
            // pnlA0310F
            // 
            this.pnlA0310F.AccessibleName = "A0310F";
            this.pnlA0310F.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310F.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310F.Location = new System.Drawing.Point(3, 685);
            this.pnlA0310F.Name = "pnlA0310F";
            this.pnlA0310F.Size = new System.Drawing.Size(719, 119);
            this.pnlA0310F.TabIndex = 14;
            // 
            // pnlA0310G
            // 
            this.pnlA0310G.AccessibleName = "A0310G";
            this.pnlA0310G.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310G.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310G.Location = new System.Drawing.Point(3, 809);
            this.pnlA0310G.Name = "pnlA0310G";
            this.pnlA0310G.Size = new System.Drawing.Size(719, 62);
            this.pnlA0310G.TabIndex = 22;
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(-5, 806);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(729, 1);
            this.ctlLine6.TabIndex = 23;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine7.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine7.Location = new System.Drawing.Point(-5, 873);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new System.Drawing.Size(729, 1);
            this.ctlLine7.TabIndex = 24;
            this.ctlLine7.TabStop = false;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // pnlA0310H
            // 
            this.pnlA0310H.AccessibleName = "A0310H";
            this.pnlA0310H.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlA0310H.BackColor = System.Drawing.SystemColors.Window;
            this.pnlA0310H.Location = new System.Drawing.Point(3, 876);
            this.pnlA0310H.Name = "pnlA0310H";
            this.pnlA0310H.Size = new System.Drawing.Size(719, 75);
            this.pnlA0310H.TabIndex = 23;
            // 
            // A0310
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "A0310";
            this.Size = new System.Drawing.Size(725, 955);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlA0310B.ResumeLayout(false);
            this.pnlA0310B.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
