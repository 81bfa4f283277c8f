/*
 * Builds the resident age breakdown report by level of care and gender. GetReport reads the unit,
 * facility, as-of date, status and primary payor from the /Report XML. It passes them, together
 * with the whole parameter string, to Velreto.Server.Report. The returned data set is bound
 * directly, with no time zone step, and the header formula fields are then filled from the same
 * XML.
 */
using System.Resources;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
    public class RResidentAgeBreakdownbyLCandGender
    {
		/// <summary>
		/// Receives the data set bound by the latest GetReport call; null until then.
		/// </summary>
		public DataSet dsData;

        public RResidentAgeBreakdownbyLCandGender( )
        {
        }
		public ReportClass GetReport( int ReportType, int ReportID, string Params )
		{

            System.Xml.XmlDocument _xmlParams = new System.Xml.XmlDocument();

			_xmlParams.LoadXml( Params );

            Velreto.Server.Report _report = new Velreto.Server.Report();
			
			int _unitID = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int _facilityID = System.Convert.ToInt32(_xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// SpecifyKind keeps the parsed clock time and only marks it Unspecified, so the as-of
			// date reaches the server as written.
			DateTime _dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int _nStatus = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
			// Primary Payor is required for this report. Its node must exist and hold an integer,
			// or SelectSingleNode's null result or int.Parse makes this line throw.
			int _primarypayor = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());

			RptResidentAgeBreakdownbyLCandGender report = new RptResidentAgeBreakdownbyLCandGender();
			
			// Besides the parsed values, the raw Params string is sent as well, so the server
			// receives the full parameter XML. The security key comes from the SecurityContext in
			// the client cache.
			DataSet ds = _report.GetResidentAgeBreakdownbyLCandGender( _unitID, _facilityID, _dtAsOfDate, _nStatus, Params, _primarypayor, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsData = ds;
			// The data set is stored in dsData and then bound as returned by the server, without
			// the TZProcessDataSet call the roster builders make.
			report.SetDataSource( ds );
		
			// Set formula fields
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + _xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Age Breakdown by L/C and Gender'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN133'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Status: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Primary Payor: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
			
			// The returned report has its data bound and every header formula set. Each free-text
			// value is wrapped in single quotes with inner quotes doubled, so the strings form
			// valid Crystal literals.
			return report;

		}

	}
}
