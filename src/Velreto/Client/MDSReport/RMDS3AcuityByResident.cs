/*
 * Builds the MDS 3.0 acuity-by-resident Crystal report. Parameters are read from the request XML,
 * the server returns a DataSet, and that set goes through CommonFunctions.TZProcessDataSet with
 * the request's TimeZone. The report is then bound to it and given header and parameter labels
 * through formula fields. The DataSet also stays in the public dsData field for the caller after
 * GetReport returns.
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
	public class RMDS3AcuityByResident
	{
        /// <summary>
        /// Holds the DataSet fetched by the latest GetReport call; it is null before any call.
        /// </summary>
        public DataSet dsData;
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// Fetched once and used both for the server key and the printed user name; a missing
			// or wrongly typed cache entry leaves oSC null, and the later calls throw.
			SecurityContext oSC = Cache.GetCacheObject("SecurityContext") as SecurityContext;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);
			
			Velreto.Server.MDSReport myrpt = new Velreto.Server.MDSReport();
			//used for web services
			
			int myOrgId = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			DateTime myBegDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			int myFacilityId = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int mytSortType = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			RptMDS3AcuityByResident myReport = new RptMDS3AcuityByResident();
			myrpt.Timeout = 600000;
			dsData = myrpt.RptMDS3AcuityByResident(myOrgId,  myFacilityId,  myBegDate,  myEndDate,  mytSortType,  oSC.GenerateKey());
			
			// get parameters
			string myTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// Runs before SetDataSource, so the report receives the set after this call; here the
			// first column list is empty, and A2300_ARD and MedicareBegin go in the second list.
			CommonFunctions.TZProcessDataSet(dsData,"server",myTimeZone,new string[0],new string[] { "A2300_ARD","MedicareBegin" });
			
			// Each label below is a Crystal formula string literal: the value is wrapped in single
			// quotes with embedded quotes doubled, so Oak's Hall becomes 'Oak''s Hall'.
			myReport.SetDataSource(dsData);
			// write out parameter values to report
			FieldDefinition reportObj = (myReport.ReportDefinition.ReportObjects["fldFacilityName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldUser"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + oSC.UserName.ToString().Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter1"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter2"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Acuity Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity Begin Date']/@value").Value + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter3"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity End Date']/@value").Value + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter4"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Sort Order: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

			return myReport;
		}
	}
}
