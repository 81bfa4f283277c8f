/*
 * Holds a coded answer with its description, and saves the code as the field's Value and the
 * description as its TextValue.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.MDS3
{
    public class MDS3_ICD9Question : MDS3Question
    {
        public MDS3_ICD9Question(string pQuestionID, string pTitle) : base(pQuestionID, pTitle) 
        {

        }

        #region Properties

        /// <summary>
        /// Both start empty, so an unanswered question saves empty Value and TextValue attributes.
        /// </summary>
        string mstrICD9Code = string.Empty, mstrICD9Desc = string.Empty;

        public string ICD9Code
        {
            get { return mstrICD9Code; }
            set { mstrICD9Code = value; }
        }

        public string ICD9Desc
        {
            // The description is stored decoded and returned HTML-encoded, so the XML attribute
            // gets encoded text.
            get { return HtmlEncoding.HtmlEncode(mstrICD9Desc); }
            set { mstrICD9Desc = HtmlEncoding.HtmlDecode(value); }
        }

        /// <summary>
        /// Anything that reads AnswerString, such as the section's GetAnswer, sees only the code
        /// and never the description.
        /// </summary>
        public override string AnswerString
        {
            get
            {
                return ICD9Code;
            }
        }

        #endregion

        public override string GetXmlFieldFormat()
        {
            string strUserName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;

            // Double quotes in the code and the description become single quotes, so neither can
            // end its attribute early.
            return "<Field" +
                @" Name=""" + QuestionID + @"""" +
                @" Value=""" + ICD9Code.Replace("\"", "'") + @"""" +
                @" TextValue=""" + ICD9Desc.Replace("\"", "'") + @"""" +
                @" ModifyUser=""" + strUserName + @"""" +
                @" />";
        }
    }
}
