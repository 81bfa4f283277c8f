/*
 * Weekly frequency choice made of an interval in weeks and seven day checkboxes. SetUI loads a
 * stored type 5 element, whose days attribute lists the ticked day numbers. GetValue validates the
 * controls and writes them back as that element, building the description from the full day names.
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
	// ucWeek: the "Weekly" choice of ucFrequency (type 5): every N week(s) on the   #
	// days ticked.                                                                 #
	// ############################################################################
	public class ucWeek : ucFrequencyChoice
	{
		/// <summary>
		/// Index 0 is Sunday, and a day's stored number is its index + 1.
		/// </summary>
		private static readonly string[] DayNames = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

		/// <summary>
		/// Filled in InitializeComponent in DayNames order, so the index matches DayNames.
		/// </summary>
		private System.Windows.Forms.CheckBox[] chkDays = new System.Windows.Forms.CheckBox[7];

		public ucWeek()
			: base("ucWeek")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			AddLabel("Every", 3);
			this.numEvery = AddNumber("numEvery", 45, 52);
			AddLabel("week(s) on:", 94);
			for (int i = 0; i < 7; i++)
			{
				chkDays[i] = new System.Windows.Forms.CheckBox();
				chkDays[i].Name = "chk" + DayNames[i];
				chkDays[i].Text = DayNames[i].Substring(0, 3);
				chkDays[i].Location = new System.Drawing.Point(3 + i * 60, 28);
				chkDays[i].Size = new System.Drawing.Size(58, 20);
				this.Controls.Add(chkDays[i]);
			}
		}

		/// <summary>"days" holds the ticked day numbers, 1 (Sunday) to 7, comma separated.</summary>
		public void SetUI(XmlNode xn)
		{
			SetEvery(xn);
			// SetUI only ticks boxes and never clears them. Numbers must be 1 to 7, and empty
			// pieces such as one after a trailing comma are skipped.
			if (xn.Attributes["days"] != null)
				foreach (string d in xn.Attributes["days"].Value.Split(','))
					if (d.Length > 0)
						chkDays[Convert.ToInt32(d) - 1].Checked = true;
		}

		public string GetValue()
		{
			string errors = "";
			string days = "";
			string names = "";
			for (int i = 0; i < 7; i++)
			{
				if (chkDays[i].Checked)
				{
					// For example, Monday and Wednesday give days "2,4" and names "Monday,
					// Wednesday".
					days += (days.Length > 0 ? "," : "") + (i + 1).ToString();
					names += (names.Length > 0 ? ", " : "") + DayNames[i];
				}
			}
			// Both checks run, so a zero interval and no ticked day are reported together.
			if (numEvery.Value < 1)
				errors += "   Enter the number of weeks between runs.\r\n";
			if (days.Length == 0)
				errors += "   Select at least one day of the week.\r\n";
			if (errors.Length > 0)
				return "Error(s):\r\n" + errors;
			frequencydescription = "Every " + numEvery.Value.ToString() + " week(s) on " + names;
			// For example, every 2 weeks on Monday and Wednesday gives <frequency type="5"
			// every="2" days="2,4" />.
			return "<frequency type=\"5\" every=\"" + numEvery.Value.ToString() + "\" days=\"" + days + "\" />";
		}
	}
}
