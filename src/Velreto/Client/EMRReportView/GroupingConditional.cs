namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// How a filter condition joins the ones before it, stored as its number in the filter XML (@grouping).
    /// </summary>
    public enum GroupingConditional
    {
        And = 0,
        Or
    }
}
