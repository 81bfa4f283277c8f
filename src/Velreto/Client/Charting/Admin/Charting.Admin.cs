/*
 * Declares enumerations for chart edit actions, range shapes, label positions, allergy categories
 * and combinable diagnosis statuses.
 */
namespace Velreto.Client.Charting.Admin
{
    public enum ChartAction
    {
        Add,
        Update,
        Delete
    }

    /// <summary>
    /// LabelledRange picks Circular for circular, 45-degree and meter gauges, otherwise Linear,
    /// which also stays as the default without a parent.
    /// </summary>
    public enum RangeType
    {
        Linear,
        Circular
    }

    public enum LabelPosition
    {
        LeftOfField,
        OverField,
        RightOfField
    }

    public enum AllergyTypes
    {
        All,
        Food,
        Drug,
        Other
    }

    /// <summary>
    /// Flags, so statuses combine bitwise; All is the sum of every flag, 31.
    /// </summary>
    [System.Flags]
    public enum DiagnosisStatus
    {
        /// <summary>
        /// Combined statuses add their flags, for example Admission | Interim gives 5.
        /// </summary>
        None = 0,
        Admission = 1,
        Discharge = 2,
        Interim = 4,
        Historical = 8,
        Medicare = 16,
        All = Admission + Discharge + Interim + Historical + Medicare
    }
}
