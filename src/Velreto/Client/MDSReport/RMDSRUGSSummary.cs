/*
 * Builds a Crystal Reports summary report from an XML parameter string. It reads the unit, filter
 * flags, level of care, date range and facility from the XML and passes them with a security key
 * to the server object, which returns a DataSet. The SubmissionDate values are then shifted from
 * server time to the requested time zone, and the data is bound to the report. Finally, the
 * report's header formula fields are filled with quoted text for the facility, title, number, user
 * and each chosen parameter, and the fetched DataSet is also kept in a public field.
 */
using System;
using System.Data;
using System.Xml;

using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	public class RMDSRUGSSummary
	{
		/// <summary>
		/// Holds the DataSet bound by the most recent GetReport call; it is null until GetReport
		/// has run.
		/// </summary>
		public DataSet	dsData;

		public RMDSRUGSSummary()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// LoadXml throws on malformed Params, and each later SelectSingleNode(...).Value
			// throws if its node is missing, so every queried attribute must be present.
			xmlDoc.LoadXml(Params);

			Velreto.Server.MDSReport objServer;
			objServer			= new Velreto.Server.MDSReport();

			int OrgUnitID		= int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// The value must parse as an integer, yet the header text below prints "No" only for
			// the exact text "0", so any other number shows "Yes".
			int VELLABEXOnly			= int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='VELLABEX Only']/Choice[@name='Show VELLABEX Only']/@value").Value.ToString());
			int ExcludeProc		= int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Excluded From Processing']/Choice[@name='Hide MDSs Excluded From Processing']/@value").Value.ToString());
			int LOC				= int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());
			// SpecifyKind marks both parsed dates as Unspecified, so they carry no local or UTC
			// meaning when sent to the server.
			DateTime BeginDate	= DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Reference Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate	= DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Reference End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int FacilityID		= System.Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

			RptMDSRUGSSummary objReport;
			objReport		= new RptMDSRUGSSummary();


			// Get the data and bind the dataset to the report.
			((Velreto.Server.MDSReport)objServer).Timeout = (int)(10*60*1000);
			DataSet dsSP;
			// The key comes from the SecurityContext held in the client cache; the cast fails if
			// that entry is absent or of another type.
			dsSP			= objServer.GetMDSRugsSummary(OrgUnitID, BeginDate, EndDate, VELLABEXOnly, FacilityID, LOC, ExcludeProc, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

			// Process the timezone field from server to client
			string	TimeZone;
			TimeZone			= xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// Only the SubmissionDate column is converted; the empty second array adds no further
			// columns.
			CommonFunctions.TZProcessDataSet(dsSP, "server", TimeZone, new string[] {"SubmissionDate"}, new string[] {});

			dsData				= dsSP;

			objReport.SetDataSource(dsSP);

			// Each header field below is a formula whose text is a quoted string literal; single
			// quotes in inserted values are doubled, so O'Neil becomes 'O''Neil' and the formula
			// stays valid.
			FieldDefinition objFieldDefinition;

			// Set the Facility Name Parameter
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			// Set the Report Name Parameter
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'MDS RUGS Summary by L/C'";

			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'CLN101'";

			// Set the User Name Parameter
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'" + ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text =  "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			
			// The Yes/No label is derived from the raw XML text rather than the parsed integer.
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'VELLABEX Only: " + (xmlDoc.SelectSingleNode("/Report/Parameter[@name='VELLABEX Only']/Choice[@name='Show VELLABEX Only']/@value").Value == "0" ? "No" : "Yes")+"'";

			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'Excluded From Processing: " + (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Excluded From Processing']/Choice[@name='Hide MDSs Excluded From Processing']/@value").Value == "0" ? "No" : "Yes")+"'";

			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text =  "'L/C: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") +"'";

			// The date lines print the raw XML text, not the parsed DateTime, so each date appears
			// exactly as supplied and is not escaped.
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'Assess. Ref. Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Reference Begin Date']/@value").Value+"'";
			
			objFieldDefinition	= ((FieldObject)objReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
			((FormulaFieldDefinition)objFieldDefinition).Text = "'Assess. Ref. End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Reference End Date']/@value").Value+"'";

			// The returned report and dsData refer to the same DataSet.
			return objReport;
		}
	}
}
