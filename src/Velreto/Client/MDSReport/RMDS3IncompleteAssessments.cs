/*
 * Builds the MDS 3.0 Incomplete Assessments Crystal report. GetReport parses facility, unit, date
 * range, assessment type, sort order and a details flag from the request XML. It fetches a DataSet
 * from the server, passes it to TZProcessDataSet naming two date columns, stores the set in the
 * public dsData field and binds only its Incompletes table to the report. Formula fields then
 * receive the facility, a fixed title and report number, the user name, the parameter labels and
 * the details flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velreto.Server;
using Velreto.Client.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using System.Xml;

namespace Velreto.Client.MDSReport
{
	public class RMDS3IncompleteAssessments
	{
        public DataSet dsData;
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);

			int nFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int nUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime myBegDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int nAssessmentTypeID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@value").Value.ToString());
			int nSort = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			// The Choice value is parsed as an integer and then converted, so 0 gives false and
			// any other number, such as 1 or 2, gives true.
			bool bIncludeDetails = Convert.ToBoolean(int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Validation Details']/Choice/@value").Value.ToString()));

			// This local hides the dsData field until it is copied across below.
			DataSet dsData;
			Velreto.Server.MDSReport oDAL = new Velreto.Server.MDSReport();
			oDAL.Timeout = 600000;
			dsData = oDAL.rptMDS3Incomplete_Select(nFacilityID,nUnitID,myBegDate,myEndDate, nAssessmentTypeID,nSort,bIncludeDetails,(Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());

			// get parameters
			string myTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// Only ResidentTransferDate and ResidentReturnDate are named, and this call comes
			// before the field is set and the report is bound, so both receive the set after it.
			CommonFunctions.TZProcessDataSet(dsData,"server",myTimeZone,new string[] { "ResidentTransferDate","ResidentReturnDate" });

			this.dsData = dsData;

			RptMDS3IncompleteAssessments myReport = new RptMDS3IncompleteAssessments();
			// Other tables in the set are not bound; if the DataSet has no table named
			// Incompletes, this indexer returns null.
			myReport.SetDataSource(dsData.Tables["Incompletes"]); 

			// write out parameter values to report
			FieldDefinition reportObj = (myReport.ReportDefinition.ReportObjects["fldFacilityName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			// The title and report number are fixed literals, not request values.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportTitle"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'MDS 3.0 Incomplete Assessments'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportNumber"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'CLN505'";

			// The security context is read from the cache again here rather than kept from the
			// earlier call.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldUser"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + (Cache.GetCacheObject("SecurityContext") as SecurityContext).UserName.ToString().Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter1"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter2"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter3"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter4"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Sort Order: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

			// bool.ToString gives True or False, which is lowercased here to 'true' or 'false' for
			// the report formula.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldIncludeDetails1"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + bIncludeDetails.ToString().ToLower() + "'";

			return myReport;
		}
	}
}
