using System;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "MonthYearSelect" criterion: the month and year of ctrlMonthYear given to the report as one
	/// parameter of its own name, with monthvalue (1-12), monthtextvalue, yearvalue and yeartextvalue
	/// (the census activity, monthly services by provider and therapy service group reports read these).
	/// </summary>
	public class CtrlMonthYearSelect : ctrlMonthYear
	{
		public override string GetResult()
		{
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" monthvalue=\"" + (cmbMonth.SelectedIndex + 1).ToString() + "\" monthtextvalue=\"" + cmbMonth.Text
				+ "\" yearvalue=\"" + cmbYear.Text + "\" yeartextvalue=\"" + cmbYear.Text + "\"/>";
		}

		public override void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				XmlNode month = xmlDoc.SelectSingleNode("Parameters/Parameter/@monthvalue");
				XmlNode year = xmlDoc.SelectSingleNode("Parameters/Parameter/@yearvalue");
				if (month != null)
					cmbMonth.SelectedIndex = Convert.ToInt32(month.Value) - 1;
				if (year != null)
					cmbYear.SelectedItem = year.Value;
			}
			catch
			{
			}
		}
	}
}
