/*
 * Builds the "PRI Assessments by Episode" Crystal report from an XML parameter string. GetReport
 * reads the unit, date range, level of care and sort order from the XML, and takes the facility ID
 * from the cached SecurityContext. It passes these to the server to get a DataSet, binds that to
 * the report, and writes header text into the report's formula fields as quoted literals.
 * ReportType and ReportID are not read.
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
	public class RPRIAssessmentsbyEpisode
	{
		
		#region "Constructor"

		public RPRIAssessmentsbyEpisode()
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
			// Malformed XML makes LoadXml throw. A missing node below makes SelectSingleNode
			// return null, so the following .Value access throws.
			xDoc.LoadXml(Params);

			int OrgUnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// DateTime.Parse uses the current culture, so the Begin and End Date values must be in
			// a format that culture accepts.
			DateTime StartDate = DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
			DateTime EndDate = DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
			// The facility comes from the logged-in security context, while OrgUnitID above comes
			// from the report's Unit Selection parameter.
			int FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			int LevelOfCare = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
			int SortOrder = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			
			Velreto.Server.PRI oPRI = new Velreto.Server.PRI();
			// A fresh security key is generated for this server call and passed in as the last
			// argument.
			DataSet oDs = oPRI.RptAssessmentsbyEpisode(OrgUnitID,LevelOfCare,StartDate,EndDate,SortOrder,FacilityID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		    
			RptPRIAssessmentsbyEpisode oReport = new RptPRIAssessmentsbyEpisode();
			oReport.SetDataSource(oDs);

			FieldObject oFieldObj;
			// Formula text is a Crystal string literal: the value is wrapped in single quotes and
			// embedded quotes are doubled. For example, A'B becomes 'A''B', so the apostrophe does
			// not end the literal.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldFacility"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldReportName"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'PRI Assessments by Episode'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldReportNum"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'CLN203'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldUsername"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

			// In the custom format, "/" is the current culture's date separator, so the shown
			// separator can differ from a slash.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldBeginDate"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + StartDate.ToString("MM/dd/yyyy") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldEndDate"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";

			// Unlike the other fields, this one uses Value directly without ToString; the result
			// is the same string.
			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldUnitSelection"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

			oFieldObj = (FieldObject) oReport.ReportDefinition.ReportObjects["fldLevelofCare"];
			((FormulaFieldDefinition) oFieldObj.DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";

			// The returned report already has its data source and all formula fields set.
			return oReport;
		}

		#endregion
	}
}
