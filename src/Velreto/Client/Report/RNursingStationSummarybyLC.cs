/*
 * Builds the Census Nursing Station Summary by L/C report from an XML parameter string. GetReport
 * reads unit, begin and end dates, facility and level of care from the XML. It fetches the
 * matching DataSet from the server report service with a key from the cached SecurityContext. That
 * DataSet is bound to a new RptCensusNursingStationSummarybyLC and also stored in dsData. The
 * report header formula fields are filled as quoted literals before the report is returned.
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
/// This is the main interface method for Census Nursing Station Summary by L/C module.
/// </summary>
	public class RNursingStationSummarybyLC
	{
    /// <summary>
    /// Set by GetReport to the fetched DataSet; null before the first call.
    /// </summary>
    public DataSet dsData;
		public RNursingStationSummarybyLC()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
      // Load the params.
      XmlDocument myParameters = new XmlDocument();
      // Malformed Params makes LoadXml throw XmlException, so nothing is fetched.
      myParameters.LoadXml(Params);

      //Retrieve the data from the database
      Velreto.Server.Report clientReportService = new Velreto.Server.Report();
      // Applies to the GetCensusNursingStationSummarybyLC request made below.
      clientReportService.Timeout = 600000;

      // A missing node makes SelectSingleNode return null and .Value throw. Non-numeric unit,
      // facility or level-of-care text makes the integer parse throw, as does an unparsable date.
      int myOrgUnitID = int.Parse((myParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
      // Dates are parsed with the current culture and set to DateTimeKind.Unspecified before being
      // sent to the service.
      DateTime myStartDate = DateTime.SpecifyKind(DateTime.Parse(myParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
      DateTime myEndDate = DateTime.SpecifyKind(DateTime.Parse(myParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
      int myFacID = Convert.ToInt32((myParameters.SelectSingleNode("/Report/@FacilityID").Value.ToString()));
      int myLOC = int.Parse((myParameters.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString()));
      RptCensusNursingStationSummarybyLC rptCensusNursingStationSummarybyLC = new RptCensusNursingStationSummarybyLC();
      // Needs a SecurityContext already in the client cache; GenerateKey on it supplies the key
      // passed with the request.
      DataSet ds = clientReportService.GetCensusNursingStationSummarybyLC(myOrgUnitID, myLOC, myStartDate, myEndDate, myFacID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
      // Keeping the DataSet here lets callers inspect the same rows the report was bound to.
      dsData = ds;
      // Set data to report
      rptCensusNursingStationSummarybyLC.SetDataSource(ds);

      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + myParameters.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Census Nursing Station Summary by L/C'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN128'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + myParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
      ((FormulaFieldDefinition)((FieldObject)rptCensusNursingStationSummarybyLC.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level Of Care: " + myParameters.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
      // The header fields above hold Crystal string literals with inner single quotes doubled, for
      // example 'A''s Wing'. Title and report number are fixed text, and the dates appear exactly
      // as given in the XML.
      return rptCensusNursingStationSummarybyLC;
		}

	}
}
