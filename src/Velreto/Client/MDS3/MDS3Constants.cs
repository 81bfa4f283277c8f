/*
 * Shared constants: a string prefix, a bottom margin in integer units, and two date format
 * patterns.
 */
namespace Velreto.Client.MDS3
{
    public static class MDS3Constants
    {
        public const string SECURITY_CHECK_PREFIX = "MDS 3.0 Section ";
        public const int QUESTION_MARGIN_BOTTOM = 5;
        public const string VELRETO_DATE_FORMAT = "MM/dd/yyyy";
        /// <summary>
        /// Year-first pattern with no separators, unlike the slash-separated format above.
        /// </summary>
        public const string CMS_DATE_FORMAT = "yyyyMMdd";
    }
}
