/*
 * Creates the Crystal report of service dollars collected by month. GetReport reads the unit,
 * report dates, level of care and facility from the XML parameters and requests the DataSet from
 * the server billing report with a key from the cached security context. It binds that DataSet and
 * writes the header formulas from the XML and the parsed dates.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using System.Web.Services.Protocols;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
	public class RARServiceDollarsCollectedbyMonth
    {
        /// <summary>
        /// DataSet from the most recent GetReport call, also bound to the returned report; it is
        /// null before the first call.
        /// </summary>
        public DataSet dsData;

		public RARServiceDollarsCollectedbyMonth()
		{
		}

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument p;
            XmlNode p2;
            int nOrgUnitID;
            int nFacilityID;
            int nLOC = 0;
            DateTime dteStart;
            DateTime dteEnd;

            p = new XmlDocument();
            // The lookups below use .Value without null checks, so a missing parameter element or
            // attribute throws NullReferenceException.
            p.LoadXml(Params);

            nOrgUnitID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            p2 = p.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // The begin and end dates are reset to Unspecified kind, so text with an offset, which
            // DateTime.Parse would return as Local, is sent as a plain date.
            dteStart = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            dteEnd = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            // Level of care is read before facility here. The order does not matter because both
            // values are used only in the server call.
            nLOC =
            int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            nFacilityID = Convert.ToInt32(p.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            Velreto.Server.BillingReport oBillingReport = new Velreto.Server.BillingReport();
            // This is the same 600000 timeout as the dollars billed report, twice the value the
            // service-days reports use.
            oBillingReport.Timeout = 600000;
            // The argument order is facility then level of care, both int, so swapping them would
            // still compile.
            dsData = oBillingReport.GetServiceDollarsCollectedbyMonth(nOrgUnitID, dteStart, dteEnd,  nFacilityID, nLOC,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            
            RptARServiceDollarsCollectedbyMonth oReport = new RptARServiceDollarsCollectedbyMonth();
            oReport.SetDataSource(dsData);

            //This goes to the Report.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            //This is the first parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Dollars Collected by Month'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN387'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            //This is the second parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + dteStart.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + dteEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level of Care: " + p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            // Returns the report with its data bound and header formulas set; the DataSet also
            // stays in dsData.
            return oReport;
        }
    }
}
