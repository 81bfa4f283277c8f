/*
 * Builds the episode version of the group attendance tracking summary report. It uses the
 * RptGroupAttendanceTrackingSummary layout of the plain summary report. However, it calls the
 * episode server method, which also receives the raw XML parameter string, and writes its own
 * title and report number. The order is: parse the parameters, fetch the DataSet, bind it, then
 * set the header texts.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceTrackingSummaryByEpisode
    {
        #region Properties 
        
        /// <summary>
        /// Holds the DataSet of the last GetReport call; it is assigned before binding, so it stays
        /// set even if a later header step throws.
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
            // Only the numeric value attribute is used for the query; the display text of the same
            // parameter is read later for the header.
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The layout class is shared with the non-episode summary report, so changes to its
            // fld header objects affect both.
            RptGroupAttendanceTrackingSummary oRpt = new RptGroupAttendanceTrackingSummary();
            // The episode server method takes Params as its first argument, ahead of the values
            // parsed from it.
            DataSet oDs = myReport.GetGroupAttendanceTrackingSummaryByEpisode(Params, dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // The header fields below are set as single-quoted formula literals, so a quote
            // inside a name is doubled so it does not break the formula.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Tracking Summary By Episode'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN137'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            // The returned report already holds its data and header texts.
            return oRpt;
        }

        #endregion
    }
}
