/*
 * Produces the Crystal report of group attendance entry details by group. It follows the same path
 * as the clinician variant but has no clinician filter. GetReport reads the unit, date range,
 * group, facility and sort order from the XML parameter string. It passes them with a
 * SecurityContext key to the server query, keeps the result in dsData, binds it to the report and
 * writes header formula fields.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Xml;

namespace Velreto.Client.CensusReport
{
public class RGroupAttendanceEntryDetailsByGroupList
{
    /// <summary>
    /// Set only by GetReport and overwritten on every call; null before the first one.
    /// </summary>
    public DataSet dsData;
    public RGroupAttendanceEntryDetailsByGroupList()
    {
        
    }
    /// <summary>
    /// Any absent XPath node in Params leads to a NullReferenceException on .Value, and a
    /// non-numeric ID attribute makes int.Parse throw FormatException.
    /// </summary>
    public ReportClass GetReport(int ReportType, int ReportID, string Params)
    {
        XmlDocument xmldoc;
        xmldoc = new XmlDocument();
        xmldoc.LoadXml(Params);

        Velreto.Server.CensusReport _server = new Velreto.Server.CensusReport();

        int ssSessionOrgUnitID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
        // Forcing DateTimeKind.Unspecified keeps the parsed wall-clock date and time while
        // dropping any Local or Utc kind inferred by DateTime.Parse.
        DateTime ssBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
        DateTime ssEndDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
        // Only the group filter is read here; the textvalue label of the same parameter is shown
        // later as the Group header line.
        int siGroupID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
        int ssFacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
        int ssSortOrder = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

        RptGroupAttendanceEntryDetailsByGroupList dsetPaycodeMaintReport = new RptGroupAttendanceEntryDetailsByGroupList();

         // The argument list has no clinician slot, so group ID follows the end date directly, and
         // the key from the cached SecurityContext is last.
         DataSet ds = _server.GetGroupAttendanceEntryDetailsByGroup_List(ssSessionOrgUnitID, ssBeginDate, ssEndDate, siGroupID, ssFacilityID, ssSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

         dsData = ds;
         // The formula fields written next take Crystal string literals: text is enclosed in
         // single quotes with inner quotes doubled, so A'B is stored as 'A''B'.
         dsetPaycodeMaintReport.SetDataSource(ds);


         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + (xmldoc.SelectSingleNode("/Report/@FacilityName").Value.ToString()).Replace("'", "''") + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Group Attendance Entry Details By Group'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN137'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Sort Order: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Group: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";

        // The returned report has five parameter lines, one fewer than the clinician variant, plus
        // title, number, facility and user set.
        return dsetPaycodeMaintReport;
    }
}
}
