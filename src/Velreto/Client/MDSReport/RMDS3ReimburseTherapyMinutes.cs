/*
 * Builds the MDS 3.0 Reimbursement Therapy Minutes Crystal report. GetReport reads facility, unit,
 * date range, a RUGS-changes choice and a sort order from the request XML. It asks the server for
 * a DataSet, passes it to TZProcessDataSet naming AdmitDate, and binds the second table, chosen by
 * position, to the report. Header formula fields receive the facility, the title and report number
 * held in locals, the user name, and a label for each parameter.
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
	class RMDS3ReimburseTherapyMinutes
	{
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);

			RptMDS3ReimburseTherapyMinutes myReport = new RptMDS3ReimburseTherapyMinutes();
			string myReportTitle = "MDS 3.0 Reimbursement Therapy Minutes";
			string myReportNumber = "CLN514";
			// FacilityID is an attribute of Report itself, while the other values are attributes
			// of named Parameter nodes.
			int myFacilityId = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
			int myUnitId = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
			DateTime myBegDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value),DateTimeKind.Unspecified);
            DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value), DateTimeKind.Unspecified);
            // Read from one specific Choice under Show RUGS Change Only, selected by its name
            // attribute; if that Choice is absent, SelectSingleNode returns null and .Value
            // throws.
            int myRugsChanges = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Show RUGS Change Only']/Choice[@name='Show changes in last VELLABEX RUGS and new RUGS']/@value").Value.ToString());
		    int myRugsChangesSort = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

			DataSet myRptMDS3ReimbursementTherapyMinutes;
			Velreto.Server.MDSReport myrpt = new Velreto.Server.MDSReport();
			myrpt.Timeout = 600000;
            // The sort order is passed before the RUGS flag, the reverse of the order in which
            // they are read above.
            myRptMDS3ReimbursementTherapyMinutes = myrpt.RptMDS3ReimbursementTherapyMinutes(myFacilityId, myUnitId, myBegDate, myEndDate, myRugsChangesSort, myRugsChanges, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());

			// get parameters
			string myTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			CommonFunctions.TZProcessDataSet(myRptMDS3ReimbursementTherapyMinutes,"server",myTimeZone,new string[] { "AdmitDate" });

			// Any positive flag prints True; zero or a negative value keeps False.
			string myShowRUGS;
			myShowRUGS = "Show RUGS Changes Only:False";
			if (myRugsChanges > 0) myShowRUGS = "Show RUGS Changes Only:True"; 

            // Tables[1] is the second table of the set; a set with fewer than two tables makes
            // this indexer throw IndexOutOfRangeException.
            myReport.SetDataSource(myRptMDS3ReimbursementTherapyMinutes.Tables[1]);

            // write out parameter values to report
			FieldDefinition reportObj = (myReport.ReportDefinition.ReportObjects["fldFacilityName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";

			// The title and report number come from the locals set at the top, so changing those
			// locals changes the printed header.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportTitle"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + myReportTitle + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldReportNumber"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + myReportNumber + "'";

			// This report uses fldUserName, not fldUser, for the user label.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldUserName"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + (Cache.GetCacheObject("SecurityContext") as SecurityContext).UserName.ToString().Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter1"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter2"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
	
			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter3"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter4"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'" + myShowRUGS + "'";

			// fldParameter4 holds the RUGS label, and fldParameter5 holds the sort order text from
			// the textvalue attribute.
			reportObj = (myReport.ReportDefinition.ReportObjects["fldParameter5"] as FieldObject).DataSource;
			(reportObj as FormulaFieldDefinition).Text = "'Sort Order: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

			return myReport;
		}
	}
}
