/*
 * Collects a resident's height and weight as whole numbers in two text boxes. Initialize registers
 * two text-style questions with the base class. The designer code wires each box's TextChanged
 * event to ChangeAnswer and its Leave event to Validate_OnLeave. Validate_OnLeave warns as soon as
 * a box is left holding text that is not a valid Int32, and counts these warnings in
 * mintValidationCt, which ChangeAnswer clears on every edit. ValidateAnswers applies the same rule
 * to both boxes and passes the collected messages to ProcessValidationMessage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto;

namespace Velreto.Client.MDS3.Questions
{
    public class K0200 : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base-class fields of the same names; the constructor fills them so
        /// that the designer code below works on the base panel's controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Client.Common.ctlLine ctlTitleLine;
        protected Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        /// <summary>
        /// Counts invalid leaves since the last edit; both text boxes share it, and only
        /// ChangeAnswer clears it.
        /// </summary>
        private int mintValidationCt = 0;
        private System.ComponentModel.IContainer components;
        #region Form Elements
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
        private System.Windows.Forms.TextBox K0200B;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox K0200A;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
        private Velreto.Client.Common.ctlLine ctlLine1;
        #endregion

        public K0200(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // Copy the base controls into these same-named fields before InitializeComponent,
            // which uses them; otherwise the designer code would find them null.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        public override void Initialize()
        {
            // The capacity of two matches the two questions added below; base.Initialize receives
            // this list.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(2);

            AddQuestion(new MDS3Question("K0200A", "<B>Height</B> (in inches)"));
            AddQuestion(new MDS3Question("K0200B", "<B>Weight</B> (in pounds)"));

            foreach (MDS3Question objQuestion in mlstQuestions)
                objQuestion.AnswerStyle = AnswerListStyle.Text;

            // Called after every question has its answer style, with the question ID and the
            // title.
            base.Initialize(mlstQuestions, "K0200", "Height and Weight");
        }

        /// <summary>
        /// Any edit resets the leave counter, so the next invalid entry again pulls focus back.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
            mintValidationCt = 0;
        }

        public override bool ValidateAnswers()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Only whether parsing succeeds matters; the parsed value is discarded.
            Int32 intNumber;

            // Empty text and a lone "-" pass. Anything else must parse as a whole Int32, so "5.5",
            // "5 ft" or a value above 2147483647 is reported.
            if (K0200A.Text.Length > 0 && K0200A.Text != "-" && !int.TryParse(K0200A.Text, out intNumber))
            {
                str.AppendLine("K0200A:  'Height' is not a valid number (decimals are not allowed).");
            }
            // The same rule as for height; when both boxes are invalid, the height message comes
            // first.
            if (K0200B.Text.Length > 0 && K0200B.Text != "-" 
                && !int.TryParse(K0200B.Text, out intNumber))
            {
                str.AppendLine("K0200B:  'Weight' is not a valid number (decimals are not allowed).");
            }

            // The collected lines, which are empty when both boxes pass, go to
            // ProcessValidationMessage, and its result is returned.
            return ProcessValidationMessage(ref str);
        }

        /// <summary>
        /// Runs when either text box loses focus. It warns right away instead of waiting for
        /// ValidateAnswers.
        /// </summary>
        private void Validate_OnLeave(object sender, System.EventArgs e)
        {
            string strText = ((System.Windows.Forms.TextBox)sender).Text;
            Int32 intNumber;

            if (strText.Length > 0 && strText != "-" && !int.TryParse(strText, out intNumber))
            {
                // The box's Name starts the message, for example "K0200B:  The value is not a
                // valid number (decimals are not allowed).".
                MessageBox.Show(((System.Windows.Forms.TextBox)sender).Name + ":  The value is not a valid number (decimals are not allowed).");
                // Example: an invalid leave at a count of 0 raises it to 1 and pulls focus back;
                // leaving again with the text unchanged raises it to 2, and focus is left where
                // the user moved it.
                mintValidationCt += 1;

                // The first invalid leave returns focus and selects the text. A second leave with
                // the text unchanged only shows the message, so the user can still move on.
                if (mintValidationCt > 1)
                    return;

                ((System.Windows.Forms.TextBox)sender).Focus();
                ((System.Windows.Forms.TextBox)sender).SelectAll();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.K0200A = new System.Windows.Forms.TextBox();
            this.K0200B = new System.Windows.Forms.TextBox();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.K0200B);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.K0200A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Size = new System.Drawing.Size(725, 107);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.K0200A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.K0200B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(168, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(445, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "- While measuring, if the number is X.1 - X.4 round down; X.5 or greater round up" +
    "";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(68, 37);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(483, 14);
            this.ctlHTMLLabel1.TabIndex = 5;
            this.ctlHTMLLabel1.Text = "<B>A. Height</B> (in inches). Record most recent height measure since admission" +
                "/entry or reentry";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(68, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "B.";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(83, 71);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(633, 28);
            this.ctlHTMLLabel2.TabIndex = 7;
            this.ctlHTMLLabel2.Text = @"<B>Weight</B> (in pounds). Record weight measured since admission/entry or reentry. If this is the first time you are measuring the resident's weight, obtain weight even if the resident's weight is unable to be measured
";
            // 
            // K0200A
            // 
            this.K0200A.AccessibleName = "K0200A";
            this.K0200A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.K0200A.Location = new System.Drawing.Point(25, 32);
            this.K0200A.Name = "K0200A";
            this.K0200A.Size = new System.Drawing.Size(37, 22);
            this.K0200A.TabIndex = 8;
            this.K0200A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.K0200A.Leave += new System.EventHandler(this.Validate_OnLeave);
            // 
            // K0200B
            // 
            this.K0200B.AccessibleName = "K0200B";
            this.K0200B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.K0200B.Location = new System.Drawing.Point(25, 71);
            this.K0200B.Name = "K0200B";
            this.K0200B.Size = new System.Drawing.Size(37, 22);
            this.K0200B.TabIndex = 9;
            this.K0200B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.K0200B.Leave += new System.EventHandler(this.Validate_OnLeave);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(25, 62);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(700, 1);
            this.ctlLine1.TabIndex = 10;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // K0200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "K0200";
            this.Size = new System.Drawing.Size(725, 107);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
