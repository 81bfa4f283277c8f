/*
 * Sets up a form question about appliances: one checkbox parent question, H0100, offering codes A
 * through D and Z, plus one child question per code. The constructor copies the base class's
 * panel, labels and title line into same-named fields declared here, so this class's code works on
 * those copies. Initialize then builds the question list, gives every entry checkbox style, and
 * lays out the interface. Call Initialize only after construction, because it reads pnlThis and
 * ctlTitleLine.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class H0100 : MDS3QuestionBase
    {
        protected Label lblQuestionID;

        protected Label lblQuestionTitle;

        protected ctlLine ctlTitleLine;

        protected PanelNotification pnlThis;

        protected Panel pnlTitleColor;

        private IContainer components = null;

        public H0100(MDS3PageBase pageOwner) : base(pageOwner)
        {
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            this.mlstQuestions = new List<MDS3Question>(5);
            MDS3Question mDS3Question = new MDS3Question("H0100", "Appliances");
            mDS3Question.AnswerStyle = AnswerListStyle.Checkbox;
            mDS3Question.AnswerHeading = "<B>Check all that apply</B>";
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("A", "<B>Indwelling catheter</B> (including suprapubic catheter and nephrostomy tube)"));
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("B", "<B>External catheter</B>"));
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("C", "<B>Ostomy</B> (including urostomy, ileostomy, and colostomy)"));
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("D", "<B>Intermittent catheterization</B>"));
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above</B>"));
            this.AddQuestion(mDS3Question);
            // Each child question's ID is the parent ID plus one answer code, so H0100A through
            // H0100Z line up with A, B, C, D and Z above.
            this.AddQuestion(new MDS3Question("H0100A", "Indwelling catheter (including suprapubic catheter and nephrostomy tube)"));
            this.AddQuestion(new MDS3Question("H0100B", "External catheter"));
            this.AddQuestion(new MDS3Question("H0100C", "Ostomy (including urostomy, ileostomy, and colostomy)"));
            this.AddQuestion(new MDS3Question("H0100D", "Intermittent catheterization"));
            this.AddQuestion(new MDS3Question("H0100Z", "None of the above"));
            // The child questions get checkbox style only here; the parent already had it set.
            foreach (MDS3Question mQuestion in this.mlstQuestions)
            {
                mQuestion.AnswerStyle = AnswerListStyle.Checkbox;
            }
            // The interface starts at the title line's Bottom, so the answers appear below the
            // title.
            base.BuildQuestionInterface(this.pnlThis, mDS3Question, this.ctlTitleLine.Bottom);
            base.Initialize(this.mlstQuestions, mDS3Question.QuestionID, mDS3Question.QuestionTitle);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only if it was
            // created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
