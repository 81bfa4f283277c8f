/*
 * Builds the lab administration report by expanding each order schedule into one output row per
 * scheduled occurrence and keeping only the rows that pass the Completion filter. GetReport reads
 * the XML parameters and fetches two tables from the server, Tables[0] of order schedules and
 * Tables[1] of status rows. SetupKey then trims Tables[1] to one row per schedule ID and task date
 * and keys it on that pair. That order matters: SetCompletionData relies on mtblAdmin and
 * mintTaskCompletionValue, both set earlier in GetReport. Rows that pass are copied into an empty
 * clone of Tables[0], which becomes dsData and the report source after the header formula fields
 * are filled.
 */
using System;
using System.Data;
using Velreto.Server;
using System.Xml;
using Velreto.Client.EMR;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for REMRBloodAdministrationByResident.
	/// </summary>
	public class REMRBloodAdministrationByResident
	{
		#region Declarations
		/// <summary>
		/// Replaced on every GetReport call with a new DataSet named ReportDS that holds only the
		/// expanded, filtered order rows.
		/// </summary>
		public DataSet dsData;
		/// <summary>
		/// Status rows from the server's second table, trimmed and keyed by SetupKey. It stays null
		/// until GetReport reaches that step, and SetCompletionData reads it.
		/// </summary>
		private DataTable mtblAdmin = null;
		/// <summary>
		/// Completion filter taken from the Completion parameter. In SetCompletionData's return, 0
		/// keeps every row, 1 keeps complete rows, 2 keeps incomplete rows and 3 keeps cancelled
		/// rows; the int.MinValue default matches none of these.
		/// </summary>
		private int mintTaskCompletionValue = int.MinValue;
		#endregion

		#region Methods
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
            rptEMRBloodAdministratioByResident oRpt = new rptEMRBloodAdministratioByResident();
			XmlDocument oXML = new XmlDocument();

			// Parameters
			oXML.LoadXml(pstrParams);
			int intFacilityID;
			int intOrgUnit;
			DateTime dtBeginDate;
			DateTime dtEndDate;
			intFacilityID = Convert.ToInt32(oXML.SelectSingleNode("/Report/@FacilityID").Value);
			intOrgUnit = Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
			// These defaults stay in place when a date parameter is missing or unparseable,
			// because the empty catch blocks below swallow the error.
			dtBeginDate = DateTime.Parse("1/1/1900");
			dtEndDate = DateTime.Now;
			
			//Parse Dates
			try{dtBeginDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);}catch{}
			try{dtEndDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);}catch{}
			// Moves the end to 23:59 of its own day so occurrences later that day are still
			// generated. For example, an end parameter carrying a 9:00 time becomes 23:59 of the
			// same day.
			dtEndDate = new DateTime(dtEndDate.Year, dtEndDate.Month, dtEndDate.Day, 23, 59, 0);

            // Completion and Sort Order have no fallback, unlike the dates, so a missing attribute
            // throws here.
            mintTaskCompletionValue = Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Completion']/@value").Value);
			int intSortOrder = Convert.ToInt32(oXML.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            Velreto.Server.EMRReport oLab = new Velreto.Server.EMRReport();

			// The security key comes from the SecurityContext held in the client cache, which must
			// already be populated.
			DataSet dsTemp = oLab.RptEMRBloodAdministrationByResident(dtBeginDate, dtEndDate, intFacilityID, intOrgUnit, intSortOrder, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// Setup some stuff
			mtblAdmin = dsTemp.Tables[1];
			// Must run before the loop, because SetCompletionData's Rows.Find only works once
			// SetupKey has set the primary key.
			SetupKey(mtblAdmin);
			// The clone starts empty, so the output holds only rows that SetCompletionData
			// accepts.
			DataTable dtOrders = dsTemp.Tables[0].Clone(); // Clone the original datatable so we get the XSD

			int intEMRTaskScheduleID = int.MinValue;
			TaskRecurrence oTR = new TaskRecurrence();
			// Setup the new data table, do our scheduling work here
			for (int i=0; i < dsTemp.Tables[0].Rows.Count; i++)
			{
				DataRow drOrder = dsTemp.Tables[0].Rows[i];
				intEMRTaskScheduleID = Convert.ToInt32(drOrder["EMRTaskScheduleID"]);
				// If recurring and end date not specified after now
				if(Convert.ToInt16(drOrder["RecurrenceFlag"]) == 1)
				{
					// Occurrences are generated up to the earlier of the report end and the
					// order's own end date. A null OrderEndDate leaves the report end in place.
					DateTime dtScheduleEndDate = dtEndDate;
					// Use report end date, else use order end date if it's flag recurring and it IS before report end date, else use repot end date
					if(drOrder["OrderEndDate"] != System.DBNull.Value)
					{
						DateTime dtTempEndDateFromOrder = Convert.ToDateTime(drOrder["OrderEndDate"]);
						if(dtTempEndDateFromOrder < dtEndDate)
							dtScheduleEndDate = dtTempEndDateFromOrder;
					}

					// Clamping the start to the report begin keeps occurrences before the range
					// out of the list.
					DateTime dtStartDate = Convert.ToDateTime(drOrder["StartDate"]);
					if(dtStartDate < dtBeginDate) // Make sure we start at the right time
					{
						dtStartDate = dtBeginDate;
					}
						
					// A null list adds nothing for this order.
					System.Collections.Generic.List<DateTime> ar = oTR.GetOccurrences(dtStartDate, dtScheduleEndDate, drOrder["Recurrence"].ToString());
					if (ar != null)
					{
						for (int j=0; j < ar.Count; j++)
						{
							DateTime dtScheduledDate = ar[j];

							// SetCompletionData writes status columns onto drOrder itself. The
							// same source row is therefore refilled for each occurrence before it
							// is copied.
							if (SetCompletionData(ref drOrder, dtScheduledDate, "EMRTaskScheduleID=" + intEMRTaskScheduleID + " AND TaskDate='" + ar[j].ToString() + "'", intEMRTaskScheduleID, true))
							{
								// ImportRow copies the row's current values, so later occurrences
								// that rewrite drOrder leave rows already added unchanged.
								dtOrders.ImportRow(drOrder);
								DataRow dr = dtOrders.Rows[dtOrders.Rows.Count-1];
								// Replaces the empty TaskDate that SetCompletionData left on the
								// row. The t in the format gives a one-letter AM/PM mark, so 2:30
								// PM prints as 2:30 P.
								dr["TaskDate"] = ar[j].ToString("M/d/yy h:mm t");
							}
						}
					}
				}else
				{
					// A non-recurring order yields at most one row, dated at its StartDate. Its
					// status is looked up by schedule ID alone, not by task date.
					if (SetCompletionData(ref drOrder, Convert.ToDateTime(drOrder["StartDate"]),"EMRTaskScheduleID=" + intEMRTaskScheduleID, intEMRTaskScheduleID, false)){
						dtOrders.ImportRow(drOrder);
						DataRow dr = dtOrders.Rows[dtOrders.Rows.Count-1];
						dr["TaskDate"] =  Convert.ToDateTime(drOrder["StartDate"]).ToString("M/d/yy h:mm t");
					}
				}
			}
			
			dsData = new DataSet("ReportDS");
			dsData.Tables.Add(dtOrders);

			CrystalDecisions.CrystalReports.Engine.FieldDefinition fldTemp;
			// Each header field is set as a Crystal formula string literal, so the text is wrapped
			// in single quotes and apostrophes are doubled; a'b becomes 'a''b'.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'" + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Username: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldOrgUnit"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Unit Selected:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldCompletion"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Completion:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Completion']/@textvalue").Value + "'";
			// The range shows the adjusted end date; its 23:59 time is not printed.
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldDateRange"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Begin Date:  " + dtBeginDate.ToString("M/d/yyyy") + "    End Date:  " + dtEndDate.ToString("M/d/yyyy") + "'";
			fldTemp = ((CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["fldSortOrder"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fldTemp).Text = "'Sort Order:  " + oXML.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

			// Binds the filtered table rather than the server DataSet, so the report sees only the
			// expanded rows.
			oRpt.SetDataSource(dtOrders);
			return (CrystalDecisions.CrystalReports.Engine.ReportClass)oRpt;
		}

        /// <summary>
        /// Keeps one status row per schedule ID and task date, the one with the latest StatusDate,
        /// and then makes that pair the primary key. The view sorts ascending on ID, task date and
        /// status date, and the loop walks it from the end, so the first row it meets for each pair
        /// is the latest. Any later match for the same pair is an earlier duplicate and is removed.
        /// Walking backward means each removal only shifts rows already visited. Setting the key
        /// while duplicate pairs remain would throw.
        /// </summary>
        private void SetupKey(DataTable dtStatus)
        {
            DateTime dtDate = DateTime.MinValue;
            int intEMRTaskScheduleID = 0;
            DataView dvStatus = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);

            for (int i = dvStatus.Count - 1; i >= 0; i--)
            {
                if (dtDate == DateTime.Parse(dvStatus[i]["TaskDate"].ToString()) && intEMRTaskScheduleID == (int)dvStatus[i]["EMRTaskScheduleID"])
                {
                    dtStatus.Rows.Remove(dvStatus[i].Row);
                }
                else
                {
                    dtDate = DateTime.Parse(dvStatus[i]["TaskDate"].ToString());
                    intEMRTaskScheduleID = (int)dvStatus[i]["EMRTaskScheduleID"];
                }
            }
            // Commits the removals so the table holds only the kept rows before the key is
            // applied.
            dtStatus.AcceptChanges();

            dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"] }; 
        }

        /// <summary>
        /// Fills the status columns on prowTarget and returns whether that row passes the
        /// Completion filter. Recurring occurrences find the keyed status row at the exact
        /// occurrence time, or failing that one hour later. Non-recurring orders select with
        /// pstrFilter and take the row with the latest StatusDate. When no status row is found, the
        /// task is treated as incomplete.
        /// </summary>
        protected bool SetCompletionData(ref DataRow prowTarget, DateTime pdtScheduled, string pstrFilter, int EMRTaskScheduleID, bool Recur)
		{
			int intCompleted = mintTaskCompletionValue;
			bool blnIsComplete = true;

			// These values are reset on every call because the caller reuses one source row across
			// occurrences. Without the reset, the reason, date and cancelled flag from the
			// previous occurrence would carry over.
			prowTarget["IsCancelled"] = 0;
            prowTarget["IsCompleteText"] = "Yes";
			prowTarget["IncompleteReason"] = string.Empty;
			prowTarget["TaskDate"] = string.Empty;
			prowTarget["StatusDate"] = string.Empty;


			DataRow[] dvStatus;
			if (!Recur)
				dvStatus = mtblAdmin.Select(pstrFilter, "StatusDate DESC");
			else
			{
				// The key is the schedule ID plus the occurrence time. A status row stored exactly
				// one hour after the occurrence is also accepted for the same schedule.
				DataRow row = mtblAdmin.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled });
				if (row == null)
					row = mtblAdmin.Rows.Find(new object[] { EMRTaskScheduleID, pdtScheduled.AddHours(1) });
				if (row == null)
					dvStatus = new DataRow[0];
				else
				{
					dvStatus = new DataRow[1];
					dvStatus[0] = row;
				}
			}

			// An empty result means incomplete, and the switch is skipped.
			blnIsComplete = dvStatus.Length > 0;
			if (blnIsComplete) {
				// Status 0 marks the row incomplete without a reason or date. Status 80 sets
				// intCompleted to -1, so the return is false under every filter and the occurrence
				// is dropped. Any other status copies the reason and status date and stays
				// complete, except 99, which marks the row cancelled and incomplete.
				switch(Convert.ToInt32(dvStatus[0]["xEMRScheduleStatusID"])) 
				{
					case 0:
						blnIsComplete = false;
						break;
					case 80:
						intCompleted = -1;
						break;
					default:
						prowTarget["IncompleteReason"] = Convert.ToString(dvStatus[0]["IncompleteReason"]);
					    prowTarget["StatusDate"] = Convert.ToDateTime(dvStatus[0]["StatusDate"]).ToString("M/d/yy h:mm t");
					    if (Convert.ToInt32(dvStatus[0]["xEMRScheduleStatusID"]) == 99)
					    {
						    prowTarget["IsCancelled"] = 1;
						    prowTarget["IsCompleteText"] = "Cancelled";
						    blnIsComplete = false;
					    }
						break;
				}  
			}

			// IsComplete is stored as 0 or 1. Incomplete rows get the text No, but cancelled rows
			// keep Cancelled.
			prowTarget["IsComplete"] = Convert.ToInt16(blnIsComplete);
			if (!blnIsComplete) 
			{
				if(!(Convert.ToInt16(prowTarget["IsCancelled"]) == 1))
					prowTarget["IsCompleteText"] = "No";
			}

            // A cancelled row counts as incomplete, so it passes filter 2 as well as filter 3.
            return (intCompleted == 0 || (intCompleted == 1 && blnIsComplete) || (intCompleted == 2 && !blnIsComplete) || (intCompleted == 3 && Convert.ToInt16(prowTarget["IsCancelled"]) == 1));
		}
		#endregion
	}
}
