/*
 * Builds the restorative-nursing question block: ten day-count questions, each answered through
 * its own dropdown. The constructor copies the base panels and labels into hiding fields before
 * InitializeComponent lays out the controls. Initialize must run after construction. It gives
 * every question the same ten answer codes, fills each combo box from that list, and then hands
 * the questions to the base class. The designer wires every combo box's SelectedIndexChanged to
 * ChangeAnswer, which passes straight to the base handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Velreto.Client.MDS3.Questions
{
    public partial class O0500 : MDS3QuestionBase
    {
        /// <summary>
        /// These `new` fields hide the base members of the same names, so InitializeComponent's
        /// `this.pnlThis`, `this.pnlTitleColor` and `this.ctlTitleLine` resolve to them.
        /// </summary>
        protected new System.Windows.Forms.Label lblQuestionID;
        protected new System.Windows.Forms.Label lblQuestionTitle;
        protected new Velreto.Client.Common.ctlLine ctlTitleLine;
        protected new Velreto.Client.Common.PanelNotification pnlThis;
        protected new System.Windows.Forms.Panel pnlTitleColor;

        public O0500(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These must be copied before InitializeComponent runs, because it adds controls to
            // pnlThis and suspends layout on pnlTitleColor; a null field there would throw.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

    		InitializeComponent();
        }

        public override void Initialize()
        {
            // The list is replaced on every call, and its capacity of 10 matches the ten questions
            // added below.
            this.mlstQuestions = new List<MDS3Question>(10);

            //Default Question(s)
            AddQuestion(new MDS3Question("O0500A","Range of motion (passive)"));
            AddQuestion(new MDS3Question("O0500B","Range of motion (active)"));
            AddQuestion(new MDS3Question("O0500C","Splint or brace assistance"));
            AddQuestion(new MDS3Question("O0500D","Bed mobility"));
            AddQuestion(new MDS3Question("O0500E","Transfer"));
            AddQuestion(new MDS3Question("O0500F","Walking"));
            AddQuestion(new MDS3Question("O0500G","Dressing and/or grooming"));
            AddQuestion(new MDS3Question("O0500H","Eating and/or swallowing"));
            AddQuestion(new MDS3Question("O0500I","Amputation/prostheses care"));
            AddQuestion(new MDS3Question("O0500J","Communication"));

            //Setup answers
            foreach (MDS3Question question in this.mlstQuestions)
            {
                //Need to override the default ComboXList for AnswerStyle Dropdown.
                question.AnswerStyle = AnswerListStyle.Dropdown;
                //The answers are generated for all questions, but all process the same, don't make different answers
                question.AvailableAnswers.Add(new MDS3Answer("",""));
                // The answer codes are a blank entry, then the day counts 0 through 7, then "-",
                // so the list holds ten entries.
                question.AvailableAnswers.Add(new MDS3Answer("0", "0"));
                question.AvailableAnswers.Add(new MDS3Answer("1", "1"));
                question.AvailableAnswers.Add(new MDS3Answer("2", "2"));
                question.AvailableAnswers.Add(new MDS3Answer("3", "3"));
                question.AvailableAnswers.Add(new MDS3Answer("4", "4"));
                question.AvailableAnswers.Add(new MDS3Answer("5", "5"));
                question.AvailableAnswers.Add(new MDS3Answer("6", "6"));
                question.AvailableAnswers.Add(new MDS3Answer("7", "7"));
                question.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            }
            
            //add these dang dropdowns
            foreach (MDS3Answer questionAnswer in this.mlstQuestions[0].AvailableAnswers)
            {
                // Combo items come only from the first question's answers, which works because
                // every question gets an identical list. Combo index i therefore matches
                // AvailableAnswers[i]; for example, index 8 is "7".
                this.O0500A.Items.Add(questionAnswer.AnswerCode);
                this.O0500B.Items.Add(questionAnswer.AnswerCode);
                this.O0500C.Items.Add(questionAnswer.AnswerCode);
                this.O0500D.Items.Add(questionAnswer.AnswerCode);
                this.O0500E.Items.Add(questionAnswer.AnswerCode);
                this.O0500F.Items.Add(questionAnswer.AnswerCode);
                this.O0500G.Items.Add(questionAnswer.AnswerCode);
                this.O0500H.Items.Add(questionAnswer.AnswerCode);
                this.O0500I.Items.Add(questionAnswer.AnswerCode);
                this.O0500J.Items.Add(questionAnswer.AnswerCode);
            }

            // This call comes after the combo boxes are filled, so their items exist when the base
            // class receives the questions.
            base.Initialize(this.mlstQuestions,"O0500", "Restorative Nursing Programs");
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender,e);
        }

	}
    
}
