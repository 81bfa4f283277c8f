/*
 * Builds the episode version of the group attendance tracking detail report. It reuses the
 * RptGroupAttendanceTrackingDetail layout of the non-episode detail report. It differs from that
 * report in the server method it calls, which also receives the raw XML parameter string, and in
 * the title and report number written to the header. Filter values are parsed from the XML first,
 * the DataSet is then fetched and bound, and the header fields are filled last.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceTrackingDetailByEpisode
    {
        #region Properties 
        
        /// <summary>
        /// Replaced each time the server call in GetReport returns; it is the same DataSet instance
        /// the report is bound to.
        /// </summary>
        public DataSet dsData;

        #endregion

        #region Methods

        /// <summary>
        /// This function calls other functions to construct the report.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);
            Server.Report myReport = new Server.Report();
            // A Group Type/Session value that is not an integer makes int.Parse throw
            // FormatException before any server call.
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Because this is the same layout class as the detail report, it must expose every fld
            // header object set below, or the ReportObjects lookup fails.
            RptGroupAttendanceTrackingDetail oRpt = new RptGroupAttendanceTrackingDetail();
            // Params goes to the server as the full XML text, alongside the values already parsed
            // out of it.
            DataSet oDs = myReport.GetGroupAttendanceTrackingDetailByEpisode(Params, dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // The header formulas are quoted string literals, so a single quote inside a name
            // is doubled so it does not break them.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Tracking Detail By Episode'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN139'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            // The same report object that received the DataSet and header texts is returned.
            return oRpt;
        }
        #endregion
    }
}
