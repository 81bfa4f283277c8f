/*
 * Lays out question-group controls (MDS3QuestionBase) top to bottom on a scrolling panel that
 * fills its parent, and runs page-wide operations over them. AddQuestion places each control below
 * the previous one using the running midxControlY offset, and records in ContainsInterview whether
 * any added group holds an interview question. ClearQuestions disposes the controls and resets
 * that offset, so stacking starts again at the top. Questions, GetAnswer and FindQuestion search
 * the questions of the current child groups on each call. The constructor reads MDSID from the
 * parent section, so that section must not be null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Xml.XPath;


namespace Velreto.Client.MDS3
{
    /// <summary>
    /// Page control base class for all MDS form pages
    /// </summary>
    public class MDS3PageBase : Panel
    {
        /// <summary>
        /// Default gap in pixels below each question control; it is also subtracted from the panel
        /// width when sizing every control.
        /// </summary>
        protected const int QUESTION_MARGIN = 3;
        protected int MDSID;
        /// <summary>
        /// Y coordinate for the next added control; AddQuestion advances it and ClearQuestions sets
        /// it back to zero.
        /// </summary>
        protected int midxControlY;
        protected bool mblnHasFormDataChanged;

        protected MDS3SectionBase mParentSection;
        protected bool mblnContainsInterview;

        /// <summary>
        /// Accessor for the page's MDS3 QuestionBase controls
        /// </summary>
        public List<MDS3Question> Questions
        {
            get
            {
                // A new list is built on every access; child controls that are not
                // MDS3QuestionBase are skipped, and questions come in Controls order.
                List<MDS3Question> lstQuestions = new List<MDS3Question>();
                foreach (Control c in this.Controls)
                {
                    if (c is MDS3QuestionBase)
                    {
                        lstQuestions.AddRange(((MDS3QuestionBase)c).Questions);
                    }
                }
                return lstQuestions;
            }
        }

        public bool HasFormDataChanged
        {
            get { return mblnHasFormDataChanged; }
            set { mblnHasFormDataChanged = value; }
        }

        public MDS3SectionBase ParentSection
        {
            get { return mParentSection; }
        }

        public bool ContainsInterview
        {
            get { return mblnContainsInterview; }
            set { mblnContainsInterview = value; }
        }

        public MDS3PageBase(MDS3SectionBase pParentSection)
        {
            // A null section throws here before the panel is initialised.
            MDSID = pParentSection.MDSID;
            mParentSection = pParentSection;
            InitializeComponent();
        }

        /// <summary>
        /// Base pages have nothing to set up and report success; derived pages can override this.
        /// </summary>
        public virtual bool Initialize()
        {
            return true;
        }

        public string GetAnswer(string pQuestionID)
        {
            // Takes the first match in control order; an unknown ID gives an empty string rather
            // than null, and a found answer is trimmed.
            MDS3Question question = this.Questions.Find(delegate(MDS3Question q) { return q.QuestionID == pQuestionID; });
            if (question != null)
            {
                return question.AnswerString.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// Add a question base control
        /// </summary>
        /// <param name="pQuestion"></param>
        public void AddQuestion(MDS3QuestionBase pQuestion)
        {
            AddQuestion(pQuestion, QUESTION_MARGIN);
        }

        public void AddQuestion(MDS3QuestionBase pQuestion, int pBottomMargin)
        {
            Controls.Add(pQuestion);
            pQuestion.AccessibleName = pQuestion.Name;
            // Each control goes at the current offset, which then moves down by its height plus
            // the margin; for example, two 40-pixel controls with the default margin sit at Y=0
            // and Y=43, and the next one goes at 86.
            pQuestion.Location = new Point(0, midxControlY);
            pQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pQuestion.Width = Width - QUESTION_MARGIN;
            midxControlY += pQuestion.Height + pBottomMargin;
            // The OR keeps the flag true once any group with an interview question has been added;
            // ClearQuestions does not reset it.
            ContainsInterview = ContainsInterview | pQuestion.Questions.Exists(delegate(MDS3Question q) { return q.IsInterview; });
        }

        /// <summary>
        /// Enable or disable the page
        /// </summary>
        /// <param name="pEnable"></param>
        public void EnablePage(bool pEnable)
        {
            foreach (Control c in Controls)
            {
                if (c is MDS3QuestionBase)
                {
                    ((MDS3QuestionBase)c).EnableQuestion(pEnable);
                }
            }
        }

        /// <summary>
        /// Returns the group control that holds the question, not the question itself, or null when
        /// no group has that ID.
        /// </summary>
        public MDS3QuestionBase FindQuestion(string pQuestionID)
        {
            foreach (Control c in Controls)
            {
                if (c is MDS3QuestionBase)
                {
                    MDS3QuestionBase question = (MDS3QuestionBase)c;
                    if (question.Questions.Find(delegate(MDS3Question q) { return q.QuestionID == pQuestionID; }) != null)
                    {
                        return question;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Clear all the page's MDS3 QuestionBase controls
        /// </summary>
        public void ClearQuestions()
        {
            // The count-down loop only sets how many passes run; each pass removes and disposes
            // whatever control is first, and the catch keeps one bad control from stopping the
            // rest.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                try
                {
                    Control c = Controls[0];
                    Controls.Remove(c);
                    c.Dispose();
                }
                catch
                {
                    //Ignore - something wrong with the disposed of control
                }
            }
            // Removes anything left after swallowed failures; resetting the offset makes the next
            // AddQuestion start at Y=0.
            Controls.Clear();
            midxControlY = 0;
        }

        public void CancelChanges()
        {
            // Only clears the flag; answers already held by the controls are not touched.
            mblnHasFormDataChanged = false;
        }

        public void MaskPage()
        {
            foreach (Control c in Controls)
            {
                if (c is MDS3QuestionBase)
                {
                    // Each input control of a group is passed back to that same group's
                    // MaskControl.
                    foreach (Control q in ((MDS3QuestionBase)c).AllUserInputControls())
                    {
                        ((MDS3QuestionBase)c).MaskControl(q);
                    }
                }
            }

        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MDS3PageBase
            // 
            this.AutoScroll = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "MDS3PageBase";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
