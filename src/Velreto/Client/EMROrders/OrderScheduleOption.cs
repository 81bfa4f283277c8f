/*
 * Lists the scheduling options for an order, numbered 0 to 7. NotSelected is set to -1, which
 * keeps it apart from those values.
 */
namespace Velreto.Client.EMROrders
{
    public enum OrderScheduleOption
    {
        NotSelected = -1,
        MedRound = 0,
        MedRoundDosed = 1,
        MedRoundStat = 2,
        MedTask = 3,
        ScheduleTask = 4,
        PRN = 5,
        ScheduleNotRequired = 6,
        DoNotSchedule = 7
    }
}
