/*
 * Builds the MDS 3.0 Answer Evaluation Detail report from an XML parameter string. GetReport
 * copies the facility, unit, date range, assessment filters and ten question blocks into a
 * single-row DataTable. It wraps that table in a DataSet and sends it to a server report method,
 * then binds the returned DataSet to a RptMDS3AnswerEvaluationDetail report. After binding it
 * fills the report's header formulas as Crystal string literals: facility, title, report number,
 * each filter's display text and the user. The returned data is also kept in dsData for the
 * caller.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// GetReport replaces dsData on each call and the class holds no other state, so one instance
	/// can be reused as long as callers read dsData before the next run.
	/// </summary>
	public class RMDS3AnswerEvaluationDetail
	{
		/// <summary>
		/// Holds the DataSet returned by the last GetReport call. It is assigned only after the
		/// service call returns and the report object is created, so an exception earlier in
		/// GetReport leaves the previous value in place.
		/// </summary>
		public DataSet dsData;

		/// <summary>
		/// Params must be XML whose root element is Report, carrying FacilityID and FacilityName
		/// attributes and Parameter children keyed by their name attribute. Every attribute read
		/// below is mandatory: SelectSingleNode returns null for a missing node, and the following
		/// .Value then throws NullReferenceException.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{

			XmlDocument xmlreportParams;
			string strReportParams;

			// Instantiate the Reports XML Document and Load it with the passed XML Parameter List
			xmlreportParams = new XmlDocument();
			strReportParams = Params;
			// LoadXml throws XmlException if Params is not well-formed, and this happens before
			// any service call is made.
			xmlreportParams.LoadXml(strReportParams);

			// The filters travel to the service as one row in a DataSet rather than as separate
			// method arguments. The column names and types defined below are therefore what the
			// service receives.
			DataSet dsrptMDS3AnswerEvaluationDetail = new DataSet();
			DataTable tblSPParams = new DataTable();

			//Build a dummy one record table for the SP with the stored procedures parameter list
			tblSPParams.Columns.Add(new DataColumn("FacilityID",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("OrgUnitID",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("BeginDate",typeof(DateTime)));
			tblSPParams.Columns.Add(new DataColumn("EndDate",typeof(DateTime)));
			tblSPParams.Columns.Add(new DataColumn("ProcessingStatus",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("OBRAType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("OMRAType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("VELLABEXType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("EntryDischargeType",typeof(string)));
			// AssessmentCode is typed int even though its value is read from the XML as text when
			// the row is filled.
			tblSPParams.Columns.Add(new DataColumn("AssessmentCode",typeof(int)));
			// Each of the ten questions contributes the same six columns: code, text, answer,
			// section id, show-all flag and data type. Adding another question needs both a column
			// group here and a matching fill group below.
			tblSPParams.Columns.Add(new DataColumn("Question1",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question1Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question1Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question1Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question1AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question1DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question2",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question2Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question2Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question2Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question2AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question2DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question3",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question3Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question3Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question3Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question3AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question3DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question4",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question4Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question4Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question4Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question4AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question4DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question5",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question5Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question5Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question5Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question5AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question5DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question6",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question6Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question6Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question6Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question6AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question6DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question7",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question7Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question7Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question7Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question7AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question7DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question8",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question8Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question8Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question8Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question8AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question8DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question9",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question9Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question9Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question9Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question9AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question9DataType",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question10",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question10Text", typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question10Answer",typeof(string)));
			tblSPParams.Columns.Add(new DataColumn("Question10Section",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question10AllFlag",typeof(int)));
			tblSPParams.Columns.Add(new DataColumn("Question10DataType",typeof(string)));
			
			// NewRow only gives the row this table's schema. The row is not part of the table
			// until Rows.Add, so every column is filled first.
			DataRow dr = tblSPParams.NewRow();

			// FacilityID is an attribute of the Report element itself. Every other filter comes
			// from a Parameter child selected by its name attribute.
			dr["FacilityID"] = System.Convert.ToInt32(xmlreportParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Unit selection carries its id in an OrgUnitID attribute rather than in value. The
			// OrgUnitName attribute of the same node is used later for the header text.
			dr["OrgUnitID"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// DateTime.Parse uses the current culture, so the date text must be in a format that
			// culture accepts. The same raw strings are printed unchanged in the header later.
			dr["BeginDate"] = DateTime.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString());
			dr["EndDate"] = DateTime.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString());
			// Here Processing Status is a single integer taken from value. Its textvalue attribute
			// supplies the readable label for the header.
			dr["ProcessingStatus"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@value").Value.ToString());
			// The three assessment-type filters and the entry/discharge filter are copied as raw
			// strings with no parsing, so whatever the value attribute holds reaches the service
			// as is.
			dr["OBRAType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OBRA']/@value").Value.ToString();
			dr["OMRAType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OMRA']/@value").Value.ToString();
			dr["VELLABEXType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: VELLABEX']/@value").Value.ToString();
			dr["EntryDischargeType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Entry/discharge reporting']/@value").Value.ToString();
			// The value is assigned as a string into an int column. The DataRow converts it on
			// assignment, so it must hold a valid integer or the assignment fails.
			dr["AssessmentCode"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@value").Value.ToString();
			// Question nodes are matched by the exact names 'Question 1' to 'Question 10', with a
			// space before the number. Each node must carry question, questiontext, value,
			// sectionid, showall and datatype attributes even when that question is not used,
			// since a missing attribute makes .Value throw.
			dr["Question1"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@question").Value.ToString();
			dr["Question1Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questiontext").Value.ToString();
			dr["Question1Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@value").Value.ToString();
			// sectionid and showall are the only question attributes parsed to int. For example,
			// showall="1" stores 1 in Question1AllFlag, while an empty attribute fails in
			// int.Parse with FormatException.
			dr["Question1Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@sectionid").Value.ToString());
			dr["Question1AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@showall").Value.ToString());
			dr["Question1DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 1']/@datatype").Value.ToString();
			dr["Question2"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@question").Value.ToString();
			dr["Question2Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questiontext").Value.ToString();
			dr["Question2Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@value").Value.ToString();
			dr["Question2Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@sectionid").Value.ToString());
			dr["Question2AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@showall").Value.ToString());
			dr["Question2DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 2']/@datatype").Value.ToString();
			dr["Question3"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@question").Value.ToString();
			dr["Question3Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questiontext").Value.ToString();
			dr["Question3Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@value").Value.ToString();
			dr["Question3Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@sectionid").Value.ToString());
			dr["Question3AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@showall").Value.ToString());
			dr["Question3DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 3']/@datatype").Value.ToString();
			dr["Question4"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@question").Value.ToString();
			dr["Question4Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questiontext").Value.ToString();
			dr["Question4Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@value").Value.ToString();
			dr["Question4Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@sectionid").Value.ToString());
			dr["Question4AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@showall").Value.ToString());
			dr["Question4DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 4']/@datatype").Value.ToString();
			dr["Question5"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@question").Value.ToString();
			dr["Question5Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questiontext").Value.ToString();
			dr["Question5Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@value").Value.ToString();
			dr["Question5Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@sectionid").Value.ToString());
			dr["Question5AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@showall").Value.ToString());
			dr["Question5DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 5']/@datatype").Value.ToString();
			dr["Question6"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@question").Value.ToString();
			dr["Question6Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questiontext").Value.ToString();
			dr["Question6Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@value").Value.ToString();
			dr["Question6Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@sectionid").Value.ToString());
			dr["Question6AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@showall").Value.ToString());
			dr["Question6DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 6']/@datatype").Value.ToString();
			dr["Question7"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@question").Value.ToString();
			dr["Question7Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questiontext").Value.ToString();
			dr["Question7Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@value").Value.ToString();
			dr["Question7Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@sectionid").Value.ToString());
			dr["Question7AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@showall").Value.ToString());
			dr["Question7DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 7']/@datatype").Value.ToString();
			dr["Question8"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@question").Value.ToString();
			dr["Question8Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questiontext").Value.ToString();
			dr["Question8Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@value").Value.ToString();
			dr["Question8Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@sectionid").Value.ToString());
			dr["Question8AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@showall").Value.ToString());
			dr["Question8DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 8']/@datatype").Value.ToString();
			dr["Question9"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@question").Value.ToString();
			dr["Question9Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questiontext").Value.ToString();
			dr["Question9Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@value").Value.ToString();
			dr["Question9Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@sectionid").Value.ToString());
			dr["Question9AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@showall").Value.ToString());
			dr["Question9DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 9']/@datatype").Value.ToString();
			dr["Question10"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@question").Value.ToString();
			dr["Question10Text"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questiontext").Value.ToString();
			dr["Question10Answer"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@value").Value.ToString();
			dr["Question10Section"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@sectionid").Value.ToString());
			dr["Question10AllFlag"] = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@showall").Value.ToString());
			dr["Question10DataType"] = xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Question 10']/@datatype").Value.ToString();
			// The row is added only after every field is set. A parse failure above therefore
			// throws out of GetReport before any service call, with nothing sent.
			tblSPParams.Rows.Add(dr);
			// tblSPParams is created without a name, so the DataSet gives it a default table name
			// when it is added.
			dsrptMDS3AnswerEvaluationDetail.Tables.Add(tblSPParams);

			// Reference the webservice to execute the stored procedure
			Velreto.Server.MDSReport objService = new Velreto.Server.MDSReport();

			// The outgoing parameter DataSet is passed through CommonFunctions.TZProcessDataSet
			// with "server" as both zone arguments before it leaves the client. The returned
			// DataSet is not passed through it in this method.
			CommonFunctions.TZProcessDataSet(dsrptMDS3AnswerEvaluationDetail, "server", "server");

			// The proxy Timeout is in milliseconds: 600000 / 1000 = 600 seconds, so the detail
			// query has ten minutes to return before the client call gives up.
			objService.Timeout = 600000;
			// A key generated from the cached SecurityContext accompanies the request. If no
			// SecurityContext is cached, the cast yields null and GenerateKey throws
			// NullReferenceException.
			DataSet dsRtnDataSet = objService.RptMDS3AnswerEvaluationDetail_Select(dsrptMDS3AnswerEvaluationDetail,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//call crystal report control to view the results
			RptMDS3AnswerEvaluationDetail objrptMDS3AnswerEvaluationDetailReport = new RptMDS3AnswerEvaluationDetail();
			// Stored before binding so a caller can read the raw result set through dsData once
			// GetReport returns.
			dsData = dsRtnDataSet;
			
			// SetDataSource binds the rows first. The formula edits that follow only change header
			// fields, not the bound data.
			objrptMDS3AnswerEvaluationDetailReport.SetDataSource(dsRtnDataSet);
			// Each header field is found by its object name in the report layout, cast to
			// FieldObject, and its DataSource cast to FormulaFieldDefinition. The name must exist
			// in the report design and be a formula field, or the lookup or cast fails at run
			// time.
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaFacilityName = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			// Formula text is a Crystal string literal, so the value is wrapped in single quotes.
			// A single quote inside a name is doubled so it does not end the literal early and
			// break the formula.
			objFormulaFacilityName.Text = "'" + xmlreportParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaReportTitle = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			// The title and the report number below are constants, already wrapped in quotes so
			// Crystal treats them as string literals.
			objFormulaReportTitle.Text = "'MDS 3.0 Answer Evaluation Detail'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaReportNumber = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			objFormulaReportNumber.Text = "'CLN507'";

			// fldParameter1 to fldParameter9 each receive a label plus a filter's display text.
			// That text comes from the OrgUnitName or textvalue attributes, not from the values
			// sent to the service.
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter1 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			objFormulaParameter1.Text = "'Unit Selected: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter2 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			// The header prints textvalue here, while the service row received the integer value
			// attribute of the same node.
			objFormulaParameter2.Text = "'Processing Status: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@textvalue").Value
                + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter3 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			// Both date lines print the raw value attribute text, not the parsed DateTime, so the
			// header shows exactly what the XML holds.
			objFormulaParameter3.Text = "'Assessment Begin Date: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter4 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			objFormulaParameter4.Text = "'Assessment End Date: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter5 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			// The report layout order is OBRA, VELLABEX, OMRA, which differs from the column order used
			// for the service row.
			objFormulaParameter5.Text = "'Type of assessment: OBRA: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OBRA']/@textvalue").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter6 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
			objFormulaParameter6.Text = "'Type of assessment: VELLABEX: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: VELLABEX']/@textvalue").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter7 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource;
			objFormulaParameter7.Text = "'Type of assessment: OMRA: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Type of assessment: OMRA']/@textvalue").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter8 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource;
			// Entry/discharge reporting prints its textvalue label; the service row received the
			// value attribute of the same node.
			objFormulaParameter8.Text = "'Entry/discharge reporting: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Entry/discharge reporting']/@textvalue").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter9 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldParameter9"]).DataSource;
			// Code For Assessment shows its textvalue label, while its value attribute went into
			// the int column AssessmentCode.
			objFormulaParameter9.Text = "'Code For Assessment: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@textvalue").Value + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaUser = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AnswerEvaluationDetailReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			// The user name is read again from the cached SecurityContext, so that cache entry
			// must still be present at this point as well as at the service call.
			objFormulaUser.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			// The caller receives a report with data bound and every header formula set, and
			// dsData holds the same result set.
			return objrptMDS3AnswerEvaluationDetailReport;
		}
	}
}
