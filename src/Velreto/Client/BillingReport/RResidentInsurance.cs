/*
 * Builds a filled Crystal Reports resident insurance report from an XML parameter string.
 * GetReport reads the unit, as-of date, sort order, payor, status, primary-payor flag and facility
 * from the XML, plus level of care and a notes flag for some report IDs. It passes these, with a
 * key from the cached SecurityContext, to a server select and stores the resulting DataSet in
 * dsData. ReportID then picks one of three layouts, which is bound to that data and given quoted
 * header text through its formula fields.
 */
namespace Velreto.Client.BillingReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.Data;
    using System.Xml;
    using Velreto.Client.Common;
    using Velreto.Server;
    using Velreto.ServerProxy;

    public class RResidentInsurance
    {
	/// <summary>
	/// Replaced on every GetReport call with the server result, and the same DataSet becomes the
	/// report's data source, so callers can read the rows behind the last report.
	/// </summary>
	public DataSet dsData;
	
	public RResidentInsurance()
	{
	}

	/// <summary>
	/// If a required parameter is missing, SelectSingleNode returns null and reading .Value throws.
	/// ReportID decides which extra parameters are read, which layout is used and which title and
	/// number are shown.
	/// </summary>
	public ReportClass GetReport(int ReportType, int ReportID, string Params)
	{
	    
	    int intOrgUnitID;
	    DateTime dtAsOfDate;
	    // Starts at 0 because only some report IDs read it, yet it is always passed to the server;
	    // intLevelofCare below works the same way.
	    int intSortOrder2=0;
	    int intSortOrder1;
	    int intLevelofCare=0;
	    int intStatus;
	    int intPayor;
	    int intPrimary;
	    int intFacility;
	    int intIncludeNotes;
	    Velreto.Server.BillingReport rptDS;
	    ReportClass cryRpt;
	    RptResidentInsurance cryRpt1;
	    RptResidentInsurancebyPlan cryRptbyPlan;
	    RptResidentInsurancebyLOC cryRptbyLOC;
	
	    XmlDocument XmlDoc = new XmlDocument();
	    XmlDoc.LoadXml(Params);
	    intOrgUnitID = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
	    // SpecifyKind keeps the parsed clock time but marks it Unspecified, so any Local or Utc
	    // kind from parsing is dropped before the date goes to the server and into
	    // fldEffectiveDate.
	    dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value), DateTimeKind.Unspecified);
	
	    // IDs 43, 170 and 268 read two sort levels. All other IDs read the single "Sort Order"
	    // parameter and send 0 as the second level.
	    if (ReportID == 43 || ReportID == 170 || ReportID == 268)
	    {
		intSortOrder2 = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order Level 2']/@value").Value);
		intSortOrder1 = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order Level 1']/@value").Value);
	    }
	    else
	    {
		intSortOrder1 = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
	    }
	    // Only IDs 45 and 270, the by-level-of-care layouts, read this parameter.
	    if (ReportID == 45 || ReportID == 270)
	    {
		intLevelofCare = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value);
	    }
	    
	    intFacility = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
	    intPayor = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value);
	    intStatus = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value);
	    // Read from the "Show Only" choice under "Primary Payor". Any nonzero value later prints
	    // "Yes" in fldPrimaryOnly.
	    intPrimary = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Only']/@value").Value);
	    
	    // Include Notes is optional. The empty catch swallows a missing node or a non-numeric
	    // value alike, leaving 0, which prints "Include Notes: No".
	    intIncludeNotes = 0;
	    
	    try
	    {
		intIncludeNotes = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Notes']/Choice[@name='Include Notes']/@value").Value);
	    }
	    catch { }

	    rptDS = new Velreto.Server.BillingReport(); 

	    rptDS.Timeout = (300000);

	    // The arguments are positional, so their order must match the server method. The cast
	    // fails if the cache holds no SecurityContext.
	    dsData = rptDS.RptResidentInsuranceSelect(intOrgUnitID, intStatus, intPayor, intPrimary, dtAsOfDate, intSortOrder1, intSortOrder2, intFacility, intLevelofCare, intIncludeNotes, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
	    
	   // All three layouts are created, but only the one chosen below is returned.
	   cryRpt1 = new RptResidentInsurance();
	   cryRptbyPlan = new RptResidentInsurancebyPlan();
	   cryRptbyLOC = new RptResidentInsurancebyLOC();

	   // IDs 44 and 269 get the by-plan layout, and 45 and 270 the by-level-of-care layout. Every
	   // other ID, including 43, 170 and 268, gets the default layout.
	   if (ReportID == 44 || ReportID == 269)
	    {
		cryRpt = cryRptbyPlan;
	    }
	    else if (ReportID == 45 || ReportID == 270)
	    {
		cryRpt = cryRptbyLOC;
	    }
	    else
	    {
		cryRpt = cryRpt1;
	    }
	    
	    // Each formula text after this is built as a Crystal string literal wrapped in single
	    // quotes, with embedded apostrophes doubled. For example, the facility name O'Neil becomes
	    // 'O''Neil'.
	    cryRpt.SetDataSource(dsData);
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
	    // Each pair of IDs (44/269, 45/270, 268/other) shares a title but shows a different report
	    // number. The level-of-care branches also print the chosen level's text, and the
	    // default-layout branches print the notes flag.
	    if (ReportID == 44)
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance by Plan'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN202'";
	    }
	    else if (ReportID == 269)
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance by Plan'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'CEN162'";
	    }
	    else if (ReportID == 45)
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance by Level of Care'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN203'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
	    }
	    else if (ReportID == 270)
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance by Level of Care'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'CEN163'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
	    }
	    else if (ReportID == 268)
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'CEN161'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldIncludeNotes"]).DataSource).Text = "'" + (intIncludeNotes == 0 ? "Include Notes: No" : "Include Notes: Yes") + "'";
	    }
	    else
	    {
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Resident Insurance'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN201'";
		((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldIncludeNotes"]).DataSource).Text = "'" + (intIncludeNotes == 0 ? "Include Notes: No" : "Include Notes: Yes") + "'";
	    }
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldEffectiveDate"]).DataSource).Text = "'" + dtAsOfDate.ToString("MM/dd/yyyy") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldResidentStatus"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldPrimaryOnly"]).DataSource).Text = "'" + (intPrimary == 0 ? "No" : "Yes") + "'";

	    // The caller receives the chosen layout with its data source and every header formula
	    // already set.
	    return cryRpt;
	}
    }
}
