/*
 * Builds the AR Payor Summary Crystal report. GetReport reads the unit, report dates, facility and
 * level of care from the XML Params and fetches a DataSet through the BillingReport service's
 * RptARPayorSummary call, using a key from the cached SecurityContext. It stores the DataSet in
 * dsData, binds it to RptARPayorSummary, and writes quoted header text into the report's formula
 * fields.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    public class RARPayorSummary
    {
        // Fields
        public DataSet dsData;

        // Methods
        public RARPayorSummary()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);
            
            // The unit ID is read from the OrgUnitID attribute of the Unit Selection parameter,
            // not from a value attribute. A missing or non-numeric attribute throws here.
            int orgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both dates are attributes of one Report Dates node. If that node is absent, dates is
            // null and the Attributes lookup below throws.
            XmlNode dates = doc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            DateTime date1 = DateTime.SpecifyKind(DateTime.Parse(dates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime date2 = DateTime.SpecifyKind(DateTime.Parse(dates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            int facilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int levelOfCareID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // This call gets the longer 600000 proxy timeout, the same value the reconciliation
            // reports use.
            proxy.Timeout=600000;
            this.dsData = proxy.RptARPayorSummary(orgUnitID, date1, date2, facilityID, levelOfCareID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            RptARPayorSummary report = new RptARPayorSummary();
            // dsData and the report's data source refer to the same DataSet. In the header, the
            // user name comes from the XML UserName attribute rather than the cached
            // SecurityContext, and the date range shows the parsed dates reformatted as
            // MM/dd/yyyy.
            report.SetDataSource(this.dsData);
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'AR Payor Summary'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN320'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'Date Range: " + date1.ToString("MM/dd/yyyy") + " - " + date2.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            // Each header value is a single-quoted Crystal literal with apostrophes doubled, so
            // display names that contain quotes stay valid formulas.
            return report;
        }
    }
}
