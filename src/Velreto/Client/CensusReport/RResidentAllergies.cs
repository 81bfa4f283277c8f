/*
 * Builds the resident allergies Crystal report from an XML parameter string. GetReport reads the
 * unit, as-of date, allergy type, status flags, an optional discharge range, sort order and
 * facility from attributes under /Report. It fetches rows from the server census service, passing
 * a key from the cached security context. It then runs the time-zone step over the data set, binds
 * the result and fills the header formula fields. The fetched data set stays reachable through
 * dsData after the call.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;

namespace Velreto.Client.CensusReport
{
    public class RResidentAllergies
    {
        /// <summary>
        /// Holds the data set fetched by the last successful GetReport call, after the time-zone
        /// step, so a caller can read the same rows the report is bound to; it stays null until
        /// then.
        /// </summary>
        public DataSet dsData;
            public RResidentAllergies()
        {
        }

        /// <summary>
        /// Params must be XML with a Report root, and every attribute read here except the two
        /// discharge dates is required: a missing node throws NullReferenceException on .Value and
        /// a non-numeric value throws FormatException, both before the server is called.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(Params);

            Velreto.Server.CensusReport rcensus = new Velreto.Server.CensusReport();
           
            int slectedOrg = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind marks the parsed date as Unspecified, so it carries neither a local nor
            // a UTC kind when it is passed to the server.
            DateTime asOfdate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int alleryType = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Allergy Type']/@value").Value.ToString());
            // Each status flag is a separate integer attribute of the one Status parameter node;
            // for example InHouse="1" gives showinhouse 1.
            int showinhouse = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int showHosp = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int showLOA = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int showPre = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            int showRef = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            int showDis = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            DateTime fromDate;
            // The discharge range is optional: if the attribute is absent or does not parse, the
            // catch falls back to the current time, so a request without a discharge range still
            // produces a report.
            try
            {
                fromDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                fromDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            }

            DateTime toDate;
            try
            {
                toDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                toDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            }
            int sortOrder = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int facilityid = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The key comes from the SecurityContext cached under that name; if the cache returns
            // null there, the cast yields null and the GenerateKey call throws.
            string securityKey = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey();

            DataSet dsdata = new DataSet();
            dsdata = rcensus.RptResidentAllergyListing(slectedOrg, asOfdate, alleryType, showinhouse, showHosp, showLOA,
                showPre, showRef, showDis, fromDate, toDate, sortOrder, facilityid, securityKey);


            // TimeZone is required and is applied to the server data before binding, so the report
            // is bound to the data set as it stands after this step; DOB is the only column name
            // passed, in the second array.
            string strTZ = xDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            //transform the data set based on the timezone
            
           
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsdata, "server", strTZ,
                new string[] { }, new string[] { "DOB" });
           
            dsData = dsdata;
            // The report is bound to the whole data set rather than to one named table.
            RptResidentAllergiesListing rpt = new RptResidentAllergiesListing();
            // Crystal formula text must be a quoted literal, which is why each header value is
            // wrapped in single quotes. A quote inside a name is doubled so it does not break the formula.
            rpt.SetDataSource(dsdata);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource)).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource)).Text = "'Resident Allergies Listing'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource)).Text = "'CEN159'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldUser"].DataSource)).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource)).Text = "'Unit Selected: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource)).Text = "'Status: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource)).Text = "'As of Date: " + xDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter4"].DataSource)).Text = "'Allergy Type: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Allergy Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource)).Text = "'Sort Order: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
            return rpt;
        }

    }
}
