/*
 * Parses report parameter XML into an effective date, facility, status and unit, then returns the
 * server's MDS3_CMS802 string array; the key comes from the cached security context.
 */
using System;
using System.Data.SqlClient;
using Velreto.Server;
using Velreto.Client.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine; 
using System.Xml;

namespace Velreto.Client.MDSReport
{
    public class RCMS802_3
    {
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.MDS mds = new Velreto.Server.MDS();
            mds.Timeout = 600000;

            int nIncludeSubUnits = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            DateTime dEventDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Effective Date']/@value").Value), DateTimeKind.Unspecified);
            // Status must be an integer string; a non-numeric value makes int.Parse throw a
            // FormatException.
            int nStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());

            // Status goes third, ahead of the unit ID, to match the order of the server method's
            // parameters.
            return mds.MDS3_CMS802(dEventDate, Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value), nStatus, nIncludeSubUnits, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());
        }
    }
}
