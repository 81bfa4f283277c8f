using System;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Velreto.Client.EMRData
{
	/// <summary>
	/// Object represent a Summary Info,with all groups, summary fields, summary definition, 
	/// drill down definition and a flag indicating counts mode.
	/// </summary>
	public class SummaryDataReader
	{
		/// <summary>
		/// Summary Definition
		/// </summary>
		protected XmlDocument xmlDoc;

		/// <summary>
		/// genearl summary report group1 count information.
		/// group majoy is scorss all summary report.
		/// </summary>
		protected SummaryInfoGroup group1;

		/// <summary>
		/// genearl summary report group2 count information.
		/// group majoy is scorss all summary report.
		/// </summary>
		protected SummaryInfoGroup group2;

		/// <summary>
		/// genearl summary report group3 count information.
		/// group majoy is scorss all summary report.
		/// </summary>
		protected SummaryInfoGroup group3;

		/// <summary>
		/// summary report detail field definition.
		/// include drill down fields count or add more detail filed.
		/// </summary>
		protected SummaryDrillDown drilldown;

		/// <summary>
		/// summary report fields information.
		/// </summary>
		protected SummaryFieldList fields;
		
		/// <summary>
		/// summary report type.
		/// </summary>
		protected SummaryDataType type;

		/// <summary>
		/// Document ID value;
		/// </summary>
		private int docID;

		/// <summary>
		/// DataReader's friendly Name.
		/// </summary>
		private string name;

		/// <summary>
		/// List of REport field,
		///  used primarily with combined summaries
		/// </summary>
		private DataFieldList reportFields;

		#region Properties

		/// <summary>
		/// Gets the summary group one ,seem to sort
		/// </summary>
		public SummaryInfoGroup Group1
		{
			get { return group1; }
		}

		/// <summary>
		/// Gets the summary group two, seem to series
		/// </summary>
		public SummaryInfoGroup Group2
		{
			get { return group2; }
		}

		/// <summary>
		/// Gets the summary group three, seem to series
		/// </summary>
		public SummaryInfoGroup Group3
		{
			get { return group3; }
		}

		/// <summary>
		/// Returns the total count of valid groups
		/// </summary>
		public int GroupCount
		{
			get
			{
				// General rule: <Summary ...>.<General> should include 1,2,or 3: at least 1, at most 3.
				int count = 0;
				// Only groups that exist and pass IsValid are counted, so the result ranges from 0
				// to 3.
				if (group1 != null && group1.IsValid()) { count++; }
				if (group2 != null && group2.IsValid()) { count++; }
				if (group3 != null && group3.IsValid()) { count++; }
				return count;
			}
		}

		/// <summary>
		/// Gets the detail and drilldown configuration
		/// </summary>
		public SummaryDrillDown Drilldown
		{
			get { return drilldown; }
		}

		/// <summary>
		/// Gets all summary report fields. with configuration on each 
		/// column.
		/// </summary>
		public SummaryFieldList Fields
		{
			get { return fields; }
		}

		/// <summary>
		/// Gets the summary definition. usually edited by user.
		/// </summary>
		public XmlDocument Xml
		{
			get { return xmlDoc; }
		}

		/// <summary>
		/// Gets the type of reader Filtered, Detail or Custom
		/// </summary>
		public SummaryDataType Type
		{
			get { return type; }
		}

		/// <summary>
		/// Gets the Document ID
		/// </summary>
		public int DocumentID
		{
			get { return docID; }
		}

		/// <summary>
		/// Gets/Sets the friendly name
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Gets the report fields ... 
		/// </summary>
		public DataFieldList ReportFields
		{
			get
			{
				if (reportFields == null)
				{
					reportFields = new DataFieldList();
				}
				return reportFields;
			}
		}

		/// <summary>
		/// Gets whether drilldown is allowed
		/// </summary>
		public bool AllowDrilldown
		{
			get
			{
				if (drilldown == null) { return false; }
				return drilldown.Allow;
			}
		}

		#endregion

		#region constructor
	
		/// <summary>
		/// constructor for the reader
		/// </summary>
		/// <param name="name">friendly name</param>
		/// <param name="type">the type of reader</param>
		/// <param name="doc">xmldocument presumable from sql somewhere</param>
		public SummaryDataReader(string name, SummaryDataType type, XmlDocument doc) : this(name, type, doc, 0)
		{

		}

		/// <summary>
		/// constructor for the reader
		/// </summary>
		/// <param name="name">friendly name</param>
		/// <param name="type">the type of reader</param>
		/// <param name="doc">xmldocument presumable from sql somewhere</param>
		/// <param name="documentID">sets the Document ID (for CombinedSummaryReader)</param>
		public SummaryDataReader(string name, SummaryDataType type, XmlDocument doc, int documentID)
		{
			this.name = name;
			this.type = type;
			xmlDoc = doc;
			this.docID = documentID;
			if (null != xmlDoc)
			{
				// Groups 1 and 2 are always created, even when their node is null. Group 3 exists
				// only when its node is present, which is why code using it checks for null.
				XmlNode group1Node = xmlDoc.SelectSingleNode("//Groups/Group[@Number=1]");
				group1 = new SummaryInfoGroup(group1Node);

				XmlNode group2Node = xmlDoc.SelectSingleNode("//Groups/Group[@Number=2]");
				group2 = new SummaryInfoGroup(group2Node);

				XmlNode group3Node = xmlDoc.SelectSingleNode("//Groups/Group[@Number=3]");
				if (group3Node != null)
				{
					group3 = new SummaryInfoGroup(group3Node);
				}

				// 17 Oct 2008, Drilldown Node is manditory in the XmlDoc, it is saved by default in store
				// procedure pr_Summary, same for Fields Node.
				drilldown = new SummaryDrillDown(xmlDoc.SelectSingleNode("//Drilldown"));
				fields = new SummaryFieldList(xmlDoc.SelectSingleNode("//SummaryFields"));

				if (type == SummaryDataType.FilteredDetail)
				{
					try
					{
						// A missing ReportFields node is tolerated. The exception is swallowed and
						// the report fields stay empty.
						SetReportFields(xmlDoc.SelectSingleNode("//ReportFields"));
					}
					catch
					{
						// there is so much legacy garbage around that we need to be tolerant of this missing in case
						// one of these summaries is ever re-saved the devil returns
						// see incident 6550
					}
				}
			}
		}
				
		/// <summary>
		/// Gets the summary ID from the data member of a datatable 
		/// created by GetDataSchema().
		/// </summary>
		/// <param name="dataMember">The table's column name.</param>
		/// <returns>SummaryID</returns>
		public int GetSummaryID(string dataMember)
		{
			if (this is CombinedSummaryReader)
			{
				SelectedField field = ((CombinedSummaryReader)this).SelectedFields.Find(delegate(SelectedField f) { return f.ColumnName == dataMember; });
				if (field == null)
				{
					return -1;
				}
				// Throws if the matched SummaryID is not numeric, including the "-1" of
				// SelectedField.Empty.
				return Convert.ToInt32(field.SummaryID);
			}
			else
			{
				return -1;
			}
		}
		
		/// <summary>
		/// Gets the summary ID from the data member of a datatable 
		/// created by GetDataSchema().
		/// </summary>
		/// <param name="summaryID">The table's column name.</param>
		/// <returns>DocumentID</returns>
		public int GetDocID(int summaryID)
		{
			if (type == SummaryDataType.CombinedSummary)
			{
				CombinedSummaryReader reader = (CombinedSummaryReader)this;
				SummaryInfoGroup summaryInfo = reader.Summaries.Find(delegate(SummaryInfoGroup group) { return group.Number == summaryID; });

				if (summaryInfo != null)
				{
					return summaryInfo.DocumentID;
				}

				// When the ID is not found, this falls back to the first summary's document. It
				// returns 0 only when there are no summaries.
				if (reader.Summaries.Count > 0) { return reader.Summaries[0].DocumentID; }
				return 0;
			}

			return docID;
		}

		/// <summary>
		/// adds the fields into the report fields
		/// </summary>
		/// <param name="node"></param>
		public void SetReportFields(XmlNode node)
		{
			// Adds to any fields already present, so calling it twice duplicates the entries.
			if (reportFields == null) { reportFields = new DataFieldList(); }
		
			try
			{
				foreach (XmlNode childNode in node.SelectNodes("Field"))
				{
					DataField field = new DataField(childNode);
					reportFields.Add(field);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// get the xlabel
		/// </summary>
		/// <returns></returns>
		public string GetXLabel()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if(null != xmlDoc)
			{
				sb.Append(Group1.DisplayName);
				if(null != Group2 && string.Empty != Group2.DisplayName )
				{
					sb.Append("::" + Group2.DisplayName);
				}
                if(null != Group3 && !string.IsNullOrEmpty(Group3.DisplayName))
                {
                    sb.Append("::" + Group3.DisplayName);
                }
				// Strips every "::", not just the trailing one, and only when the text ends with
				// it.
				if(sb.ToString().EndsWith("::"))
				{
					sb.Replace("::","");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// gets the tablename
		///  an internal name for the report that will be created by GetDataSchema()
		///    1 group report -- SummaryTab1
		///    2 %group report -- SummaryTab2 
		///    filtered detail report -- DetailTab
		/// </summary>
		/// <returns>report table name</returns>
		public string GetTableName()
		{
			if(type == SummaryDataType.FilteredDetail)
			{
				return "DetailTab";
			}
			// Three valid groups give the percentage table name. One or two groups give
			// SummaryTab1.
			if(GroupCount == 3)
			{
				return "SummaryTab2";
			}
			return "SummaryTab1";
		}

		/// <summary>
		/// get the table structure for this report
		/// </summary>
		/// <returns>Datatable with columns only</returns>
		public virtual DataTable GetDataSchema()
		{
			try
			{
				DataTable ret = new DataTable();

				if (type != SummaryDataType.FilteredDetail)
				{
					// Create Columns labeled Group1, Group2, Group3 as required
					if (Group1.DisplayName != string.Empty && Group1.Field!=null)
					{
						DataColumn df = new DataColumn("Group1" );
						ret.Columns.Add(df);
					}
					if (Group2.DisplayName != string.Empty && Group2.Field != null)
					{
						DataColumn df = new DataColumn("Group2");
						ret.Columns.Add(df);
					}
					if (Group3 != null && Group3.DisplayName != string.Empty && Group3.Field != null)
					{
						DataColumn df = new DataColumn("Group3");
						ret.Columns.Add(df);
					}

					// Create a column for each summary field, not just the selected ones.
					for (int i=0;i<Fields.Count;i++)
					{
						SummaryField df = Fields[i];
						// Don't include sort fields as a report fields.
						if(!df.FieldName.ToLower().EndsWith("sort"))
						{
							// Columns are named by SummaryName, and a repeated name throws. That
							// exception, like any other, makes the method return null.
							DataColumn col = new DataColumn(df.SummaryName);
							ret.Columns.Add(col);
						}
					}
				}
				else
				{
					// Create a column for each report field.
					for (int i=0;i<ReportFields.Count;i++)
					{
						DataField df = ReportFields[i];
						// Don't include sort fields as a report fields.
						if(!df.Name.ToLower().EndsWith("sort"))
						{
							DataColumn col = new DataColumn(df.DisplayName);
							ret.Columns.Add(col);
						}
					}
				}		
				return ret;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// get the summary info xml document for this reader object ... maintains a version through edits and such
		/// </summary>
		/// <returns>xmldocument string</returns>
		public override string ToString()
		{
			if(null == xmlDoc)
			{
				return string.Empty;
			}
			return xmlDoc.OuterXml;
		}
	#endregion

		#region static reader getter

		/// <summary>
		/// Gets a reader based on parameters
		/// </summary>
		/// <param name="name">reader friendly name</param>
		/// <param name="type">the type of reader</param>
		/// <param name="summaryInfo">Summary information</param>
		/// <returns>a summary data reader</returns>
		public static SummaryDataReader GetReader(string name, SummaryDataType type, XmlDocument summaryInfo)
		{
			return GetReader(name, type, summaryInfo, null, 0, 0);
		}

		/// <summary>
		/// Gets a reader based on parameters
		/// </summary>
		/// <param name="name">reader friendly name</param>
		/// <param name="type">the type of reader</param>
		/// <param name="summaryInfo">Summary information</param>
		/// <param name="documentID"></param>
		/// <param name="combineOption"></param>
		/// <param name="reportDetails"></param>
		/// <returns></returns>
		public static SummaryDataReader GetReader(string name, SummaryDataType type, XmlDocument summaryInfo, XmlDocument reportDetails, int documentID, int combineOption)
		{
			SummaryDataReader sdr;
			// If document type is CombinedSummary then use CombinedSummaryReader, else use the normal SummaryReader.
			if (type != SummaryDataType.CombinedSummary)
			{
				sdr = new SummaryDataReader(name, type, summaryInfo, documentID);

				// Report details are loaded only when the document has a root element. The
				// combined branch below checks only that the document is not null.
				if (reportDetails != null && reportDetails.DocumentElement != null) { sdr.GetReportFields(reportDetails); }
			}
			else
			{
				sdr = new CombinedSummaryReader(name, summaryInfo, combineOption);
				if (reportDetails != null) { sdr.GetReportFields(reportDetails); }
			}
			return sdr;
		}

		/// <summary>
		/// gets a network reader
		/// </summary>
		/// <param name="summaryId"></param>
		/// <returns></returns>
		public static SummaryDataReader GetReader(int summaryId)
		{
			if (summaryId <= 0)
			{
				return null;
			}

			Velreto.Client.SecurityContext sc = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cc = (ClientContext)Cache.GetCacheObject("ClientContext");

			// Goes through the summary cache, using the current client's resident and unit and the
			// security context's org unit.
			DataSet ds = SummaryData.GetSummaryData(summaryId, cc.ID, cc.UnitID, sc.OrgUnitID); 
			if (ds == null || ds.Tables.Count == 0 ) { return null; }
			
			if (ds.Tables[0].Rows.Count == 0)
			{
				return null;
			}

			DataRow row = ds.Tables[0].Rows[0];
			int summaryID = Convert.ToInt32(row["EMRDataSummaryID"]);
			int combineOption = row["CombineOption"] == DBNull.Value ? 0 : Convert.ToInt32(row["CombineOption"]);
			string name = Convert.ToString(row["SummaryName"]);
				
			XmlDocument summaryInfo = new XmlDocument();
			// Malformed SummaryInfo XML throws out of this method. The optional columns below are
			// read inside try blocks instead.
			summaryInfo.LoadXml(Convert.ToString(row["SummaryInfo"]));

			// The ReportFields is null for the existing summaries and it must be null to get the summary fields displayed
			// in EMRSummaryReport
			string sReportDetails = string.Empty;
			try
			{
				// The column may be absent. In that case the empty string is kept and no report
				// fields are loaded.
				sReportDetails = Convert.ToString(row["ReportFields"]); 
			}
			catch
			{
			}
			XmlDocument reportDetails = null;
			if (sReportDetails.Length > 0)
			{
				try
				{
					reportDetails = new XmlDocument();
					reportDetails.LoadXml(sReportDetails);
				}
				catch
				{
					reportDetails = null;
				}
			}

			int documentID = 0;
			try
			{
				documentID = Convert.ToInt32(row["DocumentID"]);
			}
			catch
			{
			}

			SummaryDataType type = (SummaryDataType)Convert.ToInt32(row["SummaryType"]);
			return SummaryDataReader.GetReader(name, type, summaryInfo, reportDetails, documentID, combineOption);
		}



		#endregion

		#region helpers

		private static string GetFilterFromType(string val, DataField dataField)
		{
			string retVal = "";
			if(dataField.DataType.ToLower().EndsWith("datetime"))
			{
				DateTime dt = Convert.ToDateTime(val);
				// A date filter covers the whole calendar month containing the value. For example,
				// 15 March gives a range from 1 March up to, but not including, 1 April.
				DateTime dtfirst = new DateTime(dt.Year,dt.Month,1);
				DateTime dtsecond = dtfirst.AddMonths(1);

				retVal = string.Format("(([{0}] >= '{1}') AND ([{0}] < '{2}'))",dataField.Name,dtfirst.ToShortDateString(),dtsecond.ToShortDateString());

				
			}
			else
			{
				// The value is quoted as is, with no escaping.
				retVal = string.Format("([{0}] = '{1}')",dataField.Name,val);
			}

			return retVal;
		}

		/// <summary>
		/// get the summary report fields from reportfieldsnode
		/// </summary>
		/// <param name="doc">xmldocument</param>
		internal void GetReportFields(XmlDocument doc)
		{
			if (reportFields == null)
			{
				reportFields = new DataFieldList();
			}

			if (null != doc)
			{
				// Looks for a ReportFields element only at the document root.
				XmlNode node = doc.SelectSingleNode("./ReportFields");
				if(null != node)
				{
					foreach (XmlNode childNode in node.SelectNodes("Field"))
					{
						DataField field = new DataField(childNode);
						reportFields.Add(field);
					}
				}
			}
		}
		#endregion
	}


}
