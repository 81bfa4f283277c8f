/*
 * Builds the N0400 medications checklist: one parent checkbox question whose answers are the drug
 * classes, plus a separate question for each class code such as N0400A. Classes A to D are always
 * present; E, F, G and the none-of-the-above Z are added to both the answer list and the questions
 * only when IsQuestionInMap reports that code. Initialize then builds the checkbox controls and
 * registers the questions with the base class.
 */
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class MedicationsReceivedQuestion : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base members of the same names and are pointed at the base
        /// instances in the constructor, so pnlThis and ctlTitleLine used in Initialize refer to
        /// the base controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;

        public MedicationsReceivedQuestion(MDS3PageBase pageOwner) : base(pageOwner)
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
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(8);

            //Add questions
            MDS3Question question = new MDS3Question("N0400", "Medications Received");
            question.AnswerStyle = AnswerListStyle.Checkbox;
            question.AnswerHeading = "<B>Check all medications the resident received at any time during the last 7 days or since admission/reentry if less than 7 days";
            AddQuestion(question);

            //Available answers with MDS 3.0 location identifiers
            question.AvailableAnswers.Add(new MDS3Answer("A", "<B>Antipsychotic"));
            question.AvailableAnswers.Add(new MDS3Answer("B", "<B>Antianxiety"));
            question.AvailableAnswers.Add(new MDS3Answer("C", "<B>Antidepressant"));
            question.AvailableAnswers.Add(new MDS3Answer("D", "<B>Hypnotic"));

            AddQuestion(new MDS3Question("N0400A", "<B>Antipsychotic"));
            AddQuestion(new MDS3Question("N0400B", "<B>Antianxiety"));
            AddQuestion(new MDS3Question("N0400C", "<B>Antidepressant"));
            AddQuestion(new MDS3Question("N0400D", "<B>Hypnotic"));

            // Each optional code adds an answer and a question together, keeping the two lists
            // aligned; with all four present the list holds nine questions, the parent plus A to G
            // and Z.
            if (IsQuestionInMap("N0400E"))
            {
                question.AvailableAnswers.Add(new MDS3Answer("E", "<B>Anticoagulant</B> (warfarin, heparin, or low-molecular weight heparin)"));
                AddQuestion(new MDS3Question("N0400E", "<B>Anticoagulant</B> (warfarin, heparin, or low-molecular weight heparin)"));
            }

            if (IsQuestionInMap("N0400F"))
            {
                question.AvailableAnswers.Add(new MDS3Answer("F", "<B>Antibiotic"));
                AddQuestion(new MDS3Question("N0400F", "<B>Antibiotic"));
            }

            if (IsQuestionInMap("N0400G"))
            {
                question.AvailableAnswers.Add(new MDS3Answer("G", "<B>Diuretic"));
                AddQuestion(new MDS3Question("N0400G", "<B>Diuretic"));
            }

            if (IsQuestionInMap("N0400Z"))
            {
                question.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above were received"));
                AddQuestion(new MDS3Question("N0400Z", "<B>None of the above were received"));
            }

            // Forces checkbox style on every question, including the per-class ones created above
            // without setting it.
            foreach (MDS3Question q in mlstQuestions)
            {
                q.AnswerStyle = AnswerListStyle.Checkbox;
            }

            // Runs after all optional answers are added, so the built interface includes them;
            // controls are placed relative to the top of the title line.
            BuildQuestionInterface(pnlThis, question, ctlTitleLine.Top);

            base.Initialize(mlstQuestions, "N0400", "Medications Received");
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
