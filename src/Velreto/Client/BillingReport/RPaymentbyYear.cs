/*
 * Builds the Payments by Year report. GetReport reads the payor pair, facility, report dates and
 * transaction code from the XML parameters and asks the billing report server for a DataSet. It
 * binds that DataSet to a RptPaymentbyYear, fills the header formula fields, and keeps the DataSet
 * in dsData for callers.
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
    public class RPaymentbyYear
    {
        public DataSet dsData;

        public RPaymentbyYear()
        {
        }

        /// <summary>
        /// Params must hold the Insurance Payor, Report Dates and Transaction Code parameters plus
        /// FacilityID and FacilityName attributes; any missing node throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument srcDoc = new XmlDocument();
            srcDoc.LoadXml(Params);

            Velreto.Server.BillingReport br = new Velreto.Server.BillingReport();
            br.Timeout = 300000;
            XmlNode n;
            int MasterID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterText = srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            // A payor equal to its master is sent as PayorID 0, so MasterID 7 with PayorID 7 sends
            // 0 and 7; the Payor label still shows both texts.
            if (MasterID == PayorID)
                PayorID = 0;

            int FacilityID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            n = srcDoc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // Both dates are marked Unspecified, so no local time zone marking goes with them to
            // the server.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date2"].Value.ToString()),DateTimeKind.Unspecified);

            // The numeric value attribute drives the query, while the header later prints the
            // textvalue attribute of the same parameter, so both attributes must be present.
            int TransCode = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@value").Value.ToString());

            RptPaymentbyYear rpt = new RptPaymentbyYear();
            // MasterID follows FacilityID, so both payor IDs reach the server even when PayorID
            // was cleared; the last argument is the key from the cached security context.
            DataSet ds = br.GetPaymentbyYear(BeginDate, EndDate, PayorID, TransCode, FacilityID, MasterID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.dsData = ds;
            // Binding comes before the header writes, and names and codes in the header have their
            // single quotes doubled because each formula is a quoted string.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Payments by Year'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN317'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Transaction Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Transaction End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Transaction Code: " + srcDoc.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@textvalue").Value.Replace("'", "''") + "'";
            
            return rpt;
        }
    }
}
