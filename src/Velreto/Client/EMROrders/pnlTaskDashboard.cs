using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// "Total Tasks" tab of the performance indicators: the current shift's tasks (as the task
	/// planner shows them) counted by status, with the percentage done.
	/// </summary>
	public class pnlTaskDashboard : UserControl
	{
		private Label lblShift = new Label();
		private Label lblCounts = new Label();

		public pnlTaskDashboard()
		{
			lblShift.Location = new Point(10, 10); lblShift.AutoSize = true;
			lblShift.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			lblCounts.Location = new Point(10, 40); lblCounts.Size = new Size(400, 140);
			lblCounts.Font = new Font("Microsoft Sans Serif", 9.75F);
			Controls.Add(lblShift);
			Controls.Add(lblCounts);
		}

		public void Initialize()
		{
			DateTime dtShift, dtNext;
			DataTable dtTasks = ShiftTasks(out dtShift, out dtNext);
			int intComplete = dtTasks.Select("Status = " + (int)EMRScheduleStatus.Complete).Length;
			int intCancelled = dtTasks.Select("Status = " + OMEventTaskStatus.Cancel).Length;
			int intOpen = dtTasks.Select("Status = " + (int)EMRScheduleStatus.Incomplete).Length;
			int intDone = dtTasks.Rows.Count - intOpen;
			// Rounded as the task planner rounds its percentage (a worked task counts as done).
			int intPercent = dtTasks.Rows.Count == 0 ? 0 : Convert.ToInt32(Convert.ToDecimal(intDone) / Convert.ToDecimal(dtTasks.Rows.Count) * 100);

			lblShift.Text = "Shift " + dtShift.ToString("MM/dd/yyyy h:mm tt") + " - " + dtNext.ToString("h:mm tt");
			lblCounts.Text = "Total tasks: " + dtTasks.Rows.Count + "\r\nCompleted: " + intComplete + "\r\nCancelled: " + intCancelled
				+ "\r\nOutstanding: " + intOpen + "\r\nPercent complete: " + intPercent + "%";
		}

		/// <summary>
		/// The current shift's task occurrences (ThisShiftDate up to NextShiftDate of the planner's
		/// data), each with its latest status and the user who recorded it. Recurring tasks are
		/// expanded as the planner expands them; a status recorded an hour after the occurrence
		/// also counts for it, as in the planner.
		/// </summary>
		internal static DataTable ShiftTasks(out DateTime dtShift, out DateTime dtNext)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet dsPlanner = new Velreto.Server.EMROrder().TaskPlannerSelect(sContext.UserID, sContext.OrgUnitID, 1, 0, sContext.GenerateKey());

			DataRow drShift = dsPlanner.Tables["ShiftInfo"].Rows[0];
			dtShift = DateTime.Parse(drShift["ThisShiftDate"].ToString());
			dtNext = DateTime.Parse(drShift["NextShiftDate"].ToString());

			DataTable dtTasks = new DataTable("ShiftTasks");
			dtTasks.Columns.Add("EMRTaskScheduleID", typeof(int));
			dtTasks.Columns.Add("ResidentName", typeof(string));
			dtTasks.Columns.Add("Location", typeof(string));
			dtTasks.Columns.Add("Description", typeof(string));
			dtTasks.Columns.Add("TaskDate", typeof(DateTime));
			dtTasks.Columns.Add("Status", typeof(int));
			dtTasks.Columns.Add("UserName", typeof(string));

			TaskRecurrence objRecur = new TaskRecurrence();
			foreach (DataRow drTask in dsPlanner.Tables["EMRTaskSchedule"].Rows)
			{
				List<DateTime> liDates = new List<DateTime>();
				if ((int)drTask["RecurrenceFlag"] == 1)
				{
					liDates.AddRange(objRecur.GetOccurrences(dtShift, dtNext, drTask["Recurrence"].ToString()));
				}
				else
				{
					liDates.Add(DateTime.Parse(drTask["StartDate"].ToString()));
				}
				foreach (DateTime dtTask in liDates)
				{
					if (dtTask < dtShift || dtTask >= dtNext)
					{
						continue;
					}
					DataRow drStatus = LatestStatus(dsPlanner.Tables["EMRTaskStatus"], (int)drTask["EMRTaskScheduleID"], dtTask);
					DataRow drNew = dtTasks.NewRow();
					drNew["EMRTaskScheduleID"] = drTask["EMRTaskScheduleID"];
					drNew["ResidentName"] = drTask["ResidentName"].ToString();
					drNew["Location"] = drTask["Location"].ToString();
					drNew["Description"] = drTask["Description"].ToString();
					drNew["TaskDate"] = dtTask;
					drNew["Status"] = drStatus == null ? (int)EMRScheduleStatus.Incomplete : (int)drStatus["xEMRScheduleStatusID"];
					drNew["UserName"] = drStatus == null ? "" : drStatus["UserName"].ToString();
					dtTasks.Rows.Add(drNew);
				}
			}
			return dtTasks;
		}

		private static DataRow LatestStatus(DataTable dtStatus, int intScheduleID, DateTime dtTask)
		{
			DataRow[] drFound = dtStatus.Select("EMRTaskScheduleID = " + intScheduleID + " AND (TaskDate = #" + dtTask.ToString("MM/dd/yyyy HH:mm:ss")
				+ "# OR TaskDate = #" + dtTask.AddHours(1).ToString("MM/dd/yyyy HH:mm:ss") + "#)", "StatusDate DESC");
			return drFound.Length == 0 ? null : drFound[0];
		}
	}
}
