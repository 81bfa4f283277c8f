/*
 * Builds the Monthly Income List report, numbered FIN207, from an XML parameter string. GetReport
 * reads a monitoring group, an as-of date, facility, a zero-income flag, sort order and a payor
 * group from Params. It calls the billing report server with these and a security key, then binds
 * two named tables of the result to a RptNamiList. It fills the header formula fields and returns
 * the report. The data set is held only in a local, so no field keeps it after the call.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RNamiList
    {
        public RNamiList()
        {
        }

        /// <summary>
        /// Every parameter read below is required: a missing node throws a NullReferenceException
        /// at .Value, and bad numeric or date text throws a FormatException.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            // Call web service
            Velreto.ServerProxy.BillingReport objRpt = new Velreto.Server.BillingReport();
            // 300000 gives five minutes if counted in milliseconds, as web-service proxies count
            // their timeout.
            objRpt.Timeout = 300000;

            // The monitoring group is the OrgUnitID of the Unit Selection parameter.
            int intMonitoringGroupID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // As of Date must parse, because there is no fallback here; SpecifyKind marks it
            // Unspecified so it carries no time-zone kind when sent.
            DateTime dteMonth = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int bolIncludeZeroMonthlyIncome = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Monthly Income Totals']/Choice[@name='Include Monthly Income Totals of Zero']/@value").Value.ToString());
            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            // The payor ID goes to the server, while the PayorText name is kept only for the
            // header line.
            int intPayorGroupID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strPayorGroupName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            RptNamiList rptNamiList = new RptNamiList();
            // The key depends on a SecurityContext in the client cache; if none is cached, the
            // null cast makes GenerateKey throw.
            System.Data.DataSet dsData = objRpt.RptNAMIList(intMonitoringGroupID, dteMonth, intFacilityID, bolIncludeZeroMonthlyIncome, intSortOrder, intPayorGroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The report's NamiList and ResidentList tables are bound by name to the tables of the
            // same names in the result, so the server must return both.
            rptNamiList.Database.Tables["NamiList"].SetDataSource(dsData.Tables["NamiList"]);
            rptNamiList.Database.Tables["ResidentList"].SetDataSource(dsData.Tables["ResidentList"]);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = (char)39 + "Monthly Income List" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = (char)39 + "FIN207" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = (char)39 + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = (char)39 + "Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = (char)39 + "Effective Date: " + doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + (char)39;

            string strChoice;
            // This reads the same Choice attribute that was sent to the server; only 1 shows Yes,
            // so 0 or 2 shows No. The user header line comes from the cached SecurityContext, not
            // from Params, and the effective date prints the raw As of Date text.
            if (int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Monthly Income Totals']/Choice[@name='Include Monthly Income Totals of Zero']/@value").Value.ToString()) == 1)
                strChoice = "Yes";
            else
                strChoice = "No";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = (char)39 + "Include Zero Monthly Income Total: " + strChoice + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptNamiList.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = (char)39 + "Payor: " + strPayorGroupName + (char)39;

            // The data set is reachable afterwards only through the report it was bound to.
            return rptNamiList;
        }
    }
}
