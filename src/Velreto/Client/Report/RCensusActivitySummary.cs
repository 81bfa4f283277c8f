/*
 * Produces the census activity summary report. It reads unit, date range, facility and gender from
 * the XML parameters and fetches a dataset from the server-side report object. It binds that whole
 * dataset to the Crystal document in one call. The header formulas then echo the chosen
 * parameters, including the gender's display text, and dsData keeps the dataset for the caller.
 * Unlike the detail report, this one applies no time zone processing to the returned data.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusActivitySummary
    {
        /// <summary>
        /// Set by GetReport to the dataset the report is bound to; null before the first call.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // Malformed XML throws here, before any values are read or any server object is
            // created.
            doc.LoadXml(Params);
            // Every parameter is parsed before the server object exists, so a missing node or
            // non-numeric text fails without a server round trip.
            int OrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The numeric value of the gender parameter goes to the query; the textvalue attribute
            // of the same node is read later only for the header label.
            int Gender = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Resident Gender']/@value").Value.ToString());

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            RptCensusActivitySummary crysDoc = new RptCensusActivitySummary();

            // The key generated from the cached SecurityContext is passed as the last argument,
            // the same pattern each report class here follows.
            System.Data.DataSet ds = report.GetCensusActivitySummary(OrgUnitID, BeginDate, EndDate, FacilityID, Gender, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            this.dsData = ds;
            // Binding the whole dataset lets the report match its own tables by name instead of
            // binding them one by one as the detail report does.
            crysDoc.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Activity Summary'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN131'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Gender: " + doc.SelectSingleNode("/Report/Parameter[@name='Resident Gender']/@textvalue").Value + "'";

            // The date range label was built from the two raw attribute strings joined with " - ",
            // so it shows the dates as submitted rather than as parsed.
            return crysDoc;
        }
    }
}
