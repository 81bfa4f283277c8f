/*
 * Builds the Medicaid number listing of residents from an XML parameter string. GetReport reads
 * unit, status, level of care, as-of date, sort order and facility from the XML. It passes them,
 * plus a key generated from the cached security context, to the server's
 * GetResidentListingByMedicaid. The returned DataSet is bound to the shared demographic template
 * and stored in dsData, after which the formula fields get the heading, the user and the chosen
 * parameters.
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
    public class RResidentListingByMedicaid
    {
        /// <summary>
        /// The DataSet bound by the most recent GetReport call; null before any call.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByMedicaid()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xParam = new XmlDocument();
            // Params must have a Report root with FacilityID and FacilityName attributes and
            // Parameter children keyed by @name; XPath matching is case-sensitive, so the names
            // must match exactly.
            xParam.LoadXml(Params.ToString());
            // Get Report Data
            Velreto.Server.Report oServer = new Velreto.Server.Report();
            int iOrgUnitID  = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iStatus = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int iLOC    = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Forcing Unspecified kind keeps an offset in the text from marking the date Local or
            // Utc before it is sent.
            DateTime dAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iOrderBy= int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacility = Convert.ToInt32(xParam.SelectSingleNode("/Report/@FacilityID").Value.ToString()) ;

            // Same template as the other demographic listings; only the title, report number and
            // fldDemographicValue label set below mark it as the Medicaid listing.
            ReportClass rptReport = new RptResidentListingByDemographic();
            // If the SecurityContext cache entry is missing, the cast yields null, so GenerateKey
            // throws before the server is called.
            DataSet ds = oServer.GetResidentListingByMedicaid(iOrgUnitID, iStatus, iLOC, dAsOfDate, iOrderBy, iFacility, ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            dsData = ds;
            // Each formula text below is a quoted Crystal literal with apostrophes doubled, so
            // O'Neil becomes 'O''Neil'; each named object must exist in the template as a formula
            // field.
            rptReport.SetDataSource(ds);
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xParam.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // Title
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Medicaid Number'";

            //Report Number
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN107'";

            //User
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

            //Parameters shown on the Info section
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Medicaid Number'";
            return rptReport;
        }
    }
}
