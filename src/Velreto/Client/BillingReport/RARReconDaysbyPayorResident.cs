/*
 * Builds the AR Days Reconciliation by Payor and Resident Crystal report in a current form and an
 * archive form, chosen by ReportID. GetReport reads the payor, facility, transaction dates and day
 * type from the XML Params and calls the same GetARReconciliationDays service method used by the
 * by-payor report. It then binds the result to RptARReconDaysbyPayorResident and sets header
 * formula fields, with the title and number picked by the same ReportID test.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Xml;
using System.Web.Services.Protocols;

namespace Velreto.Client.BillingReport
{
    /// <summary>
    /// dsData holds the DataSet from the most recent GetReport call and is null before the first
    /// one.
    /// </summary>
    public class RARReconDaysbyPayorResident
    {
        // Fields
        public DataSet dsData;

        // Methods
        public RARReconDaysbyPayorResident()
        {
        }

        /// <summary>
        /// ReportID 136 selects the current report. Any other value is treated as the archive form.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);
            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            proxy.Timeout=600000;
            int masterPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string masterPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int parentPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string parentPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // A payor that is its own master is sent with payor ID 0, so master 20 and payor 20
            // become 20 and 0.
            if (masterPayorID == parentPayorID) parentPayorID = 0;
            int facilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Dates are parsed from the parameter text and stripped of any Local or Utc kind
            // before the service call.
            DateTime transBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime transEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // The numeric Day Type value is sent to the service, while its textvalue appears in
            // the header.
            int dayType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Day Type']/@value").Value.ToString());

            RptARReconDaysbyPayorResident report = new RptARReconDaysbyPayorResident();
            DataSet ds;
            // The seventh argument is 0 for ReportID 136 and 1 otherwise. This mirrors the title
            // test below, and both must change together.
            if (ReportID == 136)
                ds = proxy.GetARReconciliationDays(transBeginDate, transEndDate, facilityID, parentPayorID, dayType, masterPayorID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            else
                ds = proxy.GetARReconciliationDays(transBeginDate, transEndDate, facilityID, parentPayorID, dayType, masterPayorID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // dsData is assigned the same DataSet that is bound to the report.
            dsData = ds;
            report.SetDataSource(ds);
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            // 136 shows FIN307; every other ID shows the archive FIN397. The remaining header
            // values are single-quoted Crystal literals with apostrophes doubled in names, and the
            // dates appear as raw parameter text.
            if (ReportID == 136)
            {
                ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'AR Days Reconciliation by Payor and Resident'";
                ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = "'FIN307'";
            }
            else
            {
                ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Archive AR Days Reconciliation by Payor and Resident'";
                ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = "'FIN397'";
            }
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldStartDate"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = "'" + masterPayorText.Replace("'", "''") + " - " + parentPayorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldDayType"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Day Type']/@textvalue").Value + "'";
            // The returned report has its data and header text set, so the caller can render it
            // without further setup.
            return report;
        }
    }
}
