/*
 * Reads the facility, unit and effective date from report parameter XML and returns the string
 * array from the server's MDS3_CMS672new call, signed with a key from the cached security context.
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
	public class RCMS672_3new
	{
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.MDS mds = new Velreto.Server.MDS();
            mds.Timeout = 600000;

            // A missing Unit Selection node or OrgUnitID attribute makes SelectSingleNode return
            // null, so .Value throws before any server call is made.
            int nIncludeSubUnits = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            DateTime dEffectiveDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Effective Date']/@value").Value), DateTimeKind.Unspecified);
            return mds.MDS3_CMS672new(dEffectiveDate, Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value), nIncludeSubUnits, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());
        }
	}
}
