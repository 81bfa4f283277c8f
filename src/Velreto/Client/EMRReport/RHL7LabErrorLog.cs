/*
 * Builds the HL7 lab error log report for an optional date range. The server query returns the log
 * data, and only its first table is bound to the report's first table. The header shows the
 * facility and user from the cached SecurityContext along with the dates actually used.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RHL7LabErrorLog.
	/// </summary>
	public class RHL7LabErrorLog
	{
		/// <summary>
		/// Receives the whole server DataSet, even though only its first table reaches the report.
		/// </summary>
		public DataSet dsData;
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
            rptHL7LabErrorLog report = new rptHL7LabErrorLog();
			XmlDocument oParams = new XmlDocument();
			oParams.LoadXml(pstrParams);
			// Missing or unparseable dates keep these defaults because the catch blocks swallow
			// the error. The end keeps its time of day and is not moved to the close of the day.
			DateTime dtBeginDate = DateTime.MinValue;
			DateTime dtEndDate = DateTime.Now;

			// Parse Dates
			try{dtBeginDate = DateTime.Parse(oParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);}catch{}
			try{dtEndDate = DateTime.Parse(oParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);}catch{}

			Velreto.Server.EMRReport log = new Velreto.Server.EMRReport();
			DataSet dstTemp = log.RptHL7LabErrorLog(dtBeginDate, dtEndDate, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsData = dstTemp;
			CrystalDecisions.CrystalReports.Engine.FieldDefinition fldTemp;
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'" + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Username: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			// Both dates print as M/d/yyyy, so a missing begin date shows DateTime.MinValue.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldDateRange"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Begin Date:  " + dtBeginDate.ToString("M/d/yyyy") + "    End Date:  " + dtEndDate.ToString("M/d/yyyy") + "'";
			// Binds a single table rather than the whole DataSet, so any further tables from the
			// server do not reach the report.
			report.Database.Tables[0].SetDataSource(dstTemp.Tables[0]);
			return (CrystalDecisions.CrystalReports.Engine.ReportClass)report;
		}
	}
}
