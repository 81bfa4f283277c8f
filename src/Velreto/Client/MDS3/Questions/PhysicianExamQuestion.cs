/*
 * Builds the screen control for question O0600, a single drop-down of day counts. The constructor
 * ties this class's control fields to the base controls, lays out a combo and an HTML label, and
 * then renames the combo to the question code. Initialize is called separately. It fills the
 * answer list and the combo in the same order and hands the question to the base. Each pick in the
 * combo reaches ChangeAnswer, which defers to the base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Single drop-down question O0600: the number of days a physician examined the resident,
    /// counted over the 14-day window shown in the label.
    /// </summary>
    public class PhysicianExamQuestion : Velreto.Client.MDS3.MDS3QuestionBase
    {
        /// <summary>
        /// These five fields share names with base members. The constructor sets them from the
        /// base, so code here works on the controls the base created.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Answer combo. After layout its Name matches its AccessibleName, both being the question
        /// code.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox O0600A;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;

        public PhysicianExamQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // InitializeComponent works through these fields, which hide the base members of the
            // same name. The base controls must be copied in first, or layout hits null.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
            // This must follow InitializeComponent, which sets the name to O0600A. Afterwards the
            // combo's Name equals the question code.
            this.O0600A.Name = "O0600";
        }

        public override void Initialize()
        {
            // Assigning a new list discards any list from an earlier call. Capacity 1 fits the
            // single question.
            mlstQuestions = new List<MDS3Question>(1);
            MDS3Question question = new MDS3Question("O0600", "Physician Examinations");
            question.AnswerStyle = AnswerListStyle.Dropdown;
            AddQuestion(question);

            // Order matters here: combo items follow this list, so index 0 is blank, indexes 1 to
            // 15 are days 0 to 14, and index 16 is "-", giving 17 items.
            question.AvailableAnswers.Add(new MDS3Answer("", ""));
            question.AvailableAnswers.Add(new MDS3Answer("0", "0"));
            question.AvailableAnswers.Add(new MDS3Answer("1", "1"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "2"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "3"));
            question.AvailableAnswers.Add(new MDS3Answer("4", "4"));
            question.AvailableAnswers.Add(new MDS3Answer("5", "5"));
            question.AvailableAnswers.Add(new MDS3Answer("6", "6"));
            question.AvailableAnswers.Add(new MDS3Answer("7", "7"));
            question.AvailableAnswers.Add(new MDS3Answer("8", "8"));
            question.AvailableAnswers.Add(new MDS3Answer("9", "9"));
            question.AvailableAnswers.Add(new MDS3Answer("10", "10"));
            question.AvailableAnswers.Add(new MDS3Answer("11", "11"));
            question.AvailableAnswers.Add(new MDS3Answer("12", "12"));
            question.AvailableAnswers.Add(new MDS3Answer("13", "13"));
            question.AvailableAnswers.Add(new MDS3Answer("14", "14"));
            question.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            // The items are taken from AvailableAnswers so the combo and the answer list cannot
            // drift apart.
            foreach (MDS3Answer ans in question.AvailableAnswers)
            {
                this.O0600A.Items.Add(ans.AnswerCode);
            }

            // This uses the base overload that takes the question and false. TherapyDaysQuestion
            // uses a different overload that takes the list, the code and the title.
            base.Initialize(question, false);
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // Nothing runs before or after the base call, so a pick is handled exactly as the base
            // defines.
            base.ChangeAnswer(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null. base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the combo and label to pnlThis while layout is suspended. Each SetChildIndex(x, 0)
        /// moves x to the front, so from the front the order ends as ctlHTMLLabel1, O0600A,
        /// pnlTitleColor, ctlTitleLine. The combo is a DropDownList, so only listed items can be
        /// picked. Its SelectedIndexChanged is wired to ChangeAnswer here, before Initialize adds
        /// any items.
        /// </summary>
        private void InitializeComponent()
        {
            this.O0600A = new Velreto.Client.Common.CustomComboBox();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.O0600A);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0600A, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // O0600A
            // 
            this.O0600A.AccessibleName = "O0600";
            this.O0600A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0600A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0600A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0600A.FormattingEnabled = true;
            this.O0600A.Location = new System.Drawing.Point(25, 32);
            this.O0600A.Name = "O0600A";
            this.O0600A.Size = new System.Drawing.Size(47, 23);
            this.O0600A.TabIndex = 0;
            this.O0600A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(75, 37);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(649, 14);
            this.ctlHTMLLabel1.TabIndex = 98;
            this.ctlHTMLLabel1.Text = "Over the last 14 days, <B>on how many days did the physician (or authorized assistant or practitioner) examine the resident?";
            // 
            // PhysicianExamQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0600";
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
