/*
 * Produces the Crystal report of service dollars billed by month. GetReport parses the unit,
 * report dates, facility and level of care from the XML parameters and calls the server billing
 * report with a key from the cached security context. It then binds the returned DataSet and
 * writes the header formulas from the same XML.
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
	public class RARServiceDollarsBilledbyMonth
    {
        /// <summary>
        /// Last DataSet fetched by GetReport and bound to the report; it is null until GetReport
        /// has run once.
        /// </summary>
        public DataSet dsData;

		public RARServiceDollarsBilledbyMonth()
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
            // Any missing node in Params makes the .Value access below throw
            // NullReferenceException. A non-numeric ID or level of care makes int.Parse or
            // Convert.ToInt32 throw FormatException.
            p.LoadXml(Params);

            nOrgUnitID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            p2 = p.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // Both dates are parsed with the current culture and forced to Unspecified kind before
            // being passed to the server.
            dteStart = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            dteEnd = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            nFacilityID = Convert.ToInt32(p.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            nLOC =
            int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport oBillingReport = new Velreto.Server.BillingReport();
            // 600000 is twice the 300000 set by the service-days reports, giving this dollars
            // query double their allowance before the call times out.
            oBillingReport.Timeout = 600000;
            // Arguments are positional ints, with facility before level of care, so swapping those
            // two would still compile.
            dsData = oBillingReport.GetServiceDollarsBilledbyMonth(nOrgUnitID, dteStart, dteEnd, nFacilityID, nLOC,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            
            RptARServiceDollarsBilledbyMonth oReport = new RptARServiceDollarsBilledbyMonth();
            // Names placed in the header formulas below have their single quotes doubled because
            // each formula is a single-quoted Crystal string; A'B becomes 'A''B'.
            oReport.SetDataSource(dsData);

            //This goes to the Report.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            //This is the first parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Dollars Billed by Month'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN386'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            //This is the second parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + dteStart.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + dteEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level of Care: " + p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            return oReport;
        }
    }
}
