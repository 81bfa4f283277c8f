/*
 * Builds the A/R Summary GL Analysis report from an XML parameter string. The selections are
 * parsed and sent to the billing web service. Four returned tables are bound one by one to the
 * Crystal report's tables, and then the header captions are filled. Interface Type decides which
 * captions appear: a resident-fund run shows only its interface type, while any other run lists
 * payor, service group, service, transaction and filter. Transaction Filter both filters the query
 * and sets the HideManual1 formula.
 */
using System;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Data;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RARSummaryGLAnalysis
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call and is null before the first call.
        /// </summary>
        public DataSet dsData;

        public RARSummaryGLAnalysis()
        {
        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
            GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument domParameter = new XmlDocument();
            domParameter.LoadXml(Params);

            //Create Web Proxy
            Velreto.ServerProxy.BillingReport wsProxy = new Velreto.Server.BillingReport();
            int iMasterPayorID = Convert.ToInt32(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string iMasterPayorName = domParameter
                .SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText")
                .Value.ToString();
            int iPayorID = Convert.ToInt32(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string iPayorName = domParameter
                .SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText")
                .Value.ToString();

            // When payor and master match, for example 7 and 7, the service receives payor 0 and
            // master 7. The caption further down still prints both names.
            if (iMasterPayorID == iPayorID)
            {
                iPayorID = 0;
            }

            int iOrgUnitID =
                Convert.ToInt32(domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID")
                    .Value);

            // Both dates come from one Report Dates element, as its date1 and date2 attributes. A
            // missing element leaves BeginEnd null, and a missing attribute makes the indexer
            // return null. Either case throws on the .Value read.
            XmlNode BeginEnd = domParameter.SelectSingleNode("/Report/Parameter[@name='Report Dates']");

            // SpecifyKind keeps the parsed clock value without a local or UTC tag. The captions
            // later reformat these values with MM/dd/yyyy instead of echoing the raw attribute.
            DateTime dtFrom = DateTime.SpecifyKind(DateTime.Parse(BeginEnd.Attributes["date1"].Value.ToString()),
                                                   DateTimeKind.Unspecified);
            DateTime dtTo = DateTime.SpecifyKind(DateTime.Parse(BeginEnd.Attributes["date2"].Value.ToString()),
                                                 DateTimeKind.Unspecified);

            int iServiceGroup =
                Convert.ToInt32(domParameter.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value);
            int iTransactionCode =
                Convert.ToInt32(
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@value").Value);
            int iTransactionFilter =
                Convert.ToInt32(
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Transaction Filter']/@value").Value);
            // Interface Type is parsed as an int and then turned into a bool. 0 gives false, and
            // any other value, such as 1 or 2, gives true and selects the resident-fund caption
            // branch.
            bool bResidentFund =
                Convert.ToBoolean(
                    Convert.ToInt32(domParameter.SelectSingleNode("/Report/Parameter[@name='Interface Type']/@value").Value));
            RptARSummaryGLAnalysis report = new RptARSummaryGLAnalysis();

            // 480000 ms is 8 minutes. It is set just before the single call made on this proxy.
            wsProxy.Timeout = 480000; //8 Minutes
            // The first argument is the logged-in context's OrgUnitID and the second is the unit
            // chosen in the parameters. Both are ints, so swapping them would compile unnoticed.
            // iPayorID is 0 when it matched the master.
            DataSet dsReport = wsProxy.RptARSummaryGLAnalysis(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                                              iOrgUnitID,
                                                              dtFrom,
                                                              dtTo,
                                                              iPayorID,
                                                              iServiceGroup,
                                                              iTransactionCode,
                                                              iTransactionFilter,
                                                              bResidentFund,
                                                              iMasterPayorID,
                                                              ((SecurityContext) Cache.GetCacheObject("SecurityContext")).
                                                                  GenerateKey());

            dsData = dsReport;

            // Each Crystal table is bound to the DataSet table of the same name, not to the
            // DataSet as a whole. A name absent from the DataSet makes the Tables indexer return
            // null.
            report.Database.Tables["Errors"].SetDataSource(dsReport.Tables["Errors"]);
            report.Database.Tables["InTransactions"].SetDataSource(dsReport.Tables["InTransactions"]);
            report.Database.Tables["ManualTransactions"].SetDataSource(dsReport.Tables["ManualTransactions"]);
             report.Database.Tables["OutTransactions"].SetDataSource(dsReport.Tables["OutTransactions"]);
 
            // HideManual1 gets '1' only when Transaction Filter is 1 and '0' for any other value.
            // The surrounding quotes make it a string literal in the formula, not a number.
            string sHideManual = "0";
            if (iTransactionFilter == 1)
            {
                sHideManual = "1";
            }

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["HideManual1"].DataSource).Text =
                "'" + sHideManual + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text =
                "'" + domParameter.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
           
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text =
                "'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text =
                "'Unit: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text =
                "'Transaction Begin Date: " + dtFrom.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text =
                "'Transaction End Date: " + dtTo.ToString("MM/dd/yyyy") + "'";

            // In the resident-fund branch, fldParameter5 through fldParameter8 are not assigned
            // here. Names inside captions have each quote doubled, so O'Brien is written as
            // 'O''Brien'.
            if (bResidentFund)
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text =
                    "'Interface Type: Resident Fund'";
            }
            else
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text =
                    "'Payor: " + iMasterPayorName.Replace("'", "''") + " - " + iPayorName.Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text =
                    "'Service Group: " +
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Service Group']/@parenttextvalue")
                        .Value.Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text =
                    "'Service: " +
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.Replace("'", "''") +
                    "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text =
                    "'Transaction: " +
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@textvalue").Value.Replace("'", "''") +
                    "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text =
                    "'Filter: " +
                    domParameter.SelectSingleNode("/Report/Parameter[@name='Transaction Filter']/@textvalue").Value +
                    "'";

            }

            // dsData and the returned report refer to the same fetched DataSet tables.
            return report;
        }
    }
}
