using System;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The "Include Bedhold Days" criterion (type IncludeBedhold): a CtrlCheckbox whose result also
	/// carries the first box's state as the IncludeBedhold attribute ("1"/"0"), which the census
	/// Room History report reads.
	/// </summary>
	public class CtrlIncludeBedhold : CtrlCheckbox, iReportParm
	{
		public new string GetResult()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(base.GetResult());
			XmlNode choice = doc.DocumentElement.SelectSingleNode("Choice/@value");
			doc.DocumentElement.SetAttribute("IncludeBedhold", choice == null ? "0" : choice.Value);
			return doc.DocumentElement.OuterXml;
		}
	}
}
