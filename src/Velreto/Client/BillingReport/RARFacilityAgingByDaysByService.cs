/*
 * Builds the A/R facility aging by days by service Crystal report, which has a summary subreport,
 * from an XML parameter string. GetReport parses payor, unit, facility, three period dates, AR
 * status, aging date type and several yes/no choices. It passes these values to the billing server
 * together with the raw Params string. It keeps the returned DataSet in dsData and binds its
 * FacilityAgingByDaysService and Ranges tables to both the main report and the SummaryByService
 * subreport. The chosen options are echoed as Yes/No or text labels in the header formula fields.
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
    public class RARFacilityAgingByDaysByService
    {
        public DataSet dsData;
        public RARFacilityAgingByDaysByService()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xDoc = new XmlDocument();

            // A malformed Params string throws here, before the server object is used.
            xDoc.LoadXml(Params);
            Velreto.Server.BillingReport server = new Velreto.Server.BillingReport();
            // This timeout is three times the one used by the days and revenue report.
            server.Timeout = 900000;

            int MasterID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorName = xDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // As in the other billing reports, a payor ID equal to the master ID is sent as 0, so
            // the server gets only the master ID for that selection.
            if (MasterID == PayorID)
            {
                PayorID = 0;
            }

            int UnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FacilityID = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The one Period Dates node carries all three dates: date1 is the aging begin date,
            // date2 the aging end date and date3 the as-of date.
            XmlNode xNode = xDoc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
            DateTime dtAgingBegin = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtAgingEnd = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xNode.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);
            
            // Both of these values sit one level deeper, under any top-level Parameter, rather
            // than directly under Report.
            int AR_Status = int.Parse(xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
            int AgingDateType = int.Parse(xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());

            // Each choice value must parse as an int; a missing Choice node throws
            // NullReferenceException and a non-numeric value throws FormatException.
            int AdvancePayments = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
            int AdvanceAdjustments = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());
            int CombineRows = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());
            string AdvancePays;
            // Any nonzero value counts as Yes; for example 0 gives No, and 1 or 2 give Yes.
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

            // Only exactly 1 gives Yes here; for example 2 leaves CombineRow as No, even though 2
            // would be Yes for the two advance flags above.
            string CombineRow = "No";
            if (CombineRows == 1)
            {
                CombineRow = "Yes";
            }


 

            // This flag is sent to the server as an int and is turned into its Yes/No label
            // further down.
            int ServiceDetail = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Ancillary Service Details']/Choice[@name='Include Ancillary Service Details']/@value").Value.ToString());
            RptARFacilityAgingByDaysByService rpt = new RptARFacilityAgingByDaysByService();
            DataSet ds;
            // The server gets the parsed values and the original Params XML as well, so any
            // parameter not parsed here still reaches it.
            ds = server.GetARFacilityAgingByDaysByService(UnitID, PayorID, dtAsOfDate, dtAgingBegin, dtAgingEnd, FacilityID, AR_Status, Params, AgingDateType, AdvancePayments, AdvanceAdjustments, MasterID, ServiceDetail, CombineRows, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // dsData holds the same DataSet that the report and subreport are bound to.
            dsData = ds;

            // Tables are bound by name, so the server's DataSet must contain tables named
            // FacilityAgingByDaysService and Ranges.
            rpt.Database.Tables["FacilityAgingByDaysService"].SetDataSource(ds.Tables["FacilityAgingByDaysService"]);
            rpt.Database.Tables["Ranges"].SetDataSource(ds.Tables["Ranges"]);
            // The subreport has its own Database and has to be bound separately; feeding it the
            // same two tables keeps the summary in step with the detail.
            rpt.Subreports["SummaryByService"].Database.Tables["FacilityAgingByDaysService"].SetDataSource(ds.Tables["FacilityAgingByDaysService"]);
            rpt.Subreports["SummaryByService"].Database.Tables["Ranges"].SetDataSource(ds.Tables["Ranges"]);

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'A/R Facility Aging by Days By Service'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN327'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'As of Date: " + dtAsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Aging Begin Date: " + dtAgingBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text = "'Aging End Date: " + dtAgingEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'AR Status: " + xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldTotal"].DataSource).Text = "'Total Due'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Aging Date: " + xDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text = "'Advance Payments: " + AdvancePays + "'";
            // This uses the same rule as the advance flags: 0 gives No and any other value gives
            // Yes.
            string ServiceDetails;
            if (ServiceDetail == 0)
            {
                ServiceDetails = "No";
            }
            else
            {
                ServiceDetails = "Yes";
            }

            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter9"].DataSource).Text = "'Service Detail: " + ServiceDetails + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter10"].DataSource).Text = "'Advance Adjustments: " + AdvanceAdjs + "'";
            ((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldParameter11"].DataSource).Text = "'Combine Pending and Non Pending Accounts: " + CombineRow + "'";
            // The report goes back with its data and every header formula set; the AR Status and
            // Aging Date labels are the textvalue attributes from the nested parameters.
            return rpt;
        }
     }
}
