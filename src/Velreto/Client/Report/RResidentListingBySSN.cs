/*
 * Builds the Resident Listing By SSN report from an XML parameter string. GetReport reads unit,
 * status, level of care, as-of date, sort order and facility from the XML. It asks the server
 * report service for the rows, using a key from the cached security context, stores the returned
 * DataSet in dsData and binds it to a RptResidentListingByDemographic. The header formula fields
 * are then filled from the same XML, including fldDemographicValue, which gives the shared
 * demographic layout the label SSN.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using System.Data.SqlClient;
using System.Web.Services;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentListingBySSN.
    /// </summary>
    public class RResidentListingBySSN
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call exactly as the service returned it. It
        /// stays null until a call reaches the assignment, and a call that throws earlier leaves
        /// the old value.
        /// </summary>
        public System.Data.DataSet dsData = null;

        public RResidentListingBySSN()
        {
        }



        /// <summary>
        /// Display the report
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            //Read in the param values
            XmlDocument XMLParams = new XmlDocument();
            // LoadXml throws XmlException on malformed Params. Each node read below must be
            // present, because a null result from SelectSingleNode makes the .Value access throw.
            XMLParams.LoadXml(Params);

            Velreto.Server.Report Rpt = new Velreto.Server.Report();
            // Int32.Parse rejects blank or non-numeric attributes with FormatException, so the
            // parameter form must supply a number for unit, status, level of care and sort order.
            int UnitID = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LOC = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Parsed with the current culture and then forced to Unspecified, so the service
            // receives the calendar date without this machine's offset attached.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // FacilityID comes from the Report root attribute, not from a Parameter element.
            int FacilityID = Convert.ToInt32(XMLParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // This report reuses the demographic listing layout rather than a layout of its own.
            // The fldDemographicValue formula set below is what labels that column SSN.
            RptResidentListingByDemographic Rpt1 = new RptResidentListingByDemographic();
            //Call the webservice to get the data to be displayed
            DataSet ds = Rpt.GetResidentListingBySSN(UnitID, Status, LOC, AsOfDate, SortOrder, FacilityID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // No time zone step runs here, so dsData and the report get the rows as received,
            // including any date columns.
            dsData = ds;
            //Bind the dataset to the report
            Rpt1.SetDataSource(ds);
            //Assign our values to the report fields
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XMLParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By SSN'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN106'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'SSN'";


            // The header formulas are quoted literals, so single quotes in names are doubled
            // before they are placed in the formula text.
            return Rpt1;
        }

    }
}
