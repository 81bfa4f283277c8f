/*
 * Builds the Payment Aging by Days report. GetReport parses the XML parameters and calls the
 * billing report server for an aging DataSet. It then binds the DataSet's PaymentAging and Ranges
 * tables to the matching tables of a RptPaymentAgingbyDays. The payor pair, unit, facility, three
 * period dates and sort order all come from the XML, and the raw XML is also forwarded to the
 * server. Header formula fields are then filled with quoted text, and the DataSet is kept in
 * dsData.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
    public class RPaymentAgingbyDays
    {
        public DataSet dsData;

        public RPaymentAgingbyDays()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument srcDoc = new XmlDocument();
            srcDoc.LoadXml(Params);

            Velreto.Server.BillingReport s = new Velreto.Server.BillingReport();
            s.Timeout = 300000;

            // All four payor values come from one Insurance Payor parameter; a missing attribute
            // throws before any server call is made.
            int MasterID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterText = srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = srcDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            // When the payor is the master itself, for example MasterID 12 and PayorID 12, the
            // server receives PayorID 0 with MasterID 12; the Payor label still prints both texts.
            if (MasterID == PayorID)
                PayorID = 0;

            int OrgUnitID = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FacilityID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // One Period Dates node holds three dates: date1 begins and date2 ends the payment
            // range, and date3 is the as-of date.
            XmlNode n = srcDoc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

            // Sort Order arrives as an integer code and is passed through without further
            // checking.
            int SortOrder = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());


            RptPaymentAgingbyDays rpt = new RptPaymentAgingbyDays();
            // The argument order differs from the parse order: the as-of date comes before the
            // begin and end dates, and Params goes unchanged just before MasterID.
            DataSet ds = s.GetPaymentAgingbyDays(OrgUnitID, PayorID, AsOfDate, BeginDate, EndDate, SortOrder, FacilityID, Params, MasterID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = ds;

            // Each table is bound by name, so the returned DataSet must contain tables named
            // PaymentAging and Ranges; ds.Tables yields null for a name it lacks.
            rpt.Database.Tables["PaymentAging"].SetDataSource(ds.Tables["PaymentAging"]);
            rpt.Database.Tables["Ranges"].SetDataSource(ds.Tables["Ranges"]);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Payment Aging by Days'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN321'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + AsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate1"]).DataSource).Text = "'Payment Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Payment End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldTotal"]).DataSource).Text = "'Ttl Payments'";


           
            return rpt;
        }
    }
}
