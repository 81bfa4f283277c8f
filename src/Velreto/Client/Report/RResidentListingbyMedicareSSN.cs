/*
 * Builds the listing of residents by Medicare number and SSN from an XML parameter string.
 * GetReport sets the server object's Timeout and reads unit, status, sort order, facility and
 * as-of date. It then calls GetResidentListingbyMedicareSSN with a key from the cached security
 * context. A dedicated template receives the DataSet, which is also kept in dsData, and gets three
 * parameter fields instead of the four used by the demographic listings.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Server;
using System.Data;
using Velreto.ServerProxy;

namespace Velreto.Client.Report
{
    public class RResidentListingbyMedicareSSN
    {
        /// <summary>
        /// The DataSet from the last GetReport call; null until the first one.
        /// </summary>
        public DataSet dsData;

        public RResidentListingbyMedicareSSN()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xParam = new XmlDocument();
            xParam.LoadXml(Params.ToString());

            // Get Report Data
            Velreto.Server.Report oServer = new Velreto.Server.Report();
            // Set before the data call so that it governs GetResidentListingbyMedicareSSN.
            oServer.Timeout = 600000;
            int iOrgUnit = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iStatus = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            // No level of care is read for this report.
            int iOrderBy = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacility = Convert.ToInt32(xParam.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // This report's parameter is named 'As Of Date' with a capital O, and XPath matching
            // is case-sensitive, so the XML must use that exact name; SpecifyKind clears any Local
            // or Utc kind.
            DateTime dAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            ReportClass rptReport = new RptResidentListingbyMedicareSSN();
            // The arguments run facility, sort order, unit, status, date, key, which is a
            // different order from the demographic listings' server calls.
            DataSet ds = oServer.GetResidentListingbyMedicareSSN(iFacility, iOrderBy, iOrgUnit, iStatus, dAsOfDate, ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            dsData = ds;
            // Formula texts are quoted Crystal literals with apostrophes doubled, so O'Neil
            // becomes 'O''Neil'.
            rptReport.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xParam.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // Title
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Medicare Number And SSN'";

            //Report Number
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN141'";

            //User
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

            //Parameters shown on the Info section
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'As of Date: " + xParam.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value.Replace("'", "''") + "'";
            return rptReport;
        }
    }
}
