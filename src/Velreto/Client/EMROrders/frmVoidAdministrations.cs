/*
 * Modal dialog for choosing a void reason and writing notes. The caller creates it and calls
 * Initialize with the task schedule ID and reason type, which fills the reason list from the
 * server. It then shows the dialog and reads VoidReasonID and Notes only when the dialog returns
 * Yes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Asks why the administrations of a scheduled task are voided: a void reason of the kind the
	/// caller names (VoidReasonType 1 general order, 2 lab, 3 medication, 4 treatment) and notes.
	/// Yes = void with VoidReasonID and Notes; No leaves them.
	/// </summary>
	public class frmVoidAdministrations : Form
	{
		/// <summary>
		/// Keeps its default of 0 unless Void is clicked with a reason chosen.
		/// </summary>
		public int VoidReasonID;
		public string Notes = "";

		private int EMRTaskScheduleID;
		private ComboBox cmbReason = new ComboBox();
		private TextBox txtNotes = new TextBox();
		private Button btnYes = new Button();
		private Button btnNo = new Button();

		public frmVoidAdministrations()
		{
			Text = "Void Administration";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "Void reason", Left = 10, Top = 15, AutoSize = true });
			cmbReason.Name = "cmbReason";
			cmbReason.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbReason.SetBounds(100, 12, 260, 21);
			Controls.Add(new Label { Text = "Notes", Left = 10, Top = 45, AutoSize = true });
			txtNotes.Name = "txtNotes";
			txtNotes.Multiline = true;
			txtNotes.SetBounds(100, 42, 260, 60);
			btnYes.Name = "btnYes";
			btnYes.Text = "Void";
			btnYes.SetBounds(100, 112, 100, 25);
			// Void has no DialogResult of its own, so the click handler can keep the dialog open
			// when no reason is chosen.
			btnYes.Click += new EventHandler(btnYes_Click);
			btnNo.Name = "btnNo";
			btnNo.Text = "Close";
			btnNo.SetBounds(210, 112, 100, 25);
			btnNo.DialogResult = DialogResult.No;
			Controls.AddRange(new Control[] { cmbReason, txtNotes, btnYes, btnNo });
			// Close and the Esc key both end the dialog with No, and no handler runs.
			CancelButton = btnNo;
			ClientSize = new System.Drawing.Size(380, 150);
		}

		public void Initialize(int EMRTaskScheduleID, int VoidReasonType)
		{
			this.EMRTaskScheduleID = EMRTaskScheduleID;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataTable dt = new Velreto.Server.EMROrder().xEMRAdminVoidReasonsSelect(VoidReasonType, sContext.GenerateKey()).Tables[0];
			cmbReason.DisplayMember = "Description";
			// The first column of the reason table is the value, whatever its name.
			cmbReason.ValueMember = dt.Columns[0].ColumnName;
			cmbReason.DataSource = dt;
			// Binding a non-empty list selects its first row, so clearing it afterwards makes the
			// user pick a reason.
			cmbReason.SelectedIndex = -1;
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			if (cmbReason.SelectedIndex < 0)
			{
				MessageBox.Show(this, "Please select a void reason.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			VoidReasonID = Convert.ToInt32(cmbReason.SelectedValue);
			Notes = txtNotes.Text.Trim();
			// Setting DialogResult on a modal form closes it with Yes.
			DialogResult = DialogResult.Yes;
		}
	}
}
