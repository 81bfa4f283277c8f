using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The schedules of one medication order (pnlMedicationOrderList's Schedule, CtrlOrder's PRN
	/// scheduling): pnlSchedulingMedication in a dialog. Its Close button closes the dialog, with
	/// DialogResult.OK once a save was made (the callers then reload their order lists).
	/// </summary>
	public class frmMedicationSchedule : Form
	{
		private pnlSchedulingMedication pnlSchedule = new pnlSchedulingMedication();

		public frmMedicationSchedule()
		{
			this.Text = "Medication Scheduling";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = pnlSchedule.Size;
			pnlSchedule.Dock = DockStyle.Fill;
			pnlSchedule.CloseClicked += new EventHandler(pnlSchedule_CloseClicked);
			this.Controls.Add(pnlSchedule);
		}

		public void Initialize(int pEMROrderID, int pResidentID, int pEpisodeID, int pFREQ_INT_ID, string pDescription, bool pEpisodeOnly, int pScheduleFlag, int pAdminCount, int pDoseCount, int pDoseWarningFlag, int pDoseWarningOff, Decimal pDOSES_PER_DAY_LOW, Decimal pDOSES_PER_DAY_HIGH, DateTime pOrderEndDate)
		{
			pnlSchedule.Initialize(pEMROrderID, pResidentID, pEpisodeID, pFREQ_INT_ID, pDescription, pEpisodeOnly, pScheduleFlag, pAdminCount, pDoseCount, pDoseWarningFlag, pDoseWarningOff, pDOSES_PER_DAY_LOW, pDOSES_PER_DAY_HIGH, pOrderEndDate);
		}

		private void pnlSchedule_CloseClicked(object sender, EventArgs e)
		{
			this.DialogResult = pnlSchedule.Saved ? DialogResult.OK : DialogResult.Cancel;
			this.Close();
		}
	}
}
