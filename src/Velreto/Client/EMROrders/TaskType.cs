namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The Tasktype of a scheduled task that the task planner treats apart: order tasks (general
	/// orders; 3, as the task manager's general order view takes), medication (5, its medication
	/// view), labs, and workflow messages (99, as EMRChartData stores them). Library activities
	/// (0 common, 1 uncommon, 2 documentation) take the plain completion path.
	/// </summary>
	public enum TaskType
	{
		Order = 3,
		Medication = 5,
		Labs = 6,
		Message = 99
	}
}
