/*
 * Turns report parameter XML into a server MDS3_CMS672 call and returns the server's string array
 * unchanged; the effective date, unit and facility come from fixed XPath queries, and the cached
 * security context supplies the key.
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
	public class RCMS672_3
	{
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.MDS mds = new Velreto.Server.MDS();
            mds.Timeout = 600000;

            int nIncludeSubUnits = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // SpecifyKind drops any Local kind DateTime.Parse may assign and keeps the entered
            // clock time.
            DateTime dEffectiveDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Effective Date']/@value").Value), DateTimeKind.Unspecified);
            return mds.MDS3_CMS672(dEffectiveDate, Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value), nIncludeSubUnits, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey());
        }
	}
}
