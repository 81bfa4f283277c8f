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
	public class ucDay : CustomUserControl
	{
		private string frequencydescription = "";

		private System.Windows.Forms.RadioButton rbEvery;
		private System.Windows.Forms.RadioButton rbWeekday;
		private System.Windows.Forms.NumericUpDown numEvery;
		private System.Windows.Forms.Label label1;

		public ucDay()
		{
			InitializeComponent();
		}

		public string FrequencyDescription
		{
			get { return frequencydescription; }
		}

		private void InitializeComponent()
		{
			this.rbEvery = new System.Windows.Forms.RadioButton();
			this.rbWeekday = new System.Windows.Forms.RadioButton();
			this.numEvery = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numEvery)).BeginInit();
			this.SuspendLayout();
			this.rbEvery.Location = new System.Drawing.Point(3, 3);
			this.rbEvery.Name = "rbEvery";
			this.rbEvery.Size = new System.Drawing.Size(60, 20);
			this.rbEvery.Text = "Every";
			this.rbEvery.Checked = true;
			this.numEvery.Location = new System.Drawing.Point(66, 3);
			this.numEvery.Name = "numEvery";
			this.numEvery.Size = new System.Drawing.Size(45, 20);
			this.numEvery.Minimum = 0;
			this.numEvery.Maximum = 365;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(115, 6);
			this.label1.Name = "label1";
			this.label1.Text = "day(s)";
			this.rbWeekday.Location = new System.Drawing.Point(3, 28);
			this.rbWeekday.Name = "rbWeekday";
			this.rbWeekday.Size = new System.Drawing.Size(120, 20);
			this.rbWeekday.Text = "Every weekday";
			this.Controls.Add(this.rbEvery);
			this.Controls.Add(this.numEvery);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rbWeekday);
			this.Name = "ucDay";
			this.Size = new System.Drawing.Size(600, 52);
			((System.ComponentModel.ISupportInitialize)(this.numEvery)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void SetUI(XmlNode xn)
		{
			if (xn.Attributes["type"] != null && xn.Attributes["type"].Value == "2")
				rbWeekday.Checked = true;
			else
				rbEvery.Checked = true;
			if (xn.Attributes["every"] != null)
				numEvery.Value = Convert.ToDecimal(xn.Attributes["every"].Value);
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
				return "<frequency type=\"2\" />";
			}
			if (numEvery.Value < 1)
				return "Error(s):\r\n   Enter the number of days between runs.\r\n";
			frequencydescription = "Every " + numEvery.Value.ToString() + " day(s)";
			return "<frequency type=\"1\" every=\"" + numEvery.Value.ToString() + "\" />";
		}
	}
}
