/*
 * Builds the Non AR Transaction Detail report for one account. GetReport parses the XML parameter
 * string and reads the org unit and user name from the cached security context. It then fetches a
 * DataSet from the billing report server and binds it to a RptNonARTransactionDetail. After
 * binding, it overwrites the report's formula fields with header text written as quoted formula
 * strings, and keeps the fetched DataSet in the public dsData field.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
    public class RNonARTransactionDetail
    {
        public DataSet dsData;

        public RNonARTransactionDetail()
        {
        }

        /// <summary>
        /// Params must be XML with a Report root that holds Parameter elements named Account,
        /// Report Dates and Check Number, plus a FacilityName attribute; if a node is missing,
        /// SelectSingleNode returns null and the method throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument srcDoc = new XmlDocument();
            srcDoc.LoadXml(Params);

            Velreto.Server.BillingReport s = new Velreto.Server.BillingReport();
            s.Timeout = 300000;

            int intOrgUnitID = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            int AccountID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/Parameter[@name='Account']/@AccountID").Value.ToString());
            string strAccounrNumber = srcDoc.SelectSingleNode("/Report/Parameter[@name='Account']/@AccountNumber").Value.ToString();
            XmlNode n = srcDoc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // SpecifyKind marks each parsed date Unspecified, so it carries no local time zone
            // marking when it is passed to the server.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            string Checknumber = srcDoc.SelectSingleNode("/Report/Parameter[@name='Check Number']/@value").Value.ToString();

            RptNonARTransactionDetail rpt = new RptNonARTransactionDetail();
            // The key from GenerateKey goes with the request as its last argument; the check
            // number is passed as read, so an empty value reaches the server empty.
            DataSet ds = s.RptNonARTransactionDetail(intOrgUnitID, BeginDate, EndDate, AccountID, Checknumber, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.dsData = ds;
            // The data source is set first and the header text is written after it. Each formula
            // is a single-quoted string, so quotes inside names are doubled, and Saint Mary's
            // becomes 'Saint Mary''s'.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Non AR Transaction Detail'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN337'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'Transaction Begin Date: " + BeginDate.ToString("MM/dd/yyyy")+ "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'Transaction End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldAccount"]).DataSource).Text = "'" + strAccounrNumber+ "'";

            // This runs after the server call, so "All Checks" changes only the printed label, not
            // the query.
            if (Checknumber.Length == 0)
                Checknumber = "All Checks";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldCheckNumber"]).DataSource).Text = "'" + Checknumber + "'";
                     
            return rpt;
        }
    }
}
