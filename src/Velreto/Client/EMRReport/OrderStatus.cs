namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// The xEMRScheduleStatusID values RMar gives a MAR cell that has no administration (the
    /// back-up MAR, EMRBackUpReport's RMar, writes the same values as numbers).
    /// </summary>
    public enum OrderStatus
    {
        TaskScheduled = 1,
        TaskEmpty = 4,
        TaskIncomplete = 5
    }
}
