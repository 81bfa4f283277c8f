/*
 * Builds the admission, referral and pre-admit roster report from XML parameters, in two variants
 * chosen by ReportID. With ReportID 50 it reads a Primary Payor parameter and passes it to the
 * server query with a flag of 1. That variant also adds a payor column header and caption and
 * labels the report FIN208. Any other ReportID passes 0 for both and labels it CEN117. Both paths
 * apply the DOB time-zone processing, keep the DataSet in dsData, bind it, and fill the facility,
 * title, user and parameter captions as quoted Crystal string literals.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Windows.Forms;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentAdmissionReferralPreAdmitRoster.
    /// </summary>
    public class RResidentAdmissionReferralPreAdmitRoster
    {
        /// <summary>
        /// Set on each GetReport call to the DataSet bound to the report; null before the first
        /// call.
        /// </summary>
        public DataSet dsData;

        public RResidentAdmissionReferralPreAdmitRoster()
        {
        }

        /// <summary>
        /// ReportID picks the variant; any value other than 50 takes the default path. Each XPath
        /// below must match, or .Value on the null node throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            System.Xml.XmlDocument oDoc = new XmlDocument();
            // Clearing the resolver keeps LoadXml from retrieving external resources named in the
            // parameter XML.
            oDoc.XmlResolver = null;
            oDoc.LoadXml(Params);

            // Step 2
            // Get report data
            Velreto.Server.Report report = new Velreto.Server.Report();

            int nUnitID = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse reads the text under the current culture, and SpecifyKind marks the
            // result Unspecified, so it reaches the server call without a Local or UTC kind.
            System.DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            System.DateTime dEndDate = DateTime.SpecifyKind(DateTime.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int nSortOrder = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int nFacilityID = Convert.ToInt32(oDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Admission Type and ReAdmit are both required, even though ReAdmit only adds a
            // caption and a query argument.
            int nAdmissionType = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
            int nReAdmit = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@value").Value.ToString());

            RptResidentAdmissionReferralPreAdmitRoster rptReport = new RptResidentAdmissionReferralPreAdmitRoster();


            // Left unassigned here because both branches below assign ds before it is used.
            DataSet ds;
            string sTimeZone;
            //FIN208 - A/R Admit/Pre-Admit Referral Roster by Primary Payor
            if (ReportID == 50)
            {
                // Primary Payor is read only for ReportID 50, so the other variant works when that
                // parameter is absent.
                int nPrimaryPayor = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());
                ds = report.GetResidentAdmissionReferralPreAdmitRoster(nUnitID, dBeginDate, dEndDate, nAdmissionType, nSortOrder, nFacilityID, nReAdmit, nPrimaryPayor, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                // Zero takes the place of the payor ID, and zero replaces the flag that the
                // ReportID 50 branch sets to 1.
                ds = report.GetResidentAdmissionReferralPreAdmitRoster(nUnitID, dBeginDate, dEndDate, nAdmissionType, nSortOrder, nFacilityID, nReAdmit, 0, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            sTimeZone = oDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The time-zone step runs after either query and before binding, so both variants show
            // DOB the same way.
            CommonFunctions.TZProcessDataSet(ds, "server", sTimeZone, new string[0], new string[] { "DOB" });
            this.dsData = ds;
            // The same DataSet is stored in dsData and bound, so later changes to one are seen
            // through the other.
            rptReport.SetDataSource(ds);

            // Step 5
            // Disply facility name and report name
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + oDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Admission/Referral/Preadmit Roster'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // Step 6
            // Display Parameters

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + oDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'ReAdmit: " + oDoc.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Admission Type: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value.Replace("'", "''") + "'";

            // Repeats the earlier ReportID test, so the payor header and caption appear only when
            // the query was given a payor. The report number follows the same choice.
            if (ReportID == 50)
            {
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Primary Payor: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN208'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN117'";
            }

            // Step 7
            // Display report
            return rptReport;
        }
    }
}
