/*
 * Collects the unit, as-of date, sort order, facility and discharge options from the Report XML
 * and packs them into a one-row "Roster" table. That table goes to the server roster call, and the
 * returned DataSet is bound to the roster layout and kept in dsData before the header formula
 * fields are written. Discharge dates are optional: they reach the server as DBNull when absent or
 * unparsable, and print as empty text through GetOptionalValue when the discharge flag is 1.
 */
namespace Velreto.Client.BillingReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.Data;
    using System.Xml;
    using Velreto.Client.Common;
    using Velreto.ServerProxy;
    using Velreto.Server;
    
    public class RResidentNursingHomeRoster
    {
	public DataSet dsData;
	
	public RResidentNursingHomeRoster()
	{
	}

	/// <summary>
	/// Builds the nursing home roster; its parameters go to the server as a one-row DataSet rather
	/// than separate arguments.
	/// </summary>
	public ReportClass GetReport(int ReportType, int ReportID, string Params)
	{
	    XmlDocument XmlDoc = new XmlDocument();
	    XmlDoc.LoadXml(Params);

	    int intOrgUnitID = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
	    DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value), DateTimeKind.Unspecified);
	    int intSortBy = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
	    int intFacility = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value);

	    // Column names and types here form the contract with the server call, so they must match
	    // what it reads.
	    DataSet dsParams = new DataSet();
	    // The table is then addressed as Tables[0], which works only because it is the only table
	    // in dsParams.
	    dsParams.Tables.Add("Roster");
	    dsParams.Tables[0].Columns.Add(new DataColumn("UnitID", typeof(System.Int32)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("Discharged", typeof(System.Int32)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("DischargeBeginDate", typeof(System.DateTime)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("DischargeEndDate", typeof(System.DateTime)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("AsOfDate", typeof(System.DateTime)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("SortOrder", typeof(System.Int32)));
	    dsParams.Tables[0].Columns.Add(new DataColumn("FacilityID", typeof(System.Int32)));

	    DataRow rData;
	    // NewRow gives a row with the table's schema that is not yet part of the table. Without
	    // the Rows.Add below, the server would receive an empty Roster table.
	    rData = dsParams.Tables[0].NewRow();
	    rData["UnitID"] = intOrgUnitID;
	    rData["AsOfDate"] = dtAsOfDate;
	    rData["SortOrder"] = intSortBy;
	    rData["FacilityID"] = intFacility;
	    // Include Discharge is required even though the dates are not; a missing node throws here.
	    rData["Discharged"] = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@value").Value); // 0 = no, 1 = yes
	    // Discharge dates are optional; a missing or unparsable date is sent as DBNull so the
	    // server sees no bound.
	    try
	    {
		rData["DischargeBeginDate"] = DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@DischargeBeginDate").Value);
	    }
	    catch	
	    {
		rData["DischargeBeginDate"] = DBNull.Value;
	    }
	    try
	    {
		rData["DischargeEndDate"] = DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@DischargeEndDate").Value);
	    }
	    catch
	    {
		rData["DischargeEndDate"] = DBNull.Value;
	    }
	    // The row is added once every column has a value or DBNull, so the server sees exactly one
	    // complete parameter row.
	    dsParams.Tables[0].Rows.Add(rData);

	    Velreto.Server.BillingReport rptDS = new Velreto.Server.BillingReport(); 

	    // Ten minutes, in milliseconds, double the other reports.
	    rptDS.Timeout = (600000);

	    // The whole parameter DataSet is passed as one argument, so new filters are added as
	    // columns rather than as extra parameters.
	    dsData = rptDS.RptBillingResidentNursingHomeRoster(dsParams, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

	    RptResidentNursingHomeRoster cryRpt = new RptResidentNursingHomeRoster();
	    // The data is bound before the header formula fields are set, the same order used by the
	    // other reports here.
	    cryRpt.SetDataSource(dsData);

	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Nursing Home Roster'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN206'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.Replace("'", "''") + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + dtAsOfDate.ToString("MM/dd/yyyy")  + "'";
	    ((FormulaFieldDefinition) ((FieldObject) cryRpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
	    // The value is parsed again from the XML; only 1 prints the discharge range, any other
	    // number prints "No".
	    if (Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@value").Value) == 1)
	    {
		((FormulaFieldDefinition)((FieldObject)cryRpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Include Discharge: Yes'";
		((FormulaFieldDefinition)((FieldObject)cryRpt.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Discharge Dates: " + GetOptionalValue(XmlDoc, "/Report/Parameter[@name='Include Discharge']/@DischargeBeginDate") + " - " + GetOptionalValue(XmlDoc, "/Report/Parameter[@name='Include Discharge']/@DischargeEndDate") + "'";
	    }
	    else
	    {
		((FormulaFieldDefinition)((FieldObject)cryRpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Include Discharge: No'";
	    }
	    return cryRpt;
	}

	/// <summary>
	/// Returns the attribute's raw text with single quotes doubled, or an empty string when the
	/// node is missing. A missing begin date therefore prints as "Discharge Dates:  - " plus the
	/// end date instead of throwing. The text is not parsed, so a malformed date prints exactly as
	/// given.
	/// </summary>
	private static string GetOptionalValue(XmlDocument doc, string xpath)
	{
	    XmlNode node = doc.SelectSingleNode(xpath);
	    // For an attribute node, Value is the attribute's text.
	    return node == null ? "" : node.Value.Replace("'", "''");
	}
    }
}
