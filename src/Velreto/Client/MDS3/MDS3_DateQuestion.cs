/*
 * Describes a date question whose saved field turns typed or partial date text into one fixed day,
 * written both as a yyyyMMdd Value and as MM/dd/yyyy display text, with the escaped raw entry kept
 * beside them.
 */
using System;
using System.Text.RegularExpressions;

namespace Velreto.Client.MDS3
{
    public class MDS3_DateQuestion : MDS3Question
    {
        public MDS3_DateQuestion(string pQuestionID, string pTitle)
            : base(pQuestionID, pTitle)
        {
            // The Date style is set after the base constructor has run, so it replaces any style
            // set there.
            AnswerStyle = AnswerListStyle.Date;
        }

        public override string GetXmlFieldFormat()
        {
            // A SecurityContext must already be in the cache under this key before saving.
            string strUserName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
            string strAnsVal = string.Empty, strTextVal = string.Empty;

            // MinValue is the fallback, so any text that cannot become a date is saved as 00010101
            // and 01/01/0001.
            DateTime dtTest = DateTime.MinValue;

            // Partial dates become fixed days in the middle of the period. For example, 2010
            // becomes 07/02/2010, 201003 or 2010/03 becomes 03/15/2010, and 20100305 becomes
            // 03/05/2010.
            if (new Regex(@"^\d{4}$|^\d{4}/{0,1}\d{2}$|^\d{8}$").IsMatch(AnswerString))
            {
                // The regex allows only digits, so Convert.ToInt32 cannot fail. Only an impossible
                // year, month or day throws, as in 201013 with month 13, and that is caught below.
                try
                {
                    if (new Regex(@"^\d{4}$").IsMatch(AnswerString))
                        dtTest = new DateTime(Convert.ToInt32(AnswerString), 7, 2);

                    else if (new Regex(@"^\d{4}/{0,1}\d{2}$").IsMatch(AnswerString))
                        dtTest = new DateTime(Convert.ToInt32(AnswerString.Substring(0, 4)), Convert.ToInt32(AnswerString.Substring(4).TrimStart('/')), 15);
                    else
                        dtTest = new DateTime(Convert.ToInt32(AnswerString.Substring(0, 4)), Convert.ToInt32(AnswerString.Substring(4, 2)), Convert.ToInt32(AnswerString.Substring(6)));
                }
                catch (ArgumentOutOfRangeException)
                {
                    dtTest = DateTime.MinValue;
                }
            }
            else
                DateTime.TryParse(AnswerString, out dtTest);

            // Both formats come from the same parsed value, so Value and TextValue always describe
            // the same day.
            strAnsVal = dtTest.ToString("yyyyMMdd");
            strTextVal = dtTest.ToString("MM/dd/yyyy");
            // DateValue keeps the text exactly as the user typed it; SetCurrentValues reads it
            // back first when loading answers.
            return "<Field" +
                @" Name=""" + QuestionID + @"""" +
                @" Value=""" + strAnsVal + @"""" +
                @" TextValue=""" + strTextVal + @"""" +
                @" DateValue=""" + System.Security.SecurityElement.Escape(AnswerString) + @"""" +
                @" ModifyUser=""" + strUserName + @"""" +
                @" />";
        }
    }
}
