/*
 * Builds the A/R facility aging by days Crystal report from an XML parameter string. The same
 * class serves two report IDs. ID 74 reads the aging date type and AR status from nested
 * parameters and shows them in the header. Any other ID fixes the aging date type at 1, reads AR
 * status from a top-level parameter and shows the report under a different number. Unlike the
 * by-service report, the header formulas are filled before the server call. The returned DataSet's
 * ARFacilityAging and Ranges tables are bound afterwards, and the DataSet is kept in dsData.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    public class RARFacilityAgingbyDays
    {
        public DataSet dsData;

        public RARFacilityAgingbyDays()
        {
        }
        
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xDoc = new XmlDocument();

            xDoc.LoadXml(Params);
            Velreto.Server.BillingReport server = new Velreto.Server.BillingReport();
            // This is the same timeout as the by-service aging report.
            server.Timeout = 900000;

            int MasterID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // A payor equal to its master is sent as 0; for example MasterID 7 and PayorID 7 send
            // PayorID 0 with MasterID 7.
            if (MasterID == PayorID)
            {
                PayorID = 0;
            }

            int UnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FacilityID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // date1 is the aging begin date, date2 the aging end date and date3 the as-of date;
            // DateTime.Parse throws FormatException on text it cannot read.
            XmlNode xNode = xDoc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
            DateTime dtAgingBegin = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtAgingEnd = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);
            // Both defaults are overwritten in each branch below; they only give the variables a
            // value before the branch.
            int AR_Status = 0;
            int AgingDateType = 0;
            // The parameter layout depends on the report ID: for 74 both values sit under a nested
            // Parameter, so reading them at the top level would return null and throw.
            if (ReportID == 74)
            {
                AgingDateType = int.Parse(xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());
                AR_Status = int.Parse(xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
            }
            else
            {
                // The aging date type is not read from the XML here, and the header label set for
                // this path reads Bill Date; AR Status is read from a Parameter directly under
                // Report.
                AgingDateType = 1;
                AR_Status = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='AR Status']/@value").Value.ToString());
            }

            // All three choice values must be present and numeric; a missing node throws
            // NullReferenceException before any report or server work happens.
            int AdvancePayments = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
            int AdvanceAdjustments = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());
            int CombineRows = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());
            string AdvancePays;
            // Any nonzero value counts as Yes; for example 0 gives No and 1 gives Yes.
            if (AdvancePayments == 0)
            {
                AdvancePays = "No";
            }
            else
            {
                AdvancePays = "Yes";
            }

            string AdvanceAdjs;
            if (AdvanceAdjustments == 0)
            {
                AdvanceAdjs = "No";
            }
            else
            {
                AdvanceAdjs = "Yes";
            }

            // Only exactly 1 counts as Yes; any other value, such as 2, stays No.
            string CombineRow = "No";
            if (CombineRows == 1)
            {
                CombineRow = "Yes";
            }
            // The report object is created and its header filled before any data is fetched, so a
            // failing server call throws after this work and rpt is not returned.
            RptARFacilityAgingbyDays rpt = new RptARFacilityAgingbyDays();

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'A/R Facility Aging by Days'";
            // This check repeats the ID test above, so each ID's report number and labels match
            // where its AR status and aging date were read from.
            if (ReportID == 74)
            {
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN324'";
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Aging Date: " + xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'AR Status: " + xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
            }
            else
            {
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN334'";
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Aging Date: Bill Date'";
                ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'AR Status: " + xDoc.SelectSingleNode("/Report/Parameter[@name='AR Status']/@textvalue").Value + "'";
            }
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'As of Date: " + dtAsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Aging End Date: " + dtAgingEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text = "'Aging Begin Date: " + dtAgingBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldTotal"].DataSource).Text = "'Total Due'";


            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text = "'Advance Payments: " + AdvancePays + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter9"].DataSource).Text = "'Advance Adjustments: " + AdvanceAdjs + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter10"].DataSource).Text = "'Combine Pending and Non Pending Accounts: " + CombineRow + "'";

            // The raw Params string goes to the server together with the parsed values, in the
            // order the server method expects.
            DataSet ds;
            ds = server.GetARFacilityAgingbyDays(UnitID, PayorID, dtAsOfDate, dtAgingBegin, dtAgingEnd, FacilityID, AR_Status, Params, AgingDateType, AdvancePayments, AdvanceAdjustments, MasterID, CombineRows, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // dsData is assigned only after the call succeeds.
            dsData = ds;
            
             // Only the ARFacilityAging and Ranges tables are bound, by name; this report has no
             // subreport binding.
             rpt.Database.Tables["ARFacilityAging"].SetDataSource(ds.Tables["ARFacilityAging"]);
             rpt.Database.Tables["Ranges"].SetDataSource(ds.Tables["Ranges"]);
             
            // The returned report carries both its header formulas and its bound tables.
            return rpt;
        }
    }
}
