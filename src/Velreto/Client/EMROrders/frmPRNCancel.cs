/*
 * Collects a reason, and optionally a clinician and a time, for cancelling a PRN administration,
 * and returns them through public fields. Initialize picks the reason list by ReasonType and shows
 * or hides the detail fields. The Cancel PRN button checks the reason, fills the fields and closes
 * with Yes. Close or Escape returns No and leaves CancelReasonID at 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Asks why an as-needed (PRN) administration is cancelled. ReasonType follows the order type
	/// as the callers map it (1 general, 2 lab, 3 medication, 4 treatment): a lab order lists the lab
	/// not-administered reasons, the others the order not-administered reasons. With ShowDetail the
	/// clinician and the date/time of the cancel are asked too. Yes = cancel with CancelReasonID,
	/// ClinicianID and CancelDateTime; No leaves it.
	/// </summary>
	public class frmPRNCancel : Form
	{
		public int CancelReasonID;
		public int ClinicianID;
		/// <summary>
		/// Defaults to the time the form was created; Cancel PRN overwrites it.
		/// </summary>
		public DateTime CancelDateTime = DateTime.Now;

		private ComboBox cmbReason = new ComboBox();
		private ComboBox cmbClinician = new ComboBox();
		private DateTimePicker dtpDate = new DateTimePicker();
		private Label lblClinician = new Label();
		private Label lblDate = new Label();
		private Button btnYes = new Button();
		private Button btnNo = new Button();
		private SecurityContext sContext;

		public frmPRNCancel()
		{
			Text = "Cancel PRN Administration";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "Reason", Left = 10, Top = 15, AutoSize = true });
			cmbReason.Name = "cmbReason";
			cmbReason.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbReason.SetBounds(100, 12, 260, 21);
			lblClinician.Text = "Clinician";
			lblClinician.SetBounds(10, 45, 85, 20);
			cmbClinician.Name = "cmbClinician";
			cmbClinician.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbClinician.SetBounds(100, 42, 260, 21);
			lblDate.Text = "Date/Time";
			lblDate.SetBounds(10, 75, 85, 20);
			dtpDate.Name = "dtpDate";
			dtpDate.Format = DateTimePickerFormat.Custom;
			dtpDate.CustomFormat = "MM/dd/yyyy hh:mm tt";
			dtpDate.SetBounds(100, 72, 180, 21);
			btnYes.Name = "btnYes";
			btnYes.Text = "Cancel PRN";
			btnYes.SetBounds(100, 110, 100, 25);
			btnYes.Click += new EventHandler(btnYes_Click);
			btnNo.Name = "btnNo";
			btnNo.Text = "Close";
			btnNo.SetBounds(210, 110, 100, 25);
			btnNo.DialogResult = DialogResult.No;
			Controls.AddRange(new Control[] { cmbReason, lblClinician, cmbClinician, lblDate, dtpDate, btnYes, btnNo });
			CancelButton = btnNo;
			ClientSize = new System.Drawing.Size(380, 150);
		}

		public void Initialize(int ReasonType, bool ShowDetail)
		{
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			// Only ReasonType 2 selects the lab reasons. Every other value, including values
			// outside 1 to 4, gets the order reasons.
			DataSet ds = ReasonType == 2
				? oOrder.xEMRLabOrderNotAdministeredReasonSelect(sContext.GenerateKey())
				: oOrder.xEMROrderNotAdministeredReasonSelect(sContext.GenerateKey());
			DataTable dt = ds.Tables[0];
			cmbReason.DisplayMember = "Description";
			// The value comes from the table's first column, whatever its name, so the reason id
			// is expected there.
			cmbReason.ValueMember = dt.Columns[0].ColumnName;
			cmbReason.DataSource = dt;
			// Binding selects the first row, so this clears it and forces the user to choose a
			// reason.
			cmbReason.SelectedIndex = -1;
			lblClinician.Visible = cmbClinician.Visible = lblDate.Visible = dtpDate.Visible = ShowDetail;
			if (ShowDetail)
			{
				cmbClinician.DisplayMember = "ClinicianName";
				cmbClinician.ValueMember = "ClinicianID";
				// Clinicians come from the cached ClinicianSupport set, limited to ActiveStatus
				// above -1 and sorted by name.
				cmbClinician.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], "ActiveStatus > -1", "ClinicianName", DataViewRowState.CurrentRows);
				// Preselects the signed-in user's clinician.
				cmbClinician.SelectedValue = sContext.ClinicianID;
				dtpDate.Value = DateTime.Now;
			}
			// Used when the detail fields are hidden or no clinician is selected.
			ClinicianID = sContext.ClinicianID;
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			if (cmbReason.SelectedIndex < 0)
			{
				MessageBox.Show(this, "Please select a reason.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			CancelReasonID = Convert.ToInt32(cmbReason.SelectedValue);
			if (cmbClinician.Visible && cmbClinician.SelectedValue != null)
				ClinicianID = Convert.ToInt32(cmbClinician.SelectedValue);
			// Without the detail fields, the cancel time is the moment of the click, not the time
			// the form was created.
			CancelDateTime = dtpDate.Visible ? dtpDate.Value : DateTime.Now;
			DialogResult = DialogResult.Yes;
		}
	}
}
