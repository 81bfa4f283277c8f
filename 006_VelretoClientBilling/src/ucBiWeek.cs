#region Namespace

using System;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	// ############################################################################
	// ucBiWeek: the "Bimonthly" choice of ucFrequency (type 11): the 15th and the   #
	// end of every month, nothing to choose.                                       #
	// ############################################################################
	public class ucBiWeek : CustomUserControl
	{
		private string frequencydescription = "";
		private System.Windows.Forms.Label label1;

		public ucBiWeek()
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
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Text = "On the 15th and the end of the month";
			this.Controls.Add(this.label1);
			this.Name = "ucBiWeek";
			this.Size = new System.Drawing.Size(600, 52);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void SetUI(XmlNode xn)
		{
		}

		public string GetValue()
		{
			frequencydescription = "On the 15th and the end of the month";
			return "<frequency type=\"11\" />";
		}
	}
}
