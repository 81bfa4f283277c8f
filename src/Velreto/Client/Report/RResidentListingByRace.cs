/*
 * Builds the race listing of residents from an XML parameter string. GetReport reads unit, status,
 * level of care, as-of date, sort order and facility from the XML. It sends them, with a key from
 * the cached security context, to the server's GetResidentListingByRace. The returned DataSet is
 * kept in dsData and bound to the shared demographic template, and the template's formula fields
 * are then filled with header text and the chosen parameters.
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
    public class RResidentListingByRace
    {
        /// <summary>
        /// Set on every GetReport call to the DataSet it fetched; null before the first call.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByRace()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xParam = new XmlDocument();
            // Malformed XML throws here, and any later missing node or attribute makes .Value
            // throw, so the whole parameter set must be present.
            xParam.LoadXml(Params.ToString());
            // Get Report Data
            Velreto.Server.Report oServer = new Velreto.Server.Report();
            int iOrgUnitID = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iStatus = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int iLOC = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // The parsed date is forced to Unspecified kind so an offset in the text cannot mark
            // it Local or Utc on its way to the server.
            DateTime dAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iOrderBy = int.Parse(xParam.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacility = Convert.ToInt32(xParam.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            ReportClass rptReport = new RptResidentListingByDemographic();
            // GenerateKey is called on the cached SecurityContext; without that cache entry the
            // cast yields null and this call throws.
            DataSet ds = oServer.GetResidentListingByRace(iOrgUnitID, iStatus, iLOC, dAsOfDate, iOrderBy, iFacility, ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            dsData = ds;
            // The formula texts below are quoted Crystal literals with apostrophes doubled (O'Neil
            // becomes 'O''Neil'), and fldDemographicValue names the column as Race.
            rptReport.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xParam.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // Title
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Race'";

            //Report Number
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN104'";

            //User
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

            //Parameters shown on the Info section
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xParam.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xParam.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xParam.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xParam.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Race'";
            // As of Date on the report is the raw attribute text, not the parsed value.
            return rptReport;
        }
    }
}
