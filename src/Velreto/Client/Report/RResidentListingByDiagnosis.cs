/*
 * Builds the resident listing by diagnosis. GetReport reads a much larger set of XML filters:
 * unit, status, level of care, the as-of date, sort order, the diagnosis type flags, the ICD
 * version flags, two show choices, and five diagnosis slots with two codes and two version ids
 * each. It sends all of these in a single positional call to the server report service, together
 * with a key from the cached security context. The returned DataSet goes through
 * CommonFunctions.TZProcessDataSet with the report's TimeZone attribute. It is then kept in dsData
 * and bound to a RptResidentListingByDiagnosis report. Finally, each caption formula field is set
 * through the reused fldDef variable, and the title depends on the primary-only choice.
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
    /// Uses its own report class, RptResidentListingByDiagnosis, rather than the demographic
    /// layout, and keeps only dsData between calls.
    /// </summary>
    public class RResidentListingByDiagnosis
    {
        /// <summary>
        /// Refers to the DataSet that is processed for time zone and then bound, so callers read
        /// the same rows the report shows. It is null until a call reaches the assignment after
        /// TZProcessDataSet.
        /// </summary>
        public DataSet dsData;

        public RResidentListingByDiagnosis()
        { }

        public CrystalDecisions.CrystalReports.Engine.ReportClass
                     GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so nothing is requested from the
            // server for bad input.
            xdoc.LoadXml(Params);
            // Created before any parameter is read, but not used until every value below has
            // parsed without error.
            Velreto.Server.Report rpt = new Velreto.Server.Report();
            // Every SelectSingleNode path in this method must match. A null node makes .Value
            // throw NullReferenceException, and text that is not an integer makes int.Parse throw
            // FormatException.
            int UnitSelection = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int Status = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            int LevelOfCare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
            // Parsed with the current culture's date order, then marked Unspecified so the ticks
            // are kept but no Local or Utc kind goes with them.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // The six Diagnosis Type flags are attributes on one Parameter element and must all be
            // present as integers. A flag of "1" is parsed to 1 and passed through unchanged.
            int isAdmission = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isAdmission").Value);
            int isPrimary = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isPrimary").Value);
            int isInterim = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isInterim").Value);
            int isHistorical = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isHistorical").Value);
            int isDischarge = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isDischarge").Value);
            int isMedicare = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isMedicare").Value);
            // The version flags are read from attributes named ICD-9 and ICD-10 on the Diagnosis
            // Version parameter; XPath accepts the hyphen in an attribute name.
            int isICD9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Version']/@ICD-9").Value);
            int isICD10 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Version']/@ICD-10").Value);
            // These two choices come from a Choice child inside each Parameter, not from an
            // attribute on the Parameter itself.
            int showAllDiagnosis = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Include All Diagnosis']/Choice[@name='Show All Diagnosis']/@value").Value.ToString());
            // Besides being sent to the server, showPrimaryOnly selects the report title further
            // down.
            int showPrimaryOnly = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Show Primary Diagnosis Only']/Choice[@name='Show Primary Diagnosis Only']/@value").Value.ToString());
           
            
            // Each of Diagnosis 1 to 5 must carry DiagnosisCode and an integer xDiagnosisVersionID
            // even when the slot is not filled in. An empty version attribute makes int.Parse
            // throw, while an empty code is simply passed on as an empty string.
            string diagnosisCode1 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@DiagnosisCode").Value.ToString();
            int DiagnosisICDVersion1 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@xDiagnosisVersionID").Value.ToString());
            string diagnosisCode2 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@DiagnosisCode").Value.ToString();
            int DiagnosisICDVersion2 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@xDiagnosisVersionID").Value.ToString());
            string diagnosisCode3 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@DiagnosisCode").Value.ToString();
            int DiagnosisICDVersion3 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@xDiagnosisVersionID").Value.ToString());
            string diagnosisCode4 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@DiagnosisCode").Value.ToString();
            int DiagnosisICDVersion4 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@xDiagnosisVersionID").Value.ToString());
            string diagnosisCode5 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@DiagnosisCode").Value.ToString();
            int DiagnosisICDVersion5 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@xDiagnosisVersionID").Value.ToString());
            // The variables ending in _9 are read from the DiagnosisCode10 and
            // xDiagnosisVersionID10 attributes of the same five slots, so each slot supplies two
            // code and version pairs.
            string diagnosisCode1_9 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@DiagnosisCode10").Value.ToString();
            int DiagnosisICDVersion1_9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@xDiagnosisVersionID10").Value.ToString());
            string diagnosisCode2_9 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@DiagnosisCode10").Value.ToString();
            int DiagnosisICDVersion2_9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@xDiagnosisVersionID10").Value.ToString());
            string diagnosisCode3_9 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@DiagnosisCode10").Value.ToString();
            int DiagnosisICDVersion3_9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@xDiagnosisVersionID10").Value.ToString());
            string diagnosisCode4_9 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@DiagnosisCode10").Value.ToString();
            int DiagnosisICDVersion4_9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@xDiagnosisVersionID10").Value.ToString());
            string diagnosisCode5_9 = xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@DiagnosisCode10").Value.ToString();
            int DiagnosisICDVersion5_9 = int.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@xDiagnosisVersionID10").Value.ToString());


            // Convert.ToInt32 on the FacilityID text throws FormatException for a non-numeric
            // value, just as int.Parse does.
            int FacilityId = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Created before the server call, but it receives no data until SetDataSource below.
            RptResidentListingByDiagnosis rptResidentList = new RptResidentListingByDiagnosis();

            // Every argument is positional: the filters and flags come first, then the five code
            // and version pairs, then the five pairs read from the 10-suffixed attributes, then
            // date, sort order, facility and key. Swapping two arguments of the same type would
            // still compile, so the order must be checked against the service method.
            DataSet ds = rpt.GetResidentListingByDiagnosis(UnitSelection
                                                        , Status
                                                        , LevelOfCare
                                                        , showAllDiagnosis
                                                        , showPrimaryOnly
                                                        , isAdmission
                                                        , isPrimary
                                                        , isInterim
                                                        , isHistorical
                                                        , isDischarge
                                                        , isMedicare
                                                        , isICD9
                                                        , isICD10
                                                        , diagnosisCode1
                                                        , DiagnosisICDVersion1
                                                        , diagnosisCode2
                                                        , DiagnosisICDVersion2
                                                        , diagnosisCode3
                                                        , DiagnosisICDVersion3
                                                        , diagnosisCode4
                                                        , DiagnosisICDVersion4
                                                        , diagnosisCode5
                                                        , DiagnosisICDVersion5
                                                        , diagnosisCode1_9
                                                        , DiagnosisICDVersion1_9
                                                        , diagnosisCode2_9
                                                        , DiagnosisICDVersion2_9
                                                        , diagnosisCode3_9
                                                        , DiagnosisICDVersion3_9
                                                        , diagnosisCode4_9
                                                        , DiagnosisICDVersion4_9
                                                        , diagnosisCode5_9
                                                        , DiagnosisICDVersion5_9
                                                        , AsOfDate
                                                        , SortOrder
                                                        , FacilityId
                                                        , ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The TimeZone attribute is required; a missing one throws here, after the server has
            // already returned data.
            string TimeZone = xdoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The DataSet is passed with "server", the report's TimeZone, an empty first column
            // list and DOB in the second list. The same ds reference is then stored and bound, so
            // whatever this call does to that object is what the report shows.
            CommonFunctions.TZProcessDataSet(ds, "server", TimeZone, new string[] { }, new string[] { "DOB" });

            // Assigned after the time zone step, so dsData holds the processed data rather than
            // the raw server result.
            dsData = ds;

            // Bound before the captions are written; the formula fields below use the layout's
            // named report objects, not columns of ds.
            rptResidentList.SetDataSource(ds);

            // Reused for each caption: it is reassigned to a named field's DataSource, then cast
            // to FormulaFieldDefinition, so a field that is not a formula throws
            // InvalidCastException.
            FieldDefinition fldDef;

            // Looking up fldFacilityName and casting it to FieldObject requires the layout to
            // contain a field object with that name.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'" + xdoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // The title field is fetched once, and the branch below then decides which text it
            // gets.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;

            // Only the value 1 picks the primary-only title. Any other value, such as 0 or 2,
            // gives the All title.
            if (showPrimaryOnly == 1)
            {
                ((FormulaFieldDefinition)fldDef).Text = "'Resident Listing By Diagnosis - Primary Only'";
            }
            else
            {
                ((FormulaFieldDefinition)fldDef).Text = "'Resident Listing By Diagnosis - All'";
            }

            // The report number is a constant formula string and does not depend on the
            // parameters.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'CEN113'";

            // The user name comes from the cached SecurityContext again, with apostrophes doubled,
            // so Oak's becomes 'Oak''s' inside the formula.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldUser"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // Shows OrgUnitName, the text name of the selected unit, rather than the OrgUnitID
            // sent to the server.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'Unit Selected: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // The status and level-of-care captions use each parameter's textvalue attribute, not
            // the numeric value that was sent.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'Status: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";

            // Prefixed with L/C and quoted with apostrophes doubled, the same way as the status
            // caption.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'L/C: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";

            // Shows the As of Date attribute text exactly as received, not the DateTime value
            // after parsing.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'As of Date: " + xdoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            // The Diagnosis Type caption reads that parameter's textvalue attribute, which is
            // separate from the six flag attributes parsed above.
            fldDef = ((FieldObject)rptResidentList.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;

            ((FormulaFieldDefinition)fldDef).Text = "'Diagnosis Type: " + xdoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@textvalue").Value.Replace("'", "''") + "'";

            // The returned report is bound to the same DataSet held in dsData and has every
            // caption set.
            return rptResidentList;
        }
    }
}
