/*
 * Shows three text boxes for the length, width and depth of a stage 3 or 4 pressure ulcer and
 * passes their entries to the shared question base. Initialize registers three text-style
 * questions whose IDs equal the box names. Typing runs ChangeAnswer, which stops non-numeric text
 * before the base gets it, and leaving a box appends ".0" to whole numbers. EnableQuestion turns
 * the section on only when earlier answers report ulcers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Linq;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class M0610 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private ctlLine ctlLine1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// ValidateAnswers finds each box by a name equal to its question ID, so these names must
        /// stay M0610A to M0610C.
        /// </summary>
        private System.Windows.Forms.TextBox M0610A;
        private System.Windows.Forms.Label label3;
        private ctlHTMLLabel ctlHTMLLabel3;
        private System.Windows.Forms.TextBox M0610C;
        private System.Windows.Forms.Label label5;
        private ctlHTMLLabel ctlHTMLLabel2;
        private System.Windows.Forms.TextBox M0610B;
        private System.Windows.Forms.Label label4;
        private ctlHTMLLabel ctlHTMLLabel1;
        private ctlLine ctlLine3;
        private ctlLine ctlLine2;

        #region ***Constructors

        /// <summary>
        /// The same-named fields are set to the base class's controls before InitializeComponent,
        /// because the designer code adds children to them and resizes them through these fields.
        /// </summary>
        public M0610(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #endregion

        #region ***Methods and Events

        public override void Initialize()
        {
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(3);
            AddQuestion(new MDS3Question("M0610A", "Pressure ulcer length"));
            AddQuestion(new MDS3Question("M0610B", "Pressure ulcer width"));
            AddQuestion(new MDS3Question("M0610C", "Pressure ulcer depth"));

            foreach (MDS3Question objQuestion in mlstQuestions)
            {
                objQuestion.AnswerStyle = AnswerListStyle.Text;
            }

            base.Initialize(mlstQuestions, "M0610", "Dimensions of Unhealed Stage 3 or 4 Pressure Ulcers or Eschar");
        }

        /// <summary>
        /// Runs on every TextChanged. Empty text, a lone "-" and a lone "." pass straight to the
        /// base; other text must parse as float, so "1a" shows a message, reselects the text and
        /// returns without the base ever receiving it.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            float output;
            if (textbox.Text.Length > 0 && textbox.Text != "-" && textbox.Text != "." && !float.TryParse(textbox.Text, out output))
            {
                MessageBox.Show(textbox.Name + ":  This question must contain a valid number. Decimals are allowed.");
                textbox.SelectAll();
                textbox.Focus();
                return;
            }
            base.ChangeAnswer(sender, e);
        }

        /// <summary>
        /// "3" becomes "3.0", while "2.5", "-" and empty text stay as they are; setting Text raises
        /// TextChanged, so ChangeAnswer sees the new value.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            if (textbox.Text.Length > 0 && textbox.Text != "-" && !textbox.Text.Contains("."))
            {
                textbox.Text += ".0";
            }
        }

        /// <summary>
        /// Only a request to enable a question that has no value yet is re-decided; a disable, or
        /// an answered question, reaches the base unchanged.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            if (pEnable && !HasValue)
            {
                pEnable = ParentSection.GetAnswer("M0210") != "0";

                if (pEnable) // Has pressure ulcers
                {
                    int output;
                    string strAnswer;

                    // See if they have stage 3 or 4 ulcers
                    strAnswer = ParentSection.GetAnswer("M0300C1");
                    // A count qualifies when it is "-" or an integer above 0, tried in the order
                    // C1, D1, F1; C1 "0" with D1 "2" enables it without reading F1.
                    pEnable = (strAnswer.Length > 0 && (strAnswer == "-" || (int.TryParse(strAnswer, out output) && output > 0)));

                    if (!pEnable)
                    {
                        strAnswer = ParentSection.GetAnswer("M0300D1");
                        pEnable = (strAnswer.Length > 0 && (strAnswer == "-" || (int.TryParse(strAnswer, out output) && output > 0)));
                    }

                    if (!pEnable)
                    {
                        strAnswer = ParentSection.GetAnswer("M0300F1");
                        pEnable = (strAnswer.Length > 0 && (strAnswer == "-" || (int.TryParse(strAnswer, out output) && output > 0)));
                    }
                }
            }
            base.EnableQuestion(pEnable);
        }

        public override bool ValidateAnswers()
        {
            StringBuilder sbValidationMessage = new StringBuilder();

            foreach (MDS3Question objQuestion in mlstQuestions)
            {
                // Find searches only the direct children of pnlThis and takes the first match.
                Control ctlTextbox = pnlThis.Controls.Find(objQuestion.QuestionID, false)[0];
                float output;
                if (ctlTextbox.Text.Length > 0 && ctlTextbox.Text != "-" && !float.TryParse(ctlTextbox.Text, out output))
                {
                    sbValidationMessage.AppendLine(objQuestion.QuestionID + ":  This question must contain a valid decimal.");
                }
            }

            return ProcessValidationMessage(ref sbValidationMessage);
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box sits in pnlThis beside its letter label and HTML caption, with TextChanged
        /// wired to ChangeAnswer and Leave to TextBox_Leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M0610));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.label3 = new System.Windows.Forms.Label();
            this.M0610A = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0610B = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0610C = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 41);
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.M0610C);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.M0610B);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.M0610A);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Size = new System.Drawing.Size(725, 196);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0610A, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0610B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0610C, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 41);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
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
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Complete only if M0300C1, M0300D1 or M0300F1 is greater than 0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(723, 30);
            this.label2.TabIndex = 5;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(0, 78);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(725, 1);
            this.ctlLine1.TabIndex = 6;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(74, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "A.";
            // 
            // M0610A
            // 
            this.M0610A.AccessibleName = "M0610A";
            this.M0610A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0610A.Location = new System.Drawing.Point(25, 85);
            this.M0610A.Name = "M0610A";
            this.M0610A.Size = new System.Drawing.Size(43, 22);
            this.M0610A.TabIndex = 0;
            this.M0610A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.M0610A.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(98, 90);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(313, 14);
            this.ctlHTMLLabel1.TabIndex = 9;
            this.ctlHTMLLabel1.Text = "<B>Pressure ulcer length:</B>  Longest length from head to toe";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(98, 128);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(620, 14);
            this.ctlHTMLLabel2.TabIndex = 12;
            this.ctlHTMLLabel2.Text = "<B>Pressure ulcer width:</B>  Widest width of the same pressure ulcer, side-to-si" +
    "de perpendicular (90-degree angle) to length";
            // 
            // M0610B
            // 
            this.M0610B.AccessibleName = "M0610B";
            this.M0610B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0610B.Location = new System.Drawing.Point(25, 123);
            this.M0610B.Name = "M0610B";
            this.M0610B.Size = new System.Drawing.Size(43, 22);
            this.M0610B.TabIndex = 1;
            this.M0610B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.M0610B.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(74, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "B.";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(98, 160);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(623, 28);
            this.ctlHTMLLabel3.TabIndex = 15;
            this.ctlHTMLLabel3.Text = "<B>Pressure ulcer depth:</B>  Depth of the same pressure ulcer from the visible s" +
    "urface to the deepest area (if depth is unknown, enter a dash in each box).";
            // 
            // M0610C
            // 
            this.M0610C.AccessibleName = "M0610C";
            this.M0610C.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.M0610C.Location = new System.Drawing.Point(25, 161);
            this.M0610C.Name = "M0610C";
            this.M0610C.Size = new System.Drawing.Size(43, 22);
            this.M0610C.TabIndex = 2;
            this.M0610C.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.M0610C.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(74, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "C.";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(15, 114);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(710, 1);
            this.ctlLine2.TabIndex = 16;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(15, 152);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(710, 1);
            this.ctlLine3.TabIndex = 17;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // M0610
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0610";
            this.Size = new System.Drawing.Size(725, 196);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
