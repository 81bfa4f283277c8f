namespace Velreto.Client.EMR
{
	/// <summary>
	/// Recurrence type numbers of a TaskRecurrence pattern (TaskRecurrence.GetDescription):
	/// 2 day X of every N months, 3 week X of month, 5 yearly on a day, 6 yearly on a week day.
	/// </summary>
	public static class RecurrenceType
	{
		public const int OrderRecurrenceDailyOnDayOfMonth = 2;
		public const int OrderRecurrenceOnWeekXOfMonthY = 3;
		public const int YearlyRelativeDay = 5;
		public const int YearlyRelativeInstance = 6;
	}
}
