/*
 * Builds the FIN374 A/R invoice detail analysis Crystal report. GetReport reads the payor,
 * facility, begin and end bill dates, sort order and level of care from the XML. It sends these,
 * together with the whole Params string and a key from the cached SecurityContext, to the billing
 * server. Two named tables of the returned DataSet are bound one by one to the report tables of
 * the same name, and then the heading formula fields are filled.
 */
using System; 
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RARInvoiceDetailAnalysis
	{
		/// <summary>
		/// Holds the DataSet from the last GetReport call, and stays null until one succeeds.
		/// </summary>
		public DataSet dsData; 
		public RARInvoiceDetailAnalysis()
		{ 

		}
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
 

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);
			 
 
 
			Velreto.Server.BillingReport  BillingSrv = new Velreto.Server.BillingReport();
			// A 300000 timeout, a third of the aging reports' value.
			BillingSrv.Timeout = 300000;

			int InsurancePayorMasterID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string InsurancePayorMasterText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int InsurancePayorID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string InsurancePayorText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

			// A payor equal to its master is sent as payor 0 alongside the master ID; the heading
			// still prints both texts.
			if(InsurancePayorMasterID == InsurancePayorID)
			{
				InsurancePayorID = 0;
			}

			int iFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Each bill date is a single value attribute, not date1 or date2. The heading later
			// prints the raw attribute text, not this parsed value, so it is not reformatted to
			// MM/dd/yyyy.
			DateTime BeginBillDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Bill Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime EndBillDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Bill Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			// The sort order goes only to the server; the heading does not show it.
			int SortOrder = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int LevelOfCare = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

			RptARInvoiceDetailAnalysis rpt = new RptARInvoiceDetailAnalysis();


			// The raw Params XML goes to the server along with the values parsed from it. A
			// missing SecurityContext makes GenerateKey throw NullReferenceException.
			DataSet dsData = BillingSrv.GetARInvoiceDetailAnalysis(BeginBillDate, EndBillDate, InsurancePayorID , iFacilityID,  Params,SortOrder, InsurancePayorMasterID, LevelOfCare, ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());


			// The local dsData hides the field, so this.dsData keeps the result for callers.
			this.dsData = dsData;
			// The tables are bound by name rather than the whole DataSet at once, so the server's
			// table names ARInvoiceDetail and ARPendCode must match the report's.
			rpt.Database.Tables["ARInvoiceDetail"].SetDataSource(dsData.Tables["ARInvoiceDetail"]); 
			// After binding, each heading field is found by name, cast to a formula field, and
			// given a quoted literal with single quotes doubled.
			rpt.Database.Tables["ARPendCode"].SetDataSource(dsData.Tables["ARPendCode"]);




			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" +xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''")+ "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Invoice Detail Analysis'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN374'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =  "'Payor: " + InsurancePayorMasterText.Replace("'", "''") + " - " + InsurancePayorText.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Bill Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Bill Date']/@value").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Bill Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Bill Date']/@value").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =  "'Level of Care: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";


			return (ReportClass) rpt;
		}
 

	}
}
