/*
 * Builds the Census Nursing Station Summary report from an XML parameter string. GetReport parses
 * unit, date range, facility and level-of-care values from the XML. It then asks the server report
 * service for a DataSet and binds that DataSet to a new RptCensusNursingStationSummary. After
 * binding, it writes header formula fields from the same parameters and from the cached
 * SecurityContext. The fetched DataSet is also kept in dsData, so callers can read the raw data
 * after GetReport returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.ClientCaller;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Report
{
  /// <summary>
  /// This is the main interface method for Census Nursing Station Summary module.
  /// </summary>
	public class RNursingStationSummary
	{
    /// <summary>
    /// Holds the DataSet from the last GetReport call; it stays null until GetReport has run.
    /// </summary>
    public DataSet dsData;
		public RNursingStationSummary()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
      // Load the params.
      XmlDocument myParameters = new XmlDocument();
      // LoadXml throws XmlException if Params is not well-formed XML, before any service call is
      // made.
      myParameters.LoadXml(Params);

      //Retrieve the data from the database
      Velreto.Server.Report clientReportService = new Velreto.Server.Report();
      // The timeout is set before the data request below, so it bounds that call.
      clientReportService.Timeout = 600000;

      // Each SelectSingleNode returns null when its node is missing, and the following .Value then
      // throws. int.Parse and DateTime.Parse throw on text that does not parse, for example "abc"
      // for OrgUnitID.
      int myOrgUnitID = int.Parse((myParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
      // DateTime.Parse reads the text with the current culture, and SpecifyKind marks the result
      // Unspecified so it carries no local or UTC meaning to the service.
      DateTime myStartDate = DateTime.SpecifyKind(DateTime.Parse(myParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
      DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(myParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
      int myFacID = Convert.ToInt32((myParameters.SelectSingleNode("/Report/@FacilityID").Value.ToString()));
      int myLOC = int.Parse((myParameters.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString()));
      RptCensusNursingStationSummary rptCensusNursingStationSummary = new RptCensusNursingStationSummary();
      // The security key comes from the SecurityContext held in the client cache; that object must
      // already be cached, or the cast result is null and GenerateKey throws.
      DataSet ds = clientReportService.GetCensusNursingStationSummary(myOrgUnitID, myLOC, myStartDate, myEndDate, myFacID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
      // The data source is bound before the formula texts are set below.
      dsData = ds;
      // Set data to report
      rptCensusNursingStationSummary.SetDataSource(ds);

      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + myParameters.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Nursing Station Summary'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN129'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + myParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummary.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level Of Care: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
      // Each header field above gets a Crystal string literal: the value is wrapped in single
      // quotes and inner quotes are doubled, so "A's Wing" becomes 'A''s Wing'. The two date
      // fields show the raw attribute text, not the parsed DateTime.
      return rptCensusNursingStationSummary;
		}

	}
}
