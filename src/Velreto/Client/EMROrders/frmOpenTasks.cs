/*
 * Shows a read-only list of open task lines, each a ready-made string from the caller, with only a
 * Close button. The dialog always returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Lists open tasks that stand before the ones ticked for cancelling ("date - task" lines), so
	/// the user sees why auto-cancel will not go on.
	/// </summary>
	public class frmOpenTasks : Form
	{
		private Label lblMessage = new Label();
		private ListBox lstTasks = new ListBox();
		private Velreto.Client.Common.VelretoButton btnClose = new Velreto.Client.Common.VelretoButton();

		public frmOpenTasks()
		{
			this.Text = "Open Tasks";
			this.ClientSize = new Size(440, 260);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			lblMessage.Text = "These tasks are open and would be left before cancelled ones:";
			lblMessage.Location = new Point(12, 10); lblMessage.Size = new Size(416, 16);
			lstTasks.Name = "lstTasks"; lstTasks.Location = new Point(12, 30); lstTasks.Size = new Size(416, 186);
			btnClose.Name = "btnClose"; btnClose.Text = "Close"; btnClose.Size = new Size(80, 26); btnClose.Location = new Point(348, 224);
			// Close is also the Escape key's button, so every way out of the dialog returns
			// Cancel.
			btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblMessage, lstTasks, btnClose });
			this.CancelButton = btnClose;
		}

		public void Initialize(List<string> OpenTasks)
		{
			// Clearing first lets the same form be reused: each call replaces the list instead of
			// adding to it.
			lstTasks.Items.Clear();
			// Lines appear in the caller's order with no sorting; an empty list leaves the box
			// empty.
			foreach (string strTask in OpenTasks)
				lstTasks.Items.Add(strTask);
		}
	}
}
