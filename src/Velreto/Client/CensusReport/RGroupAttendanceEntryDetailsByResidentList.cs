/*
 * Builds the Crystal report for group attendance entry details by resident from an XML parameter
 * string. GetReport loads Params, reads unit, date range, group type, facility and two sort orders
 * by XPath, and passes them with a key from the cached SecurityContext to the server CensusReport
 * list query. The returned DataSet is stored in dsData and bound to a new
 * RptGroupAttendanceEntryDetailsByResidentList. Named formula fields in the report header are then
 * overwritten with quoted literals taken from the same XML.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using System.Xml;

namespace Velreto.Client.CensusReport
{
    public class RGroupAttendanceEntryDetailsByResidentList
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call and is null before the first one. It is
        /// the same object bound to the returned report, so callers can read the rows without going
        /// back to the server.
        /// </summary>
        public DataSet dsData;
        public RGroupAttendanceEntryDetailsByResidentList()
        {
        }
        /// <summary>
        /// Params must be well-formed XML with a Report root. LoadXml throws XmlException on bad
        /// markup, a missing node or attribute makes SelectSingleNode return null so the .Value
        /// access throws, and int.Parse throws FormatException on non-numeric text.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument reportParameter = new XmlDocument();
            reportParameter.LoadXml(Params);
            Velreto.Server.CensusReport report = new Velreto.Server.CensusReport();
            // The unit is read from the OrgUnitID attribute, not from value; the same element's
            // OrgUnitName attribute later feeds the header text.
            int OrgUnitID = int.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse follows the current culture's date format. SpecifyKind marks the
            // result Unspecified so it goes to the query as a plain calendar value with no local
            // or UTC meaning.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), System.DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), System.DateTimeKind.Unspecified);
            int TherapyType = int.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            // FacilityID is an attribute on the Report root itself, not a Parameter element.
            int FacilityID = Convert.ToInt32(reportParameter.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Both sort orders go to the query as the numeric value attribute, while the textvalue
            // attribute of the same element supplies the label shown in the header.
            int SortOrder1 = int.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order 1']/@value").Value.ToString());
            int SortOrder2 = int.Parse(reportParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order 2']/@value").Value.ToString());
            Velreto.Client.CensusReport.RptGroupAttendanceEntryDetailsByResidentList reportDocument = new Velreto.Client.CensusReport.RptGroupAttendanceEntryDetailsByResidentList();
            // The cast yields null if nothing is cached under "SecurityContext", and calling
            // GenerateKey on it then throws. A cached object of another type throws
            // InvalidCastException.
            DataSet result = report.GetGroupAttendanceEntryDetailsByResident_List(OrgUnitID, BeginDate, EndDate, TherapyType, FacilityID, SortOrder1, SortOrder2, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = result;
            // The header fields below are found by name in ReportObjects and cast to FieldObject
            // with a FormulaFieldDefinition source. Renaming such a field in the .rpt, or giving
            // it another source type, breaks these casts at run time.
            reportDocument.SetDataSource(result);
            #region Report Parameter
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + reportParameter.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'" + "Group Attendance Entry Details By Resident" + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'" + "CEN135" + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'" + "Unit Selected: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'" + "Begin Date: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'" + "End Date: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'" + "Sort Order 1: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order 1']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'" + "Sort Order 2: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order 2']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)reportDocument.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'" + "Group: " + reportParameter.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            #endregion
            // The header formulas wrap each value in single quotes to make a Crystal string
            // literal, so a quote inside a name is doubled to keep the formula whole.
            return reportDocument;
        }
    }
}
