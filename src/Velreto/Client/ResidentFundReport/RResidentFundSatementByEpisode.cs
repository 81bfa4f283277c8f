/*
 * Requests resident fund statements for an explicit list of episodes and returns the string array
 * the server gives back. Each Episode element under the Resident Search parameter becomes one row
 * in a one-column Episodes table. The fund and three statement dates come from their own
 * parameters. The table then goes to SetResidentFundStatement with true as the third argument and
 * zero for the org unit, status, balance and activity arguments.
 */
using System;
using Velreto.Client.Common;
using System.Xml;
using System.Data;

namespace Velreto.Client.ResidentFundReport
{
    public class RResidentFundSatementByEpisode
    {
        public RResidentFundSatementByEpisode()
        {
        }
        public string[] GetReport(int ReportType, int ReportID, string Params) 
        {
            XmlDocument xmld = new XmlDocument();
            xmld.LoadXml(Params);
           
            Velreto.Server.ResidentFundReport server = new Velreto.Server.ResidentFundReport();

            DataSet dsSource = new DataSet();
            dsSource.Tables.Add("Episodes");

            dsSource.Tables[0].Columns.Add("EpisodeID",typeof(int));

            DataRow dr;
            System.Xml.XmlNode node;

            // If no Episode elements match, the table is still sent with zero rows.
            foreach (XmlNode episodeNode in xmld.SelectNodes("/Report/Parameter[@name='Resident Search']/Episode"))
            {
                dr = dsSource.Tables[0].NewRow();

                node = episodeNode.SelectSingleNode("@EpisodeID");
                // The attribute text is converted to int by the column, so text that is not an
                // integer makes this assignment throw.
                dr["EpisodeID"] = node.Value.ToString();

                dsSource.Tables[0].Rows.Add(dr); 
            }

            int FundID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund']/@value").Value.ToString());
            DateTime StatementBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime StatementEndDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime StatementDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

			// Matching the argument order of the org-unit call, StatementBeginDate also fills both
			// discharge-date slots, and the facility ID is parsed inline from the /Report element.
			return server.SetResidentFundStatement(dsSource, 0, true, 0, 0, 0, 0, 0, 0, StatementBeginDate, StatementBeginDate, StatementBeginDate, StatementEndDate, StatementDate, FundID, Convert.ToInt32(xmld.SelectSingleNode("/Report/@FacilityID").Value.ToString()), 0, 0, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());   
    }
    }
}
