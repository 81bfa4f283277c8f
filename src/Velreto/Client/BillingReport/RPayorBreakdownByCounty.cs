/*
 * Builds the Payor Breakdown by County report from an XML parameter string. The facility, as-of
 * date and unit go to the billing report server, and the returned DataSet is bound to a
 * RptPayorBreakdownByCounty and kept in dsData. The header formula fields are then filled in.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    public class RPayorBreakdownByCounty
    {
        public DataSet dsData;

        public RPayorBreakdownByCounty()
        {
        }

        /// <summary>
        /// Throws if FacilityID, FacilityName, As of Date or Unit Selection is missing from Params,
        /// or if the date or the IDs do not parse.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument srcDoc = new XmlDocument();
            srcDoc.LoadXml(Params);

            Velreto.Server.BillingReport br = new Velreto.Server.BillingReport();
            // Allows 300000 for the server call, which is five minutes if counted in milliseconds.
            br.Timeout = 300000;

            int FacilityID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The parsed date feeds only the server call; the header prints the same attribute's
            // raw text, so it shows the date exactly as supplied rather than reformatted to
            // MM/dd/yyyy.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
            int OrgUnitID = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            RptPayorBreakdownByCounty rpt = new RptPayorBreakdownByCounty();
            // The arguments go in unit, facility, date order, followed by the security key.
            DataSet ds = br.GetPayorBreakdownByCounty(OrgUnitID, FacilityID, AsOfDate, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.dsData = ds;
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Payor Breakdown by County'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'CEN147'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
        
            return rpt;
        }
    }
}
