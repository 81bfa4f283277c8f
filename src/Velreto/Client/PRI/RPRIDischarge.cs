/*
 * Produces the "PRI Discharge Report" as a Crystal report, driven by an XML parameter string.
 * GetReport parses unit, begin and end dates, level of care and sort order from the XML, gets the
 * discharge DataSet from the server, and binds it to an RptPRIDischargeDemand instance. It also
 * sets the header formula fields to quoted text. ReportType and ReportID play no part in the
 * result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Velreto.Client;

namespace Velreto.Client.PRI
{
	public class RPRIDischarge
	{
		
		#region "Constructor"

		public RPRIDischarge()
		{
		}

		#endregion

		#region "Public Methods"

		/// <summary>
		/// <para>Function: Gets an instance of a Crystal Report</para>
		/// </summary>
		/// <param name="ReportType">Type of report (not used)</param>
		/// <param name="ReportID">ID of report</param>
		/// <param name="Params">Xml encoded parameters.  Contains information like the starting and ending date of the report</param>
		/// <returns>An instance of the specified CrystalReport</returns>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// Declarations and Initialization
			XmlDocument xDoc = new XmlDocument();
			// If the XML is malformed this throws. If a parameter node is absent, SelectSingleNode
			// returns null and the .Value call on it throws.
			xDoc.LoadXml(Params);

			int OrgUnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// Dates are parsed with the current culture's rules.
			DateTime StartDate = DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
			DateTime EndDate = DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
			// The facility ID is read from the cached SecurityContext rather than from the XML, so
			// it always reflects the logged-in context.
			int FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			int LevelOfCare = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
			int SortOrder = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			Velreto.Server.PRI oPRI = new Velreto.Server.PRI();
			// The argument order must match RptDischarge: unit, level of care, start, end, sort
			// order, facility, then a newly generated security key.
			DataSet oDs = oPRI.RptDischarge(OrgUnitID,LevelOfCare,StartDate,EndDate,SortOrder,FacilityID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
			RptPRIDischargeDemand oReport = new RptPRIDischargeDemand();
			oReport.SetDataSource(oDs);

			FieldObject oFieldObj;
			// Each formula gets a single-quoted string literal. Single quotes inside the value are
			// doubled, so X'Y is stored as 'X''Y' and stays one literal.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldFacility"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldReportName"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'PRI Discharge Report'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldReportNum"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'CLN204'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldUsername"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

			// With "MM/dd/yyyy", the "/" is replaced by the current culture's date separator.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldBeginDate"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + StartDate.ToString("MM/dd/yyyy") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldEndDate"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldUnitSelection"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			// The human-readable level of care comes from the textvalue attribute, while the
			// numeric value attribute was parsed above for the server call.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldLevelofCare"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";

			// The report is returned already bound and labelled; showing or exporting it is left
			// to the caller.
			return oReport;
		}

		#endregion

	}
}
