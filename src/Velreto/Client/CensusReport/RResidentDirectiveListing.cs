/*
 * Builds the Resident Directives Listing report from an XML parameter string. It reads the
 * facility, unit, directive type, status flags, discharge date range, comment choice and sort
 * order. It passes them, with a key from the cached SecurityContext, to the CensusReport proxy. It
 * then writes the header formulas and binds the returned tables to the main report and its two
 * subreports. Text taken from the XML has its single quotes doubled so it stays inside the quoted
 * formula strings.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Client.Report;
using Velreto.Server;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.CensusReport;

namespace Velreto.Client.CensusReport
{
    class RResidentDirectiveListing
    {
        /*fields********************/
        private DataSet ds;
        /// <summary>
        /// Holds the dataset from the last GetReport call so callers can reach the raw rows; it
        /// stays null until GetReport has run.
        /// </summary>
        public DataSet dsData;
        public RResidentDirectiveListing()
        {
        }
        /*end constructor*****************/


        /// <summary>
        /// builds the resident directives listing report
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            RptResidentDirectiveListing myReport = new RptResidentDirectiveListing();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);
            Velreto.Server.CensusReport myProxy = new Velreto.Server.CensusReport();
            // These lookups have no fallback. If an attribute is missing, SelectSingleNode returns
            // null and reading Value throws, and a non-numeric value makes the parse throw, so the
            // whole report fails.
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int intOrgUnitID = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int intDirectiveType = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Advance Directive Type']/@value").Value.ToString());
            int intInHouse = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int intLOA = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int intHospital = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int intReferral = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            int intPreadmit = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            int intDischarged = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // Both discharge dates start as the current time and keep it when their attribute is
            // missing or unparseable, because the try blocks below swallow the exception. For
            // example, with only DischargeBeginDate set, the range runs from that date to now.
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            try
            {
                dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }
            try
            {
                dtEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }
            // Show Comments is read from a Choice element under Include Comments rather than from
            // a plain value attribute. Its number goes to the server and also picks the header
            // text below.
            int intComments = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Include Comments']/Choice[@name='Show Comments']/@value").Value.ToString());
            int intSortOrder = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // The timeout is set before the fetch so that it governs that call.
            myProxy.Timeout = 600000;
            // Arguments are positional, so this order (hospital before LOA, preadmit before
            // referral) must match the proxy's signature, not the order in which the values were
            // read above.
            ds = myProxy.GetResidentDirectiveListing_Select(intOrgUnitID, intDirectiveType, dtBeginDate, dtEndDate, intInHouse, intHospital, intLOA, intPreadmit, intReferral, intDischarged, intComments, intSortOrder, intFacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = ds;
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Directives Listing'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN 156'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Unit Selected:  " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            // Only the value 1 prints Yes; 0 or any other number prints No.
            if (intComments == 1)
            {
                ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Show Comments: Yes'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Show Comments: No'";
            }
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Status:  " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Directive Type:  " + doc.SelectSingleNode("/Report/Parameter[@name='Advance Directive Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Sort Order:  " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";

            // Binding is by table name, so the returned dataset has to carry tables named
            // DirectiveListing, ContactAddress and ContactPhone. The address and phone subreports
            // are each bound separately to their own table.
            myReport.Database.Tables["DirectiveListing"].SetDataSource(ds.Tables["DirectiveListing"]);
            myReport.Subreports["address"].Database.Tables["ContactAddress"].SetDataSource(ds.Tables["ContactAddress"]);
            myReport.Subreports["phone"].Database.Tables["ContactPhone"].SetDataSource(ds.Tables["ContactPhone"]);


            return myReport;
        }// end GetReport
    }
}
