/*
 * Reads the unit, status, county, as-of date, sort order, facility and primary payor from the
 * Report XML and asks the server billing report service for the county listing. It then shifts
 * admit dates to the report's time zone, binds the rows to the county listing layout and fills the
 * header formula fields with the title, the report number, the user and the chosen filters. The
 * same DataSet is kept in dsData for callers. Every parameter is parsed before the server call, so
 * a bad one fails before any request is sent.
 */
namespace Velreto.Client.BillingReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Xml;
    using Velreto.Client.Common;
    using Velreto.Server;
    using Velreto.ServerProxy;

    public class RResidentListingByCounty
    {
	public DataSet dsData;
	
	public RResidentListingByCounty()
	{
	}

	/// <summary>
	/// Builds the resident listing by county report; all parameters are required and a missing node
	/// throws.
	/// </summary>
	public ReportClass GetReport(int ReportType, int ReportID, string Params)
	{
	    XmlDocument XmlDoc = new XmlDocument();
	    XmlDoc.LoadXml(Params);
	    Velreto.Server.BillingReport rptDS = new Velreto.Server.BillingReport();

	    // Five minutes, in milliseconds.
	    rptDS.Timeout = (300000);

	    // Int32.Parse throws a FormatException on non-numeric text, so each of these values must
	    // be present and numeric.
	    int intOrgUnitID = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
	    int intResidentStatus = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value);
	    int intCounty = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='County']/@value").Value);
	    DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value), DateTimeKind.Unspecified);
	    int intSortOrder = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
	    int intFacility = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
	    int intPrimary = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value);

	    RptResidentListingByCounty cryRpt = new RptResidentListingByCounty();

	    DataSet ds;

	    // The server call takes seven plain values plus the key. An int pair passed in the wrong
	    // order still compiles and silently filters on the wrong value, so this order must match
	    // the server method's signature.
	    ds = rptDS.GetResidentListingByCounty(intOrgUnitID, dtAsOfDate, intResidentStatus, intCounty, intPrimary, intFacility, intSortOrder, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

	    // dsData and ds refer to the same DataSet object.
	    dsData = ds;
	    // Converts AdmitDate values from server time to the report's time zone before binding, so
	    // the data must be converted before SetDataSource.
	    CommonFunctions.TZProcessDataSet(ds, "server", XmlDoc.SelectSingleNode("/Report/@TimeZone").Value, new string[] 
					     { "AdmitDate" }, new string[] 
	{  });
	    // The header fields set after binding take formula text, so each value is wrapped as a
	    // quoted literal with inner quotes doubled. For example, Oak's Wing becomes 'Oak''s Wing'.
	    // The user shown comes from the cached SecurityContext rather than the XML UserName
	    // attribute, and the as-of date prints as the raw XML text, not reformatted.
	    cryRpt.SetDataSource(ds);

	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing by County'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN148'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Primary Payor: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Status: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'County: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='County']/@textvalue").Value.Replace("'", "''") + "'";
	   
	    return cryRpt;
	}
    }
}
