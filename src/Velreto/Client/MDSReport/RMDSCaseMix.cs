/*
 * Builds the case mix report from an XML parameter document. It reads the unit, six status flags,
 * an optional discharge range, the as-of date, the facility and the sort order into a one-row
 * MDSCaseMix table. It sends that table with a security key to the server's RptMDSCaseMix and
 * binds the returned data set to the report. It then writes the facility name, title, report
 * number, user and a summary of the chosen parameters into the report's formula fields.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.Client.MDSReport;
namespace Velreto.Client.MDSReport
{
    /// <summary>
    /// Builds the MDS Case Mix report by sending a one-row criteria table to the server and binding
    /// what comes back.
    /// </summary>
    internal class RMDSCaseMix
    {
        /// <summary>
        /// Holds the data set the server returned, replaced on each GetReport call.
        /// </summary>
        public DataSet dsData;
        public RMDSCaseMix()
        {

        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdParams = new XmlDocument();
            // Malformed parameter XML throws here, before any server call.
            xdParams.LoadXml(Params);

                        Velreto.Server.MDSReport objData = new Velreto.Server.MDSReport();

						// The criteria travel as a DataSet; its column names and types form the
						// contract the service reads.
						DataSet dsReportData = new DataSet();
						dsReportData.Tables.Add("MDSCaseMix");
						dsReportData.Tables[0].Columns.Add("FacilityID", typeof(int));
						dsReportData.Tables[0].Columns.Add("OrgUnitID", typeof(int));
						dsReportData.Tables[0].Columns.Add("InHouse", typeof(int));
						dsReportData.Tables[0].Columns.Add("Hospital", typeof(int));
						dsReportData.Tables[0].Columns.Add("LOA", typeof(int));
						dsReportData.Tables[0].Columns.Add("Preadmit", typeof(int));
						dsReportData.Tables[0].Columns.Add("Referral", typeof(int));
						dsReportData.Tables[0].Columns.Add("Discharged", typeof(int));
						dsReportData.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
						dsReportData.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
						dsReportData.Tables[0].Columns.Add("EffectiveDate", typeof(DateTime));
						dsReportData.Tables[0].Columns.Add("SortOrder", typeof(int));

						// The row takes the table's schema, and every column is filled below
						// before the row is added.
						DataRow row = dsReportData.Tables[0].NewRow();

						// A missing attribute makes SelectSingleNode return null, so the .Value
						// access throws; a non-numeric value makes int.Parse throw.
						row["OrgUnitID"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // Each status flag is a separate integer attribute on the Status parameter, and all
            // six are required.
            row["InHouse"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            row["Hospital"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            row["LOA"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            row["Preadmit"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            row["Referral"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            row["Discharged"] = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // Possible NULL values:
            try
            {
                // A missing attribute and an unparsable date both reach the catch, so either one
                // sends DBNull instead of failing.
                row["DischargeBeginDate"] = DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch
            {
                row["DischargeBeginDate"] = DBNull.Value;
            }
            try
            {
                row["DischargeEndDate"] = DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch
            {
                row["DischargeEndDate"] = DBNull.Value;
            }
           
						// The as-of date has no fallback; a missing or bad value throws.
						row["EffectiveDate"] = DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString());
            
						// FacilityID is read from the Report element itself, not from a Parameter
						// element.
						row["FacilityID"] = Convert.ToInt32(xdParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            row["SortOrder"] = Convert.ToInt32(xdParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

						// Exactly one criteria row is sent.
						dsReportData.Tables[0].Rows.Add(row);

            RptMDSCaseMix rdMDSReport = new RptMDSCaseMix();
						// Passing "server" as both zones converts the criteria dates with no shift
						// before they are sent.
						CommonFunctions.TZProcessDataSet(dsReportData, "server", "server");
            // Takes a new key from the cached security context for this call.
            DataSet dsData = objData.RptMDSCaseMix(dsReportData, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()); 

            this.dsData = dsData;
            // The whole returned dataset is bound, unlike the schedule report, so its table names
            // must match the .rpt.
            rdMDSReport.SetDataSource(dsData);	// Use the dataset you created

            FieldDefinition def = rdMDSReport.ReportDefinition.ReportObjects["fldFacilityName"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + xdParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportTitle"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'MDS Case Mix'";
            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportNumber"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'CLN112'";
            def = rdMDSReport.ReportDefinition.ReportObjects["fldUser"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter1"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Unit Selected: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter2"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Status: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter3"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'As of Date: " + xdParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

			return rdMDSReport;
		}
	}
}
