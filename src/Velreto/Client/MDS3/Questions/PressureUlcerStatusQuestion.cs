/*
 * Presents item M0800 as three text boxes, M0800A to M0800C, for the Stage 2, 3 and 4 entries, and
 * checks that each holds a whole number. Initialize registers the three sub-questions as text
 * answers and hands them to the base class. InitializeComponent builds the controls and wires each
 * box's TextChanged to ChangeAnswer. ChangeAnswer screens each edit before the base sees it,
 * EnableQuestion gates the item on M0210 and A0310E, and ValidateAnswers rechecks all three boxes
 * at once.
 */
namespace Velreto.Client.MDS3.Questions
{
    using Velreto.Client.Common;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class PressureUlcerStatusQuestion : MDS3QuestionBase
    {
        private Label label1;
        private ctlLine ctlLine1;
        private ctlLine ctlLine3;
        private ctlLine ctlLine2;
        private TextBox M0800C;
        private Label label5;
        private TextBox M0800B;
        private Label label4;
        private TextBox M0800A;
        private Label label3;
        private ctlHTMLLabel ctlHTMLLabel1;

        /// <summary>
        /// Copies the base controls into this class's same-named fields first, because
        /// InitializeComponent reaches them through these fields and would hit null references
        /// otherwise.
        /// </summary>
        public PressureUlcerStatusQuestion(MDS3PageBase pageOwner) : base(pageOwner)
        {
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            TextBox senderTextbox = (TextBox) sender;
            int val;
            
            // Empty text and a lone "-" are accepted, and anything else must parse as an int. For
            // example, "3" passes, while "3.5" or "x" shows the message, reselects the text and
            // returns, so the base never sees that edit.
            if (senderTextbox.Text.Length > 0 && senderTextbox.Text != "-")
            {
                if (!int.TryParse(senderTextbox.Text, out val))
                {
                    MessageBox.Show(senderTextbox.Name + ":  This question must contain a valid number.");
                    senderTextbox.SelectAll();
                    senderTextbox.Focus();
                
                    return;
                }
            }
            
            base.ChangeAnswer(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void EnableQuestion(bool pEnable)
        {
            // Only an enable request on an unanswered item is rechecked: it stays enabled only if
            // M0210 is not "0" and A0310E is "0". A disable request or an answered item passes
            // through unchanged.
            if (pEnable && !HasValue)
            {
                pEnable = this.ParentSection.GetAnswer("M0210") != "0";

                if (pEnable) pEnable = this.ParentSection.MDS3Form.QueryCurrentAnswer("A0310E") == "0";
            }

            base.EnableQuestion(pEnable);
        }

        public override void Initialize()
        {
            base.mlstQuestions = new List<MDS3Question>(3);
            this.AddQuestion(new MDS3Question("M0800A", "Stage 2"));
            this.AddQuestion(new MDS3Question("M0800B", "Stage 3"));
            this.AddQuestion(new MDS3Question("M0800C", "Stage 4"));
            
            foreach (MDS3Question mds3Question in base.mlstQuestions)
            {
                mds3Question.AnswerStyle = AnswerListStyle.Text;
            }
            
            base.Initialize(base.mlstQuestions, "M0800", "Worsening in Pressure Ulcer Status Since Prior Assessment (OBRA or Scheduled VELLABEX) or Last Admission/Entry or Reentry");
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureUlcerStatusQuestion));
            this.label1 = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.M0800C = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.M0800B = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.M0800A = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.AutoSize = false;
            this.lblQuestionTitle.Size = new System.Drawing.Size(627, 37);
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 41);
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.M0800C);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.M0800B);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.M0800A);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Size = new System.Drawing.Size(725, 214);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0800A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0800B, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0800C, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 61);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (244)))), ((int) (((byte) (247)))), ((int) (((byte) (252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(3, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Complete only if A0310E = 0";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(-1, 98);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(725, 1);
            this.ctlLine1.TabIndex = 8;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(15, 173);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(710, 1);
            this.ctlLine3.TabIndex = 28;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(15, 135);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(710, 1);
            this.ctlLine2.TabIndex = 27;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // M0800C
            // 
            this.M0800C.AccessibleName = "M0800C";
            this.M0800C.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.M0800C.Location = new System.Drawing.Point(25, 182);
            this.M0800C.Name = "M0800C";
            this.M0800C.Size = new System.Drawing.Size(33, 22);
            this.M0800C.TabIndex = 20;
            this.M0800C.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label5.Location = new System.Drawing.Point(64, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 14);
            this.label5.TabIndex = 25;
            this.label5.Text = "C.  Stage 4";
            // 
            // M0800B
            // 
            this.M0800B.AccessibleName = "M0800B";
            this.M0800B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.M0800B.Location = new System.Drawing.Point(25, 144);
            this.M0800B.Name = "M0800B";
            this.M0800B.Size = new System.Drawing.Size(33, 22);
            this.M0800B.TabIndex = 19;
            this.M0800B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label4.Location = new System.Drawing.Point(64, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "B.  Stage 3";
            // 
            // M0800A
            // 
            this.M0800A.AccessibleName = "M0800A";
            this.M0800A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.M0800A.Location = new System.Drawing.Point(25, 106);
            this.M0800A.Name = "M0800A";
            this.M0800A.Size = new System.Drawing.Size(33, 22);
            this.M0800A.TabIndex = 18;
            this.M0800A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label3.Location = new System.Drawing.Point(64, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 14);
            this.label3.TabIndex = 21;
            this.label3.Text = "A.  Stage 2";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 65);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(719, 30);
            this.ctlHTMLLabel1.TabIndex = 29;
            this.ctlHTMLLabel1.Text = resources.GetString("ctlHTMLLabel1.Text");
            // 
            // PressureUlcerStatusQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0800";
            this.Size = new System.Drawing.Size(725, 214);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }

        public override bool ValidateAnswers()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            
            foreach (MDS3Question question in base.mlstQuestions)
            {
                // Searches only the panel's direct children, so each text box's Name must equal
                // its QuestionID or the [0] index throws.
                Control control = this.pnlThis.Controls.Find(question.QuestionID, false)[0];

                int val;

                if (control.Text.Length > 0 && control.Text != "-")
                {
                    if (!int.TryParse(control.Text, out val))
                    {
                        builder.AppendLine(question.QuestionID + ":  This question must contain a valid number.");
                    }
                }
            }
            
            return base.ProcessValidationMessage(ref builder);
        }

        /// <summary>
        /// These hide the base members of the same names and are filled from them in the
        /// constructor.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private System.ComponentModel.IContainer components = null;
    }
}
