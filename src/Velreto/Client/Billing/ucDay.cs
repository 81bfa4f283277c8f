/*
 * Daily frequency choice in which radio buttons pick either every N days or every weekday. SetUI
 * loads a stored frequency element into the controls. GetValue turns them back into an element and
 * sets the inherited frequencydescription as it does so.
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
	// ucDay: the "Daily" choice of ucFrequency: every N day(s) (type 1) or every    #
	// weekday (type 2).                                                            #
	// ############################################################################
	public class ucDay : ucFrequencyChoice
	{
		private System.Windows.Forms.RadioButton rbEvery;
		private System.Windows.Forms.RadioButton rbWeekday;

		public ucDay()
			: base("ucDay")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.rbEvery = new System.Windows.Forms.RadioButton();
			this.rbWeekday = new System.Windows.Forms.RadioButton();
			this.rbEvery.Location = new System.Drawing.Point(3, 3);
			this.rbEvery.Name = "rbEvery";
			this.rbEvery.Size = new System.Drawing.Size(60, 20);
			this.rbEvery.Text = "Every";
			this.rbEvery.Checked = true;
			this.Controls.Add(this.rbEvery);
			this.numEvery = AddNumber("numEvery", 66, 365);
			AddLabel("day(s)", 115);
			this.rbWeekday.Location = new System.Drawing.Point(3, 28);
			this.rbWeekday.Name = "rbWeekday";
			this.rbWeekday.Size = new System.Drawing.Size(120, 20);
			this.rbWeekday.Text = "Every weekday";
			this.Controls.Add(this.rbWeekday);
		}

		public void SetUI(XmlNode xn)
		{
			// Any type other than "2", including a missing attribute, selects Every.
			if (xn.Attributes["type"] != null && xn.Attributes["type"].Value == "2")
				rbWeekday.Checked = true;
			else
				rbEvery.Checked = true;
			// The every value is loaded for both types.
			SetEvery(xn);
		}

		/// <summary>
		/// The frequency element to store, or text starting with "Error(s):" as ucFrequency.ReadUI
		/// expects.
		/// </summary>
		public string GetValue()
		{
			if (rbWeekday.Checked)
			{
				frequencydescription = "Every weekday";
				// The weekday form stores no interval, so numEvery is ignored.
				return "<frequency type=\"2\" />";
			}
			// A value of 0 is rejected. For example, 3 gives <frequency type="1" every="3" /> and
			// "Every 3 day(s)".
			if (numEvery.Value < 1)
				return "Error(s):\r\n   Enter the number of days between runs.\r\n";
			frequencydescription = "Every " + numEvery.Value.ToString() + " day(s)";
			return "<frequency type=\"1\" every=\"" + numEvery.Value.ToString() + "\" />";
		}
	}
}
