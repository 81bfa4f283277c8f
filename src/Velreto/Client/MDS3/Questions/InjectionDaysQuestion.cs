/*
 * Shows the single N0300 injection-days item as a drop-down and keeps the selected code in the
 * question model. Initialize builds the model and fills the combo box from it. InitializeComponent
 * lays out the controls and wires the combo's SelectedIndexChanged to ChangeAnswer, which records
 * the choice and enables the N0350A question on the same page. SetAnswer pushes a stored value
 * into both the model and the combo.
 */
using System;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class InjectionDaysQuestion : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base members of the same names; the constructor points them at the
        /// base instances before InitializeComponent runs, whose layout code adds children to these
        /// panels and resumes their layout.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private CustomComboBox N0300A;
        private ctlHTMLLabel ctlHTMLLabel1;
        private System.Windows.Forms.PictureBox imgC0100_0;

        public InjectionDaysQuestion(MDS3PageBase pageOwner) : base(pageOwner)
        {
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
        }

        public override void Initialize()
        {
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(1);

            //Add answser for question N0300
            MDS3Question question = new MDS3Question("N0300", "Injections");
            question.AnswerStyle = AnswerListStyle.Dropdown;
            AddQuestion(question);

            //Available answers with MDS 3.0 location identifiers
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

            // Codes fill the combo in list order, so the blank entry comes first, then 0 through
            // 7, then the dash; the combo items are the raw codes, which ChangeAnswer later stores
            // unchanged as the answer.
            foreach (MDS3Answer answer in question.AvailableAnswers)
            {
                N0300A.Items.Add(answer.AnswerCode);
            }

            base.Initialize(mlstQuestions, "N0300", "Injections");

            // Only the skip target in the instruction differs by form version: N0410 for version
            // 11 and N0400 otherwise; either branch overwrites the text loaded from resources in
            // InitializeComponent.
            if (ParentSection.MDS3Form.IsVersion11)
            {
                ctlHTMLLabel1.Text = "<B>Record the number of days that injections of any type</B> were received during the last  7 days or since admission/entry or reentry if less than 7 days. If 0         Skip to N0410, Medications Received";
            }
            else
            {
                ctlHTMLLabel1.Text = "<B>Record the number of days that injections of any type</B> were received during the last  7 days or since admission/entry or reentry if less than 7 days. If 0         Skip to N0400, Medications Received";
            }
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            mParentPage.HasFormDataChanged = true;
            Questions[0].Answer = N0300A.SelectedItem;

            // N0350A may be absent from the page, so it is enabled only when found; any new
            // selection, including the blank or the dash, enables it.
            MDS3QuestionBase question = ParentPage.FindQuestion("N0350A");
            if (question != null)
                question.EnableQuestion(true);
        }

        public override void SetAnswer(string pQuestionID, object pValue)
        {
            Questions[0].Answer = pValue;
            // The model is set first; because SelectedIndexChanged is wired to ChangeAnswer, a
            // selection change here can run that handler too.
            N0300A.SelectedItem = pValue.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjectionDaysQuestion));
            this.N0300A = new CustomComboBox();
            this.ctlHTMLLabel1 = new ctlHTMLLabel();
            this.imgC0100_0 = new System.Windows.Forms.PictureBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgC0100_0)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.imgC0100_0);
            this.pnlThis.Controls.Add(this.N0300A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.N0300A, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.imgC0100_0, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // N0300A
            // 
            this.N0300A.AccessibleName = "N0300";
            this.N0300A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.N0300A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.N0300A.FormattingEnabled = true;
            this.N0300A.Location = new System.Drawing.Point(25, 33);
            this.N0300A.Name = "N0300A";
            this.N0300A.Size = new System.Drawing.Size(36, 21);
            this.N0300A.TabIndex = 5;
            this.N0300A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(67, 30);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(639, 29);
            this.ctlHTMLLabel1.TabIndex = 6;
            this.ctlHTMLLabel1.Text = resources.GetString("ctlHTMLLabel1.Text");
            // 
            // imgC0100_0
            // 
            this.imgC0100_0.Image = Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.imgC0100_0.Location = new System.Drawing.Point(229, 46);
            this.imgC0100_0.Name = "imgC0100_0";
            this.imgC0100_0.Size = new System.Drawing.Size(19, 8);
            this.imgC0100_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgC0100_0.TabIndex = 35;
            this.imgC0100_0.TabStop = false;
            // 
            // InjectionDaysQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "N0300";
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgC0100_0)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
