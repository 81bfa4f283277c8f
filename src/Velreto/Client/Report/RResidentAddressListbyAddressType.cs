/*
 * Builds the resident address list by address type report from an XML parameter string. GetReport
 * reads unit, status, level of care, sort order, facility and address type from that XML as
 * integers. It fetches a DataSet from the server report proxy, passing a key generated from the
 * cached SecurityContext. It then runs the DOB column through the time-zone routine and binds the
 * data to a new report. Finally it writes header and parameter captions into the report's formula
 * fields as quoted string literals, and keeps the DataSet in dsData.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentAddressListbyAddressType.
    /// </summary>
    public class RResidentAddressListbyAddressType
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call; it is null until the first call and
        /// replaced on each later one.
        /// </summary>
        public DataSet dsData;

        public RResidentAddressListbyAddressType()
        {
        }

        /// <summary>
        /// Every XPath queried below must match, because SelectSingleNode returns null for a
        /// missing node and the following .Value then throws a NullReferenceException. Non-numeric
        /// values make int.Parse throw a FormatException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Step 1
            //Create XmlDocument
            XmlDocument oDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources such as a DTD named in
            // the parameter string.
            oDoc.XmlResolver = null;
            oDoc.LoadXml(Params);

            // Step 2
            // Get report data
            Velreto.Server.Report report = new Velreto.Server.Report();
            report.Timeout = 600000;

            // The unit is identified by its OrgUnitID attribute, not @value like the other
            // parameters; the caption later uses OrgUnitName from the same node.
            int nUnitID = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int nStatus = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int nLevelOfCare = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            int nSortOrder = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // FacilityID is an attribute of the root Report element rather than a Parameter child.
            int nFacilityID = Convert.ToInt32(oDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int nAddressType = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Address Type']/@value").Value.ToString());

            // Step 3
            //Load report
            RptResidentAddressListbyAddressType rptReport = new RptResidentAddressListbyAddressType();

            // Step 4
            // Set Data Source
            DataSet ds = report.GetResidentAddressListbyAddressType(nUnitID, nStatus, nLevelOfCare, nAddressType, nSortOrder, nFacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string sTimeZone = oDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The conversion runs before SetDataSource, so the report binds the adjusted values.
            // Only DOB is named, in the second column list; the first list is empty.
            CommonFunctions.TZProcessDataSet(ds, "server", sTimeZone, new string[0], new string[] { "DOB" });
            this.dsData = ds;
            rptReport.SetDataSource(ds);

            // Step 5
            // Disply facility name and report name
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + oDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Address List By Address Type'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN114'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // Step 6
            // Display Parameters
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            // Each caption is a Crystal formula string literal, so values are wrapped in single
            // quotes and embedded quotes are doubled: a unit named St. Ann's becomes 'Unit
            // Selected: St. Ann''s'.
            Object objParam2 = ((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)objParam2).Text = "'Status: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            // Captions show the @textvalue display text, while the query above used the numeric
            // @value of the same parameter.
            Object objParam4 = ((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((FormulaFieldDefinition)objParam4).Text = "'Level of Care: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Address Type: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Address Type']/@textvalue").Value.Replace("'", "''") + "'";
            // Step 7
            // Display report
            return rptReport;
        }
    }
}
