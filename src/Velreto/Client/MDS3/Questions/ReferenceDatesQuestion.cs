/*
 * Collects the three X0700 dates, of which the form asks for one. Each date picker raises
 * ChangeAnswer, which names its inner text box after the picker before handing off to the base.
 * SetAnswer writes saved text back into the matching picker, and EnableQuestion unlocks each
 * picker from the X0600F answer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public partial class ReferenceDatesQuestion : MDS3QuestionBase
    {
        public ReferenceDatesQuestion(MDS3PageBase pageOwner)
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
            mlstQuestions = new List<MDS3Question>(3);

            AddQuestion(new MDS3Question("X0700A", "Assessment Reference Date", AnswerListStyle.Date));
            AddQuestion(new MDS3Question("X0700B", "Discharge Date", AnswerListStyle.Date));
            AddQuestion(new MDS3Question("X0700C", "Entry Date", AnswerListStyle.Date));

            base.Initialize(mlstQuestions, "X0700", "Date");
        }

        #endregion

        #region Event Methods
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // A picker's inner box is named txtDate, so the first event renames it and its
            // AccessibleName to the picker's name, e.g. X0700B; later events skip this step.
            if (((Control)sender).Name == "txtDate")
            {
                ((Control)sender).Name = ((Control)sender).Parent.Name;
                ((Control)sender).AccessibleName = ((Control)sender).Name;
            }
            base.ChangeAnswer(sender, e);
        }
        #endregion

        #region Helper Methods
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            // this is needed because there are 3 answers styled as Dates
            switch (pQuestionID)
            {
                case "X0700A":
                    this.X0700A.Text = pTextValue.ToString();
                    break;
                case "X0700B":
                    this.X0700B.Text = pTextValue.ToString();
                    break;
                case "X0700C":
                    this.X0700C.Text = pTextValue.ToString();
                    break;
            }
        }
        #endregion

        #region Enable Methods
        public override void EnableQuestion(bool pEnable)
        {
            base.EnableQuestion(pEnable);

            if (pEnable)
            {
                // Each picker is enabled when X0600F matches its code or when it already holds
                // text. Example: X0600F = "10" enables B, while A and C stay enabled only if
                // filled. The match is on strings, so "1" does not count as "01".
                string lstrAnswer = ParentSection.GetAnswer("X0600F");
                X0700A.Enabled = lstrAnswer == "99" || (lstrAnswer != "99" && X0700A.Text.Length > 0);
                X0700B.Enabled = ((lstrAnswer == "10") || (lstrAnswer == "11") || (lstrAnswer == "12") ? true : X0700B.Text.Length > 0);
                X0700C.Enabled = lstrAnswer == "01" || (lstrAnswer != "01" && X0700C.Text.Length > 0);
            }
        }
        #endregion
    }
}
