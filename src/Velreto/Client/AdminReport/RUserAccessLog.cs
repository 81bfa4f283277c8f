/*
 * Builds the User Access Log report from an XML parameter string. It reads the date range,
 * facility and selected user, then fetches log rows from the server-side maintenance report call.
 * It runs the rows through the time zone routine, keeps them in dsData and fills the header
 * formula fields.
 */
namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Xml;

    public class RUserAccessLog
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call, and is null before the first call.
        /// </summary>
        public DataSet dsData;

        /// <summary>
        /// Only Params is read; ReportType and ReportID are ignored. A missing XML node throws
        /// NullReferenceException at .Value.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Params);
            Velreto.Server.MaintenanceReport report = new Velreto.Server.MaintenanceReport();
            DateTime beginDate = DateTime.SpecifyKind(DateTime.Parse(document.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime endDate = DateTime.SpecifyKind(DateTime.Parse(document.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int facilityID = Convert.ToInt32(document.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // int.Parse throws FormatException unless the User Select value is a plain integer.
            int userID = int.Parse(document.SelectSingleNode("/Report/Parameter[@name='User Select']/@value").Value.ToString());
            RptUserAccessLog log = new RptUserAccessLog();
            // The raw Params string is also sent to the server, along with the values parsed from
            // it.
            DataSet dsData = report.GetUserAccessLog(beginDate, endDate, facilityID, userID, Params, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string timeZone = document.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsData, "server", timeZone);
            // Stored so that callers can read the same rows the report is bound to.
            this.dsData = dsData;
            // Header texts are Crystal string literals with their quotes doubled. The user text
            // has its apostrophes removed instead, so O'Brien prints as OBrien.
            log.SetDataSource(dsData);
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + document.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'User Access Log'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'ADM101'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Begin Date: " + document.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'End Date: " + document.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition) ((FieldObject) log.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'User: " + document.SelectSingleNode("/Report/Parameter[@name='User Select']/@textvalue").Value.Replace("'", "") + "'";
            return log;
        }
    }
}
