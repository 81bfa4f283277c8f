/*
 * Reads the unit, as-of date, sort order, facility, status, primary payor flag and payor from the
 * Report XML, then asks the server billing report service for resident policy numbers. The
 * returned DataSet is kept in dsData, bound to the policy numbers layout, and the header formula
 * fields are filled with the facility, title, number, user and chosen filters. Every parameter is
 * parsed before the server call, so a malformed one fails before any request.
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
	
    public class RResidentPolicyNumbers
    {
	/// <summary>
	/// Set only by GetReport and null until it first runs; each call replaces it.
	/// </summary>
	public DataSet dsData;
	
	public RResidentPolicyNumbers()
	{
	}

	/// <summary>
	/// Builds the resident policy numbers report; every parameter read is required and a missing
	/// node throws.
	/// </summary>
	public ReportClass GetReport(int ReportType, int ReportID, string Params)
	{
	    
	    XmlDocument XmlDoc = new XmlDocument();
	    XmlDoc.LoadXml(Params);

	    // Int32.Parse throws a FormatException on non-numeric text, so each numeric parameter must
	    // be present and numeric.
	    int intOrgUnitID = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
	    // The kind is set to Unspecified so the server receives a plain calendar date.
	    DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value), DateTimeKind.Unspecified);
	    int intSortOrder = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
	    int intFacility = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
	    int intStatus = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value);
	    // Primary Payor is read from its Show Only choice; 0 prints as "No" and any other value as
	    // "Yes".
	    int intPrimary = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Only']/@value").Value);
	    int intPayor = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value);
		
	    // A new service proxy is created on each call, so the timeout below applies only to this
	    // request.
	    Velreto.Server.BillingReport rptDS = new Velreto.Server.BillingReport(); 

	    // Five minutes, in milliseconds.
	    rptDS.Timeout = (300000);

	   // The argument order differs from the insurance report's server call, with the as-of date
	   // second here.
	   dsData = rptDS.RptResidentPolicyNumbersSelect(intOrgUnitID, dtAsOfDate,  intStatus, intPayor, intPrimary, intSortOrder, intFacility, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
	    
	    RptResidentPolicyNumbers cryRpt = new RptResidentPolicyNumbers();
	    // The data is bound before the header fields are written. The effective date prints as
	    // MM/dd/yyyy from the parsed value, not as the raw XML text.
	    cryRpt.SetDataSource(dsData);

	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Policy #s '";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN205'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldEffectiveDate"]).DataSource).Text = "'" + dtAsOfDate.ToString("MM/dd/yyyy") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldResidentStatus"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldPrimaryOnly"]).DataSource).Text = "'" + (intPrimary == 0 ? "No" : "Yes") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.Replace("'", "''") + "'";

	    // Header values are wrapped as quoted formula literals with inner single quotes doubled.
	    // For example, Oak's Wing becomes 'Oak''s Wing'.
	    return cryRpt;
	}
    }
}
