/*
 * Builds the MDS answer evaluation Crystal report from an XML parameter string. GetReport reads
 * the unit, assessment window, processing status, reason, code and facility from the Report
 * element, plus ten question blocks. It passes all of them to the MDSReport web service in one
 * call, binds the returned DataSet to a new RptMDSAnswerEvaluation, and then fills the header and
 * parameter formula fields. The same dataset is stored in the public dsData field, where it stays
 * until the next GetReport call. Every attribute read here must be present in Params, because each
 * lookup uses the node from SelectSingleNode with no null check, and SelectSingleNode returns null
 * when nothing matches.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDSReport
{
	public class RMDSAnswerEvaluation 
	{
		/// <summary>
		/// Null until GetReport first runs; each call replaces it with the dataset that the service
		/// returned and the report was bound to.
		/// </summary>
		public System.Data.DataSet dsData;
		public RMDSAnswerEvaluation()
		{
		}

		/// <summary>
		/// All values come from Params before the service is called, so a missing attribute or an
		/// unparsable number throws before any web request or report object exists.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities that the
			// parameter text refers to.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(Params);
			// The proxy is created before parsing, but its Timeout is set and it is called only
			// after every parameter has been read successfully.
			Velreto.Server.MDSReport ws = new Velreto.Server.MDSReport();

			// Unit Selection Parameter
			int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

			// Assessment Window Parameters
			DateTime BeginDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			// Both dates are parsed with the current culture and then marked Unspecified, so they
			// reach the service with no local or UTC kind attached.
			DateTime EndDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
 
			// Document Status Parameters
			int DocumentStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@value").Value.ToString());

			// Assessment Type Parameters
			int AssessmentType = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Reason For Assessment']/@value").Value.ToString());

			// Code Type
			int CodeType = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@value").Value.ToString());

			// Facility ID
			int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

			// Question 1 Parameters
			int Question1Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questiontype").Value.ToString());
			// mdsfield and value are kept as raw strings, while questiontype, questionid and
			// answerid must parse as integers. A blank value is therefore accepted, but a blank
			// questionid throws FormatException.
			string Question1MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@mdsfield").Value.ToString();
			string Question1Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@value").Value.ToString();
			int Question1QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@questionid").Value.ToString());
			int Question1AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 1']/@answerid").Value.ToString());

			// Question 2 Parameters
			int Question2Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questiontype").Value.ToString());
			// Questions 2 through 10 repeat the same five reads against their own Parameter names.
			// All ten blocks are required, since nothing checks whether a question element exists.
			string Question2MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@mdsfield").Value.ToString();
			string Question2Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@value").Value.ToString();
			int Question2QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@questionid").Value.ToString());
			int Question2AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 2']/@answerid").Value.ToString());

			// Question 3 Parameters
			int Question3Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questiontype").Value.ToString());
			string Question3MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@mdsfield").Value.ToString();
			string Question3Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@value").Value.ToString();
			int Question3QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@questionid").Value.ToString());
			int Question3AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 3']/@answerid").Value.ToString());

			// Question 4 Parameters
			int Question4Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questiontype").Value.ToString());
			string Question4MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@mdsfield").Value.ToString();
			string Question4Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@value").Value.ToString();
			int Question4QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@questionid").Value.ToString());
			int Question4AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 4']/@answerid").Value.ToString());

			// Question 5 Parameters
			int Question5Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questiontype").Value.ToString());
			string Question5MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@mdsfield").Value.ToString();
			string Question5Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@value").Value.ToString();
			int Question5QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@questionid").Value.ToString());
			int Question5AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 5']/@answerid").Value.ToString());

			// Question 6 Parameters
			int Question6Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questiontype").Value.ToString());
			string Question6MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@mdsfield").Value.ToString();
			string Question6Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@value").Value.ToString();
			int Question6QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@questionid").Value.ToString());
			int Question6AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 6']/@answerid").Value.ToString());

			// Question 7 Parameters
			int Question7Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questiontype").Value.ToString());
			string Question7MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@mdsfield").Value.ToString();
			string Question7Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@value").Value.ToString();
			int Question7QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@questionid").Value.ToString());
			int Question7AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 7']/@answerid").Value.ToString());

			// Question 8 Parameters
			int Question8Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questiontype").Value.ToString());
			string Question8MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@mdsfield").Value.ToString();
			string Question8Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@value").Value.ToString();
			int Question8QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@questionid").Value.ToString());
			int Question8AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 8']/@answerid").Value.ToString());

			// Question 9 Parameters
			int Question9Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questiontype").Value.ToString());
			string Question9MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@mdsfield").Value.ToString();
			string Question9Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@value").Value.ToString();
			int Question9QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@questionid").Value.ToString());
			int Question9AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 9']/@answerid").Value.ToString());

			// Question 10 Parameters
			int Question10Type = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questiontype").Value.ToString());
			string Question10MDSField = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@mdsfield").Value.ToString();
			string Question10Value = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@value").Value.ToString();
			int Question10QuestionID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@questionid").Value.ToString());
			// The service receives each question as field, type, value, question id, answer id,
			// which is not the order the values are read here, where type comes first. Keep both
			// orders in step when adding or moving a question.
			int Question10AnswerID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Question 10']/@answerid").Value.ToString());

			// Create a new report
			RptMDSAnswerEvaluation rptMDSAnswerEvaluation = new RptMDSAnswerEvaluation();

			// Set the webservice timeout to 10 minutes
			ws.Timeout = 600000;

			// Set the data source of the report to the data returned from the webservice
			System.Data.DataSet myDataSet = ws.GetMDSAnswerEvaluation(OrgUnitID, FacilityID, BeginDate, EndDate, DocumentStatus, AssessmentType, CodeType, Question1MDSField, Question1Type, Question1Value, Question1QuestionID, Question1AnswerID, Question2MDSField, Question2Type, Question2Value, Question2QuestionID, Question2AnswerID, Question3MDSField, Question3Type, Question3Value, Question3QuestionID, Question3AnswerID, Question4MDSField, Question4Type, Question4Value, Question4QuestionID, Question4AnswerID, Question5MDSField, Question5Type, Question5Value, Question5QuestionID, Question5AnswerID, Question6MDSField, Question6Type, Question6Value, Question6QuestionID, Question6AnswerID, Question7MDSField, Question7Type, Question7Value, Question7QuestionID, Question7AnswerID, Question8MDSField, Question8Type, Question8Value, Question8QuestionID, Question8AnswerID, Question9MDSField, Question9Type, Question9Value, Question9QuestionID, Question9AnswerID, Question10MDSField, Question10Type, Question10Value, Question10QuestionID, Question10AnswerID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// dsData is assigned the service result before the report is bound. The call above
			// also passes, as its last argument, a key generated from the SecurityContext held in
			// the cache.
			dsData=myDataSet;
			// Each formula lookup below casts the named report object to FieldObject and takes its
			// DataSource as a formula. The named object must exist in RptMDSAnswerEvaluation with
			// a formula source, otherwise the Text assignment fails.
			rptMDSAnswerEvaluation.SetDataSource(myDataSet);

			// Set the report header formulas
			FormulaFieldDefinition myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource as FormulaFieldDefinition;
			// The name is placed inside a Crystal single-quoted string literal. A quote in the name
			// is doubled so it does not break the formula.
			myFieldDef.Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			// Title and report number are fixed Crystal string literals, so they need the
			// surrounding single quotes but no escaping.
			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'MDS Answer Evaluation'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'CLN106'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldUser"]).DataSource as FormulaFieldDefinition;
			// The user name comes from the cached SecurityContext and is quoted and escaped like
			// the facility name; for example, Unit 'A' becomes 'Unit ''A'''.
			myFieldDef.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			// Set the report parameter formulas
			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter1"]).DataSource as FormulaFieldDefinition;
			// The label text sits inside the same literal as the escaped OrgUnitName, so the
			// formula is one Crystal string such as 'Unit Selected: North Wing'.
			myFieldDef.Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter2"]).DataSource as FormulaFieldDefinition;
			// Status, reason and code show the textvalue attribute here, while the service
			// received the integer value attribute of the same Parameter element.
			myFieldDef.Text = "'Processing Status: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@textvalue").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter3"]).DataSource as FormulaFieldDefinition;
			// The dates are shown as the value attribute's text, not as the parsed DateTime, so
			// the header repeats the parameter text exactly.
			myFieldDef.Text = "'Assessment Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter4"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Assessment End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter5"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Primary Reason for Assessment: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Reason For Assessment']/@textvalue").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAnswerEvaluation.ReportDefinition.ReportObjects["fldParameter6"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Code for Assessment: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@textvalue").Value + "'";

			// The report comes back with its data bound and all header and parameter formulas set.
			return rptMDSAnswerEvaluation;
		}
	}
}
