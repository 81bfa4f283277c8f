/*
 * Builds the lab test report. Facility, unit, resident status flags, discharge and report date
 * ranges and the Results Received choice are read from the XML parameters and passed to one server
 * query. The returned DataSet is bound to the report unchanged, so all row filtering happens on
 * the server. The remaining client-side work is parsing parameters with their fallbacks and
 * filling the header formula fields. dsData keeps the same DataSet so callers can reach the data
 * after GetReport.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for REMRLabTest.
	/// </summary>
	internal class REMRLabTest
	{
		#region declarations
		/// <summary>
		/// Set to the server DataSet by GetReport and null before the first call.
		/// </summary>
		public DataSet dsData;
		#endregion

		#region Methods
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
            rptEMRLabTest oRpt = new rptEMRLabTest();
			XmlDocument oXML = new XmlDocument();

			// Parameters
			oXML.LoadXml(pstrParams);
			int intFacilityID;
			int intOrgUnit;

			// Status Flags
			bool blnInHouse;
			bool blnHospital;
			bool blnLOA;
			bool blnDischarged;

			// Discharged Dates
			DateTime dtDischargeBeginDate;
			DateTime dtDischargeEndDate;
	
			DateTime dtBeginDate;
			DateTime dtEndDate;
			int intResultsReceived;

			intFacilityID = Convert.ToInt32(oXML.SelectSingleNode("/Report/@FacilityID").Value);
			intOrgUnit = Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

			// Each status flag is parsed as an integer and then converted, so 0 is false and any
			// other number is true. Non-numeric text or a missing attribute throws.
			blnInHouse = Convert.ToBoolean(Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value));
			blnHospital = Convert.ToBoolean(Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value));
			blnLOA = Convert.ToBoolean(Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value));
			blnDischarged = Convert.ToBoolean(Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value));

			// Discharge dates default to the current time and keep it when an attribute is missing
			// or unparseable, because the catch blocks swallow the error.
			dtDischargeBeginDate = System.DateTime.Now;
			dtDischargeEndDate = System.DateTime.Now;
			try{dtDischargeBeginDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);}catch{}
			try{dtDischargeEndDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);}catch{}
		
			// Begin falls back to DateTime.MinValue and end to now. The end is not moved to the
			// close of its day, so a parsed end keeps whatever time of day it carries.
			dtBeginDate = DateTime.MinValue;
			dtEndDate = DateTime.Now;
			//Parse Dates
			try{dtBeginDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);}catch{}
			try{dtEndDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);}catch{}
		
			// Results Received has no fallback and throws if it is absent.
			intResultsReceived = Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Results Received']/@value").Value);

            Velreto.Server.EMRReport oLab = new Velreto.Server.EMRReport();

            DataSet ds = oLab.RptEMRLabTest(intFacilityID, intOrgUnit, dtBeginDate, dtEndDate, blnInHouse, blnHospital, blnLOA, blnDischarged, dtDischargeBeginDate, dtDischargeEndDate, intResultsReceived, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsData = ds;

			// Each header field gets a Crystal formula string literal in single quotes.
			// Apostrophes in facility, user and unit names are doubled so the literal stays valid:
			// a'b becomes 'a''b'.
			CrystalDecisions.CrystalReports.Engine.FieldDefinition fldTemp;
			// Header
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'" + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Username: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Unit Selected:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			// The header prints dates as MM/dd/yyyy, so a missing begin date shows
			// DateTime.MinValue.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmBeginDate"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Begin Date:  " + dtBeginDate.ToString("MM/dd/yyyy") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmEndDate"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'End Date:  " + dtEndDate.ToString("MM/dd/yyyy") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmResidentStatus"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Status:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmResultsReceived"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Results Received:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Results Received']/@textvalue").Value + "'";

			// The whole DataSet is bound, so every table the server returns is available to the
			// report.
			oRpt.SetDataSource(ds);
			return (CrystalDecisions.CrystalReports.Engine.ReportClass)oRpt;
		}
		#endregion
	}
}
