namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// What EMRSecurityContext.CheckFieldSummarySecurity returns for a field: None (0) keeps it out
    /// of summaries and drill-downs.
    /// </summary>
    public static class FieldSummarySecurityType
    {
        public const int None = 0;
    }
}
