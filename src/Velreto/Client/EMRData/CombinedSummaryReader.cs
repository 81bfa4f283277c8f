using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

namespace Velreto.Client.EMRData
{
	/// <summary>
	/// summary reader for combined summaries
	///  these consist of one or more summaries ...
	///   created a new class where this would ensure that there
	///   will not be any conflicts with above classes
	/// </summary>
	public class CombinedSummaryReader : SummaryDataReader
	{
		#region Members

		private List<SummaryInfoGroup> _summaries;
		
		private SelectedFieldList _selectedFields;

		private int _combineOption;

		#endregion

		#region properties

		/// <summary>
		/// Gets the list of summaries for this combined report
		/// </summary>
		public List<SummaryInfoGroup> Summaries
		{
			get { return _summaries; }
		}

		/// <summary>
		/// Gets the list of specific fields to be shown on this combined report
		/// </summary>
		public SelectedFieldList SelectedFields
		{
			get { return _selectedFields; }
		}

		/// <summary>
		/// Gets the combined option
		/// </summary>
		public int CombineOption
		{
			get { return _combineOption; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// constructor for CombinedSummaryReader
		/// </summary>
		/// <param name="name"></param>
		/// <param name="doc"></param>
		/// <param name="combineOption"></param>
		public CombinedSummaryReader(string name, XmlDocument doc, int combineOption) 
			: base(name, SummaryDataType.CombinedSummary,doc)
		{
			Name = name;
			xmlDoc = doc;
			_combineOption = combineOption;

			if (xmlDoc != null)
			{
				// The base constructor has already parsed these groups. They are read again here
				// because a combined summary builds group 2 only when its node exists, and group 3
				// is never built.
				XmlNode node = xmlDoc.SelectSingleNode("//Groups/Group[@Number=1]");
				group1 = new SummaryInfoGroup(node);

				XmlNode node2 = xmlDoc.SelectSingleNode("//Groups/Group[@Number=2]");
				if (node2 != null)
				{
					group2 = new SummaryInfoGroup(node2);
				}

				// Combined summaries have no drilldown, so AllowDrilldown is always false for
				// them.
				drilldown = null;
				type = SummaryDataType.CombinedSummary;

				_summaries = new List<SummaryInfoGroup>();
				foreach (XmlNode childNode in xmlDoc.SelectNodes("//Summaries/Summary"))
				{
					SummaryInfoGroup summaryInfo = new SummaryInfoGroup(type, childNode);
					// Only summaries with Number 0 or above are kept.
					if (summaryInfo.Number >= 0)
					{
						_summaries.Add(summaryInfo);
					}
				}

				// Expects a SelectedFields node. The SelectedFieldList constructor calls
				// SelectNodes on it without a null check.
				_selectedFields = new SelectedFieldList(xmlDoc.SelectSingleNode("//SelectedFields"));
			}
		}
		#endregion

		#region methods

		/// <summary>
		/// gets the datatable schema for a combined summary
		/// </summary>
		/// <returns></returns>
		public override DataTable GetDataSchema()
		{
			try
			{
				DataTable ret = new DataTable();

				// Create Columns labeled Group
    			if(Group1.DisplayName != string.Empty && Group1.Field != null)
				{
					DataColumn df = new DataColumn("Group1");
					ret.Columns.Add(df);
				}
				// Group2 is null when the document has no group 2 node. The exception that follows
				// is caught and turns the result into null.
				if(Group2.DisplayName != string.Empty && Group2.Field != null)
				{
					DataColumn df = new DataColumn("Group2");
					ret.Columns.Add(df);
				}
				// Loop through the fields selected for this combined report
				for (int i=0;i<SelectedFields.Count;i++)
				{
					SelectedField fieldInfo = SelectedFields[i];
					// Don't include sort fields as a report fields.
					if (!fieldInfo.FieldName.ToLower().EndsWith("sort"))
					{
						DataColumn df = new DataColumn(fieldInfo.FieldName);
						ret.Columns.Add(df);
					}
				}
				return ret;
			}
			catch
			{
				return null;
			}
		}

		#endregion
	}
}
