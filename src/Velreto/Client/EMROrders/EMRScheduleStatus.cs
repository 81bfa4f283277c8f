namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// xEMRScheduleStatusID of a task occurrence: 0 incomplete, 10 complete (administered), 80 not
	/// applicable (a PRN given in error; EMRChartData queues 80 as cancelled, like 99).
	/// </summary>
	public enum EMRScheduleStatus
	{
		Incomplete = 0,
		Complete = 10,
		NA = 80
	}
}
