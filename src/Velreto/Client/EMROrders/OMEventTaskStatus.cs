namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Task statuses a resident's leave or transfer event sets on the tasks it closes: Cancel is the
	/// cancelled status (99) the task planner stores for a cancelled task.
	/// </summary>
	public class OMEventTaskStatus
	{
		public const int Cancel = 99;
	}
}
