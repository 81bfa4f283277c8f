/*
 * Builds the A/R days and revenue Crystal report from an XML parameter string. GetReport reads the
 * payor, facility, unit, level of care and two report dates from the XML. It asks the billing
 * server for the data, keeps the returned DataSet in dsData and binds that DataSet to the report.
 * It then fills the header formula fields with the title, report number, user name and the chosen
 * parameters.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    public class RARDaysAndRevenue
    {
        public DataSet dsData;

        public RARDaysAndRevenue()
        {
        }


        /// <summary>
        /// Params must be a document rooted at Report; every lookup below uses an absolute XPath
        /// from that root.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xDoc = new XmlDocument();

            // LoadXml throws XmlException if Params is not well-formed, before any server call is
            // made.
            xDoc.LoadXml(Params);
            Velreto.Server.BillingReport server = new Velreto.Server.BillingReport();
            // The timeout is set before the single server call; the aging reports in this folder
            // use 900000 instead.
            server.Timeout  = 300000;

            int PayorID;
            int MasterID;

            // A missing attribute makes SelectSingleNode return null, so .Value throws
            // NullReferenceException; a non-numeric value makes Convert.ToInt32 throw
            // FormatException.
            MasterID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            PayorID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            // A payor that equals its master is sent as payor 0; for example MasterID 12 and
            // PayorID 12 send MasterID 12 with PayorID 0, while PayorID 15 is sent unchanged.
            if (MasterID == PayorID)
            {
                PayorID = 0;
            }
            string PayorName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            int FacilityID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            XmlNode xNode = xDoc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // SpecifyKind clears any Local or Utc kind that DateTime.Parse may attach, so the date
            // goes to the server with no time-zone kind.
            DateTime dtBegin = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEnd = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            int UnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int LevelOfCare = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            RptARDaysAndRevenue rpt = new RptARDaysAndRevenue();
            DataSet ds;
            // The key comes from the SecurityContext held in the client cache; if that entry is
            // absent the cast yields null and GenerateKey throws.
            ds = server.GetARDaysAndRevenue(dtBegin, dtEnd, PayorID, FacilityID, UnitID, MasterID, LevelOfCare, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // dsData is set only after the server call returns, so callers see the data of the
            // last successful GetReport.
            dsData = ds;

            // The whole DataSet is bound in one call, unlike the aging reports, which bind named
            // tables one at a time.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'A/R Days And Revenue'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN330'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+ "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'Begin Date: " + dtBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'End Date: " + dtEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'Level of Care: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            
            // The header values are written as Crystal string literals: each value is wrapped in
            // single quotes and inner quotes are doubled, so St. Mary's becomes 'St. Mary''s'; the
            // dates use MM/dd/yyyy, where "/" follows the current culture's date separator.
            return rpt;
        }

    }
}
