/*
 * Builds the K0500 nutritional-approaches checkbox question and its sub-questions, then lays out
 * the checkbox interface on this control's panel. Initialize fills mlstQuestions, with the C and D
 * options present only when the question map holds them. It then passes the list to the base
 * class. ChangeAnswer reacts to the A and B checkboxes by enabling question K0700A on the owning
 * page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto;

namespace Velreto.Client.MDS3.Questions
{
    public class K0500 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Client.Common.ctlLine ctlTitleLine;
        protected Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These fields hide the base fields of the same names, so each one is pointed at the base
        /// object; otherwise the panel and title line used in Initialize would be null here.
        /// </summary>
        public K0500(MDS3PageBase pageOwner)
            : base(pageOwner)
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
            // Capacity 5 is only a starting size; the list ends with 4 entries (primary, A, B, Z)
            // or up to 6 when both C and D are mapped.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(5);

            //Create the primary question.
            MDS3Question objPrimary = new MDS3Question("K0500", "Nutritional Approaches");
            objPrimary.AnswerStyle = AnswerListStyle.Checkbox;
            objPrimary.AnswerHeading = "<B>Check all that apply</B>";
            AddQuestion(objPrimary);

            //Add possible answers.
            objPrimary.AvailableAnswers.Add(new MDS3Answer("A", "<B>Parenteral/IV feeding"));
            objPrimary.AvailableAnswers.Add(new MDS3Answer("B", "<B>Feeding tube</B> - nasogastric or abdominal (PEG)"));

            //Add the sub-questions.
            AddQuestion(new MDS3Question("K0500A", "<B>Parenteral/IV feeding"));
            AddQuestion(new MDS3Question("K0500B", "<B>Feeding tube</B> - nasogastric or abdominal (PEG)"));

            // The answer and its sub-question are added together, so each checkbox code always has
            // a matching question entry.
            if (IsQuestionInMap("K0500C"))
            {
                objPrimary.AvailableAnswers.Add(new MDS3Answer("C", "<B>Mechanically altered diet</B> - require change in texture of food or liquids (e.g., pureed food, thickened liquids)"));
                AddQuestion(new MDS3Question("K0500C", "<B>Mechanically altered diet</B> - require change in texture of food or liquids (e.g., pureed food, thickened liquids)"));
            }
            if (IsQuestionInMap("K0500D"))
            {
                objPrimary.AvailableAnswers.Add(new MDS3Answer("D", "<B>Therapeutic diet</B> (e.g., low salt, diabetic, low cholesterol)"));
                AddQuestion(new MDS3Question("K0500D", "<B>Therapeutic diet</B> (e.g., low salt, diabetic, low cholesterol)"));
            }

            // Z is added last, so it follows C and D whenever they are present.
            objPrimary.AvailableAnswers.Add(new MDS3Answer("Z", "<B>None of the above"));
            AddQuestion(new MDS3Question("K0500Z", "<B>None of the above"));

            // Sub-questions are created without a style, so this loop sets every entry, the
            // primary included, to checkbox.
            foreach (MDS3Question objQuestion in mlstQuestions)
                objQuestion.AnswerStyle = AnswerListStyle.Checkbox;

            // Built before base.Initialize, placing the checkbox UI at the top of the title line.
            BuildQuestionInterface(pnlThis, objPrimary, ctlTitleLine.Top);
            base.Initialize(mlstQuestions, "K0500", "Nutritional Approaches");
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);

            // The sender is cast to Control, so a non-Control sender throws here. K0700A is
            // enabled whenever either the A or the B checkbox raises a change, whatever its new
            // state.
            if (((Control)sender).Name == "K0500A" || ((Control)sender).Name == "K0500B")
            {
                MDS3QuestionBase objQuestion = ParentPage.FindQuestion("K0700A");

                // FindQuestion can return null when the page has no K0700A, and in that case
                // nothing is enabled.
                if (objQuestion != null)
                    objQuestion.EnableQuestion(true);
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
