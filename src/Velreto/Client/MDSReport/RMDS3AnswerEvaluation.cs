/*
 * Turns an XML parameter string into a one-row criteria table, sends that table to a remote report
 * service, and binds the returned data to a Crystal report whose header formulas are also filled
 * from the same XML. The work runs in one pass: parse the XML, define the columns, fill the row,
 * attach it to a DataSet, run time-zone processing, call the service with a key from the cached
 * security context, then set the report formulas. The returned DataSet is also kept in the public
 * dsData field, so callers can read the raw rows after GetReport returns. If a required XML node
 * is missing or a value cannot be parsed, an exception is thrown and no report is returned.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Builds the answer evaluation report by packing all criteria into a one-row DataTable that
	/// the remote service reads as its filter.
	/// </summary>
	public class RMDS3AnswerEvaluation
	{
		/// <summary>
		/// Holds the DataSet returned by the most recent GetReport call on this instance. It is
		/// null until a call reaches the service step, and each later call replaces it.
		/// </summary>
		public DataSet dsData = null;

		#region GetReport
		/// <summary>
		/// Params must be well-formed XML whose root is Report. The root carries FacilityID and
		/// FacilityName attributes, and its Parameter children are matched by their name attribute.
		/// The criteria values and the header text are both read from this one document.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// parse params
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			// LoadXml throws an XmlException on malformed text before any table or service work
			// starts.
			xmlDoc.LoadXml(Params);
			// dsOut exists only to carry the criteria table to the service.
			DataSet dsOut = new DataSet();

			// set up criteria data table
			DataTable tblCriteria = new DataTable();
			// Column names and types here must match what the service reads; renaming or retyping
			// one changes the service contract.
			tblCriteria.Columns.Add(new DataColumn("FacilityID", typeof(int)));
			// The value for this column comes from the OrgUnitID attribute of the 'Unit Selection'
			// parameter, not from its value attribute.
			tblCriteria.Columns.Add(new DataColumn("OrgUnitID", typeof(int)));
			// The begin and end dates are typed as DateTime, so the service receives parsed dates
			// rather than the text the user entered.
			tblCriteria.Columns.Add(new DataColumn("BeginDate", typeof(DateTime)));
			tblCriteria.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
			tblCriteria.Columns.Add(new DataColumn("ProcessingStatus", typeof(int)));
			// The three assessment-type columns and the entry/discharge column are strings, so
			// whatever code text the XML holds is passed through unchanged, including an empty
			// string.
			tblCriteria.Columns.Add(new DataColumn("OBRAType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("OMRAType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("VELLABEXType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("EntryDischargeType", typeof(string)));
			// This is the last of the ten filter columns. The question slots follow it.
			tblCriteria.Columns.Add(new DataColumn("AssessmentCode", typeof(int)));
			// Each of the ten question slots has the same six columns: question code, text,
			// answer, section id, show-all flag and data type.
			tblCriteria.Columns.Add(new DataColumn("Question1", typeof(string)));
			// Filled from the questiontext attribute, while the Question1 column above holds the
			// question attribute.
			tblCriteria.Columns.Add(new DataColumn("Question1Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question1Answer", typeof(string)));
			// Filled from the sectionid attribute.
			tblCriteria.Columns.Add(new DataColumn("Question1Section", typeof(int)));
			// Filled from the showall attribute, parsed as an integer.
			tblCriteria.Columns.Add(new DataColumn("Question1AllFlag", typeof(int)));
			// Carried as text beside the answer, which is itself stored as a string whatever its
			// type.
			tblCriteria.Columns.Add(new DataColumn("Question1DataType", typeof(string)));
			// The slot number in each column name must match the number in the 'Question N'
			// parameter name that fills it below.
			tblCriteria.Columns.Add(new DataColumn("Question2", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question2Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question2Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question2Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question2AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question2DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question3", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question3Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question3Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question3Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question3AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question3DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question4", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question4Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question4Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question4Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question4AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question4DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question5", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question5Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question5Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question5Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question5AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question5DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question6", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question6Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question6Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question6Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question6AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question6DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question7", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question7Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question7Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question7Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question7AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question7DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question8", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question8Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question8Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question8Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question8AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question8DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question9", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question9Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question9Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question9Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question9AllFlag", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question9DataType", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question10", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question10Text", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question10Answer", typeof(string)));
			tblCriteria.Columns.Add(new DataColumn("Question10Section", typeof(int)));
			tblCriteria.Columns.Add(new DataColumn("Question10AllFlag", typeof(int)));
			// The table now has 70 columns: 10 filter columns plus 10 question slots × 6 columns
			// each.
			tblCriteria.Columns.Add(new DataColumn("Question10DataType", typeof(string)));
			
			// Exactly one criteria row is built; every question node from 1 to 10 must exist in
			// the XML even when unused, because each read throws on a missing attribute.
			DataRow rowCriteria = tblCriteria.NewRow();
			// add facility id
			rowCriteria["FacilityID"] = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// int.Parse uses the current culture. It throws FormatException for empty or
			// non-numeric text, and OverflowException for a value outside the int range.
			rowCriteria["OrgUnitID"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// These dates are parsed without SpecifyKind, unlike the acuity report, and are passed
			// through the table rather than as separate arguments.
			rowCriteria["BeginDate"] = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString());
			// DateTime.Parse uses the current culture, so the same text can yield a different day
			// where the day/month order differs. An end date given with no time parses to midnight
			// at the start of that day.
			rowCriteria["EndDate"] = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString());
			// The numeric code in value goes to the service. The header later shows the textvalue
			// attribute of the same parameter.
			rowCriteria["ProcessingStatus"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@value").Value.ToString());
			// An empty value attribute is accepted here, because string columns take an empty
			// string without conversion.
			rowCriteria["OBRAType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OBRA']/@value").Value.ToString();
			// Read the same way as the OBRA type, from the value attribute of its own named
			// parameter.
			rowCriteria["OMRAType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OMRA']/@value").Value.ToString();
			// Read the same way as the OBRA type, from the value attribute of its own named
			// parameter.
			rowCriteria["VELLABEXType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: VELLABEX']/@value").Value.ToString();
			// Read the same way as the OBRA type, from the value attribute of its own named
			// parameter.
			rowCriteria["EntryDischargeType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Entry/discharge reporting']/@value").Value.ToString();
			// The string is stored in an int column, so the DataRow setter converts it and a
			// non-numeric code fails at this line.
			rowCriteria["AssessmentCode"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@value").Value.ToString();
			// Each question slot reads five different attributes from one Parameter node, so that
			// node must carry all five.
			rowCriteria["Question1"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@question").Value.ToString();
			// The question's display text. Only the string columns accept an empty attribute
			// without failing.
			rowCriteria["Question1Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questiontext").Value.ToString();
			// The answer is kept as text, whatever the question's data type. The datatype
			// attribute travels alongside it in its own column.
			rowCriteria["Question1Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@value").Value.ToString();
			// Section id and show-all flag are parsed as integers, so empty values for an unused
			// question slot would throw here.
			rowCriteria["Question1Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@sectionid").Value.ToString());
			// The showall flag is parsed like the section id, so it needs a numeric value even for
			// an unused slot.
			rowCriteria["Question1AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@showall").Value.ToString());
			// The datatype attribute is copied as a string with no check.
			rowCriteria["Question1DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@datatype").Value.ToString();
			// Question 2 repeats the six reads of question 1. The XPath predicate compares the
			// name for exact equality, so the spacing in 'Question 2' must match the XML.
			rowCriteria["Question2"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@question").Value.ToString();
			rowCriteria["Question2Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questiontext").Value.ToString();
			rowCriteria["Question2Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@value").Value.ToString();
			rowCriteria["Question2Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@sectionid").Value.ToString());
			rowCriteria["Question2AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@showall").Value.ToString());
			rowCriteria["Question2DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 3' node.
			rowCriteria["Question3"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@question").Value.ToString();
			rowCriteria["Question3Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questiontext").Value.ToString();
			rowCriteria["Question3Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@value").Value.ToString();
			rowCriteria["Question3Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@sectionid").Value.ToString());
			rowCriteria["Question3AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@showall").Value.ToString());
			rowCriteria["Question3DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 4' node.
			rowCriteria["Question4"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@question").Value.ToString();
			rowCriteria["Question4Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questiontext").Value.ToString();
			rowCriteria["Question4Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@value").Value.ToString();
			rowCriteria["Question4Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@sectionid").Value.ToString());
			rowCriteria["Question4AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@showall").Value.ToString());
			rowCriteria["Question4DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 5' node.
			rowCriteria["Question5"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@question").Value.ToString();
			rowCriteria["Question5Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questiontext").Value.ToString();
			rowCriteria["Question5Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@value").Value.ToString();
			rowCriteria["Question5Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@sectionid").Value.ToString());
			rowCriteria["Question5AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@showall").Value.ToString());
			rowCriteria["Question5DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 6' node.
			rowCriteria["Question6"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@question").Value.ToString();
			rowCriteria["Question6Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questiontext").Value.ToString();
			rowCriteria["Question6Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@value").Value.ToString();
			rowCriteria["Question6Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@sectionid").Value.ToString());
			rowCriteria["Question6AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@showall").Value.ToString());
			rowCriteria["Question6DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 7' node.
			rowCriteria["Question7"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@question").Value.ToString();
			rowCriteria["Question7Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questiontext").Value.ToString();
			rowCriteria["Question7Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@value").Value.ToString();
			rowCriteria["Question7Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@sectionid").Value.ToString());
			rowCriteria["Question7AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@showall").Value.ToString());
			rowCriteria["Question7DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 8' node.
			rowCriteria["Question8"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@question").Value.ToString();
			rowCriteria["Question8Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questiontext").Value.ToString();
			rowCriteria["Question8Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@value").Value.ToString();
			rowCriteria["Question8Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@sectionid").Value.ToString());
			rowCriteria["Question8AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@showall").Value.ToString());
			rowCriteria["Question8DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@datatype").Value.ToString();
			// The same six reads, for the 'Question 9' node.
			rowCriteria["Question9"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@question").Value.ToString();
			rowCriteria["Question9Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questiontext").Value.ToString();
			rowCriteria["Question9Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@value").Value.ToString();
			rowCriteria["Question9Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@sectionid").Value.ToString());
			rowCriteria["Question9AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@showall").Value.ToString());
			rowCriteria["Question9DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@datatype").Value.ToString();
			// Because the predicate tests for equality, 'Question 10' never matches the 'Question
			// 1' node, and 'Question 1' never matches this one.
			rowCriteria["Question10"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@question").Value.ToString();
			rowCriteria["Question10Text"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questiontext").Value.ToString();
			rowCriteria["Question10Answer"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@value").Value.ToString();
			rowCriteria["Question10Section"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@sectionid").Value.ToString());
			rowCriteria["Question10AllFlag"] = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@showall").Value.ToString());
			// After this line, all 70 columns of the row have been assigned.
			rowCriteria["Question10DataType"] = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@datatype").Value.ToString();
			
			// The row must be added before the table is sent; a detached row would not travel with
			// the DataSet.
			tblCriteria.Rows.Add(rowCriteria);
			// A DataTable can belong to only one DataSet, so adding tblCriteria to a second set
			// would throw ArgumentException.
			dsOut.Tables.Add(tblCriteria);

			// A new service proxy is created on each call, so the timeout set below applies only
			// to this request. The key sent with the request comes from the SecurityContext cached
			// under that name, which must be present before this method runs.
			Velreto.Server.MDSReport r = new Velreto.Server.MDSReport();
			// This is a server-to-server call on the criteria set and names no columns, unlike the
			// acuity report, which converts result columns to the user's zone.
			CommonFunctions.TZProcessDataSet(dsOut, "server", "server");
			// Ten minutes in milliseconds, the same limit as the acuity report, for slow queries
			// over wide date ranges.
			r.Timeout = 600000;
			// The returned data is not shifted to the user's time zone before binding.
			DataSet ds = r.RptMDS3AnswerEvaluation_Select(dsOut, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// A fresh report object is created for every call, so formula text set below never
			// carries over between runs.
			RptMDS3AnswerEvaluation rpt = new RptMDS3AnswerEvaluation();
			// dsData is assigned before the header formulas are set. If a header lookup then
			// throws, dsData still holds the new data even though no report is returned.
			dsData = ds;
			// The report reads its rows from the DataSet the service returned, not from the
			// criteria set that was sent.
			rpt.SetDataSource(ds);
			// set report header & footer
			FieldDefinition fd;
			// Header formulas are Crystal string literals in single quotes; a quote inside a
			// name is doubled so it does not break the formula text.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			// The title and report number are fixed literals that are already quoted, so they need
			// no escaping.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'MDS 3.0 Answer Evaluation'";
			// The report number shown in the header is a fixed literal, not a value read from
			// Params.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'CLN506'";

			// The unit name comes from the OrgUnitName attribute of the node that supplied
			// OrgUnitID. Quotes in it are doubled, so a name such as North's Wing becomes
			// 'North''s Wing' inside the formula.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			// The header lines use the display text (textvalue) while the criteria row used the
			// codes (value), so both attributes must be supplied for each parameter.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Processing Status: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@textvalue").Value + "'";
			// The header shows the raw value attribute text, not the parsed DateTime, so the date
			// appears exactly as it was sent in Params.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Assessment Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value + "'";
			// As with the begin date, the header shows the value text as sent, while the criteria
			// row holds the parsed date.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Assessment End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";
			
			// The header order is OBRA, VELLABEX, OMRA, which differs from the criteria order; the slot
			// numbers follow the report layout.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Type of assessment: OBRA: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OBRA']/@textvalue").Value + "'";
			// Slot 6 holds VELLABEX even though that parameter is read third in the criteria
			// section.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Type of assessment: VELLABEX: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: VELLABEX']/@textvalue").Value + "'";

			// Slot 7 holds OMRA, which is read second in the criteria section.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter7"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Type of assessment: OMRA: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OMRA']/@textvalue").Value + "'";
			// The header shows the display text for entry/discharge reporting, while the code went
			// into the EntryDischargeType column.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter8"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Entry/discharge reporting: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Entry/discharge reporting']/@textvalue").Value + "'";
			// The header shows the textvalue of the assessment code, while the criteria row holds
			// its numeric value.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter9"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Code For Assessment: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@textvalue").Value + "'";
			// set user name
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			// The report is returned with its data bound and all header formulas set, including
			// the user name from the cached security context.
			return rpt;
		}
		#endregion
	}
}
