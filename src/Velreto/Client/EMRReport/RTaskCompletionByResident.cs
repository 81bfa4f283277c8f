/*
 * Builds the data for a task-completion report and binds it to a Crystal report. GetReport reads
 * the XML parameters and calls the server report query, which returns several tables. It then
 * turns each task schedule row into one row per dated occurrence, with recurring schedules
 * expanded over the date range. SetCompletionData marks each occurrence as complete, incomplete or
 * cancelled and decides whether the chosen completion filter keeps it, and BuildRecipientList
 * fills in who did or should do it. The fields hold state for a single GetReport call, and
 * SetupKey must key the status table before any GetStatusRow lookup runs.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.EMR;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
    public class RTaskCompletionByResident
    {
        /// <summary>
        /// Holds the single output table after GetReport finishes.
        /// </summary>
        public DataSet dsData;

        /// <summary>
        /// Status rows from Tables[1], reduced by SetupKey to one row per schedule and task date,
        /// so Rows.Find can look them up by the two-column key.
        /// </summary>
        DataTable mtblSchedule = null;
        DataTable mtblRecipients = null;
        bool mblnAllShifts = false;
        /// <summary>
        /// Shift filter and its all-shifts flag, both filled by Common.GetFilteredShifts and
        /// checked for every occurrence.
        /// </summary>
        EMRTaskShift[] marrShifts = new EMRTaskShift[0];
        DataSet ds;
        /// <summary>
        /// Chooses which occurrences are kept: 0 all, 1 complete, 2 incomplete and not cancelled, 3
        /// cancelled. It stays int.MinValue until GetReport sets it, and that value matches no
        /// case.
        /// </summary>
        int mintTaskCompletionValue = int.MinValue;
        bool mblnIncludeAutoCancelled = false;
        bool mblnIncludeIncompleteDuringTransfer = false;

        /// <summary>
        /// Parses the parameters, fetches and expands the data, and sets the header formula fields.
        /// The parameter XML must contain every node read here without a try, or a null reference
        /// is thrown.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams) 
        {
            rptTaskCompletionByResident report = new rptTaskCompletionByResident();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(pstrParams);

            //Get Parameters
            int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value);
            int UnitID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // The defaults apply when the date parameter is missing or cannot be parsed, because
            // each try/catch swallows both the null node and the parse error.
            DateTime BeginDate = DateTime.Parse("1/1/1900");
            DateTime EndDate = DateTime.Now;
            try {BeginDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);}catch{}
            try {EndDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);}catch{}
            // Moves the end to 23:59 of that day so occurrences on the last day are included. For
            // example, an End Date of 3/5 read as midnight becomes 3/5 23:59.
            EndDate = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, 23, 59, 0);
            // Task type flags come as integers, so any nonzero value reads as true.
            bool CommonActivity = Convert.ToBoolean(Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@CommonActivity").Value));
            bool UncommonActivity = Convert.ToBoolean(Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@UncommonActivity").Value));
            bool Documentation = Convert.ToBoolean(Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@Documentation").Value));
            bool IncludeOrders = Convert.ToBoolean(Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@IncludeOrders").Value));
            int TaskCategory = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Category']/@value").Value);
            this.mintTaskCompletionValue = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@value").Value);
            XmlDocument xmlroles = new XmlDocument();
            // The inner XML of the role parameter is loaded as its own document, so it needs
            // exactly one root element, which is passed to the server.
            xmlroles.LoadXml(doc.SelectSingleNode("/Report/Parameter[@name='Role Assigned']").InnerXml);
            int SortOrder = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            
            // Tables as used below: 0 schedules, 1 status history, 2 recipients, 3 shifts, 4 role
            // assignments with shift start and end times.
            ds = new Velreto.Server.EMRReport().RptEMRTaskCompletionByResident(FacilityID, UnitID, BeginDate, EndDate, CommonActivity, UncommonActivity, Documentation, IncludeOrders
                , TaskCategory, xmlroles.DocumentElement, SortOrder, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            // Both flags are set before the loop so that status 80 counts as cancelled and
            // occurrences during a transfer are passed to the transfer check with the include flag
            // on.
            this.mblnIncludeAutoCancelled = true;            
            this.mblnIncludeIncompleteDuringTransfer = true;
            this.mtblSchedule = ds.Tables[1];
            // Must run before the loop, because GetStatusRow's Rows.Find needs the primary key set
            // here.
            this.SetupKey(this.mtblSchedule);
            this.mtblRecipients = ds.Tables[2];
            this.marrShifts = Common.GetFilteredShifts(doc, ds.Tables[3], out this.mblnAllShifts);

            // Clone copies only the schema, and rows are added one occurrence at a time.
            DataTable newTable = ds.Tables[0].Clone();

            int tmpTaskScheduleID = int.MinValue;
            TaskRecurrence tr = new TaskRecurrence();

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                tmpTaskScheduleID = Convert.ToInt32(dr["EMRTaskScheduleID"]);               
                // A recurring schedule runs from the later of StartDate and BeginDate to the
                // earlier of OrderEndDate and EndDate. For example, a start of 2/1 with BeginDate
                // 3/1, OrderEndDate 3/10 and EndDate 3/31 gives occurrences from 3/1 to 3/10.
                if (Convert.ToInt16(dr["RecurrenceFlag"]) == 1)
                {
                    DateTime local_endDate = EndDate;
                    if (dr["OrderEndDate"] != DBNull.Value)
                    {
                        DateTime endDate = Convert.ToDateTime(dr["OrderEndDate"]);
                        if (endDate < EndDate)
                            local_endDate = endDate;
                    }

                    DateTime startDate = Convert.ToDateTime(dr["StartDate"]);
                    if (startDate < BeginDate)
                    {
                        startDate = BeginDate;
                    }
                    // GetOccurrences can return null, and then the schedule adds no rows.
                    System.Collections.Generic.List<DateTime> times = tr.GetOccurrences(startDate, local_endDate, dr["Recurrence"].ToString());

                    if (times != null)
                    {
                        for (int x = 0; x < times.Count; x++)
                        {
                            // The filter also accepts the time one hour later, the same tolerance
                            // GetStatusRow uses. The same source row is changed for each
                            // occurrence, so ImportRow copies its current values into newTable and
                            // each occurrence keeps its own copy.
                            if (SetCompletionData(ref dr, times[x], "EMRTaskScheduleID=" + tmpTaskScheduleID + " AND (TaskDate='" + times[x].ToString() + "' OR TaskDate='" + times[x].AddHours(1).ToString() + "')", tmpTaskScheduleID, true))
                            {
                                newTable.ImportRow(dr);

                                DataRow newdr = newTable.Rows[newTable.Rows.Count - 1];
                                // TaskDate is set again here because SetCompletionData blanks it
                                // on the source row.
                                newdr["TaskDate"] = Convert.ToDateTime(times[x]);

                                // This must come after TaskDate is set, because BuildRecipientList
                                // parses TaskDate.
                                this.BuildRecipientList(ref newdr, tmpTaskScheduleID, true);
                            }
                        }
                    }
                }
                else
                {
                    // A schedule that does not recur has one occurrence at its StartDate, and it
                    // is not clipped to the date range here.
                    if (SetCompletionData(ref dr, Convert.ToDateTime(dr["StartDate"]), "EMRTaskScheduleID=" + tmpTaskScheduleID, tmpTaskScheduleID, false))
                    {
                        newTable.ImportRow(dr);

                        DataRow newdr = newTable.Rows[newTable.Rows.Count - 1];
                        newdr["TaskDate"] = Convert.ToDateTime(dr["StartDate"]);

                        this.BuildRecipientList(ref newdr, tmpTaskScheduleID, false);                        
                    }
                }
             }

            this.dsData = new DataSet();
            this.dsData.Tables.Add(newTable);

            //Add the facility and username
            CrystalDecisions.CrystalReports.Engine.FieldDefinition def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldFacility"]).DataSource;

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            // Each formula text is a single-quoted Crystal string, so single quotes in the
            // inserted text are doubled to keep the formula valid.
            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource;

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Username: " + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Unit Selected:  " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmTaskType"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Task Type:  " + doc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.Replace("'", "''") + "'";

            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmTaskCategory"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Task Category:  " + doc.SelectSingleNode("/Report/Parameter[@name='Task Category']/@textvalue").Value.Replace("'", "''") + "'";

            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmTaskCompletion"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Task Completion:  " + doc.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@textvalue").Value + "'";

            // Only the date parts are printed, so the 23:59 added to EndDate does not appear.
            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Begin Date:  " + BeginDate.ToString("M/d/yyyy") + "    End Date:  " + EndDate.ToString("M/d/yyyy") + "'";
            
            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmShifts"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Shifts:  " + doc.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.Replace("'", "''") + "'";

            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'Sort Order:  " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
            def = ((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)def).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value + "'";

            report.SetDataSource(newTable);

            return report;
        }

        /// <summary>
        /// Sorts by schedule, task date and status date in ascending order, then walks backward.
        /// The first row met for each schedule and date pair is therefore the latest status, and
        /// older ones are removed. For example, statuses at 9:05 and 9:40 for the same 9:00
        /// occurrence leave only 9:40. Walking backward keeps the lower view indices valid as rows
        /// are removed, and the primary key set last relies on this de-duplication to be unique.
        /// </summary>
        private void SetupKey(DataTable dtStatus)
        {
            DateTime dtTaskDate = DateTime.MinValue;
            int ETaskScheduleID = 0;

            DataView dvStatus = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);

            for (int i = dvStatus.Count - 1; i >= 0; i--)
            {
                if (dtTaskDate == DateTime.Parse(dvStatus[i]["TaskDate"].ToString()) && ETaskScheduleID == (int)dvStatus[i]["EMRTaskScheduleID"])
                {
                    dtStatus.Rows.Remove(dvStatus[i].Row);
                }
                else
                {
                    dtTaskDate = DateTime.Parse(dvStatus[i]["TaskDate"].ToString());
                    ETaskScheduleID = (int)dvStatus[i]["EMRTaskScheduleID"];
                }
            }

            dtStatus.AcceptChanges();
            dtStatus.PrimaryKey = new DataColumn[2] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"] };
        }

        /// <summary>
        /// For a recurring task, looks up the exact scheduled time and then that time plus one
        /// hour, returning zero or one row. For a task that does not recur, returns every status
        /// row of the schedule with the newest status date first, so rows[0] is the latest.
        /// </summary>
        private DataRow[] GetStatusRow(bool pIsRecurring, int EMRTaskScheduleID, DateTime pdtScheduled)
        {
            DataRow[] rows;
            if (pIsRecurring)
            {
                DataRow row = this.mtblSchedule.Rows.Find(new object[2] { EMRTaskScheduleID, pdtScheduled });
                if (row == null)//include the hour version
                {
                    row = this.mtblSchedule.Rows.Find(new object[2] { EMRTaskScheduleID, pdtScheduled.AddHours(1) });
                }
                if (row == null)
                {
                    rows = new DataRow[0]; 
                }
                else
                {
                    rows = new DataRow[1];
                    rows[0] = row;
                }
            }
            else
            {                
                rows = this.mtblSchedule.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString(), "StatusDate DESC"); 
            }

            return rows;
        }


        /// <summary>
        /// Writes the status fields onto the row and returns whether the completion filter keeps
        /// this occurrence. The caller imports the row only when this returns true.
        /// </summary>
        private bool SetCompletionData(ref DataRow prowTarget, DateTime pdtScheduled, string pstrFilter, int EMRTaskScheduleID, bool pIsRecurring)
        {
            // An occurrence outside the shift filter is rejected before any field is changed.
            if (!Common.IsTaskInShiftFilter(this.mblnAllShifts, this.marrShifts, pdtScheduled))
                return false;

            bool completed = true;
            int intTaskCompletionValue = this.mintTaskCompletionValue;
            prowTarget["IsCancelled"] = 0;
            prowTarget["IsCompleteText"] = "Yes";
            prowTarget["IncompleteReason"] = string.Empty;
            // Every field is reset on each call because the same source row is reused for every
            // occurrence of a recurring task. Without this, one occurrence's status would carry
            // into the next. A workflow task's status date is its own, read below.
            prowTarget["TaskDate"] = string.Empty;

            // A non-workflow task takes its status from the status table, and a workflow task
            // takes it from its own WFMessageStatus column.
            if (Convert.ToInt16(prowTarget["IsWorkFlowTask"]) == 0)
            {
                prowTarget["StatusDate"] = string.Empty;
                DataRow[] rows = this.GetStatusRow(pIsRecurring, EMRTaskScheduleID, pdtScheduled);
                
                // A recurring occurrence with no status row is dropped entirely, not counted as
                // incomplete, when the transfer check says it falls during a transfer.
                if (rows.Length == 0 && pIsRecurring)
                {
                    if (Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, this.mtblSchedule, pstrFilter, this.mblnIncludeIncompleteDuringTransfer))
                        return false;
                }
                
                completed = rows.Length > 0;

                if (completed)
                {
                    int statusID = Convert.ToInt32(rows[0]["xEMRScheduleStatusID"]);
                    // Status 0 means incomplete and 80 means auto-cancelled. Any other status
                    // copies its reason and date, and only 99 of these counts as cancelled. All
                    // the rest stay complete.
                    switch (statusID)
                    {
                        case 0:
                            completed = false;
                            break;
                        case 80:
                            if (this.mblnIncludeAutoCancelled)
                            {
                                prowTarget["IsCancelled"] = 1;
                                prowTarget["IsCompleteText"] = "Cancelled";
                                prowTarget["IncompleteReason"] = "Auto-Cancelled";
                                completed = false;
                            }
                            else
                            {
                                // -1 matches no clause of the return test, so auto-cancelled
                                // occurrences are left out when the flag is off.
                                intTaskCompletionValue = -1;
                            }
                            break;
                        default:
                            prowTarget["IncompleteReason"] = Convert.ToString(rows[0]["IncompleteReason"]);
                            prowTarget["StatusDate"] = Convert.ToDateTime(rows[0]["StatusDate"]).ToString("M/d/yy h:mm t");
                            if (Convert.ToInt32(rows[0]["xEMRScheduleStatusID"]) == 99)
                            {
                                prowTarget["IsCancelled"] = 1;
                                prowTarget["IsCompleteText"] = "Cancelled";
                                completed = false;
                            }
                            break;
                    }

                }

            }
            else
            {
                try
                {
                    // The catch leaves StatusDate unchanged when it is empty or cannot be
                    // converted.
                    prowTarget["StatusDate"] = Convert.ToDateTime(prowTarget["StatusDate"]).ToString("M/d/yy h:mm t");
                }
                catch { }
                
                int WFMessageStatus = Convert.ToInt32(prowTarget["WFMessageStatus"]);
                // -10 is complete with reason "Complete", -900 is cancelled, and 0 is incomplete.
                // Any other value stays complete.
                if (WFMessageStatus == -10)
                {
                    prowTarget["IncompleteReason"] = "Complete";
                }
                else if (WFMessageStatus == -900)
                {
                    prowTarget["IsCancelled"] = 1;
                    prowTarget["IsCompleteText"] = "Cancelled";
                    prowTarget["IncompleteReason"] = "Cancelled";
                    completed = false;
                }
                else if (WFMessageStatus == 0)
                {
                    completed = false;
                }

            }

            prowTarget["IsComplete"] = Convert.ToInt16(completed);
            
            // A cancelled occurrence keeps the text "Cancelled", and only other incomplete
            // occurrences show "No".
            if (!completed)
            {
                if (Convert.ToInt16(prowTarget["IsCancelled"]) != 1)
                    prowTarget["IsCompleteText"] = "No";
            }


            // For example, a status of 99 sets completed to false and IsCancelled to 1, so filter
            // 2 drops the occurrence, filter 3 keeps it, and filter 0 keeps everything.
            return ((intTaskCompletionValue == 0) ||
                (intTaskCompletionValue == 1 && completed == true) ||
                (intTaskCompletionValue == 2 && completed == false && Convert.ToInt16(prowTarget["IsCancelled"]) != 1) ||
                (intTaskCompletionValue == 3 && Convert.ToInt16(prowTarget["IsCancelled"]) == 1) ) ;

        }

        /// <summary>
        /// Fills RecipientName with the completing user, or with names joined by line breaks.
        /// </summary>
        private void BuildRecipientList(ref DataRow prowTarget, int pintTaskScheduleID, bool pIsRecurring)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            //Append Last User who completed the task first
            DataRow[] rows = null;
            // A complete or cancelled occurrence that has a status row shows that row's
            // StatusUser. Short-circuiting means rows are fetched only when the text is "Yes" or
            // "Cancelled", and a task that does not recur gets its newest status across all dates.
            if ((prowTarget["IsCompleteText"].ToString() == "Yes" || prowTarget["IsCompleteText"].ToString() == "Cancelled") && (rows = this.GetStatusRow(pIsRecurring, pintTaskScheduleID, DateTime.Parse(prowTarget["TaskDate"].ToString()))).GetLength(0) > 0)
            {
                builder.Append(rows[0]["StatusUser"]);
            }
            //Otherwise append roles assigned at time of task schedule
            else 
            {
                DataRow[] roles;
                // An incomplete occurrence uses the role assignments whose shift window covers its
                // TaskDate, if any exist. The same filter is run once to test and again to read
                // the rows.
                if (prowTarget["IsCompleteText"].ToString() == "No" && ds.Tables[4].Select("EMRTaskScheduleID=" + pintTaskScheduleID.ToString() + " AND ShiftStart <= '" + Convert.ToDateTime(prowTarget["TaskDate"]).ToString() + "' AND ShiftEnd >= '" + Convert.ToDateTime(prowTarget["TaskDate"]).ToString() + "'").GetLength(0) > 0)
                {
                    roles = ds.Tables[4].Select("EMRTaskScheduleID=" + pintTaskScheduleID.ToString() + " AND ShiftStart <= '" + Convert.ToDateTime(prowTarget["TaskDate"]).ToString() + "' AND ShiftEnd >= '" + Convert.ToDateTime(prowTarget["TaskDate"]).ToString() + "'");

                    foreach (DataRow roweach in roles)
                    {
                        builder.AppendLine(Convert.ToString(roweach["AssignedTo"]));
                    }
                }
                else
                {
                    // Otherwise the names come from the recipients table, matched on the schedule
                    // and the workflow flag.
                    roles = this.mtblRecipients.Select("EMRTaskScheduleID=" + pintTaskScheduleID.ToString() + " AND IsWorkFlowTask=" + Convert.ToString(prowTarget["IsWorkFlowTask"]));

                    foreach (DataRow roweach in roles)
                    {
                        builder.AppendLine(Convert.ToString(roweach["RecipientName"]));
                    }
                }
            }
            prowTarget["RecipientName"] = builder.ToString();

        }
    }
}
