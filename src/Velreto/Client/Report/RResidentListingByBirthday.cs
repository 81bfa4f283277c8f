/*
 * Builds the resident listing by birthday. GetReport reads the filters from the /Report element of
 * an XML parameter string. It passes them, with a key taken from the cached security context, to a
 * server report call. It keeps the returned DataSet in dsData and binds it to a
 * RptResidentListingByDemographic report. It then fills that report's formula fields with a title,
 * report number, user name and parameter captions. Citizenship, language and marital status
 * listings reuse the same report class and change only the server call, the title, the report
 * number and the fldDemographicValue caption.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.Report;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Has no state besides dsData, so one instance can be reused; each GetReport call replaces
    /// dsData with the newest result.
    /// </summary>
    public class RResidentListingByBirthday
    {
        /// <summary>
        /// Set to the same DataSet object that is bound to the report, so a caller can read the raw
        /// rows after GetReport returns. It stays null until a call gets past the server request.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByBirthday()
        { }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
                     GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so bad input stops the method before
            // any server call is made.
            xdoc.LoadXml(Params);
            Velreto.Server.Report rpt = new Velreto.Server.Report();


            // Each lookup below needs its node to exist. A missing node makes SelectSingleNode
            // return null, and .Value then throws NullReferenceException. A non-numeric value
            // makes int.Parse throw FormatException. For example, OrgUnitID="12" on the Unit
            // Selection parameter gives UnitSelection 12.
            int UnitSelection = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LevelOfCare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // DateTime.Parse follows the current culture, so an ambiguous numeric date is read in
            // that culture's day and month order. SpecifyKind keeps the ticks but marks the value
            // Unspecified, so it is sent as neither Local nor Utc.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityId = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptResidentListingByDemographic rptResidentList = new RptResidentListingByDemographic();

            // The arguments are positional and must stay in this order. The cache entry is cast to
            // SecurityContext, so a missing entry or one of another type throws before GenerateKey
            // runs.
            DataSet ds = rpt.GetResidentListingByBirthday(UnitSelection, Status, LevelOfCare, AsOfDate, SortOrder, FacilityId, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            
            dsData = ds;


            // The captions below cast each named report object to FieldObject and its DataSource
            // to FormulaFieldDefinition, so a renamed field or a field that is not a formula
            // throws InvalidCastException. Each Text is a quoted formula string, and apostrophes
            // are doubled, so Oak's Rest becomes 'Oak''s Rest'.
            rptResidentList.SetDataSource(ds);



            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xdoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Birthday'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN105'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Birthday'";

            // The returned report is the same object that was bound to ds, so its rows match
            // dsData.
            return rptResidentList;
        }
    }
}
