/*
 * Builds the Medicaid and Managed Care Breakout Crystal report for a date range given in the XML
 * parameters. GetReport parses the facility and the begin and end date strings, then calls the
 * server with a 180000 timeout and the cached security key. It binds the returned DataSet, which
 * stays in dsData, and fills the header fields, printing the dates as MM/dd/yyyy.
 */
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RMedicaidBreakout.
	/// </summary>
	public class RMedicaidBreakout
	{
		/// <summary>
		/// Holds the DataSet from the latest GetReport call and is null before the first call.
		/// </summary>
		public DataSet dsData;
		
		public RMedicaidBreakout()
		{
		}

		/// <summary>
		/// ReportType and ReportID are not read. A missing attribute makes the .Value access throw.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			//Create xmldocument from params
			//set crystal report with data
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.LoadXml(Params);

			//Get paramters
			int FacilityId = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// DateTime.Parse uses the current culture, so 03/04/2024 is March 4 under en-US but
			// April 3 under day-first cultures, and unparseable text throws FormatException.
			// SpecifyKind marks the result as Unspecified without shifting its clock time.
			DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			
			//Get Report data
			Velreto.Server.BillingReport sv = new Velreto.Server.BillingReport();
            sv.Timeout = 180000;
			
			// The SecurityContext must already be cached, or GenerateKey is called on null and
			// throws.
			dsData = sv.RptMedicaidManagedCareBreakout(BeginDate, EndDate, FacilityId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			//Set parameters to the report
			RptMedicaidManagedCareBreakout rptMedicaidManagedCareBreakout = new RptMedicaidManagedCareBreakout();
			// In the MM/dd/yyyy format used below, "/" is replaced by the current culture's date
			// separator, so the printed dates can differ between cultures.
			rptMedicaidManagedCareBreakout.SetDataSource(dsData);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Medicaid and Managed Care Breakout Report'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN232'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["Parm1"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidManagedCareBreakout.ReportDefinition.ReportObjects["Parm2"]).DataSource).Text = "'End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
			
			
			// The report is returned bound to the same DataSet that dsData holds.
			return rptMedicaidManagedCareBreakout;
		}

	}
}
