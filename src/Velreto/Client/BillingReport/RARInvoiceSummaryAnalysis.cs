/*
 * Builds the FIN373 A/R invoice summary analysis Crystal report. GetReport reads the payor,
 * facility, a begin and end date pair, a date filter and level of care from the XML. It calls the
 * billing server with these and a key from the cached SecurityContext, binds the whole returned
 * DataSet to the report and keeps it in dsData. It then writes the parameters into the heading
 * formula fields as quoted text.
 */
using System; 
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RARInvoiceSummaryAnalysis
	{
		/// <summary>
		/// Holds the DataSet from the last GetReport call, and stays null until one succeeds.
		/// </summary>
		public DataSet dsData; 
		public RARInvoiceSummaryAnalysis()
		{ 

		}
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{ 
 

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);
			Velreto.Server.BillingReport  BillingSrv = new Velreto.Server.BillingReport();
			// A 300000 timeout, the same as the detail analysis report.
			BillingSrv.Timeout = 300000;


			int InsurancePayorMasterID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string InsurancePayorMasterText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int InsurancePayorID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string InsurancePayorText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

			// A payor equal to its master is sent as payor 0; for example, master 12 and payor 12
			// become master 12 and payor 0, and the heading texts stay as read.
			if(InsurancePayorMasterID == InsurancePayorID)
			{
				InsurancePayorID = 0;
			}
			int iFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// If the Report Dates node is missing, ReportDates is null and the next line throws
			// NullReferenceException. date1 is the begin date and date2 the end date.
			XmlNode ReportDates = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			// Each date is parsed in the current culture and marked Unspecified, so no Local or
			// Utc kind is carried along.
			DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(ReportDates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(ReportDates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			// The numeric value goes to the server, and the heading prints the same parameter's
			// textvalue instead.
			int DateFilter = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@value").Value.ToString());
			int LevelOfCare = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

			RptARInvoiceSummaryAnalysis rpt = new RptARInvoiceSummaryAnalysis();


			// A missing SecurityContext makes GenerateKey throw NullReferenceException.
			DataSet dsData = BillingSrv.GetARInvoiceSummaryAnalysis(BeginDate, EndDate, InsurancePayorID , iFacilityID, DateFilter, InsurancePayorMasterID, LevelOfCare, ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The local dsData hides the field, so this.dsData keeps the result for callers.
			this.dsData = dsData;
			// The heading fields below throw on a missing name or a non-formula field. Single
			// quotes are doubled, and the dates print as MM/dd/yyyy with the current culture's
			// separator.
			rpt.SetDataSource(dsData);

			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" +xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Invoice Summary Analysis'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN373'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =  "'Payor: " + InsurancePayorMasterText.Replace("'", "''") + " - " + InsurancePayorText.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =  "'Date Filter: "+ xmlDoc.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text =  "'Level of Care: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";


			return (ReportClass) rpt;
		}
 

	}
}
