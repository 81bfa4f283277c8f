/*
 * Builds the episode delete conflicts report. GetReport takes the episode id from the Resident
 * Search parameter, asks the maintenance report service for conflicts on that episode, binds the
 * resulting DataSet and fills four header fields, keeping no copy of the data.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    public class REpisodeDelete
    {
        public REpisodeDelete()
        {
        }

        /// <summary>
        /// Throws XmlException on malformed Params, and NullReferenceException if the Resident
        /// Search node or its EpisodeID attribute is absent.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Convert Params into an XmlDoc.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            //Get the data.
            Velreto.Server.MaintenanceReport service = new Velreto.Server.MaintenanceReport();
            
            //Get the selection parameters.
            int episode_id = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Resident Search']/@EpisodeID").Value.ToString());
                       
            //Create the report document,
            RptEpisodeDeleteConflicts rpt = new RptEpisodeDeleteConflicts();
            // The episode id is the only selection sent; no facility id is read, and FacilityName
            // is used only for the header text.
            DataSet ds = service.GetEpisodeDeleteConflicts(episode_id, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            rpt.SetDataSource(ds);

            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource.Text = "'Episode Delete Conflicts'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM406'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            
            return rpt;
        }
    }
}
