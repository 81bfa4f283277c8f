/*
 * Builds the Q0100 block as three yes/no radio questions, A, B and C, each drawn into its own
 * panel. The constructor copies the base class's title controls into this class's same-named
 * fields, then the designer code places three panels and two divider lines under pnlThis.
 * Initialize is a separate step. It creates the question definitions, has the base class render
 * each one into its panel and registers the list with base.Initialize. It then restacks the panels
 * and lines and sets the control's height from the last panel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Three participation questions with no enabling rules of their own. B and C each add a "9"
    /// answer for when no such person exists.
    /// </summary>
    public class Q0100 : MDS3QuestionBase
    {
        //Constructor
        public Q0100(MDS3PageBase pageOwner): base(pageOwner)
        {
            // These must be set before InitializeComponent, which adds the sub-panels to pnlThis.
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
            // Capacity 3 matches the three AddQuestion calls below.
            mlstQuestions = new List<MDS3Question>(3);

            MDS3Question mdsQ0100A = new MDS3Question("Q0100A", "<B>A.  Resident participated in assessment");
            // The heading reuses the title text, including its <B> prefix.
            mdsQ0100A.AnswerHeading = mdsQ0100A.QuestionTitle;
            mdsQ0100A.AnswerStyle = AnswerListStyle.Radio;
            mdsQ0100A.IsYesNo = true;
            AddQuestion(mdsQ0100A);

            MDS3Question mdsQ0100B = new MDS3Question("Q0100B", "<B>B.  Family or significant other participated in assessment");
            mdsQ0100B.AnswerHeading = mdsQ0100B.QuestionTitle;
            mdsQ0100B.AnswerStyle = AnswerListStyle.Radio;
            mdsQ0100B.IsYesNo = true;
            // The extra "9" answer is the only difference between B's setup and A's.
            mdsQ0100B.AvailableAnswers.Add(new MDS3Answer("9", "<B>Resident has no family or significant other"));
            AddQuestion(mdsQ0100B);

            MDS3Question mdsQ0100C = new MDS3Question("Q0100C", "<B>C.  Guardian or legally authorized representative participated in assessment");
            mdsQ0100C.AnswerHeading = mdsQ0100C.QuestionTitle;
            mdsQ0100C.AnswerStyle = AnswerListStyle.Radio;
            mdsQ0100C.IsYesNo = true;
            mdsQ0100C.AvailableAnswers.Add(new MDS3Answer("9", "<B>Resident has no guardian or legally authorized representative"));
            AddQuestion(mdsQ0100C);


            // The offset is 0 because these panels hold no prompt label, so answers start at each
            // panel's top.
            BuildQuestionInterface(pnlQ0100A, mdsQ0100A, 0);
            BuildQuestionInterface(pnlQ0100B, mdsQ0100B, 0);
            BuildQuestionInterface(pnlQ0100C, mdsQ0100C, 0);
            // base.Initialize runs after all three panels are built and before the restacking. It
            // receives the full list, the block code and the heading text.
            base.Initialize(mlstQuestions, "Q0100", "Participation in Assessment");

            // BuildQuestionInterface can resize the panels, so they are restacked in order: A,
            // line, B, line, C. Reordering these lines would use stale bottoms.
            lineAB.Top = pnlQ0100A.Bottom;
            pnlQ0100B.Top = lineAB.Bottom;

            lineBC.Top = pnlQ0100B.Bottom;
            pnlQ0100C.Top = lineBC.Bottom;
            
            // Height ends at C's bottom. In the designer layout that is 246 + 100 = 346, against a
            // designer height of 409.
            this.Height = pnlQ0100C.Bottom;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose call; the base is always
            // called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code"
        /// <summary>
        /// Designer positions are A at y 23, line AB at 91, B at 101, line BC at 220 and C at 246,
        /// and Initialize moves every one of them except A. Each SetChildIndex call moves its
        /// control to the front, so pnlQ0100A, set last, ends topmost in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlQ0100B = new System.Windows.Forms.Panel();
            this.pnlQ0100C = new System.Windows.Forms.Panel();
            this.lineAB = new Velreto.Client.Common.ctlLine();
            this.lineBC = new Velreto.Client.Common.ctlLine();
            this.pnlQ0100A = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlQ0100A);
            this.pnlThis.Controls.Add(this.lineBC);
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlQ0100C);
            this.pnlThis.Controls.Add(this.pnlQ0100B);
            this.pnlThis.Size = new System.Drawing.Size(725, 409);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0100B, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0100C, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineBC, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0100A, 0);

            // 
            // pnlQ0100B
            // 
            this.pnlQ0100B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0100B.Location = new System.Drawing.Point(0, 101);
            this.pnlQ0100B.Name = "pnlQ0100B";
            this.pnlQ0100B.Size = new System.Drawing.Size(725, 100);
            this.pnlQ0100B.TabIndex = 5;
            // 
            // pnlQ0100C
            // 
            this.pnlQ0100C.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0100C.Location = new System.Drawing.Point(0, 246);
            this.pnlQ0100C.Name = "pnlQ0100C";
            this.pnlQ0100C.Size = new System.Drawing.Size(725, 100);
            this.pnlQ0100C.TabIndex = 6;
            // 
            // lineAB
            // 
            this.lineAB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineAB.LineColor = System.Drawing.Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new System.Drawing.Point(10, 91);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new System.Drawing.Size(715, 1);
            this.lineAB.TabIndex = 7;
            this.lineAB.Text = "ctlLine1";
            // 
            // lineBC
            // 
            this.lineBC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineBC.LineColor = System.Drawing.Color.Gainsboro;
            this.lineBC.LineWidth = 1;
            this.lineBC.Location = new System.Drawing.Point(10, 220);
            this.lineBC.Name = "lineBC";
            this.lineBC.Size = new System.Drawing.Size(715, 1);
            this.lineBC.TabIndex = 8;
            this.lineBC.Text = "ctlLine2";
            // 
            // pnlQ0100A
            // 
            this.pnlQ0100A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0100A.Location = new System.Drawing.Point(0, 23);
            this.pnlQ0100A.Name = "pnlQ0100A";
            this.pnlQ0100A.Size = new System.Drawing.Size(725, 43);
            this.pnlQ0100A.TabIndex = 6;
            // 
            // Q0100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Q0100";
            this.Size = new System.Drawing.Size(725, 409);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// These redeclare the base class's protected controls under the same names, hiding them.
        /// The constructor assigns each from base so both names refer to one control.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine; 
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlQ0100B;
        private System.Windows.Forms.Panel pnlQ0100C;
        private Velreto.Client.Common.ctlLine lineAB;
        private Velreto.Client.Common.ctlLine lineBC;
        private System.Windows.Forms.Panel pnlQ0100A;

        #endregion
    }
}
