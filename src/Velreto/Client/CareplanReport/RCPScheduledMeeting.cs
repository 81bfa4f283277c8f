/*
 * Builds the scheduled meetings report for a facility over a date range. The begin and end dates
 * and the facility ID come from the XML parameter string and drive the server query. The rows go
 * through the time zone step, are bound to RptCPScheduledMeeting and are kept in dsData. The
 * header formula fields are then filled, including the two dates.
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
    public class RCPScheduledMeeting
    {
        public DataSet dsData;

        public RCPScheduledMeeting()
		{			
		}

		#region IReportEngine Members

		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.CareplanReport Rpt = new Velreto.Server.CareplanReport();

            // Unspecified kind makes the parsed dates plain calendar values; an unparseable date
            // throws FormatException before any server call is made.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptCPScheduledMeeting Report = new RptCPScheduledMeeting();
            DataSet ds = Rpt.GetScheduledMeetings(BeginDate, EndDate,FacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            string currentServerTZ = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // This step runs before SetDataSource so the report is bound to the processed rows;
            // its result is not used, so it works on ds itself.
            CommonFunctions.TZProcessDataSet(ds, "server", currentServerTZ);
            dsData = ds;
            Report.SetDataSource(ds);

            FieldDefinition f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Scheduled Meetings'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'CLN301'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The printed dates are the raw attribute text rather than the parsed values, so they
            // appear exactly as the caller wrote them.
            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Begin Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            
            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'End Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

			return Report;
		}

		#endregion

        #region Private Procedures

        #endregion
    }
}
