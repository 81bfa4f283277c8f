/*
 * Builds the census activity detail report. It reads unit, date range, facility and sort order
 * from an XML parameter string and fetches a multi-table dataset from the server-side report
 * object. It passes that dataset through the shared time zone routine and binds five named tables
 * to the Crystal document one by one, then fills the header formulas. GetReport is the only entry
 * point. Each call creates new report and document objects, so the only state left behind is the
 * dataset kept in dsData.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusActivityDetail
    {
        /// <summary>
        /// Null until GetReport runs; afterwards it holds the same dataset the report is bound to,
        /// after the time zone processing.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // Params must be well-formed XML with a Report root element; LoadXml throws
            // XmlException otherwise, before any server call is made.
            doc.LoadXml(Params);

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            
            // Each lookup assumes its node exists: SelectSingleNode returns null for a missing
            // attribute, so .Value throws NullReferenceException, and int.Parse throws
            // FormatException on non-numeric text.
            int OrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse reads the text with the current culture, and SpecifyKind marks the
            // result Unspecified so the value carries no local or UTC meaning into the server
            // call.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            RptCensusActivityDetail crysDoc = new RptCensusActivityDetail();

            System.Data.DataSet ds = report.GetCensusActivityDetail(BeginDate, EndDate, FacilityID, OrgUnitID, SortOrder, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            string timezone = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // Runs after the fetch and before binding, so the report shows the processed values;
            // the server label and the TimeZone attribute are passed in, with DOB listed alone in
            // the second column array and the first array left empty.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", timezone,
                                                                   new string[] { },
                                                                   new string[] { "DOB" });
            this.dsData = ds;
            // Tables are bound one at a time by name, so the dataset must contain tables with
            // exactly these five names; the DataTableCollection indexer returns null for a name it
            // does not have.
            crysDoc.Database.Tables["Admissions"].SetDataSource(ds.Tables["Admissions"]);
            crysDoc.Database.Tables["Discharges"].SetDataSource(ds.Tables["Discharges"]);
            crysDoc.Database.Tables["LevelofCare"].SetDataSource(ds.Tables["LevelofCare"]);
            crysDoc.Database.Tables["LocationChanges"].SetDataSource(ds.Tables["LocationChanges"]);
            crysDoc.Database.Tables["Transfers"].SetDataSource(ds.Tables["Transfers"]);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Activity Detail'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN140'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

            // The header formulas set above are Crystal string literals wrapped in single quotes,
            // with embedded quotes doubled; for example a facility named Elm's Home becomes
            // 'Elm''s Home'.
            return crysDoc;
        }
    }
}
