/*
 * Reuses Z0500's signature-and-date block for item V0200B. The constructor renames Z0500's two
 * input controls to V0200B1 and V0200B2 and relabels their captions. Initialize registers two
 * questions under those same ids. SetAnswer raises bHasSignature when a non-empty signature
 * arrives, and ValidateAnswers checks only the date text. The renaming must happen in the
 * constructor, because ValidateAnswers looks the date control up by its new name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// V0200B: signature (B1) and date (B2) of the RN Assessment Coordinator who completed the
    /// CAAs. These are Z0500's two entries under V0200's ids; MDS3SectionBase reads bHasSignature
    /// on save of Section V.
    /// </summary>
    public class V0200 : Z0500
    {
        public V0200(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            this.Name = "V0200";
            // Only direct children of pnlThis are visited. Z0500A becomes V0200B1 and Z0500B
            // becomes V0200B2, and each control's AccessibleName gets the same value as its Name.
            foreach (Control c in pnlThis.Controls)
            {
                if (c.Name == "Z0500A" || c.Name == "Z0500B")
                    c.Name = c.AccessibleName = (c.Name == "Z0500A" ? "V0200B1" : "V0200B2");
                else if (c.Name == "label1")
                    c.Text = "B1. Signature";
                else if (c.Name == "label2")
                    c.Text = "B2. Date RN Assessment Coordinator signed the CAAs as complete:";
            }
        }

        public override void Initialize()
        {
            // Resetting here means the flag reflects only signatures passed to SetAnswer after the
            // latest Initialize.
            bHasSignature = false;

            mlstQuestions = new List<MDS3Question>(2);
            AddQuestion(new MDS3Question("V0200B1", "Signature", AnswerListStyle.Text));
            AddQuestion(new MDS3Question("V0200B2", "Date RN Assessment Coordinator signed the CAAs as complete", AnswerListStyle.Date));

            Initialize(mlstQuestions, "V0200", "Care Area Assessments (CAAs) and Care Planning");
        }

        public override void SetAnswer(string pQuestionID, object pValue)
        {
            // A blank signature leaves the flag as it was instead of clearing it, and V0200B2
            // answers never touch it. pValue must not be null, since ToString is called on it.
            if (pQuestionID == "V0200B1" && pValue.ToString().Length > 0)
            {
                bHasSignature = true;
            }

            base.SetAnswer(pQuestionID, pValue);
        }

        public override bool ValidateAnswers()
        {
            StringBuilder strMessage = new StringBuilder();
            DateTime dteResult;

            // The lookup finds a control only because the constructor renamed Z0500B. Blank text
            // passes, and anything else must parse in the current culture.
            string strDate = pnlThis.Controls["V0200B2"].Text;
            if (strDate.Length > 0 && !DateTime.TryParse(strDate, out dteResult))
                strMessage.AppendLine("V0200B2:  'Date RN Assessment Coordinator signed the CAAs as complete' must contain a valid date.");

            return ProcessValidationMessage(ref strMessage);
        }
    }
}
