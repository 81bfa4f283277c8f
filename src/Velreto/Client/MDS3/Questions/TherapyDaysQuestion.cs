/*
 * Builds the screen control for question O0420, a drop-down of therapy day counts from 0 to 7 plus
 * a blank and "-". Unlike its sibling question controls, it nests the combo and its HTML label in
 * an inner panel, pnlO0420, which sits on pnlThis. The constructor binds the hiding fields to the
 * base controls, lays out the controls and renames the combo. Initialize then fills the answers
 * and hands the list to the base through a different overload.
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
    /// Drop-down question O0420: the number of calendar days with at least 15 minutes of therapy in
    /// the past 7 days. Its combo sits inside pnlO0420, not directly on pnlThis.
    /// </summary>
    public class TherapyDaysQuestion : Velreto.Client.MDS3.MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inner panel holding the combo and label. It is anchored top, left and right, so it
        /// widens with pnlThis.
        /// </summary>
        private System.Windows.Forms.Panel pnlO0420;
        private Velreto.Client.Common.CustomComboBox O0420A;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel23;

        public TherapyDaysQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These are copied before InitializeComponent, which lays out these hiding fields and
            // would otherwise find them null.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
            // This runs after InitializeComponent so the combo's Name becomes the question code
            // O0420 rather than O0420A.
            this.O0420A.Name = "O0420";
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // This only forwards to the base, so selection handling is wholly the base's.
            base.ChangeAnswer(sender, e);
        }

        public override void Initialize()
        {
            // A new list replaces any earlier one and holds this single question.
            mlstQuestions = new List<MDS3Question>(1);
            MDS3Question question = new MDS3Question("O0420", "Distinct Calendar Days of Therapy");
            question.AnswerStyle = AnswerListStyle.Dropdown;
            AddQuestion(question);

            // The range stops at 7 to match the 7-day window. The combo index is day + 1, so blank
            // is at index 0 and "-" at index 9.
            question.AvailableAnswers.Add(new MDS3Answer("", ""));
            question.AvailableAnswers.Add(new MDS3Answer("0", "0"));
            question.AvailableAnswers.Add(new MDS3Answer("1", "1"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "2"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "3"));
            question.AvailableAnswers.Add(new MDS3Answer("4", "4"));
            question.AvailableAnswers.Add(new MDS3Answer("5", "5"));
            question.AvailableAnswers.Add(new MDS3Answer("6", "6"));
            question.AvailableAnswers.Add(new MDS3Answer("7", "7"));
            question.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            // This loop reads the answers back through FindQuestion("O0420") rather than the local
            // variable. Filling the combo therefore depends on that look-up returning the question
            // added above.
            foreach (MDS3Answer ans in FindQuestion("O0420").AvailableAnswers)
            {
                this.O0420A.Items.Add(ans.AnswerCode);
            }

            // This base overload takes the whole list, the code and the title, not the question
            // and a flag.
            base.Initialize(mlstQuestions, "O0420", "Distinct Calendar Days of Therapy");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposal of components happens only when disposing is true and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts pnlO0420 on pnlThis and the combo and label inside it, so their locations are
        /// relative to the panel. After the three SetChildIndex(x, 0) calls, the order from the
        /// front is pnlTitleColor, ctlTitleLine, pnlO0420. pnlThis and the control itself are both
        /// sized 725 by 69.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlO0420 = new System.Windows.Forms.Panel();
            this.O0420A = new Velreto.Client.Common.CustomComboBox();
            this.ctlHTMLLabel23 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlO0420.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlO0420);
            this.pnlThis.Size = new System.Drawing.Size(725, 69);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0420, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlO0420
            // 
            this.pnlO0420.AccessibleName = "";
            this.pnlO0420.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlO0420.Controls.Add(this.ctlHTMLLabel23);
            this.pnlO0420.Controls.Add(this.O0420A);
            this.pnlO0420.Location = new System.Drawing.Point(3, 24);
            this.pnlO0420.Name = "pnlO0420";
            this.pnlO0420.Size = new System.Drawing.Size(719, 39);
            this.pnlO0420.TabIndex = 7;
            // 
            // O0420A
            // 
            this.O0420A.AccessibleName = "O0420";
            this.O0420A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.O0420A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.O0420A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0420A.FormattingEnabled = true;
            this.O0420A.Location = new System.Drawing.Point(16, 6);
            this.O0420A.Name = "O0420A";
            this.O0420A.Size = new System.Drawing.Size(42, 23);
            this.O0420A.TabIndex = 12;
            this.O0420A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel23
            // 
            this.ctlHTMLLabel23.LineSpacing = 0F;
            this.ctlHTMLLabel23.Location = new System.Drawing.Point(77, 6);
            this.ctlHTMLLabel23.Name = "ctlHTMLLabel23";
            this.ctlHTMLLabel23.Size = new System.Drawing.Size(635, 28);
            this.ctlHTMLLabel23.TabIndex = 175;
            this.ctlHTMLLabel23.Text = "<B>Record the number of calendar days that the resident received Speech-Language Pathology and Audiology Services, Occupational Therapy, or Physical Therapy for at least 15 minutes in the past 7 days.";
            // 
            // TherapyDaysQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0420";
            this.Size = new System.Drawing.Size(725, 69);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlO0420.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
