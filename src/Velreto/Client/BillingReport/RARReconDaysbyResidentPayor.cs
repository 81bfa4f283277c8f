/*
 * Builds the Crystal report for AR days reconciliation by resident and payor from an XML parameter
 * string. GetReport reads the payor, facility, date range and day type from the XML and fetches
 * the data through the billing report proxy. It binds the returned DataSet to a new
 * RptARReconDaysbyResidentPayor, then overwrites the report's header formula fields with quoted
 * text. ReportID 135 selects one query flag and title set, and any other ID selects the archive
 * set. The fetched DataSet is also kept in dsData for the caller.
 */
using System;

using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.BillingReport
{
    public class RARReconDaysbyResidentPayor
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call and is null until one has run; it is
        /// the same reference handed to the report.
        /// </summary>
        public DataSet dsData;

        public RARReconDaysbyResidentPayor()
        {        
        }

        /// <summary>
        /// Params must be XML with a Report root that has FacilityID and FacilityName attributes
        /// and Parameter children named Insurance Payor, Transaction Begin Date, Transaction End
        /// Date and Day Type. If any of these is missing, SelectSingleNode returns null and the
        /// following .Value throws NullReferenceException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            // One proxy serves the single query below, so its timeout is set before that call is
            // made.
            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            proxy.Timeout = 600000;

            int intMasterID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string strMasterText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int intPayorID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strPayorText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the chosen payor is the master itself, 0 is sent as the payor. MasterID 7 with
            // PayorID 7 sends 7 and 0, while MasterID 7 with PayorID 12 sends 7 and 12. The
            // display texts keep their values either way.
            if (intMasterID == intPayorID)
            {
                intPayorID = 0;
            }

            int intFacilityID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Both dates are parsed with the current culture and then marked Unspecified, so they
            // carry no local or UTC tag. Text that cannot be parsed throws FormatException.
            DateTime dtmBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtmEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // The numeric value goes to the query, while the textvalue attribute of the same node
            // is what fldDayType shows.
            int intDayType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Day Type']/@value").Value.ToString());

            RptARReconDaysbyResidentPayor rptInstance = new RptARReconDaysbyResidentPayor();
            DataSet dstRds;

            // The branches differ only in the seventh argument: 0 for ReportID 135 and 1 for any
            // other ID. The same test further down picks the matching title and report number.
            if (ReportID == 135)
            {
                // The security context is read from the client cache at call time, and its
                // GenerateKey result travels with the query. A cached object of another type makes
                // the cast throw.
                dstRds = proxy.GetARReconciliationDays(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intDayType, intMasterID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                dstRds = proxy.GetARReconciliationDays(dtmBeginDate, dtmEndDate, intFacilityID, intPayorID, intDayType, intMasterID, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }

            dsData = dstRds;
            // Data is bound first. The formula edits that follow change only header fields.
            rptInstance.SetDataSource(dstRds);

            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            // Each header value becomes a Crystal formula string literal in single quotes, and
            // every apostrophe in user text is doubled so the formula still parses. For example,
            // O'Hara becomes 'O''Hara'.
            if (ReportID == 135)
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'AR Days Reconciliation by Resident and Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN305'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Archive AR Days Reconciliation by Resident and Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN395'";
            }


            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldStartDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + strMasterText.Replace("'", "''") + " - " + strPayorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldDayType"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Day Type']/@textvalue").Value.Replace("'", "''") + "'";

            
            // The dates print as the raw attribute text, not the parsed DateTime, and the payor
            // line joins both names, e.g. 'A - B'. Each call returns a fresh report instance.
            return rptInstance;
        }
    }
}
