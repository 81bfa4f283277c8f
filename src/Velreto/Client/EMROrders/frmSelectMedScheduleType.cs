using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Asked when a medication order has no schedule type yet: TaskType 6 PRN or 5 on demand (no
	/// schedule needed), 0 when closed without a choice. CtrlOrder opens the schedule for it.
	/// </summary>
	public class frmSelectMedScheduleType : Form
	{
		public int TaskType;

		private RadioButton rdoPRN = new RadioButton();
		private RadioButton rdoOnDemand = new RadioButton();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public frmSelectMedScheduleType()
		{
			Text = "Schedule Type";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "How is this medication given?", Left = 10, Top = 12, AutoSize = true });
			rdoPRN.Name = "rdoPRN";
			rdoPRN.Text = "PRN (as needed)";
			rdoPRN.SetBounds(20, 38, 260, 22);
			rdoOnDemand.Name = "rdoOnDemand";
			rdoOnDemand.Text = "On demand (no schedule needed)";
			rdoOnDemand.SetBounds(20, 62, 260, 22);
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.SetBounds(110, 96, 80, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(200, 96, 80, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { rdoPRN, rdoOnDemand, btnOK, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(295, 132);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TaskType = rdoPRN.Checked ? 6 : rdoOnDemand.Checked ? 5 : 0;
			DialogResult = DialogResult.OK;
		}
	}
}
