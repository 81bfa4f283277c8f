/*
 * Edits a daily recurrence through two radio choices, a repeat every given number of days or every
 * week day. SetUI copies the inherited recurrence into the controls. IsValid checks the typed day
 * count and shows a message when it is wrong. GetRecurrence writes the choice back into that same
 * recurrence object and returns it, or returns null when validation fails.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Daily pattern editor: every N days (recurrence type 0) or every week day (type 1).
	/// </summary>
	internal class ucDailyFrequencyPattern : ucRecurrencePatternBase
	{
		private RadioButton rdoEveryDays = new RadioButton();
		private RadioButton rdoWeekday = new RadioButton();
		private TextBox txtDays = new TextBox();

		public ucDailyFrequencyPattern()
		{
			rdoEveryDays.Text = "Every"; rdoEveryDays.Name = "rdoEveryDays"; rdoEveryDays.Left = 8; rdoEveryDays.Top = 8; rdoEveryDays.Width = 60;
			txtDays.Name = "txtDays"; txtDays.Left = 70; txtDays.Top = 8; txtDays.Width = 40;
			Label lblDays = new Label { Text = "day(s)", Left = 115, Top = 11, AutoSize = true };
			rdoWeekday.Text = "Every week day"; rdoWeekday.Name = "rdoWeekday"; rdoWeekday.Left = 8; rdoWeekday.Top = 38; rdoWeekday.Width = 160;
			// Typing in the day box selects "Every", so the number entered is the one that gets
			// saved.
			txtDays.Enter += (s, e) => rdoEveryDays.Checked = true;
			Controls.AddRange(new Control[] { rdoEveryDays, txtDays, lblDays, rdoWeekday });
		}

		protected override void SetUI()
		{
			// SetUI does nothing until a recurrence has been set, so the controls keep their
			// defaults.
			if (recurrence == null)
				return;
			if (recurrence.RecurrenceType == (int)RecurType.Weekday)
			{
				rdoWeekday.Checked = true;
				// The Weekday pattern has no interval of its own, so the box shows 1 in case the
				// user switches back to "Every".
				txtDays.Text = "1";
			}
			else
			{
				rdoEveryDays.Checked = true;
				// An interval below 1 is shown as 1. For example, an Interval of 0 shows "1".
				txtDays.Text = Math.Max(1, recurrence.Interval).ToString();
			}
		}

		public override bool IsValid()
		{
			int days;
			// The day count is checked only in "Every" mode, so the Weekday choice always passes.
			if (rdoEveryDays.Checked && (!int.TryParse(txtDays.Text, out days) || days < 1))
			{
				MessageBox.Show("The number of days must be a whole number of 1 or more.");
				return false;
			}
			return true;
		}

		public override TaskRecurrence GetRecurrence()
		{
			// When the input is not valid, the user has already seen a message, and callers get
			// null instead of the recurrence.
			if (!IsValid())
				return null;
			if (rdoWeekday.Checked)
			{
				recurrence.RecurrenceType = (int)RecurType.Weekday;
				// The Weekday pattern is stored with an interval of 1.
				recurrence.Interval = 1;
			}
			else
			{
				recurrence.RecurrenceType = (int)RecurType.Daily;
				// When "Every" is checked, IsValid has already parsed this text as a whole number
				// of 1 or more.
				recurrence.Interval = Convert.ToInt32(txtDays.Text);
			}
			return recurrence;
		}
	}
}
