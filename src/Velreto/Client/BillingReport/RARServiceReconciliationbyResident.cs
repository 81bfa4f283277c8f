/*
 * Builds the Service Reconciliation by Resident report. It parses the XML parameter string and
 * converts each selection to the type the billing web service expects. It then fetches the report
 * DataSet through the proxy, binds it to the Crystal report and fills the header formula fields.
 * The parsed XmlDocument feeds both the service call and the captions, so every XPath used for a
 * caption must also be present in the parameter XML. The SecurityContext cached under
 * "SecurityContext" supplies both the request key and the printed user name.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.BillingReport
{
    public class RARServiceReconciliationbyResident
    {
        /// <summary>
        /// Set by GetReport to the DataSet it fetched. It is null until the first call and is
        /// replaced on every call, so a caller reading it afterwards sees the rows the report was
        /// bound to.
        /// </summary>
        public DataSet dsData;

        public RARServiceReconciliationbyResident()
        {
        }

        /// <summary>
        /// ReportType and ReportID are not read here; everything comes from Params, an XML document
        /// rooted at Report. A missing node makes SelectSingleNode return null, so the following
        /// .Value throws NullReferenceException. A non-numeric ID or an unparseable date throws
        /// from the conversion call. Any gap in the XML therefore aborts the report instead of
        /// falling back to a default.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID,
            string Params)
        {
            XmlDocument domParameter = new XmlDocument();
            // LoadXml throws XmlException on malformed XML, before any service call is made.
            domParameter.LoadXml(Params);

            // Create Web Proxy
            Velreto.ServerProxy.BillingReport wsProxy = new Velreto.Server.BillingReport();

            // The timeout is in milliseconds: 300000 ms is the 5 minutes noted, and the fetch
            // below must finish within it.
            wsProxy.Timeout = 300000; //5 minutes

            // The Insurance Payor element carries four attributes: master ID and text, and payor
            // ID and text. The two texts are used only for the fldParameter5 caption.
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
            // If the payor chosen is the master itself, for example MasterID 12 and PayorID 12,
            // the service receives payor 0 while iMasterPayorID still sends 12. iPayorName is not
            // changed, so the caption still shows both names.
            if (iMasterPayorID == iPayorID)
            {
                iPayorID = 0;
            }

            int iOrgUnitID = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int iFacilityID = Convert.ToInt32(domParameter.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // SpecifyKind marks each parsed date as Unspecified, so the clock reading stays as
            // entered and is tagged neither local nor UTC. DateTime.Parse follows the current
            // culture, so the strings must be in its format.
            DateTime dtBeginDate = DateTime.SpecifyKind(
                DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value")
                    .Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(
                DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='End Date']/@value")
                    .Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtPaymentEndDate = DateTime.SpecifyKind(
                DateTime.Parse(domParameter.SelectSingleNode("/Report/Parameter[@name='Payment End Date']/@value")
                    .Value.ToString()), DateTimeKind.Unspecified);

            // One Service element supplies two IDs: @value is the service and @parentvalue its
            // group. Their @textvalue and @parenttextvalue attributes feed the fldParameter7 and
            // fldParameter6 captions.
            int iServiceID = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Service']/@value").Value.ToString());
            int iServiceGroup = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Service']/@parentvalue").Value.ToString());
            int iSortOrder = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iDateFilter = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@value").Value.ToString());
            // The zero-balance flag sits on a Choice child of the parameter element, one level
            // deeper than the other values.
            int iIncludeZeroBalance = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Include Zero Balance']/Choice[@name='Include Zero Balance']/@value").Value.ToString());
            int iLevelOfCare = int.Parse(
                domParameter.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());



            RptARServiceReconciliationbyResident report = new RptARServiceReconciliationbyResident();


            // Arguments are matched by position, and neighbours share types: three DateTimes and
            // several int IDs. A swapped pair would still compile but would change what the
            // service filters on. If the cache holds no SecurityContext, the cast yields null and
            // GenerateKey throws NullReferenceException.
            dsData = wsProxy
                .GetRptARServiceReconciliationbyResident(iOrgUnitID,
                                                         dtBeginDate,
                                                         dtEndDate,
                                                         dtPaymentEndDate,
                                                         iServiceGroup,
                                                         iServiceID,
                                                         iPayorID,
                                                         iSortOrder,
                                                         iFacilityID,
                                                         iDateFilter,
                                                         iIncludeZeroBalance,
                                                         iMasterPayorID,
                                                         iLevelOfCare,
                                                         ((SecurityContext) Cache.GetCacheObject("SecurityContext")).
                                                             GenerateKey());

            // The data source is set before the formula captions, and each caption is wrapped in
            // single quotes so Crystal reads it as a string literal; a quote inside a name is
            // doubled so it does not end the literal early.
            report.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" +
                domParameter.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text =
                "'Service Reconciliation by Resident'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text =
                "'FIN315'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldUser"].DataSource).Text =
                "'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition) report.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text =
                "'Unit Selected: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text =
                "'Begin Date: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text =
                "'End Date: " + domParameter.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text =
                "'Payment End Date: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Payment End Date']/@value").Value +
                "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text =
                "'Payor: " + iMasterPayorName.Replace("'", "''") + " - " + iPayorName.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text =
                "'Service Group: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Service']/@parenttextvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text =
                "'Service: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Service']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text =
                "'Date Filter: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@textvalue").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldParameter9"].DataSource).Text =
                "'Level of Care: " +
                domParameter.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") +
                "'";

            // The date captions show the raw attribute strings as written in the XML, not the
            // parsed DateTime values.
            return report;
        }
    }
}
