/*
 * Builds the MDS 3.0 Therapy Gap Crystal report. GetReport reads facility, unit, date range, two
 * gap flags (Day3, Day5) and a sort order from the request XML, then folds the flags into one
 * numeric code and a description. It fetches a DataSet from the server with that code, passes it
 * to TZProcessDataSet naming AdmitDate, and binds the TherapyGap table. Formula fields receive the
 * facility, the title and number held in locals, the user name, and parameter labels that include
 * the gap description.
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
	class RMDS3TherapyGap
	{
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);

			RptMDS3TherapyGap myReport = new RptMDS3TherapyGap();
			string myReportTitle = "MDS 3.0 Therapy Gap";
			string myReportNumber = "CLN513";
			int myFacilityId = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
			int myUnitId = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
			DateTime myBegDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value),DateTimeKind.Unspecified);
			DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value),DateTimeKind.Unspecified);
			// Day3 and Day5 are attributes on the single Therapy Gap parameter node; each one
			// counts as chosen when it is greater than zero.
			int myDay3 = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Therapy Gap']/@Day3").Value.ToString());
			int myDay5 = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Therapy Gap']/@Day5").Value.ToString());
			int myTherapyGapSort = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

			// The code is the sum of the chosen gaps: Day3 alone gives 3 with '3-5 Day', Day5
			// alone gives 5 with 'Greater than 5 Day', both give 8 with '3-5 Day, Greater than 5
			// Day', and neither gives 0 with an empty description.
			int tTherapyGap=0;
			string tTherapyGapDesc="";
			if (myDay3 > 0)
			{
				tTherapyGap = tTherapyGap + 3;
				tTherapyGapDesc = "3-5 Day";
			}
			if (myDay5 > 0)
			{
				tTherapyGap = tTherapyGap + 5;
				// The separator is added only when the 3-5 Day text is already present, so a lone
				// Day5 choice has no leading comma.
				if (tTherapyGapDesc.Length > 0) tTherapyGapDesc = tTherapyGapDesc  + ", "; 
				tTherapyGapDesc = tTherapyGapDesc  + "Greater than 5 Day";
			}

			// This local shares its name with the report class; the report object was created
			// above, before this declaration.
			DataSet RptMDS3TherapyGap;
			Velreto.Server.MDSReport myrpt = new Velreto.Server.MDSReport();
			myrpt.Timeout = 600000;
			// Only the combined code reaches the server, not the separate Day3 and Day5 flags.
			RptMDS3TherapyGap = myrpt.RptMDS3TherapyGap(myFacilityId,myUnitId,myBegDate,myEndDate,tTherapyGap, myTherapyGapSort, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());

			// get parameters
			string myTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			CommonFunctions.TZProcessDataSet(RptMDS3TherapyGap,"server",myTimeZone,new string[] { "AdmitDate" });

			// Only the table named TherapyGap is bound; if the set lacks it, the indexer returns
			// null.
			myReport.SetDataSource(RptMDS3TherapyGap.Tables["TherapyGap"]);

			// write out parameter values to report
			FieldDefinition reportObj = (myReport.ReportDefinition.ReportObjects["fldFacilityName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportTitle"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + myReportTitle + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportNumber"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + myReportNumber + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldUserName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + (Cache.GetCacheObject("SecurityContext") as SecurityContext).UserName.ToString().Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter1"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter2"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
	
			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter3"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

			// When no gap is chosen, the label reads just 'Therapy Gap: '.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter4"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Therapy Gap: " + tTherapyGapDesc + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter5"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Sort Order: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

			return myReport;
		}
	}
}
