/*
 * Builds the Resident Listing By Religion Crystal report from an XML parameter string. GetReport
 * reads unit, status, level of care, as-of date, sort order, facility and religion from the XML.
 * It sends them, with a key from the cached security context, to the server report service and
 * receives a DataSet. That DataSet goes through the shared time zone routine, is kept in dsData
 * and is bound to a new RptResidentListingByReligion. The header formula fields are then filled
 * from the same XML, and the report object is returned.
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
    /// Summary description for RResidentListingByReligion.
    /// </summary>
    public class RResidentListingByReligion
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call after time zone processing, the same
        /// one bound to the report. It stays null until a call reaches that point, and a call that
        /// throws earlier leaves the previous value in place.
        /// </summary>
        public System.Data.DataSet dsData = null;


        public RResidentListingByReligion()
        {

        }



        /// <summary>
        /// Display the report
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            //Read in the param values
            XmlDocument XMLParams = new XmlDocument();
            // Params must be well-formed XML with a Report root, or LoadXml throws XmlException.
            // Every SelectSingleNode below expects its node to exist: a missing attribute yields
            // null, and the following .Value access throws NullReferenceException.
            XMLParams.LoadXml(Params);

            // One service proxy is created for each GetReport call and is not kept.
            Velreto.Server.Report Rpt = new Velreto.Server.Report();
            // The unit node supplies OrgUnitID here and OrgUnitName later for the header.
            // Int32.Parse throws FormatException on a blank or non-numeric attribute, so every
            // numeric parameter must be filled in.
            int UnitID = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LOC = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // DateTime.Parse uses the current culture. SpecifyKind marks the result Unspecified,
            // so the date goes to the service as a plain calendar value and not as a Local time
            // that the serializer would tag with this machine's offset.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // SortOrder is sent to the server only; no header field shows it.
            int SortOrder = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // FacilityID is an attribute on the Report root, not a Parameter element.
            int FacilityID = Convert.ToInt32(XMLParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // religionId is the last filter passed before the security key. Its textvalue sibling
            // is what the header shows.
            int religionId = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Religion']/@value").Value.ToString());
            RptResidentListingByReligion Rpt1 = new RptResidentListingByReligion();
            //Call the webservice to get the data to be displayed
            DataSet ds = Rpt.GetResidentListingByReligion(UnitID, Status, LOC, AsOfDate, SortOrder, FacilityID, religionId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // tz is read only after the service call, so a missing TimeZone attribute throws after
            // the server query has already run.
            string tz = XMLParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();

            // This step runs before dsData is set and before binding, so the caller and the report
            // both see the processed rows. DOB is the only column named, in the second list, and
            // the first list is empty.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", tz, new string[] { }, new string[] { "DOB" });

            // Each header field below is looked up by name in ReportObjects and cast to a
            // FieldObject whose DataSource is a FormulaFieldDefinition. Renaming a field in the
            // layout, or making it anything but a formula field, makes that line throw. Text is
            // Crystal formula syntax, for example a facility named St. Mary's becomes 'St.
            // Mary''s'. The as-of date is written as the raw attribute string, not the parsed
            // DateTime. fldDemographicValue gives the column label Religion.
            dsData = ds;
            //Bind the dataset to the report
            Rpt1.SetDataSource(ds);
            //Assign our values to the report fields
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XMLParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Religion'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN143'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Religion: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Religion']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Religion'";


            // Formula text is set as quoted literals, so single quotes in facility, unit, user or
            // option names are doubled to keep the formula valid.
            return Rpt1;
        }

    }
}
