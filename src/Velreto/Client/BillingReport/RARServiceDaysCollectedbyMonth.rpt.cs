/*
 * Builds the Crystal report of service days collected by month from an XML parameter string.
 * GetReport parses the unit, the two report dates, the facility and the level of care. It fetches
 * a DataSet through the server billing report call using a key from the cached security context,
 * binds it, and sets the header formulas from the XML and the parsed dates.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Web.Services.Protocols;

namespace Velreto.Client.BillingReport
{
	public class RARServiceDaysCollectedbyMonth
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call, the same object bound to the returned
        /// report; it is null before GetReport runs.
        /// </summary>
        public DataSet dsData;

		public RARServiceDaysCollectedbyMonth()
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
            // LoadXml throws XmlException on malformed text. After it, each SelectSingleNode
            // result is used without a null check, so every parameter read below must be present.
            p.LoadXml(Params);

            nOrgUnitID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            p2 = p.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // date1 and date2 become the begin and end dates. Both are reset to Unspecified kind
            // so that an offset in the text does not leave them marked Local when they are sent to
            // the server.
            dteStart = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            dteEnd = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            nFacilityID = Convert.ToInt32(p.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            nLOC =
            int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport oBillingReport = new Velreto.Server.BillingReport();
            // The timeout is set on the server object before its call, so it governs the
            // GetServiceDaysCollectedbyMonth request below.
            oBillingReport.Timeout = 300000;
            dsData = oBillingReport.GetServiceDaysCollectedbyMonth(nOrgUnitID, dteStart, dteEnd, nFacilityID, nLOC,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            
            // Header dates use the custom format MM/dd/yyyy, in which the slash becomes the
            // current culture's date separator. So the fifth of March prints as 03/05/ followed by
            // the four-digit year where that separator is a slash.
            RptARServiceDaysCollectedbyMonth oReport = new RptARServiceDaysCollectedbyMonth();
            // Header formula text is quoted with single quotes, so a single quote inside a
            // facility, user or unit name is doubled to keep the formula valid.
            oReport.SetDataSource(dsData);

            //This goes to the Report.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            //This is the first parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Days Collected by Month'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN385'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            //This is the second parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + dteStart.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + dteEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level of Care: " + p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            // The caller gets the report with its data and header formulas already set; the same
            // DataSet also stays in dsData.
            return oReport;
        }
    }
}
