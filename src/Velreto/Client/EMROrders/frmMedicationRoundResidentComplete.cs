/*
 * Confirms and records one scheduled administration for a resident during a medication round.
 * Initialize fills the resident label and hands the order row to SetOrder. SetOrder keeps the
 * schedule id and time that the Administered button later sends to the server. A server status
 * below zero shows an error and keeps the dialog open; otherwise the dialog closes with OK. Cancel
 * closes without any server call.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Records one resident's scheduled administration of an order in a medication round: the
	/// resident, the order and the time it is scheduled for. Administered stores status 10 for the
	/// schedule and time (EMROrder.ResidentTaskUpdate) and closes with OK.
	/// </summary>
	public class frmMedicationRoundResidentComplete : Form
	{
		private Label lblResident = new Label();
		private Label lblOrder = new Label();
		private Label lblSchedule = new Label();
		private Velreto.Client.Common.VelretoButton btnAdminister = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();

		/// <summary>
		/// Set by SetOrder from the order row's next schedule; Administered marks exactly this
		/// schedule entry.
		/// </summary>
		protected int EMRTaskScheduleID;
		protected DateTime ScheduleDate;
		public int EpisodeID;
		public int EMROrderID;

		public frmMedicationRoundResidentComplete()
		{
			this.Text = "Medication Administration";
			this.ClientSize = new Size(400, 130);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lblResident.Name = "lblResident"; lblResident.Location = new Point(12, 12); lblResident.Size = new Size(376, 16);
			lblResident.Font = new Font(this.Font, FontStyle.Bold);
			lblOrder.Name = "lblOrder"; lblOrder.Location = new Point(12, 34); lblOrder.Size = new Size(376, 32);
			lblSchedule.Name = "lblSchedule"; lblSchedule.Location = new Point(12, 68); lblSchedule.Size = new Size(376, 16);
			btnAdminister.Name = "btnAdminister"; btnAdminister.Text = "Administered"; btnAdminister.Size = new Size(100, 26); btnAdminister.Location = new Point(196, 94);
			btnAdminister.Click += new EventHandler(btnAdminister_Click);
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(308, 94);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblResident, lblOrder, lblSchedule, btnAdminister, btnCancel });
			this.CancelButton = btnCancel;
		}

		public void Initialize(DataRow drResident, int EpisodeID, int EMROrderID, DataRow drOrderInfo, ref Hashtable htChartData, int RoundID, int MedicationRoundID, DataView dvWaste)
		{
			this.EpisodeID = EpisodeID;
			lblResident.Text = drResident["ResidentName"].ToString() + " (" + drResident["ResidentNumber"].ToString() + ")";
			SetOrder(EMROrderID, drOrderInfo);
		}

		protected void SetOrder(int EMROrderID, DataRow drOrderInfo)
		{
			this.EMROrderID = EMROrderID;
			// NextScheduleID and NextSchedule must be non-null and typed int and DateTime, because
			// the casts are direct.
			EMRTaskScheduleID = (int)drOrderInfo["NextScheduleID"];
			ScheduleDate = (DateTime)drOrderInfo["NextSchedule"];
			lblOrder.Text = drOrderInfo["Description"].ToString();
			// Uses a twelve-hour clock with the month first, so a time of 14:30 shows as 02:30 PM
			// after the date.
			lblSchedule.Text = "Scheduled for " + ScheduleDate.ToString("MM/dd/yyyy hh:mm tt");
		}

		private void btnAdminister_Click(object sender, EventArgs e)
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder objOrder = new Velreto.Server.EMROrder();
			// Sends the schedule id, its scheduled time and the complete status, together with the
			// signed-in user's name and a fresh security key.
			int intStatus = objOrder.ResidentTaskUpdate(EMRTaskScheduleID, 0, ScheduleDate, (int)EMRScheduleStatus.Complete, 0, 0, 0, sc.UserName, "", sc.GenerateKey());
			if (intStatus < 0)
			{
				MessageBox.Show("Error recording the administration of: " + lblOrder.Text, this.Text);
				return;
			}
			// Setting DialogResult on a modal dialog closes it.
			this.DialogResult = DialogResult.OK;
		}
	}
}
