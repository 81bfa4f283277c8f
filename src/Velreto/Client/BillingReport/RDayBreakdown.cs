/*
 * Builds the Resident Day Breakdown report. Unit, date range, charge status, facility and payor
 * choices are read from the XML parameters, and the breakdown DataSet is fetched from the billing
 * web service. An extra int column is added to the Breakdown table and filled, and the result is
 * bound to the Crystal report with header captions. Unlike the other report builders here, the
 * printed user name comes from the Report element's UserName attribute. The cached SecurityContext
 * is used only for the request key.
 */
using System;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Data;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RDayBreakdown
    {
        /// <summary>
        /// Receives the same DataSet that is bound to the report, including the added column; it is
        /// null until GetReport runs.
        /// </summary>
        public DataSet dsData;

        public RDayBreakdown()
        {
        }

        /// <summary>
        /// ReportType and ReportID are not read; a missing XML node or an unparseable value throws
        /// before any service call is made.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument domParameter = new XmlDocument();
            domParameter.LoadXml(Params);

            int iOrgUnitID = int.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both dates are tagged Unspecified so the clock reading stays as entered. They are
            // later printed with MM/dd/yyyy rather than as the raw attribute text.
            DateTime dtFrom = DateTime.SpecifyKind(DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtTo = DateTime.SpecifyKind(DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Charge Status sends its numeric @value to the service, and fldChargeStatus shows its
            // @textvalue.
            int iStatus = int.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Charge Status']/@value").Value.ToString());
            int iFacilityID = Convert.ToInt32(domParameter.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int iMasterPayerId = Convert.ToInt32(domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            // The master and payor texts feed only fldPayor, joined as "master - payor", with each
            // name's quotes doubled.
            string iMasterPayorName = domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int iPayorID = Convert.ToInt32(domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string iPayorName = domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            
            //Create Web Proxy
            Velreto.ServerProxy.BillingReport wsProxy = new Velreto.Server.BillingReport();
            // 300000 ms is the 5 minutes noted.
            wsProxy.Timeout = 300000; //5 minutes

            // Arguments are positional, and several are ints: unit, status, payor and facility. A
            // reordering would compile without error.
            DataSet dsReport = wsProxy.RptResidentDayBreakdown(iOrgUnitID, dtFrom, dtTo, iStatus, iPayorID, iFacilityID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Adds an int column named Crazy to the returned Breakdown table. Add throws
            // DuplicateNameException if the service already sent a column by that name. A DataSet
            // with no Breakdown table makes the indexer return null, which throws here.
            dsReport.Tables["Breakdown"].Columns.Add("Crazy",typeof(int));
            // Existing rows get DBNull in a newly added column, so each row is set to 0
            // explicitly. This happens before binding, so the bound data already holds 0 in every
            // row.
            foreach(DataRow dr in dsReport.Tables["Breakdown"].Rows)
            {
                dr["Crazy"] = 0;
            }

            dsData =  dsReport;
            RptResidentDayBreakdown report = new RptResidentDayBreakdown();
            // The DataSet is bound before any formula text is set, and the captions that follow
            // are built from the XML and the parsed dates.
            report.SetDataSource(dsReport);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = 
                "'" + domParameter.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = 
                "'Resident Day Breakdown'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = 
                "'FIN223'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = 
                "'" + domParameter.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = 
                "'" + dtFrom.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = 
                "'" + dtTo.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = 
                "'" + iMasterPayorName.Replace("'", "''") + " - " + iPayorName.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUnitSelection"].DataSource).Text = 
                "'" + domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldChargeStatus"].DataSource).Text = 
                "'" + domParameter.SelectSingleNode("/Report/Parameter[@name='Charge Status']/@textvalue").Value.ToString() + "'";
           
            // The caller receives the bound report; dsData holds the same DataSet with the Crazy
            // column included.
            return report;

        }
    }
}
