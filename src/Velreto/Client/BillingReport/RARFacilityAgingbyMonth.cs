/*
 * Builds the A/R facility aging by month Crystal report, numbered FIN325 when ReportID is 75 and
 * FIN335 otherwise. GetReport parses the XML parameters as the by-service report does, except that
 * where AR status and aging date come from depends on ReportID. It fills the heading formula
 * fields first. It then fetches the DataSet from the billing server with a key from the cached
 * SecurityContext, binds it to the report and stores it in dsData.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RARFacilityAgingbyMonth
	{
		/// <summary>
		/// Holds the DataSet from the last GetReport call, and stays null until one succeeds.
		/// </summary>
		public DataSet dsData; 
		public RARFacilityAgingbyMonth()
		{ 

		}
		/// <summary>
		/// Params must be XML with a Report root. A missing node makes the .Value after
		/// SelectSingleNode throw NullReferenceException, and non-numeric text throws
		/// FormatException.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{ 
 

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);
 
			Velreto.Server.BillingReport BillingSrv = new Velreto.Server.BillingReport();
			// The same 900000 timeout as the by-service aging report, set before the server call.
			BillingSrv.Timeout = 900000;

			int InsurancePayorMasterID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string InsurancePayorMasterText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int InsurancePayorID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string InsurancePayorText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

			// A payor equal to its master is sent as payor 0 with the master ID; for example, 12
			// and 12 become master 12 and payor 0, and the heading texts stay as read.
			if(InsurancePayorMasterID == InsurancePayorID)
			{
				InsurancePayorID = 0;
			}
			int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()); 
			int iFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			XmlNode DatesParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
			// date1 is the aging begin, date2 the aging end and date3 the as-of date. Each is
			// parsed in the current culture and marked Unspecified.
			DateTime AgingBeginDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime AgingEndDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

			// Both start at 0, and every path below overwrites them.
			int AgingDate = 0;
			int AccountStatus = 0;

			// ID 75 reads both values from nested Parameter elements. Any other ID reads AR Status
			// as a direct child of Report and fixes AgingDate at 1, which the heading prints as
			// Bill Date.
			if(ReportID == 75)
			{
				AgingDate = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());
				AccountStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
			}
			else
			{
				AccountStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='AR Status']/@value").Value.ToString());
				AgingDate = 1;
			}
			int AdvancePaymentSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
			int AdvanceAdjustmentSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());
			int MergePendingSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());

			string AdvancePayment;
			string AdvanceAdjustment;
			// Any nonzero setting reads Yes, so 2 gives Yes; only the heading uses these strings.
			if(AdvancePaymentSetting == 0) 
			{
				AdvancePayment = "No";
			}
			else
			{
				AdvancePayment = "Yes";
			}
			if(AdvanceAdjustmentSetting == 0) 
			{
				AdvanceAdjustment = "No";
			}
			else
			{
				AdvanceAdjustment = "Yes";
			}

			string CombinePending = "No";
			// Only exactly 1 reads Yes, so 2 prints No while 2 is still sent to the server.
			if(MergePendingSetting == 1) 
			{
				CombinePending = "Yes";
			}

 
			// Heading formulas are written before the data is fetched, using the same rules as the
			// by-service report: lookup by name, a cast that throws on a mismatch, and doubled
			// single quotes.
			RptARFacilityAgingbyMonth rpt = new RptARFacilityAgingbyMonth();

			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" +xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Facility Aging by Month'";
			// Keeps the report number and the Aging Date line in step with the ReportID choice
			// above. ID 75 shows the nested parameter's textvalue, and other IDs print the fixed
			// text Bill Date.
			if(ReportID == 75)
			{
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN325'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Aging Date: " + xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
			}
			else
			{
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN335'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Aging Date: " +"Bill Date'";
			}
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + AsOfDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Aging End Date: " + AgingEndDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Aging Begin Date: " + AgingBeginDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + InsurancePayorMasterText.Replace("'", "''") + " - " + InsurancePayorText.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldTotal"]).DataSource).Text = "'Total Due'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Advance Payments: " + AdvancePayment+ "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Advance Adjustments: " + AdvanceAdjustment+ "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter10"]).DataSource).Text = "'Combine Pending and Non Pending Accounts: " + CombinePending+ "'";
			 
	
			// Payor ID is the second argument here and facility ID the sixth. No ancillary detail
			// setting is sent. A missing SecurityContext makes GenerateKey throw
			// NullReferenceException.
			DataSet dsData = BillingSrv.GetARFacilityAgingbyMonth(OrgUnitID, InsurancePayorID, AsOfDate, AgingBeginDate, AgingEndDate,iFacilityID,AccountStatus,AgingDate,AdvancePaymentSetting,AdvanceAdjustmentSetting, InsurancePayorMasterID, MergePendingSetting, ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The local dsData hides the field, so this.dsData keeps the result for callers.
			this.dsData = dsData;
			rpt.SetDataSource(dsData);

			return (ReportClass) rpt; 
		}

	}
}
