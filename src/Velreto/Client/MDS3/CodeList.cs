namespace Velreto.Client.MDS3
{
    /// <summary>
    /// Answer lists (xMDS3AnswerListID) that questions fill from the server's answer list table
    /// by name (PopulateAnswersFromListID) rather than by a number of their own.
    /// </summary>
    public enum CodeList
    {
        NY_SPECIAL_CARE_UNIT_TYPE = 14
    }
}
