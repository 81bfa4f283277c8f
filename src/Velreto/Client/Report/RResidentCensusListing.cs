/*
 * Builds the resident census listing report from an XML parameter string. GetReport parses the
 * parameters and packs them into a single-row CensusListing table. It sends that whole DataSet to
 * the server proxy instead of passing separate arguments. The returned data is shifted from server
 * time to the report's time zone, kept in dsData and bound to the Crystal report. The header
 * formula fields are then filled with quoted text taken from the same XML and from the cached
 * security context.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.Windows;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Windows.Forms;

namespace Velreto.Client.Report {
    public class RResidentCensusListing {

        /// <summary>
        /// Holds the DataSet that GetReport last bound, so a caller can reach the raw rows after
        /// the report is built. It stays null until GetReport has run.
        /// </summary>
        public DataSet dsData;

        public RResidentCensusListing() {
        }

        /// <summary>
        /// Params must be XML with a Report root that carries FacilityID, FacilityName and TimeZone
        /// attributes, plus Parameter children named as in the XPath queries below. If a required
        /// attribute is missing, SelectSingleNode returns null and the .Value access throws. A
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params) {

            XmlDocument x = new XmlDocument();
            x.LoadXml(Params);

            // Grab the report data
            Server.Report Report = new Server.Report();
            DataSet ds = new DataSet();

            // Apart from the key, this table is the server call's only input. These column names
            // and types are therefore exactly what the server receives for filtering.
            ds.Tables.Add("CensusListing");
            ds.Tables[0].Columns.Add("UnitID", typeof(int));
            ds.Tables[0].Columns.Add("InHouse", typeof(int));
            ds.Tables[0].Columns.Add("Hospital", typeof(int));
            ds.Tables[0].Columns.Add("LOA", typeof(int));
            ds.Tables[0].Columns.Add("Preadmit", typeof(int));
            ds.Tables[0].Columns.Add("Referral", typeof(int));
            ds.Tables[0].Columns.Add("Discharged", typeof(int));
            ds.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            ds.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            ds.Tables[0].Columns.Add("LevelOfCare", typeof(int));
            ds.Tables[0].Columns.Add("AsOfDate", typeof(DateTime));
            ds.Tables[0].Columns.Add("Gender", typeof(int));
            ds.Tables[0].Columns.Add("FacilityID", typeof(int));
            ds.Tables[0].Columns.Add("SortOrder", typeof(int));
            
            // Exactly one row is built, and every column is filled from the XML before Rows.Add
            // puts it into the table.
            DataRow r = ds.Tables[0].NewRow();
            r["UnitID"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Each status flag comes from its own attribute on the Status parameter and is stored
            // as an integer. A text of 1 or 0 arrives as that number.
            r["InHouse"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            r["Hospital"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            r["LOA"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            r["Preadmit"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            r["Referral"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            r["Discharged"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // The two discharge dates are optional. A missing attribute (null node) or text that
            // will not parse falls into the catch, which stores DBNull. A census without a
            // discharge range therefore still runs.
            try
            {
                r["DischargeBeginDate"] = DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch
            {
                r["DischargeBeginDate"] = System.DBNull.Value;
            }
            try
            {
                r["DischargeEndDate"] = DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch
            {
                r["DischargeEndDate"] = System.DBNull.Value;
            }
            r["LevelOfCare"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // SpecifyKind marks the parsed date as Unspecified, so it carries no local or UTC
            // meaning. A date given as midnight stays midnight of that day when it is sent.
            r["AsOfDate"] = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            r["Gender"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Gender']/@value").Value.ToString());
            r["FacilityID"] = System.Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            r["SortOrder"] = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            ds.Tables[0].Rows.Add(r);

            RptResidentCensusListing rpt = new RptResidentCensusListing();

            // Before the request is sent, the outgoing parameter table goes through
            // TZProcessDataSet with server as both the source and the target.
            CommonFunctions.TZProcessDataSet(ds, "server", "server");
            // The DataSet itself is the request. The cached SecurityContext supplies the key
            // argument.
            DataSet myds = Report.GetResidentCensusListing(ds, ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            String TimeZone = x.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The returned rows are processed from server time to the TimeZone attribute of the
            // Report element, with DOB named in the second column list.
            CommonFunctions.TZProcessDataSet(myds, "server", TimeZone, new string[] { }, new string[] { "DOB" });

            dsData = myds;

            // The data source is bound before the formula texts are set. Each formula is a Crystal
            // string literal in single quotes, so embedded quotes are doubled: a name like A'B
            // becomes 'A''B', and the formula still parses as one string.
            rpt.SetDataSource(myds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Census Listing'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN101'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'"+((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''")  + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: "+ x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") +"'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + x.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''")+ "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + x.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''")+ "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + x.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value+ "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Gender: " + x.SelectSingleNode("/Report/Parameter[@name='Gender']/@textvalue").Value+ "'";

            // The caller gets the report with its data and header text already set, and dsData
            // holds the same DataSet.
            return rpt;
        }
   
    }
}
