/*
 * Produces the Service Group Summary by Month Crystal report for one year and month. GetReport
 * parses the payor pair, unit, year, month, facility, service group, restorative and level-of-care
 * values from the XML parameters. It calls the server's GetServiceGroupSummarybyMonth with them
 * and a key from the cached SecurityContext, and keeps the returned DataSet in dsData. The report
 * is bound to that DataSet, and its heading formulas are then written from the XML, with Year
 * shown as parsed and Month shown by its textvalue.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RServiceGroupSummarybyMonth
	{
		/// <summary>
		/// Holds the server's DataSet from the last call, unchanged after retrieval; it is null
		/// before any call.
		/// </summary>
		public DataSet dsData;

		public RServiceGroupSummarybyMonth()
		{
		
		}

		/// <summary>
		/// Only Params is read; ReportType and ReportID do not affect the output.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
		
			XmlDocument doc = new XmlDocument();
			// Every XPath below expects a Report root, so a missing node or attribute throws
			// NullReferenceException at its Value.
			doc.LoadXml(Params);

			int master_payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string master_payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// A payor equal to its master is sent as 0. For example, MasterID 7 with PayorID 7
			// sends payor_id 0, while PayorID 9 sends 9.
			if (master_payor_id == payor_id) payor_id = 0;

			int UnitID = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// Year and Month are parsed as plain integers with no range check here, so a Month of
			// 13 reaches the server as given.
			int Year = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());
			int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			int Service_Group = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
			int Restoarative = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
			int Month = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());
            int LevelofCare = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

			Velreto.Server.BillingReport o = new Velreto.Server.BillingReport();
			// Uses the same 600000 timeout as the day and service variants.
			o.Timeout = 600000;
            // The positional order differs from the date-range reports: Year replaces the two
            // dates, and Month sits between FacilityID and master_payor_id.
            dsData = o.GetServiceGroupSummarybyMonth(UnitID, Year, Service_Group, payor_id, Restoarative, FacilityID, Month, master_payor_id, LevelofCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			ReportClass rptReport = new RptServiceGroupSummarybyMonth();

			// The heading strings are Crystal literals with embedded quotes doubled, so a unit
			// named Nurse's Wing is written 'Unit Selection: Nurse''s Wing'.
			rptReport.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Group Summary by Month'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN383'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";


            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Year: " + Year.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Payor: " + master_payor_text.Replace("'", "''") + " - " + payor_text.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Restorative: " + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Month: " + doc.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";


			// dsData and the returned report share one DataSet instance.
			return rptReport;
		
		}
	}
}
