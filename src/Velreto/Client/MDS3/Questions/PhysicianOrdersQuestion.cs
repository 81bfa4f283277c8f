/*
 * Builds the screen control for question O0700, a drop-down of day counts from 0 to 14 with a
 * blank and a "-" entry. The constructor points the hiding fields at the base controls and runs
 * the designer layout, which places a combo and an HTML label on pnlThis. It then renames the
 * combo to the question code. Initialize builds the one question, copies its answers into the
 * combo in list order, and passes the question to the base. Combo selections arrive at
 * ChangeAnswer.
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
    /// Single drop-down question O0700: the number of days on which a physician changed the
    /// resident's orders, over the 14-day window in the label.
    /// </summary>
    public class PhysicianOrdersQuestion : Velreto.Client.MDS3.MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base members of the same name and hold the same controls once the
        /// constructor has run.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        /// <summary>
        /// The answer combo. Its items come from AvailableAnswers in Initialize, and its selection
        /// event is wired in InitializeComponent.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox O0700A;

        public PhysicianOrdersQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These fields hide the base members of the same name. They must point at the base
            // controls before InitializeComponent uses them.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
            // This replaces the designer name O0700A with the question code. Moving it above
            // InitializeComponent would let the designer name overwrite it.
            this.O0700A.Name = "O0700";
        }

        public override void Initialize()
        {
            // Replaces any earlier question list. The capacity of 1 matches the single question
            // built here.
            mlstQuestions = new List<MDS3Question>(1);
            MDS3Question question = new MDS3Question("O0700", "Physician Orders");
            question.AnswerStyle = AnswerListStyle.Dropdown;
            AddQuestion(question);

            // The list runs blank first, then 0 to 14, then "-". The combo index of day n is n +
            // 1, so day 14 sits at index 15.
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
            // The combo items are read from AvailableAnswers instead of being typed again, so
            // adding or removing an answer above moves the combo with it. For example, removing
            // "-" would leave 16 items.
            foreach (MDS3Answer ans in question.AvailableAnswers)
            {
                this.O0700A.Items.Add(ans.AnswerCode);
            }

            // The false argument goes to the same base overload that PhysicianExamQuestion uses.
            base.Initialize(question, false);
        }

        /// <summary>
        /// This is hooked to O0700A.SelectedIndexChanged, and every pick is handed to the base
        /// unchanged.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // A null components is skipped. Base disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the label and combo and adds both to pnlThis. The four SetChildIndex(x, 0) calls
        /// each bring x to the front, so ctlHTMLLabel1 ends frontmost, then O0700A, pnlTitleColor
        /// and ctlTitleLine. The label here is 27 pixels tall, against 14 in the O0600 control. The
        /// combo is a fixed DropDownList at (25, 32) whose SelectedIndexChanged calls ChangeAnswer.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.O0700A = new Velreto.Client.Common.CustomComboBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.O0700A);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.O0700A, 0);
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
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(75, 30);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(649, 27);
            this.ctlHTMLLabel1.TabIndex = 100;
            this.ctlHTMLLabel1.Text = "Over the last 14 days, <B>on how many days did the physician (or authorized assistant or practitioner) change the resident's orders?";
            // 
            // O0700A
            // 
            this.O0700A.AccessibleName = "O0700";
            this.O0700A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0700A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0700A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0700A.FormattingEnabled = true;
            this.O0700A.Location = new System.Drawing.Point(25, 32);
            this.O0700A.Name = "O0700A";
            this.O0700A.Size = new System.Drawing.Size(47, 23);
            this.O0700A.TabIndex = 0;
            this.O0700A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // PhysicianOrdersQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0700";
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
