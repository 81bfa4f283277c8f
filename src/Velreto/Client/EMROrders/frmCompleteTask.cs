/*
 * A yes/no confirmation dialog: the caller passes the task's schedule status to Initialize and
 * shows the form. Complete returns DialogResult.OK, and Cancel or Escape returns Cancel. The form
 * changes nothing itself, so the caller does the completing. Initialize only picks the prompt
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Confirms completing a task that needs no document: OK marks it complete. Initialize takes
	/// the task's current status (0 incomplete).
	/// </summary>
	public class frmCompleteTask : Form
	{
		private Label lblMessage = new Label();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		public frmCompleteTask()
		{
			this.Text = "Complete Task";
			this.ClientSize = new Size(320, 96);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lblMessage.Name = "lblMessage"; lblMessage.Left = 12; lblMessage.Top = 16; lblMessage.Width = 296; lblMessage.Height = 32;
			btnOK.Name = "btnOK"; btnOK.Text = "Complete"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(138, 58);
			// Set on the button itself, so Complete closes the dialog at once without any check.
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(226, 58);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblMessage, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public void Initialize(int xEMRScheduleStatusID)
		{
			// Only the Incomplete status gets the plain prompt; any other status value gets the
			// wording about an existing status.
			lblMessage.Text = xEMRScheduleStatusID == (int)EMRScheduleStatus.Incomplete
				? "Mark this task as complete?"
				: "This task has a status already. Mark it as complete?";
		}
	}
}
