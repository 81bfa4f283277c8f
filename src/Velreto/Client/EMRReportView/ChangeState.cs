namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Whether a filter condition or summary column changed since it was loaded (AcceptChanges sets
    /// NoChange); None is the same state under the name ReportHelper.UpdateSummaries tests.
    /// </summary>
    public enum ChangeState
    {
        None = 0,
        NoChange = None,
        Added,
        Updated
    }
}
