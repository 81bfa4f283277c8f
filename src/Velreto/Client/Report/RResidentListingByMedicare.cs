/*
 * Builds the Medicare number listing of residents from an XML parameter string. GetReport parses
 * the XML for unit, status, level of care, as-of date, sort order and facility. It hands them,
 * with a key from the cached security context, to the server's GetResidentListingByMedicare.
 * Unlike the sibling listings it binds the result to its own RptResidentListingByMedicare
 * template, which must still define every formula field the method fills, fldDemographicValue
 * included.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.ServerProxy;
using System.Data;
using Velreto.Client.Report;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.Report
{
    public class RResidentListingByMedicare
    {
        /// <summary>
        /// Keeps the DataSet from the last GetReport call so callers can reach the raw rows; null
        /// before the first call.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByMedicare()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xParam = new XmlDocument();
            xParam.LoadXml(Params.ToString());
            // Get Report Data
            Velreto.Server.Report oServer = new Velreto.Server.Report();
            // Each int.Parse throws if its attribute is empty or not an integer, and a missing
            // node makes .Value throw, so an incomplete parameter XML stops the report before any
            // server call.
            int iOrgUnitID  = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iStatus     = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int iLOC        = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Unspecified kind keeps the date from being treated as local or UTC time once
            // DateTime.Parse has read it.
            DateTime dAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iOrderBy    = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacility = Convert.ToInt32(xParam.SelectSingleNode("/Report/@FacilityID").Value.ToString()) ;

            ReportClass rptReport = new RptResidentListingByMedicare();
            DataSet ds = oServer.GetResidentListingByMedicare(iOrgUnitID, iStatus, iLOC, dAsOfDate, iOrderBy, iFacility, ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            // dsData is set before binding, so it already holds the new rows even if a later
            // formula step throws.
            dsData = ds;
            // Binding comes before the formula edits; each text is a quoted Crystal literal with
            // apostrophes doubled, so a user name like O'Hara becomes 'O''Hara'.
            rptReport.SetDataSource(ds);
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xParam.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // Title
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Medicare Number'";

            //Report Number
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN108'";

            //User
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

            //Parameters shown on the Info section
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Medicare Number'";
            // The As of Date shown on the report is the raw @value text rather than the parsed
            // dAsOfDate.
            return rptReport;
        }
    }
}
