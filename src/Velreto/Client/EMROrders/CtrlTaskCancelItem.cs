using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One open task occurrence in the auto-cancel list: a tick (CancelCheck: cancel it), the
	/// task's description and its scheduled time. ID is the row's key in the form's task table.
	/// </summary>
	public class CtrlTaskCancelItem : Velreto.Client.Common.CustomUserControl
	{
		public CheckBox CancelCheck = new CheckBox();
		private Label lblDescription = new Label();
		private Label lblTaskDate = new Label();

		public int ID;
		public int EMRTaskScheduleID;
		public int TaskType;

		public CtrlTaskCancelItem()
		{
			this.Height = 24;
			this.Width = 480;
			CancelCheck.Name = "CancelCheck"; CancelCheck.Left = 4; CancelCheck.Top = 4; CancelCheck.Width = 16; CancelCheck.Height = 16;
			lblTaskDate.Name = "lblTaskDate"; lblTaskDate.Left = 24; lblTaskDate.Top = 5; lblTaskDate.Width = 150;
			lblDescription.Name = "lblDescription"; lblDescription.Left = 178; lblDescription.Top = 5; lblDescription.Width = 298; lblDescription.AutoEllipsis = true;
			lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { CancelCheck, lblTaskDate, lblDescription });
		}

		public void Initialize(string Description, string TaskDate, int EMRTaskScheduleID, int TaskType, bool Checked, int ID)
		{
			lblDescription.Text = Description;
			DateTime dtTask;
			lblTaskDate.Text = DateTime.TryParse(TaskDate, out dtTask) ? dtTask.ToString("MM/dd/yyyy hh:mm tt") : TaskDate;
			this.EMRTaskScheduleID = EMRTaskScheduleID;
			this.TaskType = TaskType;
			CancelCheck.Checked = Checked;
			this.ID = ID;
		}
	}
}
