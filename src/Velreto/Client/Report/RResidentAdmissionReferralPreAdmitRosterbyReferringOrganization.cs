/*
 * Produces the resident admission, referral and preadmit roster grouped by admitting facility as a
 * Crystal report. GetReport parses its filters from the /Report XML, fetches rows through
 * Velreto.Server.Report and runs them through CommonFunctions.TZProcessDataSet. It then binds them
 * and writes header formula text taken from the same XML. ReportID 51 adds a primary payor filter
 * and payor header under report number FIN209; any other ID becomes CEN118.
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
    public class RResidentAdmissionReferralPreAdmitRosterbyReferringOrganization
    {
		/// <summary>
		/// Set by GetReport to the data set bound to the report; null before the first call.
		/// </summary>
		public DataSet dsData;

        public RResidentAdmissionReferralPreAdmitRosterbyReferringOrganization( )
        {
        }
		/// <summary>
		/// ReportID 51 is the only value that changes the result; every other value builds the
		/// roster without the payor filter.
		/// </summary>
		public ReportClass GetReport( int ReportType, int ReportID, string Params )
		{

            System.Xml.XmlDocument _xmlParams = new System.Xml.XmlDocument();

			// A malformed Params string makes LoadXml throw. A missing parameter node or attribute
			// makes the .Value access below throw, and a non-numeric ID or choice makes int.Parse
			// throw.
			_xmlParams.LoadXml( Params );

            Velreto.Server.Report _report = new Velreto.Server.Report();

			int _unitID = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// SpecifyKind sets the Kind to Unspecified while keeping the parsed day and time, so
			// the server receives the dates exactly as the XML gives them.
			DateTime _beginDate = DateTime.SpecifyKind(DateTime.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime _endDate = DateTime.SpecifyKind(DateTime.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int _nOrder = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int _facilityID = System.Convert.ToInt32(_xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int _locAdmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
			int _typeAdmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
			int _readmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@value").Value.ToString());

			// The rows come from the referring organization query, but the layout class is
			// RptResidentAdmissionReferralPreAdmitRosterbyx. Every formula object named below must
			// exist in it.
			RptResidentAdmissionReferralPreAdmitRosterbyx report = new RptResidentAdmissionReferralPreAdmitRosterbyx();

			DataSet ds;
			// The Primary Payor parameter is parsed only when ReportID is 51, so other requests
			// may omit it.
			if (ReportID == 51) {
				int _primarypayor = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());
				// The payor value and the flag 1 sit just before the security key; the else branch
				// fills both slots with 0. The key comes from the cached SecurityContext, which
				// must be present in Cache.
				ds = _report.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization(_unitID, _facilityID, _beginDate, _endDate, _locAdmission, _nOrder, _typeAdmission, _readmission, _primarypayor, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			} else {
				ds = _report.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization(_unitID, _facilityID, _beginDate, _endDate, _locAdmission, _nOrder, _typeAdmission, _readmission, 0, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}

			// A TimeZone attribute must be present. DOB is the only name passed in the second
			// column list, and the first list is empty.
			string _timeZone = _xmlParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			CommonFunctions.TZProcessDataSet(ds,"server",_timeZone,
				new string[0],
				new string[]{"DOB"}
				);
			dsData = ds;
			// Binding happens after the time zone step and after dsData is set, so the report and
			// dsData share the same processed data set.
			report.SetDataSource( ds );
		
			// Set formula fields
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + _xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Admission/Referral/Preadmit Roster by Admitting Facility'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Admission Type: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level Of Care: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'County'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Admit Diagnosis'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'ReAdmit: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@textvalue").Value + "'";

			// The payor header and fldParameter8 are written only for ID 51; otherwise they show
			// the layout's own text. The report number is written on both paths.
			if (ReportID == 51) {
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Primary Payor: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN209'";
			}
			else
			{
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN118'";
			}

			// The report is returned fully bound; its rows are also reachable through dsData.
			return report;

		}

	}
}
