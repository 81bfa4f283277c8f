/*
 * Builds the User Group Assignments report from an XML parameter string. It reads the facility and
 * user status, fetches rows from the server-side maintenance report call, keeps them in dsData and
 * fills four header formula fields. No time zone step is applied to these rows.
 */
namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Xml;

    internal class RUserGroupAssignment
    {
        /// <summary>
        /// Set by each GetReport call to the DataSet that is bound to the report.
        /// </summary>
        public DataSet dsData;

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Params);
            Velreto.Server.MaintenanceReport report = new Velreto.Server.MaintenanceReport();
            // Convert.ToInt32 on the attribute string throws FormatException for non-numeric text.
            int facilityID = Convert.ToInt32(document.SelectSingleNode("/Report/@FacilityID").Value);
            int userStatusID = Convert.ToInt32(document.SelectSingleNode("/Report/Parameter[@name='UserStatus']/@value").Value);
            RptUserGroupAssignments assignments = new RptUserGroupAssignments();
            DataSet dsData = report.GetUserGroupAssignments(facilityID, userStatusID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = dsData;
            // fldUser here gets the bare user name as a quoted, escaped literal, with no
            // "Username:" label.
            assignments.SetDataSource(dsData);
            ((FormulaFieldDefinition) ((FieldObject) assignments.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + document.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) assignments.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'User Group Assignments'";
            ((FormulaFieldDefinition) ((FieldObject) assignments.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'ADM102'";
            ((FormulaFieldDefinition) ((FieldObject) assignments.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            return assignments;
        }
    }
}
