/*
 * Builds the resident day listing summary report from an XML parameter string. GetReport reads
 * unit, begin and end dates, sort order, facility, billed status, pending options and payor as
 * required attributes. It calls the server's RptResidentDayListingSelect with those values as
 * separate arguments plus a key from the cached SecurityContext, and allows five minutes. It binds
 * the returned set, kept in dsData, to RptResidentDayListing, and then fills the header formula
 * fields. Unlike the other listings, the result gets no time-zone processing.
 */
using System;
using System.Drawing.Printing;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
    /// <summary>
    /// Create it with the no-argument constructor; each GetReport call fetches data and returns a
    /// newly bound report.
    /// </summary>
    public class RResidentDayListing {
		/// <summary>
		/// GetReport replaces this with the server's result on each call before binding it to the
		/// report.
		/// </summary>
		public DataSet dsData;
		

		public RResidentDayListing()
		{
		}

        /// <summary>
        /// Doubles single quotes so XML text can be wrapped in a single-quoted Crystal formula
        /// literal. Null comes back as null.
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

            // None of the values here are in a try block. A missing node or attribute, or text
            // that does not parse, throws out of GetReport.
            int intOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind sets the kind to Unspecified, which DateTime.Parse can set to Local when
            // the text carries an offset. The date then reaches the server as a plain date-time.
            DateTime dteBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dteEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int intBilledStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@value").Value.ToString());
            int intPendingOptions = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Pending Options']/@value").Value.ToString());
            // The payor ID is taken straight from the Payor value, with no master-payor
            // comparison.
            int intPayorID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());

			Velreto.Server.BillingReport oBillingReport = new Server.BillingReport();

            // TimeSpan.FromMinutes(5).TotalMilliseconds is 300000.0, cast to int as 300000 for the
            // server call's timeout.
            oBillingReport.Timeout = (int)(TimeSpan.FromMinutes(5).TotalMilliseconds);
			//Get the data from the server
            dsData = oBillingReport.RptResidentDayListingSelect(intOrgUnitID, dteBeginDate, dteEndDate, intBilledStatus, intSortOrder, intFacilityID, intPendingOptions, intPayorID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            RptResidentDayListing oReport = new RptResidentDayListing();

			// The header captions below replace formula text with quoted literals. Text from the
			// XML is escaped, and the dates are formatted rather than escaped.
			oReport.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldFacility"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportName"])).DataSource).Text = "'Resident Day Listing Summary'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportNum"])).DataSource).Text = "'FIN204'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldUsername"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldPayor"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldPendingOptions"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Pending Options']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldBeginDate"])).DataSource).Text = "'" + dteBeginDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldEndDate"])).DataSource).Text = "'" + dteEndDate.ToString("MM/dd/yyyy") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldUnitSelection"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldBilledStatus"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@textvalue").Value.ToString()) + "'";

			// The begin and end dates print as MM/dd/yyyy, using the current culture's date
			// separator for "/".
			return oReport;
		}
	}
}
