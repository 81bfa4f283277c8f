/*
 * Builds the Pending Charge Report by Payor for one month and year. Month, year and facility are
 * read from the XML parameters, and the DataSet is fetched from the billing web service with the
 * cached security key. The DataSet is kept in dsData and bound to the Crystal report. Headers are
 * a fixed title and number plus the facility, user, month and year captions.
 */
using System;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Data;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RGLPendingChargeReportbyPayor
    {
        /// <summary>
        /// Set to the fetched DataSet on each GetReport call, and null before the first one.
        /// </summary>
        public DataSet dsData;

        public RGLPendingChargeReportbyPayor()
        {
        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument domParameter = new XmlDocument();
            domParameter.LoadXml(Params);

            Velreto.ServerProxy.BillingReport wsProxy = new Velreto.Server.BillingReport();
            // 300000 ms is 5 minutes, set before any parameter is read.
            wsProxy.Timeout = 300000; //5 minutes

            int iFacilityID = Convert.ToInt32(domParameter.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Month and Year send their numeric @value to the service, while the captions print
            // each element's @textvalue. The number sent and the text shown therefore come from
            // separate attributes of the same element.
            int iMonth = int.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());
            int iYear = int.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());

            RptGLPendingChargeReportbyPayor report = new RptGLPendingChargeReportbyPayor();

            // Month, year and facility are all ints passed by position, so their order must match
            // the proxy signature.
            DataSet dsReport = wsProxy.GetGLPendingChargeReportbyPayor(iMonth, iYear, iFacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsData = dsReport;

            // The whole DataSet is bound before the formula captions are written. The facility and
            // user names have any quote doubled to keep each caption a single string literal.
            report.SetDataSource(dsReport);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" +
                domParameter.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text =
                "'Pending Charge Report by Payor'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text =
                "'FIN381'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUser"].DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text =
                "'Month: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text =
                "'Year: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Year']/@textvalue").Value + "'";

            // dsData and the returned report share the same fetched DataSet.
            return report;

        }
    }
}
