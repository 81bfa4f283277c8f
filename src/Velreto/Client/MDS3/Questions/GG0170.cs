/*
 * Builds and runs the mobility question panel. The constructor points five fields at controls the
 * base already owns, then lays out every label, line, panel and combo box, leaving the boxes
 * empty. Initialize must follow. It creates the questions, picks one of five code lists for each
 * by its ID, copies the same codes into the matching boxes in the same order, and only then passes
 * the question list to the base. After that, each selection reaches ChangeAnswer, which defers to
 * the base, and EnableQuestion sets every box's Enabled from the owning form's version flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Screen for the GG0170 mobility items, with 22 drop-downs. Each question ID matches the Name
    /// and AccessibleName of its combo box, for example "GG0170B1". IDs ending in 1 hold admission
    /// performance and IDs ending in 2 hold discharge goals. H1, Q1, RR1 and SS1 are single answers
    /// with their own code lists.
    /// </summary>
    public class GG0170 : MDS3QuestionBase
    {
        /// <summary>
        /// These five protected fields are local aliases for controls that the base class already
        /// owns, so the layout code below can refer to them by these names.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        /// <summary>
        /// ctlTitleLine is also moved in pnlThis's drawing order by InitializeComponent, between
        /// pnlH1 and label3, so it needs its alias as much as the panels do.
        /// </summary>
        protected Common.ctlLine ctlTitleLine;
        protected Common.PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private IContainer components;
        /// <summary>
        /// Sits inside pnlTitleColor, not pnlThis, at y 23 under the base title labels, which are
        /// brought in front of it afterwards.
        /// </summary>
        private Label label1;
        /// <summary>
        /// The ctlLine fields draw 1-pixel rules. Those in the item column start at x 208, the
        /// right edge of pnlAnswers, and are 515 wide. ctlLine1 and ctlLine4 run the full 725
        /// width, and ctlLine7 is the one vertical line.
        /// </summary>
        private Common.ctlLine ctlLine2;
        /// <summary>
        /// The ctlHTMLLabel fields render text with inline tags such as &lt;B&gt; and &lt;I&gt;.
        /// They hold item letters, item definitions and the coding legend. Nothing outside
        /// InitializeComponent reads or changes them.
        /// </summary>
        private Common.ctlHTMLLabel ctlHTMLLabel28;
        private Common.ctlHTMLLabel ctlHTMLLabel27;
        private Common.ctlHTMLLabel ctlHTMLLabel26;
        private Common.ctlHTMLLabel ctlHTMLLabel25;
        private Common.ctlLine ctlLine3;
        /// <summary>
        /// Each combo box field has the same name as its question ID and as the Name and
        /// AccessibleName set on it. Renaming one without the others breaks the link to its
        /// question.
        /// </summary>
        private Common.CustomComboBox GG0170D2;
        private Common.CustomComboBox GG0170D1;
        private Common.CustomComboBox GG0170C2;
        private Common.CustomComboBox GG0170C1;
        private Common.CustomComboBox GG0170B2;
        private Common.CustomComboBox GG0170B1;
        /// <summary>
        /// Marks the top of the answer area at y 329, the same y as pnlAnswers, so the rule and the
        /// panel's top border line up.
        /// </summary>
        private Common.ctlLine ctlLine1;
        /// <summary>
        /// ctlHTMLLabel1, ctlHTMLLabel10 and ctlHTMLLabel16 take their text from the class resource
        /// file through ComponentResourceManager, so their wording is changed there rather than in
        /// this code.
        /// </summary>
        private Common.ctlHTMLLabel ctlHTMLLabel1;
        private Common.ctlLine ctlLine4;
        private Label label2;
        private Common.ctlHTMLLabel ctlHTMLLabel2;
        private Common.ctlHTMLLabel ctlHTMLLabel3;
        private Common.ctlHTMLLabel ctlHTMLLabel4;
        private Common.ctlHTMLLabel ctlHTMLLabel5;
        private Common.ctlHTMLLabel ctlHTMLLabel6;
        private Common.ctlHTMLLabel ctlHTMLLabel8;
        private Common.ctlHTMLLabel ctlHTMLLabel7;
        private Common.ctlHTMLLabel ctlHTMLLabel10;
        private Common.ctlHTMLLabel ctlHTMLLabel9;
        private Common.ctlHTMLLabel ctlHTMLLabel12;
        private Common.ctlHTMLLabel ctlHTMLLabel11;
        private Common.ctlHTMLLabel ctlHTMLLabel14;
        private Common.ctlHTMLLabel ctlHTMLLabel13;
        private Common.ctlHTMLLabel ctlHTMLLabel16;
        private Common.ctlHTMLLabel ctlHTMLLabel15;
        private Common.ctlHTMLLabel ctlHTMLLabel22;
        private Common.ctlHTMLLabel ctlHTMLLabel21;
        private Common.ctlHTMLLabel ctlHTMLLabel20;
        private Common.ctlHTMLLabel ctlHTMLLabel19;
        private Common.ctlHTMLLabel ctlHTMLLabel18;
        private Common.ctlHTMLLabel ctlHTMLLabel17;
        private Common.ctlLine ctlLine7;
        /// <summary>
        /// Spans the answer panel's width at y 40 with a window-colored background, under the two
        /// down-arrow pictures that sit over the columns.
        /// </summary>
        private Label label14;
        /// <summary>
        /// pictureBox1 and pictureBox2 show the down arrow above the admission and discharge
        /// columns, at x 37 and x 163.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label11;
        private Label label12;
        /// <summary>
        /// Holds the 18 paired boxes, the two column headings, the arrows, the banner and the
        /// vertical divider. It is 208 wide and 604 tall, so moving it moves all of them together.
        /// </summary>
        private Common.PanelNotification pnlAnswers;
        private Common.ctlHTMLLabel ctlHTMLLabel23;
        private Common.ctlHTMLLabel ctlHTMLLabel24;
        private Common.ctlLine ctlLine5;
        private Common.ctlHTMLLabel ctlHTMLLabel34;
        private Common.ctlHTMLLabel ctlHTMLLabel35;
        /// <summary>
        /// Holds only the H1 box. Its height of 92 covers the three coded rows beside it, from y
        /// 558 to 650.
        /// </summary>
        private Common.PanelNotification pnlH1;
        private Common.CustomComboBox GG0170H1;
        private Common.ctlHTMLLabel ctlHTMLLabel33;
        private Common.ctlLine ctlLine9;
        private Common.ctlHTMLLabel ctlHTMLLabel31;
        private Common.ctlLine ctlLine8;
        private Common.ctlHTMLLabel ctlHTMLLabel32;
        private Common.ctlHTMLLabel ctlHTMLLabel30;
        private Common.ctlLine ctlLine6;
        private Common.ctlHTMLLabel ctlHTMLLabel29;
        private Common.CustomComboBox GG0170F2;
        private Common.CustomComboBox GG0170F1;
        private Common.CustomComboBox GG0170E2;
        private Common.CustomComboBox GG0170E1;
        /// <summary>
        /// pictureBox3 to pictureBox7 show right arrows that point from an answer row to its skip
        /// or continue instruction.
        /// </summary>
        private PictureBox pictureBox3;
        private Label label3;
        private Common.ctlLine ctlLine12;
        private Common.ctlHTMLLabel ctlHTMLLabel44;
        private PictureBox pictureBox6;
        private Common.ctlHTMLLabel ctlHTMLLabel45;
        private Label label6;
        private Common.ctlHTMLLabel ctlHTMLLabel47;
        /// <summary>
        /// Holds only the Q1 box, 52 by 49, starting at y 717 where ctlLine13 is drawn.
        /// </summary>
        private Common.PanelNotification pnlQ1;
        private Common.CustomComboBox GG0170Q1;
        private Common.ctlHTMLLabel ctlHTMLLabel49;
        private Common.ctlLine ctlLine13;
        private Common.ctlHTMLLabel ctlHTMLLabel40;
        private Common.ctlLine ctlLine11;
        private Common.ctlHTMLLabel ctlHTMLLabel41;
        private Common.ctlHTMLLabel ctlHTMLLabel42;
        private Common.ctlHTMLLabel ctlHTMLLabel43;
        private Common.ctlLine ctlLine10;
        private Common.ctlHTMLLabel ctlHTMLLabel38;
        private PictureBox pictureBox5;
        private Common.ctlHTMLLabel ctlHTMLLabel39;
        private Label label5;
        private Common.ctlHTMLLabel ctlHTMLLabel36;
        private PictureBox pictureBox4;
        private Label label4;
        private Common.ctlHTMLLabel ctlHTMLLabel37;
        private Common.ctlHTMLLabel ctlHTMLLabel51;
        private Common.ctlHTMLLabel ctlHTMLLabel56;
        private Common.ctlLine ctlLine16;
        private Common.ctlHTMLLabel ctlHTMLLabel57;
        private Common.ctlHTMLLabel ctlHTMLLabel58;
        private Common.ctlHTMLLabel ctlHTMLLabel59;
        /// <summary>
        /// Holds only the SS1 box, at y 883, where ctlLine17 is drawn.
        /// </summary>
        private Common.PanelNotification pnlSS1;
        private Common.CustomComboBox GG0170SS1;
        private Common.ctlHTMLLabel ctlHTMLLabel60;
        private Common.ctlLine ctlLine17;
        private Common.ctlHTMLLabel ctlHTMLLabel61;
        private Common.ctlHTMLLabel ctlHTMLLabel62;
        private Common.ctlLine ctlLine14;
        private Common.ctlHTMLLabel ctlHTMLLabel50;
        private Common.ctlHTMLLabel ctlHTMLLabel52;
        /// <summary>
        /// Holds only the RR1 box, at y 800, the same y as ctlLine15.
        /// </summary>
        private Common.PanelNotification pnlRR1;
        private Common.CustomComboBox GG0170RR1;
        private Common.ctlHTMLLabel ctlHTMLLabel53;
        private Common.ctlLine ctlLine15;
        private Common.ctlHTMLLabel ctlHTMLLabel54;
        private Common.ctlHTMLLabel ctlHTMLLabel55;
        private PictureBox pictureBox7;
        private Common.ctlHTMLLabel ctlHTMLLabel46;
        private Label label7;
        private Common.CustomComboBox GG0170S2;
        private Common.CustomComboBox GG0170S1;
        private Common.CustomComboBox GG0170R2;
        private Common.CustomComboBox GG0170R1;
        private Common.CustomComboBox GG0170K2;
        private Common.CustomComboBox GG0170K1;
        private Common.CustomComboBox GG0170J2;
        private Common.CustomComboBox GG0170J1;
        private Common.ctlHTMLLabel ctlHTMLLabel48;
        #region Constructor

        /// <summary>
        /// pageOwner goes straight to the base constructor. This class keeps no reference of its
        /// own to it.
        /// </summary>
        public GG0170(MDS3PageBase pageOwner) : base(pageOwner)
        {
            // The aliases must be set before InitializeComponent runs. That method adds children
            // to pnlThis and pnlTitleColor and reorders lblQuestionID, lblQuestionTitle and
            // ctlTitleLine, so without these assignments it would hit null fields and throw.
            this.pnlThis = base.pnlThis;
            // The five assignments can run in any order among themselves. They only have to come
            // before InitializeComponent.
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            // When this returns, all 22 boxes exist and are wired to ChangeAnswer but hold no
            // items. Selections only become possible after Initialize fills them.
            InitializeComponent();
        }

        #endregion
        #region Control Methods
        /// <summary>
        /// Public method that grabs basic information
        /// about the object when it is created.
        /// </summary>
        public override void Initialize()
        {
            // The capacity of 22 equals the AddQuestion calls below. A question added here also
            // needs a combo box with the same name, an entry in the switch and an entry in the
            // fill loops.
            mlstQuestions = new List<MDS3Question>(22);
            // Questions are added in screen order, B through S, with each single-answer item
            // placed after its group. This is the order the base receives in mlstQuestions.
            this.AddQuestion(new MDS3Question("GG0170B1", "Sit to lying - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170B2", "Sit to lying - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170C1", "Lying to sitting on side of bed - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170C2", "Lying to sitting on side of bed - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170D1", "Sit to stand - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170D2", "Sit to stand - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170E1", "Chair/bed-to-chair transfer - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170E2", "Chair/bed-to-chair transfer - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170F1", "Toilet transfer - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170F2", "Toilet transfer - Disharge Goal"));
            // H1 has no discharge partner, so only one ID is added for it, and its explicit switch
            // case keeps it off the default list.
            this.AddQuestion(new MDS3Question("GG0170H1", "Does the resident walk?"));
            this.AddQuestion(new MDS3Question("GG0170J1", "Walk 50 feet with two turns - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170J2", "Walk 50 feet with two turns - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170K1", "Walk 150 feet - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170K2", "Walk 150 feet - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170Q1", "Does the resident use a wheelchair/scooter?"));
            this.AddQuestion(new MDS3Question("GG0170R1", "Wheel 50 feet with two turns - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170R2", "Wheel 50 feet with two turns - Disharge Goal"));
            // RR1 comes right after R2 and SS1 right after S2. Neither ends in 2, so the discharge
            // cases must not be widened to match them.
            this.AddQuestion(new MDS3Question("GG0170RR1", "Indicate the type of wheelchair/scooter used."));
            this.AddQuestion(new MDS3Question("GG0170S1", "Wheel 150 feet - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170S2", "Wheel 150 feet - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170SS1", "Indicate the type of wheelchair/scooter used"));



            // Every list starts with a blank entry so a box can show no answer. This list holds 11
            // entries: the blank, levels 06 down to 01, then 07, 09, 88 and "-". Only the
            // admission performance boxes offer 07, 09 and 88.
            List<MDS3Answer> lstCodesOne = new List<MDS3Answer>(11);
            // Positions in this list, traced: 0 is blank, 1 is 06, 6 is 01, 7 is 07, 8 is 09, 9 is
            // 88 and 10 is "-". So picking the eighth entry in an admission box means code 07.
            lstCodesOne.Add(new MDS3Answer("", ""));
            lstCodesOne.Add(new MDS3Answer("06", "Independent"));
            lstCodesOne.Add(new MDS3Answer("05", "Setup or clean-up assistance"));
            lstCodesOne.Add(new MDS3Answer("04", "Supervision or touching assistance"));
            lstCodesOne.Add(new MDS3Answer("03", "Partial/moderate assistance"));
            lstCodesOne.Add(new MDS3Answer("02", "Substantial/maximal assistance"));
            lstCodesOne.Add(new MDS3Answer("01", "Dependent"));
            // The legend labels ctlHTMLLabel21 and ctlHTMLLabel19 carry their own wording for 07
            // and 09. Changing the text here does not change what is shown on screen.
            lstCodesOne.Add(new MDS3Answer("07", "Activity occurred only once or twice"));
            lstCodesOne.Add(new MDS3Answer("09", "Activity did not occur"));
            lstCodesOne.Add(new MDS3Answer("88", "Not attempted due to medical condition or safety concerns."));
            lstCodesOne.Add(new MDS3Answer("-", "Not assessed / no information"));
            // Discharge goals hold 8 entries: the blank, 06 down to 01, and "-". The not-attempted
            // codes are left out.
            List<MDS3Answer> lstCodesTwo = new List<MDS3Answer>(8);
            // Here position 7 is "-" rather than 07. The same index therefore means a different
            // code in an admission box than in a discharge box.
            lstCodesTwo.Add(new MDS3Answer("", ""));
            lstCodesTwo.Add(new MDS3Answer("06", "Independent"));
            lstCodesTwo.Add(new MDS3Answer("05", "Setup or clean-up assistance"));
            lstCodesTwo.Add(new MDS3Answer("04", "Supervision or touching assistance"));
            lstCodesTwo.Add(new MDS3Answer("03", "Partial/moderate assistance"));
            lstCodesTwo.Add(new MDS3Answer("02", "Substantial/maximal assistance"));
            lstCodesTwo.Add(new MDS3Answer("01", "Dependent"));
            lstCodesTwo.Add(new MDS3Answer("-", "Not assessed / no information"));
            // H1 holds 5 entries and Q1 holds 4. Their codes are single digits, unlike the
            // two-digit performance codes.
            List<MDS3Answer> lstCodesThree = new List<MDS3Answer>(5);
            // The skip and continue instructions printed beside H1 are labels only. Nothing in
            // this class changes any box from the H1 answer.
            lstCodesThree.Add(new MDS3Answer("", ""));
            lstCodesThree.Add(new MDS3Answer("0", "No, and walking goal is not clinically indicated"));
            lstCodesThree.Add(new MDS3Answer("1", "No, and walking goal is clinically indicated"));
            lstCodesThree.Add(new MDS3Answer("2", "Yes"));
            lstCodesThree.Add(new MDS3Answer("-", "Not assessed / no information"));
            // Used only by Q1. Its 0 and 1 mean No and Yes, unlike lstCodesThree, where 1 is a No
            // answer.
            List<MDS3Answer> lstCodesFour = new List<MDS3Answer>(4);
            lstCodesFour.Add(new MDS3Answer("", ""));
            lstCodesFour.Add(new MDS3Answer("0", "No"));
            lstCodesFour.Add(new MDS3Answer("1", "Yes"));
            lstCodesFour.Add(new MDS3Answer("-", "Not assessed / no information"));
            // The only list used by two questions, RR1 and SS1, so a change here affects both
            // boxes at once.
            List<MDS3Answer> lstCodesFive = new List<MDS3Answer>(4);
            lstCodesFive.Add(new MDS3Answer("", ""));
            lstCodesFive.Add(new MDS3Answer("1", "Manual"));
            lstCodesFive.Add(new MDS3Answer("2", "Automatic"));
            lstCodesFive.Add(new MDS3Answer("-", "Not assessed / no information"));
            // Every question is shown as a drop-down. Any ID not named in the switch falls to the
            // default case and gets lstCodesOne. This is how the nine admission items get their
            // codes, so a new discharge goal item must be added to the lstCodesTwo cases or it
            // will offer admission codes.
            foreach (MDS3Question thisQuestion in this.mlstQuestions)
            {
                // The style is set on each question before its answers are appended, and before
                // base.Initialize sees the list.
                thisQuestion.AnswerStyle = AnswerListStyle.Dropdown;
                // A switch on a string compares by exact, case-sensitive text. An ID typed with
                // different case in AddQuestion would fall to the default and get admission codes.
                switch (thisQuestion.QuestionID)
                {
                    case "GG0170H1":
                        // AddRange copies references. The same MDS3Answer objects are therefore
                        // shared by every question fed from one list, and RR1 and SS1 share all of
                        // theirs.
                        thisQuestion.AvailableAnswers.AddRange(lstCodesThree);
                        break;
                    case "GG0170Q1":
                        thisQuestion.AvailableAnswers.AddRange(lstCodesFour);
                        break;
                    // RR1 and SS1 have separate cases with identical bodies. Either one can be
                    // given its own list without touching the other.
                    case "GG0170RR1":
                        thisQuestion.AvailableAnswers.AddRange(lstCodesFive);
                        break;
                    case "GG0170SS1":
                        thisQuestion.AvailableAnswers.AddRange(lstCodesFive);
                        break;
                    // These stacked labels share one body. Each of the nine discharge IDs takes
                    // lstCodesTwo, and each matches one box in the second fill loop below.
                    case "GG0170B2":
                    case "GG0170C2":
                    case "GG0170D2":
                    case "GG0170E2":
                    case "GG0170F2":
                    case "GG0170J2":
                    case "GG0170K2":
                    case "GG0170R2":
                    case "GG0170S2":
                        thisQuestion.AvailableAnswers.AddRange(lstCodesTwo);
                        break;
                    default:
                        thisQuestion.AvailableAnswers.AddRange(lstCodesOne);
                        break;
                }
            }
            // The boxes hold only the codes, added in the same order as each question's
            // AvailableAnswers, so a position in the box matches the same position in the list.
            // Change a list and its boxes together. Items.Add appends, so running Initialize twice
            // on one instance would show every code twice.
            foreach (MDS3Answer a in lstCodesOne)
            {
                // Only AnswerCode strings go into the box, not MDS3Answer objects, so a box shows
                // just the code in its 45-pixel width and any text lookup must use the position.
                this.GG0170B1.Items.Add(a.AnswerCode);
                this.GG0170C1.Items.Add(a.AnswerCode);
                this.GG0170D1.Items.Add(a.AnswerCode);
                this.GG0170E1.Items.Add(a.AnswerCode);
                this.GG0170F1.Items.Add(a.AnswerCode);
                this.GG0170J1.Items.Add(a.AnswerCode);
                this.GG0170K1.Items.Add(a.AnswerCode);
                this.GG0170R1.Items.Add(a.AnswerCode);
                this.GG0170S1.Items.Add(a.AnswerCode);
            }
            // Fills the nine boxes in the 135 column from the list that the discharge cases of the
            // switch use.
            foreach (MDS3Answer a in lstCodesTwo)
            {
                this.GG0170B2.Items.Add(a.AnswerCode);
                this.GG0170C2.Items.Add(a.AnswerCode);
                this.GG0170D2.Items.Add(a.AnswerCode);
                this.GG0170E2.Items.Add(a.AnswerCode);
                this.GG0170F2.Items.Add(a.AnswerCode);
                this.GG0170J2.Items.Add(a.AnswerCode);
                this.GG0170K2.Items.Add(a.AnswerCode);
                this.GG0170R2.Items.Add(a.AnswerCode);
                this.GG0170S2.Items.Add(a.AnswerCode);
            }
            // H1 is the only question fed from lstCodesThree. Its box receives these five codes in
            // list order.
            foreach (MDS3Answer a in lstCodesThree)
            {
                this.GG0170H1.Items.Add(a.AnswerCode);
            }
            // Q1 alone is fed from lstCodesFour, so its box gets the same four codes in the same
            // order.
            foreach (MDS3Answer a in lstCodesFour)
            {
                this.GG0170Q1.Items.Add(a.AnswerCode);
            }
            // RR1 and SS1 offer the same type codes, 1 and 2. Their on-screen labels read
            // "Motorized", while the answer text here reads "Automatic".
            foreach (MDS3Answer a in lstCodesFive)
            {
                // Both boxes are filled in one pass, so after this loop each holds the same four
                // codes in the same order.
                this.GG0170RR1.Items.Add(a.AnswerCode);
                this.GG0170SS1.Items.Add(a.AnswerCode);
            }
            // The question list goes to the base only after every question has its answers and
            // answer style.
            base.Initialize(mlstQuestions, "GG170", "Mobility");
        }
        /// <summary>
        /// An event raised when an answer changes.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Event args.</param>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // InitializeComponent wires SelectedIndexChanged on all 22 boxes to this method, so
            // every selection passes through the base handling.
            base.ChangeAnswer(sender, e);
        }
        /// <summary>
        /// Internal method enabling and disabling controls on the
        /// question. All questions have this method.
        /// </summary>
        /// <param name="pEnable">Boolean indicating whether to
        /// enable or disable the question.</param>
        public override void EnableQuestion(bool pEnable)
        {
            // The base runs first, then each box's Enabled is set from the form version alone.
            // pEnable does not reach the 22 boxes: on a version 20 form they are enabled even when
            // pEnable is false, and on any other form they are always disabled. ParentSection and
            // its MDS3Form must be set before this is called.
            base.EnableQuestion(pEnable);
            // The flag is read again on every call, so calling EnableQuestion after the form
            // changes re-applies the state that fits the new form.
            if (this.ParentSection.MDS3Form.IsVersion20)
            {

                // Every box listed here must also appear in the disabling block below, or it would
                // stay enabled after switching to a form without these items.
                this.GG0170B1.Enabled = true;
                // The boxes are listed in the same order as the questions in Initialize, which
                // makes a missing entry easy to spot by comparing the two.
                this.GG0170B2.Enabled = true;
                this.GG0170C1.Enabled = true;
                this.GG0170C2.Enabled = true;
                this.GG0170D1.Enabled = true;
                this.GG0170D2.Enabled = true;
                this.GG0170E1.Enabled = true;
                this.GG0170E2.Enabled = true;
                this.GG0170F1.Enabled = true;
                this.GG0170F2.Enabled = true;
                this.GG0170H1.Enabled = true;
                this.GG0170J1.Enabled = true;
                this.GG0170J2.Enabled = true;
                this.GG0170K1.Enabled = true;
                this.GG0170K2.Enabled = true;
                this.GG0170Q1.Enabled = true;
                this.GG0170R1.Enabled = true;
                this.GG0170R2.Enabled = true;
                this.GG0170RR1.Enabled = true;
                this.GG0170S1.Enabled = true;
                this.GG0170S2.Enabled = true;
                this.GG0170SS1.Enabled = true;
                // Returning here keeps the disabling block below from undoing the enables on a
                // version 20 form.
                return;
            }
            // Reached only when the form is not version 20, so no answer can be picked on forms
            // that do not ask these items.
            this.GG0170B1.Enabled = false;
            // This list mirrors the enabling block one for one, so all 22 boxes end up in the same
            // state whichever branch runs.
            this.GG0170B2.Enabled = false;
            this.GG0170C1.Enabled = false;
            this.GG0170C2.Enabled = false;
            this.GG0170D1.Enabled = false;
            this.GG0170D2.Enabled = false;
            this.GG0170E1.Enabled = false;
            this.GG0170E2.Enabled = false;
            this.GG0170F1.Enabled = false;
            this.GG0170F2.Enabled = false;
            this.GG0170H1.Enabled = false;
            this.GG0170J1.Enabled = false;
            this.GG0170J2.Enabled = false;
            this.GG0170K1.Enabled = false;
            this.GG0170K2.Enabled = false;
            this.GG0170Q1.Enabled = false;
            this.GG0170R1.Enabled = false;
            this.GG0170R2.Enabled = false;
            this.GG0170RR1.Enabled = false;
            this.GG0170S1.Enabled = false;
            this.GG0170S2.Enabled = false;
            this.GG0170SS1.Enabled = false;
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// components is disposed only when disposing is true and it was created. Child controls
        /// are released by the base call that follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. When called with disposing false, only the base call
            // runs, and managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base always gets its own chance to
            // clean up.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(x, 0) call brings x to the front, so the last control reordered is
        /// drawn on top. Reordering those calls changes which overlapping control shows, including
        /// the title controls supplied by the base. The combo boxes are left empty here; Initialize
        /// fills their items later. pnlAnswers spans y 329 to 933 with the vertical divider at x
        /// 108, and the two columns of boxes sit at x 37 and x 135.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GG0170));
            this.label1 = new Label();
            this.ctlLine2 = new Common.ctlLine();
            this.ctlLine5 = new Common.ctlLine();
            this.ctlHTMLLabel28 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel27 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel26 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel25 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel24 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel23 = new Common.ctlHTMLLabel();
            this.ctlLine3 = new Common.ctlLine();
            this.pnlAnswers = new Common.PanelNotification();
            this.GG0170S2 = new Common.CustomComboBox();
            this.GG0170S1 = new Common.CustomComboBox();
            this.GG0170R2 = new Common.CustomComboBox();
            this.GG0170R1 = new Common.CustomComboBox();
            this.GG0170K2 = new Common.CustomComboBox();
            this.GG0170K1 = new Common.CustomComboBox();
            this.GG0170J2 = new Common.CustomComboBox();
            this.GG0170J1 = new Common.CustomComboBox();
            this.GG0170F2 = new Common.CustomComboBox();
            this.GG0170F1 = new Common.CustomComboBox();
            this.GG0170E2 = new Common.CustomComboBox();
            this.GG0170E1 = new Common.CustomComboBox();
            this.GG0170D2 = new Common.CustomComboBox();
            this.GG0170D1 = new Common.CustomComboBox();
            this.GG0170C2 = new Common.CustomComboBox();
            this.GG0170C1 = new Common.CustomComboBox();
            this.GG0170B2 = new Common.CustomComboBox();
            this.label12 = new Label();
            this.GG0170B1 = new Common.CustomComboBox();
            this.label11 = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.label14 = new Label();
            this.ctlLine7 = new Common.ctlLine();
            this.ctlLine1 = new Common.ctlLine();
            this.ctlHTMLLabel17 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel18 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel19 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel20 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel21 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel22 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel15 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel16 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel13 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel14 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel11 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel12 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel9 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel10 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel7 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel8 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel6 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel5 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel4 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel3 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel2 = new Common.ctlHTMLLabel();
            this.label2 = new Label();
            this.ctlLine4 = new Common.ctlLine();
            this.ctlHTMLLabel1 = new Common.ctlHTMLLabel();
            this.ctlLine6 = new Common.ctlLine();
            this.ctlHTMLLabel29 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel30 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel31 = new Common.ctlHTMLLabel();
            this.ctlLine8 = new Common.ctlLine();
            this.ctlHTMLLabel32 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel33 = new Common.ctlHTMLLabel();
            this.ctlLine9 = new Common.ctlLine();
            this.pnlH1 = new Common.PanelNotification();
            this.GG0170H1 = new Common.CustomComboBox();
            this.ctlHTMLLabel34 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel35 = new Common.ctlHTMLLabel();
            this.pictureBox3 = new PictureBox();
            this.label3 = new Label();
            this.ctlHTMLLabel36 = new Common.ctlHTMLLabel();
            this.pictureBox4 = new PictureBox();
            this.ctlHTMLLabel37 = new Common.ctlHTMLLabel();
            this.label4 = new Label();
            this.ctlHTMLLabel38 = new Common.ctlHTMLLabel();
            this.pictureBox5 = new PictureBox();
            this.ctlHTMLLabel39 = new Common.ctlHTMLLabel();
            this.label5 = new Label();
            this.ctlLine10 = new Common.ctlLine();
            this.ctlHTMLLabel40 = new Common.ctlHTMLLabel();
            this.ctlLine11 = new Common.ctlLine();
            this.ctlHTMLLabel41 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel42 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel43 = new Common.ctlHTMLLabel();
            this.ctlLine12 = new Common.ctlLine();
            this.ctlHTMLLabel44 = new Common.ctlHTMLLabel();
            this.pictureBox6 = new PictureBox();
            this.ctlHTMLLabel45 = new Common.ctlHTMLLabel();
            this.label6 = new Label();
            this.ctlHTMLLabel47 = new Common.ctlHTMLLabel();
            this.pnlQ1 = new Common.PanelNotification();
            this.GG0170Q1 = new Common.CustomComboBox();
            this.ctlHTMLLabel49 = new Common.ctlHTMLLabel();
            this.ctlLine13 = new Common.ctlLine();
            this.pictureBox7 = new PictureBox();
            this.ctlHTMLLabel46 = new Common.ctlHTMLLabel();
            this.label7 = new Label();
            this.ctlLine14 = new Common.ctlLine();
            this.ctlHTMLLabel50 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel52 = new Common.ctlHTMLLabel();
            this.pnlRR1 = new Common.PanelNotification();
            this.GG0170RR1 = new Common.CustomComboBox();
            this.ctlHTMLLabel53 = new Common.ctlHTMLLabel();
            this.ctlLine15 = new Common.ctlLine();
            this.ctlHTMLLabel54 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel55 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel56 = new Common.ctlHTMLLabel();
            this.ctlLine16 = new Common.ctlLine();
            this.ctlHTMLLabel57 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel58 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel59 = new Common.ctlHTMLLabel();
            this.pnlSS1 = new Common.PanelNotification();
            this.GG0170SS1 = new Common.CustomComboBox();
            this.ctlHTMLLabel60 = new Common.ctlHTMLLabel();
            this.ctlLine17 = new Common.ctlLine();
            this.ctlHTMLLabel61 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel62 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel48 = new Common.ctlHTMLLabel();
            this.ctlHTMLLabel51 = new Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlAnswers.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlH1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlQ1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnlRR1.SuspendLayout();
            this.pnlSS1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlHTMLLabel48);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel51);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel56);
            this.pnlThis.Controls.Add(this.ctlLine16);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel57);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel58);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel59);
            this.pnlThis.Controls.Add(this.pnlSS1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel60);
            this.pnlThis.Controls.Add(this.ctlLine17);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel61);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel62);
            this.pnlThis.Controls.Add(this.ctlLine14);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel50);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel52);
            this.pnlThis.Controls.Add(this.pnlRR1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel53);
            this.pnlThis.Controls.Add(this.ctlLine15);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel54);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel55);
            this.pnlThis.Controls.Add(this.pictureBox7);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel46);
            this.pnlThis.Controls.Add(this.label7);
            this.pnlThis.Controls.Add(this.ctlLine12);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel44);
            this.pnlThis.Controls.Add(this.pictureBox6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel45);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel47);
            this.pnlThis.Controls.Add(this.pnlQ1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel49);
            this.pnlThis.Controls.Add(this.ctlLine13);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel40);
            this.pnlThis.Controls.Add(this.ctlLine11);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel41);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel42);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel43);
            this.pnlThis.Controls.Add(this.ctlLine10);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel38);
            this.pnlThis.Controls.Add(this.pictureBox5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel39);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel36);
            this.pnlThis.Controls.Add(this.pictureBox4);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel34);
            this.pnlThis.Controls.Add(this.pictureBox3);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel35);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.pnlH1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel33);
            this.pnlThis.Controls.Add(this.ctlLine9);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel31);
            this.pnlThis.Controls.Add(this.ctlLine8);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel32);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel30);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel29);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel28);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel27);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel26);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel25);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel24);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel23);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.pnlAnswers);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel17);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel18);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel19);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel20);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel21);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel22);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel15);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel16);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel13);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel14);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel11);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel12);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel9);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel10);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel7);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel8);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel37);
            this.pnlThis.Size = new Size(725, 1478);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel37, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel10, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel9, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel12, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel14, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel13, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel16, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel15, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel22, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel21, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel20, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel19, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel18, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel17, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlAnswers, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel23, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel24, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel25, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel26, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel27, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel28, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel29, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel30, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel32, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel31, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine9, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel33, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlH1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel35, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel34, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel36, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel39, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel38, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine10, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel43, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel42, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel41, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel40, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine13, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel49, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel47, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel45, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel44, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine12, 0);
            this.pnlThis.Controls.SetChildIndex(this.label7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel46, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel55, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel54, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine15, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel53, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlRR1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel52, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel50, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine14, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel62, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel61, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine17, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel60, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlSS1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel59, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel58, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel57, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine16, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel56, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel51, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel48, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new Size(725, 41);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(169, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Complete Only if A0310B = 01";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine2.LineColor = Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new Point(208, 420);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new Size(515, 1);
            this.ctlLine2.TabIndex = 1061;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine5.LineColor = Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new Point(208, 455);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new Size(515, 1);
            this.ctlLine5.TabIndex = 1063;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // ctlHTMLLabel28
            // 
            this.ctlHTMLLabel28.LineSpacing = 0F;
            this.ctlHTMLLabel28.Location = new Point(217, 459);
            this.ctlHTMLLabel28.Name = "ctlHTMLLabel28";
            this.ctlHTMLLabel28.Size = new Size(20, 14);
            this.ctlHTMLLabel28.TabIndex = 1069;
            this.ctlHTMLLabel28.Text = "<B>D.</B>";
            // 
            // ctlHTMLLabel27
            // 
            this.ctlHTMLLabel27.LineSpacing = 0F;
            this.ctlHTMLLabel27.Location = new Point(217, 424);
            this.ctlHTMLLabel27.Name = "ctlHTMLLabel27";
            this.ctlHTMLLabel27.Size = new Size(20, 14);
            this.ctlHTMLLabel27.TabIndex = 1068;
            this.ctlHTMLLabel27.Text = "<B>C.</B>";
            // 
            // ctlHTMLLabel26
            // 
            this.ctlHTMLLabel26.LineSpacing = 0F;
            this.ctlHTMLLabel26.Location = new Point(217, 390);
            this.ctlHTMLLabel26.Name = "ctlHTMLLabel26";
            this.ctlHTMLLabel26.Size = new Size(20, 14);
            this.ctlHTMLLabel26.TabIndex = 1067;
            this.ctlHTMLLabel26.Text = "<B>B.</B>";
            // 
            // ctlHTMLLabel25
            // 
            this.ctlHTMLLabel25.LineSpacing = 0F;
            this.ctlHTMLLabel25.Location = new Point(243, 459);
            this.ctlHTMLLabel25.Name = "ctlHTMLLabel25";
            this.ctlHTMLLabel25.Size = new Size(479, 28);
            this.ctlHTMLLabel25.TabIndex = 1066;
            this.ctlHTMLLabel25.Text = "<B>Sit to stand:</B> The ability to safely come to a standing position from sitting in a chair or on the side of the bed.";
            // 
            // ctlHTMLLabel24
            // 
            this.ctlHTMLLabel24.LineSpacing = 0F;
            this.ctlHTMLLabel24.Location = new Point(243, 424);
            this.ctlHTMLLabel24.Name = "ctlHTMLLabel24";
            this.ctlHTMLLabel24.Size = new Size(479, 28);
            this.ctlHTMLLabel24.TabIndex = 1065;
            this.ctlHTMLLabel24.Text = "<B>Lying to sitting on side of bed:</B> The ability to safely move from lying on the back to sitting on the side of the bed with feet flat on the floor, and with no back support.";
            // 
            // ctlHTMLLabel23
            // 
            this.ctlHTMLLabel23.LineSpacing = 0F;
            this.ctlHTMLLabel23.Location = new Point(243, 390);
            this.ctlHTMLLabel23.Name = "ctlHTMLLabel23";
            this.ctlHTMLLabel23.Size = new Size(479, 28);
            this.ctlHTMLLabel23.TabIndex = 1064;
            this.ctlHTMLLabel23.Text = "<B>Sit to lying:</B> The ability to move from sitting on side of bed to lying flat on the bed.";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine3.LineColor = Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new Point(208, 386);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new Size(515, 1);
            this.ctlLine3.TabIndex = 1062;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // pnlAnswers
            // 
            this.pnlAnswers.BackColor = Color.FromArgb(244, 247, 252);
            this.pnlAnswers.BorderColor = Color.Gainsboro;
            this.pnlAnswers.BorderColorHighlight = Color.Gainsboro;
            this.pnlAnswers.BorderWidth = 1;
            this.pnlAnswers.Controls.Add(this.GG0170S2);
            this.pnlAnswers.Controls.Add(this.GG0170S1);
            this.pnlAnswers.Controls.Add(this.GG0170R2);
            this.pnlAnswers.Controls.Add(this.GG0170R1);
            this.pnlAnswers.Controls.Add(this.GG0170K2);
            this.pnlAnswers.Controls.Add(this.GG0170K1);
            this.pnlAnswers.Controls.Add(this.GG0170J2);
            this.pnlAnswers.Controls.Add(this.GG0170J1);
            this.pnlAnswers.Controls.Add(this.GG0170F2);
            this.pnlAnswers.Controls.Add(this.GG0170F1);
            this.pnlAnswers.Controls.Add(this.GG0170E2);
            this.pnlAnswers.Controls.Add(this.GG0170E1);
            this.pnlAnswers.Controls.Add(this.GG0170D2);
            this.pnlAnswers.Controls.Add(this.GG0170D1);
            this.pnlAnswers.Controls.Add(this.GG0170C2);
            this.pnlAnswers.Controls.Add(this.GG0170C1);
            this.pnlAnswers.Controls.Add(this.GG0170B2);
            this.pnlAnswers.Controls.Add(this.label12);
            this.pnlAnswers.Controls.Add(this.GG0170B1);
            this.pnlAnswers.Controls.Add(this.label11);
            this.pnlAnswers.Controls.Add(this.pictureBox2);
            this.pnlAnswers.Controls.Add(this.pictureBox1);
            this.pnlAnswers.Controls.Add(this.label14);
            this.pnlAnswers.Controls.Add(this.ctlLine7);
            this.pnlAnswers.Location = new Point(0, 329);
            this.pnlAnswers.Name = "pnlAnswers";
            this.pnlAnswers.Size = new Size(208, 604);
            this.pnlAnswers.TabIndex = 1060;
            // 
            // GG0170S2
            // 
            this.GG0170S2.AccessibleName = "GG0170S2";
            this.GG0170S2.Anchor = AnchorStyles.Top;
            this.GG0170S2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170S2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170S2.FormattingEnabled = true;
            this.GG0170S2.Location = new Point(135, 522);
            this.GG0170S2.Name = "GG0170S2";
            this.GG0170S2.Size = new Size(45, 21);
            this.GG0170S2.TabIndex = 1085;
            this.GG0170S2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170S1
            // 
            this.GG0170S1.AccessibleName = "GG0170S1";
            this.GG0170S1.Anchor = AnchorStyles.Top;
            this.GG0170S1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170S1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170S1.FormattingEnabled = true;
            this.GG0170S1.Location = new Point(37, 522);
            this.GG0170S1.Name = "GG0170S1";
            this.GG0170S1.Size = new Size(45, 21);
            this.GG0170S1.TabIndex = 1084;
            this.GG0170S1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170R2
            // 
            this.GG0170R2.AccessibleName = "GG0170R2";
            this.GG0170R2.Anchor = AnchorStyles.Top;
            this.GG0170R2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170R2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170R2.FormattingEnabled = true;
            this.GG0170R2.Location = new Point(135, 440);
            this.GG0170R2.Name = "GG0170R2";
            this.GG0170R2.Size = new Size(45, 21);
            this.GG0170R2.TabIndex = 1083;
            this.GG0170R2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170R1
            // 
            this.GG0170R1.AccessibleName = "GG0170R1";
            this.GG0170R1.Anchor = AnchorStyles.Top;
            this.GG0170R1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170R1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170R1.FormattingEnabled = true;
            this.GG0170R1.Location = new Point(37, 440);
            this.GG0170R1.Name = "GG0170R1";
            this.GG0170R1.Size = new Size(45, 21);
            this.GG0170R1.TabIndex = 1082;
            this.GG0170R1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170K2
            // 
            this.GG0170K2.AccessibleName = "GG0170K2";
            this.GG0170K2.Anchor = AnchorStyles.Top;
            this.GG0170K2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170K2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170K2.FormattingEnabled = true;
            this.GG0170K2.Location = new Point(135, 357);
            this.GG0170K2.Name = "GG0170K2";
            this.GG0170K2.Size = new Size(45, 21);
            this.GG0170K2.TabIndex = 1081;
            this.GG0170K2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170K1
            // 
            this.GG0170K1.AccessibleName = "GG0170K1";
            this.GG0170K1.Anchor = AnchorStyles.Top;
            this.GG0170K1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170K1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170K1.FormattingEnabled = true;
            this.GG0170K1.Location = new Point(37, 357);
            this.GG0170K1.Name = "GG0170K1";
            this.GG0170K1.Size = new Size(45, 21);
            this.GG0170K1.TabIndex = 1080;
            this.GG0170K1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170J2
            // 
            this.GG0170J2.AccessibleName = "GG0170J2";
            this.GG0170J2.Anchor = AnchorStyles.Top;
            this.GG0170J2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170J2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170J2.FormattingEnabled = true;
            this.GG0170J2.Location = new Point(135, 324);
            this.GG0170J2.Name = "GG0170J2";
            this.GG0170J2.Size = new Size(45, 21);
            this.GG0170J2.TabIndex = 1079;
            this.GG0170J2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170J1
            // 
            this.GG0170J1.AccessibleName = "GG0170J1";
            this.GG0170J1.Anchor = AnchorStyles.Top;
            this.GG0170J1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170J1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170J1.FormattingEnabled = true;
            this.GG0170J1.Location = new Point(37, 324);
            this.GG0170J1.Name = "GG0170J1";
            this.GG0170J1.Size = new Size(45, 21);
            this.GG0170J1.TabIndex = 1078;
            this.GG0170J1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170F2
            // 
            this.GG0170F2.AccessibleName = "GG0170F2";
            this.GG0170F2.Anchor = AnchorStyles.Top;
            this.GG0170F2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170F2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170F2.FormattingEnabled = true;
            this.GG0170F2.Location = new Point(135, 198);
            this.GG0170F2.Name = "GG0170F2";
            this.GG0170F2.Size = new Size(45, 21);
            this.GG0170F2.TabIndex = 44;
            this.GG0170F2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170F1
            // 
            this.GG0170F1.AccessibleName = "GG0170F1";
            this.GG0170F1.Anchor = AnchorStyles.Top;
            this.GG0170F1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170F1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170F1.FormattingEnabled = true;
            this.GG0170F1.Location = new Point(37, 198);
            this.GG0170F1.Name = "GG0170F1";
            this.GG0170F1.Size = new Size(45, 21);
            this.GG0170F1.TabIndex = 43;
            this.GG0170F1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170E2
            // 
            this.GG0170E2.AccessibleName = "GG0170E2";
            this.GG0170E2.Anchor = AnchorStyles.Top;
            this.GG0170E2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170E2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170E2.FormattingEnabled = true;
            this.GG0170E2.Location = new Point(135, 165);
            this.GG0170E2.Name = "GG0170E2";
            this.GG0170E2.Size = new Size(45, 21);
            this.GG0170E2.TabIndex = 42;
            this.GG0170E2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170E1
            // 
            this.GG0170E1.AccessibleName = "GG0170E1";
            this.GG0170E1.Anchor = AnchorStyles.Top;
            this.GG0170E1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170E1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170E1.FormattingEnabled = true;
            this.GG0170E1.Location = new Point(37, 165);
            this.GG0170E1.Name = "GG0170E1";
            this.GG0170E1.Size = new Size(45, 21);
            this.GG0170E1.TabIndex = 41;
            this.GG0170E1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170D2
            // 
            this.GG0170D2.AccessibleName = "GG0170D2";
            this.GG0170D2.Anchor = AnchorStyles.Top;
            this.GG0170D2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170D2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170D2.FormattingEnabled = true;
            this.GG0170D2.Location = new Point(135, 130);
            this.GG0170D2.Name = "GG0170D2";
            this.GG0170D2.Size = new Size(45, 21);
            this.GG0170D2.TabIndex = 5;
            this.GG0170D2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170D1
            // 
            this.GG0170D1.AccessibleName = "GG0170D1";
            this.GG0170D1.Anchor = AnchorStyles.Top;
            this.GG0170D1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170D1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170D1.FormattingEnabled = true;
            this.GG0170D1.Location = new Point(37, 130);
            this.GG0170D1.Name = "GG0170D1";
            this.GG0170D1.Size = new Size(45, 21);
            this.GG0170D1.TabIndex = 4;
            this.GG0170D1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170C2
            // 
            this.GG0170C2.AccessibleName = "GG0170C2";
            this.GG0170C2.Anchor = AnchorStyles.Top;
            this.GG0170C2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170C2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170C2.FormattingEnabled = true;
            this.GG0170C2.Location = new Point(135, 96);
            this.GG0170C2.Name = "GG0170C2";
            this.GG0170C2.Size = new Size(45, 21);
            this.GG0170C2.TabIndex = 3;
            this.GG0170C2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170C1
            // 
            this.GG0170C1.AccessibleName = "GG0170C1";
            this.GG0170C1.Anchor = AnchorStyles.Top;
            this.GG0170C1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170C1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170C1.FormattingEnabled = true;
            this.GG0170C1.Location = new Point(37, 96);
            this.GG0170C1.Name = "GG0170C1";
            this.GG0170C1.Size = new Size(45, 21);
            this.GG0170C1.TabIndex = 2;
            this.GG0170C1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // GG0170B2
            // 
            this.GG0170B2.AccessibleName = "GG0170B2";
            this.GG0170B2.Anchor = AnchorStyles.Top;
            this.GG0170B2.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170B2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170B2.FormattingEnabled = true;
            this.GG0170B2.Location = new Point(135, 65);
            this.GG0170B2.Name = "GG0170B2";
            this.GG0170B2.Size = new Size(45, 21);
            this.GG0170B2.TabIndex = 1;
            this.GG0170B2.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Top;
            this.label12.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(115, 5);
            this.label12.Name = "label12";
            this.label12.Size = new Size(90, 30);
            this.label12.TabIndex = 40;
            this.label12.Text = "2. Discharge Goal";
            this.label12.TextAlign = ContentAlignment.TopCenter;
            // 
            // GG0170B1
            // 
            this.GG0170B1.AccessibleName = "GG0170B1";
            this.GG0170B1.Anchor = AnchorStyles.Top;
            this.GG0170B1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170B1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170B1.FormattingEnabled = true;
            this.GG0170B1.Location = new Point(37, 65);
            this.GG0170B1.Name = "GG0170B1";
            this.GG0170B1.Size = new Size(45, 21);
            this.GG0170B1.TabIndex = 0;
            this.GG0170B1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top;
            this.label11.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(1, 5);
            this.label11.Name = "label11";
            this.label11.Size = new Size(106, 30);
            this.label11.TabIndex = 20;
            this.label11.Text = "1. Admission Performance";
            this.label11.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top;
            this.pictureBox2.Image = Properties.Resources.chk_arrow_dn;
            this.pictureBox2.Location = new Point(163, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(8, 19);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 39;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.Image = Properties.Resources.chk_arrow_dn;
            this.pictureBox1.Location = new Point(37, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(8, 19);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label14.BackColor = SystemColors.Window;
            this.label14.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(1, 40);
            this.label14.Name = "label14";
            this.label14.Size = new Size(206, 18);
            this.label14.TabIndex = 37;
            this.label14.Text = "Enter Codes in Boxes";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ctlLine7.LineColor = Color.Gainsboro;
            this.ctlLine7.LineDirection = Common.VelretoLineDirection.Vertical;
            this.ctlLine7.LineWidth = 1;
            this.ctlLine7.Location = new Point(108, 0);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new Size(1, 604);
            this.ctlLine7.TabIndex = 20;
            this.ctlLine7.TabStop = false;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine1.LineColor = Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new Point(0, 329);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new Size(725, 1);
            this.ctlLine1.TabIndex = 1059;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlHTMLLabel17
            // 
            this.ctlHTMLLabel17.LineSpacing = 0F;
            this.ctlHTMLLabel17.Location = new Point(551, 166);
            this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
            this.ctlHTMLLabel17.Size = new Size(26, 14);
            this.ctlHTMLLabel17.TabIndex = 1058;
            this.ctlHTMLLabel17.Text = "88.";
            // 
            // ctlHTMLLabel18
            // 
            this.ctlHTMLLabel18.LineSpacing = 0F;
            this.ctlHTMLLabel18.Location = new Point(575, 166);
            this.ctlHTMLLabel18.Name = "ctlHTMLLabel18";
            this.ctlHTMLLabel18.Size = new Size(128, 45);
            this.ctlHTMLLabel18.TabIndex = 1057;
            this.ctlHTMLLabel18.Text = "Not attempted due to <B>medical condition or safety concerns.</B>";
            // 
            // ctlHTMLLabel19
            // 
            this.ctlHTMLLabel19.LineSpacing = 0F;
            this.ctlHTMLLabel19.Location = new Point(551, 151);
            this.ctlHTMLLabel19.Name = "ctlHTMLLabel19";
            this.ctlHTMLLabel19.Size = new Size(26, 14);
            this.ctlHTMLLabel19.TabIndex = 1056;
            this.ctlHTMLLabel19.Text = "09.";
            // 
            // ctlHTMLLabel20
            // 
            this.ctlHTMLLabel20.LineSpacing = 0F;
            this.ctlHTMLLabel20.Location = new Point(575, 151);
            this.ctlHTMLLabel20.Name = "ctlHTMLLabel20";
            this.ctlHTMLLabel20.Size = new Size(128, 14);
            this.ctlHTMLLabel20.TabIndex = 1055;
            this.ctlHTMLLabel20.Text = "<B>Not applicable.</B>";
            // 
            // ctlHTMLLabel21
            // 
            this.ctlHTMLLabel21.LineSpacing = 0F;
            this.ctlHTMLLabel21.Location = new Point(551, 136);
            this.ctlHTMLLabel21.Name = "ctlHTMLLabel21";
            this.ctlHTMLLabel21.Size = new Size(26, 14);
            this.ctlHTMLLabel21.TabIndex = 1054;
            this.ctlHTMLLabel21.Text = "07.";
            // 
            // ctlHTMLLabel22
            // 
            this.ctlHTMLLabel22.LineSpacing = 0F;
            this.ctlHTMLLabel22.Location = new Point(575, 136);
            this.ctlHTMLLabel22.Name = "ctlHTMLLabel22";
            this.ctlHTMLLabel22.Size = new Size(128, 14);
            this.ctlHTMLLabel22.TabIndex = 1053;
            this.ctlHTMLLabel22.Text = "<B>Independent refused.</B>";
            // 
            // ctlHTMLLabel15
            // 
            this.ctlHTMLLabel15.LineSpacing = 0F;
            this.ctlHTMLLabel15.Location = new Point(12, 298);
            this.ctlHTMLLabel15.Name = "ctlHTMLLabel15";
            this.ctlHTMLLabel15.Size = new Size(26, 14);
            this.ctlHTMLLabel15.TabIndex = 1052;
            this.ctlHTMLLabel15.Text = "01.";
            // 
            // ctlHTMLLabel16
            // 
            this.ctlHTMLLabel16.LineSpacing = 0F;
            this.ctlHTMLLabel16.Location = new Point(36, 298);
            this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
            this.ctlHTMLLabel16.Size = new Size(501, 28);
            this.ctlHTMLLabel16.TabIndex = 1051;
            this.ctlHTMLLabel16.Text = resources.GetString("ctlHTMLLabel16.Text");
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new Point(12, 269);
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new Size(26, 14);
            this.ctlHTMLLabel13.TabIndex = 1050;
            this.ctlHTMLLabel13.Text = "02.";
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new Point(36, 269);
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new Size(477, 28);
            this.ctlHTMLLabel14.TabIndex = 1049;
            this.ctlHTMLLabel14.Text = "<B>Substantial/maximal assistance</B> - Helper does MORE THAN HALF the effort. Helper lifts or holds trunk or limbs and provides more than half the effort.";
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new Point(12, 240);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new Size(26, 14);
            this.ctlHTMLLabel11.TabIndex = 1048;
            this.ctlHTMLLabel11.Text = "03.";
            // 
            // ctlHTMLLabel12
            // 
            this.ctlHTMLLabel12.LineSpacing = 0F;
            this.ctlHTMLLabel12.Location = new Point(36, 240);
            this.ctlHTMLLabel12.Name = "ctlHTMLLabel12";
            this.ctlHTMLLabel12.Size = new Size(477, 28);
            this.ctlHTMLLabel12.TabIndex = 1047;
            this.ctlHTMLLabel12.Text = "<B>Partial/moderate assistance</B> - Helper does LESS THAN HALF the effort. Helper lifts, holds, or supports trunk or limbs, but provides less than half the effort.";
            // 
            // ctlHTMLLabel9
            // 
            this.ctlHTMLLabel9.LineSpacing = 0F;
            this.ctlHTMLLabel9.Location = new Point(12, 197);
            this.ctlHTMLLabel9.Name = "ctlHTMLLabel9";
            this.ctlHTMLLabel9.Size = new Size(26, 14);
            this.ctlHTMLLabel9.TabIndex = 1046;
            this.ctlHTMLLabel9.Text = "04.";
            // 
            // ctlHTMLLabel10
            // 
            this.ctlHTMLLabel10.LineSpacing = 0F;
            this.ctlHTMLLabel10.Location = new Point(36, 197);
            this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
            this.ctlHTMLLabel10.Size = new Size(477, 42);
            this.ctlHTMLLabel10.TabIndex = 1045;
            this.ctlHTMLLabel10.Text = resources.GetString("ctlHTMLLabel10.Text");
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new Point(12, 168);
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new Size(26, 14);
            this.ctlHTMLLabel7.TabIndex = 1044;
            this.ctlHTMLLabel7.Text = "05.";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new Point(36, 168);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new Size(477, 28);
            this.ctlHTMLLabel8.TabIndex = 1043;
            this.ctlHTMLLabel8.Text = "<B>Setup or clean-up assistance</B> - Helper SETS UP or CLEANS UP; resident completes activity. Helper assists only prior to or following the activity.";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new Point(12, 153);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new Size(26, 14);
            this.ctlHTMLLabel6.TabIndex = 1042;
            this.ctlHTMLLabel6.Text = "06.";
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new Point(36, 153);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new Size(477, 14);
            this.ctlHTMLLabel5.TabIndex = 1041;
            this.ctlHTMLLabel5.Text = "<B>Independent</B> - Resident completes the activity by him/herself with no assistance from a helper.";
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new Point(528, 107);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new Size(194, 28);
            this.ctlHTMLLabel4.TabIndex = 1040;
            this.ctlHTMLLabel4.Text = "<B>If activity was not attempted, code reason:";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new Point(3, 136);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new Size(719, 14);
            this.ctlHTMLLabel3.TabIndex = 1039;
            this.ctlHTMLLabel3.Text = "<I>Activities may be completed with or without assistive devices.";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new Point(3, 107);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new Size(486, 28);
            this.ctlHTMLLabel2.TabIndex = 1038;
            this.ctlHTMLLabel2.Text = "<B>Safety</B> and <B>Quality of Performance</B> - If helper assistance is required because of the resident's perfromance is unsafe or of poor quality, score according to amount of assistance provided.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(3, 93);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 14);
            this.label2.TabIndex = 1037;
            this.label2.Text = "Coding:";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine4.LineColor = Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new Point(0, 89);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new Size(725, 1);
            this.ctlLine4.TabIndex = 1036;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new Point(3, 44);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new Size(719, 42);
            this.ctlHTMLLabel1.TabIndex = 1035;
            this.ctlHTMLLabel1.Text = resources.GetString("ctlHTMLLabel1.Text");
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine6.LineColor = Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new Point(208, 490);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new Size(515, 1);
            this.ctlLine6.TabIndex = 1070;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlHTMLLabel29
            // 
            this.ctlHTMLLabel29.LineSpacing = 0F;
            this.ctlHTMLLabel29.Location = new Point(243, 494);
            this.ctlHTMLLabel29.Name = "ctlHTMLLabel29";
            this.ctlHTMLLabel29.Size = new Size(479, 28);
            this.ctlHTMLLabel29.TabIndex = 1071;
            this.ctlHTMLLabel29.Text = "<B>Chair/bed-to-chair transfer:</B> The ability to safely transfer to and from a bed to a chair (or wheelchair).";
            // 
            // ctlHTMLLabel30
            // 
            this.ctlHTMLLabel30.LineSpacing = 0F;
            this.ctlHTMLLabel30.Location = new Point(217, 494);
            this.ctlHTMLLabel30.Name = "ctlHTMLLabel30";
            this.ctlHTMLLabel30.Size = new Size(20, 14);
            this.ctlHTMLLabel30.TabIndex = 1072;
            this.ctlHTMLLabel30.Text = "<B>E.</B>";
            // 
            // ctlHTMLLabel31
            // 
            this.ctlHTMLLabel31.LineSpacing = 0F;
            this.ctlHTMLLabel31.Location = new Point(217, 527);
            this.ctlHTMLLabel31.Name = "ctlHTMLLabel31";
            this.ctlHTMLLabel31.Size = new Size(20, 14);
            this.ctlHTMLLabel31.TabIndex = 1075;
            this.ctlHTMLLabel31.Text = "<B>F.</B>";
            // 
            // ctlLine8
            // 
            this.ctlLine8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine8.LineColor = Color.Gainsboro;
            this.ctlLine8.LineWidth = 1;
            this.ctlLine8.Location = new Point(208, 523);
            this.ctlLine8.Name = "ctlLine8";
            this.ctlLine8.Size = new Size(515, 1);
            this.ctlLine8.TabIndex = 1073;
            this.ctlLine8.TabStop = false;
            this.ctlLine8.Text = "ctlLine8";
            // 
            // ctlHTMLLabel32
            // 
            this.ctlHTMLLabel32.LineSpacing = 0F;
            this.ctlHTMLLabel32.Location = new Point(243, 527);
            this.ctlHTMLLabel32.Name = "ctlHTMLLabel32";
            this.ctlHTMLLabel32.Size = new Size(479, 28);
            this.ctlHTMLLabel32.TabIndex = 1074;
            this.ctlHTMLLabel32.Text = "<B>Toilet transfer:</B> The ability to safely get on and off a toilet or commode.";
            // 
            // ctlHTMLLabel33
            // 
            this.ctlHTMLLabel33.LineSpacing = 0F;
            this.ctlHTMLLabel33.Location = new Point(272, 562);
            this.ctlHTMLLabel33.Name = "ctlHTMLLabel33";
            this.ctlHTMLLabel33.Size = new Size(362, 14);
            this.ctlHTMLLabel33.TabIndex = 1080;
            this.ctlHTMLLabel33.Text = "<B>H1.    Does the resident walk?</B>";
            // 
            // ctlLine9
            // 
            this.ctlLine9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine9.LineColor = Color.Gainsboro;
            this.ctlLine9.LineWidth = 1;
            this.ctlLine9.Location = new Point(208, 558);
            this.ctlLine9.Name = "ctlLine9";
            this.ctlLine9.Size = new Size(515, 1);
            this.ctlLine9.TabIndex = 1078;
            this.ctlLine9.TabStop = false;
            this.ctlLine9.Text = "ctlLine9";
            // 
            // pnlH1
            // 
            this.pnlH1.BackColor = Color.FromArgb(244, 247, 252);
            this.pnlH1.BorderColor = Color.Gainsboro;
            this.pnlH1.BorderColorHighlight = Color.Gainsboro;
            this.pnlH1.BorderWidth = 1;
            this.pnlH1.Controls.Add(this.GG0170H1);
            this.pnlH1.Location = new Point(207, 558);
            this.pnlH1.Name = "pnlH1";
            this.pnlH1.Size = new Size(52, 92);
            this.pnlH1.TabIndex = 1081;
            // 
            // GG0170H1
            // 
            this.GG0170H1.AccessibleName = "GG0170H1";
            this.GG0170H1.Anchor = AnchorStyles.Top;
            this.GG0170H1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170H1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170H1.FormattingEnabled = true;
            this.GG0170H1.Location = new Point(8, 11);
            this.GG0170H1.Name = "GG0170H1";
            this.GG0170H1.Size = new Size(35, 21);
            this.GG0170H1.TabIndex = 1078;
            this.GG0170H1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel34
            // 
            this.ctlHTMLLabel34.LineSpacing = 0F;
            this.ctlHTMLLabel34.Location = new Point(308, 576);
            this.ctlHTMLLabel34.Name = "ctlHTMLLabel34";
            this.ctlHTMLLabel34.Size = new Size(20, 14);
            this.ctlHTMLLabel34.TabIndex = 1083;
            this.ctlHTMLLabel34.Text = "0.";
            // 
            // ctlHTMLLabel35
            // 
            this.ctlHTMLLabel35.LineSpacing = 0F;
            this.ctlHTMLLabel35.Location = new Point(334, 576);
            this.ctlHTMLLabel35.Name = "ctlHTMLLabel35";
            this.ctlHTMLLabel35.Size = new Size(235, 28);
            this.ctlHTMLLabel35.TabIndex = 1082;
            this.ctlHTMLLabel35.Text = "<B>No</B>, and walking goal is not clinically indicated. Does the resident use a wheelchair/scooter.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox3.Location = new Point(580, 579);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(19, 8);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 1085;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(603, 576);
            this.label3.Name = "label3";
            this.label3.Size = new Size(99, 14);
            this.label3.TabIndex = 1084;
            this.label3.Text = "Skip to GG0170Q1,";
            // 
            // ctlHTMLLabel36
            // 
            this.ctlHTMLLabel36.LineSpacing = 0F;
            this.ctlHTMLLabel36.Location = new Point(308, 604);
            this.ctlHTMLLabel36.Name = "ctlHTMLLabel36";
            this.ctlHTMLLabel36.Size = new Size(20, 14);
            this.ctlHTMLLabel36.TabIndex = 1087;
            this.ctlHTMLLabel36.Text = "1.";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox4.Location = new Point(561, 607);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(19, 8);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 1089;
            this.pictureBox4.TabStop = false;
            // 
            // ctlHTMLLabel37
            // 
            this.ctlHTMLLabel37.LineSpacing = 0F;
            this.ctlHTMLLabel37.Location = new Point(334, 604);
            this.ctlHTMLLabel37.Name = "ctlHTMLLabel37";
            this.ctlHTMLLabel37.Size = new Size(263, 28);
            this.ctlHTMLLabel37.TabIndex = 1086;
            this.ctlHTMLLabel37.Text = "<B>No</B>, and walking goal is clinically indicated. discharge goals for items GG0170J and GG0170K";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(590, 604);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 14);
            this.label4.TabIndex = 1088;
            this.label4.Text = "Code the resident's";
            // 
            // ctlHTMLLabel38
            // 
            this.ctlHTMLLabel38.LineSpacing = 0F;
            this.ctlHTMLLabel38.Location = new Point(308, 632);
            this.ctlHTMLLabel38.Name = "ctlHTMLLabel38";
            this.ctlHTMLLabel38.Size = new Size(20, 14);
            this.ctlHTMLLabel38.TabIndex = 1091;
            this.ctlHTMLLabel38.Text = "2.";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox5.Location = new Point(367, 635);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(19, 8);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 1093;
            this.pictureBox5.TabStop = false;
            // 
            // ctlHTMLLabel39
            // 
            this.ctlHTMLLabel39.LineSpacing = 0F;
            this.ctlHTMLLabel39.Location = new Point(334, 632);
            this.ctlHTMLLabel39.Name = "ctlHTMLLabel39";
            this.ctlHTMLLabel39.Size = new Size(28, 14);
            this.ctlHTMLLabel39.TabIndex = 1090;
            this.ctlHTMLLabel39.Text = "<B>Yes</B>";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(390, 632);
            this.label5.Name = "label5";
            this.label5.Size = new Size(252, 14);
            this.label5.TabIndex = 1092;
            this.label5.Text = "Continue tp GG0170J, Walk 50 feet with two turns.";
            // 
            // ctlLine10
            // 
            this.ctlLine10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine10.LineColor = Color.Gainsboro;
            this.ctlLine10.LineWidth = 1;
            this.ctlLine10.Location = new Point(208, 649);
            this.ctlLine10.Name = "ctlLine10";
            this.ctlLine10.Size = new Size(515, 1);
            this.ctlLine10.TabIndex = 1094;
            this.ctlLine10.TabStop = false;
            this.ctlLine10.Text = "ctlLine10";
            // 
            // ctlHTMLLabel40
            // 
            this.ctlHTMLLabel40.LineSpacing = 0F;
            this.ctlHTMLLabel40.Location = new Point(217, 686);
            this.ctlHTMLLabel40.Name = "ctlHTMLLabel40";
            this.ctlHTMLLabel40.Size = new Size(20, 14);
            this.ctlHTMLLabel40.TabIndex = 1099;
            this.ctlHTMLLabel40.Text = "<B>K.</B>";
            // 
            // ctlLine11
            // 
            this.ctlLine11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine11.LineColor = Color.Gainsboro;
            this.ctlLine11.LineWidth = 1;
            this.ctlLine11.Location = new Point(208, 682);
            this.ctlLine11.Name = "ctlLine11";
            this.ctlLine11.Size = new Size(515, 1);
            this.ctlLine11.TabIndex = 1097;
            this.ctlLine11.TabStop = false;
            this.ctlLine11.Text = "ctlLine11";
            // 
            // ctlHTMLLabel41
            // 
            this.ctlHTMLLabel41.LineSpacing = 0F;
            this.ctlHTMLLabel41.Location = new Point(243, 686);
            this.ctlHTMLLabel41.Name = "ctlHTMLLabel41";
            this.ctlHTMLLabel41.Size = new Size(479, 28);
            this.ctlHTMLLabel41.TabIndex = 1098;
            this.ctlHTMLLabel41.Text = "<B>Walk 150 feet:</B> Once standing, the ability to walk at least 150 feet in a corridor or similar space.";
            // 
            // ctlHTMLLabel42
            // 
            this.ctlHTMLLabel42.LineSpacing = 0F;
            this.ctlHTMLLabel42.Location = new Point(217, 653);
            this.ctlHTMLLabel42.Name = "ctlHTMLLabel42";
            this.ctlHTMLLabel42.Size = new Size(20, 14);
            this.ctlHTMLLabel42.TabIndex = 1096;
            this.ctlHTMLLabel42.Text = "<B>J.</B>";
            // 
            // ctlHTMLLabel43
            // 
            this.ctlHTMLLabel43.LineSpacing = 0F;
            this.ctlHTMLLabel43.Location = new Point(243, 653);
            this.ctlHTMLLabel43.Name = "ctlHTMLLabel43";
            this.ctlHTMLLabel43.Size = new Size(479, 28);
            this.ctlHTMLLabel43.TabIndex = 1095;
            this.ctlHTMLLabel43.Text = "<B>Walk 50 feet with two turns:</B> Once standing, the ability to walk at least 50 feet and make two turns.";
            // 
            // ctlLine12
            // 
            this.ctlLine12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine12.LineColor = Color.Gainsboro;
            this.ctlLine12.LineWidth = 1;
            this.ctlLine12.Location = new Point(208, 765);
            this.ctlLine12.Name = "ctlLine12";
            this.ctlLine12.Size = new Size(515, 1);
            this.ctlLine12.TabIndex = 1111;
            this.ctlLine12.TabStop = false;
            this.ctlLine12.Text = "ctlLine12";
            // 
            // ctlHTMLLabel44
            // 
            this.ctlHTMLLabel44.LineSpacing = 0F;
            this.ctlHTMLLabel44.Location = new Point(308, 750);
            this.ctlHTMLLabel44.Name = "ctlHTMLLabel44";
            this.ctlHTMLLabel44.Size = new Size(20, 14);
            this.ctlHTMLLabel44.TabIndex = 1108;
            this.ctlHTMLLabel44.Text = "1.";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox6.Location = new Point(367, 752);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(19, 8);
            this.pictureBox6.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 1110;
            this.pictureBox6.TabStop = false;
            // 
            // ctlHTMLLabel45
            // 
            this.ctlHTMLLabel45.LineSpacing = 0F;
            this.ctlHTMLLabel45.Location = new Point(334, 750);
            this.ctlHTMLLabel45.Name = "ctlHTMLLabel45";
            this.ctlHTMLLabel45.Size = new Size(28, 28);
            this.ctlHTMLLabel45.TabIndex = 1107;
            this.ctlHTMLLabel45.Text = "<B>Yes</B>";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(390, 750);
            this.label6.Name = "label6";
            this.label6.Size = new Size(261, 14);
            this.label6.TabIndex = 1109;
            this.label6.Text = "Continue to GG0170R, Wheel 50 feet with two turns.";
            // 
            // ctlHTMLLabel47
            // 
            this.ctlHTMLLabel47.LineSpacing = 0F;
            this.ctlHTMLLabel47.Location = new Point(308, 735);
            this.ctlHTMLLabel47.Name = "ctlHTMLLabel47";
            this.ctlHTMLLabel47.Size = new Size(20, 14);
            this.ctlHTMLLabel47.TabIndex = 1104;
            this.ctlHTMLLabel47.Text = "0.";
            // 
            // pnlQ1
            // 
            this.pnlQ1.BackColor = Color.FromArgb(244, 247, 252);
            this.pnlQ1.BorderColor = Color.Gainsboro;
            this.pnlQ1.BorderColorHighlight = Color.Gainsboro;
            this.pnlQ1.BorderWidth = 1;
            this.pnlQ1.Controls.Add(this.GG0170Q1);
            this.pnlQ1.Location = new Point(207, 717);
            this.pnlQ1.Name = "pnlQ1";
            this.pnlQ1.Size = new Size(52, 49);
            this.pnlQ1.TabIndex = 1102;
            // 
            // GG0170Q1
            // 
            this.GG0170Q1.AccessibleName = "GG0170Q1";
            this.GG0170Q1.Anchor = AnchorStyles.Top;
            this.GG0170Q1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170Q1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170Q1.FormattingEnabled = true;
            this.GG0170Q1.Location = new Point(8, 11);
            this.GG0170Q1.Name = "GG0170Q1";
            this.GG0170Q1.Size = new Size(35, 21);
            this.GG0170Q1.TabIndex = 1078;
            this.GG0170Q1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel49
            // 
            this.ctlHTMLLabel49.LineSpacing = 0F;
            this.ctlHTMLLabel49.Location = new Point(272, 721);
            this.ctlHTMLLabel49.Name = "ctlHTMLLabel49";
            this.ctlHTMLLabel49.Size = new Size(362, 14);
            this.ctlHTMLLabel49.TabIndex = 1101;
            this.ctlHTMLLabel49.Text = "<B>Q1.    Does the resident use a wheelchair/scooter?</B>";
            // 
            // ctlLine13
            // 
            this.ctlLine13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine13.LineColor = Color.Gainsboro;
            this.ctlLine13.LineWidth = 1;
            this.ctlLine13.Location = new Point(208, 717);
            this.ctlLine13.Name = "ctlLine13";
            this.ctlLine13.Size = new Size(515, 1);
            this.ctlLine13.TabIndex = 1100;
            this.ctlLine13.TabStop = false;
            this.ctlLine13.Text = "ctlLine13";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox7.Location = new Point(367, 738);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(19, 8);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 1114;
            this.pictureBox7.TabStop = false;
            // 
            // ctlHTMLLabel46
            // 
            this.ctlHTMLLabel46.LineSpacing = 0F;
            this.ctlHTMLLabel46.Location = new Point(334, 735);
            this.ctlHTMLLabel46.Name = "ctlHTMLLabel46";
            this.ctlHTMLLabel46.Size = new Size(28, 14);
            this.ctlHTMLLabel46.TabIndex = 1112;
            this.ctlHTMLLabel46.Text = "<B>No</B>";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(390, 735);
            this.label7.Name = "label7";
            this.label7.Size = new Size(196, 14);
            this.label7.TabIndex = 1113;
            this.label7.Text = "Skip to GG0130, Self Care (Discharge).";
            // 
            // ctlLine14
            // 
            this.ctlLine14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine14.LineColor = Color.Gainsboro;
            this.ctlLine14.LineWidth = 1;
            this.ctlLine14.Location = new Point(208, 848);
            this.ctlLine14.Name = "ctlLine14";
            this.ctlLine14.Size = new Size(515, 1);
            this.ctlLine14.TabIndex = 1125;
            this.ctlLine14.TabStop = false;
            this.ctlLine14.Text = "ctlLine14";
            // 
            // ctlHTMLLabel50
            // 
            this.ctlHTMLLabel50.LineSpacing = 0F;
            this.ctlHTMLLabel50.Location = new Point(313, 831);
            this.ctlHTMLLabel50.Name = "ctlHTMLLabel50";
            this.ctlHTMLLabel50.Size = new Size(20, 14);
            this.ctlHTMLLabel50.TabIndex = 1122;
            this.ctlHTMLLabel50.Text = "2.";
            // 
            // ctlHTMLLabel52
            // 
            this.ctlHTMLLabel52.LineSpacing = 0F;
            this.ctlHTMLLabel52.Location = new Point(313, 816);
            this.ctlHTMLLabel52.Name = "ctlHTMLLabel52";
            this.ctlHTMLLabel52.Size = new Size(20, 14);
            this.ctlHTMLLabel52.TabIndex = 1120;
            this.ctlHTMLLabel52.Text = "1.";
            // 
            // pnlRR1
            // 
            this.pnlRR1.BackColor = Color.FromArgb(244, 247, 252);
            this.pnlRR1.BorderColor = Color.Gainsboro;
            this.pnlRR1.BorderColorHighlight = Color.Gainsboro;
            this.pnlRR1.BorderWidth = 1;
            this.pnlRR1.Controls.Add(this.GG0170RR1);
            this.pnlRR1.Location = new Point(207, 800);
            this.pnlRR1.Name = "pnlRR1";
            this.pnlRR1.Size = new Size(52, 49);
            this.pnlRR1.TabIndex = 1119;
            // 
            // GG0170RR1
            // 
            this.GG0170RR1.AccessibleName = "GG0170RR1";
            this.GG0170RR1.Anchor = AnchorStyles.Top;
            this.GG0170RR1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170RR1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170RR1.FormattingEnabled = true;
            this.GG0170RR1.Location = new Point(8, 11);
            this.GG0170RR1.Name = "GG0170RR1";
            this.GG0170RR1.Size = new Size(35, 21);
            this.GG0170RR1.TabIndex = 1078;
            this.GG0170RR1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel53
            // 
            this.ctlHTMLLabel53.LineSpacing = 0F;
            this.ctlHTMLLabel53.Location = new Point(272, 804);
            this.ctlHTMLLabel53.Name = "ctlHTMLLabel53";
            this.ctlHTMLLabel53.Size = new Size(362, 14);
            this.ctlHTMLLabel53.TabIndex = 1118;
            this.ctlHTMLLabel53.Text = "<B>RR1.    Does the resident use a wheelchair/scooter?</B>";
            // 
            // ctlLine15
            // 
            this.ctlLine15.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine15.LineColor = Color.Gainsboro;
            this.ctlLine15.LineWidth = 1;
            this.ctlLine15.Location = new Point(208, 800);
            this.ctlLine15.Name = "ctlLine15";
            this.ctlLine15.Size = new Size(515, 1);
            this.ctlLine15.TabIndex = 1117;
            this.ctlLine15.TabStop = false;
            this.ctlLine15.Text = "ctlLine15";
            // 
            // ctlHTMLLabel54
            // 
            this.ctlHTMLLabel54.LineSpacing = 0F;
            this.ctlHTMLLabel54.Location = new Point(217, 769);
            this.ctlHTMLLabel54.Name = "ctlHTMLLabel54";
            this.ctlHTMLLabel54.Size = new Size(20, 14);
            this.ctlHTMLLabel54.TabIndex = 1116;
            this.ctlHTMLLabel54.Text = "<B>R.</B>";
            // 
            // ctlHTMLLabel55
            // 
            this.ctlHTMLLabel55.LineSpacing = 0F;
            this.ctlHTMLLabel55.Location = new Point(243, 769);
            this.ctlHTMLLabel55.Name = "ctlHTMLLabel55";
            this.ctlHTMLLabel55.Size = new Size(479, 28);
            this.ctlHTMLLabel55.TabIndex = 1115;
            this.ctlHTMLLabel55.Text = "<B>Wheel 50 feet with two turns: </B>Once seated in wheelchair/scooter, can wheel at least 50 feet and make two turns..";
            // 
            // ctlHTMLLabel56
            // 
            this.ctlHTMLLabel56.LineSpacing = 0F;
            this.ctlHTMLLabel56.Location = new Point(340, 902);
            this.ctlHTMLLabel56.Name = "ctlHTMLLabel56";
            this.ctlHTMLLabel56.Size = new Size(93, 14);
            this.ctlHTMLLabel56.TabIndex = 1140;
            this.ctlHTMLLabel56.Text = "<B>Manual</B>";
            // 
            // ctlLine16
            // 
            this.ctlLine16.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine16.LineColor = Color.Gainsboro;
            this.ctlLine16.LineWidth = 1;
            this.ctlLine16.Location = new Point(209, 931);
            this.ctlLine16.Name = "ctlLine16";
            this.ctlLine16.Size = new Size(515, 1);
            this.ctlLine16.TabIndex = 1139;
            this.ctlLine16.TabStop = false;
            this.ctlLine16.Text = "ctlLine16";
            // 
            // ctlHTMLLabel57
            // 
            this.ctlHTMLLabel57.LineSpacing = 0F;
            this.ctlHTMLLabel57.Location = new Point(313, 916);
            this.ctlHTMLLabel57.Name = "ctlHTMLLabel57";
            this.ctlHTMLLabel57.Size = new Size(20, 14);
            this.ctlHTMLLabel57.TabIndex = 1136;
            this.ctlHTMLLabel57.Text = "2.";
            // 
            // ctlHTMLLabel58
            // 
            this.ctlHTMLLabel58.LineSpacing = 0F;
            this.ctlHTMLLabel58.Location = new Point(339, 916);
            this.ctlHTMLLabel58.Name = "ctlHTMLLabel58";
            this.ctlHTMLLabel58.Size = new Size(80, 14);
            this.ctlHTMLLabel58.TabIndex = 1135;
            this.ctlHTMLLabel58.Text = "<B>Motorized</B>";
            // 
            // ctlHTMLLabel59
            // 
            this.ctlHTMLLabel59.LineSpacing = 0F;
            this.ctlHTMLLabel59.Location = new Point(313, 901);
            this.ctlHTMLLabel59.Name = "ctlHTMLLabel59";
            this.ctlHTMLLabel59.Size = new Size(20, 14);
            this.ctlHTMLLabel59.TabIndex = 1134;
            this.ctlHTMLLabel59.Text = "1.";
            // 
            // pnlSS1
            // 
            this.pnlSS1.BackColor = Color.FromArgb(244, 247, 252);
            this.pnlSS1.BorderColor = Color.Gainsboro;
            this.pnlSS1.BorderColorHighlight = Color.Gainsboro;
            this.pnlSS1.BorderWidth = 1;
            this.pnlSS1.Controls.Add(this.GG0170SS1);
            this.pnlSS1.Location = new Point(207, 883);
            this.pnlSS1.Name = "pnlSS1";
            this.pnlSS1.Size = new Size(52, 50);
            this.pnlSS1.TabIndex = 1133;
            // 
            // GG0170SS1
            // 
            this.GG0170SS1.AccessibleName = "GG0170SS1";
            this.GG0170SS1.Anchor = AnchorStyles.Top;
            this.GG0170SS1.DrawMode = DrawMode.OwnerDrawFixed;
            this.GG0170SS1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GG0170SS1.FormattingEnabled = true;
            this.GG0170SS1.Location = new Point(8, 11);
            this.GG0170SS1.Name = "GG0170SS1";
            this.GG0170SS1.Size = new Size(35, 21);
            this.GG0170SS1.TabIndex = 1078;
            this.GG0170SS1.SelectedIndexChanged += new EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel60
            // 
            this.ctlHTMLLabel60.LineSpacing = 0F;
            this.ctlHTMLLabel60.Location = new Point(271, 887);
            this.ctlHTMLLabel60.Name = "ctlHTMLLabel60";
            this.ctlHTMLLabel60.Size = new Size(362, 14);
            this.ctlHTMLLabel60.TabIndex = 1132;
            this.ctlHTMLLabel60.Text = "<B>SS1.    Does the resident use a wheelchair/scooter?</B>";
            // 
            // ctlLine17
            // 
            this.ctlLine17.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlLine17.LineColor = Color.Gainsboro;
            this.ctlLine17.LineWidth = 1;
            this.ctlLine17.Location = new Point(208, 883);
            this.ctlLine17.Name = "ctlLine17";
            this.ctlLine17.Size = new Size(515, 1);
            this.ctlLine17.TabIndex = 1131;
            this.ctlLine17.TabStop = false;
            this.ctlLine17.Text = "ctlLine17";
            // 
            // ctlHTMLLabel61
            // 
            this.ctlHTMLLabel61.LineSpacing = 0F;
            this.ctlHTMLLabel61.Location = new Point(216, 852);
            this.ctlHTMLLabel61.Name = "ctlHTMLLabel61";
            this.ctlHTMLLabel61.Size = new Size(20, 14);
            this.ctlHTMLLabel61.TabIndex = 1130;
            this.ctlHTMLLabel61.Text = "<B>S.</B>";
            // 
            // ctlHTMLLabel62
            // 
            this.ctlHTMLLabel62.LineSpacing = 0F;
            this.ctlHTMLLabel62.Location = new Point(242, 852);
            this.ctlHTMLLabel62.Name = "ctlHTMLLabel62";
            this.ctlHTMLLabel62.Size = new Size(479, 28);
            this.ctlHTMLLabel62.TabIndex = 1129;
            this.ctlHTMLLabel62.Text = "<B>Wheel 150 feet:</B> Once seated in wheelchair/scooter, can wheel at least 150 feet in a corridor or similar space.";
            // 
            // ctlHTMLLabel48
            // 
            this.ctlHTMLLabel48.LineSpacing = 0F;
            this.ctlHTMLLabel48.Location = new Point(338, 816);
            this.ctlHTMLLabel48.Name = "ctlHTMLLabel48";
            this.ctlHTMLLabel48.Size = new Size(93, 14);
            this.ctlHTMLLabel48.TabIndex = 1142;
            this.ctlHTMLLabel48.Text = "<B>Manual</B>";
            // 
            // ctlHTMLLabel51
            // 
            this.ctlHTMLLabel51.LineSpacing = 0F;
            this.ctlHTMLLabel51.Location = new Point(337, 830);
            this.ctlHTMLLabel51.Name = "ctlHTMLLabel51";
            this.ctlHTMLLabel51.Size = new Size(80, 14);
            this.ctlHTMLLabel51.TabIndex = 1141;
            this.ctlHTMLLabel51.Text = "<B>Motorized</B>";
            // 
            // GG0170
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "GG0170";
            this.Size = new Size(725, 1478);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlAnswers.ResumeLayout(false);
            this.pnlAnswers.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlH1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlQ1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlRR1.ResumeLayout(false);
            this.pnlSS1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
