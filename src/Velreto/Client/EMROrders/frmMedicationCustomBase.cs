using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The edit dialog of one medication schedule row (pnlSchedulingMedication's Edit column): the
	/// custom scheduling panel of the row's kind over OK / Cancel. OK closes with DialogResult.OK
	/// only when the panel's Save accepts the entry (the panel names what is missing).
	/// </summary>
	public abstract class frmMedicationCustomBase : Form
	{
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		protected frmMedicationCustomBase(string Title, Control EditPanel)
		{
			this.Text = Title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.BackColor = SystemColors.Window;
			EditPanel.Location = new Point(6, 6);
			this.ClientSize = new Size(EditPanel.Width + 12, EditPanel.Height + 50);
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Size = new Size(80, 32);
			btnOK.Location = new Point(this.ClientSize.Width - 172, EditPanel.Bottom + 8);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 32);
			btnCancel.Location = new Point(this.ClientSize.Width - 86, EditPanel.Bottom + 8);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { EditPanel, btnOK, btnCancel });
			this.CancelButton = btnCancel;
		}

		protected abstract bool Save();

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (Save())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
}
