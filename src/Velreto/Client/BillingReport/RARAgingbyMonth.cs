/*
 * Builds one of the A/R aging by month Crystal reports from an XML parameter string. GetReport
 * reads payor, unit, facility and option parameters, takes its three dates from Period Dates, then
 * picks a report class by ReportID: 227 builds the by-resident report (FIN329), any other ID the
 * plain monthly report, labelled FIN323 for 73 and FIN333 otherwise. Each branch fills the header
 * formula fields, fetches the data from the server billing-report object, stores it in dsData and
 * binds the whole DataSet to the report. Only the resident branch rewrites pending payor names
 * before binding.
 */
using System;
using System.Linq;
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
	public class RARAgingbyMonth {
		/// <summary>
		/// Keeps the DataSet from the last GetReport call, assigned right after the server returns
		/// in either branch; it is null until a call gets that far.
		/// </summary>
		public System.Data.DataSet dsData;

		public RARAgingbyMonth() {
		}

		/// <summary>
		/// Retrieves and populates all segments, datasources and printer definition for a given report number
		/// </summary>
		/// <param name="ReportType">Client type of report</param>
		/// <param name="ReportID">Number of report</param>
		/// <param name="Params">Incoming report parameters</param>
		/// <returns>A fully selected ReportClass</returns>
	  	public ReportClass GetReport(int ReportType,int ReportID,string Params) {
			// LoadXml throws on malformed Params, and each SelectSingleNode(...).Value below
			// throws when its node is missing, except the guarded Merge Resident Episodes read.
			System.Xml.XmlDocument params2 = new System.Xml.XmlDocument();
			params2.LoadXml(Params);
			Velreto.Server.BillingReport r = new Velreto.Server.BillingReport();

			//Set a new timeout for this one report.
			r.Timeout = 900000;

            int maxPayorMasterID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string maxPayorMasterText = params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = params2.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            // A payor equal to its master is sent as PayorID 0 with the master ID still sent
            // separately; e.g. MasterID 15 with PayorID 15 sends 0 and 15, while PayorID 22 under
            // master 15 sends 22 and 15.
            if (maxPayorMasterID == PayorID)
                PayorID = 0;

			int OrgUnitID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int FacilityID = System.Convert.ToInt32(params2.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// date1, date2 and date3 of Period Dates become the begin, end and as-of dates shown
			// in the header labels.
			System.Xml.XmlNode node = params2.SelectSingleNode("/Report/Parameter[@name='Period Dates']");

            // SpecifyKind drops any Local or Utc kind that parsing may attach, so the dates are
            // passed with no time zone marked.
            DateTime AgeDate1 = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AgeDate2 = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AgeDate = System.DateTime.SpecifyKind(DateTime.Parse(node.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

			int ARStatusID = 0;
			int AgingDate = 0;
			// The default of 1 is replaced in both branches, since both read Sort Order from the
			// same top-level path.
			int SortOrderID = 1;
			// ReportID 247 reads AR Status from a top-level parameter and fixes AgingDate at 1;
			// every other ID, including 227 and 73, reads AR Status and Aging Date from Parameter
			// elements nested one level deeper.
			if (ReportID == 247)
			{
				AgingDate = 1;
				ARStatusID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='AR Status']/@value").Value.ToString());
				SortOrderID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			}
			else
			{
				AgingDate = int.Parse(params2.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());
				ARStatusID = int.Parse(params2.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
				SortOrderID = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			}
			int IncludeAdvancePayments = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
			int IncludeAdvanceAdjustments = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());
            // Sent to the server as read; it also sets the combine label and, for report 227,
            // decides whether pending payor names are rewritten.
            int CombinePendingAmounts = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());

            // Merge Resident Episodes is optional: when its node is missing, so .Value throws, or
            // its value is not an integer, the catch leaves the flag at 0 and the label reads No.
            int iMergeResidentEpisodes = 0;
            try
            {
                iMergeResidentEpisodes = int.Parse(params2.SelectSingleNode("/Report/Parameter[@name='Merge Resident Episodes']/Choice[@name='Merge Episodes']/@value").Value.ToString());
            }
            catch { }

			string advPayments = "";
			string advAdjustments = "";
            string combineAmounts = "No";
            string mergeResidentEpisodes = "No";

			// The advance flags keep their raw integers for the server; for the labels 0 is No and
			// any other value Yes, whereas the combine and merge labels read Yes only for exactly
			// 1.
			if (IncludeAdvancePayments == 0)
				advPayments = "No";
			else
				advPayments = "Yes";

			if (IncludeAdvanceAdjustments == 0)
                advAdjustments = "No";
			else
				advAdjustments = "Yes";

            if (CombinePendingAmounts == 1)
                combineAmounts = "Yes";

            if (iMergeResidentEpisodes == 1)
                mergeResidentEpisodes = "Yes";

			// ReportID 227 builds the resident report; its AR Status and Aging Date labels read
			// the nested parameter paths, matching how the non-247 branch parsed them.
			if (ReportID == 227)
			{
                // Each header field is a formula whose Text becomes a single-quoted string
                // literal, so facility, user, unit and payor texts have single quotes doubled,
                // e.g. A'B becomes 'A''B'.
                RptARAgingbyMonthResident rpt = new RptARAgingbyMonthResident();

                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource).Text = "'" + params2.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			//Set Title 

				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource).Text = "'A/R Aging by Month by Resident'";

                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN329'";

                
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldUser"])).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter1"])).DataSource).Text = "'Unit Selected: " + params2.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter2"])).DataSource).Text = "'As of Date: " + AgeDate.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter3"])).DataSource).Text = "'Aging Begin Date: " + AgeDate1.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter8"])).DataSource).Text = "'Aging End Date: " + AgeDate2.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter4"])).DataSource).Text = "'Payor: " + maxPayorMasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter5"])).DataSource).Text = "'AR Status: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
                
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldTotal"])).DataSource).Text = "'Total Due'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter6"])).DataSource).Text = "'Aging Date: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";

                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter7"])).DataSource).Text = "'Advance Payments: " + advPayments + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter9"])).DataSource).Text = "'Advance Adjustments: " + advAdjustments + "'";

                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter10"])).DataSource).Text = "'Combine Pending and Non Pending Accounts: " + combineAmounts + "'";
			
				// Passes the parsed values and a key generated from the cached SecurityContext;
				// unlike the by-days request, the raw Params XML is not sent.
				System.Data.DataSet temp = r.GetARAgingbyMonth(OrgUnitID, PayorID, AgeDate, AgeDate1, AgeDate2, SortOrderID
                , FacilityID, ARStatusID, AgingDate, IncludeAdvancePayments, IncludeAdvanceAdjustments
                , maxPayorMasterID, CombinePendingAmounts, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

				dsData = temp;

                // When pending and non-pending amounts are kept apart, payor names containing
                // "-pending" are rewritten with a (p) prefix before binding; e.g. "Payor
                // A-pending" becomes "(p)Payor A". Replace removes every occurrence of the suffix,
                // not only a trailing one.
                if (CombinePendingAmounts == 0)
                {
                    // Rows are edited in place, so dsData, which refers to the same DataSet, also
                    // holds the rewritten names.
                    foreach (System.Data.DataRow row in temp.Tables["ARMonthAging"].Rows)
                    {
                        if (row["Payor"].ToString().Contains("-pending"))
                            row["Payor"] = "(p)" + row["Payor"].ToString().Replace("-pending", "");
                    }
                }
                
				// The whole DataSet is handed to the report in one SetDataSource call rather than
				// table by table.
				rpt.SetDataSource(temp);

				return rpt;
			}
			else
			{
				// Any ReportID other than 227 uses the plain monthly report; 73 gives FIN323 with
				// labels from the nested paths, and every other ID gives FIN333 with a fixed Bill
				// Date label and the top-level AR Status path.
				RptARAgingbyMonth rpt = new RptARAgingbyMonth();

				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource).Text = "'" + params2.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				//Set Title 
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource).Text = "'A/R Aging by Month'";

				if (ReportID == 73)
				{
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN323'";
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter6"])).DataSource).Text = "'Aging Date: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter5"])).DataSource).Text = "'AR Status: " + params2.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
				}
				else
				{
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN333'";
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter6"])).DataSource).Text = "'Aging Date: Bill Date'";
					((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter5"])).DataSource).Text = "'AR Status: " + params2.SelectSingleNode("/Report/Parameter[@name='AR Status']/@textvalue").Value + "'";
				}
			

				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldUser"])).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter1"])).DataSource).Text = "'Unit Selected: " + params2.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter2"])).DataSource).Text = "'As of Date: " + AgeDate.ToString("MM/dd/yyyy") + "'";

                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter3"])).DataSource).Text = "'Aging Begin Date: " + AgeDate1.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter8"])).DataSource).Text = "'Aging End Date: " + AgeDate2.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter4"])).DataSource).Text = "'Payor: " + maxPayorMasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
				
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldTotal"])).DataSource).Text = "'Total Due'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter7"])).DataSource).Text = "'Include Adv. Payments: " + advPayments + "'";
				((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter9"])).DataSource).Text = "'Advance Adjustments: " + advAdjustments + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter10"])).DataSource).Text = "'Combine Pending and Non Pending Accounts: " + combineAmounts + "'";
                ((FormulaFieldDefinition)(object)((FieldObject)(object)(rpt.ReportDefinition.ReportObjects["fldParameter11"])).DataSource).Text = "'Merge Resident Episodes: " + mergeResidentEpisodes + "'";
                // Same arguments as the resident branch; the result is bound without the
                // pending-name rewrite, so payor names appear as the server returned them.
                System.Data.DataSet temp = r.GetARAgingbyMonth(OrgUnitID, PayorID, AgeDate, AgeDate1, AgeDate2, SortOrderID
                , FacilityID, ARStatusID, AgingDate, IncludeAdvancePayments, IncludeAdvanceAdjustments
                ,maxPayorMasterID, CombinePendingAmounts, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

				// Stored before binding, so dsData holds this DataSet even if SetDataSource
				// throws.
				dsData = temp;
                
				rpt.SetDataSource(temp);
			
				return rpt;
			}
		}
	}
}
