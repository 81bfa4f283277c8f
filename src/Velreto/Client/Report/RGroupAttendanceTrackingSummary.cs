/*
 * Builds the group attendance tracking summary report. GetReport turns the XML parameter string
 * into typed filter values. It requests the summary DataSet from the server-side Report object
 * with those values and a key from the cached SecurityContext. It then binds the result to a new
 * report instance and fills in the header formula fields, and it also exposes the bound DataSet
 * through dsData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
    public class RGroupAttendanceTrackingSummary
    {

        #region Properties 

        /// <summary>
        /// Public and writable, so a caller can read the rows after GetReport returns; it is null
        /// before the first call.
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
            // Parameter values are read with XPath; each expression must match a node, or the
            // Value access that follows throws NullReferenceException.
            xmlParams.LoadXml(Params);
            Server.Report myReport = new Server.Report();
            int GroupTypeID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@value").Value.ToString());
            // SpecifyKind leaves the ticks unchanged and only sets the kind to Unspecified, so the
            // value is passed on without a time zone tag.
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // Convert.ToInt32 on a non-numeric FacilityID throws FormatException, just as
            // int.Parse does for the other integers.
            int intFacilityId = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // A new report instance is made on each call, so reports returned earlier keep their
            // own data and headers.
            RptGroupAttendanceTrackingSummary oRpt = new RptGroupAttendanceTrackingSummary();
            DataSet oDs = myReport.GetGroupAttendanceTrackingSummary(dtBeginDate, dtEndDate, GroupTypeID, SortOrder, intFacilityId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = oDs;
            // The data is bound first, and then the single-quoted header formula literals are
            // filled in. A quote inside a name is doubled so it does not break a formula.
            oRpt.SetDataSource(oDs);
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Group Attendance Tracking Summary'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'CEN136'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Begin Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'End Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)oRpt.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Group Type/Session: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Group Type/Session']/@textvalue").Value.Replace("'", "''") + "'";
            return oRpt;
        }

        #endregion
    }
}
