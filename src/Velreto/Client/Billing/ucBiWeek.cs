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
	public class ucBiWeek : ucFrequencyChoice
	{
		public ucBiWeek()
			: base("ucBiWeek")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			AddLabel("On the 15th and the end of the month", 3);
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
