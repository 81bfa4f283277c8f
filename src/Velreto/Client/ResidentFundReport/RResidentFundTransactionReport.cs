/*
 * Builds a Crystal report of resident fund transactions from an XML parameter document. GetReport
 * copies the filters into a one-row DataSet, shifts it with the time-zone helper, and sends it to
 * the server together with a key from the cached SecurityContext. It then shifts the returned rows
 * from the server zone into the zone named by the document's TimeZone attribute. The shifted set
 * is kept in dsData and bound to the report, and the header formula fields are filled from the
 * same document. The order matters: the server result must exist before it can be converted,
 * stored and bound.
 */
using System;
using Velreto.Client.Common;
using System.Xml;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Velreto.Client.ResidentFundReport
{
    /// <summary>
    /// Builds the FIN403 fund transaction report for a unit, fund or transaction type, date range
    /// and resident statuses.
    /// </summary>
    public class RResidentFundTransactionReport
    {
        /// <summary>
        /// Holds the time-zone-adjusted result set bound to the last report built.
        /// </summary>
        public DataSet dsData;

        public RResidentFundTransactionReport()
        {
        }

        /// <summary>
        /// Params must be XML whose Report element carries FacilityID, FacilityName and TimeZone
        /// plus the named Parameter elements. A missing node makes SelectSingleNode return null,
        /// and the following .Value throws NullReferenceException. Non-numeric or non-date text
        /// throws FormatException, except for the two discharge dates.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmld = new XmlDocument();
            xmld.LoadXml(Params);

            // A new server proxy is created on every call, and it is used only for the single data
            // request below.
            Velreto.Server.ResidentFundReport server = new Velreto.Server.ResidentFundReport();

            // The filters travel to the server as a single-row table whose column names and types
            // the server reads.
            DataSet dsSource = new DataSet();

            dsSource.Tables.Add("ResidentFundReport");

            dsSource.Tables[0].Columns.Add("OrgUnitID", typeof(Int32));
            dsSource.Tables[0].Columns.Add("FacilityID", typeof(Int32));
            dsSource.Tables[0].Columns.Add("FundID", typeof(Int32));
            dsSource.Tables[0].Columns.Add("TransactionID", typeof(Int32));
            dsSource.Tables[0].Columns.Add("BeginDate", typeof(DateTime));
            dsSource.Tables[0].Columns.Add("EndDate", typeof(DateTime));
            dsSource.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            dsSource.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            dsSource.Tables[0].Columns.Add("InHouse", typeof(Int32));
            dsSource.Tables[0].Columns.Add("LOA", typeof(Int32));
            dsSource.Tables[0].Columns.Add("Hospital", typeof(Int32));
            dsSource.Tables[0].Columns.Add("Referral", typeof(Int32));
            dsSource.Tables[0].Columns.Add("Preadmit", typeof(Int32));
            dsSource.Tables[0].Columns.Add("Discharged", typeof(Int32));
            dsSource.Tables[0].Columns.Add("SortOrder", typeof(Int32));

            DataRow dr;

            // NewRow gives a row with this table's schema but leaves it detached; every column is
            // filled before the single Rows.Add below.
            dr = dsSource.Tables[0].NewRow();

            // int.Parse here and Convert.ToInt32 on the next line give the same result for
            // non-null text; for example "12" becomes 12, and both throw on text such as "x".
            dr["OrgUnitID"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            dr["FacilityID"] = Convert.ToInt32(xmld.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The fund and the transaction type are two attributes of the same Parameter element,
            // so both must be present even when only one is used as a filter.
            dr["FundID"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@fundvalue").Value.ToString());
            dr["TransactionID"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@transactionvalue").Value.ToString());
            // These dates are parsed without setting the kind, unlike the other reports; they are
            // adjusted by the time-zone pass below.
            dr["BeginDate"] = DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            // DateTime.Parse reads the text in the current culture, so the client's culture
            // settings decide how the day and month order is understood.
            dr["EndDate"] = DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());

            // A missing or invalid discharge date is stored as DBNull so the server can treat the
            // range as open.
            try { dr["DischargeBeginDate"] = DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()); }
            catch { dr["DischargeBeginDate"] = System.DBNull.Value; }

            try { dr["DischargeEndDate"] = DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()); }
            catch { dr["DischargeEndDate"] = System.DBNull.Value; }

            // Each status flag must be present and numeric; one bad flag throws and no report is
            // produced.
            dr["InHouse"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            dr["LOA"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            dr["Hospital"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            dr["Referral"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            dr["Preadmit"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            dr["Discharged"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            dr["SortOrder"] = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            dsSource.Tables[0].Rows.Add(dr);

            // The typed report's definition must contain every formula field named below, or the
            // lookups fail at run time.
            RptResidentFundTransactionReport rpt = new RptResidentFundTransactionReport();

            // Converting from server to server zone prepares the filter dates in the server's
            // terms before the call.
            CommonFunctions.TZProcessDataSet(dsSource, "server", "server");

            // The same cached SecurityContext supplies both the key and, later, the user name; if
            // the cache holds no such object, the call throws before the server is reached.
            DataSet rptSource = server.GetResidentFundTransactionReport(dsSource, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // TimeZone is read only after the server round trip, so a missing attribute fails
            // after the data has already been fetched.
            String Timezone = xmld.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// AdmitDate and DischargeDate are passed in the first list so they are treated apart
			// from the other columns during the zone shift.
			CommonFunctions.TZProcessDataSet(rptSource, "server", Timezone, new string[2] { "AdmitDate", "DischargeDate" }, new string[0]);
			// dsData is assigned after the shift, so callers see the same zone-adjusted values
			// that the report shows.
			dsData = rptSource;

            rpt.SetDataSource(rptSource);

            // fd is reused for each header field. Each cast assumes the named object is a
            // FieldObject whose source is a formula field; otherwise an InvalidCastException is
            // thrown.
            FieldDefinition fd;
            // Wrapping the value in single quotes and doubling any embedded quote makes it a
            // Crystal string literal; for example A'B becomes 'A''B'.
            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'" + xmld.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Resident Fund Transaction Report'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'FIN403'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'"+ ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") +"'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Unit Selected: " + xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // The fund text and the transaction text are joined by a hyphen; with values X and Y
            // the header reads 'Fund Code/Transaction Type: X-Y'.
            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Fund Code/Transaction Type: " + xmld.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@fundtextvalue").Value.Replace("'", "''")
                + "-"
                + xmld.SelectSingleNode("/Report/Parameter[@name='Fund or Transaction Type']/@transactiontextvalue").Value.Replace("'", "''") + "'";

            // The header shows the date text exactly as sent, not the parsed or zone-adjusted
            // value.
            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Begin Date: " + xmld.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'End Date: " + xmld.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

            fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Status: " + xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
            
            return rpt;

        }
    }
}
