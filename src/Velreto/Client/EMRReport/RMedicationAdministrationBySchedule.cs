/*
 * Builds the medication-administration-by-schedule Crystal report from an XML parameter string.
 * GetReport reads the filters, fetches a data set from the server and deduplicates and keys its
 * status table through SetupKey. It then turns each schedule row into one output row per
 * occurrence when the row recurs, or a single row when it does not, passing each through
 * SetCompletionData. SetCompletionData finds the status through GetStatusRow, fills the status,
 * reason and administrator columns, and returns whether the row passes the status filters; only
 * rows that pass are copied into the summary table bound to the report. The filter flags, data
 * set, status table and default reason are instance fields that GetReport sets before the helpers
 * read them, so the helpers only work inside a GetReport call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using Velreto.Client.EMR;
using Velreto.Server;
using CrystalDecisions;
using CrystalDecisions.Shared;

namespace Velreto.Client.EMRReport
{
    class RMedicationAdministrationBySchedule
    {
        /// <summary>
        /// Holds the summary table after GetReport runs, so callers can reach the rows bound to the
        /// report.
        /// </summary>
        public DataSet dsData;
        //Contains the data set given from RptEMRMedicationAdministrationBySchedule
        private DataSet ds;
        //EMRTaskSchedule for identifying completeness
        private DataTable mtblSchedule = null;

        /// <summary>
        /// The IncompleteReason of the schedule row being expanded, copied into the row before each
        /// status lookup so every occurrence starts from the row's own reason.
        /// </summary>
        private string mstrRowDefaultIncompleteReason = string.Empty;
        /// <summary>
        /// The four include flags are overwritten from the Administration Status parameter on every
        /// GetReport call and decide in SetCompletionData whether a row is viewable.
        /// </summary>
        private bool blnIncludeAdministered = true;
        private bool blnIncludeCancelled = true;
        private bool blnIncludeSkipped = true;
        private bool blnIncludeNoAdministration = true;
        /// <summary>
        /// Passed unchanged to Common.IsTaskOccurrenceDuringTransfer; GetReport sets it to false
        /// before any rows are processed.
        /// </summary>
        private bool mblnIncludeIncompleteDuringTransfer = false;

        //Returns the Custom Crystal Report, Binded with DataSet of medication administrations
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            rptMedicationAdministrationBySchedule oRpt = new rptMedicationAdministrationBySchedule();

            XmlDocument xmlDoc = new XmlDocument();
            // Every parameter is an attribute of the Report element or of a named Parameter child;
            // a missing node makes the .Value access throw, which only the two date reads catch.
            xmlDoc.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
            int intOrgUnitID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Defaults used when a date parameter is missing or unparsable, since the catch blocks
            // leave these values in place.
            DateTime dtBegin = DateTime.Parse("1/1/1900");
            DateTime dtEnd = DateTime.Now;
            try { dtBegin = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value); }
            catch { }
            try { dtEnd = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value); }
            catch { }
            // Moves the end to 23:59 of the chosen day so tasks later that day fall inside the
            // range; an end of 08:15 becomes 23:59:00 on the same date.
            dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 0);
            string sMedRounds = xmlDoc.SelectSingleNode("/Report/Parameter[@name='MedRounds']/@value").Value;
            // The flag attributes must be integer text: "1" gives true, "0" gives false, and
            // non-numeric text throws.
            bool bIncludeRounds = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Rounds").Value));
            bool bIncludeTreatments = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Treatments").Value));
            bool bIncludePrns = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include PRNs']/@Include").Value));
            // Status flags compare against the exact string "1", so any other value, such as
            // "true", counts as excluded.
            blnIncludeAdministered = (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Administered").Value == "1");
            blnIncludeCancelled = (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Cancelled").Value == "1");
            blnIncludeSkipped = (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Skipped").Value == "1");
            blnIncludeNoAdministration = (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@NoAdministration").Value == "1");
            int intSortOrder = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            Velreto.Server.EMRReport o = new Velreto.Server.EMRReport();
            ds = o.RptEMRMedicationAdministrationBySchedule(intFacilityID, intOrgUnitID,
                                    dtBegin, dtEnd, sMedRounds, bIncludeRounds, bIncludeTreatments, bIncludePrns, intSortOrder,
                                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Set again on each call so a reused instance always passes false to the transfer
            // check.
            mblnIncludeIncompleteDuringTransfer = false;

            // Table 1 holds status records keyed by schedule and task date; SetupKey must run
            // before any lookup because GetStatusRow relies on Rows.Find, which needs the primary
            // key it sets.
            mtblSchedule = ds.Tables[1];

            SetupKey(mtblSchedule);

            // set-up summary table
            DataTable dtSource = ds.Tables[0].Clone();

            int intEMRTaskScheduleID = int.MinValue;
            // One recurrence helper serves all rows, and each call gets its own recurrence text.
            Velreto.Client.EMR.TaskRecurrence objRec = new Velreto.Client.EMR.TaskRecurrence();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dRow = ds.Tables[0].Rows[i];

                intEMRTaskScheduleID = Convert.ToInt32(dRow["EMRTaskScheduleID"]);

                // Recurring rows are expanded over the whole report range; other rows yield at
                // most one output row.
                if (Convert.ToInt16(dRow["RecurrenceFlag"]) == 1)
                {
                    // A null result skips the row entirely, with no output for it.
                    List<DateTime> oList = objRec.GetOccurrences(dtBegin, dtEnd, dRow["Recurrence"].ToString());
                    if (oList != null)
                    {
                        mstrRowDefaultIncompleteReason = Convert.ToString(dRow["IncompleteReason"]);
                        // Snapshot of the row's values, restored before each occurrence so changes
                        // made for one occurrence (IsCancelled, StatusDate, AdministeredBy,
                        // reason) do not carry into the next.
                        object[] aobjOriginal = dRow.ItemArray;

                        foreach (DateTime dt in oList)
                        {
                            dRow.ItemArray = aobjOriginal;
                            // The filter string is used only by the transfer check inside
                            // SetCompletionData; a false return drops this occurrence.
                            if (SetCompletionData(ref dRow, dt, "EMRTaskScheduleID=" + intEMRTaskScheduleID + " AND TaskDate='" + dt.ToString() + "'", intEMRTaskScheduleID, true))
                            {
                                // ImportRow copies the row, so the restore on the next pass leaves
                                // this output row untouched.
                                dtSource.ImportRow(dRow);

                                DataRow dNewRow = dtSource.Rows[dtSource.Rows.Count-1];
                                // TaskDate on the copy becomes the occurrence time; the "t"
                                // specifier keeps only the first letter of the AM/PM designator,
                                // so 13:30 prints as "1:30 P".
                                dNewRow["TaskDate"] = dt.ToString("M/d/yy h:mm t");
                            }
                        }
                    }
                }
                else
                {
                    mstrRowDefaultIncompleteReason = Convert.ToString(dRow["IncompleteReason"]);
                    // A single task uses StartDate as its scheduled time for hour bucketing and
                    // the shift lookup, while the shown TaskDate comes from ScheduledDate.
                    if (SetCompletionData(ref dRow, Convert.ToDateTime(dRow["StartDate"]), "EMRTaskScheduleID=" + intEMRTaskScheduleID, intEMRTaskScheduleID, false))
                    {
                        dtSource.ImportRow(dRow);

                        DataRow dNewRow = dtSource.Rows[dtSource.Rows.Count - 1];
                        dNewRow["TaskDate"] = Convert.ToDateTime(dRow["ScheduledDate"]).ToString("M/d/yy h:mm t");
                    }
                }
            }

            // The summary table is both exposed through dsData and bound to the report.
            dsData = new DataSet();
            dsData.Tables.Add(dtSource);

            // Each header field is a formula, so its text must be a quoted Crystal string literal;
            // single quotes inside user-supplied text are doubled so the literal stays well
            // formed.
            CrystalDecisions.CrystalReports.Engine.FieldDefinition oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Report #: EMR408'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Unit Selected:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Begin Date:  " + dtBegin.ToString("M/d/yyyy") + "    End Date:  " + dtEnd.ToString("M/d/yyyy") + "'";

            // The round list text is formatted by Common.FormatRoundList before it is quoted, and
            // unlike the unit name it is not quote-escaped here.
            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmRounds"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Rounds:  " + (Common.FormatRoundList(xmlDoc.SelectSingleNode("/Report/Parameter[@name='MedRounds']/@textvalue").Value)) + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmScheduleTypes"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Schedule Types:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@textvalue").Value + "'";
            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmIncludePRNs"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Include PRNs:  " + Convert.ToString(bIncludePrns) + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldAdministrationStatus"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Administration Status:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@textvalue").Value + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Sort Order:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            // Only the filtered summary table is bound; the server's raw tables are not passed to
            // the report.
            oRpt.SetDataSource(dtSource);

            return oRpt;
        }

        /// <summary>
        /// Removes duplicate status rows so each schedule and task date pair appears once, then
        /// makes that pair the primary key.
        /// </summary>
        private void SetupKey(DataTable dtStatus)
        {
            DateTime dt = DateTime.MinValue;
            int intSched = 0;

            // Sorted ascending by schedule, task date, then status date, so within each pair the
            // newest status comes last.
            DataView dv = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);

            // Walking backwards, the first row met for a pair is its newest status; later rows
            // with the same pair are removed. With status dates 09:00 and 10:00 for one pair, the
            // 10:00 row is kept.
            for (int i = (dv.Count - 1); i >= 0; i--)
            {
                //Find duplicates and keep only the row with the highest status date.
                if (dt == DateTime.Parse(dv[i]["TaskDate"].ToString()) && intSched == (int)dv[i]["EMRTaskScheduleID"])
                {
                    dtStatus.Rows.Remove(dv[i].Row);
                }
                else
                {
                    dt = DateTime.Parse(dv[i]["TaskDate"].ToString());
                    intSched = (int)dv[i]["EMRTaskScheduleID"];
                }
            }

            // AcceptChanges commits the removals so the rows are gone before the primary key is
            // set, and the key can only be set once the pairs are unique.
            dtStatus.AcceptChanges();

            dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"] };

        }

        /// <summary>
        /// Returns the status rows for a schedule, and SetCompletionData uses only the first. The
        /// recurring path returns zero or one rows.
        /// </summary>
        private DataRow[] GetStatusRow(bool pIsRecurring, int EMRTaskScheduleID, DateTime pdtScheduled)
        {
            DataRow[] oRows;

            if (pIsRecurring)
            {
                //** In the case the look up doesn't find a row by the exact date and time    **
                //** that matches the date and time grabbed from the recurring schedule       **
                //** (pdtScheduled), then see if there was a status ONE HOUR LATER, because   **
                //** a schedule record may have been saved at the 59th minute (e.g. 13:59)    **
                //** and this caused the IsComplete to be set to 'No', although it was        **
                //** really complete.                                                          **

                DataRow dFound = mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled });
                // The retry adds one hour to the scheduled time, so an occurrence at 13:00 also
                // matches a status keyed at 14:00.
                if (dFound == null)
                    dFound = mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled.AddHours(1) });

                if (dFound == null)
                {
                    oRows = new DataRow[0];
                }
                else
                {
                    oRows = new DataRow[1];
                    oRows[0] = dFound;
                }
            }
            else
            {
                // A single task matches any status for its schedule regardless of task date, with
                // the newest first, so element 0 is the latest status.
                DataRow[] drFound = mtblSchedule.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString(), "StatusDate DESC");

                oRows = drFound;
            }
            return oRows;
        }

        /// <summary>
        /// Fills the completion columns of the target row for one scheduled time and returns true
        /// when the row should appear in the report. Rows are changed in place even when false is
        /// returned.
        /// </summary>
        private bool SetCompletionData(ref DataRow prowTarget, DateTime pdtScheduled, string pstrFilter, int EMRTaskScheduleID, bool IsRecurring)
        {
            // Both hour columns truncate to the start of the hour: 13:45 gives "1:00 P" and
            // "13:00" with the date in front.
            prowTarget["ScheduleDateByHour"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day, pdtScheduled.Hour, 0, 0).ToString("M/d/yy h:mm t");
            prowTarget["ScheduleDateByHour24"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day, pdtScheduled.Hour, 0, 0).ToString("MM/dd/yyyy HH:mm");
            prowTarget["IncompleteReason"] = mstrRowDefaultIncompleteReason;

            DataRow[] oRows = GetStatusRow(IsRecurring, EMRTaskScheduleID, pdtScheduled);

            // Only recurring occurrences with no status row reach the transfer check; if it
            // reports the occurrence as during a transfer, the row is dropped before any
            // filtering.
            if (IsRecurring && (oRows.Length == 0))
                if (Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, mtblSchedule, pstrFilter, mblnIncludeIncompleteDuringTransfer))
                    return false;

            // At this point "complete" just means a status row exists; the status code below can
            // clear it again.
            bool blnIsComplete = (oRows.Length > 0);
            bool blnIsViewable = true;

            if (blnIsComplete)
            {
                int intStatus = Convert.ToInt32(oRows[0]["xEMRScheduleStatusID"]);
                switch (intStatus)
                {
                    // A zero status counts as not administered and follows the No Administration
                    // filter, and it keeps the row's default reason.
                    case 0: // none determined - in error
                        blnIsComplete = false;
                        if (!blnIncludeNoAdministration)
                            blnIsViewable = false;
                        break;

                    // An auto-cancel, when included, is marked cancelled and given a fixed reason,
                    // and it is not complete.
                    case 80: // auto-cancelled
                        if (!blnIncludeCancelled)
                            blnIsViewable = false;
                        else
                        {
                            prowTarget["IsCancelled"] = 1;
                            prowTarget["IncompleteReason"] = "Auto-cancel";
                            blnIsComplete = false;
                        }
                        break;

                    default:
                        // Administered or system statuses, when included, and any code not handled
                        // here stay complete; all statuses in this branch, even hidden ones, copy
                        // reason, status date and administrator from the status row.
                        if ((intStatus == 10 || intStatus == 90) && !blnIncludeAdministered) // administered or system administration
                            blnIsViewable = false;
                        else if (intStatus == 70) // skip
                        {
                            if (!blnIncludeSkipped)
                                blnIsViewable = false;
                            else
                                blnIsComplete = false;
                        }
                        else if (intStatus == 99) // voided
                        {
                            if (!blnIncludeCancelled)
                                blnIsViewable = false;
                            else
                            {
                                prowTarget["IsCancelled"] = 1;
                                blnIsComplete = false;
                            }
                        }

                        prowTarget["IncompleteReason"] = Convert.ToString(oRows[0]["IncompleteReason"]);

                        prowTarget["StatusDate"] = Convert.ToDateTime(oRows[0]["StatusDate"]).ToString("M/d/yy h:mm t");

                        prowTarget["AdministeredBy"] = oRows[0]["AdministeredBy"];
                        break;
                }
            }
            else // not complete - doesn't have a current schedule record
            {
                // With no status row, visibility depends only on the No Administration flag.
                if (!blnIncludeNoAdministration)
                    blnIsViewable = false;
            }

            if (blnIsComplete)
            {
                // A complete occurrence is always labeled Administered, whatever reason its status
                // row holds. The row is reused for every occurrence, so IsComplete is set again.
                prowTarget["IsComplete"] = 1;
                prowTarget["IncompleteReason"] = "Administered";
            }
            else
            {
                prowTarget["IsComplete"] = 0;

                // A blank reason is replaced, and AdministeredBy is then filled with the staff
                // assigned to the task whose shift spans the scheduled time, taken from table 2.
                if (Convert.ToString(prowTarget["IncompleteReason"]).Trim().Length == 0)
                {
                    prowTarget["IncompleteReason"] = "No Administration";

                    string sAssigned = "";
                    // A scheduled time of DateTime.MinValue skips the shift lookup and leaves
                    // AdministeredBy empty.
                    if (DateTime.Compare(pdtScheduled, DateTime.MinValue) > 0)
                    {
                        sAssigned = "";
                        DataRow[] aryRows = ds.Tables[2].Select("EMRTaskScheduleID=" + prowTarget["EMRTaskScheduleID"] + " AND ShiftStart <= '" + pdtScheduled.ToString() + "' AND ShiftEnd >= '" + pdtScheduled.ToString() + "'");
                        for (int i = 0; i < aryRows.Length; i++)
                        {
                            DataRow drAssignment = aryRows[i];
                            // Names are joined with ", ", so two matching shift rows give "A, B".
                            if (sAssigned.Length > 0) sAssigned += ", ";
                            sAssigned += drAssignment["AssignedTo"].ToString();
                        }
                    }

                    prowTarget["AdministeredBy"] = sAssigned;
                }

                // An incomplete occurrence at or after the order end date is hidden, so stopped
                // orders do not show as missed; complete rows are kept whatever the end date.
                if (prowTarget["OrderEndDate"] != DBNull.Value && DateTime.Parse(prowTarget["OrderEndDate"].ToString()) <= pdtScheduled)
                {
                    blnIsViewable = false;
                }
            }

            // The caller imports the row only when this is true.
            return blnIsViewable;
        }
        
    }
}
