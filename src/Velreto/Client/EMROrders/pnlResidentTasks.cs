/*
 * Counts the current shift's tasks for each resident and shows the counts in a read-only grid that
 * fills the control. Initialize gets the shift's task table from pnlTaskDashboard.ShiftTasks and
 * folds each task row into one summary row per resident and location. It then binds a view of that
 * summary, sorted by resident. The grid stays empty until Initialize runs, and each call rebuilds
 * the summary from nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// "Resident Details" tab of the performance indicators: the current shift's tasks counted per
	/// resident (total, completed, cancelled, outstanding).
	/// </summary>
	public class pnlResidentTasks : UserControl
	{
		private DataGridView dgResidents = new DataGridView();

		public pnlResidentTasks()
		{
			dgResidents.Dock = DockStyle.Fill;
			dgResidents.ReadOnly = true;
			dgResidents.AllowUserToAddRows = false;
			dgResidents.RowHeadersVisible = false;
			dgResidents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgResidents.BackgroundColor = System.Drawing.Color.White;
			Controls.Add(dgResidents);
		}

		public void Initialize()
		{
			DateTime dtShift, dtNext;
			DataTable dtTasks = pnlTaskDashboard.ShiftTasks(out dtShift, out dtNext);
			DataTable dtResidents = new DataTable("Residents");
			dtResidents.Columns.Add("Resident", typeof(string));
			dtResidents.Columns.Add("Location", typeof(string));
			dtResidents.Columns.Add("Total", typeof(int));
			dtResidents.Columns.Add("Completed", typeof(int));
			dtResidents.Columns.Add("Cancelled", typeof(int));
			dtResidents.Columns.Add("Outstanding", typeof(int));
			// The composite key lets Rows.Find get a resident's summary row, so one name at two
			// locations gets two rows.
			dtResidents.PrimaryKey = new DataColumn[] { dtResidents.Columns["Resident"], dtResidents.Columns["Location"] };

			foreach (DataRow drTask in dtTasks.Rows)
			{
				DataRow drRes = dtResidents.Rows.Find(new object[] { drTask["ResidentName"], drTask["Location"] });
				if (drRes == null)
				{
					// A new pair starts with all four counts at zero, and the lines below then
					// count the current task.
					drRes = dtResidents.Rows.Add(drTask["ResidentName"], drTask["Location"], 0, 0, 0, 0);
				}
				drRes["Total"] = (int)drRes["Total"] + 1;
				int intStatus = (int)drTask["Status"];
				// Only Complete, Cancel and Incomplete have their own column. Any other status
				// leaves szColumn null and adds to Total alone, so Total can exceed the other
				// three. For example, one complete task, one cancelled task and one of another
				// status give Total 3, Completed 1, Cancelled 1 and Outstanding 0.
				string szColumn = intStatus == (int)EMRScheduleStatus.Complete ? "Completed" : (intStatus == OMEventTaskStatus.Cancel ? "Cancelled" : (intStatus == (int)EMRScheduleStatus.Incomplete ? "Outstanding" : null));
				if (szColumn != null)
				{
					drRes[szColumn] = (int)drRes[szColumn] + 1;
				}
			}
			dgResidents.DataSource = new DataView(dtResidents, "", "Resident", DataViewRowState.CurrentRows);
		}
	}
}
