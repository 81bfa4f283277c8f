/*
 * Reads report choices from the Params XML, asks the billing web service for primary payor on
 * admission rows for one unit, date range and readmit choice, and returns a Crystal report bound
 * to those rows. GetReport works in one pass: parse the XML, call the service, keep and bind the
 * DataSet, then write the header formula fields from the same XML and the cached security context.
 */
namespace Velreto.Client.BillingReport {
    
    using System;
    using System.Xml;
    using System.Data;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Builds the Primary Payor On Admission report for a date range and unit, with a readmit
    /// choice.
    /// </summary>
    public class RPrimaryPayorOnAdmission {
        
        /// <summary>
        /// Set only by GetReport and replaced on every call, so it stays null until the first
        /// report is built.
        /// </summary>
        public DataSet dsData;
        
        public RPrimaryPayorOnAdmission() {
        }
        
        /// <summary>
        /// ReportType and ReportID are not read. Every XPath used here must resolve, including the
        /// FacilityName, OrgUnitName and Readmit textvalue attributes that feed only the header,
        /// because SelectSingleNode returns null for a missing node and the .Value access then
        /// throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params) {
            XmlDocument paramDoc = new XmlDocument();
            // Malformed XML throws here, before any service call is made.
            paramDoc.LoadXml(Params);
            Velreto.Server.BillingReport billing = new Velreto.Server.BillingReport();
            // 300000 ms is 5 minutes.
            billing.Timeout = 300000;
            // Throws FormatException unless FacilityID is an integer string.
            int nFacilityID = Convert.ToInt32(paramDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Begin and end dates are sent with Unspecified kind so no time zone shift is applied.
            // Their order is not checked here.
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Begin Date\']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name=\'End Date\']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int nOrgUnitID = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The Readmit value must be an integer. Its textvalue is shown in the header further
            // down.
            int nReadmit = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Readmit\']/@value").Value.ToString());
            RptPrimaryPayorOnAdmission rpt1 = new RptPrimaryPayorOnAdmission();
            // Arguments go in the order unit, begin, end, facility, readmit, key. The key comes
            // from the cached SecurityContext, which must already be cached, or the cast yields
            // null and this line throws.
            DataSet ds = billing.GetPrimaryPayorOnAdmission(nOrgUnitID, dtBeginDate, dtEndDate, nFacilityID, nReadmit, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            dsData = ds;
            // Each header text below is wrapped in single quotes so Crystal reads it as a string
            // literal. The slots are not filled in number order; fldParameter1 holds the unit.
            rpt1.SetDataSource(ds);
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource)).Text = ("\'" 
                        + (paramDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString() + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldReportName"])).DataSource)).Text = "\'Primary Payor On Admission\'";
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource)).Text = "\'FIN225\'";
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldUser"])).DataSource)).Text = ("\'" 
                        + (((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString() + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter2"])).DataSource)).Text = ("\'Begin Date: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Begin Date\']/@value").Value + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter3"])).DataSource)).Text = ("\'End Date: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'End Date\']/@value").Value + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter1"])).DataSource)).Text = ("\'Unit: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Unit Selection\']/@OrgUnitName").Value.ToString() + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter4"])).DataSource)).Text = ("\'Readmit: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Readmit\']/@textvalue").Value.ToString() + "\'"));
            // The report comes back with its data bound and its header filled, ready for the
            // caller to show.
            return rpt1;
        }
    }
}
