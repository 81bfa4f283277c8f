/*
 * Builds the bathing assessment item as a WinForms control with two radio-button groups, one per
 * sub-question, and registers matching MDS3Question definitions with the base class. The
 * constructor points the redeclared base fields at the base controls and then runs designer code,
 * which creates every button and label. Initialize then sets each button's Tag to an answer code,
 * hands the question list to the base, and stacks the panels vertically. For version 1.1 forms
 * with type 8, 9 or 10 it also removes part B. Every radio's CheckedChanged event goes to
 * ChangeAnswer and every clickable answer label's Click goes to lblText_Click, and both forward to
 * the base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions {
    /// <summary>
    /// Bathing item G0120 with two radio lists: A (self-performance) and B (support provided). B
    /// can be dropped for some form types.
    /// </summary>
    public class G0120 : MDS3QuestionBase {
        /// <summary>
        /// The base constructor runs first, so the base fields copied below already hold their
        /// controls.
        /// </summary>
        public G0120(MDS3PageBase pageOwner) : base(pageOwner) {
            // These fields hide the base members of the same name. They must be copied from base
            // before InitializeComponent, which adds children to this.pnlThis and would otherwise
            // hit null.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            // Required for Windows Form Designer support
            this.InitializeComponent();
        }

        /// <summary>
        /// Needs the radio buttons that InitializeComponent creates in the constructor, so it only
        /// works on a constructed control. Each call replaces mlstQuestions with a new list.
        /// </summary>
        public override void Initialize() {
            // Capacity 2 covers A and B. For version 1.1 with form type 8, 9 or 10, B is removed
            // again below.
            this.mlstQuestions = new List<MDS3Question>(2);

            MDS3Question question;

            #region G0120A
            // The ID "G0120A" matches the AccessibleName of every A radio button in the designer
            // code.
            question = new MDS3Question("G0120A", "Self-performance");
            question.AnswerHeading = "<B>A. Self-performance</B>";
            question.AnswerStyle = AnswerListStyle.Radio;
            question.AvailableAnswers.Add(new MDS3Answer("0", "<B>Independent</B> - no help provided"));
            question.AvailableAnswers.Add(new MDS3Answer("1", "<B>Supervision</B> - oversight help only"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "<B>Physical help limited to transfer only</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "<B>Physical help in part of bathing activity</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("4", "<B>Total dependence</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("8", "<B>Activity itself did not occur</B> or family and/or non-facility staff provided care 100% of the time for that activity over the entire 7-day period"));

            // A is added before B, so A comes first in the list.
            this.AddQuestion(question);

            // Each Tag must equal the code of its answer above. Keep them in step when codes
            // change.
            this.G0120A_0.Tag = "0";
            this.G0120A_1.Tag = "1";
            this.G0120A_2.Tag = "2";
            this.G0120A_3.Tag = "3";
            this.G0120A_4.Tag = "4";
            this.G0120A_8.Tag = "8";
            this.G0120A_dash.Tag = "-";
            #endregion

            #region G0120B
            // B's scale stops at 3, so it has no "4" button, unlike A.
            this.G0120B_0.Tag = "0";
            this.G0120B_1.Tag = "1";
            this.G0120B_2.Tag = "2";
            this.G0120B_3.Tag = "3";
            this.G0120B_8.Tag = "8";
            this.G0120B_dash.Tag = "-";

            // Its answer codes are 0 to 3 and 8, and they match the Tags set on the B buttons
            // above.
            question = new MDS3Question("G0120B", "Support provided");
            question.AnswerHeading = "<B>B. Support provided</B>";
            question.AnswerStyle = AnswerListStyle.Radio;
            question.AvailableAnswers.Add(new MDS3Answer("0", "<B>No</B> setup or physical help from staff"));
            question.AvailableAnswers.Add(new MDS3Answer("1", "<B>Setup</B> help only"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "<B>One</B> person physical assist"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "<B>Two+</B> persons physical assist"));
            question.AvailableAnswers.Add(new MDS3Answer("8", "ADL activity itself <B>did not occur</B> or family and/or non-facility staff provided care 100% of the time for that activity over the entire 7-day period"));

            this.AddQuestion(question);
            #endregion

            // The list is handed over before B may be removed below. That removal reaches the base
            // only if the base holds this same list object.
            base.Initialize(this.mlstQuestions, "G0120", "Bathing");

            // Layout chains down from A's bottom, so resizing pnlG0120A moves everything below it.
            // With designer sizes, A bottom 59+189=248, lineAB.Top 249, B.Top 250, and Height
            // 250+166+3=419.
            this.lineAB.Top = this.pnlG0120A.Bottom + 1;

            this.pnlG0120B.Top = this.lineAB.Top + 1;
            // The 3-pixel margin under B sets the full height. The version 1.1 branch below may
            // overwrite this value.
            this.Height = this.pnlG0120B.Top + this.pnlG0120B.Height + 3;

            #region M3.0_Special Logic for 1.11 MDS Form
            // Runs after base.Initialize and after the layout pass, so the smaller height set
            // inside replaces the full one.
            if (this.ParentSection.MDS3Form.IsVersion11)
            {
                // Only these three form type IDs lose part B, and only on version 1.1.
                if (ParentSection.MDS3Form.FormTypeID == 8 || ParentSection.MDS3Form.FormTypeID == 9 || ParentSection.MDS3Form.FormTypeID == 10)
                {
                    // B is removed from the question list and its panel hidden. Hiding the panel
                    // alone would leave B in the list.
                    mlstQuestions.Remove(FindQuestion("G0120B"));
                    // Once B is hidden, only A's buttons remain visible.
                    pnlG0120B.Visible = false;
                    // The control is cut to just below the A/B divider: 250+5=255 with designer
                    // sizes.
                    this.Height = this.lineAB.Bottom + 5;
                }             

            }
            #endregion
        }

        /// <summary>
        /// Wired to CheckedChanged on all thirteen radio buttons in both groups. In WinForms this
        /// event fires both for the button that becomes unchecked and for the one that becomes
        /// checked, so a single click in a group reaches the base twice.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e) {
            base.ChangeAnswer(sender, e);
        }

        #region Text Label Single-Click Event Handlers
        /// <summary>
        /// Wired only to the lblG0120A_* and lblG0120B_* answer labels. The header labels, the
        /// instruction label and the wrapped continuation labels get no Click handler.
        /// </summary>
        protected override void lblText_Click(object sender, System.EventArgs e) {
            base.lblText_Click(sender, e);
        }
        #endregion


        #region Dispose
        /// <summary>
        /// Disposes the components container when called from Dispose(), then lets the base release
        /// its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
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
        private void InitializeComponent() {
            this.pnlG0120A = new System.Windows.Forms.Panel();
            this.lblG0120A_dash = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_dash = new System.Windows.Forms.RadioButton();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblG0120A_8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_8 = new System.Windows.Forms.RadioButton();
            this.lblG0120A_4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_4 = new System.Windows.Forms.RadioButton();
            this.lblG0120A_3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_3 = new System.Windows.Forms.RadioButton();
            this.lblG0120A_2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_2 = new System.Windows.Forms.RadioButton();
            this.lblG0120A_1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_1 = new System.Windows.Forms.RadioButton();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblG0120A_0 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120A_0 = new System.Windows.Forms.RadioButton();
            this.pnlG0120B = new System.Windows.Forms.Panel();
            this.lblG0120B_dash = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_dash = new System.Windows.Forms.RadioButton();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblG0120B_8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_8 = new System.Windows.Forms.RadioButton();
            this.lblG0120B_3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_3 = new System.Windows.Forms.RadioButton();
            this.lblG0120B_2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_2 = new System.Windows.Forms.RadioButton();
            this.lblG0120B_1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_1 = new System.Windows.Forms.RadioButton();
            this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblG0120B_0 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0120B_0 = new System.Windows.Forms.RadioButton();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.lineAB = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlG0120A.SuspendLayout();
            this.pnlG0120B.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlG0120B);
            this.pnlThis.Controls.Add(this.pnlG0120A);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Size = new System.Drawing.Size(725, 419);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlG0120A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlG0120B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlG0120A
            // 
            this.pnlG0120A.Controls.Add(this.lblG0120A_dash);
            this.pnlG0120A.Controls.Add(this.G0120A_dash);
            this.pnlG0120A.Controls.Add(this.ctlHTMLLabel3);
            this.pnlG0120A.Controls.Add(this.lblG0120A_8);
            this.pnlG0120A.Controls.Add(this.G0120A_8);
            this.pnlG0120A.Controls.Add(this.lblG0120A_4);
            this.pnlG0120A.Controls.Add(this.G0120A_4);
            this.pnlG0120A.Controls.Add(this.lblG0120A_3);
            this.pnlG0120A.Controls.Add(this.G0120A_3);
            this.pnlG0120A.Controls.Add(this.lblG0120A_2);
            this.pnlG0120A.Controls.Add(this.G0120A_2);
            this.pnlG0120A.Controls.Add(this.lblG0120A_1);
            this.pnlG0120A.Controls.Add(this.G0120A_1);
            this.pnlG0120A.Controls.Add(this.ctlHTMLLabel2);
            this.pnlG0120A.Controls.Add(this.lblG0120A_0);
            this.pnlG0120A.Controls.Add(this.G0120A_0);
            this.pnlG0120A.Location = new System.Drawing.Point(0, 59);
            this.pnlG0120A.Name = "pnlG0120A";
            this.pnlG0120A.Size = new System.Drawing.Size(725, 189);
            this.pnlG0120A.TabIndex = 5;
            // 
            // lblG0120A_dash
            // 
            this.lblG0120A_dash.LineSpacing = 0F;
            this.lblG0120A_dash.Location = new System.Drawing.Point(41, 168);
            this.lblG0120A_dash.Name = "lblG0120A_dash";
            this.lblG0120A_dash.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_dash.TabIndex = 50;
            this.lblG0120A_dash.Text = "- <B>Not assessed / no information";
            this.lblG0120A_dash.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_dash
            // 
            this.G0120A_dash.AccessibleName = "G0120A";
            this.G0120A_dash.AutoSize = true;
            this.G0120A_dash.Location = new System.Drawing.Point(21, 168);
            this.G0120A_dash.Name = "G0120A_dash";
            this.G0120A_dash.Size = new System.Drawing.Size(14, 13);
            this.G0120A_dash.TabIndex = 49;
            this.G0120A_dash.TabStop = true;
            this.G0120A_dash.UseVisualStyleBackColor = true;
            this.G0120A_dash.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(53, 146);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(613, 14);
            this.ctlHTMLLabel3.TabIndex = 48;
            this.ctlHTMLLabel3.Text = "period.";
            // 
            // lblG0120A_8
            // 
            this.lblG0120A_8.LineSpacing = 0F;
            this.lblG0120A_8.Location = new System.Drawing.Point(41, 132);
            this.lblG0120A_8.Name = "lblG0120A_8";
            this.lblG0120A_8.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_8.TabIndex = 47;
            this.lblG0120A_8.Text = "8. <B>Activity itself did not occur</B> or family and/or non-facility staff provid" +
    "ed care 100% of the time for that activity over the entire 7-day";
            this.lblG0120A_8.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_8
            // 
            this.G0120A_8.AccessibleName = "G0120A";
            this.G0120A_8.AutoSize = true;
            this.G0120A_8.Location = new System.Drawing.Point(21, 132);
            this.G0120A_8.Name = "G0120A_8";
            this.G0120A_8.Size = new System.Drawing.Size(14, 13);
            this.G0120A_8.TabIndex = 46;
            this.G0120A_8.TabStop = true;
            this.G0120A_8.UseVisualStyleBackColor = true;
            this.G0120A_8.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120A_4
            // 
            this.lblG0120A_4.LineSpacing = 0F;
            this.lblG0120A_4.Location = new System.Drawing.Point(41, 110);
            this.lblG0120A_4.Name = "lblG0120A_4";
            this.lblG0120A_4.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_4.TabIndex = 45;
            this.lblG0120A_4.Text = "4. <B>Total dependence</B>";
            this.lblG0120A_4.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_4
            // 
            this.G0120A_4.AccessibleName = "G0120A";
            this.G0120A_4.AutoSize = true;
            this.G0120A_4.Location = new System.Drawing.Point(21, 110);
            this.G0120A_4.Name = "G0120A_4";
            this.G0120A_4.Size = new System.Drawing.Size(14, 13);
            this.G0120A_4.TabIndex = 44;
            this.G0120A_4.TabStop = true;
            this.G0120A_4.UseVisualStyleBackColor = true;
            this.G0120A_4.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120A_3
            // 
            this.lblG0120A_3.LineSpacing = 0F;
            this.lblG0120A_3.Location = new System.Drawing.Point(41, 89);
            this.lblG0120A_3.Name = "lblG0120A_3";
            this.lblG0120A_3.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_3.TabIndex = 43;
            this.lblG0120A_3.Text = "3. <B>Physical help in part of bathing activity</B>";
            this.lblG0120A_3.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_3
            // 
            this.G0120A_3.AccessibleName = "G0120A";
            this.G0120A_3.AutoSize = true;
            this.G0120A_3.Location = new System.Drawing.Point(21, 88);
            this.G0120A_3.Name = "G0120A_3";
            this.G0120A_3.Size = new System.Drawing.Size(14, 13);
            this.G0120A_3.TabIndex = 42;
            this.G0120A_3.TabStop = true;
            this.G0120A_3.UseVisualStyleBackColor = true;
            this.G0120A_3.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120A_2
            // 
            this.lblG0120A_2.LineSpacing = 0F;
            this.lblG0120A_2.Location = new System.Drawing.Point(41, 66);
            this.lblG0120A_2.Name = "lblG0120A_2";
            this.lblG0120A_2.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_2.TabIndex = 41;
            this.lblG0120A_2.Text = "2. <B>Physical help limited to transfer only</B>";
            this.lblG0120A_2.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_2
            // 
            this.G0120A_2.AccessibleName = "G0120A";
            this.G0120A_2.AutoSize = true;
            this.G0120A_2.Location = new System.Drawing.Point(21, 66);
            this.G0120A_2.Name = "G0120A_2";
            this.G0120A_2.Size = new System.Drawing.Size(14, 13);
            this.G0120A_2.TabIndex = 40;
            this.G0120A_2.TabStop = true;
            this.G0120A_2.UseVisualStyleBackColor = true;
            this.G0120A_2.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120A_1
            // 
            this.lblG0120A_1.LineSpacing = 0F;
            this.lblG0120A_1.Location = new System.Drawing.Point(41, 44);
            this.lblG0120A_1.Name = "lblG0120A_1";
            this.lblG0120A_1.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_1.TabIndex = 39;
            this.lblG0120A_1.Text = "1. <B>Supervision</B> - oversight help only";
            this.lblG0120A_1.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_1
            // 
            this.G0120A_1.AccessibleName = "G0120A";
            this.G0120A_1.AutoSize = true;
            this.G0120A_1.Location = new System.Drawing.Point(21, 44);
            this.G0120A_1.Name = "G0120A_1";
            this.G0120A_1.Size = new System.Drawing.Size(14, 13);
            this.G0120A_1.TabIndex = 38;
            this.G0120A_1.TabStop = true;
            this.G0120A_1.UseVisualStyleBackColor = true;
            this.G0120A_1.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(3, 2);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(670, 14);
            this.ctlHTMLLabel2.TabIndex = 37;
            this.ctlHTMLLabel2.Text = "<B> A. Self-performance";
            // 
            // lblG0120A_0
            // 
            this.lblG0120A_0.LineSpacing = 0F;
            this.lblG0120A_0.Location = new System.Drawing.Point(41, 22);
            this.lblG0120A_0.Name = "lblG0120A_0";
            this.lblG0120A_0.Size = new System.Drawing.Size(670, 14);
            this.lblG0120A_0.TabIndex = 36;
            this.lblG0120A_0.Text = "0. <B>Independent</B> - no help provided";
            this.lblG0120A_0.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120A_0
            // 
            this.G0120A_0.AccessibleName = "G0120A";
            this.G0120A_0.AutoSize = true;
            this.G0120A_0.Location = new System.Drawing.Point(21, 22);
            this.G0120A_0.Name = "G0120A_0";
            this.G0120A_0.Size = new System.Drawing.Size(14, 13);
            this.G0120A_0.TabIndex = 35;
            this.G0120A_0.TabStop = true;
            this.G0120A_0.UseVisualStyleBackColor = true;
            this.G0120A_0.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pnlG0120B
            // 
            this.pnlG0120B.Controls.Add(this.lblG0120B_dash);
            this.pnlG0120B.Controls.Add(this.G0120B_dash);
            this.pnlG0120B.Controls.Add(this.ctlHTMLLabel5);
            this.pnlG0120B.Controls.Add(this.lblG0120B_8);
            this.pnlG0120B.Controls.Add(this.G0120B_8);
            this.pnlG0120B.Controls.Add(this.lblG0120B_3);
            this.pnlG0120B.Controls.Add(this.G0120B_3);
            this.pnlG0120B.Controls.Add(this.lblG0120B_2);
            this.pnlG0120B.Controls.Add(this.G0120B_2);
            this.pnlG0120B.Controls.Add(this.lblG0120B_1);
            this.pnlG0120B.Controls.Add(this.G0120B_1);
            this.pnlG0120B.Controls.Add(this.ctlHTMLLabel11);
            this.pnlG0120B.Controls.Add(this.lblG0120B_0);
            this.pnlG0120B.Controls.Add(this.G0120B_0);
            this.pnlG0120B.Location = new System.Drawing.Point(0, 251);
            this.pnlG0120B.Name = "pnlG0120B";
            this.pnlG0120B.Size = new System.Drawing.Size(725, 166);
            this.pnlG0120B.TabIndex = 6;
            // 
            // lblG0120B_dash
            // 
            this.lblG0120B_dash.LineSpacing = 0F;
            this.lblG0120B_dash.Location = new System.Drawing.Point(41, 146);
            this.lblG0120B_dash.Name = "lblG0120B_dash";
            this.lblG0120B_dash.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_dash.TabIndex = 66;
            this.lblG0120B_dash.Text = "- <B>Not assessed / no information";
            this.lblG0120B_dash.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_dash
            // 
            this.G0120B_dash.AccessibleName = "G0120B";
            this.G0120B_dash.AutoSize = true;
            this.G0120B_dash.Location = new System.Drawing.Point(21, 146);
            this.G0120B_dash.Name = "G0120B_dash";
            this.G0120B_dash.Size = new System.Drawing.Size(14, 13);
            this.G0120B_dash.TabIndex = 65;
            this.G0120B_dash.TabStop = true;
            this.G0120B_dash.UseVisualStyleBackColor = true;
            this.G0120B_dash.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(53, 124);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(613, 14);
            this.ctlHTMLLabel5.TabIndex = 64;
            this.ctlHTMLLabel5.Text = "7-day period.";
            // 
            // lblG0120B_8
            // 
            this.lblG0120B_8.LineSpacing = 0F;
            this.lblG0120B_8.Location = new System.Drawing.Point(41, 110);
            this.lblG0120B_8.Name = "lblG0120B_8";
            this.lblG0120B_8.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_8.TabIndex = 63;
            this.lblG0120B_8.Text = "8. ADL activity itself <B>did not occur</B> or family and/or non-facility staff pr" +
    "ovided care 100% of the time for that activity over the entire";
            this.lblG0120B_8.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_8
            // 
            this.G0120B_8.AccessibleName = "G0120B";
            this.G0120B_8.AutoSize = true;
            this.G0120B_8.Location = new System.Drawing.Point(21, 110);
            this.G0120B_8.Name = "G0120B_8";
            this.G0120B_8.Size = new System.Drawing.Size(14, 13);
            this.G0120B_8.TabIndex = 62;
            this.G0120B_8.TabStop = true;
            this.G0120B_8.UseVisualStyleBackColor = true;
            this.G0120B_8.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120B_3
            // 
            this.lblG0120B_3.LineSpacing = 0F;
            this.lblG0120B_3.Location = new System.Drawing.Point(41, 89);
            this.lblG0120B_3.Name = "lblG0120B_3";
            this.lblG0120B_3.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_3.TabIndex = 59;
            this.lblG0120B_3.Text = "3. <B>Two+</B> persons physical assist";
            this.lblG0120B_3.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_3
            // 
            this.G0120B_3.AccessibleName = "G0120B";
            this.G0120B_3.AutoSize = true;
            this.G0120B_3.Location = new System.Drawing.Point(21, 88);
            this.G0120B_3.Name = "G0120B_3";
            this.G0120B_3.Size = new System.Drawing.Size(14, 13);
            this.G0120B_3.TabIndex = 58;
            this.G0120B_3.TabStop = true;
            this.G0120B_3.UseVisualStyleBackColor = true;
            this.G0120B_3.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120B_2
            // 
            this.lblG0120B_2.LineSpacing = 0F;
            this.lblG0120B_2.Location = new System.Drawing.Point(41, 66);
            this.lblG0120B_2.Name = "lblG0120B_2";
            this.lblG0120B_2.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_2.TabIndex = 57;
            this.lblG0120B_2.Text = "2. <B>One</B> person physical assist";
            this.lblG0120B_2.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_2
            // 
            this.G0120B_2.AccessibleName = "G0120B";
            this.G0120B_2.AutoSize = true;
            this.G0120B_2.Location = new System.Drawing.Point(21, 66);
            this.G0120B_2.Name = "G0120B_2";
            this.G0120B_2.Size = new System.Drawing.Size(14, 13);
            this.G0120B_2.TabIndex = 56;
            this.G0120B_2.TabStop = true;
            this.G0120B_2.UseVisualStyleBackColor = true;
            this.G0120B_2.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblG0120B_1
            // 
            this.lblG0120B_1.LineSpacing = 0F;
            this.lblG0120B_1.Location = new System.Drawing.Point(41, 44);
            this.lblG0120B_1.Name = "lblG0120B_1";
            this.lblG0120B_1.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_1.TabIndex = 55;
            this.lblG0120B_1.Text = "1. <B>Setup</B> help only";
            this.lblG0120B_1.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_1
            // 
            this.G0120B_1.AccessibleName = "G0120B";
            this.G0120B_1.AutoSize = true;
            this.G0120B_1.Location = new System.Drawing.Point(21, 44);
            this.G0120B_1.Name = "G0120B_1";
            this.G0120B_1.Size = new System.Drawing.Size(14, 13);
            this.G0120B_1.TabIndex = 54;
            this.G0120B_1.TabStop = true;
            this.G0120B_1.UseVisualStyleBackColor = true;
            this.G0120B_1.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new System.Drawing.Point(3, 2);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new System.Drawing.Size(670, 14);
            this.ctlHTMLLabel11.TabIndex = 53;
            this.ctlHTMLLabel11.Text = "<B> B. Support Provided";
            // 
            // lblG0120B_0
            // 
            this.lblG0120B_0.LineSpacing = 0F;
            this.lblG0120B_0.Location = new System.Drawing.Point(41, 22);
            this.lblG0120B_0.Name = "lblG0120B_0";
            this.lblG0120B_0.Size = new System.Drawing.Size(670, 14);
            this.lblG0120B_0.TabIndex = 52;
            this.lblG0120B_0.Text = "0. <B>No</B> setup or physical help from staff";
            this.lblG0120B_0.Click += new System.EventHandler(this.lblText_Click);
            // 
            // G0120B_0
            // 
            this.G0120B_0.AccessibleName = "G0120B";
            this.G0120B_0.AutoSize = true;
            this.G0120B_0.Location = new System.Drawing.Point(21, 22);
            this.G0120B_0.Name = "G0120B_0";
            this.G0120B_0.Size = new System.Drawing.Size(14, 13);
            this.G0120B_0.TabIndex = 51;
            this.G0120B_0.TabStop = true;
            this.G0120B_0.UseVisualStyleBackColor = true;
            this.G0120B_0.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 27);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(719, 29);
            this.ctlHTMLLabel1.TabIndex = 7;
            this.ctlHTMLLabel1.Text = "How resident takes full-body bath/shower, sponge bath, and transfers in/out of tu" +
    "b/shower <B>(excludes</B> washing of back and hair). Code for <B>most dependent</" +
    "B> in self-performance and support";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(0, 58);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(725, 1);
            this.ctlLine1.TabIndex = 8;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // lineAB
            // 
            this.lineAB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAB.LineColor = System.Drawing.Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new System.Drawing.Point(0, 249);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new System.Drawing.Size(725, 1);
            this.lineAB.TabIndex = 9;
            this.lineAB.TabStop = false;
            this.lineAB.Text = "ctlLine2";
            // 
            // G0120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "G0120";
            this.Size = new System.Drawing.Size(725, 419);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlG0120A.ResumeLayout(false);
            this.pnlG0120A.PerformLayout();
            this.pnlG0120B.ResumeLayout(false);
            this.pnlG0120B.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code


        #region Designer variables
        /// <summary>
        /// These redeclare base members. The constructor points them at the base instances so
        /// designer code and base code share one set of controls.
        /// </summary>
        protected Label lblQuestionID;
        /// <summary>
        /// All four of these fields, together with pnlThis, are set from the base in the
        /// constructor before designer code uses them.
        /// </summary>
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        #endregion Designer variables
        #region Regular variables
        /// <summary>
        /// Owned here and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the item's instruction text at y=27, above the divider ctlLine1.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        /// <summary>
        /// The designer places this panel at y=251, but Initialize moves it to lineAB.Top + 1.
        /// </summary>
        private System.Windows.Forms.Panel pnlG0120B;
        private System.Windows.Forms.Panel pnlG0120A;
        /// <summary>
        /// The divider between A and B. Initialize repositions it and uses its Bottom to set the
        /// height when B is hidden.
        /// </summary>
        private Velreto.Client.Common.ctlLine lineAB;
        /// <summary>
        /// The divider at y=58, directly above pnlG0120A at y=59.
        /// </summary>
        private Velreto.Client.Common.ctlLine ctlLine1;
        /// <summary>
        /// Each radio is named after its question ID plus an answer code or "dash". Its
        /// AccessibleName carries the question ID, and Initialize sets its Tag.
        /// </summary>
        private System.Windows.Forms.RadioButton G0120A_0;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_0;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_1;
        private System.Windows.Forms.RadioButton G0120A_1;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_2;
        private System.Windows.Forms.RadioButton G0120A_2;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_dash;
        private System.Windows.Forms.RadioButton G0120B_dash;
        /// <summary>
        /// The continuation line of lblG0120B_8's text. It has no Click handler, so clicking it
        /// selects nothing.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel5;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_8;
        private System.Windows.Forms.RadioButton G0120B_8;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_3;
        private System.Windows.Forms.RadioButton G0120B_3;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_2;
        private System.Windows.Forms.RadioButton G0120B_2;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_1;
        private System.Windows.Forms.RadioButton G0120B_1;
        /// <summary>
        /// The "B. Support Provided" header inside pnlG0120B. It disappears when the panel is
        /// hidden.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel11;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120B_0;
        private System.Windows.Forms.RadioButton G0120B_0;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_dash;
        private System.Windows.Forms.RadioButton G0120A_dash;
        /// <summary>
        /// The continuation line of lblG0120A_8's text. Like ctlHTMLLabel5, it is not wired to
        /// lblText_Click.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_8;
        private System.Windows.Forms.RadioButton G0120A_8;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_4;
        /// <summary>
        /// Group A's "4" button. Group B has no matching button, because its scale ends at 3.
        /// </summary>
        private System.Windows.Forms.RadioButton G0120A_4;
        private Velreto.Client.Common.ctlHTMLLabel lblG0120A_3;
        private System.Windows.Forms.RadioButton G0120A_3;
        #endregion Regular variables
    }
}
