/*
 * Builds the A/R Summary Register as of a single date. Unit, facility, as-of date and sort order
 * are read from the XML parameters and sent to the billing web service with the cached security
 * key. The returned DataSet is kept in dsData and bound to the Crystal report. The report is then
 * labelled with a fixed title and number plus the user, facility, unit and date captions.
 */
using System;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    public class RARSummaryRegister
    {
        /// <summary>
        /// Set by GetReport to the fetched DataSet, and null before the first call.
        /// </summary>
        public DataSet dsData;

        public RARSummaryRegister()
        {
        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
            GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument domParameter = new XmlDocument();
            domParameter.LoadXml(Params);

            //Create Web Proxy
            Velreto.ServerProxy.BillingReport wsProxy = new Velreto.Server.BillingReport();
            // 600000 ms is 10 minutes, the longest timeout set among these report builders.
            wsProxy.Timeout = 600000; //10 minutes
            int iOrgUnitID = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iFacilityID = Convert.ToInt32(domParameter.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Only an end date is read; this report takes no begin date. SpecifyKind leaves the
            // parsed clock value untagged as local or UTC.
            DateTime dtEnd = DateTime.SpecifyKind(
                DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value")
                    .Value.ToString()), DateTimeKind.Unspecified);
            int iSortOrder = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            RptARSummaryRegister report = new RptARSummaryRegister();

            // Arguments are positional; unit, sort order and facility are all ints, so their order
            // must follow the proxy signature.
            DataSet dsReport = wsProxy.GetARSummaryRegister(iOrgUnitID,
                                                            dtEnd,
                                                            iSortOrder,
                                                            iFacilityID,
                                                            ((SecurityContext) Cache.GetCacheObject("SecurityContext")).
                                                                GenerateKey());

            dsData = dsReport;

            // The whole DataSet is bound in one call before the formula texts are set. The As of
            // Date caption repeats the attribute text exactly as written, not the parsed value.
            report.SetDataSource(dsReport);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text =
                "'" + domParameter.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text =
                "'A/R Summary Register'";
            
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text =
                "'FIN381'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldUser"].DataSource).Text =
                "'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text =
                "'Unit Selected: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text =
                "'As of Date: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            // Every name placed in a caption has its quotes doubled, so the formula text stays a
            // single string literal.
            return report;
        }
    }
}
