/*
 * Monthly frequency choice made of a day of the month and an interval of months. SetUI loads these
 * from a stored element, and GetValue validates them and writes them back as a type 6 element
 * while setting frequencydescription. Day 31 is described as the last day.
 */
#region Namespace

using System;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	// ############################################################################
	// ucMonth: the "Monthly" choice of ucFrequency (type 6): day D of every N       #
	// month(s); day 31 is the last day of the month.                               #
	// ############################################################################
	public class ucMonth : ucFrequencyChoice
	{
		private System.Windows.Forms.NumericUpDown numDay;

		public ucMonth()
			: base("ucMonth")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			AddLabel("Day", 3);
			this.numDay = AddNumber("numDay", 35, 31);
			AddLabel("of every", 84);
			this.numEvery = AddNumber("numEvery", 135, 12);
			AddLabel("month(s)", 184);
		}

		public void SetUI(XmlNode xn)
		{
			// A missing day attribute leaves numDay at its current value.
			if (xn.Attributes["day"] != null)
				numDay.Value = Convert.ToDecimal(xn.Attributes["day"].Value);
			SetEvery(xn);
		}

		public string GetValue()
		{
			string errors = "";
			// Both checks run, so both messages can be reported together.
			if (numDay.Value < 1)
				errors += "   Enter the day of the month.\r\n";
			if (numEvery.Value < 1)
				errors += "   Enter the number of months between runs.\r\n";
			if (errors.Length > 0)
				return "Error(s):\r\n" + errors;
			// Only the description changes for day 31; the stored element still holds 31.
			string day = numDay.Value == 31 ? "the last day" : "day " + numDay.Value.ToString();
			frequencydescription = "On " + day + " of every " + numEvery.Value.ToString() + " month(s)";
			// For example, day 15 every 2 gives <frequency type="6" day="15" every="2" /> and "On
			// day 15 of every 2 month(s)".
			return "<frequency type=\"6\" day=\"" + numDay.Value.ToString() + "\" every=\"" + numEvery.Value.ToString() + "\" />";
		}
	}
}
