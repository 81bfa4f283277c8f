using System;
using System.Security;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "ResidentSelect" criterion ("Resident Selection" of the daily census by payor reports): one
	/// resident found the way CtrlEpisodeSearch finds an episode, given to the report as ResidentID and
	/// ResidentName; no resident chosen gives ResidentID 0 (all residents).
	/// </summary>
	public class CtrlResidentSelect : CtrlEpisodeSearch, iReportParm
	{
		public new string GetResult()
		{
			return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" ResidentID=\"" + ResidentID.ToString() + "\" ResidentName=\"" + SecurityElement.Escape(lblName.Text) + "\"/>";
		}

		public new void SetResult(string Node)
		{
			try
			{
				XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				ResidentID = Convert.ToInt32(XmlDoc.SelectSingleNode("Parameters/Parameter/@ResidentID").Value);
				lblName.Text = XmlDoc.SelectSingleNode("Parameters/Parameter/@ResidentName").Value;
			}
			catch { }
		}
	}
}
