/*
 * Builds the Medicaid Residents Activity Crystal report from an XML parameter string. GetReport
 * reads the facility, two dates taken from the date1 and date2 attributes of a single Report Dates
 * parameter, and a 0/1 exclude choice. It calls the server with a 180000 timeout and the cached
 * security key, keeps the DataSet in dsData, binds it, and writes header fields, including Yes or
 * No text for the choice.
 */
using System;
using System.Data;
using System.Xml;


namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for MedicaidResidentsActivity.
	/// </summary>
	public class RMedicaidResidentsActivity
	{
		/// <summary>
		/// Holds the DataSet from the latest GetReport call and is null before the first call.
		/// </summary>
		public DataSet dsData;
		
		public RMedicaidResidentsActivity()
		{

		}

		/// <summary>
		/// ReportType and ReportID are not read; only Params shapes the report.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			//Create xmldocument from params
			//set crystal report with data
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.LoadXml(Params);

			//Get paramters
			int FacilityId = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Both dates come from one node. If that node is absent, valueNode is null and reading
			// its attributes throws; a missing date attribute also throws.
			XmlNode valueNode = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			// Parsing follows the current culture, so the same text can give different dates, for
			// example 03/04 read as month-first or day-first.
			DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(valueNode.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(valueNode.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			// The parsed integer goes to the server unchanged. The "No" default below covers 0 and
			// every value except 1.
			int ExcludeResidents = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Exclude Residents']/Choice[@name='Exclude residents with no Medicaid changes in defined period']/@value").Value.ToString());
			string strExcludeResidents = "No";
			
			if(ExcludeResidents == 1)
			{
				strExcludeResidents = "Yes";
			}

			Velreto.Server.BillingReport sv = new Velreto.Server.BillingReport();
            sv.Timeout = 180000;

			// The cached SecurityContext must exist, or GenerateKey throws.
			dsData = sv.RptMedicaidResidentActivity(BeginDate, EndDate, ExcludeResidents, FacilityId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Set parameters to the report
			RptMedicaidResidentsActivity rptMedicaidResidentsActivity = new RptMedicaidResidentsActivity();
			// After binding, each text value is wrapped in single quotes with embedded quotes
			// doubled, and Parm3 echoes the exclude choice as Yes or No.
			rptMedicaidResidentsActivity.SetDataSource(dsData);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Medicaid Residents Activity Report'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN172'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["Parm1"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["Parm2"]).DataSource).Text = "'End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicaidResidentsActivity.ReportDefinition.ReportObjects["Parm3"]).DataSource).Text = "'Exclude residents with no Medicaid changes in defined period: " + strExcludeResidents + "'";
						
			// The report is returned bound to the same DataSet that dsData holds.
			return rptMedicaidResidentsActivity;
		}


	}
}
