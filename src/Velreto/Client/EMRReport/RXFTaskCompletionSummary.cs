/*
 * Builds the Crystal task completion summary report from an XML parameter string. GetReport parses
 * the filters and asks the server for a DataSet whose tables are used by position: task rows (0),
 * status rows (1) and shifts (2). SetupKey trims the status table to one row per task occurrence,
 * and the private fields are filled before the row loop because IncludeTask reads them. Recurring
 * tasks are expanded into dated occurrences. IncludeTask marks each occurrence complete or
 * cancelled and decides whether its row is copied into the result table, which is then bound to
 * the report along with the parameter caption formulas.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.EMR;

namespace Velreto.Client.EMRReport {
	/// <summary>
	/// Contains the code that interacts with the Crystal report.
	/// </summary>
	internal class RXFTaskCompletionSummary {

        /// <summary>
        /// Holds the final filtered table after GetReport runs; it is null until then.
        /// </summary>
        public System.Data.DataSet dsData;

        #region GetReport
		/// <summary>
		/// Get the Crystal Report.
		/// </summary>
		/// <param name="pintReportType"></param>
		/// <param name="pintReportID"></param>
		/// <param name="pstrParams"></param>
		/// <returns></returns>
		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams) {
			
			// Builds the report, the filtered table and its captions from a Report/Parameter XML
			// string; throws if a required parameter node is missing or not numeric.
			rptXFTaskCompletionSummary rptDoc = new rptXFTaskCompletionSummary();
			
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.LoadXml(pstrParams);

			// No try here, so a missing Facility Group node makes SelectSingleNode return null and
			// the Value access throws out of GetReport.
			int intFacilityGroupID = 
				Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Facility Group']/@FacilityGroupID").Value);
			
			// The defaults stand when a date parameter is absent or unparsable, because the empty
			// catches below swallow the error and leave them unchanged.
			DateTime dteStart = DateTime.Parse("1/1/1900");
			DateTime dteEnd = DateTime.Now;

			try {
				dteStart = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);
			} catch {}

			try {
				dteEnd = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);
				// A date-only End Date parses to midnight and becomes 23:59 that day; seconds
				// after 23:59:00 still fall outside the range.
				dteEnd = new DateTime(dteEnd.Year, dteEnd.Month, dteEnd.Day, 23, 59, 0);	// Include whole day in query...
			} catch {}


			// Each Task Type flag is stored as an integer string such as "0" or "1"; any nonzero
			// value becomes true.
			bool blnCommonActivity = 
				Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@CommonActivity").Value));
			bool blnUncommonActivity = 
				Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@UncommonActivity").Value));
			bool blnDocumentation = 
				Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@Documentation").Value));
			bool blnIncludeOrders = 
				Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@IncludeOrders").Value));
			
			int intCategory =
				Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Category']/@value").Value);
			
			// Stored in a field because IncludeTask compares it against the
			// Common.TASK_COMPLETION_* values for every occurrence.
			mintTaskCompletionValue =
				Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@value").Value);

			System.Xml.XmlDocument xmlRoleAssignedDoc = new System.Xml.XmlDocument();
			// LoadXml needs a single root element, so the Role Assigned parameter must wrap
			// exactly one element.
			xmlRoleAssignedDoc.LoadXml(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Role Assigned']").InnerXml);

			// Facility and unit are passed as 0 and the security key comes from the cached
			// SecurityContext.
			DataSet dsReport = new Velreto.Server.EMRReport().RptEMRTaskCompletionSummaryByUnit(intFacilityGroupID, 
				0,    //facility
				0,    //unit
				dteStart, 
				dteEnd,
				blnCommonActivity, blnUncommonActivity, blnDocumentation, blnIncludeOrders, 
				intCategory,
				xmlRoleAssignedDoc.DocumentElement,
				((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
			
			mblnIncludeAutoCancelled = true;	//no prompt yet
			mblnIncludeIncompleteDuringTransfer = true;	//no prompt yet

			// Must be deduplicated and keyed before the loop, since GetStatusRow looks rows up by
			// the EMRTaskScheduleID and TaskDate key.
			mtblSchedule = dsReport.Tables[1];
			this.SetupKey(mtblSchedule);

			// Also sets mblnAllShifts through the out parameter; IncludeTask uses both for its
			// shift test.
			marrShifts = Common.GetFilteredShifts(xmlDoc, dsReport.Tables[2], out mblnAllShifts);
			
			// Clone copies only the schema, so dtTarget starts empty with the same columns.
			DataTable dtTarget = dsReport.Tables[0].Clone();
			int intCurrTaskScheduleID = Int32.MinValue;
			TaskRecurrence ticDates = new TaskRecurrence();
			
			for(int i = 0; i < dsReport.Tables[0].Rows.Count; i++) {
				DataRow _tmpRow = dsReport.Tables[0].Rows[i];
				intCurrTaskScheduleID = Convert.ToInt32(_tmpRow["EMRTaskScheduleID"]);
				
				// Recurring rows turn into one candidate row per occurrence; other rows are tested
				// once at their StartDate.
				if(Convert.ToInt16(_tmpRow["RecurrenceFlag"]) == 1) {
					// The occurrence window is the overlap of the report range and the order's
					// life. If the order starts before Begin Date, it is clamped to Begin Date. If
					// the order ends before End Date, it stops at the order end.
					DateTime endDate = dteEnd;
					
					if(_tmpRow["OrderEndDate"] != System.DBNull.Value) {
						DateTime orderEndDate=Convert.ToDateTime(_tmpRow["OrderEndDate"]);
						if(orderEndDate < dteEnd)	{
							endDate = orderEndDate;
						}
					}

					DateTime beginDate = Convert.ToDateTime(_tmpRow["StartDate"]);
					if(beginDate < dteStart)
					{
						beginDate = dteStart;
					}

					System.Collections.Generic.List<DateTime> dateOccurrences = 
						ticDates.GetOccurrences(beginDate, endDate, _tmpRow["Recurrence"].ToString());
					
					// A null list means no occurrences, and the row adds nothing.
					if(dateOccurrences != null)
					for(int j=0;j< dateOccurrences.Count;j++) {
						
						// The filter quotes the occurrence through DateTime.ToString, so its text
						// follows the current culture.
						if(this.IncludeTask(ref _tmpRow,
							"EMRTaskScheduleID=" + intCurrTaskScheduleID + 
							" AND TaskDate='" + dateOccurrences[j].ToString() + "'", 
							dateOccurrences[j], 
							Convert.ToInt32(_tmpRow["FacilityID"]),
							true, intCurrTaskScheduleID))	{
							// The same source row is reused for every occurrence. ImportRow copies
							// its current IsComplete and IsCancelled values, so each imported
							// occurrence keeps the flags set just before it.
							dtTarget.ImportRow(_tmpRow);
						}
					}
				} else {
					if(this.IncludeTask(ref _tmpRow, 
						"EMRTaskScheduleID=" + intCurrTaskScheduleID,
						Convert.ToDateTime(_tmpRow["StartDate"]), 
						Convert.ToInt32(_tmpRow["FacilityID"]),
						false, intCurrTaskScheduleID))	{
						dtTarget.ImportRow(_tmpRow);
					}
				}
			}
            #region RptTaskByUnit -- this is in client side because the crystal report uses the client's computer's local date...  so that any clients in another time zone need this info....  but we still want server to do the work in building the dataset   
            dsData = new DataSet();
            dsData.Tables.Add(dtTarget);

            FieldDefinition fDef;
            // Formula text must be a Crystal string literal, so the value is wrapped in single
            // quotes and embedded quotes are doubled.
            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Facility Group: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Facility Group']/@FacilityGroupName").Value.Replace("'", "''") + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Username: " + ((Velreto.Client.SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.Replace("'", "''") + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldPrmTaskType"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Task Type:  " +
                xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.Replace("'", "''") + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldPrmTaskCategory"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Task Category:  " +
                xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Category']/@textvalue").Value.Replace("'", "''") + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldPrmTaskCompletion"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Task Completion:  " +
                xmlDoc.SelectSingleNode("/Report/Parameter[@name='Task Completion']/@textvalue").Value + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Begin Date:  " +
                dteStart.ToString("M/d/yyyy") + "    End Date:  " + dteEnd.ToString("M/d/yyyy") + "'";

            fDef = ((FieldObject)rptDoc.ReportDefinition.ReportObjects["fldPrmShifts"]).DataSource;
            ((FormulaFieldDefinition)fDef).Text = "'Shifts:  " +
                xmlDoc.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.Replace("'", "''") + "'";

            // The report reads the same DataTable that dsData holds.
            rptDoc.SetDataSource(dtTarget);
            #endregion RptTaskByUnit
            
            return rptDoc;
        }
		#endregion GetReport

		#region SetupKey
		/// <summary>
		/// Right here we discard any status which occured in the same minute, more recent status already in 
		/// place...  If there exist circumstances where there is more than one for the same minute they need
		/// to be marked as such...  create a key column and use this to chop them off.
		/// </summary>
		private void SetupKey(DataTable dtStatus) {
			// Together these track the EMRTaskScheduleID and TaskDate group of the previously
			// visited row.
			DateTime dtmCurTaskDate=DateTime.MinValue;
			int intCurTaskSchedID=0;

			// Sorting ascending by StatusDate and walking backward visits the newest status of
			// each group first. For schedule 5 with statuses at 8:05 and 8:10 on one TaskDate, the
			// 8:10 row is kept and the 8:05 row is removed.
			DataView objDV = new DataView(dtStatus,"","EMRTaskScheduleID, TaskDate, StatusDate" ,DataViewRowState.CurrentRows);
			
			// Walking from the end lets rows be removed without shifting the indexes still to be
			// visited.
			for(int n=objDV.Count-1;n>=0;n--) {
				if(dtmCurTaskDate==System.DateTime.Parse(objDV[n]["TaskDate"].ToString()) && intCurTaskSchedID==(int)objDV[n]["EMRTaskScheduleID"]) {
					dtStatus.Rows.Remove(objDV[n].Row);
				} else {
					dtmCurTaskDate = System.DateTime.Parse(objDV[n]["TaskDate"].ToString());
					intCurTaskSchedID = (int)objDV[n]["EMRTaskScheduleID"];
				}
			}

			dtStatus.AcceptChanges();
			// The key requires unique EMRTaskScheduleID and TaskDate pairs, which the removal loop
			// above ensures.
			dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"] };
		}
		#endregion SetupKey

		#region GetStatusRow
		/// <summary>
		/// Gets the latest status row for this task occurrence.
		/// </summary>
		/// <param name="pIsRecurring"></param>
		/// <param name="EMRTaskScheduleID"></param>
		/// <param name="pdtScheduled"></param>
		/// <returns></returns>
		private DataRow[] GetStatusRow(bool pIsRecurring, int EMRTaskScheduleID, DateTime pdtScheduled) {
			// For recurring tasks, returns zero or one keyed row. Otherwise, returns all status
			// rows of the schedule, newest first, so rows[0] is the latest status.
			DataRow[] rows;

			if(pIsRecurring) {
				// See if we can find using a direct match (recurring task).	
				DataRow row = this.mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled });

				// If this is an order (and not a recurring task), status was recorded at one hour later than start time.
				if(row == null) {
					row = this.mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled.AddHours(1) });
				}
				
				// Still nothing...
				if(row == null) {
					rows = new DataRow[0];
				} else {	//returns the one primary key row...
					rows = new DataRow[1];
					rows[0] = row;
				}
			} else {
				//this will return multiple rows  -- requires additional processing in previous step...
				rows = this.mtblSchedule.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString(), "StatusDate DESC");
			}

			return rows;
		}
		#endregion GetStatusRow

		#region IncludeTask
		/// <summary>
		/// Indicates if a task should be included in the report, based on selected criteria.
		/// </summary>
		private bool mblnAllShifts = false;
		/// <summary>
		/// Shift filter built in GetReport and passed to Common.IsTaskInShiftFilter.
		/// </summary>
		private Velreto.Client.EMR.EMRTaskShift[] marrShifts = new EMRTaskShift[0];
		/// <summary>
		/// The report's completion filter; IncludeTask copies it to a local so one occurrence can
		/// override it.
		/// </summary>
		private int mintTaskCompletionValue = int.MinValue;
		private bool mblnIncludeAutoCancelled = false;
		private bool mblnIncludeIncompleteDuringTransfer = false;

		/// <summary>
		/// Status table prepared by SetupKey; GetStatusRow and the transfer check read it.
		/// </summary>
		private DataTable mtblSchedule=null;
		/// <summary>
		/// Sets IsComplete and IsCancelled on prowTarget and returns whether the row passes the
		/// completion filter. It rejects occurrences outside the shift filter first, without
		/// touching the row.
		/// </summary>
		private bool IncludeTask(ref DataRow prowTarget, string pstrFilter, DateTime pdtScheduled, int pintFacilityID, 
			bool pIsRecurring, int EMRTaskScheduleID) {
			
			bool blnIsComplete;
			int intTaskCompletionValue;
			DataRow[] rows;

			// Exclude tasks not in shifts.
			if(!Common.IsTaskInShiftFilter(mblnAllShifts, marrShifts, pdtScheduled, pintFacilityID)) {
				return false;
			}

			blnIsComplete = true;
            intTaskCompletionValue = mintTaskCompletionValue;
            // Reset on each call because the same row carries the flags of the previous
            // occurrence.
            prowTarget["IsCancelled"] = 0;

			if(Convert.ToInt16(prowTarget["IsWorkFlowTask"]) == 0) {
				rows = this.GetStatusRow(pIsRecurring, EMRTaskScheduleID, pdtScheduled);

				// A recurring occurrence with no status is dropped when the transfer check reports
				// it falls during a transfer.
				if(pIsRecurring && rows.Length == 0 && Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, mtblSchedule, pstrFilter, mblnIncludeIncompleteDuringTransfer)) {
					return false;
				}

				// Any status row counts as complete unless its status below says otherwise.
				blnIsComplete = (rows.Length > 0);

				if(blnIsComplete) {
					int intStatus = Convert.ToInt32(rows[0]["xEMRScheduleStatusID"]);

					switch(intStatus) {

						case Common.TASK_SCHED_STATUS_MISSED:
							blnIsComplete = false;
							break;

						case Common.TASK_SCHED_STATUS_AUTOCANCELLED:
						case Common.TASK_SCHED_STATUS_CANCELLED:
							// Auto-cancelled occurrences are bypassed only when
							// mblnIncludeAutoCancelled is false, which sets the local filter value
							// to -1 for this occurrence. Otherwise they are flagged cancelled and
							// incomplete.
							if(intStatus == Common.TASK_SCHED_STATUS_AUTOCANCELLED
								&& !mblnIncludeAutoCancelled) {
								// Don't include auto-cancelled tasks; bypass them.
								intTaskCompletionValue = -1;
							} else {
								prowTarget["IsCancelled"] = 1;
								blnIsComplete = false;
							}
							break;
					}
				}
			}
            else
			{
                // "1 xfertask cancel" is not in the original 'YesNo Status' lookup in the db, so it is mapped to -900 to keep the status from clashing...
                switch (System.Convert.ToInt32(prowTarget["WFMessageStatus"]))
                {

                    // Workflow tasks take their state from WFMessageStatus rather than the status
                    // table; other values leave them complete.
                    case Common.TASK_SCHED_STATUS_CANCELLEDXFER1:       //has not been worked on since the transfer was cancelled...  in neither the new nor the old environment
                        prowTarget["IsCancelled"] = 1;
                        blnIsComplete = false;
                        break;
                    case Common.TASK_SCHED_STATUS_MISSED:
                        blnIsComplete = false;
                        break;
                }
			}
			prowTarget["IsComplete"] = Convert.ToInt16(blnIsComplete);

			// ALL accepts every occurrence and COMPLETE needs the complete flag. INCOMPLETE needs
			// an incomplete occurrence that is not cancelled, and CANCEL needs the cancelled flag.
			return (
				(intTaskCompletionValue == Common.TASK_COMPLETION_ALL)
				|| (intTaskCompletionValue == Common.TASK_COMPLETION_COMPLETE && blnIsComplete)
				|| (intTaskCompletionValue == Common.TASK_COMPLETION_INCOMPLETE && !blnIsComplete && Convert.ToInt16(prowTarget["IsCancelled"]) != 1)
				|| (intTaskCompletionValue == Common.TASK_COMPLETION_CANCEL && Convert.ToInt16(prowTarget["IsCancelled"]) == 1)
				);
		}
		#endregion IncludeTask
	}
}
