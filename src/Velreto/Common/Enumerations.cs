namespace Velreto.Common
{
    /// <summary>
    /// Administration statuses (xEMRScheduleStatusID) as RMedicationAdministrationByScheduleSummary
    /// filters them; the values are those RMedicationAdministrationBySchedule tests as numbers
    /// (0 none, 10 administered, 70 skip, 80 auto-cancelled, 90 system administration, 99 voided).
    /// </summary>
    public class Enumerations
    {
        public enum Statuses
        {
            NOT_STARTED = 0,
            COMPLETED = 10,
            SKIPPED = 70,
            DISCONTINUED = 80,
            STARTED = 90,
            CANCELLED = 99
        }
    }
}
