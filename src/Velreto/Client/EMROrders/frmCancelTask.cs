/*
 * A modal reason picker: the caller passes a view of reasons to Initialize, shows the form, and on
 * DialogResult.OK reads xEMRTaskCancelReasonID. OK is handled in code rather than through a
 * DialogResult on the button, so an empty choice keeps the dialog open. Cancel and Escape close it
 * without touching the ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Asks why a task is cancelled: a list of cancel reasons (the view given, shown by its text
	/// column, valued by its id column). OK needs a reason; xEMRTaskCancelReasonID is the one chosen.
	/// </summary>
	public class frmCancelTask : Form
	{
		private Label lblReason = new Label();
		private ComboBox cboReason = new ComboBox();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		/// <summary>
		/// Written only when OK succeeds; it keeps its earlier value otherwise, 0 on a new form.
		/// </summary>
		public int xEMRTaskCancelReasonID = 0;

		public frmCancelTask()
		{
			this.Text = "Cancel Task";
			this.ClientSize = new Size(340, 100);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lblReason.Text = "Cancel reason:"; lblReason.Left = 12; lblReason.Top = 18; lblReason.AutoSize = true;
			cboReason.Name = "cboReason"; cboReason.Left = 110; cboReason.Top = 14; cboReason.Width = 216;
			cboReason.DropDownStyle = ComboBoxStyle.DropDownList;
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(158, 62);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(246, 62);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblReason, cboReason, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public void Initialize(DataView dvCancelReason)
		{
			// Binds by the ShortDesc text column and the xEMRTaskCancelReasonID value column.
			Initialize(dvCancelReason, "ShortDesc", "xEMRTaskCancelReasonID");
		}

		public void Initialize(DataView dvCancelReason, string DisplayMember, string ValueMember)
		{
			// The data source is cleared before the members change and set again afterwards, so a
			// repeated Initialize binds with the new column names.
			cboReason.DataSource = null;
			cboReason.DisplayMember = DisplayMember;
			cboReason.ValueMember = ValueMember;
			cboReason.DataSource = dvCancelReason;
			// No reason is preselected, so the user must pick one before OK is accepted.
			cboReason.SelectedIndex = -1;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// SelectedValue is checked as well as the index, so a row whose value column is null
			// is refused too.
			if (cboReason.SelectedIndex < 0 || cboReason.SelectedValue == null)
			{
				MessageBox.Show("Please select a reason for cancelling the task.", "Cancel Task");
				return;
			}
			xEMRTaskCancelReasonID = Convert.ToInt32(cboReason.SelectedValue);
			this.DialogResult = DialogResult.OK;
		}
	}
}
