/*
 * Builds the Resident Location Listing report from an XML parameter string. GetReport reads unit,
 * status, level of care, as-of date, gender and facility, and calls the server report service with
 * a key from the cached security context. The resulting DataSet is passed through the shared time
 * zone routine, kept in dsData and bound to a RptResidentLocationListing. Header formula fields,
 * five of them filter lines, are then set from the same XML.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using System.Data.SqlClient;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentLocationListing.
    /// </summary>
    public class RResidentLocationListing
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call after time zone processing. It stays
        /// null until a call gets that far; an exception before the assignment keeps the previous
        /// value.
        /// </summary>
        public System.Data.DataSet dsData = null;

        public RResidentLocationListing()
        {
        }



        /// <summary>
        /// Display the report
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            //Read in the param values
            XmlDocument XMLParams = new XmlDocument();
            // Malformed Params makes LoadXml throw XmlException. Each SelectSingleNode below needs
            // its node to exist, since a null node makes the .Value access throw.
            XMLParams.LoadXml(Params);

            // A fresh service proxy is created for each call and is dropped when the method
            // returns.
            Velreto.Server.Report Rpt = new Velreto.Server.Report();
            int UnitID = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LOC = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // The date is parsed with the current culture and marked Unspecified, so the service
            // receives it as a plain date rather than a Local time carrying this machine's offset.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Gender is a numeric code like the other filters. Its textvalue, not this number, is
            // what the header shows.
            int Gender = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Gender']/@value").Value.ToString());
            int FacilityID = Convert.ToInt32(XMLParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The service call below takes FacilityID first and then UnitID, AsOfDate, LOC, Gender
            // and Status. This order differs from the other listing reports, and because most
            // arguments are int, a swapped argument still compiles and silently filters on the
            // wrong value.
            RptResidentLocationListing Rpt1 = new RptResidentLocationListing();
            //Call the webservice to get the data to be displayed
            DataSet ds = Rpt.GetResidentLocationListing(FacilityID,UnitID, AsOfDate, LOC, Gender, Status, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // TimeZone is read after the server call, so a missing attribute fails only once the
            // query has already run.
            string tz = XMLParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();

            // This runs before dsData is set and before SetDataSource, so the caller and the
            // report see the same processed rows. DOB is the only column named, in the second
            // list; the first list is empty.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", tz, new string[] { }, new string[] { "DOB" });

            // Each header line below finds a layout field by name and casts it to a formula
            // definition, so a renamed field or a non-formula field throws an exception. The as-of
            // date is written as the raw attribute string, unescaped. Every other user-facing text
            // has its single quotes doubled.
            dsData = ds;
            //Bind the dataset to the report
            Rpt1.SetDataSource(ds);
            //Assign our values to the report fields
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XMLParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Location Listing'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN102'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Gender: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Gender']/@textvalue").Value.Replace("'", "''") + "'";


            // The header formulas are quoted literals, so single quotes in names and option text
            // are doubled before they go into the formula text.
            return Rpt1;
        }

    }
}
