/*
 * Builds the Crystal medication administration schedule report for one facility, optionally
 * narrowed to one unit and to one hour of the day. GetReport reads its settings from an XML
 * parameter string and fetches two tables from the data service. It expands recurring schedules
 * into occurrences over a three-day window and passes each candidate row through
 * SetCompletionData, which stamps hour buckets and the latest logged status on it. The second
 * fetched table is kept in a field so SetCompletionData can look up statuses, so it must be
 * assigned before any row is processed. Any exception while fetching or building produces a
 * placeholder empty report instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Velreto;
using Velreto.Client;
using Velreto.Client.EMR;

using Velreto.Client.EMRReport;

namespace Velreto.Client.EMRBackUpReport
{
    class RMedicationScheduleReport
    {
        /// <summary>
        /// Status log table, the second table of the fetched data set, searched by
        /// SetCompletionData; it stays null until GetReport has loaded data.
        /// </summary>
        private DataTable mtblSchedule;

        public RMedicationScheduleReport()
        {
            mtblSchedule = null;
        }

        /// <summary>
        /// Returns the filled schedule report, or the empty report when an exception is raised
        /// inside the try block. The XML parsing above the try is outside it, so a missing
        /// attribute there reaches the caller. pintReportType and pintReportID are not read here.
        /// </summary>
        public ReportClass GetReport(int pintReportType, int pintReportID, String pstrParams)
        {
            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int intOrgUnitID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime dtmStartDate;
            DateTime dtmEndDate;
            // The window starts at midnight yesterday and ends at 23:59 tomorrow: run at any time
            // on day D, the start is D-1 00:00 and the end is D+1 23:59. Round-tripping through
            // ToShortDateString drops the time of day.
            dtmStartDate = DateTime.Now;
            dtmStartDate = Convert.ToDateTime(dtmStartDate.ToShortDateString());
            dtmStartDate = dtmStartDate.AddDays(-1);
            dtmEndDate = dtmStartDate.AddDays(2);
            dtmEndDate = new DateTime(dtmEndDate.Year,dtmEndDate.Month,dtmEndDate.Day,23,59,0);
            // int.MinValue means no hour filter, and it stays that way when the Scheduled Time
            // parameter is "All".
            int intHour = int.MinValue;

            String strScheduledTime = xmlParams.SelectSingleNode("/Report/Parameter[@name='Scheduled Time']/@value").Value.ToString();
            if (strScheduledTime != "All")
            {
                // A fixed date is prefixed only so the time text parses, and only the hour is
                // kept, so "2:30 PM" filters to hour 14.
                DateTime dtmScheduledTime = DateTime.Parse("1/1/1900 " + strScheduledTime);
                intHour = dtmScheduledTime.Hour;
            }

            bool blnIncludeRounds = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Rounds").Value.ToString()));
            bool blnIncludeTreatments = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Treatments").Value.ToString()));
            bool blnIncludePRNs = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Include PRNs']/@Include").Value.ToString()));
            ClientCaller.GetData objGetData = new ClientCaller.GetData();
            try
            {
                DataSet dsSource = objGetData.MedicationAdministrationSchedule(intFacilityID);
                DataView dvAdmin = new DataView();
                DataTable dtScheduleToOrgUnit = new DataTable();
                // An OrgUnitID of 0 selects every unit; otherwise a row filter keeps just that
                // unit's schedules.
                if (intOrgUnitID == 0)
                {
                    dtScheduleToOrgUnit = dsSource.Tables[0].Copy();
                }
                else
                {
                    dvAdmin = new DataView(dsSource.Tables[0],"OrgUnitID = " + intOrgUnitID,"",DataViewRowState.CurrentRows);
                    dtScheduleToOrgUnit = dvAdmin.ToTable();
                }
                mtblSchedule = dsSource.Tables[1];
                // Clone copies the columns but no rows; qualifying rows are imported into it one
                // at a time.
                DataTable tblSchedule = dtScheduleToOrgUnit.Clone();

                int intScheduleID = int.MinValue;
                TaskRecurrence objRecurrence = new TaskRecurrence();
                for (int intRow = 0; intRow < dtScheduleToOrgUnit.Rows.Count; intRow++)
                {
                    DataRow drowSource = dtScheduleToOrgUnit.Rows[intRow];
                    intScheduleID = Convert.ToInt32(drowSource["EMRTaskScheduleID"]);
                    if (Convert.ToInt16(drowSource["RecurrenceFlag"]) == 1)
                    {
                        List<DateTime> liOccurrences = objRecurrence.GetOccurrences(dtmStartDate, dtmEndDate, drowSource["Recurrence"].ToString());
                        if (liOccurrences != null)
                        {
                            // SetCompletionData writes into the source row, so its original values
                            // are captured once and restored before each occurrence. Without this,
                            // a status or reason from one occurrence would carry into the next,
                            // and the "No Administration" default would not apply.
                            object[] aobjOriginal = drowSource.ItemArray;
                            foreach (DateTime item in liOccurrences)
                            {
                                if (intHour != int.MinValue)
                                {
                                    if (item.Hour != intHour) 
                                    {
                                        continue;
                                    }
                                }
                                drowSource.ItemArray = aobjOriginal;
                                // The log lookup matches both the schedule ID and this
                                // occurrence's exact time as text.
                                if (SetCompletionData(ref drowSource, item, "EMRTaskScheduleID=" + intScheduleID + " AND TaskDate='" + item.ToString() + "'"))
                                {
                                    // ImportRow copies the row, so TaskDate is set on the new last
                                    // row while the source stays reusable. The "t" format gives
                                    // only the first letter of AM/PM, for example 2:00 P.
                                    tblSchedule.ImportRow(drowSource);
                                    DataRow drowCurrent = tblSchedule.Rows[tblSchedule.Rows.Count - 1];
                                    drowCurrent["TaskDate"] = item.ToString("M/d/yy h:mm t");
                                }
                            }
                        }
                    }
                    else
                    {
                        // One-time schedules are filtered by the hour of StartDate and looked up
                        // by schedule ID alone. Their displayed TaskDate comes from ScheduledDate.
                        bool blnSkip = false;
                        if (intHour != int.MinValue)
                        {
                            blnSkip = Convert.ToDateTime(drowSource["StartDate"]).Hour != intHour;
                        }
                        if (!blnSkip)
                        {
                            if (SetCompletionData(ref drowSource, Convert.ToDateTime(drowSource["StartDate"]), "EMRTaskScheduleID=" + intScheduleID))
                            {
                                tblSchedule.ImportRow(drowSource);
                                DataRow drowCurrent = tblSchedule.Rows[tblSchedule.Rows.Count - 1];
                                drowCurrent["TaskDate"] = Convert.ToDateTime(drowSource["ScheduledDate"]).ToString("M/d/yy h:mm t");
                            }
                        }
                    }
                }

                // Formula field text is a Crystal string literal, so each value is wrapped in
                // single quotes and any embedded quotes are doubled.
                rptMedicationAdministrationBySchedule objReport = new rptMedicationAdministrationBySchedule();
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'Report #: EMRBU104'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource).Text = "'Unit Selected:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource).Text = "'Begin Date:  " + dtmStartDate.ToString("M/d/yyyy") + "    End Date:  " + dtmEndDate.ToString("M/d/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldPrmScheduledTime"]).DataSource).Text = "'Scheduled Time:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Scheduled Time']/@textvalue").Value.ToString() + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldPrmScheduleTypes"]).DataSource).Text = "'Schedule Types:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@textvalue").Value.ToString() + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldPrmIncludePRNs"]).DataSource).Text = "'Include PRNs:  " + Convert.ToString(blnIncludePRNs) + "'";

                objReport.SetDataSource(tblSchedule);
                return objReport;
            }
            catch
            {
                // The fallback report shows only the facility, report number and title.
                RptEmpty objReportEmpty = new RptEmpty();
                ((FormulaFieldDefinition)((FieldObject)objReportEmpty.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReportEmpty.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'EMRBU104'";
                ((FormulaFieldDefinition)((FieldObject)objReportEmpty.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Medication Schedules Report'";
                return objReportEmpty;
            }
        }

        /// <summary>
        /// Fills the hour-bucket, status and completion columns of prowTarget for one scheduled
        /// time and returns whether the row belongs in the report. pstrFilter is a DataTable.Select
        /// expression run against the status log. Rows for which IsTaskOccurrenceDuringTransfer
        /// returns true are rejected before anything is written.
        /// </summary>
        protected bool SetCompletionData(ref DataRow prowTarget, DateTime pdtScheduled, string pstrFilter)
        {
            if (Velreto.Client.EMRReport.Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, null, pstrFilter, false)) return false;
            // Both columns truncate to the hour: 14:35 becomes "2:00 P" here and "14:00" in the
            // 24-hour column.
            prowTarget["ScheduleDateByHour"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day,pdtScheduled.Hour,0,0).ToString("M/d/yy h:mm t");
            prowTarget["ScheduleDateByHour24"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day, pdtScheduled.Hour, 0, 0).ToString("MM/dd/yyyy HH:mm");
            // Sorting by StatusDate descending makes the first match the most recent status entry.
            DataRow[] arowLog = mtblSchedule.Select(pstrFilter, "StatusDate DESC");
            bool blnIsAdministered = arowLog.Length > 0;
            bool blnInclude = true;
            if (blnIsAdministered)
            {
                switch (Convert.ToInt32(arowLog[0]["xEMRScheduleStatusID"]))
                {
                    // Status 0 counts as not administered. Status 80 drops the row from the
                    // report, but the columns already written stay set. Any other status copies
                    // the reason, status time and administering user, and 99 also marks the row
                    // cancelled and not administered.
                    case 0: //scheduled
                        blnIsAdministered = false;
                        break;
                    case 80: //excluded
                        blnInclude = false;
                        break;
                    default:
                        prowTarget["IncompleteReason"] = Convert.ToString(arowLog[0]["IncompleteReason"]);
                        prowTarget["StatusDate"] = Convert.ToDateTime(arowLog[0]["StatusDate"]).ToString("M/d/yy h:mm t");
                        prowTarget["AdministeredBy"] = arowLog[0]["AdministeredBy"];
                        if (Convert.ToInt32(arowLog[0]["xEMRScheduleStatusID"]) == 99) // cancelled
                        {
                            prowTarget["IsCancelled"] = 1;
                            blnIsAdministered = false;
                        }
                        break;
                }
            }
            // Administered rows get the reason "Administered". Other rows are marked incomplete
            // and get "No Administration" unless a reason is already present; Convert.ToString of
            // DBNull yields an empty string, so a null reason also gets the default.
            if (blnIsAdministered){
                prowTarget["IncompleteReason"] = "Administered";
            }else{
                prowTarget["IsComplete"] = 0;
                if (Convert.ToString(prowTarget["IncompleteReason"]).Trim().Length == 0)
                    prowTarget["IncompleteReason"] = "No Administration";
            }
            return blnInclude;
        }
    }
}
