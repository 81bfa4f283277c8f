/*
 * Builds the episode-based group attendance requirements report. It parses filter values out of an
 * XML parameter string, fetches the matching DataSet from the server-side Report object, binds it
 * to the report layout and fills the header formula fields. The raw XML string is also passed
 * whole to the server call. The DataSet stays in dsData for callers to read after GetReport
 * returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceRequirementsByEpisode
    {
        #region Properties 

        /// <summary>
        /// Null until GetReport runs; each call replaces it with the DataSet just bound.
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
            // Malformed XML makes LoadXml throw. A parameter node missing from the XML yields null
            // from SelectSingleNode, so the Value access on it throws.
            xmlParams.LoadXml(Params);
            Server.Report myReport = new Server.Report();
            // The Group Type/Session parameter has two attributes: value is parsed here as the
            // numeric filter, and textvalue is only shown in the header.
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            // SpecifyKind sets the kind to Unspecified whatever kind the parse produced, while
            // keeping the clock value.
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            RptGroupAttendanceRequirementsByEpisode oRpt = new RptGroupAttendanceRequirementsByEpisode();
            DataSet oDs = myReport.GetGroupAttendanceRequirementsByEpisode(Params, dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // Binding happens before the header formulas are written. The quote doubling below
            // turns a name like O'Neil into the literal 'O''Neil'.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Requirements By Episode'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN135'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            return oRpt;
        }

        #endregion
    }
}
