using System;
using System.Data;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Notes in a resident's chart task data that a user opened a task to work it: a row in the
	/// chart's EMRTaskAudit table for the task schedule, at the server's time.
	/// </summary>
	public class TaskAudit
	{
		public static void SetAuditRecords(int FacilityID, int EpisodeID, int EMRTaskScheduleID, int UserID, EMRChartData ChartData)
		{
			if (ChartData == null || ChartData.dsTaskData == null || !ChartData.dsTaskData.Tables.Contains("EMRTaskAudit"))
				return;
			DataTable dtAudit = ChartData.dsTaskData.Tables["EMRTaskAudit"];
			DataRow drAudit = dtAudit.NewRow();
			drAudit["EMRTaskScheduleID"] = EMRTaskScheduleID;
			if (dtAudit.Columns.Contains("TaskDate"))
				drAudit["TaskDate"] = DateTime.Now + Cache.tsOffset;
			dtAudit.Rows.Add(drAudit);
		}
	}
}
