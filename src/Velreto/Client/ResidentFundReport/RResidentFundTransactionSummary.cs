/*
 * Builds a Crystal report for a resident fund transaction summary from an XML parameter string.
 * GetReport reads unit, facility, fund, transaction type and date range from that XML and passes
 * them, with a key from the cached security context, to a server call that returns the data set.
 * It binds that data set to the report and fills the header formula fields with quoted literals
 * built by FormulaText. The data set is also kept in a public field for the caller.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.ResidentFundReport
{
    public class RResidentFundTransactionSummary
    {
        /// <summary>
        /// Holds the data set from the most recent GetReport call and stays null until the first
        /// call.
        /// </summary>
        public DataSet dsData;

        public RResidentFundTransactionSummary()
        { 
        }

        /// <summary>
        /// Every attribute read below must exist in Params, because SelectSingleNode returns null
        /// for a missing node and the following .Value then throws NullReferenceException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {


            XmlDocument xml = new XmlDocument();
            // With no resolver, the loader does not fetch external resources such as DTDs or
            // entities that Params refers to.
            xml.XmlResolver = null;

            xml.LoadXml(Params);

            Velreto.Server.ResidentFundReport obj = new Velreto.Server.ResidentFundReport();
            int UnitID = int.Parse(xml.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime BeginDate = DateTime.Parse(xml.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(xml.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());            
            int FacilityID = Convert.ToInt32(xml.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int FundCode = int.Parse(xml.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@fundvalue").Value.ToString());
            int TransactionType = int.Parse(xml.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@transactionvalue").Value.ToString());

            RptResidentFundTransactionSummary oRpt = new RptResidentFundTransactionSummary();

            // The cast assumes the cache holds a SecurityContext under this key, and a fresh key
            // is generated for each call.
            DataSet ds = obj.GetResidentFundTransactionSummary(UnitID, FacilityID, FundCode, BeginDate, EndDate, TransactionType, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsData = ds;

            oRpt.SetDataSource(ds);

            // Each header field is looked up by name and must be a formula field, or the cast
            // throws InvalidCastException.
            FieldDefinition fldFacilityName = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            FormulaFieldDefinition frmFldFacilityName = (FormulaFieldDefinition)fldFacilityName;
            // Formula text must be a quoted Crystal string literal, so the value is escaped first
            // and then wrapped in single quotes.
            frmFldFacilityName.Text = "'" + FormulaText(xml.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";

            FieldDefinition fldReportTitle = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            FormulaFieldDefinition frmFldReportTitle = (FormulaFieldDefinition)fldReportTitle;
            frmFldReportTitle.Text = "'Resident Fund Transaction Summary'";

            FieldDefinition fldReportNumber = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            FormulaFieldDefinition frmFldReportNumber = (FormulaFieldDefinition)fldReportNumber;
            frmFldReportNumber.Text = "'FIN404'";

            FieldDefinition fldUser = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            FormulaFieldDefinition frmFldUser = (FormulaFieldDefinition)fldUser;
            frmFldUser.Text = "'" + FormulaText(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString()) + "'";

            FieldDefinition fldParameter1 = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            FormulaFieldDefinition frmFldParameter1 = (FormulaFieldDefinition)fldParameter1;
            frmFldParameter1.Text = "'Unit Selected: " + FormulaText(xml.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value) + "'";

            FieldDefinition fldParameter2 = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            FormulaFieldDefinition frmFldParameter2 = (FormulaFieldDefinition)fldParameter2;
            // Shows the fund text and the transaction text joined by a hyphen, for example 'Fund
            // Code/Transaction Type: A-B'.
            frmFldParameter2.Text = "'Fund Code/Transaction Type: " + FormulaText(xml.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@fundtextvalue").Value) + "-" + FormulaText(xml.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@transactiontextvalue").Value) + "'";

            FieldDefinition fldParameter3 = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            FormulaFieldDefinition frmFldParameter3 = (FormulaFieldDefinition)fldParameter3;
            // Uses the raw attribute text rather than the parsed BeginDate, so the header shows
            // the date exactly as it was sent.
            frmFldParameter3.Text = "'Begin Date: " + FormulaText(xml.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value) + "'";

            FieldDefinition fldParameter4 = ((FieldObject)oRpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            FormulaFieldDefinition frmFldParameter4 = (FormulaFieldDefinition)fldParameter4;
            frmFldParameter4.Text = "'End Date: " + FormulaText(xml.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value) + "'";


            return oRpt;
        }

        private static string FormulaText(string value)
        {
            // Doubles each single quote so it stays inside the literal, turning O'Neil into
            // O''Neil. A null value stays null, and the string concatenation in the caller treats
            // it as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
