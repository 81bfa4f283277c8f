/*
 * Produces the Service Group Summary by Service Crystal report over a service date range.
 * GetReport reads the payor pair, unit, begin and end service dates, facility, service group,
 * restorative and level-of-care values from the XML. It sends them, with a key from the cached
 * SecurityContext, to the server's GetServiceGroupSummarybyService and keeps the result in dsData.
 * The report is bound to that DataSet, and its heading formulas are then filled from the XML and
 * the parsed dates.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RServiceGroupSummarybyService
	{
		/// <summary>
		/// Refers to the DataSet the server returned on the latest call; it is null before a call
		/// completes.
		/// </summary>
		public DataSet dsData;

		public RServiceGroupSummarybyService()
		{
		
		}

		/// <summary>
		/// Params drives the whole report; the two integer arguments are not used.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
		
			XmlDocument doc = new XmlDocument();
			// Every XPath below starts at a Report root element, so Params whose root has another
			// name fails with NullReferenceException on the first lookup.
			doc.LoadXml(Params);
			int master_payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string master_payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// Selecting the master payor itself sends payor_id 0 while master_payor_id stays set;
			// for example, 30 and 30 become 30 and 0.
			if (master_payor_id == payor_id) payor_id = 0;
 
			int UnitID = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// Both service dates are required here, unlike the optional dates of the private pay
			// report. SpecifyKind keeps the parsed clock time and clears any Local kind.
			DateTime serv_begin_date =  DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			DateTime serv_end_date = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int Service_Group = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
			int Restorative = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            int LevelofCare = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

			Velreto.Server.BillingReport o = new Velreto.Server.BillingReport();
			// Gives the server call a 600000 timeout, as the other Service Group reports do.
			o.Timeout = 600000;
            // The argument order matches the day report's call: UnitID, the two dates,
            // Service_Group, payor_id, Restorative, FacilityID, master_payor_id, LevelofCare, then
            // the key.
            dsData = o.GetServiceGroupSummarybyService(UnitID, serv_begin_date, serv_end_date, Service_Group, payor_id, Restorative, FacilityID, master_payor_id, LevelofCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			ReportClass rptReport = new RptServiceGroupSummarybyService();

			// After binding, the Payor heading joins the master and payor texts with ' - ', for
			// example 'Payor: Plan A - Plan B', even when payor_id was sent as 0.
			rptReport.SetDataSource(dsData);

			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Group Summary by Service'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN390'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + serv_begin_date.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + serv_end_date.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Payor: " + master_payor_text.Replace("'", "''") + " - " + payor_text.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Restorative: " + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";


			// The report returned here is bound to the same DataSet instance that dsData refers
			// to.
			return rptReport;
		
		}
	}
}
