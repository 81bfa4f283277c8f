/*
 * Builds a Crystal Reports report of one clinician's appointments over a date range. GetReport
 * reads its inputs from an XML parameter document and fetches rows from the server-side
 * CareplanReport, using a key from the cached SecurityContext. It runs time-zone processing on
 * those rows, then narrows them by appointment status through ScheduleHelper. The narrowed set is
 * bound to RptAppointmentsbyClinician and kept in dsData, and the header formula fields are filled
 * from the same XML and security context.
 */
using System;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using System.Xml;

using Velreto.Server;
using Velreto;
using Velreto.Client.EMROrders;
using Velreto.Client.Common;
using Velreto.Client.CareplanReport;

namespace Velreto.Client.CareplanReport
{
	internal class RAppointmentsbyClinician
	{
   
		/// <summary>
		/// Overwritten on every GetReport call; afterwards it holds the status-filtered rows bound
		/// to the report, not the raw server result.
		/// </summary>
		public DataSet dsData;


		/// <summary>
		/// Params must be XML with a Report root carrying FacilityID, FacilityName and TimeZone
		/// attributes, plus Parameter children named Clinician, Begin Date, End Date, Sort Order
		/// and Appointment Status. A missing node makes SelectSingleNode return null, so the
		/// following .Value throws, and non-numeric values make the parses throw.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument x = new XmlDocument();
			x.LoadXml(Params);

			int ClinID = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value.ToString());
			// SpecifyKind drops any UTC or local marking the parse may attach, so both dates go on
			// as plain wall-clock values.
			DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int iSortOrder = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            string sApptStatus = x.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@value").Value.ToString();

            Velreto.Server.CareplanReport cr = new Velreto.Server.CareplanReport();	

			// This report has no discipline or unit selection, so it passes zero for both to the
			// same server query that the date report fills from its parameters.
			int Discipline = 0;
			int Unit = 0;

			dsData = cr.GetAppointmentsbyClinician(BeginDate,EndDate,FacilityID,iSortOrder,ClinID, Discipline, Unit,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			string timeZone = x.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			CommonFunctions.TZProcessDataSet(dsData, "server", timeZone);

            ScheduleHelper sch = new ScheduleHelper();
            DataSet dsStatus = sch.AppointmentStatus(dsData, BeginDate, EndDate, sApptStatus);

			RptAppointmentsbyClinician rpt = new RptAppointmentsbyClinician();

			dsData = dsStatus;
			// Each formula field below receives a single-quoted literal, and name values double
			// any embedded quote, so A'B becomes 'A''B' instead of ending the literal early; dates
			// print as MM/dd/yyyy.
			rpt.SetDataSource(dsStatus);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldFacility"].DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldUsername"].DataSource).Text = "'" + "Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldClinician"].DataSource).Text = "'" + x.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value.Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldBeginDate"].DataSource).Text = "'" + BeginDate.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldEndDate"].DataSource).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldSortOrder"].DataSource).Text = "'" + "Sort Order: " + x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
                ReportObjects["fldStatus"].DataSource).Text = "'" + "Appointment Status: " + sApptStatus.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldReportNumber"].DataSource).Text = "'" + "Report #:CLN401" + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.ReportDefinition.
				ReportObjects["fldReportTitle"].DataSource).Text = "'" + "Appointments by Clinician" + "'";

			return rpt;
		}


		
	}

} 
