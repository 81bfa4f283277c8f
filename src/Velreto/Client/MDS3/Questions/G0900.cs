/*
 * Builds a block of two yes/no radio questions, each drawn into its own panel, with a divider line
 * between them. The constructor points the hiding fields at the inherited controls and then runs
 * the designer layout. Initialize later registers both questions, builds each one into its panel,
 * passes the list to the base class and finally restacks the panels from their built heights.
 * EnableQuestion narrows any enable request through the parent form's current A0310A answer before
 * the base class applies it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Two radio questions, G0900A and G0900B. They are answerable only when A0310A is "01", which
    /// matches the "Complete only if" caption.
    /// </summary>
    public class G0900 : MDS3QuestionBase
    {
        /// <summary>
        /// Hides the inherited field of the same name. The constructor copies the inherited
        /// instance in, so both names reach one control.
        /// </summary>
        protected Label lblQuestionID;

        protected Label lblQuestionTitle;

        protected ctlLine ctlTitleLine;

        protected PanelNotification pnlThis;

        protected Panel pnlTitleColor;

        private IContainer components = null;

        private Panel pnlG0900B;

        private Panel pnlG0900A;

        private ctlLine lineAB;

        private Label label1;

        public G0900(MDS3PageBase pageOwner) : base(pageOwner)
        {
            // These aliases must be set before InitializeComponent runs, because it lays out
            // pnlThis, pnlTitleColor and ctlTitleLine through these fields.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            // Capacity 2 matches the two questions added below.
            this.mlstQuestions = new List<MDS3Question>(2);
            MDS3Question mDS3Question = new MDS3Question("G0900A", "Resident believes he or she is capable of increased independence in at least some ADLs");
            mDS3Question.AnswerStyle = AnswerListStyle.Radio;
            mDS3Question.AnswerHeading = "<B>A. Resident believes he or she is capable of increased independence</B> in at least some ADLs";
            mDS3Question.IsYesNo = true;
            // Only A gets the "9" answer. B stays a plain yes/no.
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("9", "<B>Unable to determine</B>"));
            this.AddQuestion(mDS3Question);
            MDS3Question mDS3Question1 = new MDS3Question("G0900B", "Direct care staff believe resident is capable of increased independence in at least some ADLs");
            mDS3Question1.AnswerStyle = AnswerListStyle.Radio;
            mDS3Question1.AnswerHeading = "<B>B. Direct care staff believe resident is capable of increased independence</B> in at least some ADLs";
            mDS3Question1.IsYesNo = true;
            this.AddQuestion(mDS3Question1);
            // Offset 0 starts each question at the top of its panel, since neither panel holds a
            // title label of its own.
            base.BuildQuestionInterface(this.pnlG0900A, mDS3Question, 0);
            base.BuildQuestionInterface(this.pnlG0900B, mDS3Question1, 0);
            base.Initialize(this.mlstQuestions, "G0900", "Functional Rehabilitation Potential");
            // Stacks the panels from their built heights, replacing the designer positions. If A
            // kept top 42 and height 57, the line would sit at 100, B would start at 101, and the
            // control would end at B's bottom.
            this.lineAB.Top = this.pnlG0900A.Bottom + 1;
            this.pnlG0900B.Top = this.lineAB.Bottom;
            base.Height = this.pnlG0900B.Bottom;
        }

        public override void EnableQuestion(bool pEnable)
        {
            // The gate applies only while the block is unanswered, so a stored answer is never
            // disabled. Any A0310A value other than "01", including empty, disables it.
            if (pEnable && !this.HasValue)
            {
                // The comparison is exact, so "1" or " 01" disables just as an empty answer does.
                pEnable = (this.ParentSection.MDS3Form.QueryCurrentAnswer("A0310A") != "01" ? false : true);
            }
            // A false request passes through unchanged. Only a true one is narrowed.
            base.EnableQuestion(pEnable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The panel and line positions here are starting values that Initialize
        /// overwrites. Each SetChildIndex(…, 0) moves its control to the front, so lineAB, the last
        /// one called, ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlG0900B = new Panel();
            this.pnlG0900A = new Panel();
            this.lineAB = new ctlLine();
            this.label1 = new Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            base.SuspendLayout();
            this.ctlTitleLine.Location = new Point(3, 41);
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlG0900A);
            this.pnlThis.Controls.Add(this.pnlG0900B);
            this.pnlThis.Size = new Size(725, 200);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlG0900B, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlG0900A, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new Size(725, 41);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlG0900B.AccessibleName = "G0900B";
            this.pnlG0900B.Location = new Point(0, 120);
            this.pnlG0900B.Name = "pnlG0900B";
            this.pnlG0900B.Size = new Size(725, 57);
            this.pnlG0900B.TabIndex = 10;
            this.pnlG0900A.AccessibleName = "G0900A";
            this.pnlG0900A.Location = new Point(0, 42);
            this.pnlG0900A.Name = "pnlG0900A";
            this.pnlG0900A.Size = new Size(725, 57);
            this.pnlG0900A.TabIndex = 11;
            this.lineAB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lineAB.LineColor = Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new Point(0, 102);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new Size(725, 1);
            this.lineAB.TabIndex = 12;
            this.lineAB.Text = "ctlLine1";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(167, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Complete only if A0310A = 01";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "G0900";
            base.Size = new Size(725, 200);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
