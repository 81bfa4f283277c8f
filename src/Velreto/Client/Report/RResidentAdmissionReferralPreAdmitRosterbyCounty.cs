/*
 * Builds the county version of the admission, referral and pre-admit roster from XML parameters,
 * with two variants chosen by ReportID. It takes the same inputs as the plain roster plus a Level
 * of Care parameter. ReportID 52 reads a Primary Payor value, passes it with a flag of 1, adds a
 * payor header and caption, and labels the report FIN210. Other IDs pass zeros and get CEN119. In
 * both cases it processes DOB for the time zone, stores the DataSet in dsData, binds it to an
 * RptResidentAdmissionReferralPreAdmitRosterbyx report, and writes quoted captions into its
 * formula fields.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentAdmissionReferralPreAdmitRosterbyCounty.
    /// </summary>
    public class RResidentAdmissionReferralPreAdmitRosterbyCounty
    {
        /// <summary>
        /// Refreshed by every GetReport call with the DataSet given to the report; null until then.
        /// </summary>
        public DataSet dsData;

        public RResidentAdmissionReferralPreAdmitRosterbyCounty()
        {
        }

        /// <summary>
        /// Only ReportID 52 changes behavior; any other value takes the default branch. A missing
        /// parameter node makes the .Value access throw a NullReferenceException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Step 1
            // Create XML Document
            System.Xml.XmlDocument oDoc = new XmlDocument();
            // LoadXml will not resolve external resources referenced by the parameter string while
            // the resolver is null.
            oDoc.XmlResolver = null;
            oDoc.LoadXml(Params);

            // Step 2
            //Creating Report
            Velreto.Server.Report report = new Velreto.Server.Report();

            int nUnitID = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both dates come from culture-dependent DateTime.Parse and are marked Unspecified, so
            // no Local or UTC kind is attached when they reach the query.
            System.DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            System.DateTime dEndDate = DateTime.SpecifyKind(DateTime.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int nSortOrder = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int nFacilityID = Convert.ToInt32(oDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // XPath matching is case-sensitive, so the parameter must be named exactly 'Level of
            // Care' with a lower-case 'of'; its caption below reads the same node.
            int nLevelOfCare = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            int nAdmissionType = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
            int nReAdmit = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@value").Value.ToString());

            // Declared before the branch, but only bound to data after the query and the time-zone
            // step.
            RptResidentAdmissionReferralPreAdmitRosterbyx rptReport = new RptResidentAdmissionReferralPreAdmitRosterbyx();

            //FIN210 - A/R Admit/Pre-Admit Referral Roster by Primary Payor
            DataSet ds;
            // Assigned after the branch, once for both paths.
            string sTimeZone;
            // The payor variant is chosen once here, and again below for the captions; the two
            // tests must agree.
            if (ReportID == 52)
            {
                // Read only on this path, so the non-payor report does not require a Primary Payor
                // parameter.
                int nPrimaryPayor = int.Parse(oDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());
                // Argument order differs from the plain roster query: facility ID follows unit ID,
                // and level of care comes before sort order.
                ds = report.GetResidentAdmissionReferralPreAdmitRosterbyCounty(nUnitID, nFacilityID, dBeginDate, dEndDate, nLevelOfCare, nSortOrder, nAdmissionType, nReAdmit, nPrimaryPayor, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                // Zeros stand in for both the payor ID and the flag that the ReportID 52 path sets
                // to 1.
                ds = report.GetResidentAdmissionReferralPreAdmitRosterbyCounty(nUnitID, nFacilityID, dBeginDate, dEndDate, nLevelOfCare, nSortOrder, nAdmissionType, nReAdmit, 0, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            sTimeZone = oDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // DOB is the only column named, in the second list; the conversion uses the request's
            // TimeZone attribute and runs before binding.
            CommonFunctions.TZProcessDataSet(ds, "server", sTimeZone, new string[0], new string[] { "DOB" });
            this.dsData = ds;
            // dsData and the report share one DataSet object, so edits through either are visible
            // to both.
            rptReport.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + oDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Admission/Referral/Preadmit Roster by County'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // Step 6
            // Display Parameters

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + oDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Admission Type: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level Of Care: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Admitting Facility'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Admit Diag.'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'ReAdmit: " + oDoc.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@textvalue").Value + "'";

            // Same test as the query branch, so the Payor header and Primary Payor caption appear
            // only when a payor filtered the data. The report number follows the same choice.
            if (ReportID == 52)
            {
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Primary Payor: " + oDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN210'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN119'";
            }

            // Step 7
            // Display report
            return rptReport;
        }
    }
}
