/*
 * Builds the MDS assessment-by-form-type Crystal report. GetReport reads the unit, date window,
 * form type, processed-only choice, sort order and facility from the XML in Params, then fetches a
 * DataSet from the MDSReport web service. Before binding, it passes the SubmissionDate column,
 * together with the Report element's TimeZone attribute, through a time-zone step. It then sets
 * the header and parameter formula fields; the resulting dataset is also kept in dsData.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDSReport
{
	public class RMDSAssessmentByFormType 
	{
		/// <summary>
		/// Replaced on each GetReport call with the dataset that went through the time-zone step
		/// and was bound to the report.
		/// </summary>
		public System.Data.DataSet dsData;
		public RMDSAssessmentByFormType()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(Params);
			Velreto.Server.MDSReport ws = new Velreto.Server.MDSReport();

			// Unit Selection Parameter
			int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

			// Assessment Window Parameters
			DateTime BeginDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
 
			// Form Type Parameter
			int FormType = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Form Type']/@value").Value.ToString());

			// Include Processed MDS Only Parameter
			int ProcessedMDSOnly = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Show Processed']/Choice[@name='Show Processed MDS Only']/@value").Value.ToString());

			// Sort Order Parameter
			int SortOrder = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
 
			RptMDSAssessmentByFormType rptMDSAssessmentByFormType = new RptMDSAssessmentByFormType();
			// No Timeout is set on this proxy, so the call keeps the proxy's default. FacilityID
			// is passed after SortOrder, and the security key goes last.
			System.Data.DataSet myDataSet = ws.GetMDSAssessmentByFormType(OrgUnitID, BeginDate, EndDate, FormType,ProcessedMDSOnly, SortOrder, FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			string tz = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// The time-zone step gets the dataset, the text "server", the TimeZone attribute and
			// only the SubmissionDate column name. It runs before the dataset is stored in dsData
			// and bound.
			Velreto.Client.Common.CommonFunctions.TZProcessDataSet(myDataSet, "server", tz, new string[] { "SubmissionDate" });
            dsData = myDataSet;
			rptMDSAssessmentByFormType.SetDataSource(myDataSet);

			// Set the report header formulas
			FormulaFieldDefinition myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'MDS Assessment Report by Form Type'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'CLN110'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldUser"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			// Set the report parameter formulas
			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldParameter1"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			// Form Type goes to fldParameter4 and the dates to fldParameter2 and fldParameter3, so
			// the field numbers do not follow the order in which they are set.
			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldParameter4"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Form Type: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Form Type']/@textvalue").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldParameter2"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldParameter3"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";

			myFieldDef = ((FieldObject)rptMDSAssessmentByFormType.ReportDefinition.ReportObjects["fldParameter5"]).DataSource as FormulaFieldDefinition;
			// The header shows the numeric choice as text: 1 gives "Yes", and any other value,
			// such as 0 or 2, gives "No".
			string ProcessedMDSOnlyText = ProcessedMDSOnly == 1 ? "Yes" : "No";
			myFieldDef.Text = "'Show Processed MDS Only: " + ProcessedMDSOnlyText.ToString() + "'";

			return rptMDSAssessmentByFormType;
		}
    }
}
