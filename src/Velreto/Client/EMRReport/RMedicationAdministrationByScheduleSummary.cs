/*
 * Builds a Crystal medication administration by schedule summary report from an XML parameter
 * string. GetReport reads the parameters and asks the server report service for a dataset: its
 * first table holds schedule rows and its second holds status rows. The status table is reduced to
 * one row per schedule and task date and keyed by SetupKey. Each schedule row is then expanded
 * into one row per occurrence, or one row at its start date if it does not recur.
 * SetCompletionData stamps hour labels and completion flags on each row and decides whether it is
 * kept. Kept rows become the report's data source and dsData, and formula fields echo the chosen
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
    class RMedicationAdministrationByScheduleSummary
    {
        /// <summary>
        /// Status table from the server dataset, shared with GetStatusRow; it must be keyed by
        /// SetupKey before any lookup.
        /// </summary>
        DataTable mtblSchedule = null;
        /// <summary>
        /// Administration status filters read by SetCompletionData; they default to true but
        /// GetReport overwrites all four from the XML before any row is processed.
        /// </summary>
        bool blnIncludeAdministered = true;
        bool blnIncludeCancelled = true;
        bool blnIncludeSkipped = true;
        bool blnIncludeNoAdministration = true;
        /// <summary>
        /// Passed through to the transfer check in Common; GetReport resets it to false on every
        /// run.
        /// </summary>
        bool mblnIncludeIncompleteDuringTransfer = false;

        /// <summary>
        /// Holds the filtered rows after GetReport returns, for callers that need the data outside
        /// the report.
        /// </summary>
        public DataSet dsData;

		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            rptMedicationAdministrationByScheduleSummary objRpt = new rptMedicationAdministrationByScheduleSummary();
            System.Xml.XmlDocument objXML = new System.Xml.XmlDocument();
            objXML.LoadXml(pstrParams);
            // A missing FacilityID or OrgUnitID node makes the Value access throw, so these two
            // parameters are required.
            int lngFacilityID = Convert.ToInt32(objXML.SelectSingleNode("/Report/@FacilityID").Value);
            int lngOrgUnitID = Convert.ToInt32(objXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

            // Fallbacks used when a date parameter is absent or unparsable; the empty catch blocks
            // swallow both a missing node and a bad format.
            DateTime dtBeginDate = DateTime.Parse("1/1/1900");
            DateTime dtEndDate = DateTime.Now;
            try
            {
                dtBeginDate = DateTime.Parse(objXML.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);
            }
            catch
            { }
            try
            {
                dtEndDate = DateTime.Parse(objXML.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);
            }
            catch
            { }
            // Stretches the end date to 23:59:00 of its day, so an end date given at 10:15 still
            // includes that day's later occurrences.
            dtEndDate = new DateTime(dtEndDate.Year, dtEndDate.Month, dtEndDate.Day, 23, 59, 0);

            string strMedicationRounds = objXML.SelectSingleNode("/Report/Parameter[@name='MedRounds']/@value").Value;
            // The Rounds, Treatments and Include attributes are numeric strings; any nonzero
            // integer becomes true, and a non-numeric value throws.
            bool blnIncludeRounds = System.Convert.ToBoolean(System.Convert.ToInt32(objXML.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Rounds").Value));
            bool blnIncludeTreatments = System.Convert.ToBoolean(System.Convert.ToInt32(objXML.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Treatments").Value));
            bool blnIncludePRN = System.Convert.ToBoolean(System.Convert.ToInt32(objXML.SelectSingleNode("/Report/Parameter[@name='Include PRNs']/@Include").Value));

            // Unlike the flags above, these are true only for the exact string "1".
            blnIncludeAdministered = (objXML.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Administered").Value == "1");
            blnIncludeCancelled = (objXML.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Cancelled").Value == "1");
            blnIncludeSkipped = (objXML.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Skipped").Value == "1");
            blnIncludeNoAdministration = (objXML.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@NoAdministration").Value == "1");

            Velreto.Server.EMRReport svrEMRReport = new Velreto.Server.EMRReport();
            // The trailing 1 and the key generated from the cached security context are passed as
            // they stand to the server call.
            DataSet dsTemp = svrEMRReport.RptEMRMedicationAdministrationBySchedule(lngFacilityID, lngOrgUnitID, dtBeginDate
                , dtEndDate, strMedicationRounds, blnIncludeRounds, blnIncludeTreatments, blnIncludePRN, 1,
                ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            mblnIncludeIncompleteDuringTransfer = false;
            // SetupKey must run here, before the loop, because GetStatusRow uses Rows.Find, which
            // needs the primary key it sets.
            mtblSchedule = dsTemp.Tables[1];
            SetupKey(mtblSchedule);
            // Clone copies only the schema, so the output table starts empty with the same columns
            // as the schedule rows.
            DataTable dtblData = dsTemp.Tables[0].Clone();
            int lastEMRTaskScheduleID = int.MinValue; //There can be several MARs for a recurring schedule.
            Velreto.Client.EMR.TaskRecurrence objRecurrence = new Velreto.Client.EMR.TaskRecurrence();
            for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
            {
                // The same source row is mutated for every occurrence; ImportRow copies its
                // current values, so each imported row keeps that occurrence's labels and flags.
                DataRow newSourceRow = dsTemp.Tables[0].Rows[i];
                lastEMRTaskScheduleID = Convert.ToInt32(newSourceRow["EMRTaskScheduleID"]);
                if (Convert.ToInt16(newSourceRow["RecurrenceFlag"]) == 1)
                {
                    System.Collections.Generic.List<DateTime> schedules = null;
                    // Occurrences are generated only within the report's date range, from the
                    // row's Recurrence text.
                    schedules = objRecurrence.GetOccurrences(dtBeginDate, dtEndDate, newSourceRow["Recurrence"].ToString());
                    
                    if (schedules != null)
                    {
                        foreach (DateTime dtmDate in schedules)
                        {
                            DateTime selectDate = dtmDate;
                            // The filter names this schedule and occurrence time and is used only
                            // by the transfer check in SetCompletionData.
                            if (this.SetCompletionData(ref newSourceRow, selectDate, "EMRTaskScheduleID=" + lastEMRTaskScheduleID.ToString() + " AND TaskDate='" + dtmDate.ToString() + "'", lastEMRTaskScheduleID, true))
                            {
                                dtblData.ImportRow(newSourceRow);
                            }
                        }
                    }
                }
                else
                {
                    // Non-recurring schedules produce a single row dated at their StartDate,
                    // filtered by schedule ID alone.
                    if (this.SetCompletionData(ref newSourceRow, Convert.ToDateTime(newSourceRow["StartDate"]), "EMRTaskScheduleID=" + lastEMRTaskScheduleID, lastEMRTaskScheduleID, false))
                    {
                        dtblData.ImportRow(newSourceRow);
                    }
                }
            }

            dsData = new DataSet();
            dsData.Tables.Add(dtblData);

            FormulaFieldDefinition myField;
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource);
            // Single quotes are doubled so the value stays a valid quoted string literal in the
            // Crystal formula.
            myField.Text = "'" + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource);
            myField.Text = "'Username: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource);
            myField.Text = "'Unit Selected:  " + objXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource);
            // Shows only the day part of each bound, so the 23:59 end time set earlier is not
            // printed.
            myField.Text = "'Begin Date:  " + dtBeginDate.ToString("M/d/yyyy") + "    End Date:  " + dtEndDate.ToString("M/d/yyyy") + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldPrmMedRounds"]).DataSource);
            myField.Text = "'Rounds:  " + Common.FormatRoundList(objXML.SelectSingleNode("/Report/Parameter[@name='MedRounds']/@textvalue").Value) + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldPrmScheduleTypes"]).DataSource);
            myField.Text = "'Schedule Types:  " + objXML.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@textvalue").Value + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldPrmIncludePRNs"]).DataSource);
            myField.Text = "'Include PRNs:  " + Convert.ToString(blnIncludePRN) + "'";
            myField = ((FormulaFieldDefinition)((FieldObject)objRpt.ReportDefinition.ReportObjects["fldAdministrationStatus"]).DataSource);
            myField.Text = "'Administration Status:  " + objXML.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@textvalue").Value + "'";
            
            // Binds the filtered table, not dsData, to the report.
            objRpt.SetDataSource(dtblData);

			return objRpt;
        }

        /// <summary>
        /// Keeps only the latest status row for each Schedule ID and Task Date, then keys the table on those two columns.
        /// </summary>
        private void SetupKey(DataTable dtStatus)
        {
            // Sentinels for the previous row seen; an ID of 0 and the minimum date are assumed not
            // to match any real row.
            DateTime dtLast = DateTime.MinValue;
            int lngLastID = 0;
            // Sorted ascending by StatusDate inside each schedule and task date, so walking
            // backwards meets the newest status of each group first.
            DataView dv = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);
            for (int i = dv.Count - 1; i >= 0; i--)
            {
                // A row matching the previous group is an older status of it and is removed;
                // otherwise it starts a new group and is kept.
                if (dtLast == DateTime.Parse(dv[i]["TaskDate"].ToString()) && lngLastID == (int)dv[i]["EMRTaskScheduleID"])
                {
                    // Removing from the table while iterating the view works because the loop runs
                    // from the end, so only indexes already visited shift.
                    dtStatus.Rows.Remove(dv[i].Row);
                }
                else
                {
                    dtLast = DateTime.Parse(dv[i]["TaskDate"].ToString());
                    lngLastID = (int)dv[i]["EMRTaskScheduleID"];
                }
            }
            // Commits the removals so the deleted rows are gone before the key is set.
            dtStatus.AcceptChanges();

            // Setting this key would throw if duplicate schedule and task date pairs remained,
            // which is why the duplicates are removed first.
            dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"] };
        }

        /// <summary>
        /// Get the most recent Schedule Status row for a particular EMRTaskScheduleID.
        /// </summary>
        private DataRow[] GetStatusRow(bool pIsRecurring, int EMRTaskScheduleID, DateTime pdtScheduled)
        {
            DataRow[] returnValue;

            // Recurring occurrences are matched by exact key, schedule ID plus task date,
            // returning zero or one row.
            if (pIsRecurring)
            {
                DataRow rowSchedule = mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled });
                if (rowSchedule == null)
                {
                    //Some office EMR adminsitrations are offset by 1 hour when using DST.
                    rowSchedule = mtblSchedule.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled.AddHours(1) });
                }

                if (rowSchedule == null)
                {
                    returnValue = new DataRow[] { };
                }
                else
                {
                    returnValue = new DataRow[] {rowSchedule};
                }
            }
            else
            {
                // Non-recurring schedules take all status rows for the ID, newest StatusDate
                // first, so callers reading index 0 get the latest.
                returnValue = mtblSchedule.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString(), "StatusDate DESC");
            }
            return returnValue;
        }

        /// <summary>
        /// Fills labels and flags on the row for one occurrence and returns whether the row belongs
        /// in the report; false drops it.
        /// </summary>
        private bool SetCompletionData(ref DataRow prowTarget, DateTime pdtScheduled, string pstrFilter, int EMRTaskScheduleID, bool IsRecurring)
        {
            // Occurrences that the transfer check in Common flags are excluded before any field is
            // written.
            if (Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, mtblSchedule, pstrFilter, mblnIncludeIncompleteDuringTransfer))
            {
                return false;
            }
            // Both labels truncate the time to the hour: an occurrence at 14:35 gives 14:00, shown
            // as "2:00 P" here and "14:00" in the 24-hour label.
            prowTarget["ScheduleDateByHour"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day
                , pdtScheduled.Hour, 0, 0).ToString("M/d/yy h:mm t");

            prowTarget["ScheduleDateByHour24"] = new DateTime(pdtScheduled.Year, pdtScheduled.Month, pdtScheduled.Day
    , pdtScheduled.Hour, 0, 0).ToString("MM/dd/yyyy HH:mm");

            DataRow[] rowStatus = GetStatusRow(IsRecurring, EMRTaskScheduleID, pdtScheduled);
            //Recurrent tasks may not have exact time match between EMRTaskSchedule.Schedule and Schedule_Status.
            if(IsRecurring && rowStatus.Length == 0 && Common.IsTaskOccurrenceDuringTransfer(prowTarget, pdtScheduled, mtblSchedule, pstrFilter, mblnIncludeIncompleteDuringTransfer))
            {
                return false;
            }
            // Reset for every occurrence because the row object is reused across occurrences and
            // may still hold the previous value.
            prowTarget["IsCancelled"] = 0;
            bool blnCompleted = (rowStatus.Length > 0);
            bool blnReturnValue = true;
            if (blnCompleted)
            {
                // Only the first status row decides the outcome. A status code matching no case
                // leaves the row marked complete and included.
                switch (Convert.ToInt32(rowStatus[0]["xEMRScheduleStatusID"]))
                {
                    case (int)Velreto.Common.Enumerations.Statuses.NOT_STARTED:
                        // A not-started status counts as no administration, so it follows the same
                        // filter as having no status row at all.
                        blnCompleted = false;
                        if (!blnIncludeNoAdministration)
                        {
                            blnReturnValue = false;
                        }
                        break;
                    case (int)Velreto.Common.Enumerations.Statuses.CANCELLED:
                        if (!blnIncludeCancelled)
                        {
                            blnReturnValue = false;
                        }
                        else
                        {

                            // Cancelled and discontinued rows are flagged as cancelled and shown
                            // as incomplete; both are governed by the cancelled filter.
                            prowTarget["IsCancelled"] = 1;
                            blnCompleted = false;
                        }
                        break;
                    case (int)Velreto.Common.Enumerations.Statuses.STARTED:
                    case (int)Velreto.Common.Enumerations.Statuses.COMPLETED:
                        // Started and completed statuses both count as administered and remain
                        // marked complete.
                        if (!blnIncludeAdministered)
                        {
                            blnReturnValue = false;
                        }
                        break;
                    case (int)Velreto.Common.Enumerations.Statuses.SKIPPED:
                        if (!blnIncludeSkipped)
                        {
                            blnReturnValue = false;
                        }
                        else
                        {
                            // Skipped occurrences are kept when allowed, but shown as incomplete.
                            blnCompleted = false;
                        }
                        break;
                
                    case (int)Velreto.Common.Enumerations.Statuses.DISCONTINUED:
                        if (!blnIncludeCancelled)
                        {
                            blnReturnValue = false;
                        }
                        else
                        {

                            prowTarget["IsCancelled"] = 1;
                            blnCompleted = false;
                        }
                        break;
                }
                
            }
            else
            {
                // No status row means no administration was recorded.
                if (!blnIncludeNoAdministration)
                {
                    blnReturnValue = false;
                }
            }

            // IsComplete is written in both branches so no value carries over from an earlier
            // occurrence.
            if (!blnCompleted)
            {
                prowTarget["IsComplete"] = 0;
                // Any incomplete occurrence at or after the order end date is dropped, whatever
                // the filters allow; an order ending at 09:00 drops an uncompleted 09:00 dose.
                if (prowTarget["OrderEndDate"] != System.DBNull.Value && DateTime.Parse(prowTarget["OrderEndDate"].ToString()) <= pdtScheduled)
                {
                    blnReturnValue = false;
                }
            }
            else
            {
                prowTarget["IsComplete"] = 1;
            }

            return blnReturnValue;
        }
    }
}
