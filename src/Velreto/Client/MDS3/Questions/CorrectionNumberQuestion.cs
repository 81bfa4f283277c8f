/*
 * Holds one free-text answer, X0800, in a text box whose edits go through ChangeAnswer to the base
 * class. Initialize registers the question, and ValidateAnswers accepts either an empty box or
 * whole-number text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public partial class CorrectionNumberQuestion : MDS3QuestionBase
    {
        /// <summary>
        /// The designer partial redeclares pnlThis and the title fields, and they start null. They
        /// must point at the base controls before InitializeComponent, which calls
        /// this.pnlThis.SuspendLayout and adds children to it.
        /// </summary>
        public CorrectionNumberQuestion(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();

            // InitializeComponent names the box X0800A; renaming it afterwards makes its Name
            // equal the X0800 question ID.
            this.X0800A.Name = "X0800";
        }

        #region Initialization
        public override void Initialize()
        {
            mlstQuestions = new List<MDS3Question>(1);

            MDS3Question q = new MDS3Question("X0800", "Correction Number");
            q.AnswerStyle = AnswerListStyle.Text; 
            
            AddQuestion(q);

            base.Initialize(mlstQuestions, "X0800", "Correction Number");
        }

        #endregion

        #region Event Methods
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        #endregion

        #region Validation
        public override bool ValidateAnswers()
        {
            System.Text.StringBuilder lsb = new System.Text.StringBuilder();

            int llAnswer = 0;
            // int.TryParse accepts "3" or " -2 ", but "2.5", "3a" or a value beyond Int32 range
            // fails and adds the message.
            if (X0800A.Text.Length > 0 && !int.TryParse(X0800A.Text, out llAnswer))
            {
                lsb.AppendLine("X0800:  'Correction Number' must contain a valid number.");
            }

            return ProcessValidationMessage(ref lsb);
        }
        #endregion
    }
}
