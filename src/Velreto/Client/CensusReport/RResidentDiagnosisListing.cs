/*
 * Builds the resident listing by diagnosis Crystal report from an XML parameter string. GetReport
 * reads facility, unit, status flags, an optional discharge range, the as-of date, diagnosis type
 * flags, level of care, ICD-9 and ICD-10 choices, and five diagnosis code and version pairs for
 * each ICD version. It also reads the notes and sort order options, then makes one server call
 * with a key from the cached security context. The result is kept in ds and exposed through
 * dsData. The title and header formula fields are filled from the choices, and only the
 * DiagnosisListing table is bound before the report is returned.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;

namespace Velreto.Client.CensusReport
{
  internal class RResidentDiagnosisListing
  {
    /// <summary>
    /// ds receives the server result and dsData is set to the same reference, so both name one data
    /// set after GetReport returns.
    /// </summary>
    DataSet ds;
      public DataSet dsData;
      public RResidentDiagnosisListing()
    {
    }

      /// <summary>
      /// Params is parsed as XML with a Report root; every attribute read here except the two
      /// discharge dates is required, and a missing node or non-numeric value throws before the
      /// server call, leaving dsData as it was.
      /// </summary>
      public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
    {
        RptResidentDiagnosisListing rpt = new RptResidentDiagnosisListing();

        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(Params);
        Velreto.Server.CensusReport rcensus = new Velreto.Server.CensusReport();

        int facilityid = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
        int slectedOrg = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
        int showinhouse = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
        int showLOA = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
        int showHosp = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
        int showRef = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
        int showPre = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
        int showDis = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
        // Both discharge dates start at the current time and are overwritten only when their
        // attribute exists and parses; the empty catch blocks keep that default, so a request with
        // no discharge range still runs.
        DateTime fromDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
        DateTime toDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
        try
        {
          fromDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified);

        }
        catch
        {
        }
        try
        {
          toDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified);
        }
        catch
        {
        }
        DateTime asOfdate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
        
        // The six diagnosis-type flags are separate integer attributes of one Diagnosis Type node,
        // each read with int.Parse, so values such as "1" or "0" are expected and anything
        // non-numeric throws.
        int admission = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isAdmission").Value);
        int primary = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isPrimary").Value);
        int interim = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isInterim").Value);
        int historical = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isHistorical").Value);
        int discharge = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isDischarge").Value);
        int medicare = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@isMedicare").Value);
        int levelofcare = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
        // ICD-9 and ICD-10 are chosen by two independent flags, read from attributes whose names
        // contain a hyphen, which XPath accepts in attribute names.
        int diagVersion9 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Version']/@ICD-9").Value);
        int diagVersion10 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Version']/@ICD-10").Value);
        // These two options sit one level deeper, in a Choice child of their parameter, so the
        // path selects the Choice by name before reading its value.
        int showPrimarydiagnosisonly = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Show Primary Diagnosis Only']/Choice[@name='Show Primary Diagnosis Only']/@value").Value.ToString());
        int showAllDiagnosis = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include All Diagnosis']/Choice[@name='Show All Diagnosis']/@value").Value.ToString());
        // Diagnosis 1 to 5 each supply a code and a version ID; codes are kept as strings while
        // version IDs must parse as integers, so an empty version attribute throws even when its
        // code is empty.
        string diagnosiscode = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@DiagnosisCode").Value.ToString());
        int diagnosisVersion = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@xDiagnosisVersionID").Value.ToString());
        string diagnosiscode1 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@DiagnosisCode").Value.ToString());
        int diagnosisVersion1 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@xDiagnosisVersionID").Value.ToString());
        string diagnosiscode2 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@DiagnosisCode").Value.ToString());
        int diagnosisVersion2 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@xDiagnosisVersionID").Value.ToString());
        string diagnosiscode3 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@DiagnosisCode").Value.ToString());
        int diagnosisVersion3 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@xDiagnosisVersionID").Value.ToString());
        string diagnosiscode4 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@DiagnosisCode").Value.ToString());
        int diagnosisVersion4 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@xDiagnosisVersionID").Value.ToString());
        //ICD-10
        string diagnosiscode10 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@DiagnosisCode10").Value.ToString());
        // The same five parameters also carry ICD-10 fields in the attributes ending in 10, read
        // into diagnosiscode10 to diagnosiscode14 and diagnosisVersion10 to diagnosisVersion14.
        int diagnosisVersion10 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 1']/@xDiagnosisVersionID10").Value.ToString());
        string diagnosiscode11 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@DiagnosisCode10").Value.ToString());
        int diagnosisVersion11 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 2']/@xDiagnosisVersionID10").Value.ToString());
        string diagnosiscode12 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@DiagnosisCode10").Value.ToString());
        int diagnosisVersion12 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 3']/@xDiagnosisVersionID10").Value.ToString());
        string diagnosiscode13 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@DiagnosisCode10").Value.ToString());
        int diagnosisVersion13 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 4']/@xDiagnosisVersionID10").Value.ToString());
        string diagnosiscode14 = (xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@DiagnosisCode10").Value.ToString());
        int diagnosisVersion14 = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis 5']/@xDiagnosisVersionID10").Value.ToString());
        // Show Notes follows the same Choice pattern; its value later picks the text of
        // fldParameter8.
        int shownote = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Include Notes']/Choice[@name='Show Notes']/@value").Value.ToString());
        int sortorder = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
        // Timeout is set on the service object before the call so that it applies to this fetch.
        rcensus.Timeout = 600000;
        
        // All parsed values go to the server in one call: the ICD-9 code and version pairs come
        // before the ICD-10 pairs, followed by the notes flag, the sort order and a key from the
        // cached SecurityContext.
        this.ds = rcensus.GetResidentDiagnosisListing(facilityid, slectedOrg, showinhouse, showHosp,
            showLOA, showDis, fromDate, toDate, asOfdate, admission, primary, interim,
            historical, discharge, medicare, levelofcare, diagVersion9, diagVersion10, showPrimarydiagnosisonly,
            showAllDiagnosis, diagnosiscode, diagnosisVersion, diagnosiscode1, diagnosisVersion1, diagnosiscode2,
            diagnosisVersion2, diagnosiscode3, diagnosisVersion3, diagnosiscode4, diagnosisVersion4, diagnosiscode10,
            diagnosisVersion10, diagnosiscode11, diagnosisVersion11, diagnosiscode12, diagnosisVersion12,
            diagnosiscode13, diagnosisVersion13, diagnosiscode14, diagnosisVersion14, shownote, sortorder,
            ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

      // dsData is assigned before any formula field is set, so it already holds the fetched data
      // if a later step throws.
      dsData = ds;
      // Only the value 1 selects the primary-only title; 0 or any other number gives the All
      // title, so a value of 2 prints Resident Listing By Diagnosis - All.
      if(showPrimarydiagnosisonly == 1)
          ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource)).Text = "'Resident Listing By Diagnosis - Primary Only'";
       else 
          ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource)).Text = "'Resident Listing By Diagnosis - All'";

    
      
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource)).Text = "'CEN 157'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldUser"].DataSource)).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource)).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource)).Text = "'Unit Selected:  " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource)).Text = "'Status:  " + xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource)).Text = "'L/C:  " + xDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter4"].DataSource)).Text = "'Diagnosis Type:  " + xDoc.SelectSingleNode("/Report/Parameter[@name='Diagnosis Type']/@textvalue").Value.Replace("'", "''") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter5"].DataSource)).Text = "'As of Date:  " + asOfdate.ToString("MM/dd/yyyy") + "'";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter6"].DataSource)).Text = "'Sort Order:  " + xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

      // The diagnosis and notes lines are built as plain strings and quoted afterwards, and they
      // follow the same rule as the title: only 1 switches the text, so shownote 0 prints Show
      // Notes: No.
      String seldiag = "Diagnosis: All";
      if (showPrimarydiagnosisonly == 1)
          seldiag = "Diagnosis: Primary";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter7"].DataSource)).Text = "'" + seldiag+ "'";

      String isnote = "Show Notes: No";
      if (shownote == 1)
          isnote = "Show Notes: Yes";
      ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(rpt.ReportDefinition.ReportObjects["fldParameter8"].DataSource)).Text = "'" + isnote + "'";

      // Only the DiagnosisListing table of the returned data set is bound, to the report table of
      // the same name; if the server result has no such table, the DataTableCollection indexer
      // yields null and that null is what gets passed.
      rpt.Database.Tables["DiagnosisListing"].SetDataSource(ds.Tables["DiagnosisListing"]);
      return rpt;
    }
  }
}
