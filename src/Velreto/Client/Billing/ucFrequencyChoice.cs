/*
 * Base for the frequency choice controls: a 600 by 52 row where subclasses place labels and number
 * boxes through AddLabel and AddNumber. They also write the chosen frequency's text into
 * frequencydescription (ucBiWeek does so in GetValue) for FrequencyDescription to read.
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
	// ucFrequencyChoice: what ucDay, ucWeek, ucMonth and ucBiWeek share: the         #
	// description of the frequency last read, and labels and number boxes on one row. #
	// ############################################################################
	public class ucFrequencyChoice : CustomUserControl
	{
		/// <summary>
		/// Empty until a subclass sets it.
		/// </summary>
		protected string frequencydescription = "";
		/// <summary>
		/// Not created here; a subclass must assign it, as from AddNumber, before SetEvery runs.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown numEvery;

		protected ucFrequencyChoice(string Name)
		{
			this.Name = Name;
			this.Size = new System.Drawing.Size(600, 52);
		}

		public string FrequencyDescription
		{
			get { return frequencydescription; }
		}

		protected void AddLabel(string Text, int X)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(X, 6);
			label.Text = Text;
			this.Controls.Add(label);
		}

		protected System.Windows.Forms.NumericUpDown AddNumber(string Name, int X, int Maximum)
		{
			System.Windows.Forms.NumericUpDown num = new System.Windows.Forms.NumericUpDown();
			num.Location = new System.Drawing.Point(X, 3);
			num.Name = Name;
			num.Size = new System.Drawing.Size(45, 20);
			num.Minimum = 0;
			// A value read by SetEvery above Maximum makes the Value setter throw.
			num.Maximum = Maximum;
			this.Controls.Add(num);
			return num;
		}

		/// <summary>
		/// The stored element's "every" into numEvery.
		/// </summary>
		protected void SetEvery(XmlNode xn)
		{
			// A missing attribute leaves the box unchanged; a non-numeric one makes
			// Convert.ToDecimal throw.
			if (xn.Attributes["every"] != null)
				numEvery.Value = Convert.ToDecimal(xn.Attributes["every"].Value);
		}
	}
}
