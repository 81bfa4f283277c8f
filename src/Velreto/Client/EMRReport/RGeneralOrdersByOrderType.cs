/*
 * Builds the general orders report. It reads the report title, facility, unit, as-of date, order
 * type, resident status and order status flags, an order status begin date, the show-instructions
 * choice, sort order and discharge dates from the XML parameters. All filtering is done by the
 * single server query; its DataSet is bound unchanged. The header formula fields are then filled
 * from the same parameters. dsData keeps the returned DataSet for callers.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RGeneralOrdersByOrderType.
	/// </summary>
	internal class RGeneralOrdersByOrderType
	{
		/// <summary>
		/// Holds the server DataSet after GetReport and is null before the first call.
		/// </summary>
		public DataSet dsData;
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int intReportType, int intReportID, string strParams)
		{
            rptGeneralOrdersByOrderType oRpt = new rptGeneralOrdersByOrderType();
			XmlDocument xmlParams = new XmlDocument();

			// Common Criteria
			xmlParams.LoadXml(strParams);
			char[] achrDelimiter = {' '};
			string[] astrReportTitle = xmlParams.SelectSingleNode("/Report/@DisplayName").Value.Split(achrDelimiter, 2);	// Report should be of the form "Report #: Report Name" so we need to split it into a string array,
																														// 0 is the Report # and 1 is the actual name.
			string strReportTitleNumber = astrReportTitle[0];
			// A display name without a space yields only one element, and this line throws. With a
			// space, the split count of 2 keeps any spaces inside the name, so the whole rest of
			// the text becomes the name.
			string strReportTitleName = astrReportTitle[1];
			int intFacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value);
			// Facility, unit and as-of date have no fallback, so a missing node or bad value
			// throws before the server is called.
			int intOrgUnit = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
			DateTime dtAsOfDate = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value);
			
			// Order Types
			bool blnTypeConsult = xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@Consults").Value == "1";
			// Order type and resident status flags compare text to 1, so only that exact value is
			// true and anything else, such as 2 or true, is false. A missing attribute still
			// throws on .Value.
			bool blnTypeDietary = xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@Dietary").Value == "1";
			bool blnTypeLab = xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@Labs").Value == "1";
			bool blnTypeRadiology = xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@Radiology").Value == "1";
			bool blnTypeOther = xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@Other").Value == "1";
			
			// Resident Status
			bool blnInHouse = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value == "1";
			bool blnHospital = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value == "1";
			bool blnLOA = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value == "1";
			bool blnReferral = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value == "1";
			bool blnPreadmit = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value == "1";
			bool blnDischarged = xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value == "1";

			// Order Status
			bool blnOrderStatusActive = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Active").Value));
			bool blnOrderStatusDiscontinued = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Discontinued").Value));
			bool blnOrderStatusExpired = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Expired").Value));
			// This date has no try block, unlike the discharge dates, so it must be present and
			// parseable.
			DateTime dtOrderStatusBeginDate = Convert.ToDateTime(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@BeginDate").Value);
			
			// Order Instructions
			bool blnIncludeInstructions = xmlParams.SelectSingleNode("/Report/Parameter[@name='Show Order Instructions']/@IncludeInstructions").Value == "1";
			
			// Sort Order
			int intSortOrder = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

			// Discharged Dates
			DateTime dtDischargeBeginDate = System.DateTime.Now;
			// Discharge dates default to now and keep that value when missing or unparseable,
			// because the catch blocks swallow the error.
			DateTime dtDischargeEndDate = System.DateTime.Now;
			try{dtDischargeBeginDate = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);}catch{}
			try{dtDischargeEndDate = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);}catch{}
		
			Velreto.Server.EMRReport orders = new Velreto.Server.EMRReport();
			// Every filter is applied by this one server call, which takes them positionally in
			// this order.
			DataSet dstTemp = orders.RptGeneralOrdersByOrderType(intFacilityID, intOrgUnit, dtAsOfDate, blnTypeConsult, blnTypeDietary, blnTypeLab, blnTypeRadiology, blnTypeOther, blnInHouse, blnHospital, blnLOA, blnReferral, blnPreadmit, blnDischarged, dtDischargeBeginDate, dtDischargeEndDate, blnOrderStatusActive, blnOrderStatusDiscontinued, blnOrderStatusExpired, dtOrderStatusBeginDate, blnIncludeInstructions, intSortOrder, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			dsData = dstTemp;
			oRpt.SetDataSource(dstTemp);

			CrystalDecisions.CrystalReports.Engine.FieldDefinition fldTemp;
			// Header fields are Crystal formula string literals, so each value is wrapped in
			// single quotes and its apostrophes doubled: a'b becomes 'a''b'.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'" + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Username: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Report #: " + strReportTitleNumber + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'" + strReportTitleName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldOrgUnit"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Unit Selected: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			// The as-of date prints as MM/dd/yyyy, with no time part.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldAsOfDate"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'As Of Date: " + dtAsOfDate.ToString("MM/dd/yyyy") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldGeneralOrderType"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'General Order Type: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='General Order Type']/@textvalue").Value.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldResidentStatus"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldOrderStatus"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Order Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@textvalue").Value + "'";
			// Built from the parsed flag rather than a textvalue attribute, so it always reads Yes
			// or No.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldIncludeInstructions"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Show Order Instructions: " + (blnIncludeInstructions ? "Yes" : "No") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldSortOrder"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Sort Order: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
			return (CrystalDecisions.CrystalReports.Engine.ReportClass)oRpt;
		}
	}
}
