/*
 * Builds the Crystal resident fund balance report from an XML parameter string. It reads the unit,
 * date, facility, sort, status, fund and negative-balance filters from attributes of /Report and
 * its Parameter elements. It fetches the balance DataSet from the server proxy and shifts its
 * times from server time to the report's TimeZone. It then binds that DataSet to
 * RptResidentFundBalance, fills the header formula fields and keeps the same DataSet object in
 * dsData.
 */
using System;
using Velreto.Client.Common;
using System.Xml;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Velreto.Server;

namespace Velreto.Client.ResidentFundReport
{
    public class RResidentFundBalance
    {
        /// <summary>
        /// Refers to the DataSet last bound by GetReport; it stays null until a call gets past the
        /// time zone conversion.
        /// </summary>
        public DataSet dsData;

        public RResidentFundBalance()
        {
        }

        /// <summary>
        /// Any XPath that matches nothing makes SelectSingleNode return null, so the following
        /// .Value throws, and non-numeric text makes int.Parse throw; in either case no report is
        /// returned and dsData keeps its earlier value.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmld = new XmlDocument();
            xmld.LoadXml(Params);

            Velreto.Server.ResidentFundReport server = new Velreto.Server.ResidentFundReport();

            int OrgUnitID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind marks the parsed date Unspecified, dropping the Local kind that Parse
            // gives when the text carries an offset.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = Convert.ToInt32(xmld.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int ResidentStatusID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int FundID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund Type']/@value").Value.ToString());
            // The flag is read from the Choice element inside the parameter, not from a value
            // attribute on the parameter itself.
            int OnlyNegativeBalances = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Only Show Negative Balances']/Choice[@name='Only Show Negative Balances']/@value").Value.ToString());

            RptResidentFundBalance rpt1 = new RptResidentFundBalance();
            // Arguments are positional and their order differs from the order they were read in,
            // with SortOrder last before the key, so swapping two int arguments would compile
            // silently; a fresh key is generated from the cached SecurityContext for this call.
            DataSet dsSource = server.GetResidentFundBalanceReport(OrgUnitID, FacilityID,  ResidentStatusID, FundID, AsOfDate, OnlyNegativeBalances, SortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            String Timezone = xmld.SelectSingleNode("/Report/@TimeZone").Value.ToString();
 
			// Runs before SetDataSource and before dsData is assigned, so both the report and
			// dsData see the converted times.
			CommonFunctions.TZProcessDataSet(dsSource, "server", Timezone);
			dsData = dsSource;

            rpt1.SetDataSource(dsSource);

            FieldDefinition fd;
            // Header texts are Crystal formulas, so each value is wrapped in single quotes; a
            // quote inside a name is doubled so it does not end the literal early.
            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'" + xmld.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Resident Fund Balance Report'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'FIN402'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";


            // OrgUnitName is shown as text, while OrgUnitID from the same parameter drives the
            // query.
            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Unit Selected: " + xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // The date is echoed as typed in the XML rather than as the parsed DateTime.
            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'As of Date: " + xmld.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Resident Status: " + xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Fund Type: " + xmld.SelectSingleNode("/Report/Parameter[@name='Fund Type']/@textvalue").Value.Replace("'", "''") + "'";

            // Only the value 1 prints Yes; 0 or any other integer prints No.
            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Only Show Negative Balances: " + (OnlyNegativeBalances == 1 ? "Yes" : "No") + "'";

            return rpt1;

        }


    }
}
