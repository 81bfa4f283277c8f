/*
 * Builds the civil rights report for one facility as of a single date. It parses the facility and
 * date from the XML parameters and fetches a dataset from the server-side report object. It binds
 * four named tables to the Crystal document individually and sets header formulas, whose field
 * names differ from those in the census reports. The dataset is kept in dsData.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCivilRights
    {
        /// <summary>
        /// Null until GetReport runs; then the dataset bound to the report.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed Params.
            doc.LoadXml(Params);

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();

            //Census Objects
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Parsed with the current culture and marked Unspecified; this parsed value is also
            // what the header shows later.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            // This report has no unit parameter; only the facility and date reach the query.
            RptCivilRights crysDoc = new RptCivilRights();

            // The query takes facility, date and the key from the cached SecurityContext, in that
            // order.
            System.Data.DataSet ds = report.GetCivilRights(FacilityID, AsOfDate, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            this.dsData = ds;

            // Each table is bound by name, so the dataset must contain these four exact table
            // names; an unknown name returns null from the indexer.
            crysDoc.Database.Tables["ReligiousAffiliation"].SetDataSource(ds.Tables["ReligiousAffiliation"]);
            crysDoc.Database.Tables["ResidentInfo"].SetDataSource(ds.Tables["ResidentInfo"]);
            crysDoc.Database.Tables["ResidentInfoPrior"].SetDataSource(ds.Tables["ResidentInfoPrior"]);
            crysDoc.Database.Tables["RoomAssignments"].SetDataSource(ds.Tables["RoomAssignments"]);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Civil Rights Report'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'CEN145'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldAsofDate"]).DataSource).Text = "'" + AsOfDate.ToString("MM/dd/yyyy") + "'";
            // The header date is the parsed AsOfDate formatted as MM/dd/yyyy, so it can differ in
            // form from what the caller typed.
            return crysDoc;
        }
    }
}
