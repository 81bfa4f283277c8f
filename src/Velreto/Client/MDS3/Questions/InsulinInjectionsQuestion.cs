/*
 * Shows two day-count dropdowns on one control, and both offer the same answer codes. Both report
 * their changes through the base ChangeAnswer. Initialize builds the two question entries, fills
 * both combos, and then passes the list to the base class under the group ID N0350. EnableQuestion
 * ties whether the control is available to the N0300 answer on the same page, and the N0300
 * control requests an enable each time its own answer changes.
 */
using System;
using System.Collections.Generic;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Two day-count dropdowns: N0350A for insulin injection days and N0350B for days with changed
    /// insulin orders.
    /// </summary>
    public class InsulinInjectionsQuestion : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base members of the same names. The constructor copies the base
        /// instances into them so the designer code here works on the same controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private CustomComboBox N0350A;
        private ctlHTMLLabel ctlHTMLLabel1;
        private ctlLine ctlLine1;
        private System.Windows.Forms.Label label2;
        private CustomComboBox N0350B;
        private ctlHTMLLabel ctlHTMLLabel2;

        public InsulinInjectionsQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // Set before InitializeComponent, which uses these panels and lines.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
        }

        public override void Initialize()
        {
            mlstQuestions = new List<MDS3Question>(2);

            //Add answser for question N0350
            AddQuestion(new MDS3Question("N0350A", "Insulin injections"));
            AddQuestion(new MDS3Question("N0350B", "Orders for insulin"));

            // Both questions get the same answer codes: blank, 0 to 7, and "-".
            foreach (MDS3Question q in mlstQuestions)
            {
                q.AnswerStyle = AnswerListStyle.Dropdown;

                //Available answers with MDS 3.0 location identifiers
                q.AvailableAnswers.Add(new MDS3Answer("", ""));
                q.AvailableAnswers.Add(new MDS3Answer("0", "0"));
                q.AvailableAnswers.Add(new MDS3Answer("1", "1"));
                q.AvailableAnswers.Add(new MDS3Answer("2", "2"));
                q.AvailableAnswers.Add(new MDS3Answer("3", "3"));
                q.AvailableAnswers.Add(new MDS3Answer("4", "4"));
                q.AvailableAnswers.Add(new MDS3Answer("5", "5"));
                q.AvailableAnswers.Add(new MDS3Answer("6", "6"));
                q.AvailableAnswers.Add(new MDS3Answer("7", "7"));
                q.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            }

            // Both combos are filled from the first question's list, so the two answer lists must
            // stay identical.
            foreach (MDS3Answer answer in mlstQuestions[0].AvailableAnswers)
            {
                N0350A.Items.Add(answer.AnswerCode);
                N0350B.Items.Add(answer.AnswerCode);
            }

            base.Initialize(mlstQuestions, "N0350", "Insulin");
        }

        /// <summary>
        /// SelectedIndexChanged on both combos ends up here and goes straight to the base handler.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        /// <summary>
        /// An enable request stays disabled while N0300 is "0" and this question has no value. An
        /// entered value keeps the question enabled. A disable request passes through unchanged.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            // For example, if N0300 is "0" and this question has no value, an enable request
            // becomes false. If N0300 is "3" or blank, or a value is already entered, the request
            // stays true.
            if (pEnable && !HasValue)
                pEnable = ParentPage.GetAnswer("N0300") != "0";

            base.EnableQuestion(pEnable);
        }

        /// <summary>
        /// The designer code here never assigns components, so only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves a control to the front in turn, so ctlLine1, set last,
        /// ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsulinInjectionsQuestion));
            this.N0350A = new CustomComboBox();
            this.ctlHTMLLabel1 = new ctlHTMLLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.N0350B = new CustomComboBox();
            this.ctlHTMLLabel2 = new ctlHTMLLabel();
            this.ctlLine1 = new ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.N0350B);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.N0350A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Size = new System.Drawing.Size(725, 111);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.N0350A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.N0350B, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // N0350A
            // 
            this.N0350A.AccessibleName = "N0350A";
            this.N0350A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0350A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0350A.FormattingEnabled = true;
            this.N0350A.Location = new System.Drawing.Point(25, 34);
            this.N0350A.Name = "N0350A";
            this.N0350A.Size = new System.Drawing.Size(36, 21);
            this.N0350A.TabIndex = 7;
            this.N0350A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(86, 31);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(625, 29);
            this.ctlHTMLLabel1.TabIndex = 8;
            this.ctlHTMLLabel1.Text = "<B>Insulin injections - Record the number of days that insulin injections</B> were received during the last 7 days or since admission/entry or reentry if less than 7 days";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(67, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "A.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(67, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "B.";
            // 
            // N0350B
            // 
            this.N0350B.AccessibleName = "N0350B";
            this.N0350B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0350B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0350B.FormattingEnabled = true;
            this.N0350B.Location = new System.Drawing.Point(25, 76);
            this.N0350B.Name = "N0350B";
            this.N0350B.Size = new System.Drawing.Size(36, 21);
            this.N0350B.TabIndex = 10;
            this.N0350B.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(86, 73);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(625, 29);
            this.ctlHTMLLabel2.TabIndex = 11;
            this.ctlHTMLLabel2.Text = resources.GetString("ctlHTMLLabel2.Text");
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(25, 66);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(700, 1);
            this.ctlLine1.TabIndex = 13;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // InsulinInjectionsQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "N0350";
            this.Size = new System.Drawing.Size(725, 111);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
