/*
 * Edits a monthly recurrence on the shared recurrence object, as either day N of every M months or
 * the Nth weekday of every M months. SetUI loads the object into the two radio options and their
 * fields. IsValid checks the chosen option's fields, storing Day and Interval into the object
 * while it parses, and shows any error in a message box. GetRecurrence runs IsValid and then
 * writes the rest of the chosen pattern, or returns null if the input is invalid. Entering any
 * field checks that field's option.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	internal partial class ucMonthlyFrequencyPattern : ucRecurrencePatternBase
	{
		public ucMonthlyFrequencyPattern()
		{
			InitializeComponent();

			// The runs of spaces leave room for the text boxes and combo boxes that the designer
			// places over each line.
			this.lstMonthlyOptions.AddListItem("Day          of every          month(s)", 0, 0);
			this.lstMonthlyOptions.AddListItem("The                                        of every          month(s)", 1, 1);

		}

		/// <summary>
		/// Validates the inputs to verify the recurrence pattern is valid.
		/// </summary>
		/// <returns>True if the pattern is valid, false if it is not.</returns>
		public override bool IsValid()
		{
			try
			{
				if (this.lstMonthlyOptions.SelectedIndex < 0)
				{
					throw new Exception("You must select a month pattern.");
				}
				else if (this.lstMonthlyOptions.SelectedValueInt == 0)
				{
					if (String.IsNullOrEmpty(this.txtDay.Text) || String.IsNullOrEmpty(this.txtMonths.Text))
					{
						throw new Exception("Day and month text boxes must have values.");
					}
					else
					{
						StringBuilder builder = new StringBuilder();
						// A failed conversion leaves DayOfMonth as it was, so the range check
						// below runs only while builder is still empty.
						try { this.recurrence.DayOfMonth = Convert.ToInt32(this.txtDay.Text); }
						catch { builder.AppendLine("The Day must be numeric."); }
						// A day past a short month's end falls on its last day; below 1 or above 31 is no day.
						if (builder.Length == 0 && (this.recurrence.DayOfMonth < 1 || this.recurrence.DayOfMonth > 31)) { builder.AppendLine("The Day must be between 1 and 31."); }

						// This conversion runs even after a day error, so both messages can be
						// shown together.
						try { this.recurrence.Interval = Convert.ToInt32(this.txtMonths.Text); }
						catch { builder.AppendLine("Month must be numeric."); }
						if (builder.Length > 0) { throw new Exception(builder.ToString()); }
					}
				}
				else
				{
					if (String.IsNullOrEmpty(this.txtMonthFrequency.Text))
					{
						throw new Exception("You must enter a value in the month(s) text box.");
					}
					else
					{
						// Unlike the day option, this branch stops at the first error.
						try { this.recurrence.Interval = Convert.ToInt32(this.txtMonthFrequency.Text); }
						catch { throw new Exception("Month value must be numeric."); }
					}
					if (this.cboSequence.SelectedItem == null)
					{
						throw new Exception("You must select a Week of Month value.");
					}
					if (this.cboDayOfWeek.SelectedItem == null)
					{
						throw new Exception("You must select a Day of Week value.");
					}
				}
				return true;
			}
			catch (Exception e)
			{
				// Every validation failure ends here, so callers only see false after the user has
				// been told why.
				MessageBox.Show(e.Message);
				return false;
			}

		}

		/// <summary>
		/// Sets the initial values for the recurrence pattern UI.
		/// </summary>
		protected override void SetUI()
		{
			if(this.recurrence != null)
			{
				// Any other type, such as one left over from a different pattern, is reset to day
				// 1 of every month.
				if (this.recurrence.RecurrenceType != (Int32)RecurrenceType.OrderRecurrenceDailyOnDayOfMonth && this.recurrence.RecurrenceType != (Int32)RecurrenceType.OrderRecurrenceOnWeekXOfMonthY)
				{
					this.recurrence.RecurrenceType = (Int32)RecurrenceType.OrderRecurrenceDailyOnDayOfMonth;
					this.recurrence.Interval = 1;
					this.recurrence.DayOfMonth = 1;
				}
				if (this.recurrence.RecurrenceType == (Int32)RecurrenceType.OrderRecurrenceDailyOnDayOfMonth)
				{
					this.lstMonthlyOptions.SetChecked(0, true);
					this.txtDay.Text = this.recurrence.DayOfMonth.ToString();
					this.txtMonths.Text = this.recurrence.Interval.ToString();
				}
				else
				{
					this.lstMonthlyOptions.SetChecked(1, true);
					this.cboDayOfWeek.SelectedIndex = 0;
					for (Int32 i = 0; i < this.cboDayOfWeek.Items.Count; i++)
					{
						// This finds the first day whose bit holds the whole mask. Mask 4 matches
						// i=2 (Tuesday). Mask 6 matches no single bit, so Sunday stays selected.
						if ((Convert.ToInt32(Math.Pow(2, i)) & this.recurrence.DayOfWeekMask) == this.recurrence.DayOfWeekMask)
						{
							this.cboDayOfWeek.SelectedIndex = i;
							break;
						}
					}
					// Instance is 1-based: 1 selects First and 5 selects Last.
					this.cboSequence.SelectedIndex = this.recurrence.Instance - 1;
					this.txtMonthFrequency.Text = this.recurrence.Interval.ToString();
				}
			}
		}

		/// <summary>
		/// Gets the recurrence pattern details.
		/// </summary>
		public override Velreto.Client.EMR.TaskRecurrence GetRecurrence()
		{
			if (this.IsValid())
			{
				if (this.lstMonthlyOptions.SelectedValueInt == 0)
				{
					this.recurrence.RecurrenceType = (Int32)RecurrenceType.OrderRecurrenceDailyOnDayOfMonth;
					this.recurrence.Interval = Convert.ToInt32(this.txtMonths.Text);
					this.recurrence.DayOfMonth = Convert.ToInt32(this.txtDay.Text);
				}
				else
				{
					// Interval is not set again here; IsValid already stored it from
					// txtMonthFrequency.
					this.recurrence.RecurrenceType = (Int32)RecurrenceType.OrderRecurrenceOnWeekXOfMonthY;
					// The day index becomes a single bit: Sunday (0) gives 1 and Wednesday (3)
					// gives 8.
					this.recurrence.DayOfWeekMask = Convert.ToInt32(Math.Pow(2, Convert.ToDouble(this.cboDayOfWeek.SelectedIndex)));
					this.recurrence.Instance = this.cboSequence.SelectedIndex + 1;
				}
				return this.recurrence;
			}
			else
			{
				return null;
			}
		}

		private void txtDay_Enter(object sender, EventArgs e)
		{
			// The designer wires txtDay and txtMonths to this handler. The combo boxes and
			// txtMonthFrequency use cboSequence_Enter instead.
			this.lstMonthlyOptions.SetChecked(0, true);
		}

		private void cboSequence_Enter(object sender, EventArgs e)
		{
			this.lstMonthlyOptions.SetChecked(1, true);
		}
	}
}
