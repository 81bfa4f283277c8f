/*
 * Produces the Crystal report of group attendance entry details for one clinician. GetReport
 * parses the XML parameter string and reads unit, date range, group, clinician, facility and sort
 * order from it. It passes them, with a key generated from the cached SecurityContext, to the
 * server's census query. The returned DataSet is stored in dsData and bound to the report. The
 * report's header formula fields are then filled with quoted text taken from the same XML.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Xml;

namespace Velreto.Client.CensusReport
{
public class RGroupAttendanceEntryDetailsByClinicianList
{
    /// <summary>
    /// Holds the DataSet from the latest GetReport call; it stays null until the first call and is
    /// replaced on each later call.
    /// </summary>
    public DataSet dsData;
    public RGroupAttendanceEntryDetailsByClinicianList()
    {
        
    }
    /// <summary>
    /// Params must be XML whose root Report element has FacilityID and FacilityName attributes and
    /// Parameter children named as in the queries below. A missing node makes SelectSingleNode
    /// return null, so the .Value access throws, and a non-numeric ID makes int.Parse throw.
    /// </summary>
    public ReportClass GetReport(int ReportType, int ReportID, string Params)
    {
        XmlDocument xmldoc;
        xmldoc = new XmlDocument();
        xmldoc.LoadXml(Params);

        Velreto.Server.CensusReport _server = new Velreto.Server.CensusReport();

        // Unit Selection carries its ID in an OrgUnitID attribute rather than value; its
        // OrgUnitName attribute is read later for the header line.
        int ssSessionOrgUnitID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
        // SpecifyKind sets the kind to Unspecified without shifting the clock time, so any Local
        // or Utc kind DateTime.Parse assigns from the text is not passed into the query.
        DateTime ssBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
        DateTime ssEndDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
        // Group and clinician IDs come from the value attribute, while the matching textvalue
        // attributes supply the readable labels printed in the header.
        int siGroupID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
        int siClinicianID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value.ToString());
        int ssFacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
        int ssSortOrder = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

        RptGroupAttendanceEntryDetailsByClinicianList dsetPaycodeMaintReport = new RptGroupAttendanceEntryDetailsByClinicianList();

         // The server method takes the clinician ID before the group ID, the reverse of the order
         // they are read above, and the security key goes last.
         DataSet ds = _server.GetGroupAttendanceEntryDetailsByClinician_List(ssSessionOrgUnitID, ssBeginDate, ssEndDate, siClinicianID, siGroupID, ssFacilityID, ssSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

         // Kept on the instance so a caller can reach the raw rows after receiving the report
         // object.
         dsData = ds;
         // Each header field set below is a formula whose Text is a Crystal string literal, so
         // values are wrapped in single quotes and inner quotes are doubled: A'B becomes 'A''B'.
         dsetPaycodeMaintReport.SetDataSource(ds);


         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + (xmldoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''")) + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Group Attendance Entry Details By Clinician'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN136'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Clinician: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value.Replace("'", "''") + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Sort Order: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
         ((FormulaFieldDefinition)((FieldObject)dsetPaycodeMaintReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Group: " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";

        // The report goes back bound and with its title, number, facility, user and six parameter
        // lines set.
        return dsetPaycodeMaintReport;
    }
}
}
