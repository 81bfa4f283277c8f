/*
 * Builds the MDS 3 assessment report by form type from an XML parameter string. GetReport parses
 * the filters into typed locals and passes them as separate arguments to a server report method.
 * It runs the returned DataSet's ProcessDate column through CommonFunctions.TZProcessDataSet using
 * the report's TimeZone attribute, then binds the result to a RptMDS3AssessmentXFormType report.
 * Header formulas are filled as Crystal string literals, and the result set is also kept in
 * dsData.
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
	public class RMDS3AssessmentXFormType
	{
		/// <summary>
		/// Holds the DataSet from the last GetReport call, after the TZProcessDataSet step has run
		/// on it.
		/// </summary>
		public DataSet dsData;

		/// <summary>
		/// Every attribute read from Params is required. A missing node makes SelectSingleNode
		/// return null and .Value throw, and each numeric attribute must parse with int.Parse.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{

			XmlDocument xmlreportParams;
			string strReportParams;
			int intFacilityID;
			int intOrgUnitID;
			DateTime dtmBeginDate;
			DateTime dtmEndDate;
			int intAssessmentCode;
			int intProcessingStatusProcessed;
			int intProcessingStatusReadyToProcess;
            int intProcessingStatusExcludeFromProcessing;
			int intSortOrder;

			// Instantiate the Reports XML Document and Load it with the passed XML Parameter List
			xmlreportParams = new XmlDocument();
			strReportParams = Params;
			xmlreportParams.LoadXml(strReportParams);
			intFacilityID = int.Parse(xmlreportParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			intOrgUnitID = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// SpecifyKind marks both dates Unspecified. DateTime.Parse returns a Local kind for
			// text that carries an offset, and this keeps the kind the same whatever the input
			// text holds.
			dtmBeginDate = System.DateTime.SpecifyKind(System.DateTime.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString()), System.DateTimeKind.Unspecified);
			dtmEndDate = System.DateTime.SpecifyKind(System.DateTime.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString()), System.DateTimeKind.Unspecified);
			intAssessmentCode = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@value").Value.ToString());
			// Processing status arrives as three separate integer attributes, Processed,
			// ReadyToProcess and ExcludeFromProcessing, and each is passed as its own argument.
			// The textvalue attribute on the same node is used only for the header.
			intProcessingStatusProcessed = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@Processed").Value.ToString());
			intProcessingStatusReadyToProcess = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@ReadyToProcess").Value.ToString());
            intProcessingStatusExcludeFromProcessing = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@ExcludeFromProcessing").Value.ToString());
            intSortOrder = int.Parse(xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			// Reference the webservice to execute the stored procedure
			
			Velreto.Server.MDSReport objService = new Velreto.Server.MDSReport();

			// Argument order follows the service method, with OrgUnitID ahead of FacilityID, which
			// is the reverse of the parse order above. Both are int, so swapping them would still
			// compile.
			DataSet dsRtnDataSet = objService.RptMDS3AssessmentXFormType(
				intOrgUnitID, intFacilityID, dtmBeginDate, dtmEndDate, intAssessmentCode, intProcessingStatusProcessed, intProcessingStatusReadyToProcess, intProcessingStatusExcludeFromProcessing, intSortOrder,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// TimeZone is read only after the service call and is used only for processing the
			// returned rows.
			string TimeZone = xmlreportParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			
			// TZProcessDataSet receives "server" and the report's TimeZone as its two zone
			// arguments, and the ProcessDate column is the only column named for it.
			CommonFunctions.TZProcessDataSet(dsRtnDataSet, "server", TimeZone, new string[] { "ProcessDate" });

			//call crystal report control to view the results
			RptMDS3AssessmentXFormType objrptMDS3AssessmentXFormTypeReport = new RptMDS3AssessmentXFormType();
			dsData = dsRtnDataSet;
			
			objrptMDS3AssessmentXFormTypeReport.SetDataSource(dsRtnDataSet);
			// Header formulas are set by report object name, so assignment order does not matter.
			// fldParameter4 is filled before 2 and 3, and its position on the page comes from the
			// report design.
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaFacilityName = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			objFormulaFacilityName.Text = "'" + xmlreportParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaReportTitle = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			objFormulaReportTitle.Text = "'MDS 3 Assessment Report by Form Type'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaReportNumber = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			objFormulaReportNumber.Text = "'CLN508'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaUser = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			objFormulaUser.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter1 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			objFormulaParameter1.Text = "'Unit Selected: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter4 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			// In this report Code For Assessment is labeled Form Type and shows its textvalue,
			// while its value attribute was parsed as intAssessmentCode.
			objFormulaParameter4.Text = "'Form Type: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Code For Assessment']/@textvalue").Value + "'";
		
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter2 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			objFormulaParameter2.Text = "'Begin Date: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value  + "'";
			
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter3 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			objFormulaParameter3.Text = "'End Date: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value + "'";
			
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter5 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			objFormulaParameter5.Text = "'Processing Status: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Processing Status']/@textvalue").Value + "'";
			
			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition objFormulaParameter6 = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objrptMDS3AssessmentXFormTypeReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
			// Sort Order prints its textvalue label, while the integer value attribute went to the
			// service as intSortOrder.
			objFormulaParameter6.Text = "'Sort Order: " + xmlreportParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";


			return objrptMDS3AssessmentXFormTypeReport;
		}

	}
}
