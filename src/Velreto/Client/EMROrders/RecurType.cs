namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Recurrence types as TaskRecurrence numbers them (see TaskRecurrence.GetDescription).
	/// </summary>
	public enum RecurType
	{
		Daily = 0,
		Weekday = 1,
		Monthly = 2,
		MonthlyRelative = 3,
		Weekly = 4,
		Yearly = 5,
		YearlyRelative = 6
	}
}
