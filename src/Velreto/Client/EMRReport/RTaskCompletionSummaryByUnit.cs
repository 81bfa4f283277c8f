/*
 * Builds the task completion summary report for one unit. It reads the report options from an XML
 * parameter string and calls the server once, which returns task rows, status history and shifts.
 * It then expands each task into the rows the report shows. A recurring task gives one candidate
 * per generated occurrence and a one-off task gives one candidate; IncludeTask decides for each
 * whether it passes the shift and completion filters, writing IsCancelled and IsComplete onto the
 * row before it is copied. SetupKey and GetFilteredShifts must run before the first IncludeTask
 * call, because GetStatusRow needs the key SetupKey sets and the shift test needs the shift
 * fields.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;

using Velreto.Server;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RTaskCompletionSummaryByUnit.
	/// </summary>
	internal class RTaskCompletionSummaryByUnit
	{
        /// <summary>
        /// Holds the filtered task table, in a DataSet of its own, after GetReport returns, so
        /// callers can reach the same rows the report is bound to.
        /// </summary>
        public DataSet dsData;
        /// <summary>
        /// Status history from the second server table, cut by SetupKey to one row per schedule ID
        /// and task date and keyed on that pair; GetStatusRow and the transfer check both read it.
        /// </summary>
        private DataTable mtblSchedule = null;
        /// <summary>
        /// Shift selection from Common.GetFilteredShifts; IncludeTask passes this flag and the
        /// array below to Common.IsTaskInShiftFilter for every candidate occurrence.
        /// </summary>
        private bool mblnAllShifts = false;
        private EMR.EMRTaskShift[] marrShifts = new EMR.EMRTaskShift[0];
        /// <summary>
        /// Completion filter chosen by the user: 0 all, 1 complete, 2 incomplete, 3 cancelled. Any
        /// other value, this starting value included, makes IncludeTask reject every row.
        /// </summary>
        private int mintTaskCompletionValue = Int32.MinValue;        
        /// <summary>
        /// GetReport sets both flags to true before any row is evaluated.
        /// </summary>
        private bool mblnIncludeAutoCancelled = false;
        private bool mblnIncludeIncompleteDuringTransfer = false;

		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
			rptTaskCompletionSummaryByUnit objReport = new rptTaskCompletionSummaryByUnit();
            XmlDocument objParams = new XmlDocument();
            // LoadXml throws on malformed input, and a missing FacilityID or unit attribute throws
            // just below, so these parameters are required.
            objParams.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(objParams.SelectSingleNode("/Report/@FacilityID").Value);
            int intUnitID = Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Fallbacks for a missing or unparseable date: each catch block swallows both the null
            // node and the parse failure.
            DateTime dtBegin = DateTime.Parse("1/1/1900");
            DateTime dtEnd = DateTime.Now;
            try {
                dtBegin = DateTime.Parse(objParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value); 
            }
            catch { }
            try { 
                dtEnd = DateTime.Parse(objParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);
                // Moves the end date to 23:59 of the chosen day, so tasks scheduled during that
                // last day fall inside the range.
                dtEnd = new DateTime(
                    dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 0);
            }
            catch { }

            // The flags arrive as 0 or 1. Parsing to int first makes any non-zero value true,
            // whereas Convert.ToBoolean on the raw string would reject "1".
            bool blnCommon = Convert.ToBoolean(Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@CommonActivity").Value));
            bool blnUncommon = Convert.ToBoolean(Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@UncommonActivity").Value));
            bool blnDoc = Convert.ToBoolean(Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@Documentation").Value));
            bool blnOrders = Convert.ToBoolean(Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@IncludeOrders").Value));
            int intCategory = Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@value").Value);
            this.mintTaskCompletionValue = Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@value").Value);

            XmlDocument objRoleAssigned = new XmlDocument();
            // The Role Assigned children are parsed again as a document of their own, so that
            // inner XML must have exactly one root element; that element is what the server call
            // receives.
            objRoleAssigned.LoadXml(objParams.SelectSingleNode("/Report/Parameter[@name='Role Assigned']").InnerXml);
            // As the indexes below show, table 0 holds task rows, table 1 holds status history and
            // table 2 holds shifts.
            DataSet dsSum = new Server.EMRReport().RptEMRTaskCompletionSummaryByUnit(0, intFacilityID, intUnitID, dtBegin, dtEnd, blnCommon, blnUncommon, blnDoc, blnOrders, intCategory, (XmlNode)objRoleAssigned.DocumentElement, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //need to include cancelled tasks, add field ("IsCancelled")
            mblnIncludeAutoCancelled = true;
            mblnIncludeIncompleteDuringTransfer = true;
            this.mtblSchedule = dsSum.Tables[1];
            // Must run before the loop: it removes duplicate status rows and sets the key that
            // Rows.Find in GetStatusRow needs.
            SetupKey(this.mtblSchedule);

            this.marrShifts = Common.GetFilteredShifts(
                objParams, dsSum.Tables[2], out this.mblnAllShifts);
            // Clone copies only the schema, so the report gets just the rows that IncludeTask
            // accepts.
            DataTable tblSource = dsSum.Tables[0].Clone();
            int intTaskScheduleID = Int32.MinValue;

            //create recurrence object to generate scheduled occurrences
            Velreto.Client.EMR.TaskRecurrence objTaskRecurrence = new Velreto.Client.EMR.TaskRecurrence();

            for (int i = 0; i < dsSum.Tables[0].Rows.Count; i++)
            {
                DataRow drTask = dsSum.Tables[0].Rows[i];
                intTaskScheduleID = Convert.ToInt32(drTask["EMRTaskScheduleID"]);                
                // Occurrences are generated only inside the overlap of the task's own span and the
                // report range. For a task that starts before the begin date and has an order end
                // date before the report end, both bounds move inward.
                if (Convert.ToInt16(drTask["RecurrenceFlag"]) == 1)
                {
                    //Task is a recurring task                    
                    
                    //default to end of specified period
                    DateTime dtRecurEnd = dtEnd;

                    //if OrderEndDate is specified 
                    if (drTask["OrderEndDate"] != DBNull.Value)
                    {
                        DateTime dtEndDate = Convert.ToDateTime(drTask["OrderEndDate"]);
                        //check value against specified period
                        if (dtEndDate < dtEnd) { dtRecurEnd = dtEndDate; }
                    }
                              
                    //get occurrence start date
                    DateTime dtOccStart = Convert.ToDateTime(drTask["StartDate"]);
                    //check if occurrence start date is < specified period beginning
                    if (dtOccStart < dtBegin) { dtOccStart = dtBegin; }
                        
                    //generate occurrences of recurring task
                    List<DateTime> lDates = objTaskRecurrence.GetOccurrences(dtOccStart, dtRecurEnd, drTask["Recurrence"].ToString());

                    // A null list means no occurrences, and the task adds no rows.
                    if (lDates != null)
                    {
                        for (int j = 0; j < lDates.Count; j++)
                        {
                            // Inside IncludeTask this filter string reaches only the transfer
                            // check; TaskDate is written in the current culture's default DateTime
                            // format.
                            if (IncludeTask(
                                ref drTask, "EMRTaskScheduleID=" + intTaskScheduleID + " AND TaskDate='" + lDates[j].ToString() + "'", lDates[j], true, intTaskScheduleID) == true)
                            {
                                // IncludeTask has just written IsCancelled and IsComplete on
                                // drTask for this occurrence, and ImportRow copies the row, so
                                // each imported copy keeps the flags of its own occurrence while
                                // drTask is reused for the next one.
                                tblSource.ImportRow(drTask);
                            }
                        }
                    }

                }
                else
                {
                    // A one-off task is tested once, at its start date, and its filter names only
                    // the schedule ID.
                    if (IncludeTask(
                        ref drTask, "EMRTaskScheduleID=" + intTaskScheduleID, Convert.ToDateTime(drTask["StartDate"]), false, intTaskScheduleID) ==true)
                    {
                        tblSource.ImportRow(drTask);
                    }
                }
            }

            dsData = new DataSet();
            dsData.Tables.Add(tblSource);
			
			// Set the parameters
            FieldDefinition objField;
            // Each header field is a formula, so text is wrapped in single quotes and embedded
            // quotes are doubled to keep it a single string literal.
            objField = (objReport.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldUser"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmOrgUnit"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Unit Selected:  " + objParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmTaskType"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Task Type:  " + objParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmTaskCategory"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Task Category:  " + objParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@textvalue").Value.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmTaskCompletion"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Task Completion:  " + objParams.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@textvalue").Value + "'";
            // The end date is shown only by day, though the range used above runs to 23:59 of that
            // day.
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmDateRange"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Begin Date:  " + dtBegin.ToString("M/d/yyyy") + "    End Date:  " + dtEnd.ToString("M/d/yyyy") + "'"; ;
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmShifts"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Shifts:  " + objParams.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.Replace("'", "''") + "'";

            objReport.SetDataSource(tblSource);

			return objReport;
		}

        /// <summary>
        /// Keeps only the latest status row for each schedule ID and task date, then makes that
        /// pair the primary key. The view sorts ascending by ID, task date and status date, and the
        /// loop walks it from the end. The first row met in each group therefore has the latest
        /// StatusDate, and every earlier row of that group is removed. Walking backwards keeps the
        /// lower view indexes valid as rows drop out.
        /// </summary>
        private void SetupKey(DataTable dtStatus)
        {
            DateTime dttDateTime = DateTime.MinValue;
            int intTaskID = 0;

            DataView dvStatus = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);
            
            for(int i = (dvStatus.Count-1); i >= 0; i--)
            {
                // Example: rows (7, 08:00, status 09:00) and (7, 08:00, status 10:00) sort in that
                // order; the 10:00 row is met first and kept, then the 09:00 row matches it and is
                // removed.
                if( (dttDateTime == DateTime.Parse(dvStatus[i]["TaskDate"].ToString()))
                    && (intTaskID == (int)dvStatus[i]["EMRTaskScheduleID"]) )
                {
                    dtStatus.Rows.Remove(dvStatus[i].Row);
                }
                else
                {
                    dttDateTime = DateTime.Parse(dvStatus[i]["TaskDate"].ToString());
                    intTaskID = (int)dvStatus[i]["EMRTaskScheduleID"];
                }
            }

            dtStatus.AcceptChanges();
            // Setting the key needs one row per pair, which the loop above ensures; without that,
            // this line would throw.
            dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"]};
        }

        /// <summary>
        /// Returns the status rows for one candidate. For a recurring occurrence it looks up the
        /// exact key (schedule ID, scheduled time) and, if that fails, the time one hour later, so
        /// it returns zero or one row. For example, an occurrence at 08:00 whose status is stored
        /// under 09:00 is found on the second lookup. For a one-off task it returns every status
        /// row of the schedule, newest StatusDate first, so index 0 is the latest.
        /// </summary>
        private DataRow[] GetStatusRow(bool pIsRecurring, int EMRTaskScheduleID, DateTime pdtScheduled)
        {
            DataRow[] rgStatus;
            if (pIsRecurring == true)
            {                 
                DataRow drStatus = this.mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled });
                if (drStatus == null) { 
                    drStatus = this.mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled.AddHours(1.0) });
                }

                if (drStatus == null)
                {
                    rgStatus = new DataRow[] { };
                }
                else
                {
                    rgStatus = new DataRow[] { drStatus };
                }                
            }
            else
            {
                //get latest status change for occurrence
                rgStatus = this.mtblSchedule.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString(), "StatusDate DESC");
            }
            return rgStatus;
        }

        /// <summary>
        /// Decides whether one task occurrence appears in the report and records its state on the
        /// row. It applies the shift filter first. It then derives completion from the status
        /// history for ordinary tasks and from WFMessageStatus for workflow tasks. Finally it
        /// writes IsCancelled and IsComplete onto prowTarget and maps that state through the
        /// completion filter to the return value.
        /// </summary>
        private bool IncludeTask(ref DataRow prowTarget, string pstrFilter, DateTime pdtScheduled, bool pIsRecurring, int EMRTaskScheduleID)
        {
            if (Common.IsTaskInShiftFilter(this.mblnAllShifts, this.marrShifts, pdtScheduled) == false)
            { return false; }

            bool blnTaskComplete = true;
            int intReportTaskCompleteValue = this.mintTaskCompletionValue;

            // Reset because the same row is passed in once per occurrence and may still carry 1
            // from an earlier one.
            prowTarget["IsCancelled"] = 0;

            if (Convert.ToInt16(prowTarget["IsWorkFlowTask"]) == 0) //Task Completion
            {
                DataRow[] rgStatus = GetStatusRow(pIsRecurring, EMRTaskScheduleID, pdtScheduled);                
                
                // A recurring occurrence with no status row is left out when the transfer check
                // reports that it fell during a transfer.
                if (pIsRecurring == true && rgStatus.Length == 0) //go further to check for transferred
                {
                    if (Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, this.mtblSchedule, pstrFilter, this.mblnIncludeIncompleteDuringTransfer) == true)
                    { return false; }
                }

                // Any status row counts as complete unless its status ID is 0, 80 or 99 in the
                // switch below; an ID the switch does not list leaves the task complete.
                blnTaskComplete = (rgStatus.Length > 0);
                
                if (blnTaskComplete == true) //status rows found
                {
                //Latest status change for non recurring task is used to determine status of task
                    int intEMRScheduleStatusID = Convert.ToInt32(rgStatus[0]["xEMRScheduleStatusID"]);
                    switch (intEMRScheduleStatusID)
                    {
                        case 0: //None
                            blnTaskComplete = false;
                            break;
                        case 80: //AutoCancelled                                                            
                        case 99: //Cancelled
                            // Without mblnIncludeAutoCancelled, an auto-cancelled occurrence is
                            // not marked cancelled. The filter value becomes -1 instead, which
                            // reaches the default case below and leaves the row out whatever
                            // completion filter was chosen.
                            if (intEMRScheduleStatusID == 80 && this.mblnIncludeAutoCancelled == false){
                                intReportTaskCompleteValue = -1;
                            }
                            else {
                                prowTarget["IsCancelled"] = 1;
                                blnTaskComplete = false;
                            }
                            break;
                    }
                }
            }
            else // WorkFlow Task
            {
                //Is-Cancelled / Discontinued
                switch (Convert.ToInt32(prowTarget["WFMessageStatus"]))
                {
                    // Values other than -900 and 0 keep the starting true, so the workflow task
                    // counts as complete.
                    case -900: //Discontinued
                        prowTarget["IsCancelled"] = 1;
                        blnTaskComplete = false;
                        break;
                    case 0: //normal
                        blnTaskComplete = false;
                        break;
                }
            }

            // IsComplete is written before filtering, so cancelled rows carry 0 here.
            prowTarget["IsComplete"] = Convert.ToInt16(blnTaskComplete);

            // Maps state to inclusion. Filter 2 leaves out a cancelled row even though its
            // IsComplete is 0, and filter 3 looks only at IsCancelled.
            switch(intReportTaskCompleteValue)
            {
                case 0: //all
                    blnTaskComplete = true;
                    break;
                case 1: //complete
                    blnTaskComplete = (blnTaskComplete == true);
                    break;
                case 2: //incomplete
                    blnTaskComplete = (blnTaskComplete == false && Convert.ToInt16(prowTarget["IsCancelled"]) == 0);
                    break;
                case 3: //cancelled
                    blnTaskComplete = (Convert.ToInt16(prowTarget["IsCancelled"]) == 1);
                    break;
                default:
                    blnTaskComplete = false;
                    break;
            }
            return blnTaskComplete;
        }
    }
}
