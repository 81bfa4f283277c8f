/*
 * Produces the group attendance sign-in sheet as a string array. GetReport parses the XML
 * parameter string and reads the resident repeat count, unit and group type. It then asks the
 * server CensusReport for the data. An empty first table yields the single marker "NOROWS";
 * otherwise the data set goes back to the server's SetGroupAttendanceSignInSheet, whose result is
 * returned.
 */
using System;
using System.Xml;
using System.Data;

namespace Velreto.Client.CensusReport
{
    public class RGroupAttendanceSignInSheet
    {
        public RGroupAttendanceSignInSheet()
        {
        }

        public string[] GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.ServerProxy.CensusReport objCensusReport = new Velreto.Server.CensusReport();

            // A missing attribute makes SelectSingleNode return null and the .Value access throw;
            // non-numeric text makes int.Parse throw.
            int ResidentRepeats = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='# of Resident Repeats']/@value").Value.ToString());
            int UnitID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int GroupType = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());

            DataSet dsProgressReport = new DataSet();
            // GenerateKey is called on the cached SecurityContext for each of the two server
            // calls.
            dsProgressReport = objCensusReport.GetGroupAttendanceSignInSheet(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString()), UnitID, GroupType,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            if (dsProgressReport.Tables[0].Rows.Count == 0)
            {
                return new string[] { "NOROWS" };
            }
            return objCensusReport.SetGroupAttendanceSignInSheet(dsProgressReport, Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString()), xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString(), ResidentRepeats, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

        }

    }

}
