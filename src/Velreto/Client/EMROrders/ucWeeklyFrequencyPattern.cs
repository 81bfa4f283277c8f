/*
 * Edits a weekly recurrence: a number of weeks and the days of the week, with one checkbox per day
 * laid out four to a row. SetUI copies the inherited recurrence into the controls. IsValid checks
 * the week count and requires at least one day. GetRecurrence writes type, interval and day mask
 * into the same recurrence object and returns it, or returns null when validation fails.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Weekly pattern editor: every N weeks on the checked days (recurrence type 4; the days are
	/// the DayOfWeekMask bits, Sunday 1 to Saturday 64).
	/// </summary>
	internal class ucWeeklyFrequencyPattern : ucRecurrencePatternBase
	{
		private TextBox txtWeeks = new TextBox();
		private CheckBox[] chkDays = new CheckBox[7];

		public ucWeeklyFrequencyPattern()
		{
			Label lblEvery = new Label { Text = "Recur every", Left = 8, Top = 11, AutoSize = true };
			txtWeeks.Name = "txtWeeks"; txtWeeks.Left = 90; txtWeeks.Top = 8; txtWeeks.Width = 40;
			Label lblOn = new Label { Text = "week(s) on:", Left = 135, Top = 11, AutoSize = true };
			Controls.AddRange(new Control[] { lblEvery, txtWeeks, lblOn });
			string[] names = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
			for (int i = 0; i < 7; i++)
			{
				// i % 4 gives the column and i / 4 gives the row. For example, Thursday (i = 4)
				// starts the second row.
				chkDays[i] = new CheckBox { Text = names[i], Name = "chk" + names[i], Left = 8 + (i % 4) * 100, Top = 40 + (i / 4) * 26, Width = 100 };
				Controls.Add(chkDays[i]);
			}
		}

		protected override void SetUI()
		{
			if (recurrence == null)
				return;
			// An interval below 1 shows as 1.
			txtWeeks.Text = Math.Max(1, recurrence.Interval).ToString();
			for (int i = 0; i < 7; i++)
				chkDays[i].Checked = recurrence.RecurrenceType == (int)RecurType.Weekly && (recurrence.DayOfWeekMask & (1 << i)) != 0;
		}

		public override bool IsValid()
		{
			int weeks;
			if (!int.TryParse(txtWeeks.Text, out weeks) || weeks < 1)
			{
				MessageBox.Show("The number of weeks must be a whole number of 1 or more.");
				return false;
			}
			// An empty mask would give a weekly pattern with no days, so at least one box must be
			// ticked.
			if (DayMask() == 0)
			{
				MessageBox.Show("You must select at least one day of the week.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the mask from checkbox i as bit i. For example, Monday and Friday give 2 | 32 =
		/// 34.
		/// </summary>
		private int DayMask()
		{
			int mask = 0;
			for (int i = 0; i < 7; i++)
				if (chkDays[i].Checked) mask |= 1 << i;
			return mask;
		}

		public override TaskRecurrence GetRecurrence()
		{
			if (!IsValid())
				return null;
			recurrence.RecurrenceType = (int)RecurType.Weekly;
			// IsValid has just parsed this text as a whole number of 1 or more.
			recurrence.Interval = Convert.ToInt32(txtWeeks.Text);
			recurrence.DayOfWeekMask = DayMask();
			return recurrence;
		}
	}
}
