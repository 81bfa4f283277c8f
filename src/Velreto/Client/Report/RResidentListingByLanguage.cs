/*
 * Builds the resident listing by language. GetReport parses the XML filter string and asks the
 * server report service for the matching DataSet, passing a key generated from the cached security
 * context. It stores the result in dsData and binds it to the shared
 * RptResidentListingByDemographic layout. It then writes the facility name, title, report number,
 * user and the four parameter captions into that layout's formula fields. fldDemographicValue is
 * set to Language, which tells this listing apart from the birthday, citizenship and marital
 * status ones.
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
    /// Holds no state except dsData, which each GetReport call replaces.
    /// </summary>
    public class RResidentListingByLanguage
    {
        /// <summary>
        /// Refers to the DataSet bound to the returned report, so callers can inspect the printed
        /// rows directly. It is null until a call gets past the server request.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByLanguage()
        { }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
                     GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdoc = new XmlDocument();
            // LoadXml rejects malformed XML with XmlException before any parameter is read.
            xdoc.LoadXml(Params);
            Velreto.Server.Report rpt = new Velreto.Server.Report();


            // Each required node must exist and hold an integer. A missing node gives a null
            // result, and .Value then throws NullReferenceException; text such as "abc" makes
            // int.Parse throw FormatException. For example, OrgUnitID="7" gives UnitSelection 7.
            int UnitSelection = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LevelOfCare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // The current culture decides how an ambiguous numeric date is read. SpecifyKind then
            // marks the parsed value Unspecified without changing its ticks.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityId = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptResidentListingByDemographic rptResidentList = new RptResidentListingByDemographic();

            // Arguments go by position, so their order must match the service method. The cast of
            // the cached SecurityContext throws if the entry is missing or of another type.
            DataSet ds = rpt.GetResidentListingByLanguage(UnitSelection, Status, LevelOfCare, AsOfDate, SortOrder, FacilityId, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            
            // Set before SetDataSource, so dsData and the report share one DataSet object.
            dsData = ds;


            // The formula captions below are string literals wrapped in single quotes. A facility,
            // unit or user name has its apostrophes doubled so it does not end the literal early and
            // break the formula.
            rptResidentList.SetDataSource(ds);



            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xdoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Language'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN144'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Language'";

            // Each caption above casts its named object to FieldObject and its DataSource to
            // FormulaFieldDefinition, so a renamed or non-formula field in the layout throws. The
            // returned report holds the rows in dsData.
            return rptResidentList;
        }
    }
}
