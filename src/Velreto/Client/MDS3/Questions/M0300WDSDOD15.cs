/*
 * Shows the twelve M0300 pressure-ulcer count boxes (B through G, each with a total and a
 * present-on-admission count) on a WinForms question panel, and keeps each answer to a single
 * digit or a dash entry. The constructor points the layout names at the base class's panels and
 * labels. InitializeComponent then builds the controls and wires every box's TextChanged to
 * ChangeAnswer. Initialize registers the twelve questions with the base, and ChangeAnswer screens
 * each edit before passing it on, then re-enables M0610A and this panel. EnableQuestion decides
 * whether M0300G2 can be edited, while ValidateAnswers re-checks all boxes together and hands the
 * collected messages to the base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class M0300WDSDOD15 : MDS3QuestionBase
    {
        /// <summary>
        /// These five fields reuse names the base class also has; the constructor points them at
        /// the base's controls, so code here and in the base act on the same objects.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private IContainer components;
        private ctlHTMLLabel ctlHTMLLabel1;
        private ctlHTMLLabel ctlHTMLLabel3;
        private Label label2;
        private ctlHTMLLabel ctlHTMLLabel4;
        /// <summary>
        /// Each M0300 TextBox field has a Name equal to a question ID added in Initialize, and
        /// ValidateAnswers finds the boxes by that Name.
        /// </summary>
        private TextBox M0300B1;
        private ctlHTMLLabel ctlHTMLLabel6;
        private Label label6;
        private ctlLine ctlLine2;
        private ctlHTMLLabel ctlHTMLLabel10;
        private TextBox M0300D1;
        private ctlHTMLLabel ctlHTMLLabel11;
        private Label label11;
        private ctlLine ctlLine3;
        private ctlHTMLLabel ctlHTMLLabel8;
        private TextBox M0300C1;
        private TextBox M0300E1;
        private ctlHTMLLabel ctlHTMLLabel14;
        private Label label14;
        private ctlLine ctlLine4;
        private TextBox M0300F1;
        private ctlHTMLLabel ctlHTMLLabel17;
        private Label label19;
        private ctlLine ctlLine5;
        private Label label20;
        private PictureBox pictureBox5;
        private Label label21;
        private Label label22;
        private ctlHTMLLabel ctlHTMLLabel19;
        private TextBox M0300G2;
        private TextBox M0300G1;
        private ctlHTMLLabel ctlHTMLLabel20;
        private Label label23;
        private ctlLine ctlLine6;
        private ctlHTMLLabel ctlHTMLLabel18;
        private ctlHTMLLabel ctlHTMLLabel5;
        private TextBox M0300B2;
        private ctlHTMLLabel ctlHTMLLabel2;
        private Label label1;
        private PictureBox pictureBox1;
        private ctlHTMLLabel ctlHTMLLabel21;
        private ctlHTMLLabel ctlHTMLLabel22;
        private TextBox M0300E2;
        private PictureBox pictureBox3;
        private Label label4;
        private ctlHTMLLabel ctlHTMLLabel12;
        private ctlHTMLLabel ctlHTMLLabel15;
        private TextBox M0300D2;
        private PictureBox pictureBox2;
        private Label label3;
        private ctlHTMLLabel ctlHTMLLabel7;
        private ctlHTMLLabel ctlHTMLLabel9;
        private TextBox M0300C2;
        private Label label5;
        private PictureBox pictureBox7;
        private ctlHTMLLabel ctlHTMLLabel26;
        private Label label7;
        private ctlHTMLLabel ctlHTMLLabel24;
        private ctlHTMLLabel ctlHTMLLabel25;
        private TextBox M0300F2;
        private PictureBox pictureBox6;
        private ctlHTMLLabel ctlHTMLLabel23;
        private ctlHTMLLabel ctlHTMLLabel13;
        private ctlHTMLLabel ctlHTMLLabel16;

        /// <summary>
        /// The base constructor creates these controls; the aliases must be set before
        /// InitializeComponent, which sets ctlTitleLine.LineDirection and would otherwise hit a
        /// null reference.
        /// </summary>
        // The names the layout code below gives the base class's controls.
        private PanelNotification pnlWrapper;
        private Panel pnlBGColor;
        private Label lblTitle;
        private Label lblCaption;
        private ctlLine ctlLine1;

        public M0300WDSDOD15(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            pnlWrapper = base.pnlThis;
            pnlBGColor = base.pnlTitleColor;
            lblTitle = base.lblQuestionTitle;
            lblCaption = base.lblQuestionID;
            ctlLine1 = base.ctlTitleLine;
            // These lines set this class's fields of the same names; ctlTitleLine is taken through
            // ctlLine1, which already holds base.ctlTitleLine, so both refer to one line control.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = this.ctlLine1;
            // InitializeComponent also adds children to pnlWrapper and pnlBGColor and reorders
            // lblTitle and lblCaption, so every alias above must already be assigned.
            InitializeComponent();
        }

        public override void Initialize()
        {
            // Capacity 12 matches the twelve AddQuestion calls below.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(12);
            // The questions are added in the same order as the boxes' TabIndex 0 to 11: for each
            // letter, the total count comes first, followed by its present-on-admission count.
            this.AddQuestion(new MDS3Question("M0300B1", "Number of Stage 2 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300B2", "Number of Stage 2 present admission/reentry"));
            this.AddQuestion(new MDS3Question("M0300C1", "Number of Stage 3 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300C2", "Number of Stage 3 present admission/reentry"));
            this.AddQuestion(new MDS3Question("M0300D1", "Number of Stage 4 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300D2", "Number of Stage 4 present admission/reentry"));
            this.AddQuestion(new MDS3Question("M0300E1", "Number of unstageable pressure ulcers, non-removable dressing"));
            this.AddQuestion(new MDS3Question("M0300E2", "Number of unstageable present admission/reentry, non-removable dressing"));
            this.AddQuestion(new MDS3Question("M0300F1", "Number of unstageable pressure ulcers, slough/eschar"));
            this.AddQuestion(new MDS3Question("M0300F2", "Number of unstageable present admission/reentry, slough/eschar"));
            this.AddQuestion(new MDS3Question("M0300G1", "Number of unstageable pressure ulcers, suspected deep tissue injury"));
            this.AddQuestion(new MDS3Question("M0300G2", "Number of unstageable present admission/reentry, sdti"));
            // Every answer that is not a date is switched to free text, so the digit rules are
            // enforced by ChangeAnswer and ValidateAnswers.
            foreach (MDS3Question lQuestion in mlstQuestions) { if (lQuestion.AnswerStyle != AnswerListStyle.Date) { lQuestion.AnswerStyle = AnswerListStyle.Text; } }
            // This call follows the style loop, so the base receives every question already
            // switched to Text.
            base.Initialize(this.mlstQuestions, "M0300", "Current Number of Unhealed Pressure Ulcers at Each Stage");
        }

        //-----check if the entry of box value is valid
        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            // TextChanged handler shared by the B1, B2, C1, C2, D1, D2, E1, E2, F1, F2, G1 and G2 boxes.
            TextBox lTextBox;
            // The cast relies on the fact that only TextBoxes are wired here; InitializeComponent
            // attaches this handler to exactly the twelve M0300 boxes.
            lTextBox = (TextBox)sender;
            // A single dash or exactly eight dashes skip the digit checks and are stored as typed.
            // Empty text also skips them, so clearing a box is recorded.
            if (lTextBox.Text.Length > 0 && !new System.Text.RegularExpressions.Regex("^\\-{1}$|^\\-{8}$").IsMatch(lTextBox.Text))
            {
                if (lTextBox.Text.Length > 1)
                {
                    // Assigning Text raises TextChanged again, so the check reruns on the
                    // one-character value. For example, "12" becomes "1" and is then stored; "--"
                    // becomes "-", which matches the dash pattern.
                    lTextBox.Text = lTextBox.Text.Substring(0, 1);
                    return;
                }
                int lNumber = 0;
                // Only a one-character entry that is not a dash gets this far. For example, "7"
                // parses and falls through to base.ChangeAnswer, while "a" fails and shows the
                // message below.
                if (!Int32.TryParse(lTextBox.Text, out lNumber))
                {
                    // The box Name is the question ID, so the message names the item just as
                    // ValidateAnswers does.
                    MessageBox.Show(lTextBox.Name + ":  This question must contain a valid number.");
                    lTextBox.SelectAll();
                    lTextBox.Focus();
                    // Returning before base.ChangeAnswer leaves the bad entry unrecorded.
                    return;
                }
                else if ((lNumber < 0) || (lNumber > 9))
                {
                    MessageBox.Show(lTextBox.Name + ":  The number must be between 0 and 9.");
                    lTextBox.SelectAll();
                    lTextBox.Focus();
                    return;
                }
            }
            // Only an empty box, one dash, eight dashes or a single parsed digit reaches this
            // line.
            base.ChangeAnswer(sender, e);
            // Runs after every accepted change and assumes the parent section always holds M0610A.
            ParentSection.FindQuestion("M0610A").EnableQuestion(true);
            // Re-evaluates M0300G2 so it follows the new M0300G1 value.
            EnableQuestion(true);
        }

        //-----check if the boxes have been filled with invalid values
        public override bool ValidateAnswers()
        {
            // Boxes are checked in list order, so messages come out in question order from M0300B1
            // to M0300G2, one line per failing box.
            StringBuilder lsbErrors = new StringBuilder();
            int liNumber = 0;
            foreach (MDS3Question lQuestion in this.mlstQuestions)
            {
                // Each question ID must name a TextBox that sits directly in pnlWrapper, because
                // child panels are not searched. Otherwise lFound[0] throws.
                Control[] lFound = this.pnlWrapper.Controls.Find(lQuestion.QuestionID, false);
                TextBox lBox = (TextBox)lFound[0];
                // There is no truncation here, so "12" parses to 12 and reports the range error.
                // All errors are collected before reporting.
                if (lBox.Text.Length > 0 && !new System.Text.RegularExpressions.Regex("^\\-{1}$|^\\-{8}$").IsMatch(lBox.Text))
                {
                    if (!Int32.TryParse(lBox.Text, out liNumber))
                    {
                        lsbErrors.AppendLine(lQuestion.QuestionID + ":  This question must contain a valid number.");
                    }
                    else if ((liNumber < 0) || (liNumber > 9))
                    {
                        lsbErrors.AppendLine(lQuestion.QuestionID + ":  The number must be between 0 and 9.");
                    }
                }
            }

            // The builder stays empty when every box passes, and the base's verdict on it becomes
            // this method's result.
            return base.ProcessValidationMessage(ref lsbErrors);
        }

        //grey out the dependency box
        public override void EnableQuestion(bool pEnable)
        {
            // The M0300G2 rule is applied after the base call, so it has the last word on that
            // box's Enabled state.
            base.EnableQuestion(pEnable);
            // When pEnable is false, M0300G2 keeps whatever state base.EnableQuestion left it in.
            // For example, if G2 is empty and G1's answer is "0", the expression gives false ||
            // false and G2 is disabled; if G2 holds "2", it stays enabled.
            if (pEnable)
            {
                // M0300G2 stays enabled while it holds text, so an existing answer is not locked.
                // Otherwise it is disabled only when M0300G1's answer is exactly "0".
                this.M0300G2.Enabled = (this.M0300G2.Text.Trim().Length > 0) || (this.GetAnswer("M0300G1") != "0");
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// The components container is disposed only when disposing is true, which is the explicit
        /// Dispose path; base.Dispose runs on both paths.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// Layout is suspended while the controls are created, positioned and added, and it resumes
        /// once at the end. Each SetChildIndex(…, 0) moves a control to the front, so the last one
        /// called, pictureBox7, ends up on top. The twelve boxes get TabIndex 0 to 11 in question
        /// order and share ChangeAnswer as their TextChanged handler. The picture boxes are
        /// bracketed by BeginInit and EndInit while their properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M0300WDSDOD15));
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300B1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300C1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel10 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300D1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.M0300E1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel14 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.M0300F1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel17 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel19 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300G2 = new System.Windows.Forms.TextBox();
            this.M0300G1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel20 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel18 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300B2 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel7 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300C2 = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel12 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel15 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300D2 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel21 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel22 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300E2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel13 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel23 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.ctlHTMLLabel24 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel25 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300F2 = new System.Windows.Forms.TextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.ctlHTMLLabel16 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel26 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlWrapper.SuspendLayout();
            this.pnlBGColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            // 
            // pnlWrapper
            // 
            this.pnlWrapper.Controls.Add(this.pictureBox7);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel16);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel26);
            this.pnlWrapper.Controls.Add(this.label7);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel24);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel25);
            this.pnlWrapper.Controls.Add(this.M0300F2);
            this.pnlWrapper.Controls.Add(this.pictureBox6);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel23);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel13);
            this.pnlWrapper.Controls.Add(this.label5);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel21);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel22);
            this.pnlWrapper.Controls.Add(this.M0300E2);
            this.pnlWrapper.Controls.Add(this.pictureBox3);
            this.pnlWrapper.Controls.Add(this.label4);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel12);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel15);
            this.pnlWrapper.Controls.Add(this.M0300D2);
            this.pnlWrapper.Controls.Add(this.pictureBox2);
            this.pnlWrapper.Controls.Add(this.label3);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel7);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel9);
            this.pnlWrapper.Controls.Add(this.M0300C2);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel5);
            this.pnlWrapper.Controls.Add(this.pictureBox1);
            this.pnlWrapper.Controls.Add(this.label1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel2);
            this.pnlWrapper.Controls.Add(this.M0300B2);
            this.pnlWrapper.Controls.Add(this.ctlLine6);
            this.pnlWrapper.Controls.Add(this.label23);
            this.pnlWrapper.Controls.Add(this.M0300F1);
            this.pnlWrapper.Controls.Add(this.label20);
            this.pnlWrapper.Controls.Add(this.pictureBox5);
            this.pnlWrapper.Controls.Add(this.label21);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel18);
            this.pnlWrapper.Controls.Add(this.label22);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel19);
            this.pnlWrapper.Controls.Add(this.M0300G2);
            this.pnlWrapper.Controls.Add(this.M0300G1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel20);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel17);
            this.pnlWrapper.Controls.Add(this.label19);
            this.pnlWrapper.Controls.Add(this.ctlLine5);
            this.pnlWrapper.Controls.Add(this.M0300E1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel14);
            this.pnlWrapper.Controls.Add(this.label14);
            this.pnlWrapper.Controls.Add(this.ctlLine4);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel10);
            this.pnlWrapper.Controls.Add(this.M0300D1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel11);
            this.pnlWrapper.Controls.Add(this.label11);
            this.pnlWrapper.Controls.Add(this.ctlLine3);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel8);
            this.pnlWrapper.Controls.Add(this.M0300C1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel6);
            this.pnlWrapper.Controls.Add(this.label6);
            this.pnlWrapper.Controls.Add(this.ctlLine2);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel4);
            this.pnlWrapper.Controls.Add(this.M0300B1);
            this.pnlWrapper.Controls.Add(this.ctlHTMLLabel3);
            this.pnlWrapper.Controls.Add(this.label2);
            this.pnlWrapper.Size = new System.Drawing.Size(725, 624);
            this.pnlWrapper.Controls.SetChildIndex(this.label2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300B1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label6, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel6, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300C1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel8, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label11, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel11, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300D1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel10, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label14, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel14, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300E1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label19, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel17, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel20, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300G1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300G2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel19, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label22, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel18, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label21, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox5, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label20, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300F1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label23, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pnlBGColor, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300B2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox1, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel5, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300C2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel9, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel7, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label3, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300D2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel15, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel12, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label4, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox3, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300E2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel22, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel21, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label5, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel13, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel23, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox6, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.M0300F2, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel25, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel24, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.label7, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel26, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.ctlHTMLLabel16, 0);
            this.pnlWrapper.Controls.SetChildIndex(this.pictureBox7, 0);
            // 
            // pnlBGColor
            // 
            this.pnlBGColor.Controls.Add(this.ctlHTMLLabel1);
            this.pnlBGColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlBGColor.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlBGColor.Controls.SetChildIndex(this.lblCaption, 0);
            this.pnlBGColor.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(52, 5);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(385, 15);
            this.ctlHTMLLabel1.TabIndex = 3;
            this.ctlHTMLLabel1.Text = "<B>Current Number of Unhealed Pressure Ulcers at Each Stage</B>";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "B.";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(34, 27);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(681, 28);
            this.ctlHTMLLabel3.TabIndex = 10;
            this.ctlHTMLLabel3.Text = "<B>Stage 2:</B>  Partial thickness loss of dermis presenting as a shallow open ulc" +
                "er with a red or pink wound bed, without slough. May also present as an intact o" +
                "r open/ruptured serum-filled blister";
            // 
            // M0300B1
            // 
            this.M0300B1.AccessibleName = "M0300B1";
            this.M0300B1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300B1.Location = new System.Drawing.Point(25, 60);
            this.M0300B1.Name = "M0300B1";
            this.M0300B1.Size = new System.Drawing.Size(29, 22);
            this.M0300B1.TabIndex = 0;
            this.M0300B1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(61, 65);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(233, 14);
            this.ctlHTMLLabel4.TabIndex = 14;
            this.ctlHTMLLabel4.Text = "<B>1.  Number of Stage 2 pressure ulcers -</B> if 0";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point(34, 131);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel6.TabIndex = 35;
            this.ctlHTMLLabel6.Text = resources.GetString("ctlHTMLLabel6.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 14);
            this.label6.TabIndex = 34;
            this.label6.Text = "C.";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(15, 122);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(710, 1);
            this.ctlLine2.TabIndex = 33;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.AutoSize = true;
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point(61, 167);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size(258, 14);
            this.ctlHTMLLabel8.TabIndex = 38;
            this.ctlHTMLLabel8.Text = "<B>1.  Number of Stage 3 pressure ulcers</B> - if 0";
            // 
            // M0300C1
            // 
            this.M0300C1.AccessibleName = "M0300C1";
            this.M0300C1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300C1.Location = new System.Drawing.Point(22, 162);
            this.M0300C1.Name = "M0300C1";
            this.M0300C1.Size = new System.Drawing.Size(29, 22);
            this.M0300C1.TabIndex = 2;
            this.M0300C1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel10
            // 
            this.ctlHTMLLabel10.AutoSize = true;
            this.ctlHTMLLabel10.LineSpacing = 0F;
            this.ctlHTMLLabel10.Location = new System.Drawing.Point(56, 270);
            this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
            this.ctlHTMLLabel10.Size = new System.Drawing.Size(258, 14);
            this.ctlHTMLLabel10.TabIndex = 48;
            this.ctlHTMLLabel10.Text = "<B>1.  Number of Stage 4 pressure ulcers</B> - if 0";
            // 
            // M0300D1
            // 
            this.M0300D1.AccessibleName = "M0300D1";
            this.M0300D1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300D1.Location = new System.Drawing.Point(20, 265);
            this.M0300D1.Name = "M0300D1";
            this.M0300D1.Size = new System.Drawing.Size(29, 22);
            this.M0300D1.TabIndex = 4;
            this.M0300D1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new System.Drawing.Point(29, 234);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel11.TabIndex = 45;
            this.ctlHTMLLabel11.Text = "<B>Stage 4:</B>  Full thickness tissue loss with exposed bone, tendon or muscle." +
                " Slough or eschar may be present on some parts of the wound bed. Often includes" +
                " undermining and tunneling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(10, 234);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 14);
            this.label11.TabIndex = 44;
            this.label11.Text = "D.";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(10, 225);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(710, 1);
            this.ctlLine3.TabIndex = 43;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // M0300E1
            // 
            this.M0300E1.AccessibleName = "M0300E1";
            this.M0300E1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300E1.Location = new System.Drawing.Point(20, 357);
            this.M0300E1.Name = "M0300E1";
            this.M0300E1.Size = new System.Drawing.Size(29, 22);
            this.M0300E1.TabIndex = 6;
            this.M0300E1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new System.Drawing.Point(29, 334);
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel14.TabIndex = 55;
            this.ctlHTMLLabel14.Text = "<B>Unstageable - Non-removable dressing -</B> Known but not stageable due to non" +
                "-removable dressing/device";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(10, 334);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 14);
            this.label14.TabIndex = 54;
            this.label14.Text = "E.";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(10, 327);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(710, 1);
            this.ctlLine4.TabIndex = 53;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // M0300F1
            // 
            this.M0300F1.AccessibleName = "M0300F1";
            this.M0300F1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300F1.Location = new System.Drawing.Point(20, 460);
            this.M0300F1.Name = "M0300F1";
            this.M0300F1.Size = new System.Drawing.Size(29, 22);
            this.M0300F1.TabIndex = 8;
            this.M0300F1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel17
            // 
            this.ctlHTMLLabel17.LineSpacing = 0F;
            this.ctlHTMLLabel17.Location = new System.Drawing.Point(29, 437);
            this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
            this.ctlHTMLLabel17.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel17.TabIndex = 66;
            this.ctlHTMLLabel17.Text = "<B>Unstageable - Slough and/or eschar -</B> Known but not stageable due to cover" +
                "age of wound bed by slough and/or eschar";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(10, 437);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 14);
            this.label19.TabIndex = 65;
            this.label19.Text = "F.";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(10, 430);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(710, 1);
            this.ctlLine5.TabIndex = 64;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(78, 568);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(258, 14);
            this.label20.TabIndex = 85;
            this.label20.Text = "of Unhealed Stage 3 or 4 Pressure Ulcers or Eschar";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox5.Location = new System.Drawing.Point(572, 556);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(19, 8);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 84;
            this.pictureBox5.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(593, 553);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 14);
            this.label21.TabIndex = 83;
            this.label21.Text = "Skip to M0610, Dimension";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(61, 586);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 14);
            this.label22.TabIndex = 81;
            this.label22.Text = "2.";
            // 
            // ctlHTMLLabel19
            // 
            this.ctlHTMLLabel19.LineSpacing = 0F;
            this.ctlHTMLLabel19.Location = new System.Drawing.Point(61, 552);
            this.ctlHTMLLabel19.Name = "ctlHTMLLabel19";
            this.ctlHTMLLabel19.Size = new System.Drawing.Size(560, 14);
            this.ctlHTMLLabel19.TabIndex = 80;
            this.ctlHTMLLabel19.Text = "<B>1.  Number of unstageable pressure ulcers with suspected deep tissue injury i" +
                "n evolution</B> - If 0";
            // 
            // M0300G2
            // 
            this.M0300G2.AccessibleName = "M0300G2";
            this.M0300G2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300G2.Location = new System.Drawing.Point(25, 587);
            this.M0300G2.Name = "M0300G2";
            this.M0300G2.Size = new System.Drawing.Size(29, 22);
            this.M0300G2.TabIndex = 11;
            this.M0300G2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300G1
            // 
            this.M0300G1.AccessibleName = "M0300G1";
            this.M0300G1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300G1.Location = new System.Drawing.Point(25, 553);
            this.M0300G1.Name = "M0300G1";
            this.M0300G1.Size = new System.Drawing.Size(29, 22);
            this.M0300G1.TabIndex = 10;
            this.M0300G1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel20
            // 
            this.ctlHTMLLabel20.LineSpacing = 0F;
            this.ctlHTMLLabel20.Location = new System.Drawing.Point(34, 530);
            this.ctlHTMLLabel20.Name = "ctlHTMLLabel20";
            this.ctlHTMLLabel20.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel20.TabIndex = 77;
            this.ctlHTMLLabel20.Text = "<B>Unstageable - Deep tissue injury -</B> Suspected deep tissue injury in evoluti" +
                "on";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(15, 530);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 14);
            this.label23.TabIndex = 76;
            this.label23.Text = "G.";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(15, 522);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(710, 1);
            this.ctlLine6.TabIndex = 75;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlHTMLLabel18
            // 
            this.ctlHTMLLabel18.LineSpacing = 0F;
            this.ctlHTMLLabel18.Location = new System.Drawing.Point(78, 586);
            this.ctlHTMLLabel18.Name = "ctlHTMLLabel18";
            this.ctlHTMLLabel18.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel18.TabIndex = 82;
            this.ctlHTMLLabel18.Text = "<B>Number of <U>these</U> unstageable pressure ulcers that were present upon adm" +
                "ission/entry or reentry</B> - enter how many were noted at the time of admission";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(81, 89);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(629, 28);
            this.ctlHTMLLabel2.TabIndex = 87;
            this.ctlHTMLLabel2.Text = "<B>Number of <u>these</u> Stage 2 pressure ulcers that were present upon admissi" +
                "on/entry or reentry - </B>enter how many were noted at the time of admission/ent" +
                "ry or reentry.";
            // 
            // M0300B2
            // 
            this.M0300B2.AccessibleName = "M0300B2";
            this.M0300B2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300B2.Location = new System.Drawing.Point(25, 91);
            this.M0300B2.Name = "M0300B2";
            this.M0300B2.Size = new System.Drawing.Size(29, 22);
            this.M0300B2.TabIndex = 1;
            this.M0300B2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox1.Location = new System.Drawing.Point(303, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(324, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 14);
            this.label1.TabIndex = 88;
            this.label1.Text = "Skip to M0300C, Stage 3";
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(61, 89);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel5.TabIndex = 90;
            this.ctlHTMLLabel5.Text = "<B>2.";
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new System.Drawing.Point(58, 191);
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel7.TabIndex = 93;
            this.ctlHTMLLabel7.Text = "<B>2.";
            // 
            // ctlHTMLLabel9
            // 
            this.ctlHTMLLabel9.LineSpacing = 0F;
            this.ctlHTMLLabel9.Location = new System.Drawing.Point(78, 191);
            this.ctlHTMLLabel9.Name = "ctlHTMLLabel9";
            this.ctlHTMLLabel9.Size = new System.Drawing.Size(629, 28);
            this.ctlHTMLLabel9.TabIndex = 92;
            this.ctlHTMLLabel9.Text = "<B>Number of <u>these</u> Stage 3 pressure ulcers that were present upon admissi" +
                "on/entry or reentry - </B>enter how many were noted at the time of admission/ent" +
                "ry or reentry.";
            // 
            // M0300C2
            // 
            this.M0300C2.AccessibleName = "M0300C2";
            this.M0300C2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300C2.Location = new System.Drawing.Point(22, 193);
            this.M0300C2.Name = "M0300C2";
            this.M0300C2.Size = new System.Drawing.Size(29, 22);
            this.M0300C2.TabIndex = 3;
            this.M0300C2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox2.Location = new System.Drawing.Point(303, 170);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 8);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 95;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(324, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 14);
            this.label3.TabIndex = 94;
            this.label3.Text = "Skip to M0300D, Stage 4";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox3.Location = new System.Drawing.Point(303, 273);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 8);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 100;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(324, 270);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(274, 14);
            this.label4.TabIndex = 99;
            this.label4.Text = "Skip to M0300E, Unstageable - Non-removable dressing";
            // 
            // ctlHTMLLabel12
            // 
            this.ctlHTMLLabel12.LineSpacing = 0F;
            this.ctlHTMLLabel12.Location = new System.Drawing.Point(56, 294);
            this.ctlHTMLLabel12.Name = "ctlHTMLLabel12";
            this.ctlHTMLLabel12.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel12.TabIndex = 98;
            this.ctlHTMLLabel12.Text = "<B>2.";
            // 
            // ctlHTMLLabel15
            // 
            this.ctlHTMLLabel15.LineSpacing = 0F;
            this.ctlHTMLLabel15.Location = new System.Drawing.Point(76, 294);
            this.ctlHTMLLabel15.Name = "ctlHTMLLabel15";
            this.ctlHTMLLabel15.Size = new System.Drawing.Size(629, 28);
            this.ctlHTMLLabel15.TabIndex = 97;
            this.ctlHTMLLabel15.Text = "<B>Number of <U>these</U> Stage 4 pressure ulcers that were present upon admissi" +
                "on/entry or reentry - </B>enter how many were noted at the time of admission/ent" +
                "ry or reentry.";
            // 
            // M0300D2
            // 
            this.M0300D2.AccessibleName = "M0300D2";
            this.M0300D2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300D2.Location = new System.Drawing.Point(20, 296);
            this.M0300D2.Name = "M0300D2";
            this.M0300D2.Size = new System.Drawing.Size(29, 22);
            this.M0300D2.TabIndex = 5;
            this.M0300D2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel21
            // 
            this.ctlHTMLLabel21.LineSpacing = 0F;
            this.ctlHTMLLabel21.Location = new System.Drawing.Point(56, 385);
            this.ctlHTMLLabel21.Name = "ctlHTMLLabel21";
            this.ctlHTMLLabel21.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel21.TabIndex = 103;
            this.ctlHTMLLabel21.Text = "<B>2.";
            // 
            // ctlHTMLLabel22
            // 
            this.ctlHTMLLabel22.LineSpacing = 0F;
            this.ctlHTMLLabel22.Location = new System.Drawing.Point(76, 398);
            this.ctlHTMLLabel22.Name = "ctlHTMLLabel22";
            this.ctlHTMLLabel22.Size = new System.Drawing.Size(629, 28);
            this.ctlHTMLLabel22.TabIndex = 102;
            this.ctlHTMLLabel22.Text = "<B>Number of <U>these</U> unstageable 4 pressure ulcers that were present upon admi" +
                "ssion/entry or reentry - </B>enter how many were noted at the time of admission" +
                "/entry or reentry.";
            // 
            // M0300E2
            // 
            this.M0300E2.AccessibleName = "M0300E2";
            this.M0300E2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300E2.Location = new System.Drawing.Point(20, 387);
            this.M0300E2.Name = "M0300E2";
            this.M0300E2.Size = new System.Drawing.Size(29, 22);
            this.M0300E2.TabIndex = 7;
            this.M0300E2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(593, 357);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 14);
            this.label5.TabIndex = 104;
            this.label5.Text = "Skip to M0300F, -";
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new System.Drawing.Point(78, 357);
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new System.Drawing.Size(483, 28);
            this.ctlHTMLLabel13.TabIndex = 106;
            this.ctlHTMLLabel13.Text = "<B>Number of these unstageable pressure ulcers due to non-removable dressing/dev" +
                "ice</B> - if 0 Unstageable slough and/or eschar";
            // 
            // ctlHTMLLabel23
            // 
            this.ctlHTMLLabel23.LineSpacing = 0F;
            this.ctlHTMLLabel23.Location = new System.Drawing.Point(56, 357);
            this.ctlHTMLLabel23.Name = "ctlHTMLLabel23";
            this.ctlHTMLLabel23.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel23.TabIndex = 107;
            this.ctlHTMLLabel23.Text = "<B>1.</B>";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox6.Location = new System.Drawing.Point(567, 361);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(19, 8);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 108;
            this.pictureBox6.TabStop = false;
            // 
            // ctlHTMLLabel24
            // 
            this.ctlHTMLLabel24.LineSpacing = 0F;
            this.ctlHTMLLabel24.Location = new System.Drawing.Point(56, 489);
            this.ctlHTMLLabel24.Name = "ctlHTMLLabel24";
            this.ctlHTMLLabel24.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel24.TabIndex = 111;
            this.ctlHTMLLabel24.Text = "<B>2.";
            // 
            // ctlHTMLLabel25
            // 
            this.ctlHTMLLabel25.LineSpacing = 0F;
            this.ctlHTMLLabel25.Location = new System.Drawing.Point(76, 489);
            this.ctlHTMLLabel25.Name = "ctlHTMLLabel25";
            this.ctlHTMLLabel25.Size = new System.Drawing.Size(629, 28);
            this.ctlHTMLLabel25.TabIndex = 110;
            this.ctlHTMLLabel25.Text = "<B>Number of <U>these</U> unstageable pressure ulcers that were present upon adm" +
                "ission/entry or reentry - </B>enter how many were noted at the time of admission" +
                "/entry or reentry.";
            // 
            // M0300F2
            // 
            this.M0300F2.AccessibleName = "M0300F2";
            this.M0300F2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0300F2.Location = new System.Drawing.Point(20, 491);
            this.M0300F2.Name = "M0300F2";
            this.M0300F2.Size = new System.Drawing.Size(29, 22);
            this.M0300F2.TabIndex = 9;
            this.M0300F2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox7.Location = new System.Drawing.Point(626, 464);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(19, 8);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 115;
            this.pictureBox7.TabStop = false;
            // 
            // ctlHTMLLabel16
            // 
            this.ctlHTMLLabel16.LineSpacing = 0F;
            this.ctlHTMLLabel16.Location = new System.Drawing.Point(56, 460);
            this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
            this.ctlHTMLLabel16.Size = new System.Drawing.Size(16, 17);
            this.ctlHTMLLabel16.TabIndex = 114;
            this.ctlHTMLLabel16.Text = "<B>1.</B>";
            // 
            // ctlHTMLLabel26
            // 
            this.ctlHTMLLabel26.LineSpacing = 0F;
            this.ctlHTMLLabel26.Location = new System.Drawing.Point(78, 460);
            this.ctlHTMLLabel26.Name = "ctlHTMLLabel26";
            this.ctlHTMLLabel26.Size = new System.Drawing.Size(543, 28);
            this.ctlHTMLLabel26.TabIndex = 113;
            this.ctlHTMLLabel26.Text = "<B>Number of unstageable pressure ulcers due to coverage of wound bed by slough " +
                "and/or eschar</B> if 0 - M0300G, Unstageable - Deep tissue injury.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(652, 460);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 112;
            this.label7.Text = "Skip to ";
            // 
            // M0300WDSDOD15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0300WDSDOD15";
            this.Size = new System.Drawing.Size(725, 624);
            this.pnlWrapper.ResumeLayout(false);
            this.pnlWrapper.PerformLayout();
            this.pnlBGColor.ResumeLayout(false);
            this.pnlBGColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
