/*
 * Produces the Room History report data and merges back-to-back stays. BuildReport reads its
 * parameters through base-class helpers, fetches a dataset from the proxy and runs the time-zone
 * helper on it. It then joins adjacent rows that continue the same stay and hands the result and
 * four header parameters to the base class. GetInstance supplies the report object.
 */
using System;
using System.Collections.Generic;
using Velreto.Client.Report;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.CensusReport
{
    public class RRoomHistory : VelretoCrystalReport
    {
        public override void BuildReport()
        {            
            int facility = GetFacilityID();
            int orgUnit = GetOrgUnitID();
            // The second argument to each GetDateTime call supplies one month before now for the
            // begin date and now for the end date.
            DateTime beginDate = DateTime.SpecifyKind(GetDateTime("/Report/Parameter[@name='Begin Date']/@value", DateTime.Now.AddMonths(-1)), DateTimeKind.Unspecified);
            DateTime endDate = DateTime.SpecifyKind(GetDateTime("/Report/Parameter[@name='End Date']/@value", DateTime.Now), DateTimeKind.Unspecified);
            bool includeBedholdDays = GetBoolean("/Report/Parameter[@name='Include Bedhold Days']/@IncludeBedhold");

            Velreto.Server.CensusReport myProxy = new Velreto.Server.CensusReport();
            DataSet ds = myProxy.RptRoomHistory(facility, orgUnit, beginDate, endDate, includeBedholdDays, GetSecurityKey());
            string timeZone = GetString("/Report/@TimeZone");
            // This runs before the merge so that the day comparison there sees the values
            // TZProcessDataSet leaves in the table.
            CommonFunctions.TZProcessDataSet(ds, CommonFunctions.ServerTimeZone, timeZone);
            
            MergeConsecutiveSpans(ds.Tables[0]);
            DataSource = ds;

            AddParameter("fldOrgUnit", "Selected Unit", GetOrgUnitName());
            AddParameter("fldBeginDate", "Begin Date", beginDate);
            AddParameter("fldEndDate", "End Date", endDate);
            AddParameter("fldIncludeBedHold", "Include Bedhold Days", includeBedholdDays);            
        }

        public override CrystalDecisions.CrystalReports.Engine.ReportClass GetInstance()
        {
            return new RptRoomHistory();
        }

        /// <summary>
        /// merges consecutive data spans (2 consecutive rows with the same resident, unit and location where the BeginDate of the second falls on the day of the EndDate of the first)
        /// </summary>
        /// <param name="dataTable"></param>
        private void MergeConsecutiveSpans(DataTable  dataTable)
        {
            List<DataRow> deletedRows = new List<DataRow>();                
            DataRow prevRow = null;
            // Only adjacent rows are compared, so spans merge only when a resident's rows arrive
            // next to each other in date order. Dates match by day alone: an EndDate at 23:00 and
            // a BeginDate at 08:00 on the same day count as consecutive.
            foreach(DataRow row in dataTable.Rows)
            {
                 if (prevRow != null)
                 {
                     if ((((DateTime)row["BeginDate"]).ToShortDateString() == ((DateTime)prevRow["EndDate"]).ToShortDateString()) &&
                         (Convert.ToInt32(row["ResidentNumber"]) == Convert.ToInt32(prevRow["ResidentNumber"])) &&
                          (row["Unit"].ToString() == prevRow["Unit"].ToString()) &&
                          (row["Location"].ToString() == prevRow["Location"].ToString()))
                     {
                         row["BeginDate"] = prevRow["BeginDate"];
                         deletedRows.Add(prevRow);
                     }
                 }
                 // prevRow advances even after a merge, so chains collapse. Spans 1–5, 5–9 and
                 // 9–12 become one row running 1–12, with each earlier row queued for removal.
                 prevRow = row;
            }
            // Rows are removed after the loop because changing Rows inside the foreach would break
            // the enumeration.
            foreach (DataRow delRow in deletedRows)
                 dataTable.Rows.Remove(delRow);

            // Commits the rewritten BeginDate values so the remaining rows end up unchanged rather
            // than modified.
            dataTable.AcceptChanges();
        }
    }
}
