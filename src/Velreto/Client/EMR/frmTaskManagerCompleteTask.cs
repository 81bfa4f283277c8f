/*
 * A three-way choice with no handlers of its own. Each button's DialogResult closes the modal
 * form, so the caller reads the outcome from ShowDialog: OK to complete the task, Ignore for the
 * chart, Cancel for neither.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// Asks how to work a task of the task manager's list: OK marks it complete, Ignore opens the
	/// resident's chart to document it, Cancel leaves it.
	/// </summary>
	public class frmTaskManagerCompleteTask : Form
	{
		private Label lblMessage = new Label();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnChart = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		public frmTaskManagerCompleteTask()
		{
			this.Text = "Complete Task";
			this.ClientSize = new Size(320, 96);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lblMessage.Name = "lblMessage"; lblMessage.Left = 12; lblMessage.Top = 16; lblMessage.Width = 296; lblMessage.Height = 32;
			lblMessage.Text = "Mark this task as complete, or open the resident's chart?";
			btnOK.Name = "btnOK"; btnOK.Text = "Complete"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(50, 58);
			btnOK.DialogResult = DialogResult.OK;
			btnChart.Name = "btnChart"; btnChart.Text = "Chart"; btnChart.Size = new Size(80, 26); btnChart.Location = new Point(138, 58);
			// Ignore stands for the Chart choice, because a form's result can only be a
			// DialogResult value.
			btnChart.DialogResult = DialogResult.Ignore;
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(226, 58);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblMessage, btnOK, btnChart, btnCancel });
			// Enter means Complete and Escape means Cancel. No key leads to the chart.
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}
	}
}
