/*
 * Builds the A/R resident register by episode report for one facility as of a given date.
 * GetReport reads the as-of date, sort order, facility and client time zone from the XML in
 * Params. It fetches rows through the billing report proxy and passes them through
 * CommonFunctions.TZProcessDataSet for the AdmitDate and DischargeDate columns. Only then does it
 * bind the rows to a new RptARResidentRegisterByEpisode and set the header fields, and the DataSet
 * is also kept in dsData.
 */
using System;

using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.BillingReport
{
    public class RARResidentRegisterByEpisode
    {
        /// <summary>
        /// Null until GetReport runs, then the processed DataSet bound to the report.
        /// </summary>
        public DataSet dsData;

        public RARResidentRegisterByEpisode()
        {        
        }

        /// <summary>
        /// Params must supply As Of Date and Sort Order parameters plus FacilityID, FacilityName
        /// and TimeZone attributes on Report. A missing node throws when .Value is read.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // This proxy uses a timeout of 300000, half the value used by the reconciliation
            // reports.
            proxy.Timeout = 300000;

            // Parsed in the current culture and marked Unspecified, so no local or UTC kind is
            // attached.
            DateTime dtmAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int intOrderType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptARResidentRegisterByEpisode rptInstance = new RptARResidentRegisterByEpisode();
            // The full Params string goes to the server together with the separately parsed date,
            // sort order and facility.
            DataSet dstRds = proxy.GetARResidentRegisterByEpisode(Params, dtmAsOfDate, intOrderType, intFacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The call below receives "server", the client TimeZone attribute and the two date
            // column names, and it runs before dsData and the report take the DataSet. Both
            // therefore see the result of that processing.
            string strClientTimeZone = xmlParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            CommonFunctions.TZProcessDataSet(dstRds, "server", strClientTimeZone, new String[] { "AdmitDate", "DischargeDate" }, new String[] { });


            dsData = dstRds;
            rptInstance.SetDataSource(dstRds);


            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Resident Register By Episode'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN375'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptInstance.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'As of Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value + "'";
            
            // The header shows the as-of date as the raw XML text prefixed with 'As of Date: ',
            // and a new report instance is returned on each call.
            return rptInstance;
        }
    }
}
