/*
 * Builds the census location description report for one unit and facility as of a single date. It
 * parses the XML parameters, fetches the dataset from the server-side report object and binds it
 * whole to the Crystal document. It then sets header formulas for facility, title, number, user,
 * unit and date. The fetched dataset is kept in dsData.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusLocationDescription
    {
        /// <summary>
        /// Holds the dataset from the latest GetReport call; null before one.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // Malformed Params throws XmlException here, before anything else runs.
            doc.LoadXml(Params);
            //Global values
            int OrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // FacilityID is read from the Report root element, not from a Parameter node.
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            //Census Objects
            DateTime AsofDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            // A new Crystal document is created on every call, so no bindings or formula text
            // carry over from an earlier run.
            RptCensusLocationDescription crysDoc = new RptCensusLocationDescription();

            // Only the as-of date bounds this query; no time zone processing is applied to the
            // returned data.
            System.Data.DataSet ds = report.GetCensusLocationDescription(OrgUnitID, FacilityID, AsofDate, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            this.dsData = ds;

            // The dataset is bound whole, so its table names must match those the report design
            // expects.
            crysDoc.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Location Description'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN127'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As Of Date: " + doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            // The As Of Date label echoes the raw attribute string, not the parsed AsofDate.
            return crysDoc;
        }
    }
}
