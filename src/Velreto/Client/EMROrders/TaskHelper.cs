using System;
using System.Data;
using System.Linq;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The task manager's view of its task list (dsTaskData's dtFilteredTasks): the tasks of one
	/// order kind (Order Type text; OrderTab's first entry, the lowest SortFlag, is every kind), of
	/// one shift (0 all; a task is in a shift when its time of day falls from the shift's StartTime
	/// up to the next shift's) and of one status ("All", else that exact text), with the counts the
	/// panel shows (table Buckets: Bucket, Count).
	/// </summary>
	public class TaskHelper
	{
		public DataSet GetManagerTaskView(DataSet dsTaskData, string Order, int EMRTaskShiftID, string Status, DataTable dtShift)
		{
			DataTable tasks = dsTaskData.Tables["dtFilteredTasks"];
			DataSet ds = new DataSet();
			DataTable view = tasks.Clone();
			ds.Tables.Add(view);
			DataView orders = new DataView(dsTaskData.Tables["OrderTab"], "", "SortFlag, Description", DataViewRowState.CurrentRows);
			bool allOrders = orders.Count == 0 || orders[0]["Description"].ToString() == Order;
			DataRow[] shift = dtShift.Select("EMRTaskShiftID=" + EMRTaskShiftID.ToString());
			foreach (DataRow dr in tasks.Rows)
			{
				if (!allOrders && dr["OrderTypeText"].ToString() != Order) continue;
				if (Status != "All" && dr["Status"].ToString() != Status) continue;
				if (EMRTaskShiftID != 0 && shift.Length > 0 && !InShift(((DateTime)dr["TaskDate"]).TimeOfDay, shift[0])) continue;
				view.ImportRow(dr);
			}
			DataTable buckets = ds.Tables.Add("Buckets");
			buckets.Columns.Add("Bucket", typeof(string));
			buckets.Columns.Add("Count", typeof(int));
			buckets.Rows.Add("TotalTasks", view.Rows.Count);
			buckets.Rows.Add("TotalCompleted", view.Select("Status='Completed'").Length);
			buckets.Rows.Add("TotalIncomplete", view.Select("Status='Incomplete'").Length);
			buckets.Rows.Add("TotalCancelled", view.Select("Status='Cancelled' OR Status='Cancelled - Transfer'").Length);
			return ds;
		}

		private static bool InShift(TimeSpan Time, DataRow Shift)
		{
			TimeSpan begin = ((DateTime)Shift["StartTime"]).TimeOfDay;
			TimeSpan[] starts = Shift.Table.Rows.Cast<DataRow>().Where(r => r["StartTime"] != DBNull.Value).Select(r => ((DateTime)r["StartTime"]).TimeOfDay).OrderBy(t => t).ToArray();
			TimeSpan end = starts.Where(t => t > begin).DefaultIfEmpty(starts[0]).First();
			return begin < end ? Time >= begin && Time < end : Time >= begin || Time < end;
		}
	}
}
