/*
 * Builds the Service Pricing report from an XML parameter string. It reads payor, service group,
 * facility, date range and sort order, then fetches rows from the server-side maintenance report
 * call. It runs the rows through the time zone routine and fills the header formula fields. Each
 * XPath lookup assumes its node exists: a missing attribute makes .Value throw
 * NullReferenceException, and bad numbers or dates throw from the parse calls.
 */
namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Xml;

    public class RServicePricingReport
    {
        public DataSet dsData;

        /// <summary>
        /// ReportType and ReportID are not read, so only Params shapes the output. Params must be
        /// well-formed XML, or LoadXml throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Params);
            Velreto.Server.MaintenanceReport report = new Velreto.Server.MaintenanceReport();
            int masterID = Convert.ToInt32(document.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string masterPayorText = document.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int payorID = Convert.ToInt32(document.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string payorText = document.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the chosen payor is its own master, the payor filter is cleared. MasterID 12
            // with PayorID 12 sends masterID 12 and payorID 0, while PayorID 15 under master 12
            // sends both values.
            if (masterID == payorID)
            {
                payorID = 0;
            }
            int serviceGroup = int.Parse(document.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value);
            int facilityID = Convert.ToInt32(document.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // SpecifyKind(Unspecified) keeps the parsed clock time but drops any Local or UTC tag
            // before the date is sent to the server.
            DateTime beginDate = DateTime.SpecifyKind(DateTime.Parse(document.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime endDate = DateTime.SpecifyKind(DateTime.Parse(document.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int sortOrder = int.Parse(document.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            RptServicePricing1 pricing = new RptServicePricing1();
            // The key comes from the cached SecurityContext. If that entry is missing, GenerateKey
            // fails with NullReferenceException.
            DataSet dsData = report.RptServicePricing(facilityID, masterID, payorID, serviceGroup, beginDate, endDate, sortOrder, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string timeZone = document.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // Passes the rows through the shared time zone routine with the request's TimeZone
            // value before the report is bound to them.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsData, "server", timeZone);
            // The header fields below are Crystal formulas, so each text is written as a
            // single-quoted string literal with embedded quotes doubled: a facility named O'Hara
            // becomes 'O''Hara'. The two date texts are inserted as sent, without that doubling.
            pricing.SetDataSource(dsData);
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + document.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Pricing Report'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'ADM302'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Insurance: " + masterPayorText.Replace("'", "''") + "/" + payorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service: " + document.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Begin Date: " + document.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'End Date: " + document.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition) ((FieldObject) pricing.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Sort Order: " + document.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            // Returns the RptServicePricing1 instance that was bound and filled above.
            return pricing;
        }
    }
}
