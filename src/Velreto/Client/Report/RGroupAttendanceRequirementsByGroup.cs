/*
 * Builds the group attendance requirements report grouped by group. The XML parameter string is
 * parsed for a date range, group type, sort order and facility, and the server-side Report object
 * returns the DataSet for those values. That DataSet is bound to the report layout before its
 * header formulas are filled. Unlike the episode variants, this one does not forward the raw
 * parameter string to the server call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceRequirementsByGroup
    {
        #region Properties 
        
        /// <summary>
        /// Holds the DataSet from the most recent GetReport call, or null before the first one.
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
            // Malformed XML, or a bad value in the lookups before the server call, throws an
            // exception before dsData is touched.
            xmlParams.LoadXml(Params);
            Server.Report myReport = new Server.Report();
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Sort Order must parse as an integer; a text such as "Name" makes int.Parse throw
            // FormatException.
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // FacilityID is read from an attribute on the root Report element rather than from a
            // Parameter node.
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            RptGroupAttendanceRequirementsByGroup oRpt = new RptGroupAttendanceRequirementsByGroup();
            // The security key is generated from the SecurityContext object kept in the client
            // cache; the cast throws if that cache entry holds another type.
            DataSet oDs = myReport.GetGroupAttendanceRequirementsByGroup(dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // The header formulas below take single-quoted string literals. A quote in a facility or
            // user name is doubled so it does not break the formula.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Requirements By Group'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN134'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            // The caller receives the report with its data and header fields already set.
            return oRpt;
        }

        #endregion
    }
}
