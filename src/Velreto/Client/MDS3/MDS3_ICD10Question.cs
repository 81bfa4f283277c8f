using System;

namespace Velreto.Client.MDS3
{
    /// <summary>
    /// MDS3.1 Nursing Home Assessment Question that represents an ICD10 Ccd
    /// with an ICD10 Description.
    /// </summary>   
    public class MDS3_ICD10Question : MDS3Question
    {  
        /// <summary>
        /// ICD10 code answers use these fields in place of the base question's answer value.
        /// </summary>
        private string mstrICD10Code = string.Empty;
        private string mstrICD10Desc = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pQuestionID"></param>
        /// <param name="pTitle"></param>
        public MDS3_ICD10Question(string pQuestionID, string pTitle)
            : base(pQuestionID, pTitle)
        {
        }

        /// <summary>
        /// The question's ICD10Code
        /// </summary>
        public string ICD10Code
        {
            set
            {
                mstrICD10Code = value;
            }
            get
            {
                return mstrICD10Code;
            }
        }

        /// <summary>
        /// The question's ICD10Description
        /// </summary>
        public string ICD10Desc
        {
            set
            {
                // The description is stored decoded and returned encoded, so setting it twice with
                // the same encoded text gives the same value.
                mstrICD10Desc = HtmlEncoding.HtmlDecode(value);
            }
            get
            {
                // The encoding runs on every read, so the text returned is already safe to put in
                // an XML attribute.
                return (HtmlEncoding.HtmlEncode(mstrICD10Desc));
            }
        }

        /// <summary>
        /// Answer string is the ICD10Code 
        /// </summary>
        public override string AnswerString
        {
            get
            {
                // The answer is the code alone. The description is written only in the XML field.
                return ICD10Code;
            }
        }

        /// <summary>
        /// for MDS3_ICD10 only.
        /// </summary>
        /// <returns></returns>
        public override string GetXmlFieldFormat()
        {   
            // The modifying user is taken from the cached SecurityContext each time the field is
            // written.
            string mUserID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;

            // Double quotes in the code are turned into apostrophes so they do not close the Value
            // attribute. The description already has its quotes encoded as &quot;.
            return "<Field Name=\"" + QuestionID + "\" Value=\"" + ICD10Code.Replace("\"", "\'") + "\" TextValue=\"" + ICD10Desc.Replace("\"", "\'") + "\" ModifyUser=\"" + mUserID + "\" />";
        }
    }
}
