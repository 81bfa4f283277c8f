/*
 * A Windows Forms question control that records how many pressure ulcers there are at each stage
 * (A to G). Each stage has a count box and a follow-up "present on admission" box, grouped in
 * three panels (panelA, panelB, panelCG). Initialize builds the question list and sets
 * DoNotAddQuestion, which later decides whether the A row and the B3 date take part. ChangeAnswer
 * checks each keystroke as a single digit before passing it to the base class. EnableQuestion then
 * turns each follow-up box on or off from its paired count. The constructor must run
 * InitializeComponent before Initialize, because AdjustUI and ValidateAnswers read the panels that
 * InitializeComponent builds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using Velreto.Client.Common;



namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Represents M0300 question on MDS3
    /// </summary>
    public class M0300 : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide same-named base members. The constructor copies the base instances
        /// into them so that InitializeComponent configures the controls the base class already
        /// owns.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;

        /// <summary>
        /// Used when the form is MDS v2.0 and is of form type 8, 9 or 10
        /// In this condition, we don't add following questions: M0300A and 0300B3
        /// </summary>
        private bool DoNotAddQuestion;                            

        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        /// <summary>
        /// Each answer control's Name equals its question ID. ValidateAnswers finds controls by
        /// that name with Controls.Find, so renaming a control without renaming its question makes
        /// that lookup fail.
        /// </summary>
        private System.Windows.Forms.TextBox M0300A;
        private System.Windows.Forms.Label lblM0300A;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLlbl0300A;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel5;
        /// <summary>
        /// Its DateChanged event is wired to ChangeAnswer, which casts the sender to TextBox. When
        /// the sender is named "txtDate", ChangeAnswer takes its name from the parent.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom M0300B3;
        private System.Windows.Forms.Label lblM0300B3_1;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel4;
        private System.Windows.Forms.TextBox M0300B2;
        private System.Windows.Forms.TextBox M0300B1;
        private System.Windows.Forms.PictureBox imgM0300B1;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel6;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.ctlLine ctlLineM0300B;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel9;
        private System.Windows.Forms.Label label10;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel10;
        private System.Windows.Forms.TextBox M0300D2;
        private System.Windows.Forms.TextBox M0300D1;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel11;
        private System.Windows.Forms.Label label11;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label7;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel7;
        private System.Windows.Forms.Label label8;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel8;
        private System.Windows.Forms.TextBox M0300C2;
        private System.Windows.Forms.TextBox M0300C1;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private System.Windows.Forms.Label lblM0300B3_2;
        /// <summary>
        /// This panel holds rows C through G. AdjustUI moves it up when rows A and B3 are hidden.
        /// </summary>
        private System.Windows.Forms.Panel panelCG;
        private System.Windows.Forms.Label label14;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel14;
        private System.Windows.Forms.TextBox M0300E1;
        private System.Windows.Forms.TextBox M0300E2;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel13;
        private System.Windows.Forms.Label label13;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label15;
        private Velreto.Client.Common.ctlLine ctlLine5;
        private System.Windows.Forms.Label label19;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel17;
        private System.Windows.Forms.TextBox M0300F1;
        private System.Windows.Forms.TextBox M0300F2;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel16;
        private System.Windows.Forms.Label label18;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label16;
        private Velreto.Client.Common.ctlLine ctlLine6;
        private System.Windows.Forms.Label label23;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel20;
        private System.Windows.Forms.TextBox M0300G1;
        private System.Windows.Forms.TextBox M0300G2;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel19;
        private System.Windows.Forms.Label label22;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label20;
        private Velreto.Client.Common.ctlLine ctlLineM0300A;
        private System.Windows.Forms.Panel panelA;
        private System.Windows.Forms.Panel panelB;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pageOwner"></param>
        public M0300(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // Add design control variables to the standard list.
            //
            this.pnlThis = base.pnlThis;
            // These copies must happen before InitializeComponent, which sets properties on
            // pnlThis, pnlTitleColor and ctlTitleLine through these fields. Done later, those
            // fields would still be null when the designer code runs.
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Create a QuestionObject to receive the information from Common.xml
        /// </summary>
        public override void Initialize()
        {
            // Only a version 2.0 form of type 8, 9 or 10 drops M0300A and M0300B3. Every other
            // combination keeps all 14 questions.
            if (ParentSection.MDS3Form.IsVersion20)
            {
                if (ParentSection.MDS3Form.FormTypeID == 8 || ParentSection.MDS3Form.FormTypeID == 9 || ParentSection.MDS3Form.FormTypeID == 10)
                {
                    //We create 14 - 2 = 12 questions if the form has those two questions
                    this.mlstQuestions = new List<MDS3Question>(12);    
                    // This flag is read again by EnableQuestion, so it stays valid for the life of
                    // the control.
                    this.DoNotAddQuestion = true;
                }
                else
                {
                    //We create 14 questions. At this point, it doesn't matter if this is v2.0 or not
                    this.mlstQuestions = new List<MDS3Question>(14);
                    this.DoNotAddQuestion = false;
                }
            }
            else
            {
                //We create 14 questions. At this point, it doesn't matter if this is v2.0 or not
                this.mlstQuestions = new List<MDS3Question>(14);    
                this.DoNotAddQuestion = false;
            }
            // AdjustUI runs before any question is added. It only moves controls, so the list
            // contents do not depend on it.
            if (this.DoNotAddQuestion)      AdjustUI();

            //questions that will or will not present depending whether MDS v2.0's
            if (!this.DoNotAddQuestion) this.AddQuestion(new MDS3Question("M0300A", "Number of Stage 1 pressure ulcers"));

            // B1 and B2 are added in every form variant. The B3 date that follows is added only
            // when the flag is false.
            this.AddQuestion(new MDS3Question("M0300B1", "Number of Stage 2 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300B2", "Number of Stage 2 that were present admission/reentry"));
            // B3 is the only question created with the Date style. The loop below keeps that
            // style, so B3 is not forced to Text.
            if (!this.DoNotAddQuestion) this.AddQuestion(new MDS3Question("M0300B3", "Date of oldest Stage 2 pressure ulcer", AnswerListStyle.Date));

            //qusetions that are NOT affected by MDS v2.0
            this.AddQuestion(new MDS3Question("M0300C1", "Number of Stage 3 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300C2", "Number of Stage 3 that were present admission/reentry"));
            this.AddQuestion(new MDS3Question("M0300D1", "Number of Stage 4 pressure ulcers"));
            this.AddQuestion(new MDS3Question("M0300D2", "Number of Stage 4 that were present admission/reentry"));

            //qusetions that are NOT affected by MDS v2.0
            this.AddQuestion(new MDS3Question("M0300E1", "Number of unstageable pressure ulcers, non-removable dressing"));
            this.AddQuestion(new MDS3Question("M0300E2", "Number of unstageable present admission/reentry, dressing"));
            this.AddQuestion(new MDS3Question("M0300F1", "Number of unstageable pressure ulcers, slough/eschar"));
            this.AddQuestion(new MDS3Question("M0300F2", "Number of unstageable present admission/reentry, slough/eschar"));
            this.AddQuestion(new MDS3Question("M0300G1", "Number of unstageable pressure ulcers, suspected deep tissue injury"));
            this.AddQuestion(new MDS3Question("M0300G2", "Number of unstageable present admission/reentry, sdti"));

            // Every question except B3 is set to Text style, so each count is kept as entered text
            // rather than chosen from a list.
            foreach (MDS3Question question in mlstQuestions)
            {
                if (question.AnswerStyle != AnswerListStyle.Date)
                {
                    question.AnswerStyle = AnswerListStyle.Text;
                }
            }

            // The finished list (12 or 14 items) is handed to the base class together with the
            // section ID and title.
            base.Initialize(mlstQuestions, "M0300", "Current Number of Unhealed Pressure Ulcers at Each Stage");

        }        

        /// <summary>
        /// Adjust UI per the conditions
        /// </summary>
        private void AdjustUI()
        {
            // With row A hidden, panelB moves to panelA's old spot (6, 26) and shrinks to a height
            // of 97 because the B3 row is hidden. panelCG then starts 102 pixels lower at y = 128
            // instead of its designed y = 221, so no gap is left.
            panelA.Visible = false;
            panelB.Location = new System.Drawing.Point(panelA.Location.X, panelA.Location.Y);
            M0300B3.Visible = false;
            this.lblM0300B3_1.Visible = false;
            this.lblM0300B3_2.Visible = false;
            panelB.Size = new System.Drawing.Size(719, 97);
            panelCG.Location = new System.Drawing.Point(panelB.Location.X, panelB.Location.Y + 102);
        }


        #region Events

        /// <summary>
        /// Occurs when the answer is changed in one of the Q textboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            //Validation
            TextBox txt = (TextBox)sender;
            // A sender named "txtDate" takes its parent's Name and AccessibleName. The checks
            // below and the base handler then see the outer control's question ID.
            if (txt.Name == "txtDate")
            {
                txt.Name = txt.Parent.Name;
                txt.AccessibleName = txt.Parent.AccessibleName;
            }
            // One dash or exactly eight dashes are accepted as-is and skip the digit checks. The
            // B3 date also skips them. An empty box goes straight to the base handler.
            if (txt.Text.Length > 0 && !new Regex(@"^\-{1}$|^\-{8}$").IsMatch(txt.Text) && txt.Name != "M0300B3")
            {
                // Longer input is cut to its first character, so "12" becomes "1". Assigning Text
                // raises TextChanged again, and that second call validates and stores the
                // one-character value. This call returns without storing anything.
                if (txt.Text.Length > 1)
                {
                    //Only one digit number
                    txt.Text = txt.Text.Substring(0, 1);
                    return;
                }
                else
                {
                    int numValue;
                    // A single character that is not a digit, such as "a", fails the parse. The
                    // message names the control, and the text is selected for retyping. The method
                    // returns before base.ChangeAnswer, so the bad value is not stored.
                    if (!int.TryParse(txt.Text, out numValue))
                    {
                        MessageBox.Show(txt.Name + ":  This question must contain a valid number.");
                        txt.SelectAll();
                        txt.Focus();
                        return;
                    }
                    else if (0 > numValue || numValue > 9)
                    {
                        MessageBox.Show(txt.Name + ":  The number must be between 0 and 9.");
                        txt.SelectAll();
                        txt.Focus();
                        return;
                    }
                }
            }
            // The base handler runs only after the digit checks pass or are skipped.
            base.ChangeAnswer(sender, e);
            try
            {
                // Each change here asks the parent section to re-enable M0610A. Any exception from
                // the lookup or that call is swallowed so the handler can still reach
                // EnableQuestion.
                this.ParentSection.FindQuestion("M0610A").EnableQuestion(true);
            }
            catch { }
            

            // Re-running EnableQuestion after every edit keeps the follow-up boxes in step with
            // the counts just entered.
            EnableQuestion(true);
        }

        /// <summary>
        /// Sets the answer from an external source.
        /// </summary>
        /// <param name="pQuestionID"></param>
        /// <param name="pValue"></param>
        /// <param name="pTextValue"></param>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            // pQuestionID is not consulted, so every call writes into the B3 date control.
            // pTextValue must be non-null because ToString is called on it.
            this.M0300B3.Text = pTextValue.ToString();
        }


        /// <summary>
        /// Validate question and ensure it has appropriate number
        /// </summary>
        /// <returns></returns>
        public override bool ValidateAnswers()
        {
            // Messages for all questions are gathered before reporting, so one call lists every
            // problem rather than stopping at the first.
            StringBuilder strBuild = new StringBuilder();
            foreach (MDS3Question item in this.mlstQuestions)
            {
                // The ID prefix picks the panel to search. Controls.Find with false looks only at
                // that panel's direct children, and [0] needs the control to be one of them. When
                // M0300A is left out of the list, this branch is never reached.
                if (item.QuestionID.Contains("M0300A"))
                {
                    Control txtbox = panelA.Controls.Find(item.QuestionID, false)[0];
                    if (txtbox.Text.Length > 0 && !new Regex(@"^\-{1}$|^\-{8}$").IsMatch(txtbox.Text))
                    {
                        int numValue;
                        if (!int.TryParse(txtbox.Text, out numValue))
                        {
                            strBuild.AppendLine(item.QuestionID + ":  This question must contain a valid number.");
                        }
                        else if (0 > numValue || numValue > 9)
                        {
                            strBuild.AppendLine(item.QuestionID + ":  The number must be between 0 and 9.");
                        }
                    }
                }
                else if (item.QuestionID.Contains("M0300B"))
                {
                    Control txtbox = panelB.Controls.Find(item.QuestionID, false)[0];
                    if (txtbox.Text.Length > 0 && !new Regex(@"^\-{1}$|^\-{8}$").IsMatch(txtbox.Text))
                    {
                        // B3 is checked as a date with DateTime.TryParse instead of as a 0–9
                        // count. Dash placeholders were already let through by the regex test
                        // above.
                        if (item.QuestionID == "M0300B3")
                        {
                            DateTime dtvalue;
                            if (!DateTime.TryParse(txtbox.Text, out dtvalue))
                            {
                                strBuild.AppendLine("M0300B3:  'Date of oldest Stage 2 pressure ulcer' must contain a valid date.");
                            }
                        }
                        else
                        {
                            int numValue;
                            if (!int.TryParse(txtbox.Text, out numValue))
                            {
                                strBuild.AppendLine(item.QuestionID + ":  This question must contain a valid number.");
                            }
                            else if (0 > numValue || numValue > 9)
                            {
                                strBuild.AppendLine(item.QuestionID + ":  The number must be between 0 and 9.");
                            }
                        }
                    }
                }
                else
                {
                    // Every ID outside A and B, that is C1 through G2, is looked up in panelCG.
                    Control txtbox = panelCG.Controls.Find(item.QuestionID, false)[0];
                    if (txtbox.Text.Length > 0 && !new Regex(@"^\-{1}$|^\-{8}$").IsMatch(txtbox.Text))
                    {
                        int numValue;
                        if (!int.TryParse(txtbox.Text, out numValue))
                        {
                            strBuild.AppendLine(item.QuestionID + ":  This question must contain a valid number.");
                        }
                        else if (0 > numValue || numValue > 9)
                        {
                            strBuild.AppendLine(item.QuestionID + ":  The number must be between 0 and 9.");
                        }
                    }
                }
            }
            // The gathered text is passed to the base class by reference, and its result becomes
            // the validation outcome.
            return this.ProcessValidationMessage(ref strBuild);
        }

        /// <summary>
        /// Enable Question if dependent answer or hold value
        /// </summary>
        /// <param name="pEnable"></param>
        public override void EnableQuestion(bool pEnable)
        {
            // A request to enable is overridden to disable when this question has no value and
            // section answer M0210 is "0".
            if (pEnable && !this.HasValue && ParentSection.GetAnswer("M0210") == "0")
            {
                pEnable = false;
            }
            base.EnableQuestion(pEnable);
            // Each "present on admission" box is enabled when it already has text or its paired
            // count is anything other than "0". For example, B1 = "0" with B2 empty disables B2,
            // but a B2 that already holds "1" stays editable so it can be corrected.
            if (pEnable)
            {
                M0300B2.Enabled = this.M0300B2.Text.Trim().Length > 0 || GetAnswer("M0300B1") != "0";
                // B3 is touched only when it is part of the question list. In the 12-question form
                // it stays hidden as AdjustUI left it.
                if (!this.DoNotAddQuestion) M0300B3.Enabled = this.M0300B3.Text.Trim().Length > 0 || GetAnswer("M0300B1") != "0";

                M0300C2.Enabled = this.M0300C2.Text.Trim().Length > 0 || GetAnswer("M0300C1") != "0";

                M0300D2.Enabled = this.M0300D2.Text.Trim().Length > 0 || GetAnswer("M0300D1") != "0";

                M0300E2.Enabled = this.M0300E2.Text.Trim().Length > 0 || GetAnswer("M0300E1") != "0";

                M0300F2.Enabled = this.M0300F2.Text.Trim().Length > 0 || GetAnswer("M0300F1") != "0";

                M0300G2.Enabled = this.M0300G2.Text.Trim().Length > 0 || GetAnswer("M0300G1") != "0";
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only when it was created and only on an explicit dispose, not
            // from a finalizer.
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M0300));
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM0300A = new System.Windows.Forms.Label();
            this.ctlHTMLlbl0300A = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300A = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300B1 = new System.Windows.Forms.TextBox();
            this.M0300B2 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblM0300B3_1 = new System.Windows.Forms.Label();
            this.M0300B3 = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.imgM0300B1 = new System.Windows.Forms.PictureBox();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlLineM0300B = new Velreto.Client.Common.ctlLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel7 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300C2 = new System.Windows.Forms.TextBox();
            this.M0300C1 = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel10 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300D2 = new System.Windows.Forms.TextBox();
            this.M0300D1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.lblM0300B3_2 = new System.Windows.Forms.Label();
            this.panelCG = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel18 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel19 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300G2 = new System.Windows.Forms.TextBox();
            this.M0300G1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel20 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel15 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel16 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300F2 = new System.Windows.Forms.TextBox();
            this.M0300F1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel17 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel12 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel13 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0300E2 = new System.Windows.Forms.TextBox();
            this.M0300E1 = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel14 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.panelB = new System.Windows.Forms.Panel();
            this.panelA = new System.Windows.Forms.Panel();
            this.ctlLineM0300A = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgM0300B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelCG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelB.SuspendLayout();
            this.panelA.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Horizontal;
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.panelA);
            this.pnlThis.Controls.Add(this.panelB);
            this.pnlThis.Controls.Add(this.panelCG);
            this.pnlThis.Size = new System.Drawing.Size(725, 724);
            this.pnlThis.Controls.SetChildIndex(this.panelCG, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelB, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelA, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.ctlHTMLLabel1);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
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
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(52, 5);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(385, 15);
            this.ctlHTMLLabel1.TabIndex = 3;
            this.ctlHTMLLabel1.Text = "<B>Current Number of Unhealed Pressure Ulcers at Each Stage</B>";
            // 
            // lblM0300A
            // 
            this.lblM0300A.AutoSize = true;
            this.lblM0300A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblM0300A.Location = new System.Drawing.Point(6, 6);
            this.lblM0300A.Name = "lblM0300A";
            this.lblM0300A.Size = new System.Drawing.Size(221, 14);
            this.lblM0300A.TabIndex = 5;
            this.lblM0300A.Text = "A.   Number of Stage 1 pressure ulcers";
            // 
            // ctlHTMLlbl0300A
            // 
            this.ctlHTMLlbl0300A.LineSpacing = 0F;
            this.ctlHTMLlbl0300A.Location = new System.Drawing.Point(52, 24);
            this.ctlHTMLlbl0300A.Name = "ctlHTMLlbl0300A";
            this.ctlHTMLlbl0300A.Size = new System.Drawing.Size(652, 28);
            this.ctlHTMLlbl0300A.TabIndex = 6;
            this.ctlHTMLlbl0300A.Text = @"<B>Stage 1:</B>  Intact skin with non-blanchable redness of a localized area usually over a bony prominence. The area may be painful, firm, soft, warmer or cooler as compared to adjacent tissue";
            // 
            // M0300A
            // 
            this.M0300A.AccessibleName = "M0300A";
            this.M0300A.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300A.Location = new System.Drawing.Point(16, 27);
            this.M0300A.Name = "M0300A";
            this.M0300A.Size = new System.Drawing.Size(29, 22);
            this.M0300A.TabIndex = 0;
            this.M0300A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "B.";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(22, 8);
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
            this.M0300B1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300B1.Location = new System.Drawing.Point(13, 39);
            this.M0300B1.Name = "M0300B1";
            this.M0300B1.Size = new System.Drawing.Size(29, 22);
            this.M0300B1.TabIndex = 1;
            this.M0300B1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300B2
            // 
            this.M0300B2.AccessibleName = "M0300B2";
            this.M0300B2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300B2.Location = new System.Drawing.Point(13, 67);
            this.M0300B2.Name = "M0300B2";
            this.M0300B2.Size = new System.Drawing.Size(29, 22);
            this.M0300B2.TabIndex = 2;
            this.M0300B2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.AutoSize = true;
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(49, 44);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(258, 14);
            this.ctlHTMLLabel4.TabIndex = 14;
            this.ctlHTMLLabel4.Text = "<B>1.  Number of Stage 2 pressure ulcers</B> - If 0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(49, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "2.";
            // 
            // lblM0300B3_1
            // 
            this.lblM0300B3_1.AutoSize = true;
            this.lblM0300B3_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblM0300B3_1.Location = new System.Drawing.Point(118, 104);
            this.lblM0300B3_1.Name = "lblM0300B3_1";
            this.lblM0300B3_1.Size = new System.Drawing.Size(227, 14);
            this.lblM0300B3_1.TabIndex = 16;
            this.lblM0300B3_1.Text = "3.  Date of oldest Stage 2 pressure ulcer";
            // 
            // M0300B3
            // 
            this.M0300B3.AccessibleName = "M0300B3";
            this.M0300B3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300B3.Location = new System.Drawing.Point(13, 102);
            this.M0300B3.LowCalendar = 0;
            this.M0300B3.MonthOnly = false;
            this.M0300B3.Name = "M0300B3";
            this.M0300B3.Size = new System.Drawing.Size(98, 24);
            this.M0300B3.TabIndex = 3;
            this.M0300B3.DateChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(66, 66);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel5.TabIndex = 18;
            this.ctlHTMLLabel5.Text = @"<B>Number of <U>these</U> Stage 2 pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(311, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 14);
            this.label5.TabIndex = 19;
            this.label5.Text = "Skip to M0300C, Stage 3";
            // 
            // imgM0300B1
            // 
            this.imgM0300B1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.imgM0300B1.Location = new System.Drawing.Point(288, 47);
            this.imgM0300B1.Name = "imgM0300B1";
            this.imgM0300B1.Size = new System.Drawing.Size(19, 8);
            this.imgM0300B1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgM0300B1.TabIndex = 32;
            this.imgM0300B1.TabStop = false;
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point(25, 8);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel6.TabIndex = 35;
            this.ctlHTMLLabel6.Text = @"<B>Stage 3:</B>  Full thickness tissue loss. Subcutaneous fat may be visible but bone, tendon or muscle are not exposed. Slough may be present but does not obscure the depth of tissue loss. May include undermining and tunneling";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(6, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 14);
            this.label6.TabIndex = 34;
            this.label6.Text = "C.";
            // 
            // ctlLineM0300B
            // 
            this.ctlLineM0300B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLineM0300B.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLineM0300B.LineWidth = 1;
            this.ctlLineM0300B.Location = new System.Drawing.Point(6, 2);
            this.ctlLineM0300B.Name = "ctlLineM0300B";
            this.ctlLineM0300B.Size = new System.Drawing.Size(710, 1);
            this.ctlLineM0300B.TabIndex = 33;
            this.ctlLineM0300B.TabStop = false;
            this.ctlLineM0300B.Text = "ctlLine2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox1.Location = new System.Drawing.Point(291, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(314, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 14);
            this.label7.TabIndex = 41;
            this.label7.Text = "Skip to M0300D, Stage 4";
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new System.Drawing.Point(69, 66);
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel7.TabIndex = 40;
            this.ctlHTMLLabel7.Text = @"<B>Number of <U>these</U> Stage 3 pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(52, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 14);
            this.label8.TabIndex = 39;
            this.label8.Text = "2.";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.AutoSize = true;
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point(52, 44);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size(258, 14);
            this.ctlHTMLLabel8.TabIndex = 38;
            this.ctlHTMLLabel8.Text = "<B>1.  Number of Stage 3 pressure ulcers</B> - If 0";
            // 
            // M0300C2
            // 
            this.M0300C2.AccessibleName = "M0300C2";
            this.M0300C2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300C2.Location = new System.Drawing.Point(16, 67);
            this.M0300C2.Name = "M0300C2";
            this.M0300C2.Size = new System.Drawing.Size(29, 22);
            this.M0300C2.TabIndex = 5;
            this.M0300C2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300C1
            // 
            this.M0300C1.AccessibleName = "M0300C1";
            this.M0300C1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300C1.Location = new System.Drawing.Point(16, 39);
            this.M0300C1.Name = "M0300C1";
            this.M0300C1.Size = new System.Drawing.Size(29, 22);
            this.M0300C1.TabIndex = 4;
            this.M0300C1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox2.Location = new System.Drawing.Point(291, 147);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 8);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 52;
            this.pictureBox2.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(314, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(270, 14);
            this.label9.TabIndex = 51;
            this.label9.Text = "Skip to M0300E, Unstageable: Non-removable dressing";
            // 
            // ctlHTMLLabel9
            // 
            this.ctlHTMLLabel9.LineSpacing = 0F;
            this.ctlHTMLLabel9.Location = new System.Drawing.Point(69, 166);
            this.ctlHTMLLabel9.Name = "ctlHTMLLabel9";
            this.ctlHTMLLabel9.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel9.TabIndex = 50;
            this.ctlHTMLLabel9.Text = @"<B>Number of <U>these</U> Stage 4 pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(52, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 14);
            this.label10.TabIndex = 49;
            this.label10.Text = "2.";
            // 
            // ctlHTMLLabel10
            // 
            this.ctlHTMLLabel10.AutoSize = true;
            this.ctlHTMLLabel10.LineSpacing = 0F;
            this.ctlHTMLLabel10.Location = new System.Drawing.Point(52, 144);
            this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
            this.ctlHTMLLabel10.Size = new System.Drawing.Size(258, 14);
            this.ctlHTMLLabel10.TabIndex = 48;
            this.ctlHTMLLabel10.Text = "<B>1.  Number of Stage 4 pressure ulcers</B> - If 0";
            // 
            // M0300D2
            // 
            this.M0300D2.AccessibleName = "M0300D2";
            this.M0300D2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300D2.Location = new System.Drawing.Point(16, 167);
            this.M0300D2.Name = "M0300D2";
            this.M0300D2.Size = new System.Drawing.Size(29, 22);
            this.M0300D2.TabIndex = 7;
            this.M0300D2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300D1
            // 
            this.M0300D1.AccessibleName = "M0300D1";
            this.M0300D1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300D1.Location = new System.Drawing.Point(16, 139);
            this.M0300D1.Name = "M0300D1";
            this.M0300D1.Size = new System.Drawing.Size(29, 22);
            this.M0300D1.TabIndex = 6;
            this.M0300D1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new System.Drawing.Point(25, 108);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new System.Drawing.Size(678, 28);
            this.ctlHTMLLabel11.TabIndex = 45;
            this.ctlHTMLLabel11.Text = @"<B>Stage 4:</B>  Full thickness tissue loss with exposed bone, tendon or muscle. Slough or eschar may be present on some parts of the wound bed. Often includes undermining and tunneling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(6, 108);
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
            this.ctlLine3.Location = new System.Drawing.Point(6, 102);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(710, 1);
            this.ctlLine3.TabIndex = 43;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(6, 202);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(710, 1);
            this.ctlLine4.TabIndex = 53;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // lblM0300B3_2
            // 
            this.lblM0300B3_2.AutoSize = true;
            this.lblM0300B3_2.Location = new System.Drawing.Point(344, 104);
            this.lblM0300B3_2.Name = "lblM0300B3_2";
            this.lblM0300B3_2.Size = new System.Drawing.Size(173, 14);
            this.lblM0300B3_2.TabIndex = 86;
            this.lblM0300B3_2.Text = "-  Enter dashes if date is unknown";
            // 
            // panelCG
            // 
            this.panelCG.Controls.Add(this.pictureBox1);
            this.panelCG.Controls.Add(this.label20);
            this.panelCG.Controls.Add(this.pictureBox5);
            this.panelCG.Controls.Add(this.label21);
            this.panelCG.Controls.Add(this.ctlHTMLLabel18);
            this.panelCG.Controls.Add(this.label22);
            this.panelCG.Controls.Add(this.ctlHTMLLabel19);
            this.panelCG.Controls.Add(this.M0300G2);
            this.panelCG.Controls.Add(this.M0300G1);
            this.panelCG.Controls.Add(this.ctlHTMLLabel20);
            this.panelCG.Controls.Add(this.label23);
            this.panelCG.Controls.Add(this.ctlLine6);
            this.panelCG.Controls.Add(this.label16);
            this.panelCG.Controls.Add(this.pictureBox4);
            this.panelCG.Controls.Add(this.label17);
            this.panelCG.Controls.Add(this.ctlHTMLLabel15);
            this.panelCG.Controls.Add(this.label18);
            this.panelCG.Controls.Add(this.ctlHTMLLabel16);
            this.panelCG.Controls.Add(this.M0300F2);
            this.panelCG.Controls.Add(this.M0300F1);
            this.panelCG.Controls.Add(this.ctlHTMLLabel17);
            this.panelCG.Controls.Add(this.label19);
            this.panelCG.Controls.Add(this.ctlLine5);
            this.panelCG.Controls.Add(this.label15);
            this.panelCG.Controls.Add(this.pictureBox3);
            this.panelCG.Controls.Add(this.label12);
            this.panelCG.Controls.Add(this.ctlHTMLLabel12);
            this.panelCG.Controls.Add(this.label13);
            this.panelCG.Controls.Add(this.ctlHTMLLabel13);
            this.panelCG.Controls.Add(this.M0300E2);
            this.panelCG.Controls.Add(this.M0300E1);
            this.panelCG.Controls.Add(this.ctlHTMLLabel14);
            this.panelCG.Controls.Add(this.label14);
            this.panelCG.Controls.Add(this.label6);
            this.panelCG.Controls.Add(this.ctlLineM0300B);
            this.panelCG.Controls.Add(this.ctlHTMLLabel6);
            this.panelCG.Controls.Add(this.M0300C1);
            this.panelCG.Controls.Add(this.M0300C2);
            this.panelCG.Controls.Add(this.label8);
            this.panelCG.Controls.Add(this.ctlHTMLLabel7);
            this.panelCG.Controls.Add(this.label7);
            this.panelCG.Controls.Add(this.ctlLine3);
            this.panelCG.Controls.Add(this.label11);
            this.panelCG.Controls.Add(this.ctlHTMLLabel11);
            this.panelCG.Controls.Add(this.M0300D1);
            this.panelCG.Controls.Add(this.M0300D2);
            this.panelCG.Controls.Add(this.label10);
            this.panelCG.Controls.Add(this.ctlHTMLLabel9);
            this.panelCG.Controls.Add(this.label9);
            this.panelCG.Controls.Add(this.pictureBox2);
            this.panelCG.Controls.Add(this.ctlLine4);
            this.panelCG.Controls.Add(this.ctlHTMLLabel8);
            this.panelCG.Controls.Add(this.ctlHTMLLabel10);
            this.panelCG.Location = new System.Drawing.Point(6, 221);
            this.panelCG.Name = "panelCG";
            this.panelCG.Size = new System.Drawing.Size(719, 500);
            this.panelCG.TabIndex = 87;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(69, 449);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(258, 14);
            this.label20.TabIndex = 117;
            this.label20.Text = "of Unhealed Stage 3 or 4 Pressure Ulcers or Eschar";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox5.Location = new System.Drawing.Point(563, 436);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(19, 8);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 116;
            this.pictureBox5.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(584, 433);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 14);
            this.label21.TabIndex = 115;
            this.label21.Text = "Skip to M0610, Dimension";
            // 
            // ctlHTMLLabel18
            // 
            this.ctlHTMLLabel18.LineSpacing = 0F;
            this.ctlHTMLLabel18.Location = new System.Drawing.Point(69, 467);
            this.ctlHTMLLabel18.Name = "ctlHTMLLabel18";
            this.ctlHTMLLabel18.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel18.TabIndex = 114;
            this.ctlHTMLLabel18.Text = @"<B>Number of <U>these</U> unstageable pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(52, 467);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 14);
            this.label22.TabIndex = 113;
            this.label22.Text = "2.";
            // 
            // ctlHTMLLabel19
            // 
            this.ctlHTMLLabel19.LineSpacing = 0F;
            this.ctlHTMLLabel19.Location = new System.Drawing.Point(52, 433);
            this.ctlHTMLLabel19.Name = "ctlHTMLLabel19";
            this.ctlHTMLLabel19.Size = new System.Drawing.Size(560, 14);
            this.ctlHTMLLabel19.TabIndex = 112;
            this.ctlHTMLLabel19.Text = "<B>1.  Number of unstageable pressure ulcers with suspected deep tissue injury in" +
                " evolution</B> - If 0";
            // 
            // M0300G2
            // 
            this.M0300G2.AccessibleName = "M0300G2";
            this.M0300G2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300G2.Location = new System.Drawing.Point(16, 468);
            this.M0300G2.Name = "M0300G2";
            this.M0300G2.Size = new System.Drawing.Size(29, 22);
            this.M0300G2.TabIndex = 91;
            this.M0300G2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300G1
            // 
            this.M0300G1.AccessibleName = "M0300G1";
            this.M0300G1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300G1.Location = new System.Drawing.Point(16, 434);
            this.M0300G1.Name = "M0300G1";
            this.M0300G1.Size = new System.Drawing.Size(29, 22);
            this.M0300G1.TabIndex = 90;
            this.M0300G1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel20
            // 
            this.ctlHTMLLabel20.LineSpacing = 0F;
            this.ctlHTMLLabel20.Location = new System.Drawing.Point(25, 411);
            this.ctlHTMLLabel20.Name = "ctlHTMLLabel20";
            this.ctlHTMLLabel20.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel20.TabIndex = 111;
            this.ctlHTMLLabel20.Text = "<B>Unstageable - Deep tissue injury -</B> Suspected deep tissue injury in evoluti" +
                "on";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(6, 411);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 14);
            this.label23.TabIndex = 110;
            this.label23.Text = "G.";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(6, 405);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(710, 1);
            this.ctlLine6.TabIndex = 109;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(69, 351);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(130, 14);
            this.label16.TabIndex = 108;
            this.label16.Text = "Unstageable: Deep tissue";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox4.Location = new System.Drawing.Point(612, 338);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(19, 8);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 107;
            this.pictureBox4.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(632, 335);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 14);
            this.label17.TabIndex = 106;
            this.label17.Text = "Skip to M0300G,";
            // 
            // ctlHTMLLabel15
            // 
            this.ctlHTMLLabel15.LineSpacing = 0F;
            this.ctlHTMLLabel15.Location = new System.Drawing.Point(69, 369);
            this.ctlHTMLLabel15.Name = "ctlHTMLLabel15";
            this.ctlHTMLLabel15.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel15.TabIndex = 105;
            this.ctlHTMLLabel15.Text = @"<B>Number of <U>these</U> unstageable pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(52, 369);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 14);
            this.label18.TabIndex = 104;
            this.label18.Text = "2.";
            // 
            // ctlHTMLLabel16
            // 
            this.ctlHTMLLabel16.LineSpacing = 0F;
            this.ctlHTMLLabel16.Location = new System.Drawing.Point(52, 335);
            this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
            this.ctlHTMLLabel16.Size = new System.Drawing.Size(560, 14);
            this.ctlHTMLLabel16.TabIndex = 103;
            this.ctlHTMLLabel16.Text = "<B>1.  Number of unstageable pressure ulcers due to coverage of wound bed by slou" +
                "gh and/or eschar</B> - If 0";
            // 
            // M0300F2
            // 
            this.M0300F2.AccessibleName = "M0300F2";
            this.M0300F2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300F2.Location = new System.Drawing.Point(16, 370);
            this.M0300F2.Name = "M0300F2";
            this.M0300F2.Size = new System.Drawing.Size(29, 22);
            this.M0300F2.TabIndex = 89;
            this.M0300F2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300F1
            // 
            this.M0300F1.AccessibleName = "M0300F1";
            this.M0300F1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300F1.Location = new System.Drawing.Point(16, 336);
            this.M0300F1.Name = "M0300F1";
            this.M0300F1.Size = new System.Drawing.Size(29, 22);
            this.M0300F1.TabIndex = 88;
            this.M0300F1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel17
            // 
            this.ctlHTMLLabel17.LineSpacing = 0F;
            this.ctlHTMLLabel17.Location = new System.Drawing.Point(25, 313);
            this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
            this.ctlHTMLLabel17.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel17.TabIndex = 102;
            this.ctlHTMLLabel17.Text = "<B>Unstageable - Slough and/or eschar -</B> Known but not stageable due to cover" +
                "age of wound bed by slough and/or eschar";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(6, 313);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 14);
            this.label19.TabIndex = 101;
            this.label19.Text = "F.";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(6, 307);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(710, 1);
            this.ctlLine5.TabIndex = 100;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(69, 253);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(111, 14);
            this.label15.TabIndex = 99;
            this.label15.Text = "Slough and/or eschar";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox3.Location = new System.Drawing.Point(522, 240);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 8);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 98;
            this.pictureBox3.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(545, 237);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(148, 14);
            this.label12.TabIndex = 97;
            this.label12.Text = "Skip to M0300F, Unstageable:";
            // 
            // ctlHTMLLabel12
            // 
            this.ctlHTMLLabel12.LineSpacing = 0F;
            this.ctlHTMLLabel12.Location = new System.Drawing.Point(69, 271);
            this.ctlHTMLLabel12.Name = "ctlHTMLLabel12";
            this.ctlHTMLLabel12.Size = new System.Drawing.Size(632, 26);
            this.ctlHTMLLabel12.TabIndex = 96;
            this.ctlHTMLLabel12.Text = @"<B>Number of <U>these</U> unstageable pressure ulcers that were present upon admission/entry or reentry</B> - enter how many were noted at the time of admission/entry or reentry";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(52, 271);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 14);
            this.label13.TabIndex = 95;
            this.label13.Text = "2.";
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.AutoSize = true;
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new System.Drawing.Point(52, 237);
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new System.Drawing.Size(468, 14);
            this.ctlHTMLLabel13.TabIndex = 94;
            this.ctlHTMLLabel13.Text = "<B>1.  Number of unstageable pressure ulcers due to non-removable dressing/device" +
                "</B> - If 0";
            // 
            // M0300E2
            // 
            this.M0300E2.AccessibleName = "M0300E2";
            this.M0300E2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300E2.Location = new System.Drawing.Point(16, 272);
            this.M0300E2.Name = "M0300E2";
            this.M0300E2.Size = new System.Drawing.Size(29, 22);
            this.M0300E2.TabIndex = 87;
            this.M0300E2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0300E1
            // 
            this.M0300E1.AccessibleName = "M0300E1";
            this.M0300E1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.M0300E1.Location = new System.Drawing.Point(16, 238);
            this.M0300E1.Name = "M0300E1";
            this.M0300E1.Size = new System.Drawing.Size(29, 22);
            this.M0300E1.TabIndex = 86;
            this.M0300E1.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new System.Drawing.Point(25, 215);
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new System.Drawing.Size(678, 14);
            this.ctlHTMLLabel14.TabIndex = 93;
            this.ctlHTMLLabel14.Text = "<B>Unstageable - Non-removable dressing -</B> Known but not stageable due to non-" +
                "removable dressing/device";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(6, 215);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 14);
            this.label14.TabIndex = 92;
            this.label14.Text = "E.";
            // 
            // panelB
            // 
            this.panelB.Controls.Add(this.label2);
            this.panelB.Controls.Add(this.lblM0300B3_2);
            this.panelB.Controls.Add(this.ctlHTMLLabel3);
            this.panelB.Controls.Add(this.imgM0300B1);
            this.panelB.Controls.Add(this.M0300B1);
            this.panelB.Controls.Add(this.label5);
            this.panelB.Controls.Add(this.M0300B2);
            this.panelB.Controls.Add(this.ctlHTMLLabel5);
            this.panelB.Controls.Add(this.ctlHTMLLabel4);
            this.panelB.Controls.Add(this.M0300B3);
            this.panelB.Controls.Add(this.label3);
            this.panelB.Controls.Add(this.lblM0300B3_1);
            this.panelB.Location = new System.Drawing.Point(6, 86);
            this.panelB.Name = "panelB";
            this.panelB.Size = new System.Drawing.Size(719, 130);
            this.panelB.TabIndex = 88;
            // 
            // panelA
            // 
            this.panelA.Controls.Add(this.ctlLineM0300A);
            this.panelA.Controls.Add(this.lblM0300A);
            this.panelA.Controls.Add(this.M0300A);
            this.panelA.Controls.Add(this.ctlHTMLlbl0300A);
            this.panelA.Location = new System.Drawing.Point(6, 26);
            this.panelA.Name = "panelA";
            this.panelA.Size = new System.Drawing.Size(719, 58);
            this.panelA.TabIndex = 89;
            // 
            // ctlLineM0300A
            // 
            this.ctlLineM0300A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLineM0300A.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLineM0300A.LineWidth = 1;
            this.ctlLineM0300A.Location = new System.Drawing.Point(4, 54);
            this.ctlLineM0300A.Name = "ctlLineM0300A";
            this.ctlLineM0300A.Size = new System.Drawing.Size(710, 1);
            this.ctlLineM0300A.TabIndex = 9;
            this.ctlLineM0300A.TabStop = false;
            this.ctlLineM0300A.Text = "ctlLine1";
            // 
            // M0300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0300";
            this.Size = new System.Drawing.Size(725, 724);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgM0300B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelCG.ResumeLayout(false);
            this.panelCG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelB.ResumeLayout(false);
            this.panelB.PerformLayout();
            this.panelA.ResumeLayout(false);
            this.panelA.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
