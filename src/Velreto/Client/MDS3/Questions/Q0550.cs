/*
 * Builds the Q0550 block of two radio questions. A has fixed answers 0, 1 and 8, and B has answers
 * 1 to 3 plus one catch-all that depends on the form version. Initialize builds A below its prompt
 * label and B at its panel's top, registers both with the base, then restacks the divider and B
 * under A. Q0490's change handler looks this block up by Q0550A or Q0550B and calls EnableQuestion
 * on it. While unanswered, a "1" in Q0400A or Q0490 disables it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Two-part block: A asks the preference and B records who gave it. A stored answer keeps it
    /// editable; otherwise Q0400A and Q0490 decide.
    /// </summary>
    public class Q0550 : MDS3QuestionBase
    {
        //Constructor
        public Q0550(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These aliases must be set before InitializeComponent. That method adds child
            // controls to pnlThis and would otherwise reach null fields.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #region Component Designer generated code

        //Initialize and arrange the objects
        public override void Initialize()
        {
            mlstQuestions = new List<MDS3Question>(2);

            // A gets no AnswerHeading, unlike B. Its prompt is shown by lblAskA, whose text is
            // loaded from the resource file.
            MDS3Question mdsQ0550A = new MDS3Question("Q0550A", "<B>A.  Does the resident want to be asked about returning to the community on all assessments");
            mdsQ0550A.AnswerStyle = AnswerListStyle.Radio;
            // A's answers are added explicitly rather than through IsYesNo, so it offers 0, 1 and
            // 8 on every form version.
            mdsQ0550A.AvailableAnswers.Add(new MDS3Answer("0", "<B>No</B> - then document in resident's clinical record and ask again only on the next comprehensive assessment"));
            mdsQ0550A.AvailableAnswers.Add(new MDS3Answer("1", "<B>Yes</B>"));
            mdsQ0550A.AvailableAnswers.Add(new MDS3Answer("8", "<B>Information not available</B>"));
            AddQuestion(mdsQ0550A);

            MDS3Question mdsQ0550B = new MDS3Question("Q0550B", "<B>B. Indicate information source for Q0550A");
            mdsQ0550B.AnswerHeading = mdsQ0550B.QuestionTitle;
            mdsQ0550B.AnswerStyle = AnswerListStyle.Radio;
            mdsQ0550B.AvailableAnswers.Add(new MDS3Answer("1", "<B>Resident"));
            mdsQ0550B.AvailableAnswers.Add(new MDS3Answer("2", "If not resident, then <B>family or significant other</B>"));
            mdsQ0550B.AvailableAnswers.Add(new MDS3Answer("3", "If not resident, family or significant other, then <B>guardian or legally authorized representative</B>"));
            // Exactly one catch-all answer is added: "8" on older forms, "9" on version 2.0 forms.
            if (this.ParentSection.MDS3Form.IsVersion20 == false) {
                mdsQ0550B.AvailableAnswers.Add(new MDS3Answer("8", "<B>No information source available"));
            }
            if (this.ParentSection.MDS3Form.IsVersion20) {
                mdsQ0550B.AvailableAnswers.Add(new MDS3Answer("9", "<B>None of the Above</B>"));
            }
            AddQuestion(mdsQ0550B);

            // The offset starts A's answers just below the prompt label. With the designer layout
            // that is 3 + 29 - 3 = 29 pixels.
            BuildQuestionInterface(pnlQ0500A, mdsQ0550A, this.lblAskA.Bottom - 3);
            // pnlQ0500A holds question Q0550A and pnlQ0500B holds Q0550B.
            BuildQuestionInterface(pnlQ0500B, mdsQ0550B, 0);
            base.Initialize(mlstQuestions, "Q0550", "Resident's Preference to Avoid Being Asked Question Q0500B Again");

            // BuildQuestionInterface can resize the panels, so the divider and B are restacked
            // afterwards, top to bottom, each from the other's current bottom.
            lineAB.Top = pnlQ0500A.Bottom;
            pnlQ0500B.Top = lineAB.Bottom;

            // With the designer layout B's bottom is 141 + 67 = 208, short of the designer height
            // of 265.
            this.Height = pnlQ0500B.Bottom;
        }
        #endregion

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // This only forwards to the base handler. Unlike Q0490, it triggers no re-checks of
            // other blocks.
            base.ChangeAnswer(sender, e);  
        } //ChangeAnswer

        public override void EnableQuestion(bool pEnable)
        {
            // Both checks apply only while the question is unanswered, so a stored answer stays
            // editable. A "1" in Q0400A or in Q0490 disables it.
            if (pEnable && !HasValue)
                pEnable = ParentSection.GetAnswer("Q0400A") != "1";

            // Example: unanswered, with Q0400A "0" and Q0490 "1", the first check keeps it enabled
            // and this one disables it.
            if (pEnable && !HasValue)
                pEnable = ParentSection.GetAnswer("Q0490") != "1";

            // A false pEnable from the caller passes through untouched; neither check can turn it
            // to true.
            base.EnableQuestion(pEnable);   
        }//EnableQuestion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code"
        /// <summary>
        /// Designer positions are A at y 24 with height 101, the line at 131 and B at 141;
        /// Initialize later moves the line and B. The ComponentResourceManager is used only to load
        /// lblAskA's text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q0550));
            this.pnlQ0500A = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAskA = new Velreto.Client.Common.ctlHTMLLabel();
            this.lineAB = new Velreto.Client.Common.ctlLine();
            this.pnlQ0500B = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlQ0500A.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlQ0500A);
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlQ0500B);
            this.pnlThis.Size = new System.Drawing.Size(725, 265);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0500B, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0500A, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlQ0500A
            // 
            this.pnlQ0500A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0500A.Controls.Add(this.label2);
            this.pnlQ0500A.Controls.Add(this.lblAskA);
            this.pnlQ0500A.Location = new System.Drawing.Point(0, 24);
            this.pnlQ0500A.Name = "pnlQ0500A";
            this.pnlQ0500A.Size = new System.Drawing.Size(725, 101);
            this.pnlQ0500A.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "A.";
            // 
            // lblAskA
            // 
            this.lblAskA.LineSpacing = 0F;
            this.lblAskA.Location = new System.Drawing.Point(26, 3);
            this.lblAskA.Name = "lblAskA";
            this.lblAskA.Size = new System.Drawing.Size(696, 29);
            this.lblAskA.TabIndex = 0;
            this.lblAskA.Text = resources.GetString("lblAskA.Text");
            // 
            // lineAB
            // 
            this.lineAB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAB.LineColor = System.Drawing.Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new System.Drawing.Point(10, 131);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new System.Drawing.Size(715, 1);
            this.lineAB.TabIndex = 16;
            this.lineAB.TabStop = false;
            this.lineAB.Text = "ctlLine1";
            // 
            // pnlQ0500B
            // 
            this.pnlQ0500B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0500B.Location = new System.Drawing.Point(0, 141);
            this.pnlQ0500B.Name = "pnlQ0500B";
            this.pnlQ0500B.Size = new System.Drawing.Size(725, 67);
            this.pnlQ0500B.TabIndex = 14;
            // 
            // Q0550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Q0550";
            this.Size = new System.Drawing.Size(725, 265);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlQ0500A.ResumeLayout(false);
            this.pnlQ0500A.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// These hide the base fields of the same names and are filled from base in the
        /// constructor.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine; 
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlQ0500A;
        private Velreto.Client.Common.ctlLine lineAB;
        private System.Windows.Forms.Panel pnlQ0500B;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.ctlHTMLLabel lblAskA;

        #endregion
    }
}
