/*
 * Builds the discipline approach report as of a chosen date. GetReport reads the date, discipline,
 * Show Info and closed-approach settings from the XML parameter string and fetches the rows from
 * the server. It runs the time zone step with AdmissionDate named separately, binds the result to
 * RptCPDisciplineApproach and keeps it in dsData. It then fills the header formula fields, adding
 * the closed date range only when closed approaches are included.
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
    public class RCPDisciplineApproach
    {
        public DataSet dsData;

        public RCPDisciplineApproach()
		{			
		}

		#region IReportEngine Members

		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Params);

            Velreto.Server.CareplanReport Rpt = new Velreto.Server.CareplanReport();

            // Forcing Unspecified kind keeps the parsed date a plain calendar date rather than a
            // local or UTC instant.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int DisciplineID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Discipline']/@value").Value.ToString());
            // ShowInfo is passed to the server, and its text label is printed in the header.
            int ShowInfo = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Show Info']/@value").Value.ToString());
            // The raw integer is sent to the server, but only the value 1 counts as included for
            // the header and for the closed-date lines below.
            int ShowClosed = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Closed Approaches']/@value").Value.ToString());
            DateTime ClosedBeginDate;
            // A missing BeginDate attribute throws on the null node and an unparseable one throws
            // FormatException; either way the catch falls back to the current time, so the range
            // is always filled even when closed approaches are off.
            try
            {
                ClosedBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Closed Approaches']/@BeginDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                ClosedBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            }
            DateTime ClosedEndDate;
            try
            {
                ClosedEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Closed Approaches']/@EndDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                ClosedEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            }
            int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            RptCPDisciplineApproach Report = new RptCPDisciplineApproach();
            DataSet ds = Rpt.GetDisciplineApproachReport(AsOfDate, FacilityID, DisciplineID, ShowInfo, ShowClosed, ClosedBeginDate, ClosedEndDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            //Time Zone offsets
            string currentServerTZ = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // AdmissionDate is passed in an extra column-name list that the other reports' calls
            // lack. The result is not captured, so the step acts on ds before it is bound.
            CommonFunctions.TZProcessDataSet(ds, "server", currentServerTZ, new string[] { "AdmissionDate" });
            
            dsData = ds;
            Report.SetDataSource(ds);

            FieldDefinition f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Discipline Approach Report'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'CLN304'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The header echoes the As of Date attribute text as given, not the parsed AsOfDate.
            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'As Of Date: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            
            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Show Info: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Show Info']/@textvalue").Value+"'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Discipline: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Discipline']/@textvalue").Value + "'";

            f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Include Closed: " + (ShowClosed == 1 ? "Yes" : "No") + "'";

            // When ShowClosed is not 1, fldParameter5 and fldParameter6 keep whatever text the
            // report layout defines.
            if (ShowClosed == 1)
            {
                // If the BeginDate attribute was missing, ClosedBeginDate is the fallback current
                // time, so today's date is printed here.
                f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
                ((FormulaFieldDefinition)f).Text = "'Closed Begin Date: " + ClosedBeginDate.ToString("MM/dd/yyyy") + "'";
                f = ((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter6"]).DataSource;
                ((FormulaFieldDefinition)f).Text = "'Closed End Date: " + ClosedEndDate.ToString("MM/dd/yyyy") + "'";
            }

			return Report;
		}

		#endregion

        #region Private Procedures

        #endregion
    }
}
