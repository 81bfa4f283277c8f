/*
 * Builds the resident birthday list as a Crystal report. GetReport reads the unit, status, sort
 * order, facility and birth month from the /Report XML, and it raises the server call's Timeout
 * before fetching the rows. It then binds the data set and fills the header formula fields from
 * the same XML.
 */
using System.Resources;
using System.Threading;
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
    public class RResidentBirthdayList
    {
		/// <summary>
		/// Points at the data set bound by the last GetReport call, so callers can read the rows;
		/// null before any call.
		/// </summary>
		public DataSet dsData;

        public RResidentBirthdayList( )
        {
        }
		public ReportClass GetReport( int ReportType, int ReportID, string Params )
		{

            System.Xml.XmlDocument _xmlParams = new System.Xml.XmlDocument();

			_xmlParams.LoadXml( Params );

			Velreto.Server.Report _report = new Velreto.Server.Report();
			// Timeout is set to 600000 before GetResidentBirthdayList, so that call runs under the
			// larger limit. None of the other builders here sets it.
			_report.Timeout = 600000;
			
			int _unitID = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int _nStatus = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
			int _nSortOrder = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int _facilityID = System.Convert.ToInt32(_xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Month is read as an integer from its value attribute, while the header further down
			// shows its textvalue attribute instead.
			int _nBirthMonth = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());

			RptResidentBirthdayList report = new RptResidentBirthdayList();
			
			// The argument order here is unit, status, month, facility, sort order and then the
			// security key. It differs from the order in which the values were parsed above, so a
			// change to the call must keep it.
			DataSet ds = _report.GetResidentBirthdayList( _unitID, _nStatus, _nBirthMonth, _facilityID, _nSortOrder, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsData = ds;
			// The data set is bound as returned, with no time zone step, after dsData is set to
			// it.
			report.SetDataSource( ds );
		
			// Set formula fields
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + _xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Birthday List'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN115'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Month: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
			
			// Every header formula has been written before the report is returned. Free-text
			// values are wrapped in single quotes, and the facility, user, unit and status values
			// also have their inner quotes doubled.
			return report;

		}

	}
}
