/*
 * Builds the referral and preadmit close roster. It reads date range, sort order, type and
 * facility from the XML parameters and gives the server-side report object a larger timeout before
 * fetching the dataset. It runs the dataset through the shared time zone routine and binds it
 * whole to the Crystal document. Header formulas then echo the dates and type text, and dsData
 * keeps the processed dataset.
 */
using System;
using System.Xml;
using System.Data;
using Velreto;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RCensusReferralPreadmitCloseRoster
    {
        /// <summary>
        /// Null until GetReport runs; then the dataset after time zone processing.
        /// </summary>
        public System.Data.DataSet dsData;

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Assign Input Params to XML Document and query for specific report information
            XmlDocument doc = new XmlDocument();
            // Malformed Params throws XmlException before the server object is created.
            doc.LoadXml(Params);

            //Create or Get objects for server-side report logic
            Velreto.Server.Report report = new Velreto.Server.Report();
            // Set right after the server object is created and before the fetch call, so the
            // larger limit applies to that call.
            report.Timeout = 600000;

            //Census Objects
            int SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // FacilityID comes from the Report root element; the other values come from named
            // Parameter nodes.
            int FacilityID = System.Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The text is parsed with the current culture and marked Unspecified, so it carries no
            // local or UTC kind into the query.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // The numeric Type value goes to the query; the textvalue attribute of the same node
            // is used only for the header.
            int Type = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Type']/@value").Value.ToString());
            
            RptCensusReferralPreadmitCloseRoster crysDoc = new RptCensusReferralPreadmitCloseRoster();

            // Arguments go in the order dates, sort order, type, facility, then the key from the
            // cached SecurityContext.
            System.Data.DataSet ds = report.GetCensusReferralPreadmitCloseRoster(BeginDate, EndDate, SortOrder, Type, FacilityID, (((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            string timezone = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The TimeZone attribute and the server label are passed, with DOB alone in the second
            // column array; this must run before SetDataSource so the report binds the processed
            // data.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", timezone,
                                                                   new string[] { },
                                                                   new string[] { "DOB" });
            // dsData is stored after processing, so callers see the same values the report shows.
            this.dsData = ds;

            // The whole dataset is bound, and the report matches its tables by name.
            crysDoc.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Referral/Preadmit Close Roster'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN146'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Begin Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)crysDoc.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Type: " + doc.SelectSingleNode("/Report/Parameter[@name='Type']/@textvalue").Value + "'";

            // The date and type labels echo raw attribute strings without quote doubling.
            return crysDoc;
        }
    }
}
