/*
 * Builds the FIN326 Crystal report of A/R facility aging by month and by service from an XML
 * parameter string. GetReport reads the payor, unit, facility, the three period dates, AR status,
 * aging date and four include/merge choices. It sends them, with a key from the cached
 * SecurityContext, to the billing server and binds the returned DataSet to the report. It then
 * writes the parameters into the report's heading formula fields as quoted text. The DataSet is
 * also kept in the public dsData field.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using Velreto.ServerProxy;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RARFacilityAgingByMonthByService
	{
		/// <summary>
		/// Holds the DataSet from the last GetReport call, and stays null until one succeeds.
		/// </summary>
		public DataSet dsData; 
		public RARFacilityAgingByMonthByService()
		{ 

		}
		/// <summary>
		/// Params must be XML with a Report root. Any missing node makes SelectSingleNode return
		/// null, so the following .Value throws NullReferenceException. Non-numeric text makes
		/// int.Parse or Convert.ToInt32 throw FormatException.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{ 
 

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Params);
 
			Velreto.Server.BillingReport BillingSrv = new Velreto.Server.BillingReport();
			// The timeout is set before the server call; this report uses 900000, three times the
			// 300000 used by the invoice analysis reports.
			BillingSrv.Timeout = 900000;

			int InsurancePayorMasterID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string InsurancePayorMasterText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int InsurancePayorID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string InsurancePayorText = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

			// When the chosen payor is the master itself, the payor ID is sent as 0 and only the
			// master ID goes with it. For example, MasterID 12 and PayorID 12 reach the server as
			// master 12 and payor 0. The two texts are untouched, so the heading still prints
			// both.
			if(InsurancePayorMasterID == InsurancePayorID)
			{
				InsurancePayorID = 0;
			}

			int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()); 
			int iFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			XmlNode DatesParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
			// date1, date2 and date3 are the aging begin, aging end and as-of dates, in that
			// order. DateTime.Parse follows the current culture, and SpecifyKind marks each result
			// Unspecified so that no Local or Utc kind from parsing is carried along.
			DateTime AgingBeginDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime AgingEndDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(DatesParam.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);
			// AR Status and Aging Date sit one level deeper, under an outer Parameter element,
			// unlike the other settings.
			int AccountStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
			int AgingDate = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());

			int AdvancePaymentSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
			int AdvanceAdjustmentSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());
			int DetailAncillarySetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Ancillary Service Details']/Choice[@name='Include Ancillary Service Details']/@value").Value.ToString());

			string AdvancePayment;
			string AdvanceAdjustment;

			int MergePendingSetting = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());

			// Any nonzero setting reads Yes; for example, 2 gives Yes. These strings feed only the
			// heading, while the integer settings go to the server unchanged.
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
			// Only exactly 1 reads Yes, so a setting of 2 prints No while 2 is still sent to the
			// server.
			if(MergePendingSetting == 1) 
			{
				CombinePending = "Yes";
			}

			RptARFacilityAgingByMonthByService rpt = new RptARFacilityAgingByMonthByService();
			 
			// Facility ID is the second argument here and payor ID the sixth. If the cache has no
			// SecurityContext, the cast yields null and GenerateKey throws NullReferenceException.
			DataSet dsData = BillingSrv.GetARFacilityAgingByMonthByService(OrgUnitID, iFacilityID, AsOfDate, AgingBeginDate, AgingEndDate, InsurancePayorID , AccountStatus, AgingDate, AdvancePaymentSetting,AdvanceAdjustmentSetting, InsurancePayorMasterID, DetailAncillarySetting, MergePendingSetting, ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());


			// The local dsData hides the field of the same name, so this.dsData is what keeps the
			// result for callers.
			this.dsData = dsData;
			// Each heading field below is found by name and cast to a formula field, and its Text
			// is replaced with a quoted Crystal string literal. A missing name or a non-formula
			// field throws. Single quotes are doubled, so St. Mary's becomes 'St. Mary''s'.
			// MM/dd/yyyy prints '/' as the current culture's date separator.
			rpt.SetDataSource(dsData);

			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" +xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Facility Aging by Month By Service'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN326'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + AsOfDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Aging Begin Date: " + AgingBeginDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Aging End Date: " + AgingEndDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + InsurancePayorMasterText.Replace("'", "''") + " - " + InsurancePayorText.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'AR Status: " + xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldTotal"]).DataSource).Text = "'Total Due'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Aging Date: " + xmlDoc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Advance Payments: " + AdvancePayment+ "'";

		
			// Service Details follows the nonzero-is-Yes rule, not the exactly-1 rule of Combine
			// Pending.
			string DetailDisplay = "No";
			if(DetailAncillarySetting != 0) 
			{
				DetailDisplay = "Yes";
			}
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Service Details: " + DetailDisplay+ "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter10"]).DataSource).Text = "'Advance Adjustments: " + AdvanceAdjustment+ "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter11"]).DataSource).Text = "'Combine Pending and Non Pending Accounts: " + CombinePending+ "'";

			return (ReportClass) rpt; 
		}
 
		

	}
}
