/*
 * Builds the attendance record report for a single meeting. The MeetingID attribute in the XML
 * parameter string selects the rows fetched from Velreto.Server.CareplanReport. Those rows are
 * bound to RptCPAttendanceRecordbyResident and also kept in dsData. The header formula fields are
 * then set from the same XML and from the cached SecurityContext.
 */
using System.Data;
using System.Data.SqlClient;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.CareplanReport;
using Velreto.Server;

namespace Velreto.Client.CareplanReport
{
    public class RCPAttendanceRecordbyResident
    {
        /// <summary>
        /// Holds the same DataSet that is bound to the report and is replaced on each GetReport
        /// call; it stays null until the first call.
        /// </summary>
        public DataSet dsData;

        public RCPAttendanceRecordbyResident()
		{			
		}

		#region IReportEngine Members

		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.CareplanReport Rpt = new Velreto.Server.CareplanReport();

            // If the Meeting parameter or its MeetingID attribute is missing, SelectSingleNode
            // returns null and this line throws; a non-numeric value makes int.Parse throw
            // FormatException.
            int MeetingID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Meeting']/@MeetingID").Value.ToString());

            RptCPAttendanceRecordbyResident Report = new RptCPAttendanceRecordbyResident();
            DataSet ds = Rpt.GetAttendanceRecordbyResident(MeetingID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = ds;
            Report.SetDataSource(ds);

            // Each header value is written as a single-quoted formula literal, so apostrophes are
            // doubled: O'Hara becomes 'O''Hara', which keeps the quote from ending the string
            // early.
            FieldDefinition f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Attendance Record by Resident'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'CLN302'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			((FormulaFieldDefinition)f).Text = "'Meeting: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Meeting']/@MeetingDate").Value + " - " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Meeting']/@MeetingTitle").Value.Replace("'", "''") + "'";


			return Report;
		}

		#endregion

        #region Private Procedures

        #endregion
    }
}
