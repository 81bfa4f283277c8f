/*
 * Builds the length of stay summary report for a unit and facility over a date range and level of
 * care. It parses the XML parameters and calls the server-side report object with both the parsed
 * values and the full parameter string. It binds the returned dataset wholesale to the Crystal
 * document and labels the header with the unit, dates and level-of-care text. The dataset is also
 * kept in dsData.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusLengthofStaySummary
    {
        /// <summary>
        /// Null until GetReport has run; then the dataset the report is bound to.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed Params before any lookup runs.
            doc.LoadXml(Params);
            //Global values
            int OrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // A missing FacilityID attribute throws at .Value before conversion; Convert.ToInt32
            // on a string throws FormatException for non-numeric text, as int.Parse does.
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            //Census Objects
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='BeginDate']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // This report's date parameters are named BeginDate and EndDate without spaces, unlike
            // the other census reports. The XPath must match the name the caller sends exactly, or
            // the lookup returns null and .Value throws.
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='EndDate']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // The numeric level of care drives the query; the textvalue attribute of the same node
            // supplies the header label, which has its quotes doubled.
            int LevelofCare = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            RptCensusLengthofStaySummary crysDoc = new RptCensusLengthofStaySummary();

            // The raw Params string is passed along with the values already parsed from it, so the
            // server receives both forms in one call.
            System.Data.DataSet ds = report.GetCensusLengthofStaySummary(OrgUnitID, FacilityID, BeginDate, EndDate, Params, LevelofCare, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            this.dsData = ds;
            // The entire dataset is handed to the report, which picks its tables by their names.
            crysDoc.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Length of Stay Summary'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN132'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + doc.SelectSingleNode("/Report/Parameter[@name='BeginDate']/@value").Value + " - " + doc.SelectSingleNode("/Report/Parameter[@name='EndDate']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

            // Returns the document with its header formulas set; the date range label repeats the
            // raw BeginDate and EndDate strings joined by " - ".
            return crysDoc;
        }
    }
}
