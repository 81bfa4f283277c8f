using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The filter bar of the medication order list (pnlMedicationOrderList.Initialize takes it):
	/// which orders to list (scheduled, unscheduled, PRN) and whether to mark dose warnings.
	/// Refresh raises FilterChanged, Schedule raises ScheduleClicked (the list then schedules its
	/// selected order). The unit is left to the user's unit filter, which the list applies.
	/// </summary>
	public class pnlMedicationOrderFilter : UserControl
	{
		public event EventHandler FilterChanged;
		public event EventHandler ScheduleClicked;

		private CheckBox chkScheduled = new CheckBox();
		private CheckBox chkUnscheduled = new CheckBox();
		private CheckBox chkPRN = new CheckBox();
		private CheckBox chkWarnings = new CheckBox();
		private Velreto.Client.Common.VelretoButton btnRefresh = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnSchedule = new Velreto.Client.Common.VelretoButton();

		public pnlMedicationOrderFilter()
		{
			this.Height = 32;
			AddCheck(chkScheduled, "Scheduled", 4, true);
			AddCheck(chkUnscheduled, "Unscheduled", 100, true);
			AddCheck(chkPRN, "PRN", 210, false);
			AddCheck(chkWarnings, "Display warnings", 270, false);
			btnRefresh.Name = "btnRefresh"; btnRefresh.Text = "Refresh"; btnRefresh.Size = new Size(80, 24); btnRefresh.Location = new Point(400, 4);
			btnRefresh.Click += delegate { if (FilterChanged != null) FilterChanged(this, EventArgs.Empty); };
			btnSchedule.Name = "btnSchedule"; btnSchedule.Text = "Schedule"; btnSchedule.Size = new Size(80, 24); btnSchedule.Location = new Point(486, 4);
			btnSchedule.Click += delegate { if (ScheduleClicked != null) ScheduleClicked(this, EventArgs.Empty); };
			this.Controls.AddRange(new Control[] { btnRefresh, btnSchedule });
		}

		private void AddCheck(CheckBox chk, string text, int left, bool isChecked)
		{
			chk.Name = "chk" + text.Replace(" ", "");
			chk.Text = text;
			chk.Checked = isChecked;
			chk.AutoSize = true;
			chk.Location = new Point(left, 7);
			this.Controls.Add(chk);
		}

		public MedicationFilter Filter
		{
			get { return new MedicationFilter(int.MinValue, chkScheduled.Checked, chkUnscheduled.Checked, chkPRN.Checked, chkWarnings.Checked); }
		}
	}
}
