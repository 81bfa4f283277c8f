/*
 * Offers a frequency's tasks sorted by description, preselects the caller's current task, and
 * returns the user's pick through public fields on OK. Double-click and OK share one handler,
 * which requires a selection.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Picks the task an order library item schedules, from the tasks its frequency offers
	/// (EMROrderFrequencyTask's FrequencyTask: TaskID, TaskType "Library" or "Set", Description).
	/// OK gives SelectedTaskID, TaskType and TaskDescription.
	/// </summary>
	public class frmSelectTask : Form
	{
		public int SelectedTaskID;
		public string TaskType = "";
		public string TaskDescription = "";

		private ListBox lstTasks = new ListBox();
		private Label lblStart = new Label();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();
		private DataView dvTasks;

		public frmSelectTask()
		{
			Text = "Select Task";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			lblStart.Name = "lblStart";
			lblStart.SetBounds(10, 8, 360, 18);
			lstTasks.Name = "lstTasks";
			lstTasks.SetBounds(10, 30, 360, 180);
			lstTasks.DoubleClick += new EventHandler(btnOK_Click);
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.SetBounds(190, 220, 85, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(285, 220, 85, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lblStart, lstTasks, btnOK, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(380, 255);
		}

		public void Initialize(DataSet dsTask, int SelectedTaskID, string TaskType, DateTime StartDate)
		{
			this.SelectedTaskID = SelectedTaskID;
			this.TaskType = TaskType;
			lblStart.Text = "Tasks starting " + StartDate.ToString("MM/dd/yyyy");
			// Sorts by Description with no filter. The list and the OK handler use this same view,
			// so a list index is also a view index.
			dvTasks = new DataView(dsTask.Tables["FrequencyTask"], "", "Description", DataViewRowState.CurrentRows);
			lstTasks.DataSource = dvTasks;
			lstTasks.DisplayMember = "Description";
			// Cleared first, so that nothing is selected when no row matches the current task.
			lstTasks.SelectedIndex = -1;
			for (int i = 0; i < dvTasks.Count; i++)
				if ((int)dvTasks[i]["TaskID"] == SelectedTaskID && dvTasks[i]["TaskType"].ToString() == TaskType)
					lstTasks.SelectedIndex = i;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no selection the dialog stays open, and the public fields keep the values given
			// to Initialize.
			if (lstTasks.SelectedIndex < 0)
			{
				MessageBox.Show(this, "Please select a task.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DataRowView task = dvTasks[lstTasks.SelectedIndex];
			SelectedTaskID = (int)task["TaskID"];
			TaskType = task["TaskType"].ToString();
			TaskDescription = task["Description"].ToString();
			DialogResult = DialogResult.OK;
		}
	}
}
