/*
 * Builds the Crystal report for AR dollars reconciliation by resident and payor. GetReport pulls
 * the payor pair, facility and transaction dates out of the XML parameters and queries
 * GetARReconciliation through the billing report proxy. The rows are bound to a new
 * RptARReconDollarsbyResidentPayor, whose header formula fields are then replaced with quoted
 * text. ReportID 132 gives flag 0 and the FIN304 heading, and any other ID gives flag 1 and the
 * archive heading. The same DataSet is kept in dsData.
 */
using System;

using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.BillingReport
{
    public class RARReconDollarsbyResidentPayor
    {
        /// <summary>
        /// Holds the DataSet most recently fetched and bound by GetReport, and is null before then.
        /// </summary>
        public DataSet dsData;

        public RARReconDollarsbyResidentPayor()
        {        
        }

        /// <summary>
        /// Expects a Report root with FacilityID and FacilityName attributes and parameters named
        /// Insurance Payor, Transaction Begin Date and Transaction End Date. Any absent node makes
        /// the .Value read throw.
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
            // A payor that matches its master is sent as 0. MasterID 6 with PayorID 6 queries 6
            // and 0, while MasterID 6 with PayorID 11 queries 6 and 11.
            if (intMasterID == intPayorID)
            {
                intPayorID = 0;
            }

            int intFacilityID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Culture-dependent parse followed by SpecifyKind, so the date reaches the server with
            // Unspecified kind. Bad input throws FormatException.
            DateTime dtmBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtmEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            
            RptARReconDollarsbyResidentPayor rptInstance = new RptARReconDollarsbyResidentPayor();

            DataSet dstRds;

            // ReportID 132 sends 0 as the sixth argument and any other ID sends 1. The later test
            // on 132 picks the heading that belongs to the same choice.
            if (ReportID == 132)
            {
                // The key comes from the SecurityContext in the client cache, read freshly for
                // this call.
                dstRds = proxy.GetARReconciliation(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intMasterID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                dstRds = proxy.GetARReconciliation(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intMasterID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }


            // dsData receives the reference that is then passed to SetDataSource.
            dsData = dstRds;
            rptInstance.SetDataSource(dstRds);


            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            // Header text is emitted as single-quoted Crystal literals. Facility, user and payor
            // names have each apostrophe doubled to keep the formula valid.
            if (ReportID == 132)
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'AR Dollars Reconciliation by Resident and Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN304'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Archive AR Dollars Reconciliation by Resident and Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN394'";
            }
            
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldStartDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + strMasterText.Replace("'", "''") + " - " + strPayorText.Replace("'", "''") + "'";
              
            // The date headers show the XML text as given, and the payor header reads 'Master -
            // Payor' even when the payor was sent as 0.
            return rptInstance;
        }
    }
}
