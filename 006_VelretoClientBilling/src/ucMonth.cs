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
	public class ucMonth : CustomUserControl
	{
		private string frequencydescription = "";

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numDay;
		private System.Windows.Forms.NumericUpDown numEvery;

		public ucMonth()
		{
			InitializeComponent();
		}

		public string FrequencyDescription
		{
			get { return frequencydescription; }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numDay = new System.Windows.Forms.NumericUpDown();
			this.numEvery = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvery)).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Text = "Day";
			this.numDay.Location = new System.Drawing.Point(35, 3);
			this.numDay.Name = "numDay";
			this.numDay.Size = new System.Drawing.Size(45, 20);
			this.numDay.Minimum = 0;
			this.numDay.Maximum = 31;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(84, 6);
			this.label2.Text = "of every";
			this.numEvery.Location = new System.Drawing.Point(135, 3);
			this.numEvery.Name = "numEvery";
			this.numEvery.Size = new System.Drawing.Size(45, 20);
			this.numEvery.Minimum = 0;
			this.numEvery.Maximum = 12;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(184, 6);
			this.label3.Text = "month(s)";
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numDay);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numEvery);
			this.Controls.Add(this.label3);
			this.Name = "ucMonth";
			this.Size = new System.Drawing.Size(600, 52);
			((System.ComponentModel.ISupportInitialize)(this.numDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvery)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void SetUI(XmlNode xn)
		{
			if (xn.Attributes["day"] != null)
				numDay.Value = Convert.ToDecimal(xn.Attributes["day"].Value);
			if (xn.Attributes["every"] != null)
				numEvery.Value = Convert.ToDecimal(xn.Attributes["every"].Value);
		}

		public string GetValue()
		{
			string errors = "";
			if (numDay.Value < 1)
				errors += "   Enter the day of the month.\r\n";
			if (numEvery.Value < 1)
				errors += "   Enter the number of months between runs.\r\n";
			if (errors.Length > 0)
				return "Error(s):\r\n" + errors;
			string day = numDay.Value == 31 ? "the last day" : "day " + numDay.Value.ToString();
			frequencydescription = "On " + day + " of every " + numEvery.Value.ToString() + " month(s)";
			return "<frequency type=\"6\" day=\"" + numDay.Value.ToString() + "\" every=\"" + numEvery.Value.ToString() + "\" />";
		}
	}
}
