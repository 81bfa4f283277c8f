/*
 * Builds a Crystal report for the resident admission, referral and preadmit roster grouped by
 * diagnosis, using an XML parameter string. GetReport reads every filter out of the /Report
 * element and asks Velreto.Server.Report for the data set. It passes that data set through
 * CommonFunctions.TZProcessDataSet, binds it to the report and fills the header formula fields
 * from the same XML. ReportID 53 adds a primary payor filter and payor header and labels the
 * report FIN211; any other ID labels it CEN120.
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
    public class RResidentAdmissionReferralPreAdmitRosterbyDiagnosis
    {
		/// <summary>
		/// Holds the data set from the most recent GetReport call, so a caller can reach the rows
		/// behind the returned report. It stays null until GetReport assigns it.
		/// </summary>
		public DataSet dsData;

        public RResidentAdmissionReferralPreAdmitRosterbyDiagnosis( )
        {
        }
		/// <summary>
		/// Only ReportID changes the behaviour here: the value 53 selects the payor variant, and
		/// any other value gives the plain roster.
		/// </summary>
		public ReportClass GetReport( int ReportType, int ReportID, string Params )
		{

            System.Xml.XmlDocument _xmlParams = new System.Xml.XmlDocument();

			// Params must be well-formed XML with a Report root. Every node read below is
			// required, because SelectSingleNode returns null for a missing node and the following
			// .Value then throws. int.Parse also throws on a value that is not an integer.
			_xmlParams.LoadXml( Params );

            Velreto.Server.Report _report = new Velreto.Server.Report();

			int _unitID = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// DateTime.Parse uses the current culture. SpecifyKind only relabels the result as
			// Unspecified without shifting its clock time, so the parsed day and time reach the
			// server as written.
			DateTime _beginDate = DateTime.SpecifyKind(DateTime.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime _endDate = DateTime.SpecifyKind(DateTime.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int _nOrder = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int _facilityID = System.Convert.ToInt32(_xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int _locAdmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
			int _typeAdmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
			int _rank = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Rank']/@value").Value.ToString());
			int _readmission = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@value").Value.ToString());

			RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis report = new RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis();

			DataSet ds;
			// Primary Payor is read only inside this branch, so parameter XML for other report IDs
			// does not need to carry it.
			if (ReportID == 53) {
				int _primarypayor = int.Parse(_xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());
				// For ID 53, the payor value and 1 fill the two slots before the security key; the
				// else branch sends 0 and 0 in the same slots. The key is generated from the
				// SecurityContext held in Cache, so that object must already be cached or the call
				// throws.
				ds = _report.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis(_unitID, _facilityID, _beginDate, _endDate, _locAdmission, _nOrder, _typeAdmission, _rank, _readmission, _primarypayor, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			else
			{
				ds = _report.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis(_unitID, _facilityID, _beginDate, _endDate, _locAdmission, _nOrder, _typeAdmission, _rank, _readmission, 0, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}

			// The TimeZone attribute is required. TZProcessDataSet receives "server", that zone,
			// an empty column list and a list holding only DOB. It runs before dsData and
			// SetDataSource are assigned, so both receive the data set as it stands after that
			// call.
			string _timeZone = _xmlParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			CommonFunctions.TZProcessDataSet(ds,"server",_timeZone,
				new string[0],
				new string[]{"DOB"}
				);
			dsData = ds;

			// The formula assignments below write Crystal string literals. Each value is wrapped
			// in single quotes, and for most free-text values any single quotes inside are
			// doubled, so a unit named Unit 'A' becomes 'Unit ''A'''. Each lookup by object name
			// fails if the report layout lacks that object.
			report.SetDataSource( ds );
		
			// Set formula fields
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + _xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Admission/Referral/Preadmit Roster by Diagnosis'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Admission Type: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level Of Care: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Diagnosis Rank: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Rank']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Admitting Facility'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'County'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'ReAdmit: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='ReAdmit']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Rank: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Rank']/@textvalue").Value + "'";
			
			// PayorHeader and fldParameter9 are set only for ID 53, so in the other case they keep
			// whatever text the layout defines. fldReportNumber is set in both branches.
			if (ReportID == 53) {
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Primary Payor: " + _xmlParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN211'";
			}
			else
			{
				((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN120'";
			}

			// The returned report is already bound. dsData now points at the same data set for
			// callers that need the rows.
			return report;

		}

	}
}
