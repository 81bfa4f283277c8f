/*
 * Produces the group attendance tracking detail report. It reads a date range, group type, sort
 * order and facility from an XML parameter string and loads the matching DataSet through the
 * server-side Report object. It then binds that DataSet to the report and writes the header
 * formula fields. dsData keeps the DataSet for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceTrackingDetail
    {
        #region Properties 

        /// <summary>
        /// Set only after the server call returns, so a call that fails earlier leaves any previous
        /// DataSet in place.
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
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            // The Begin and End Date texts are used twice: parsed here into DateTime values for
            // the query, and later inserted as raw text into the header, so the header shows each
            // string as supplied.
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The layout is created before the data is fetched, but nothing is bound to it until
            // SetDataSource.
            RptGroupAttendanceTrackingDetail oRpt = new RptGroupAttendanceTrackingDetail();
            DataSet oDs = myReport.GetGroupAttendanceTrackingDetail(dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // Each header formula text is a single-quoted literal such as 'Begin Date: ...';
            // quotes inside the facility, user and group names are doubled.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Tracking Detail'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN138'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            // Returned fully set up, so the caller does not need to bind data or set the header
            // again.
            return oRpt;
        }
        #endregion
    }
}
