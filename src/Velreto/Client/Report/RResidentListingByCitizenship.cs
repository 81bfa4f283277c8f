/*
 * Builds the resident listing by citizenship. GetReport parses the XML filter parameters and
 * requests the matching DataSet from the server report service, using a key generated from the
 * cached security context. It stores that DataSet in dsData, binds it to the shared
 * RptResidentListingByDemographic layout and then writes the heading and parameter captions into
 * the layout's formula fields. Only the server method, the title, the report number and the
 * demographic caption differ from the birthday listing.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.Report;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;


namespace Velreto.Client.Report
{   
    /// <summary>
    /// Keeps no state except dsData; each GetReport call overwrites it.
    /// </summary>
    public class RResidentListingByCitizenship
    {
        /// <summary>
        /// Points to the DataSet bound to the returned report, so callers see the same rows the
        /// report prints. It is null before the first call reaches the server request.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByCitizenship()
        { }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
                     GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdoc = new XmlDocument();
            // Malformed XML throws XmlException here, before any parameter is read or any request
            // is sent.
            xdoc.LoadXml(Params);
            Velreto.Server.Report rpt = new Velreto.Server.Report();


            // Every parameter is required. A missing attribute makes .Value throw
            // NullReferenceException on the null node, and a non-integer value makes int.Parse
            // throw FormatException. For example, Status value="1" gives Status 1.
            int UnitSelection = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LevelOfCare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Parsing follows the machine's current culture. SpecifyKind then sets the kind to
            // Unspecified without moving the clock value, so no Local or Utc marking travels with
            // the date.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityId = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptResidentListingByDemographic rptResidentList = new RptResidentListingByDemographic();

            // The server arguments are positional, so their order must match the service method.
            // Casting the cached SecurityContext fails if the entry is absent or of another type.
            DataSet ds = rpt.GetResidentListingByCitizenship(UnitSelection, Status, LevelOfCare, AsOfDate, SortOrder, FacilityId, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            
            // Assigned before binding, so dsData and the report always share the one DataSet
            // object.
            dsData = ds;


            // The caption assignments that follow cast each named object to FieldObject and its
            // source to FormulaFieldDefinition; a missing or non-formula field throws. Names are
            // put inside single-quoted formula strings with apostrophes doubled, so Oak's Rest
            // becomes 'Oak''s Rest'.
            rptResidentList.SetDataSource(ds);



            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xdoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Citizenship'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN112'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Citizenship'";

            // Hands back the bound report with its captions filled in; the rows it prints are
            // those in dsData.
            return rptResidentList;
        }
    }
}
