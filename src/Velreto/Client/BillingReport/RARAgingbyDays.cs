/*
 * Builds the A/R aging by days Crystal report from an XML parameter string. GetReport reads payor,
 * unit, facility, three aging dates, sort order and option flags from the XML, writes header
 * labels into the report's formula fields, then requests the aging data from the server
 * billing-report object and binds its PaymentAging and Ranges tables to the report. ReportID 72
 * produces FIN322, which reads AR Status and Aging Date from nested parameters; any other ID
 * produces FIN332, which fixes the aging basis at 1.
 */
using System;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport {
	/// <summary>
	/// Client-side report generation and data retrieval for report
	/// </summary>
	public class RARAgingbyDays {
		/// <summary>
		/// Holds the DataSet from the last GetReport call; it stays null until a call gets past the
		/// server request.
		/// </summary>
		public System.Data.DataSet dsData;
		
		public RARAgingbyDays() {
		}

		/// <summary>
		/// Retrieves and populates all segments, datasources and printer definition for a given report number
		/// </summary>
		/// <param name="ReportType">Client type of report</param>
		/// <param name="ReportID">Number of report</param>
		/// <param name="Params">Incoming report parameters</param>
		/// <returns>A fully selected ReportClass</returns>
	  	public ReportClass GetReport(int ReportType,int ReportID,string Params) {
			System.Xml.XmlDocument params2 = new System.Xml.XmlDocument();
			// LoadXml throws on malformed Params, and each later SelectSingleNode(...).Value
			// throws when its attribute is missing, so every attribute read on the taken path is
			// required.
			params2.LoadXml(Params);
			Velreto.Server.BillingReport r = new Velreto.Server.BillingReport();

			//Set a new timeout for this one report.
			r.Timeout = 900000;

            // The Insurance Payor parameter carries a master payor and a specific payor, each as
            // ID and display text; both texts form the Payor label and both IDs go to the server.
            int maxPayorMasterID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string maxPayorMasterText = params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            // A payor equal to its master is sent as PayorID 0 while the master ID is still sent;
            // e.g. MasterID 15 with PayorID 15 sends 0 and 15, but PayorID 22 under master 15
            // sends 22 and 15.
            if (maxPayorMasterID == PayorID)
                PayorID = 0;

            int OrgUnitID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int FacilityID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            System.Xml.XmlNode node = params2.SelectSingleNode("/Report/Parameter[@name='Aging Dates']");

            // SpecifyKind drops any Local or Utc kind that parsing may attach; date1, date2 and
            // date3 become the begin, end and as-of dates shown in the labels below.
            DateTime AgeDate1 = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AgeDate2 = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AgeDate = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

			int SortOrderID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int CombinePendingAmounts = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());
			//Defaults for all the other reports unless it's FIN322

			int ARStatusID = 0;
			int AgingDate = 0;
			// ReportID 72 reads AR Status and Aging Date from Parameter elements nested one level
			// deeper; the header labels below follow the same split.
			if (ReportID == 72)
			{
				ARStatusID = int.Parse(params2.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
				AgingDate = int.Parse(params2.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());
			}
			else
			{
				ARStatusID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='AR Status']/@value").Value.ToString());
				// The other branch reads no Aging Date parameter, so the server receives 1 and the
				// header prints Bill Date.
				AgingDate = 1; //bill date
			}
			// Both advance flags go to the server as raw integers; for the labels 0 means No and
			// any other value, such as 2, means Yes.
			int IncludeAdvancePayments = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
			int IncludeAdvanceAdjustments = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());

			string advPayments = "";
			string advAdjustments = "";
            string combineAmounts = "No";

			if (IncludeAdvancePayments == 0)
				advPayments = "No";
			else
				advPayments = "Yes";

			if (IncludeAdvanceAdjustments == 0)
                advAdjustments = "No";
			else
				advAdjustments = "Yes";

            // Here only exactly 1 gives Yes; any other value leaves No.
            if (CombinePendingAmounts == 1)
                combineAmounts = "Yes";

            // Each header field is a formula whose Text becomes a single-quoted string literal, so
            // XML texts and the user name get single quotes doubled, e.g. A'B becomes 'A''B'.
            RptARAgingbyDays rpt = new RptARAgingbyDays();

			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource).Text = "'" + params2.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			//Set Title 

			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource).Text = "'A/R Aging by Days'";
			
			if (ReportID == 72)
			{
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN322'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter6"])).DataSource).Text = "'Aging Date: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter5"])).DataSource).Text = "'AR Status: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
			}
			else
			{
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN332'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter6"])).DataSource).Text = "'Aging Date: Bill Date'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter5"])).DataSource).Text = "'AR Status: " + params2.SelectSingleNode("/Report/Parameter[@name='AR Status']/@textvalue").Value + "'";
			}

			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldUser"])).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter1"])).DataSource).Text = "'Unit Selected: " + params2.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter2"])).DataSource).Text = "'As of Date: " + AgeDate.ToString("MM/dd/yyyy") + "'";

            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter8"])).DataSource).Text = "'Aging End Date: " + AgeDate2.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter3"])).DataSource).Text = "'Aging Begin Date: " + AgeDate1.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter4"])).DataSource).Text = "'Payor: " + maxPayorMasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            
			((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldTotal"])).DataSource).Text = "'Total Due'";
            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter7"])).DataSource).Text = "'Advance Payments: " + advPayments + "'";
            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter9"])).DataSource).Text = "'Advance Adjustments: " + advAdjustments + "'";

            ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter10"])).DataSource).Text = "'Combine Pending and Non Pending Accounts: " + combineAmounts + "'";

            // Runs after all labels are set and passes the parsed values, the raw Params XML and a
            // key from the cached SecurityContext, the same object that gave the user name.
            System.Data.DataSet temp = r.GetARAgingbyDays(OrgUnitID, PayorID, AgeDate, AgeDate1, AgeDate2, SortOrderID, FacilityID, Params, ARStatusID, AgingDate, IncludeAdvancePayments, IncludeAdvanceAdjustments
                , maxPayorMasterID, CombinePendingAmounts, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

			dsData = temp;

			// Each of the report's two tables is bound to the DataSet table of the same name; any
			// other tables in the DataSet are left unbound.
			rpt.Database.Tables["PaymentAging"].SetDataSource(temp.Tables["PaymentAging"]);
			rpt.Database.Tables["Ranges"].SetDataSource(temp.Tables["Ranges"]);
			
			return rpt;
		}
	}
}
