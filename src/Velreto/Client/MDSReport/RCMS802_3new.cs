/*
 * Parses report parameter XML into an effective date, facility, status and unit, then returns the
 * server's MDS3_CMS802new string array; the key comes from the cached security context.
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
    public class RCMS802_3new
    {
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.MDS mds = new Velreto.Server.MDS();
            mds.Timeout = 600000;

            int nIncludeSubUnits = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // The Effective Date value is passed as dEventDate with its kind forced to
            // Unspecified, so the clock time stays as entered; a missing node or an unparsable
            // string throws here.
            DateTime dEventDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Effective Date']/@value").Value), DateTimeKind.Unspecified);
            int nStatus = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());

            return mds.MDS3_CMS802new(dEventDate, Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value), nStatus, nIncludeSubUnits, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());
        }
    }
}
