/*
 * Builds the resident listing grouped by primary physician. GetReport reads the selection values
 * from the XML parameter document and passes them, with a key from the cached SecurityContext, to
 * the server-side Report object. It binds the returned DataSet to the shared demographic listing
 * template and then overwrites that template's header formula fields with facility, title, user
 * and selection text. The DataSet is also kept in dsData for callers to use after the call.
 */
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Report;

namespace Velreto.Client.Report
{
    public class RResidentListingByPriPhysician
    {
        /// <summary>
        /// Holds the last DataSet fetched by GetReport; it is null until GetReport has run.
        /// </summary>
        public DataSet dsData;
        public RResidentListingByPriPhysician()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument node = new XmlDocument();
            node.LoadXml(Params);
            Velreto.Server.Report local = new Velreto.Server.Report();
            // Each attribute read here must be present and hold a number. A missing node makes
            // SelectSingleNode return null, so the member access throws, and int.Parse throws on
            // non-numeric text.
            int orgUnitID = int.Parse(node.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int classification = int.Parse(node.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int levelOfCare = int.Parse(node.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // The parsed date is marked Unspecified, so it carries no local or UTC meaning when it
            // is handed to the server call.
            DateTime dateAsOf = DateTime.SpecifyKind(DateTime.Parse(node.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int intSortOrder = int.Parse(node.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int facilityID = Convert.ToInt32(node.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The demographic template is reused here; the fldDemographicValue formula set below
            // relabels it for the physician grouping.
            RptResidentListingByDemographic rptclass = new RptResidentListingByDemographic();
            DataSet residentListingByPriPhysician = local.GetResidentListingByPriPhysician(orgUnitID, classification, levelOfCare, dateAsOf, intSortOrder, facilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = residentListingByPriPhysician;
            // Each formula text assigned after this line is a single-quoted Crystal string
            // literal, so apostrophes in the values are doubled: a unit name a'b becomes 'Unit
            // Selected: a''b'.
            rptclass.SetDataSource(residentListingByPriPhysician);
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + node.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Primary Physician '";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN158'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + node.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + node.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + node.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + node.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptclass.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Primary Physician'";
            return rptclass;
        }
    }
}
