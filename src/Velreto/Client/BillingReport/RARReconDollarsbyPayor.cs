/*
 * Builds the Crystal report for AR dollars reconciliation by payor. GetReport reads the payor
 * pair, facility and transaction date range from an XML parameter string and calls
 * GetARReconciliation on the billing report proxy. It binds the result to a new
 * RptARReconDollarsbyPayor and then fills the header formula fields. ReportID 83 gets the first
 * flag and title, and any other ID gets the archived ones. The DataSet is also left in dsData.
 */
using System;

using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.BillingReport
{
    public class RARReconDollarsbyPayor
    {
        /// <summary>
        /// Set by GetReport to the DataSet bound to the report, and null before the first call.
        /// </summary>
        public DataSet dsData;

        public RARReconDollarsbyPayor()
        {        
        }

        /// <summary>
        /// Params needs a Report root with FacilityID and FacilityName attributes and Insurance
        /// Payor, Transaction Begin Date and Transaction End Date parameters. A missing node throws
        /// when .Value is read.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            proxy.Timeout = 600000;

            int intMasterID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string strMasterText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int intPayorID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strPayorText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // A payor equal to its master is sent as 0. MasterID 4 with PayorID 4 queries 4 and 0,
            // while MasterID 4 with PayorID 9 queries 4 and 9.
            if (intMasterID == intPayorID)
            {
                intPayorID = 0;
            }

            int intFacilityID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // DateTime.Parse follows the current culture. SpecifyKind then clears any local or UTC
            // marking before the value goes to the server.
            DateTime dtmBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtmEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            
            RptARReconDollarsbyPayor rptInstance = new RptARReconDollarsbyPayor();
            DataSet dstRds;

            // The only difference here is the sixth argument, 0 for ReportID 83 and 1 otherwise.
            // The second test on the same ID keeps the header in step with it.
            if (ReportID == 83)
            {
                // GenerateKey is called on the cached SecurityContext just for this query, so the
                // cache must already hold that object.
                dstRds = proxy.GetARReconciliation(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intMasterID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                dstRds = proxy.GetARReconciliation(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intMasterID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }


            // dsData is assigned the same reference that SetDataSource receives.
            dsData = dstRds;
            rptInstance.SetDataSource(dstRds);

            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            // Header text is written as single-quoted Crystal string literals. Facility, user and
            // payor names have apostrophes doubled so a name with a quote cannot end the literal
            // early.
            if (ReportID == 83)
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'AR Dollars Reconciliation by Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN302'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Archived AR Dollars Reconciliation by Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN392'";
            }
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldStartDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + strMasterText.Replace("'", "''") + " - " + strPayorText.Replace("'", "''") + "'";
            
            // The date headers use the attribute strings exactly as entered, and the payor header
            // shows master and payor text joined by ' - ' even when 0 was sent as the payor.
            return rptInstance;
        }
    }
}
