using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Drop-down calendar of DateTimePickerCustom: opens on a date, and when a day is picked
	/// keeps it in MyDate, raises OnUpdateDate and closes. Clicking elsewhere closes it.
	/// </summary>
	public class CustomCalendar : Form
	{
		public event EventHandler OnUpdateDate;

		private MonthCalendar calMonth;
		private DateTime mMyDate;

		public CustomCalendar(DateTime StartDate)
		{
			mMyDate = StartDate.Date;
			calMonth = new MonthCalendar();
			calMonth.MaxSelectionCount = 1;
			calMonth.SetDate(mMyDate);
			calMonth.Location = new Point(0, 0);
			calMonth.DateSelected += new DateRangeEventHandler(calMonth_DateSelected);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			ClientSize = calMonth.Size;
			Controls.Add(calMonth);
			Deactivate += new EventHandler(CustomCalendar_Deactivate);
		}

		public DateTime MyDate
		{
			get { return mMyDate; }
		}

		private void calMonth_DateSelected(object sender, DateRangeEventArgs e)
		{
			mMyDate = e.Start.Date;
			if (OnUpdateDate != null)
			{
				OnUpdateDate(this, EventArgs.Empty);
			}
			Close();
		}

		private void CustomCalendar_Deactivate(object sender, EventArgs e)
		{
			Close();
		}
	}
}
