/*
 * Builds the MDS3 RUGS summary Crystal report from an XML parameter string. GetReport reads the
 * unit, the VELLABEX and excluded flags, the level of care, the assessment date range and the
 * facility. It passes these, with a key from the cached SecurityContext, to the server's
 * GetMDS3RugsSummary. The returned DataSet's SubmissionDate column is passed through
 * CommonFunctions.TZProcessDataSet with "server" and the request's time zone. The dataset is then
 * bound to the report, and the header formula fields are filled from the same parameters.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.Client.MDSReport;
namespace Velreto.Client.MDSReport
{
    class RMDS3RUGSSummary
    {
        /// <summary>
        /// GetReport assigns this after time-zone processing, so a caller reading it later sees the
        /// same adjusted data the report was bound to.
        /// </summary>
        public DataSet dsData;	// This contains the setdatasource for the report.
        public RMDS3RUGSSummary()
        {

        }

        /// <summary>
        /// Params must parse as XML with a Report root. Every path read below must exist, because
        /// Value on a missing node throws NullReferenceException. A non-numeric value makes
        /// int.Parse throw FormatException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            XmlDocument xdParams = new XmlDocument();
            xdParams.LoadXml(Params);
            Velreto.Server.MDSReport objMDS = new Velreto.Server.MDSReport();

			// The two flags come from the value attribute of a named Choice. The level of care is
			// read from value, while its display further down uses textvalue.
			int intOrgUnitID = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int intVELLABEXOnly = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='VELLABEX Only']/Choice[@name='Show VELLABEX Only']/@value").Value.ToString());
            int intExcluded = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Excluded From Processing']/Choice[@name='Hide MDSs Excluded From Processing']/@value").Value.ToString());
            int intLOC = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());

            // SpecifyKind marks the parsed date as Unspecified, so it carries no Local or Utc kind
            // when passed on.
            DateTime dtBeginDate = DateTime.SpecifyKind( DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Assessment Reference Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind( DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Assessment Reference End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            int intFacilityID = Convert.ToInt32(xdParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptMDS3RugsSummary rdMDSReport = new RptMDS3RugsSummary();
            objMDS.Timeout = 10 * 60 * 1000;	// 10 min timeout

						// The arguments run unit, begin, end, VELLABEX, facility, level of care,
						// excluded. This is not the order they were parsed in, so keep it when
						// editing. The security key comes from the cached SecurityContext.
						DataSet dsData = objMDS.GetMDS3RugsSummary(intOrgUnitID, dtBeginDate, dtEndDate, intVELLABEXOnly, intFacilityID, intLOC, intExcluded, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            string strTimeZone = xdParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();

						// Only the SubmissionDate column is named in the first array; the second
						// array is empty.
						CommonFunctions.TZProcessDataSet(dsData, "server", strTimeZone,
							new string[] { "SubmissionDate" }, new string[] { }
						);

            this.dsData = dsData;
            // The whole DataSet is bound here, not a single named table.
            rdMDSReport.SetDataSource(dsData);	// Use the dataset you created

            // Formula text is a Crystal string literal wrapped in single quotes, so a quote
            // inside a name is doubled to keep the formula valid.
            FieldDefinition def = rdMDSReport.ReportDefinition.ReportObjects["fldFacilityName"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + xdParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // The title and the report number are fixed literals that contain no quotes, so they
            // need no doubling.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportTitle"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'MDS3 RUGS Summary by L/C'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportNumber"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'CLN501'";

            // The user name comes from the same cached SecurityContext and is quote-doubled like
            // the facility name.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldUser"].DataSource;
						((FormulaFieldDefinition)def).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter1"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Unit Selected: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // The displayed Yes/No is worked out again from the raw attribute rather than from
            // intVELLABEXOnly, so both must keep reading the same node.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter2"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'VELLABEX Only: " + (
                xdParams.SelectSingleNode("/Report/Parameter[@name='VELLABEX Only']/Choice[@name='Show VELLABEX Only']/@value").Value == "0" ? "No" : "Yes"
                ) + "'";

            // Any value other than "0" displays "Yes". For example, "1" and "2" both show "Yes".
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter3"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Excluded From Processing: " + (
                xdParams.SelectSingleNode("/Report/Parameter[@name='Excluded From Processing']/Choice[@name='Hide MDSs Excluded From Processing']/@value").Value == "0" ? "No" : "Yes"
                ) + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter4"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'L/C: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";

            // Both dates are shown as the raw attribute text, not the parsed DateTime, so they
            // appear exactly as sent.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter5"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Assess. Ref. Begin Date: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Assessment Reference Begin Date']/@value").Value + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter6"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Assess. Ref. End Date: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Assessment Reference End Date']/@value").Value + "'";

			// The returned report already has its data and every header formula set.
			return rdMDSReport;
		}
	}
}
