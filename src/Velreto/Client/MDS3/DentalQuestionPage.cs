/*
 * Builds the dental checklist page: one header question, L0200, whose checkbox options mirror a
 * set of per-item questions, L0200A through L0200Z. Options B, C, D, E and G, and their matching
 * per-item questions, appear only when IsQuestionInMap reports their item code, while A, F and Z
 * are always present. Initialize fills the question list, lays out the header's inputs under the
 * title line, and then hands the list to the base class. The constructor first copies the base
 * class's controls into same-named fields declared here, so layout in Initialize works on the
 * base's panel and title line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    namespace Questions
    {
        public class DentalQuestionPage : MDS3QuestionBase
        {
            private System.ComponentModel.IContainer components = null;

            public DentalQuestionPage(MDS3PageBase pageOwner)
                : base(pageOwner)
            {
                // The fields declared at the end of this class hide base members with the same
                // names, so each one starts out null until it is given the base's reference here.
                pnlThis = base.pnlThis;
                lblQuestionID = base.lblQuestionID;
                lblQuestionTitle = base.lblQuestionTitle;
                pnlTitleColor = base.pnlTitleColor;
                ctlTitleLine = base.ctlTitleLine;

                InitializeComponent();
            }

            #region "Initialization"

            public override void Initialize()
            {
                // The capacity is only a starting size, and the list grows past eight if more
                // questions are added.
                mlstQuestions = new List<MDS3Question>(8);

                MDS3Question question = new MDS3Question("L0200", "Dental");
                question.AnswerStyle = AnswerListStyle.Checkbox;
                question.AnswerHeading = "<B>Check all that apply</B>";
                question.AvailableAnswers.Add(new MDS3Answer("A", "<B>Broken or loosely fitting full or partial denture</B> (chipped, cracked, uncleanable, or loose)"));
                // Each optional answer here must use the same IsQuestionInMap check as its
                // per-item question below, or the header offers a box with no matching item. For
                // example, a map holding only L0200B and L0200G gives options A, B, F, G and Z,
                // and per-item questions L0200A, L0200B, L0200F, L0200G and L0200Z.
                if (IsQuestionInMap("L0200B"))
                {
                    question.AvailableAnswers.Add(new MDS3Answer("B", "<B>No natural teeth or tooth fragment(s)</B> (edentulous)"));
                }
                if (IsQuestionInMap("L0200C"))
                {
                    question.AvailableAnswers.Add(new MDS3Answer("C", "<B>Abnormal mouth tissue</B> (ulcers, masses, oral lesions, including under denture or partial if one is worn)"));
                }
                if (IsQuestionInMap("L0200D"))
                {
                    question.AvailableAnswers.Add(new MDS3Answer("D", "<B>Obvious or likely cavity or broken natural teeth"));
                }
                if (IsQuestionInMap("L0200E"))
                {
                    question.AvailableAnswers.Add(new MDS3Answer("E", "<B>Inflamed or bleeding gums or loose natural teeth"));
                }
                question.AvailableAnswers.Add(new MDS3Answer("F", "<B>Mouth or facial pain, discomfort or difficulty with chewing"));
                if (IsQuestionInMap("L0200G"))
                {
                    question.AvailableAnswers.Add(new MDS3Answer("G", "<B>Unable to examine"));
                }
                question.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above were present"));
                // The header question is fully built, answers included, before it is registered,
                // and the same instance is reused below for layout.
                AddQuestion(question);

                // The per-item questions are added in the same letter order as the header's answer
                // options.
                AddQuestion(new MDS3Question("L0200A", "<B>Broken or loosely fitting full or partial denture</B> (chipped, cracked, uncleanable, or loose)"));
                if (IsQuestionInMap("L0200B"))
                {
                    AddQuestion(new MDS3Question("L0200B", "<B>No natural teeth or tooth fragment(s)</B> (edentulous)"));
                }
                if (IsQuestionInMap("L0200C"))
                {
                    AddQuestion(new MDS3Question("L0200C", "<B>Abnormal mouth tissue</B> (ulcers, masses, oral lesions, including under denture or partial if one is worn)"));
                }
                if (IsQuestionInMap("L0200D"))
                {
                    AddQuestion(new MDS3Question("L0200D", "<B>Obvious or likely cavity or broken natural teeth"));
                }
                if (IsQuestionInMap("L0200E"))
                {
                    AddQuestion(new MDS3Question("L0200E", "<B>Inflamed or bleeding gums or loose natural teeth"));
                }
                AddQuestion(new MDS3Question("L0200F", "<B>Mouth or facial pain, discomfort or difficulty with chewing"));
                if (IsQuestionInMap("L0200G"))
                {
                    AddQuestion(new MDS3Question("L0200G", "<B>Unable to examine"));
                }
                AddQuestion(new MDS3Question("L0200Z", "<B>None of the above were present"));

                // The per-item questions are created here without an answer style, so this pass
                // gives every entry in the list the checkbox style before any inputs are built.
                foreach (MDS3Question questionSubItem in mlstQuestions)
                {
                    questionSubItem.AnswerStyle = AnswerListStyle.Checkbox;
                }

                // Use the "Header question" to proper place the line below it
                BuildQuestionInterface(this.pnlThis, question, this.ctlTitleLine.Top);

                // The question list must be complete, and its inputs built, before the base masks them.
                base.Initialize(mlstQuestions, "L0200", "Dental");
            }

            #endregion

            #region "Clean-up"

            /// <summary>
            /// Disposes the designer container only on an explicit dispose, then lets the base
            /// class release its own resources.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #endregion

            #region "Designer Generated Code"

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }

            #endregion

            #region Containership Handling

            /// <summary>
            /// These fields hide the base class's fields of the same name and hold the references
            /// copied in the constructor.
            /// </summary>
            protected System.Windows.Forms.Label lblQuestionID;
            protected System.Windows.Forms.Label lblQuestionTitle;
            protected Velreto.Client.Common.ctlLine ctlTitleLine;
            protected Velreto.Client.Common.PanelNotification pnlThis;
            protected Panel pnlTitleColor;

            #endregion
        }
    }
}
