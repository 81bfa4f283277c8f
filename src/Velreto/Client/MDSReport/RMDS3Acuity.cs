/*
 * Builds the MDS 3.0 acuity Crystal report from an XML parameter document. GetReport reads the
 * unit, facility, date range, sort order and payor from the XML. It passes them to the server's
 * RptMDS3Acuity_Select with a key from the cached security context. It then shifts the BeginDate
 * and EndDate columns from server time to the user's zone, binds the data set to the report and
 * fills the header formula fields. The converted data set is also kept in dsData for use after
 * GetReport returns.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

namespace Velreto.Client.MDSReport
{
	class RMDS3Acuity
	{
		/// <summary>
		/// Null until GetReport runs; it then holds the same data set that is bound to the report.
		/// </summary>
		public DataSet dsData = null;
		#region GetReport
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// parse params
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.LoadXml(Params);

			Velreto.Server.MDSReport r = new Velreto.Server.MDSReport();
			DataSet ds;
			// Each lookup expects its node to exist, e.g. <Parameter name='Unit Selection'
			// OrgUnitID='...'/>; a missing one makes SelectSingleNode return null, so the .Value
			// access throws.
			int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// The parsed dates are marked Unspecified, so they carry no local or UTC kind when
			// sent to the server.
			DateTime BeginDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			
			int intFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			
			int SortOrder = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int PrimaryPayor = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());

			RptMDS3Acuity rpt = new RptMDS3Acuity();

			// increase the timeout
			r.Timeout = 600000;

			// This call runs under the 600000 ms (ten-minute) timeout set just above.
			ds = r.RptMDS3Acuity_Select(OrgUnitID, intFacilityID, BeginDate, EndDate, PrimaryPayor, SortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// convert to users timezone
			string UserTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// Conversion happens before SetDataSource, so the report and dsData both see the
			// user-zone values.
			CommonFunctions.TZProcessDataSet(ds, "server", UserTimeZone, new string[] { "BeginDate", "EndDate" });
			dsData = ds;
			rpt.SetDataSource(ds);

			FieldDefinition fd;
			// set report header
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			// Header values are written as Crystal string formulas wrapped in single quotes; a
			// quote inside a facility or user name is doubled so it does not end the literal early.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'MDS 3.0 Acuity'";
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'CLN502'";

			// set user name
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			//Parameters
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			// The date headers show the attribute text as received, not the parsed DateTime.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Acuity Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity Begin Date']/@value").Value + "'";
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Acuity End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Acuity End Date']/@value").Value + "'";
			// Sort order and payor headers use the textvalue attribute, while the query used the
			// numeric value attribute.
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Sort Order: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
			fd = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			((FormulaFieldDefinition)fd).Text = "'Primary Payor: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'"; 

			// The report is returned with its data bound and every header formula set.
			return rpt;
		}
		#endregion
	}
}
