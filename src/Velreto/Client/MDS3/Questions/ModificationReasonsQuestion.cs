/*
 * Shows the X0900 reasons as a checkbox group built from a parent question with six answers, plus
 * a text box for the Other reason. Initialize picks the instruction label and registers the
 * questions. EnableQuestion reads the record-type answer (A0050 on version 11 forms, X0100
 * otherwise) and enables the group only when it is 2 or when answers already exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public partial class ModificationReasonsQuestion : MDS3QuestionBase
    {
        /// <summary>
        /// Base controls are copied into the redeclared fields before InitializeComponent
        /// dereferences them.
        /// </summary>
        public ModificationReasonsQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }


        #region Initialization
        public override void Initialize()
        {
            if (ParentSection.MDS3Form.IsVersion11)
            {
                label1.Text = "- Complete only if Type of Record is to modify a record in error (A0050 = 2)";
            }
            else
            {
                label1.Text = "- Complete only if Type of Record is to modify a record in error (X0100 = 2)";
            }

            // The list ends up with eight entries: the parent, six per-reason children and
            // X0900Z2. The capacity is only a starting size.
            mlstQuestions = new List<MDS3Question>(6);

            MDS3Question parent = new MDS3Question("X0900", "Reasons for Modification");
            parent.AnswerStyle = AnswerListStyle.Checkbox;
            parent.AnswerHeading = "<B>Check all that apply";
            parent.AvailableAnswers.Add(new MDS3Answer("A", "<B>Transcription error"));
            parent.AvailableAnswers.Add(new MDS3Answer("B", "<B>Data entry error"));
            parent.AvailableAnswers.Add(new MDS3Answer("C", "<B>Software product error"));
            parent.AvailableAnswers.Add(new MDS3Answer("D", "<B>Item coding error"));
            parent.AvailableAnswers.Add(new MDS3Answer("E", "<B>End of Therapy - Resumption (EOT-R) date"));
            parent.AvailableAnswers.Add(new MDS3Answer("Z", "<B>Other error requiring modification"));
            AddQuestion(parent);
            AddQuestion(new MDS3Question("X0900A", "<B>Transcription error"));
            AddQuestion(new MDS3Question("X0900B", "<B>Data entry error"));
            AddQuestion(new MDS3Question("X0900C", "<B>Software product error"));
            AddQuestion(new MDS3Question("X0900D", "<B>Item coding error"));
            AddQuestion(new MDS3Question("X0900E", "<B>End of Therapy - Resumption (EOT-R) date"));
            AddQuestion(new MDS3Question("X0900Z", "<B>Other error requiring modification"));
            MDS3Question q = AddQuestion(new MDS3Question("X0900Z2", "<B>Other specify"));

            // This marks every entry as a checkbox, X0900Z2 included, so the Text style for
            // X0900Z2 has to be set after the loop or it would be overwritten.
            foreach (MDS3Question child in mlstQuestions)
            {
                child.AnswerStyle = AnswerListStyle.Checkbox;
            }

            q.AnswerStyle = AnswerListStyle.Text;

            // Builds the answer controls from the parent's answer list into pnlThis, with the
            // title line's Top as the layout reference.
            BuildQuestionInterface(pnlThis, parent, ctlTitleLine.Top);

            base.Initialize(mlstQuestions, "X0900", "Reasons for Modification");
        }

        #endregion

        #region Event Methods
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        public override void EnableQuestion(bool pEnable)
        {
            // Only an enable request with no recorded answer is checked. A disable passes through
            // unchanged, and existing answers keep the group enabled. Example: on version 11 with
            // A0050 = "1" and nothing checked, pEnable becomes false.
            if (pEnable && !HasValue)
            {
                if (ParentSection.MDS3Form.IsVersion11)
                {
                    pEnable = ParentSection.MDS3Form.QueryCurrentAnswer("A0050") == "2";
                }
                else
                {
                    pEnable = ParentSection.GetAnswer("X0100") == "2";
                }
            }
            base.EnableQuestion(pEnable);
        }
        #endregion
    }
}
