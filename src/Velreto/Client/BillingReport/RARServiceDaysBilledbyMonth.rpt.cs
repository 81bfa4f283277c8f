/*
 * Turns an XML parameter string into a populated Crystal report of service days billed by month.
 * GetReport reads the unit, date range, facility and level of care from the XML and passes them,
 * with a key from the cached security context, to the server billing report call. It then binds
 * the returned DataSet to the report and fills the header formula fields from the same XML.
 */
using System;
using System.Xml;
using System.Data;
using System.Web.Services.Protocols;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
    public class RARServiceDaysBilledbyMonth
    {
        /// <summary>
        /// Set by GetReport to the DataSet the server returned, so callers can read the rows after
        /// the report is built; it is null until the first call.
        /// </summary>
        public DataSet dsData;

        public RARServiceDaysBilledbyMonth()
        {
        }


        public ReportClass GetReport(int ReportType,  int ReportID, string Params)
        {
            XmlDocument p;
            XmlNode p2;
            int nOrgUnitID;
            int nFacilityID;
            int nLOC = 0;
            DateTime dteStart;
            DateTime dteEnd;
            
            p = new XmlDocument();
            // Every lookup below reads .Value straight off the selected node. So Params must be
            // well-formed XML, and a missing attribute or parameter element throws
            // NullReferenceException instead of falling back to a default.
            p.LoadXml(Params);
          
            nOrgUnitID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            p2 = p.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // DateTime.Parse uses the current culture and returns Local for text with an offset;
            // SpecifyKind resets both dates to Unspecified so they go to the server as plain date
            // and time values.
            dteStart = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            dteEnd = DateTime.SpecifyKind(DateTime.Parse(p2.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
                    
            nFacilityID = Convert.ToInt32(p.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            nLOC = int.Parse(
            p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
              
            Velreto.Server.BillingReport oBillingReport = new Velreto.Server.BillingReport();
            oBillingReport.Timeout = 300000;
            // Arguments are positional, and facility and level of care are both int, so swapping
            // them here would still compile. The last argument is the key generated from the
            // cached SecurityContext.
            dsData = oBillingReport.GetServiceDaysBilledbyMonth(nOrgUnitID,dteStart,dteEnd, nFacilityID, nLOC,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The header formulas are Crystal string literals in single quotes, so names have
            // their quotes doubled: a facility name A'B is written as 'A''B'.
            RptARServiceDaysBilledbyMonth oReport = new RptARServiceDaysBilledbyMonth();
            oReport.SetDataSource(dsData);
            
            //This goes to the Report.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            
            //This is the first parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text="'Service Days Billed by Month'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text="'FIN384'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text="'" + p.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            //This is the second parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text="'Unit Selection: "+ p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text="'Service Begin Date: "+ dteStart.ToString("MM/dd/yyyy") +"'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text="'Service End Date: "+  dteEnd.ToString("MM/dd/yyyy") +"'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text="'Level of Care: "+ p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";
            return oReport;
        }
    }
}
