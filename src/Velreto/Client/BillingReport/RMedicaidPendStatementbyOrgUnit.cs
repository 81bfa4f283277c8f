/*
 * Reads a facility ID, begin and end dates, an as-of date and an org unit ID from an XML parameter
 * string. It then passes them, with a fixed report type and a key generated from the cached
 * security context, to the server billing report object and returns that call's string array. The
 * cache must already hold the SecurityContext object before GetReport runs.
 */
#region
using System;
using System.Resources;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Security.Permissions;
#endregion

namespace Velreto.Client.BillingReport
{
    class RMedicaidPendStatementbyOrgUnit
    {
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmlTemp = new XmlDocument();
            xmlTemp.LoadXml(Params);

            Velreto.Server.BillingReport objSvr = new Velreto.Server.BillingReport();
            // Each lookup reads the selected node's Value directly, so a missing node or attribute
            // throws NullReferenceException instead of falling back to a default.
            int nFacilityID = Convert.ToInt32(xmlTemp.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // SpecifyKind sets each parsed date to Unspecified, so it carries no local or UTC
            // marking when it is passed to the server.
            DateTime dtStart = DateTime.SpecifyKind(DateTime.Parse(xmlTemp.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEnd = DateTime.SpecifyKind(DateTime.Parse(xmlTemp.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtInsPayment = DateTime.SpecifyKind(DateTime.Parse(xmlTemp.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);  // get the AsOf date;  labeled 'Ins Payment' for leagcy reasons

            int OrgUnitID = int.Parse(xmlTemp.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            int nReportType = 2;      

            objSvr.Timeout = 900000;

            return objSvr.RptPrivateStatementMedicaidPendingSelect(dtInsPayment, nFacilityID, nReportType, OrgUnitID, dtStart, dtEnd, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
        }

    }

}
