/*
 * Builds the resident listing by marital status. GetReport parses filter values from the XML
 * parameter string and calls the server report service with them and a key from the cached
 * security context. It stores the returned DataSet in dsData and binds it to the shared
 * RptResidentListingByDemographic layout. It then sets the layout's formula fields: facility name,
 * a title, report number, user name, four parameter captions, and Marital Status as the
 * demographic caption.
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
    /// Its only state is dsData, which each call to GetReport overwrites.
    /// </summary>
    public class RResidentListingByMaritalStatus
    {
        /// <summary>
        /// The same DataSet object that the returned report is bound to, so callers can read the
        /// printed rows. It is null until a GetReport call reaches the assignment.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByMaritalStatus()
        { }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
                     GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdoc = new XmlDocument();
            // Malformed XML makes LoadXml throw XmlException, so no server request is sent for it.
            xdoc.LoadXml(Params);
            Velreto.Server.Report rpt = new Velreto.Server.Report();


            // Every node read here is required. A null node makes .Value throw
            // NullReferenceException, and non-integer text makes int.Parse throw FormatException.
            // For example, Sort Order value="2" gives SortOrder 2.
            int UnitSelection = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LevelOfCare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Parsing uses the current culture's day and month order. SpecifyKind then gives the
            // result the Unspecified kind and keeps its clock value.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityId = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptResidentListingByDemographic rptResidentList = new RptResidentListingByDemographic();

            // The server method takes its arguments by position in this order. The cached
            // SecurityContext cast throws if the entry is absent or of another type.
            DataSet ds = rpt.GetResidentListingByMaritalStatus(UnitSelection, Status, LevelOfCare, AsOfDate, SortOrder, FacilityId, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            
            // Assigned before binding, so dsData and the report refer to the same DataSet.
            dsData = ds;


            // The captions that follow are Crystal formula strings in single quotes, so an apostrophe
            // in a name is doubled to keep the formula valid.
            rptResidentList.SetDataSource(ds);



            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xdoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Marital Status '";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN110'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            ((FormulaFieldDefinition)((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Marital Status'";

            // The captions set above depend on FieldObject and FormulaFieldDefinition casts of
            // named report objects, so a renamed or non-formula field throws. The returned report
            // shows the rows in dsData.
            return rptResidentList;
        }
    }
}
