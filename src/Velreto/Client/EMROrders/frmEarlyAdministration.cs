using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Asked when an order is administered before its next scheduled time: the schedule it runs on
	/// and what to do, SelectedOption 1 give now (next dose stays), 2 give now in place of the next
	/// dose, 3 give now and cancel the next dose for a reason (CancelReason, from the cancel reasons
	/// the order holds), 4 give now and move the schedule on. CtrlOrder passes the option on.
	/// </summary>
	public class frmEarlyAdministration : Form
	{
		public int SelectedOption;
		public int CancelReason;

		private Label lblSchedule = new Label();
		private RadioButton[] rdoOptions = new RadioButton[4];
		private ComboBox cmbReason = new ComboBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public frmEarlyAdministration()
		{
			Text = "Early Administration";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			lblSchedule.Name = "lblSchedule";
			lblSchedule.SetBounds(10, 10, 400, 34);
			string[] texts = { "Administer now, keep the next scheduled dose", "Administer now in place of the next scheduled dose",
				"Administer now and cancel the next scheduled dose", "Administer now and move the schedule on" };
			for (int i = 0; i < 4; i++)
			{
				rdoOptions[i] = new RadioButton();
				rdoOptions[i].Name = "rdoOption" + (i + 1);
				rdoOptions[i].Text = texts[i];
				rdoOptions[i].SetBounds(10, 50 + i * 26, 400, 22);
				rdoOptions[i].CheckedChanged += new EventHandler(rdoOption_CheckedChanged);
			}
			cmbReason.Name = "cmbReason";
			cmbReason.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbReason.SetBounds(30, 156, 260, 21);
			cmbReason.Enabled = false;
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.SetBounds(230, 190, 85, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(325, 190, 85, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(lblSchedule);
			Controls.AddRange(rdoOptions);
			Controls.AddRange(new Control[] { cmbReason, btnOK, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(420, 225);
		}

		public void Initialize(string ScheduleDescription, DataTable dtxEMRTaskCancelReason)
		{
			lblSchedule.Text = "This order is being administered before its scheduled time (" + ScheduleDescription + ").";
			if (dtxEMRTaskCancelReason != null)
			{
				cmbReason.DisplayMember = "Description";
				cmbReason.ValueMember = "xEMRTaskCancelReasonID";
				cmbReason.DataSource = dtxEMRTaskCancelReason;
			}
			cmbReason.SelectedIndex = -1;
		}

		private void rdoOption_CheckedChanged(object sender, EventArgs e)
		{
			cmbReason.Enabled = rdoOptions[2].Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SelectedOption = 0;
			for (int i = 0; i < 4; i++)
			{
				if (rdoOptions[i].Checked)
					SelectedOption = i + 1;
			}
			if (SelectedOption == 0)
			{
				MessageBox.Show(this, "Please select an option.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (SelectedOption == 3)
			{
				if (cmbReason.SelectedIndex < 0)
				{
					MessageBox.Show(this, "Please select a reason for cancelling the next dose.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				CancelReason = Convert.ToInt32(cmbReason.SelectedValue);
			}
			DialogResult = DialogResult.OK;
		}
	}
}
