/*
 * Builds the resident day listing detail report from an XML parameter string. GetReport reads
 * unit, the two report dates, billed status, pending options, sort order, facility, the master and
 * payor pair, the status flags and the optional discharge dates. It calls the server's
 * RptResidentDayListingDetail with a ten-minute timeout and a key from the cached SecurityContext.
 * The result is kept in dsData, time-zone processed for its admit and discharge columns, bound to
 * RptResidentDayListingDetail, and captioned through the header formula fields.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
	/// <summary>
	/// Create it with the no-argument constructor; each GetReport call returns a newly bound
	/// report.
	/// </summary>
	internal class RResidentDayListingDetail {
		/// <summary>
		/// GetReport replaces this with the server's result, after time-zone processing, on each
		/// call.
		/// </summary>
		public DataSet dsData;

		public RResidentDayListingDetail()
		{
	
		}

        /// <summary>
        /// Doubles single quotes so XML text can sit inside a single-quoted Crystal formula
        /// literal. Null passes through unchanged.
        /// </summary>
        private static string EscapeFormulaString(string value) {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Params must be well-formed XML with a Report root. LoadXml throws otherwise.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params) {
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(Params);

            int intOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both report dates are attributes of one Report Dates node. If the node is missing,
            // dr is null and the Attributes access throws. If an attribute is missing, the indexer
            // gives null and .Value throws.
            System.Xml.XmlNode dr = doc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // SpecifyKind makes the parsed dates Unspecified, so a Local kind from parsing text
            // with an offset is dropped before the dates go to the server.
            DateTime dteBeginDate = DateTime.SpecifyKind(DateTime.Parse(dr.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dteEndDate = DateTime.SpecifyKind(DateTime.Parse(dr.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            int intBilledStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@value").Value.ToString());
            int intPendingOptions = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Pending Options']/@value").Value.ToString());
            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Unlike the summary listing, the payor here comes as a master and payor pair. Both
            // IDs are sent to the server, and both codes are kept for the header.
            int intDefaultMasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string strDefaultMasterCode = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int intPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strPayorCode = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // A payor equal to its master is sent as 0, while the master ID is kept. For example,
            // MasterID 7 and PayorID 7 send 7 and 0.
            if (intDefaultMasterID == intPayorID) {
                intPayorID = 0;
            }

            // The status flags are required integers from attributes of the Status node.
            int intInHouse = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int intHospital = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int intLOA = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int intDischarged = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());

            // Both discharge dates default to the current time with Unspecified kind. They are
            // read from the Status node, not from a separate discharge parameter.
            DateTime dteDischargeBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            DateTime dteDischargeEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            // An empty catch keeps the default when the attribute is missing or unparsable, so a
            // bad discharge date never stops the report.
            try {
                dteDischargeBeginDate =
                    DateTime.SpecifyKind(DateTime.Parse(
                        doc.SelectSingleNode(
                            "/Report/Parameter[@name='Status']/@DischargeBeginDate")
                        .Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }

            try {
                dteDischargeEndDate =
                    DateTime.SpecifyKind(DateTime.Parse(
                        doc.SelectSingleNode(
                            "/Report/Parameter[@name='Status']/@DischargeEndDate")
                        .Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }

			Velreto.Server.BillingReport oBillingReport = new Server.BillingReport();
			//Get the data from the server
            oBillingReport.Timeout = (int)(TimeSpan.FromMinutes(10).TotalMilliseconds);
            // The ten-minute timeout set just above is 600000 ms. The arguments are positional, so
            // their order must match the server method's parameter list.
            dsData = oBillingReport.RptResidentDayListingDetail(intOrgUnitID, dteBeginDate, dteEndDate, intBilledStatus, intSortOrder, intFacilityID, intPendingOptions, intDefaultMasterID, intPayorID, intInHouse, intHospital, intLOA, intDischarged, dteDischargeBeginDate, dteDischargeEndDate, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // TimeZone is required and read after the fetch, so a missing attribute fails only
            // after the server call has returned.
            string strTimeZone = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // AdmitDate and DischargeDate are processed from "server" to the report's TimeZone.
            // Other columns are left as returned.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsData, "server", strTimeZone, new string[] { "AdmitDate", "DischargeDate" });
			RptResidentDayListingDetail oReport = new RptResidentDayListingDetail();

			// The captions below replace formula text with quoted literals. Here the unit, date
			// range, payor and option captions are named without a fld prefix.
			oReport.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportName"])).DataSource).Text = "'Resident Day Listing Detail'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportNum"])).DataSource).Text = "'FIN231'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldUsername"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";
	
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["UnitSelected"])).DataSource).Text = "'Unit: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["DateRange"])).DataSource).Text = "'Date Range: " + dteBeginDate.ToString("MM/dd/yyyy") + " - " + dteEndDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["Payor"])).DataSource).Text = "'Payor: " + EscapeFormulaString(strDefaultMasterCode) + "/" + EscapeFormulaString(strPayorCode) + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["BilledStatus"])).DataSource).Text = "'Billed Status: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["PendingOptions"])).DataSource).Text = "'Pending Options: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Pending Options']/@textvalue").Value.ToString()) + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["SortOrder"])).DataSource).Text = "'Sort Order: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString()) + "'";

			// The date range prints both dates as MM/dd/yyyy, and the payor caption joins master
			// and payor codes with "/".
			return oReport;
		}
	}
}
