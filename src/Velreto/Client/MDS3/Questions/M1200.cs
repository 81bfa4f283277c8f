/*
 * Sets up the form section for item M1200. It has one parent checkbox question that lists ten
 * lettered treatment answers. It also adds ten child questions, each coded as the item code
 * followed by one answer letter. The constructor copies the base class's controls into fields of
 * the same name, then runs the designer setup. Initialize fills the question list, builds the
 * parent question's interface in the panel and then passes the list to the base initializer.
 */
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class M1200 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;

        public M1200(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These fields hide the base fields of the same names, so copying the base controls
            // here makes this class's references point at the existing controls instead of staying
            // null.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            this.InitializeComponent();
        }

        public override void Initialize()
        {
            // The 10 only sets the list's starting capacity, and the list grows if more questions
            // are added.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(10);
            MDS3Question q = new MDS3Question("M1200", "Skin and Ulcer Treatments");
            q.AnswerStyle = AnswerListStyle.Checkbox;
            q.AnswerHeading = "<B>Check all that apply</B>";
            q.AvailableAnswers.Add(new MDS3Answer("A", "<B>Pressure reducing device for chair"));
            q.AvailableAnswers.Add(new MDS3Answer("B", "<B>Pressure reducing device for bed"));
            q.AvailableAnswers.Add(new MDS3Answer("C", "<B>Turning/repositioning program"));
            q.AvailableAnswers.Add(new MDS3Answer("D", "<B>Nutrition or hydration intervention</B> to manage skin problems"));
            q.AvailableAnswers.Add(new MDS3Answer("E", "<B>Pressure ulcer care"));
            q.AvailableAnswers.Add(new MDS3Answer("F", "<B>Surgical wound care"));
            q.AvailableAnswers.Add(new MDS3Answer("G", "<B>Application of nonsurgical dressings</B> (with or without topical medications) other than to feet"));
            q.AvailableAnswers.Add(new MDS3Answer("H", "<B>Applications of ointments/medications</B> other than to feet"));
            q.AvailableAnswers.Add(new MDS3Answer("I", "<B>Application of dressings to feet</B> (with or without topical medications)"));
            q.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above</B> were provided"));
            this.AddQuestion(q);

            // Each child code is the item code plus one answer letter, so "M1200" with answer "G"
            // gives "M1200G". These codes and texts must stay in step with the answer list above.
            this.AddQuestion(new MDS3Question("M1200A", "<B>Pressure reducing device for chair"));
            this.AddQuestion(new MDS3Question("M1200B", "<B>Pressure reducing device for bed"));
            this.AddQuestion(new MDS3Question("M1200C", "<B>Turning/repositioning program"));
            this.AddQuestion(new MDS3Question("M1200D", "<B>Nutrition or hydration intervention</B> to manage skin problems"));
            this.AddQuestion(new MDS3Question("M1200E", "<B>Pressure ulcer care"));
            this.AddQuestion(new MDS3Question("M1200F", "<B>Surgical wound care"));
            this.AddQuestion(new MDS3Question("M1200G", "<B>Application of nonsurgical dressings</B> (with or without topical medications) other than to feet"));
            this.AddQuestion(new MDS3Question("M1200H", "<B>Applications of ointments/medications</B> other than to feet"));
            this.AddQuestion(new MDS3Question("M1200I", "<B>Application of dressings to feet</B> (with or without topical medications)"));
            this.AddQuestion(new MDS3Question("M1200Z", "<B>None of the above</B> were provided"));

            // This sets the checkbox style on every question in the list, including the parent
            // that already has it.
            foreach (MDS3Question childQ in this.mlstQuestions)
            {
                childQ.AnswerStyle = AnswerListStyle.Checkbox;
            }
            // Only the parent question is built into the panel, positioned relative to the title
            // line's top edge.
            BuildQuestionInterface(pnlThis, q, this.ctlTitleLine.Top);
            // This runs last so the base class gets the fully populated list.
            base.Initialize(mlstQuestions, "M1200", "Skin and Ulcer Treatments");

        }

        protected override void Dispose(bool disposing)
        {
            // components is set only in InitializeComponent, so this check skips disposal when
            // that setup never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
