/*
 * Builds the discipline summary Crystal report for one meeting. Banner formula fields are set to
 * quoted string literals taken from the caller's meeting details and the cached security context.
 * The worksheet data set is then bound as the report's data. EscapeFormulaText doubles single
 * quotes so each text stays inside its own formula literal.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CarePlan
{
    public class RCPDiscipline
    {
        public RCPDiscipline()
        {
        }

        public ReportClass GetReport(DataSet dsWorksheet
                                    , string MeetingTitle
                                    , DateTime MeetingDateTime
                                    , string MeetingLocation
                                    , int MeetingID)
        {
            RptCPDisciplineSummary cr = new RptCPDisciplineSummary();

            string dt = "";
            try
            {
                // The date is printed only when MeetingID is positive. For example, MeetingID 0
                // leaves the date field as the empty literal ''. The hh pattern gives a two-digit
                // hour, such as 09:05 AM.
                if (MeetingID > 0) 
                {
                    dt = MeetingDateTime.ToString("MM/dd/yyyy hh:mm tt");
                }
                else
                {
                    dt = "";
                }
            }
            catch
            { }

            // The security context is read from the shared cache. Its OrgUnitName and UserName
            // fill the facility and user fields below.
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            ((cr.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(securityContext.OrgUnitName) + "'";
            ((cr.ReportDefinition.ReportObjects["fldMeetingTitle"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(MeetingTitle) +  "'";
            ((cr.ReportDefinition.ReportObjects["fldMeetingDate"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + dt + "'";
            ((cr.ReportDefinition.ReportObjects["fldMeetingLocation"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(MeetingLocation) + "'";
            ((cr.ReportDefinition.ReportObjects["fldReportName"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'Discipline Summary Report'";
            ((cr.ReportDefinition.ReportObjects["fldUsername"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(securityContext.UserName.ToString()) + "'";

            // The data is bound after every formula text has been set, and the caller's data set
            // is passed in directly, not copied.
            cr.SetDataSource(dsWorksheet);

            return cr;
        }

        /// <summary>
        /// Each single quote is doubled, so it's becomes it''s and stays one literal inside '...'.
        /// Null passes through as null.
        /// </summary>
        private static string EscapeFormulaText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
