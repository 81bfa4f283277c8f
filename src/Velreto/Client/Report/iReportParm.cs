using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// A report criteria control. PanelCriteria builds one for each Parameter node of the report
	/// definition, asks it whether its input is complete (an empty string means valid, anything
	/// else is the message to show) and collects its value as a Parameter XML fragment; SetResult
	/// puts a fragment of that same form back for a rerun.
	/// </summary>
	public interface iReportParm
	{
		void Initialize(XmlNode Node);
		string IsValid();
		string GetResult();
		void SetResult(string Node);
	}
}
