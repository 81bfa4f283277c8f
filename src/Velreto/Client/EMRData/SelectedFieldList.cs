using System.Collections.Generic;
using System.Xml;

namespace Velreto.Client.EMRData
{	
	/// <summary>
	/// List of one or more selected field information
	/// </summary>
	public class SelectedFieldList : List<SelectedField>
	{
		#region constructors
		/// <summary>
		/// constructor for SelectedFieldList ... collection of nodes from xml
		/// </summary>
		/// <param name="fieldNode"></param>
		public SelectedFieldList(XmlNode fieldNode)
		{
			foreach (XmlNode summaryFieldNode in fieldNode.SelectNodes("SelectedField"))
			{
				SelectedField summaryField = new SelectedField(summaryFieldNode);
				// Entries with no SummaryID are skipped, so every listed field maps back to a
				// summary.
				if (!string.IsNullOrEmpty(summaryField.SummaryID))
				{
					this.Add(summaryField);
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Valid fields for a SelectedField list ... now in report
	/// </summary>
	public class SelectedField
	{
		#region members
		private string _id;
		private string _name;
		private string _display;
	#endregion

		#region properties

		/// <summary>
		/// Gets SummaryID (alphanumeric for fixed points in summary report)
		/// </summary>
		public string SummaryID
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets SummaryFieldName
		/// </summary>
		public string FieldName
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets Display value
		/// </summary>
		public string Display
		{
			get { return _display;}
		}

		/// <summary>
		/// Gets column name
		/// </summary>
		public string ColumnName
		{
			// This is the column key that GetSummaryID matches against, for example "12-Weight".
			get { return SummaryID + "-" + FieldName; }
		}
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SelectedField()
		{
		}

		/// <summary>
		/// constructor from a SelectedField node
		/// </summary>
		/// <param name="fieldNode"></param>
		public SelectedField(System.Xml.XmlNode fieldNode)
		{
			if (fieldNode != null)
			{
				// The name and display attributes are required. If one is missing, SelectSingleNode
				// returns null and reading Value throws. A missing SummaryID leaves the id null.
				XmlNode idNode = fieldNode.SelectSingleNode("@SummaryID");
				_id = idNode == null ? null : idNode.Value;
				_name = fieldNode.SelectSingleNode("@SummaryFieldName").Value;
				_display = fieldNode.SelectSingleNode("@Display").Value;
			}
		}
						
		/// <summary>
		/// Returns empty SelectedField initialized to negative values
		/// </summary>
		/// <returns>Empty SelectedField</returns>
		public static SelectedField Empty()
		{
			// A SummaryID of "-1" marks the empty field, matching the -1 that GetSummaryID returns
			// when nothing is found.
			return new SelectedField { _id = "-1", _name = "", _display = "" };
		}
		#endregion

	}
}
