namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// The comparison of a filter condition, stored as its number in the filter XML (@conditional).
    /// </summary>
    public enum ValueConditional
    {
        Equals = 0,
        NotEqualTo,
        GreaterThan,
        LessThan,
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        Like
    }
}
