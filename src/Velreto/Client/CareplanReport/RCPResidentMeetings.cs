/*
 * Builds the resident meetings report for one episode. The EpisodeID nested under the Episode
 * parameter selects the meetings fetched from the server. The result goes through the time zone
 * step, is bound to RptCPResidentMeetings and is kept in dsData. The header formula fields are
 * filled from the same XML and from the cached SecurityContext.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.CareplanReport;
using Velreto.Server;

namespace Velreto.Client.CareplanReport
{
    public class RCPResidentMeetings
    {
        public DataSet dsData;

        public RCPResidentMeetings()
		{			
		}

		#region IReportEngine Members

		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.CareplanReport Rpt = new Velreto.Server.CareplanReport();

            // The ID is read from an Episode child element of the parameter, not from a value
            // attribute, so the XML must carry that nested element; otherwise SelectSingleNode
            // returns null and this line throws.
            int EpisodeID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Episode']/Episode/@EpisodeID").Value.ToString());

            RptCPResidentMeetings Report = new RptCPResidentMeetings();
            DataSet ds = Rpt.GetResidentMeetings(EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string currentServerTZ = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The result is not captured, so this step acts on ds itself, and it runs before
            // SetDataSource so the report is bound to the processed rows.
            CommonFunctions.TZProcessDataSet(ds, "server", currentServerTZ);
            dsData = ds;
            Report.SetDataSource(ds);

            FieldDefinition f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Resident Meetings'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'CLN303'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The resident name has its apostrophes doubled so it stays inside the quoted formula
            // literal; the episode number and the spacing before "Episode #:" are inserted as
            // given.
            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Resident Name:" +
                xmlDoc.SelectSingleNode("/Report/Parameter[@name='Episode']/Episode/@EpisodeName").Value.ToString().Replace("'", "''") + 
                "    Episode #: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Episode']/Episode/@EpisodeNumber").Value.ToString() +
                "'";

			return Report;
		}

		#endregion

        #region Private Procedures

        #endregion
    }
}
