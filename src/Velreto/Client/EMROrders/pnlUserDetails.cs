/*
 * Counts the current shift's completed and cancelled tasks for each user who recorded them and
 * shows the counts in a read-only grid that fills the control. Initialize gets the task table from
 * pnlTaskDashboard.ShiftTasks, skips incomplete tasks and keeps one summary row per user name. It
 * binds a view sorted by user, and each call rebuilds the summary.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// "User Details" tab of the performance indicators: the current shift's worked tasks counted
	/// per user who recorded them (completed, cancelled).
	/// </summary>
	public class pnlUserDetails : UserControl
	{
		private DataGridView dgUsers = new DataGridView();

		public pnlUserDetails()
		{
			dgUsers.Dock = DockStyle.Fill;
			dgUsers.ReadOnly = true;
			dgUsers.AllowUserToAddRows = false;
			dgUsers.RowHeadersVisible = false;
			dgUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgUsers.BackgroundColor = System.Drawing.Color.White;
			Controls.Add(dgUsers);
		}

		public void Initialize()
		{
			DateTime dtShift, dtNext;
			DataTable dtTasks = pnlTaskDashboard.ShiftTasks(out dtShift, out dtNext);
			DataTable dtUsers = new DataTable("Users");
			dtUsers.Columns.Add("User", typeof(string));
			dtUsers.Columns.Add("Completed", typeof(int));
			dtUsers.Columns.Add("Cancelled", typeof(int));
			dtUsers.PrimaryKey = new DataColumn[] { dtUsers.Columns["User"] };

			// The filter drops only Incomplete tasks. A task of any other status still creates its
			// user's row, but unless it is Cancel or Complete it adds to neither column, so a user
			// can show 0 and 0.
			foreach (DataRow drTask in dtTasks.Select("Status <> " + (int)EMRScheduleStatus.Incomplete))
			{
				// The single-column key on User lets Find look up the row directly by the task's
				// UserName.
				DataRow drUser = dtUsers.Rows.Find(drTask["UserName"]);
				if (drUser == null)
				{
					drUser = dtUsers.Rows.Add(drTask["UserName"], 0, 0);
				}
				if ((int)drTask["Status"] == OMEventTaskStatus.Cancel)
				{
					drUser["Cancelled"] = (int)drUser["Cancelled"] + 1;
				}
				else if ((int)drTask["Status"] == (int)EMRScheduleStatus.Complete)
				{
					drUser["Completed"] = (int)drUser["Completed"] + 1;
				}
			}
			dgUsers.DataSource = new DataView(dtUsers, "", "User", DataViewRowState.CurrentRows);
		}
	}
}
