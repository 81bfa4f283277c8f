/*
 * Builds the census location summary report for a unit, facility and gender as of one date. It
 * parses those values from the XML parameters and fetches a dataset from the server-side report
 * object. It binds the dataset whole to the Crystal document and writes header formulas that echo
 * the unit, gender text and date. The dataset is also stored in dsData for the caller.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusLocationSummary
    {
        /// <summary>
        /// Null before GetReport runs; afterwards the dataset bound to the report.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // Params must parse as XML; otherwise XmlException is thrown here.
            doc.LoadXml(Params);
            //Global values
            int OrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The parameter here is named Gender, not Resident Gender as in the activity summary;
            // its numeric value feeds the query and its textvalue feeds the header.
            int Gender = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Gender']/@value").Value.ToString());
            // int.Parse and Convert.ToInt32 both throw FormatException on non-numeric text, and
            // any missing node throws at .Value first.
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            //Census Objects
            DateTime AsofDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            // The document is created before the fetch but receives no data until SetDataSource
            // below.
            RptCensusLocationSummary crysDoc = new RptCensusLocationSummary();

            // Argument order here is unit, facility, gender, date, then the key from the cached
            // SecurityContext; the other census reports order their arguments differently.
            System.Data.DataSet ds = report.GetCensusLocationSummary(OrgUnitID, FacilityID, Gender, AsofDate, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            this.dsData = ds;

            // The whole dataset is bound at once, with tables matched by name.
            crysDoc.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Location Summary'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN130'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Gender: " + doc.SelectSingleNode("/Report/Parameter[@name='Gender']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'As of Date: " + doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            // The gender label is written without quote doubling, while the unit and facility
            // labels double embedded quotes.
            return crysDoc;
        }
    }
}
