/*
 * Shows one scheduled task occurrence in the task planner as a row with time, resident, a
 * description link, status and a Cancel link. Initialize stores the task's ids and date and shows
 * its status. Both links build a fresh TaskUpdateEventArgs with those values and a reference to
 * this control. The planner can then call UpdateTaskStatus on that control to redraw the row once
 * the task is worked or cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One task occurrence in a task planner hour: resident and location, time, description and
	/// status. Clicking the description asks the planner to work the task (OnUpdateTask); the
	/// Cancel link asks it to cancel the task (OnCancelTask). Status as the planner derives it:
	/// -2 carried over from a prior shift, -1 overdue, 0 due, 80 not applicable, 99 cancelled,
	/// any other positive status complete.
	/// </summary>
	public class CtrlTaskPlannerTask : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Both events carry the same argument type; only the link that raised it differs.
		/// </summary>
		public delegate void UpdateTaskHandler(object ControlField, TaskUpdateEventArgs UpdateArgs);
		public delegate void CancelTaskHandler(object ControlField, TaskUpdateEventArgs CancelArgs);
		public event UpdateTaskHandler OnUpdateTask;
		public event CancelTaskHandler OnCancelTask;

		private Label lblTime = new Label();
		private Label lblEpisode = new Label();
		private LinkLabel lnkDescription = new LinkLabel();
		private Label lblStatus = new Label();
		private LinkLabel lnkCancel = new LinkLabel();

		/// <summary>
		/// Values stored by Initialize and copied into the event arguments on each click.
		/// </summary>
		private int EpisodeID;
		private int EMROrderID;
		private int Tasktype;
		private int EMRTaskScheduleID;
		private DateTime TaskDate;
		/// <summary>
		/// Public and kept equal to the last value passed to UpdateTaskStatus, so the planner can
		/// read the shown state.
		/// </summary>
		public int Status;

		public CtrlTaskPlannerTask()
		{
			this.Height = 24;
			this.Width = 555;
			this.BackColor = SystemColors.Window;
			lblTime.Name = "lblTime"; lblTime.Left = 4; lblTime.Width = 62;
			// Resident and description are cut with an ellipsis to keep their fixed columns.
			lblEpisode.Name = "lblEpisode"; lblEpisode.Left = 68; lblEpisode.Width = 130; lblEpisode.AutoEllipsis = true;
			lnkDescription.Name = "lnkDescription"; lnkDescription.Left = 200; lnkDescription.Width = 200; lnkDescription.AutoEllipsis = true;
			lblStatus.Name = "lblStatus"; lblStatus.Left = 404; lblStatus.Width = 90;
			lnkCancel.Name = "lnkCancel"; lnkCancel.Left = 496; lnkCancel.Width = 55; lnkCancel.Text = "Cancel";
			// The Cancel link stays at the right edge when the row is widened.
			lnkCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			foreach (Control ctrl in new Control[] { lblTime, lblEpisode, lnkDescription, lblStatus, lnkCancel })
			{
				ctrl.Top = 5;
				ctrl.Height = 16;
			}
			lnkDescription.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDescription_LinkClicked);
			lnkCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkCancel_LinkClicked);
			Controls.AddRange(new Control[] { lblTime, lblEpisode, lnkDescription, lblStatus, lnkCancel });
		}

		public void Initialize(string EpisodeText, string TimeText, int EpisodeID, int EMROrderID, int Tasktype, string Description, int Status, int EMRTaskScheduleID, DateTime TaskDate)
		{
			lblEpisode.Text = EpisodeText;
			lblTime.Text = TimeText;
			lnkDescription.Text = Description;
			this.EpisodeID = EpisodeID;
			this.EMROrderID = EMROrderID;
			this.Tasktype = Tasktype;
			this.EMRTaskScheduleID = EMRTaskScheduleID;
			this.TaskDate = TaskDate;
			// The status goes through UpdateTaskStatus so the label, its colour and the Cancel
			// link are set the same way as for later updates.
			UpdateTaskStatus(Status);
		}

		/// <summary>
		/// Example: 0 shows Due in the normal text colour with Cancel visible; 5 matches no case
		/// and shows Complete in dark green with Cancel hidden.
		/// </summary>
		public void UpdateTaskStatus(int Status)
		{
			this.Status = Status;
			switch (Status)
			{
				case -2:
					lblStatus.Text = "Prior Shift";
					lblStatus.ForeColor = Color.DarkRed;
					break;
				case -1:
					lblStatus.Text = "Overdue";
					lblStatus.ForeColor = Color.Red;
					break;
				case 0:
					lblStatus.Text = "Due";
					lblStatus.ForeColor = SystemColors.ControlText;
					break;
				case 80:
					lblStatus.Text = "N/A";
					lblStatus.ForeColor = Color.Gray;
					break;
				case 99:
					lblStatus.Text = "Cancelled";
					lblStatus.ForeColor = Color.Gray;
					break;
				default:
					lblStatus.Text = "Complete";
					lblStatus.ForeColor = Color.DarkGreen;
					break;
			}
			// Only a task still to be done can be cancelled.
			lnkCancel.Visible = Status <= 0;
		}

		/// <summary>
		/// A new object on each click means a handler that changes the arguments cannot affect
		/// later clicks.
		/// </summary>
		private TaskUpdateEventArgs Args()
		{
			TaskUpdateEventArgs args = new TaskUpdateEventArgs();
			args.EpisodeID = EpisodeID;
			args.EMRTaskScheduleID = EMRTaskScheduleID;
			args.TaskDate = TaskDate;
			args.Tasktype = Tasktype;
			// Gives the handler this control so it can call UpdateTaskStatus after acting.
			args.TaskControl = this;
			return args;
		}

		private void lnkDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (OnUpdateTask != null) OnUpdateTask(this, Args());
		}

		private void lnkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (OnCancelTask != null) OnCancelTask(this, Args());
		}
	}
}
