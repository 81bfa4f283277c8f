/*
 * Holds one form question: its ID, title, answer value, answer-list style and selectable answers,
 * plus a link to the group control that owns it. GetXmlFieldFormat turns the current answer into a
 * Field element for saving and submission. Radio and dropdown answers get a nested child Field for
 * the chosen answer, and date answers are rewritten as yyyyMMdd. Checkbox questions without their
 * own answer list get a blank or "0" value, worked out from sibling questions, the owning group
 * and values on the form. That checkbox path needs ParentQuestionBase set, and for some ID
 * prefixes its section and form; the user name comes from a SecurityContext read from the cache.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;

namespace Velreto.Client.MDS3
{
    /// <summary>
    /// Base class for all MDS form questions
    /// </summary>
    public class MDS3Question
    {
        protected AnswerListStyle mStyle;
        protected List<MDS3Answer> mlstAvailableAnswers;
        protected bool mblnIsYesNo;
        protected bool mblnIsInterview;

        protected MDS3QuestionBase mParentQuestionBase;

        /// <summary>
        /// AnswerStyle is left at the enum's default value with this constructor.
        /// </summary>
        public MDS3Question(string pQuestionID, string pTitle)
        {
            QuestionID = pQuestionID;
            QuestionTitle = pTitle;
        }

        public MDS3Question(string pQuestionID, string pTitle, AnswerListStyle pStyle)
        {
            QuestionID = pQuestionID;
            QuestionTitle = pTitle;
            AnswerStyle = pStyle;
        }

        protected string mstrQuestionID = string.Empty;

        public string QuestionID
        {
            get { return mstrQuestionID; }
            set { mstrQuestionID = value; }
        }

        protected string mstrQuestionTitle = string.Empty;

        public string QuestionTitle
        {
            get { return mstrQuestionTitle;}
            set { mstrQuestionTitle = value; }
        }

        /// <summary>
        /// Starts as an empty string, not null, so AnswerString is empty until an answer is set;
        /// AnswerString also maps a null answer to empty.
        /// </summary>
        protected object mobjAnswer = string.Empty;

        public object Answer
        {
            get { return mobjAnswer; }
            set { mobjAnswer = value; }
        }

        public virtual string AnswerString
        {
            get 
            { 
                if (Answer != null) 
                    return Answer.ToString(); 
                else 
                    return string.Empty;
            }
        }

        public MDS3Answer SelectedAnswer
        {
            // Looks up AnswerString among the codes in AvailableAnswers; this is null when nothing
            // matches, which includes an unanswered question unless some answer has an empty code.
            get { return FindAnswer(AnswerString); }
        }

        protected string mstrAnswerHeading = string.Empty;

        
        public string AnswerHeading
        {
            get { return mstrAnswerHeading; }
            set { mstrAnswerHeading = value; }
        }

        public AnswerListStyle AnswerStyle
        {
            get { return mStyle; }
            set { mStyle = value; }
        }

        public List<MDS3Answer> AvailableAnswers
        {
            get 
            {
                // Created on first access, so callers can add answers without checking for null.
                if (mlstAvailableAnswers == null)
                    mlstAvailableAnswers = new List<MDS3Answer>();
                return mlstAvailableAnswers; 
            }
            set { mlstAvailableAnswers = value; }
        }

        public bool IsYesNo
        {
            get { return mblnIsYesNo; }
            set {
                mblnIsYesNo = value;
                // Setting true replaces any existing list with two answers, codes "0" and "1";
                // setting false leaves the current list as it is.
                if (value)
                {
                    mlstAvailableAnswers = new List<MDS3Answer>(2);
                    mlstAvailableAnswers.Add(new MDS3Answer("0", "<B>No</B>"));
                    mlstAvailableAnswers.Add(new MDS3Answer("1", "<B>Yes</B>"));
                }
            }
        }

        public bool IsInterview
        {
            get { return mblnIsInterview; }
            set { mblnIsInterview = value; }
        }

        /// <summary>
        /// int.MinValue is what the index holds until a caller assigns one.
        /// </summary>
        protected int mintPageIndex = int.MinValue;

        public int PageIndex
        {
            get { return mintPageIndex; }
            set { mintPageIndex = value; }
        }

        public MDS3QuestionBase ParentQuestionBase
        {
            get { return mParentQuestionBase; }
            set { mParentQuestionBase = value; }
        }

        protected bool mblnIncludeDashAnswer = true;

        public bool IncludeDashAnswer
        {
            get { return mblnIncludeDashAnswer; }
            set { mblnIncludeDashAnswer = value; }
        }


        public MDS3Answer FindAnswer(string pAnswerCode)
        {
            // Uses an exact, case-sensitive code comparison and returns the first match or null.
            return AvailableAnswers.Find(delegate(MDS3Answer a) { return a.AnswerCode == pAnswerCode; });
        }

        /// <summary>
        /// Formats the Question's answer as an xml question element for form submission and saving
        /// </summary>
        /// <returns></returns>
        public virtual string GetXmlFieldFormat()
        {
            // Checkbox questions with their own answer list produce no element, so only checkboxes
            // without answers reach the checkbox branch below.
            if (AnswerStyle == AnswerListStyle.Checkbox && AvailableAnswers.Count > 0)
                return string.Empty;
            StringBuilder xmlField = new StringBuilder();
            // The cache must hold a SecurityContext under this key, or this line throws.
            string strUser = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
            // The value is HTML-encoded for the attribute; the later selection test still uses the
            // raw AnswerString.
            string strAnswer = HtmlEncoding.HtmlEncode(AnswerString);
            string strTextValue = string.Empty;


            if (AnswerStyle == AnswerListStyle.Checkbox)
            {
                // For IDs starting with "I", the value is blank when the owning group's
                // SectionHasValue is false; otherwise an unchecked box becomes "0".
                if (QuestionID.StartsWith("I"))
                {
                    if (!ParentQuestionBase.SectionHasValue)
                    {
                        strAnswer = string.Empty;
                    }
                    else if (strAnswer.Length == 0)
                    {
                        strAnswer = "0";
                    }
                }
                else
                {
                    // Set when a prefix rule below has decided the value, so the HasValue fallback
                    // at the end is skipped.
                    bool blnAnswerResolved = false;

                    //Handle Other Moires on O0100A1/B1
                    if (QuestionID.StartsWith("O0100") && QuestionID.EndsWith("1"))
                    {
                        if (strAnswer == string.Empty || strAnswer == "0")
                        {
                            strAnswer = string.Empty;
                            blnAnswerResolved = true;
                            string strOtherBenefitAnswer = ParentQuestionBase.FindQuestion("O0100Z1") != null ? "1" : "2";
                            foreach (MDS3Question q in ParentQuestionBase.Questions)
                            {
                                if (q.QuestionID != QuestionID && q.QuestionID.EndsWith(strOtherBenefitAnswer) && q.AnswerString != string.Empty && q.AnswerString != "0")
                                {
                                    strAnswer = "0";
                                    break;
                                }
                            }
                        }
                    }
                    if (QuestionID.StartsWith("K0510"))
                    {
                        if (strAnswer == string.Empty || strAnswer == "0")
                        {
                            strAnswer = string.Empty;
                            blnAnswerResolved = true;
                            // The suffix follows this question's last character: IDs ending "1"
                            // compare against "1", all others against "2".
                            string strOtherTherapyAnswer = QuestionID.EndsWith("1") ? "1" : "2";
                            // && binds tighter than ||, so this reads as (form type 8 and A0310G
                            // equal to "2") or form type 7.
                            if (ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 8 && ParentQuestionBase.ParentSection.MDS3Form.QueryCurrentAnswer("A0310G") == "2" ||
                                ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 7)
                            {
                                // On this path only IDs ending in "A" or "B" plus the suffix can
                                // become "0"; other K0510 boxes stay blank.
                                if (QuestionID.EndsWith("A" + strOtherTherapyAnswer) || QuestionID.EndsWith("B" + strOtherTherapyAnswer))
                                {
                                    DateTime mdsAdmissionDate = DateTime.MaxValue;
                                    try
                                    {
                                        // A1600 is read as yyyyMMdd and rebuilt as month/day/year
                                        // for parsing; if it is missing, too short or cannot be
                                        // parsed, the exception is swallowed and the date stays at
                                        // MaxValue.
                                        string strMDSAdmissionDate = ParentQuestionBase.ParentSection.MDS3Form.QueryCurrentAnswer("A1600");
                                        mdsAdmissionDate = DateTime.Parse(strMDSAdmissionDate.Substring(4, 2) + "/" + strMDSAdmissionDate.Substring(6, 2) + "/" + strMDSAdmissionDate.Substring(0, 4));
                                    }
                                    catch { }
                                    // With MaxValue the difference is hugely negative, so
                                    // TotalDays < 7 holds; when the suffix is "1" and the
                                    // reference date is 10 days after admission, the box stays
                                    // blank, and when the suffix is "2" it always becomes "0".
                                    TimeSpan difference = ParentQuestionBase.ParentSection.MDS3Form.AssessmentReferenceDate - mdsAdmissionDate;
                                    if (strOtherTherapyAnswer != "1" || difference.TotalDays < 7)
                                    {
                                        strAnswer = "0";
                                    }
                                }
                            }
                            else
                            {
                                // On other forms the sibling rule applies: the box becomes "0"
                                // when another question in the group ending with the suffix has an
                                // answer that is neither empty nor "0".
                                foreach (MDS3Question q in ParentQuestionBase.Questions)
                                {
                                    if (q.QuestionID != QuestionID && q.QuestionID.EndsWith(strOtherTherapyAnswer) && q.AnswerString != string.Empty && q.AnswerString != "0")
                                    {
                                        strAnswer = "0";
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (QuestionID.StartsWith("M0100"))
                    {
                        if (strAnswer == string.Empty || strAnswer == "0")
                        {
                            // For form types 8, 9 and 10 with a reference date on or after the
                            // fixed cutoff date, an unchecked box becomes "0" and counts as
                            // resolved; otherwise it falls through to the group check.
                            if (ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 8 ||
                                ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 9 ||
                                ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 10)
                            {
                                if (ParentQuestionBase.ParentSection.MDS3Form.AssessmentReferenceDate >= DateTime.Parse("4/1/2012"))
                                {
                                    strAnswer = "0";
                                    blnAnswerResolved = true;
                                }
                            }
                        }
                    }

                    // Skipped when the O0100…1 rule has already decided; for form type 8 on or
                    // after the cutoff date, an unchecked box becomes "0".
                    if (!blnAnswerResolved && QuestionID.StartsWith("O0100"))
                    {
                        if (strAnswer == string.Empty || strAnswer == "0")
                        {
                            if (ParentQuestionBase.ParentSection.MDS3Form.FormTypeID == 8 &&
                                ParentQuestionBase.ParentSection.MDS3Form.AssessmentReferenceDate >= DateTime.Parse("4/1/2012"))
                            {
                                strAnswer = "0";
                                blnAnswerResolved = true;
                            }
                        }
                    }

                    if (!blnAnswerResolved)
                    {
                        // When no rule decided, the value is blank if the group has no value, an
                        // unanswered box becomes "0", and a checked value is kept.
                        if (!ParentQuestionBase.HasValue)
                        {
                            strAnswer = string.Empty;
                        }
                        else if (strAnswer.Length == 0)
                        {
                            strAnswer = "0";
                        }
                    }
                }
            }
            else if (AnswerStyle == AnswerListStyle.Date && strAnswer.Length > 0)
            {
                // The entered text goes out as TextValue; if it cannot be parsed as a date, Value
                // keeps the encoded text unchanged.
                strTextValue = strAnswer;
                DateTime dt;
                if (DateTime.TryParse(strAnswer, out dt))
                {
                    strAnswer = dt.ToString("yyyyMMdd");
                }
            }

            // The opening tag is left open here; each style branch below closes it in its own way.
            xmlField.Append(@"<Field Name=""" + QuestionID + @""" Value=""" + strAnswer + @""" ModifyUser=""" + strUser + @""" ");
            if (AnswerStyle == AnswerListStyle.Radio || AnswerStyle == AnswerListStyle.Dropdown)
            {
                xmlField.Append(">" + Environment.NewLine);
                // With no matching answer code, the element is closed without a child Field.
                if (AnswerString.Length > 0)
                {
                    MDS3Answer answer = SelectedAnswer;
                    if (answer != null)
                    {
                        // Bold, underline and italic tags are removed, and double quotes become
                        // single quotes so the attribute stays well-formed; for example, answer
                        // "1" with text "<B>Yes</B>" gives a child with Name "1", TextValue "Yes"
                        // and Value "1".
                        strTextValue = answer.AnswerText.Replace("<B>", "").Replace("</B>", "");
                        strTextValue = strTextValue.Replace("<U>", "").Replace("</U>", "");
                        strTextValue = strTextValue.Replace("<I>", "").Replace("</I>", "");
                        xmlField.AppendLine(@"<Field Name=""" + answer.AnswerCode + @""" TextValue=""" + strTextValue.Replace(@"""", @"'") + @""" Value=""" + strAnswer + @""" ModifyUser=""" + strUser + @""" />");
                    }
                }
                xmlField.Append("</Field>");
            }
            else if (AnswerStyle == AnswerListStyle.Date)
            {
                // An empty date answer skips the conversion above, so it is written with
                // TextValue="".
                xmlField.Append(@"TextValue=""" + strTextValue + @""" />");
            }
            else if (AnswerStyle == AnswerListStyle.Checkbox)
            {
                // Checkbox and all other styles close the element with no TextValue.
                xmlField.Append("/>");
            }
            else
            {
                xmlField.Append("/>");
            }
            return xmlField.ToString();

        }
    }
}
