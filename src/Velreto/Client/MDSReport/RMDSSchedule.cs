/*
 * Builds the MDS schedule report. GetReport reads its settings from the Params XML and fetches
 * listing, episode, census and facility tables from the server. For each episode it appends
 * projected assessment rows to a working table through GenerateVELLABEXAssessments and
 * GenerateOBRAAssessments. Both generators read the facility day settings from FacilityAttribute
 * row 0 and append to the table the caller passes in. Census replay then trims and regenerates
 * rows, and nearby rows may be merged. Rows in the date window are collected across episodes into
 * one Schedule table, which is bound to the chosen Crystal report and kept in dsData.
 */
using System;
using System.Data;
using Velreto.Server;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections;
using System.Xml;

namespace Velreto.Client.MDSReport
{
    public class RMDSSchedule
    {
        /// <summary>
        /// Set at the end of GetReport to the dataset that was bound to the report. It holds one
        /// table, Schedule, built from the merged rows, and stays null until a GetReport call
        /// returns normally.
        /// </summary>
        public DataSet dsData;

        public RMDSSchedule()
        {
        }

        /// <summary>
        /// Returns an RptMDSSchedule when ReportID is 64 and an RptMDSScheduleClinicians for any
        /// other value, filled with rows computed from Params. Params must hold a Report element
        /// with FacilityID and FacilityName attributes, and Parameter children named Unit
        /// Selection, Begin Date, End Date, Sort Order, Status, Schedule Type and Enable Merging.
        /// If a node is missing, SelectSingleNode returns null and .Value throws
        /// NullReferenceException. A non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch any external DTD or entity that the
            // parameter XML refers to.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(Params);

            Velreto.Server.MDSReport MDSReport = new Velreto.Server.MDSReport();
            ReportClass ReportClass = new ReportClass();

            string ReportTitle = "";
            string ReportNumber = "";
            
            // The title and number chosen here reach the report only through the fldReportTitle
            // and fldReportNumber formulas at the end.
            if (ReportID == 64)
            {
                ReportClass = new RptMDSSchedule();
                ReportTitle = "MDS Schedule Report - Coordinators";
                ReportNumber = "CLN103";
            }
            else
            {
                ReportClass = new RptMDSScheduleClinicians();
                ReportTitle = "MDS Schedule Report - Clinicians";
                ReportNumber = "CLN108";
            }

            MDSReport.Timeout = 600000;

            // Unit Selection carries its id in an OrgUnitID attribute rather than in value. Its
            // OrgUnitName attribute is read again later for the parameter caption.
            int UnitId = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse uses the current culture. SpecifyKind only relabels the kind as
            // Unspecified and leaves the parsed clock time unchanged.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityId = Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Sort Order picks the Sort column of every generated row: 1 is the episode number, 2
            // the client number, 3 the resident name, 4 ARD as yyyyMMdd and 5 R2B as yyyyMMdd. Any
            // other value leaves Sort empty.
            int iSortOrder = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int ststus = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            // Schedule Type 1 runs only the VELLABEX pass, 2 only the OBRA pass and 3 both, in
            // that order. Any other value generates no rows, so the merge step runs on an empty
            // table.
            int Schedule = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@value").Value.ToString());
            // Only the value 1 turns on merging of close rows in the final loop. The facility's
            // MDSMerge setting gives the day window.
            int EnableMerging = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Enable Merging']/Choice[@name='Enable Merging']/@value").Value.ToString());
            // The returned dataset must contain the MDSListing, Episode, FacilityAttribute and
            // CensusActivity tables used below. FacilityAttribute needs at least one row, because
            // only Rows[0] is ever read.
            DataSet ds = MDSReport.GetMDSSchedule(UnitId, FacilityId, ststus, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Working table for one episode. It is cleared when each episode starts, filled by the
            // generators and the census steps, and read by the merge loop. Its
            // xMDSAssessmentTypeID column is set only on VELLABEX rows, and later steps use that
            // to tell those rows apart from OBRA and tracking rows.
            DataTable dt = new DataTable("Schedule");
            dt.Columns.Add("EpisodeNumber", typeof(string));
            dt.Columns.Add("ClientNumber", typeof(string));
            dt.Columns.Add("ResidentName", typeof(string));
            dt.Columns.Add("Location", typeof(string));
            dt.Columns.Add("AssessmentType", typeof(string));
            dt.Columns.Add("ARD", typeof(DateTime));
            dt.Columns.Add("GraceDays", typeof(DateTime));
            dt.Columns.Add("SubmissionDate", typeof(DateTime));
            dt.Columns.Add("xMDSPrimaryReasonID", typeof(int));
            dt.Columns.Add("R2B", typeof(DateTime));
            dt.Columns.Add("VB2", typeof(DateTime));
            dt.Columns.Add("VB4", typeof(DateTime));
            dt.Columns.Add("Sort", typeof(string));
            dt.Columns.Add("RecordType", typeof(string));
            dt.Columns.Add("xMDSAssessmentTypeID", typeof(int));

            // Output table shared by all episodes. Each merge pass adds its kept rows here and
            // nothing clears it, so it ends up holding the rows of every episode. It has no
            // xMDSAssessmentTypeID column, so that value does not reach the report.
            DataTable dtMerge = new DataTable("Schedule");
            dtMerge.Columns.Add("EpisodeNumber", typeof(string));
            dtMerge.Columns.Add("ClientNumber", typeof(string));
            dtMerge.Columns.Add("ResidentName", typeof(string));
            dtMerge.Columns.Add("Location", typeof(string));
            dtMerge.Columns.Add("AssessmentType", typeof(string));
            dtMerge.Columns.Add("ARD", typeof(DateTime));
            dtMerge.Columns.Add("GraceDays", typeof(DateTime));
            dtMerge.Columns.Add("SubmissionDate", typeof(DateTime));
            dtMerge.Columns.Add("xMDSPrimaryReasonID", typeof(int));
            dtMerge.Columns.Add("R2B", typeof(DateTime));
            dtMerge.Columns.Add("VB2", typeof(DateTime));
            dtMerge.Columns.Add("VB4", typeof(DateTime));
            dtMerge.Columns.Add("Sort", typeof(string));
            dtMerge.Columns.Add("RecordType", typeof(string));

            // Exclusion list. A listing row with a non-null AT2 adds its own MDSID, except that
            // AT2 = 2 adds its Parent when it has one. Later scans skip any row whose MDSID or
            // Parent is in the list. E.g. row 10 with AT2 = 2 and Parent 7 adds 7, which hides row
            // 7 and every row whose Parent is 7, row 10 included.
            ArrayList arrChildMDS = new ArrayList();

            foreach (System.Data.DataRow dr in ds.Tables["MDSListing"].Rows)
            {
                if (dr["AT2"] != System.DBNull.Value)
                {
                    if (((int)dr["AT2"]) == 2)
                    {
                        if (dr["Parent"] != System.DBNull.Value)
                        {
                            // Unboxing with (int) needs the column to hold Int32; any other
                            // numeric type throws InvalidCastException.
                            arrChildMDS.Add((int)dr["Parent"]);
                        }
                        else
                        {
                            arrChildMDS.Add((int)dr["MDSID"]);
                        }
                    }
                    else
                    {
                        arrChildMDS.Add((int)dr["MDSID"]);
                    }
                }
            }

            // Each episode is processed on its own; only dtMerge and arrChildMDS carry over from
            // one iteration to the next.
            foreach (System.Data.DataRow drEpisode in ds.Tables["Episode"].Rows)
            {
                // dt may have been replaced by a trimmed copy during the previous episode's census
                // steps. Clearing it here empties whichever table dt now refers to and keeps the
                // same columns.
                dt.Clear();

                // Listing rows for this episode's entity, newest MDSDate first, so the first match
                // in each forward scan is the most recent assessment. The ToString text of
                // EntityID goes straight into the RowFilter expression.
                DataView dv = new DataView(ds.Tables["MDSListing"], "EntityID = " + drEpisode["EntityID"].ToString(), "MDSDate DESC", DataViewRowState.CurrentRows);
                // Anchor row for the current pass. The VELLABEX pass sets it, and the OBRA pass
                // resets it to null before its own search.
                DataRow drLast = null;

                if (Schedule == 1 || Schedule == 3)
                {
                    DateTime dtVELLABEXBeginDate = DateTime.MinValue;
                    bool bStartVELLABEX = false;
                    bool bReentry = false;
                    bool bFound = false;
                    bool bFoundSW = false;
                    // Set to true only on the paths that skip generation. It is never passed to
                    // the generator.
                    bool bNewMedicareSpan = false;

                    DateTime dtMedicareBeginDate = DateTime.MinValue;
                    DateTime dtMedicareEndDate = DateTime.MinValue;

                    // An empty value makes the cast throw, and MinValue then means no VELLABEX begin
                    // date.
                    try { dtVELLABEXBeginDate = (DateTime)drEpisode["MDSPPSBeginDate"]; }
                    catch {}

                    Velreto.Server.MDS MDS = new Velreto.Server.MDS();
                    // Only the first XREFInsuranceSpan row is read. With no rows, both Medicare
                    // dates stay MinValue, and the generator then adds no Medicare rows for this
                    // episode, because the span neither ends after a due date nor is open.
                    DataSet dsMedicare = MDS.GetMedicareSpan((int)drEpisode["EpisodeID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    if (dsMedicare.Tables["XREFInsuranceSpan"].Rows.Count > 0)
                    {
                        DataRow drMedicare = dsMedicare.Tables["XREFInsuranceSpan"].Rows[0];

                        // A null BeginDate or EndDate makes the cast throw and leaves MinValue. An
                        // EndDate of MinValue together with a real BeginDate is what the generator
                        // treats as an open span.
                        try { dtMedicareBeginDate = (DateTime)drMedicare["BeginDate"]; }
                        catch { }

                        try { dtMedicareEndDate = (DateTime)drMedicare["EndDate"]; }
                        catch { }
                    }

                    // If any of the ten Medicare day or ARD-offset settings is missing or 0, no
                    // due dates can be computed. The episode is then marked as a new span and VELLABEX
                    // generation is skipped.
                    if (ds.Tables["FacilityAttribute"].Rows[0]["MDS5Day"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS5Day"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS14Day"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS14Day"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS30Day"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS30Day"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS60Day"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS60Day"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS90Day"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS90Day"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS5DayARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS5DayARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS14DayARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS14DayARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS30DayARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS30DayARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS60DayARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS60DayARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDS90DayARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDS90DayARD"]) == 0)
                    {
                        bNewMedicareSpan = true;
                    }
                    else
                    {
                        // Without a VELLABEX begin date there is nothing to count from, so VELLABEX
                        // generation is skipped for this episode.
                        if (dtVELLABEXBeginDate == DateTime.MinValue || bNewMedicareSpan)
                        {
                            bNewMedicareSpan = true;
                        }
                        else
                        {
                            if (!bNewMedicareSpan)
                            {
                                if (!bFound)
                                {
                                    // Finds the newest assessment in history that counts as the
                                    // VELLABEX anchor. This is either a row with assessment type 1–5 or
                                    // 7, or a row with primary reason 6, 7 or 8. A row with reason
                                    // 1 or 9 also stops the search, and in that case the history
                                    // is also checked for reentry.
                                    for (int i = 0; i < dv.Count; i++)
                                    {
                                        DataRow drRow = dv[i].Row;

                                        // Rows hidden by arrChildMDS are passed over, so neither
                                        // an excluded row nor a row whose Parent is excluded can
                                        // become the anchor.
                                        if ((drRow["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drRow["Parent"])) ||
                                            arrChildMDS.Contains((int)drRow["MDSID"]))
                                        {
                                            continue;
                                        }
                                        // A row that passes both this test and the reason 1/9 test
                                        // below is handled by both, and the second test adds the
                                        // reentry check. A row that passes neither leaves drLast
                                        // null, and the scan moves on to the next older row.
                                        if ((int)drRow["xMDSAssessmentTypeID"] == 1 ||
                                            (int)drRow["xMDSAssessmentTypeID"] == 2 ||
                                            (int)drRow["xMDSAssessmentTypeID"] == 3 ||
                                            (int)drRow["xMDSAssessmentTypeID"] == 4 ||
                                            (int)drRow["xMDSAssessmentTypeID"] == 5 ||
                                            (int)drRow["xMDSAssessmentTypeID"] == 7 ||
                                            ((int)drRow["xMDSPrimaryReasonID"] == 6 ||
                                            (int)drRow["xMDSPrimaryReasonID"] == 7 ||
                                            (int)drRow["xMDSPrimaryReasonID"] == 8))
                                        {
                                            drLast = drRow;
                                        }
                                        if ((int)drRow["xMDSPrimaryReasonID"] == 9 ||
                                            ((int)drRow["xMDSPrimaryReasonID"] == 1))
                                        {
                                            drLast = drRow;

                                            DataRow drLastSW = null;

                                            // Finds the newest non-excluded row with RecordType D.
                                            // bFoundSW records whether that row has reason 7 or 8,
                                            // and the scan stops at that row either way.
                                            for (int iR2 = 0; iR2 < dv.Count; iR2++)
                                            {
                                                if (dv[iR2].Row["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)dv[iR2].Row["Parent"]) ||
                                                    arrChildMDS.Contains((int)dv[iR2].Row["MDSID"]))
                                                {
                                                    continue;
                                                }
                                                if (dv[iR2].Row["RecordType"].ToString() == "D")
                                                {
                                                    drLastSW = dv[iR2].Row;

                                                    if ((int)dv[iR2].Row["xMDSPrimaryReasonID"] == 7 ||
                                                        (int)dv[iR2].Row["xMDSPrimaryReasonID"] == 8)
                                                    {
                                                        bFoundSW = true;
                                                    }

                                                    break;
                                                }
                                            }

                                            if (bFoundSW)
                                            {
                                                // Reentry is flagged when the Medicare span starts
                                                // after that D row's R4 date, e.g. R4 on the 10th
                                                // and a Medicare begin on the 12th. A begin on the
                                                // 10th itself does not count.
                                                if (drLastSW != null && dtMedicareBeginDate > (DateTime)drLastSW["R4"])
                                                {
                                                    bReentry = true;
                                                }
                                            }
                                        }
                                        // The first anchor found ends the scan, so only the newest
                                        // qualifying row is used.
                                        if (drLast != null)
                                        {
                                            break;
                                        }
                                    }
                                    if (drLast != null)
                                    {
                                        // For a reason 9 anchor, the schedule restarts from that
                                        // row's A4A date. If A4A is empty, the cast throws and the
                                        // VELLABEX begin date from the episode is kept.
                                        if ((int)drLast["xMDSPrimaryReasonID"] == 9)
                                        {
                                            try { dtVELLABEXBeginDate = (DateTime)drLast["A4A"]; }
                                            catch { }

                                            bStartVELLABEX = true;
                                            bFound = true;
                                        }
                                        else
                                        {
                                            // A reason 7 row dated before the VELLABEX begin restarts
                                            // the schedule. A reason 6 or 8 row before it, or a
                                            // reason 1 row with type 0, counts as found but does
                                            // not force a restart.
                                            if ((int)drLast["xMDSPrimaryReasonID"] == 7 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate)
                                            {
                                                bFound = true;
                                                bStartVELLABEX = true;
                                            }
                                            else
                                            {
                                                // Any other anchor leaves bFound and bStartVELLABEX
                                                // false, so the anchor's assessment type alone
                                                // decides where the generated sequence resumes.
                                                if (((int)drLast["xMDSPrimaryReasonID"] == 1 && (int)drLast["xMDSAssessmentTypeID"] == 0) ||
                                                    ((int)drLast["xMDSPrimaryReasonID"] == 8 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate) ||
                                                    ((int)drLast["xMDSPrimaryReasonID"] == 6 && (DateTime)drLast["R4"] < dtVELLABEXBeginDate))
                                                {
                                                    bFound = true;
                                                    bStartVELLABEX = false;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no qualifying history at all, the schedule starts
                                        // fresh from the VELLABEX begin date.
                                        bFound = true;
                                    }
                                }

                                // Appends this episode's Medicare rows to dt. drLast is null here
                                // only when no anchor was found, and bFound is then true.
                                GenerateVELLABEXAssessments(iSortOrder, ds, drEpisode, dt, drLast, dtVELLABEXBeginDate, dtMedicareBeginDate, dtMedicareEndDate, bFound, bStartVELLABEX, bReentry);

                                // Finds the latest MDSScheduleDate among the non-excluded listing
                                // rows, or MinValue if none has one. Census rows replay the
                                // schedule only when they are newer than this date.
                                DateTime dtLastMDS = DateTime.MinValue;
                                DataRow drLastMDS = null;

                                foreach (DataRowView drvMDS in dv)
                                {
                                    drLastMDS = drvMDS.Row;

                                    if (drLastMDS["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drLastMDS["Parent"]) ||
                                        arrChildMDS.Contains((int)drLastMDS["MDSID"]))
                                    {
                                        continue;
                                    }
                                    if (drLastMDS["MDSScheduleDate"] != System.DBNull.Value)
                                    {
                                        if ((DateTime)drLastMDS["MDSScheduleDate"] > dtLastMDS)
                                        {
                                            dtLastMDS = (DateTime)drLastMDS["MDSScheduleDate"];
                                        }
                                    }
                                }

                                DataTable dtTemp = null;
                                // Census activity for the same entity, newest first. The replay
                                // loop below walks it from the last index down, which is oldest to
                                // newest.
                                DataView dvCensus = new DataView(ds.Tables["CensusActivity"], "EntityID = " + drEpisode["EntityID"].ToString(), "CensusDate DESC", DataViewRowState.CurrentRows);

                                // Replay runs only when the facility's MDSCensusSchedule is 1, the
                                // entity has census rows and the newest of them is later than
                                // dtLastMDS.
                                if (ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] != System.DBNull.Value)
                                {
                                    if ((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] == 1 && dvCensus.Count > 0)
                                    {
                                        if ((DateTime)dvCensus[0]["CensusDate"] > dtLastMDS)
                                        {
                                            for (int i = dvCensus.Count - 1; i >= 0; i--)
                                            {
                                                DataRow drCensus = dvCensus[i].Row;

                                                // An empty copy of dt with the same columns, which
                                                // collects the rows that survive the trim.
                                                dtTemp = dt.Copy();
                                                dtTemp.Clear();
                                                dtTemp.AcceptChanges();

                                                // Only census rows dated after dtLastMDS change
                                                // anything, compared by date with the time ignored.
                                                // Older census rows are passed over.
                                                if (((DateTime)drCensus["CensusDate"]).Date > dtLastMDS.Date)
                                                {
                                                    foreach (DataRow drADay in dt.Rows)
                                                    {
                                                        // Keeps rows whose ARD date is before the census
                                                        // date. A census on the 10th keeps an ARD on the 9th
                                                        // and drops the 10th and later, and the generator
                                                        // may then recreate those rows from the new state.
                                                        if (((DateTime)drADay["ARD"]).Date < ((DateTime)drCensus["CensusDate"]).Date)
                                                        {
                                                            dtTemp.ImportRow(drADay);
                                                        }
                                                    }

                                                    // dt now refers to a new table, so all later code in
                                                    // this episode, the merge view included, works on
                                                    // the trimmed copy.
                                                    dt = dtTemp.Copy();
                                                    dt.AcceptChanges();
                                                    dtTemp.Clear();

                                                    if (dt.Rows.Count > 0)
                                                    {
                                                        // The new drLast is the last row by position in dt,
                                                        // which is the most recently appended row that
                                                        // survived, not necessarily the one with the latest
                                                        // ARD. If dt is empty, drLast keeps its previous
                                                        // value.
                                                        drLast = dt.Rows[dt.Rows.Count - 1];
                                                    }

                                                    // Only census rows with xSpanID 9 or 1 regenerate
                                                    // Medicare rows. Any other span only trims.
                                                    if ((int)drCensus["xSpanID"] == 9 ||
                                                        ((int)drCensus["xSpanID"] == 1))
                                                    {
                                                        DataRow drAfter = null;

                                                        bool bFoundAfter = false;

                                                        // dvCensus is sorted newest first, so index i + 1 is
                                                        // the census row just before this one in time. For
                                                        // the oldest row that index does not exist, so the
                                                        // indexer throws and the catch takes the newest
                                                        // non-excluded listing row with a primary reason
                                                        // above 0 instead.
                                                        try
                                                        {
                                                            drAfter = dvCensus[i + 1].Row;
                                                            bFoundAfter = true;
                                                        }
                                                        catch
                                                        {
                                                            drAfter = null;

                                                            foreach (DataRowView drvMDS in dv)
                                                            {
                                                                if (drvMDS["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drvMDS["Parent"]) ||
                                                                    arrChildMDS.Contains((int)drvMDS["MDSID"]))
                                                                {
                                                                    continue;
                                                                }
                                                                if (drvMDS["xMDSPrimaryReasonID"] != System.DBNull.Value)
                                                                {
                                                                    if ((int)drvMDS["xMDSPrimaryReasonID"] > 0)
                                                                    {
                                                                        drAfter = drvMDS.Row;

                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        bool bSkip = false;

                                                        // The generation state is left unchanged in three
                                                        // cases: the earlier census row has a discharge
                                                        // reason above 4, the fallback listing row has a
                                                        // reason above 5, or the Medicare span begins on or
                                                        // after this census date.
                                                        if (bFoundAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != System.DBNull.Value && ((int)drAfter["xMDSDischargeReasonID"] > 4) ||
                                                            !bFoundAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] > 5 ||
                                                            dtMedicareBeginDate >= (DateTime)drCensus["CensusDate"])
                                                        {
                                                            bSkip = true;
                                                        }

                                                        if (!bSkip)
                                                        {
                                                            // Resets the state: bFound is set and drLast is
                                                            // dropped. bStartVELLABEX becomes true only when the
                                                            // earlier census discharge reason is 5 or the
                                                            // fallback listing reason is above 6.
                                                            bFound = true;

                                                            if (bFoundAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != System.DBNull.Value && (int)drAfter["xMDSDischargeReasonID"] == 5 ||
                                                                (!bFoundAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] > 6))
                                                            {
                                                                bStartVELLABEX = true;
                                                            }
                                                            else
                                                            {
                                                                bStartVELLABEX = false;
                                                            }

                                                            drLast = null;

                                                            if (dtMedicareBeginDate >= (DateTime)drCensus["CensusDate"])
                                                            {
                                                                bReentry = true;
                                                            }
                                                        }

                                                        // Runs for every span 9 or 1 census row, whether
                                                        // skipped or not. When skipped, the previous flags
                                                        // and the drLast taken from the trimmed dt carry
                                                        // over.
                                                        GenerateVELLABEXAssessments(iSortOrder, ds, drEpisode, dt, drLast, dtVELLABEXBeginDate, dtMedicareBeginDate, dtMedicareEndDate, bFound, bStartVELLABEX, bReentry);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (Schedule == 2 || Schedule == 3)
                {
                    // dtLastComp holds the date of the latest comprehensive assessment. The annual
                    // row is capped at MDSAnnual − 1 days after it.
                    DateTime dtOBRABeginDate = DateTime.MinValue;
                    DateTime dtLastComp = DateTime.MinValue;
                    bool bFound = false;
                    bool bStartOBRA = false;

                    // A null MDSOBRABeginDate leaves MinValue, and that skips OBRA generation for
                    // this episode below.
                    try { dtOBRABeginDate = (DateTime)drEpisode["MDSOBRABeginDate"]; }
                    catch { }

                    // All six OBRA day and ARD-offset settings must be present and non-zero.
                    // Otherwise bStartOBRA is set, but, as in the VELLABEX pass, the generating
                    // branch is skipped and no OBRA rows are added.
                    if (ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmission"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmission"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnualARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnualARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmissionARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSAdmissionARD"]) == 0 ||
                        ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterlyARD"] == System.DBNull.Value || Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterlyARD"]) == 0)
                    {
                        bStartOBRA = true;
                    }
                    else
                    {
                        if (dtOBRABeginDate == DateTime.MinValue || bStartOBRA)
                        {
                            bStartOBRA = true;
                        }
                        else
                        {
                            if (!bStartOBRA)
                            {
                                // Drops the VELLABEX anchor so the OBRA search starts from
                                // nothing.
                                drLast = null;
                                bool bSW = false;
                                int iQuarterly = 0;
                                bool bStartSW = false;

                                // dtLastComp comes from the newest non-excluded row with reason 1
                                // to 4. It takes that row's VB2, or its R2B when VB2 is null and
                                // the cast throws. With no such row it stays MinValue.
                                for (int i = 0; i < dv.Count; i++)
                                {
                                    DataRow drRow = dv[i].Row;

                                    if (drRow["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drRow["Parent"]) ||
                                        arrChildMDS.Contains((int)drRow["MDSID"]))
                                    {
                                        continue;
                                    }
                                    if ((int)drRow["xMDSPrimaryReasonID"] == 1 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 2 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 3 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 4)
                                    {
                                        try { dtLastComp = (DateTime)drRow["VB2"]; }
                                        catch { dtLastComp = (DateTime)drRow["R2B"]; }

                                        break;
                                    }
                                }

                                // Anchor search, newest first. A row with reason 1–4, 6 or 8
                                // always ends the search, and becomes drLast only if no newer row
                                // already has. The first reason 5 or 10 row becomes drLast and
                                // sets bSW, after which rows are only counted. Each reason 5 row
                                // passed adds one to iQuarterly. E.g. newest to oldest Quarterly,
                                // Quarterly, Annual gives drLast = the newest Quarterly and
                                // iQuarterly = 2.
                                for (int i = 0; i < dv.Count; i++)
                                {
                                    DataRow drRow = dv[i].Row;

                                    if (drRow["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drRow["Parent"]) ||
                                        arrChildMDS.Contains((int)drRow["MDSID"]))
                                    {
                                        continue;
                                    }

                                    if ((int)drRow["xMDSPrimaryReasonID"] == 1 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 2 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 3 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 4 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 6 ||
                                        (int)drRow["xMDSPrimaryReasonID"] == 8)
                                    {
                                        if (!bSW)
                                        {
                                            if (drLast == null)
                                            {
                                                drLast = drRow;
                                            }
                                        }

                                        break;
                                    }
                                    else
                                    {
                                        // A reason 9 row becomes drLast and ends the search unless
                                        // bSW is set or the newest D row has reason 7. Once that D
                                        // check has set bStartSW, reason 7 rows no longer anchor
                                        // either.
                                        if ((int)drRow["xMDSPrimaryReasonID"] == 9)
                                        {
                                            if (!bSW)
                                            {
                                                for (int iSW = 0; iSW < dv.Count; iSW++)
                                                {
                                                    DataRow drSW = dv[iSW].Row;

                                                    if (drSW["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drSW["Parent"]) ||
                                                        arrChildMDS.Contains((int)drSW["MDSID"]))
                                                    {
                                                        continue;
                                                    }
                                                    if (drSW["RecordType"].ToString() == "D")
                                                    {
                                                        if ((int)drSW["xMDSPrimaryReasonID"] == 7)
                                                        {
                                                            bStartSW = true;
                                                        }

                                                        break;
                                                    }
                                                }

                                                if (!bStartSW)
                                                {
                                                    drLast = drRow;
                                                    // iQuarterly is reset so that the generator treats
                                                    // this reentry as a new start and schedules an
                                                    // admission from its A4A or ARD.
                                                    iQuarterly = 0;

                                                    break;
                                                }
                                            }
                                        }

                                        if (((int)drRow["xMDSPrimaryReasonID"] == 7))
                                        {
                                            if (!bSW)
                                            {
                                                if (!bStartSW)
                                                {
                                                    drLast = drRow;

                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if ((int)drRow["xMDSPrimaryReasonID"] == 5)
                                            {
                                                if (!bSW)
                                                {
                                                    if (drLast == null)
                                                    {
                                                        drLast = drRow;
                                                        bSW = true;
                                                    }
                                                }

                                                iQuarterly++;
                                            }
                                            else
                                            {
                                                if ((int)drRow["xMDSPrimaryReasonID"] == 10)
                                                {
                                                    if (!bSW)
                                                    {
                                                        if (drLast == null)
                                                        {
                                                            drLast = drRow;
                                                            bSW = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }

                                // No anchor means a fresh start from the OBRA begin date. A reason
                                // 6 or 8 anchor whose R4 is before that begin date is dropped the
                                // same way, e.g. an R4 on the 3rd with an OBRA begin on the 5th
                                // restarts with an admission.
                                if (drLast == null)
                                {
                                    bFound = true;
                                }

                                if (drLast == null
                                    ||
                                    (((int)drLast["xMDSPrimaryReasonID"] == 6
                                    &&
                                    drLast["R4"] != System.DBNull.Value
                                    &&
                                    (DateTime)drLast["R4"] < dtOBRABeginDate) || ((int)drLast["xMDSPrimaryReasonID"] == 8 && drLast["R4"] != System.DBNull.Value && (DateTime)drLast["R4"] < dtOBRABeginDate))
                                    )
                                {
                                    drLast = null;
                                    bFound = true;
                                }

                                int iTDay = 0;
                                // bFound fills the generator's bStartOBRA parameter. When it is
                                // true, generation begins with an admission dated from
                                // dtOBRABeginDate. Otherwise it resumes after drLast with the
                                // quarterly count found above.
                                GenerateOBRAAssessments(iSortOrder, ds, drEpisode, dt, drLast, iTDay, bFound, dtOBRABeginDate, dtLastComp, iQuarterly);

                                // The same latest-MDSScheduleDate search as in the VELLABEX pass,
                                // repeated because Schedule Type 2 skips that pass.
                                DateTime dtLastMDS = DateTime.MinValue;
                                DataRow drLastMDS = null;

                                // Saved history count, used to recompute iQuarterly after each
                                // census trim.
                                int iCIQ = iQuarterly;

                                foreach (DataRowView drvMDS in dv)
                                {
                                    drLastMDS = drvMDS.Row;

                                    if (drLastMDS["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drLastMDS["Parent"]) ||
                                        arrChildMDS.Contains((int)drLastMDS["MDSID"]))
                                    {
                                        continue;
                                    }
                                    if (drLastMDS["MDSScheduleDate"] != System.DBNull.Value)
                                    {
                                        if ((DateTime)drLastMDS["MDSScheduleDate"] > dtLastMDS)
                                        {
                                            dtLastMDS = (DateTime)drLastMDS["MDSScheduleDate"];
                                        }
                                    }
                                }

                                DataTable dtTemp = null;
                                // The same census view as in the VELLABEX pass, rebuilt here for
                                // the same reason.
                                DataView dvCensus = new DataView(ds.Tables["CensusActivity"], "EntityID = " + drEpisode["EntityID"].ToString(), "CensusDate DESC", DataViewRowState.CurrentRows);

                                if (ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] != System.DBNull.Value)
                                {
                                    if ((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSCensusSchedule"] == 1 && dvCensus.Count > 0)
                                    {
                                        if ((DateTime)dvCensus[0]["CensusDate"] > dtLastMDS)
                                        {
                                            // Oldest census row first. Each qualifying row trims
                                            // dt, recomputes the OBRA state from what remains and
                                            // then applies the census event.
                                            for (int i = dvCensus.Count - 1; i >= 0; i--)
                                            {
                                                DataRow drCensus = dvCensus[i].Row;

                                                dtTemp = dt.Copy();
                                                dtTemp.Clear();
                                                dtTemp.AcceptChanges();

                                                if (((DateTime)drCensus["CensusDate"]).Date > dtLastMDS.Date)
                                                {
                                                    foreach (DataRow drADay in dt.Rows)
                                                    {
                                                        // Unlike the VELLABEX trim, rows with an assessment
                                                        // type above 0, which in dt are only the VELLABEX
                                                        // rows, survive whatever their ARD. Replaying OBRA
                                                        // therefore never removes them.
                                                        if (((DateTime)drADay["ARD"]).Date < ((DateTime)drCensus["CensusDate"]).Date ||
                                                            drADay["xMDSAssessmentTypeID"] != System.DBNull.Value && ((int)drADay["xMDSAssessmentTypeID"] > 0))
                                                        {
                                                            dtTemp.ImportRow(drADay);
                                                        }
                                                    }

                                                    // As in the VELLABEX trim, dt now refers to the
                                                    // trimmed copy for the rest of this episode.
                                                    dt = dtTemp.Copy();
                                                    dt.AcceptChanges();
                                                    dtTemp.Clear();
                                                    // Recounts quarterlies. It starts from the history
                                                    // count, adds one for each reason 5 row in dt and
                                                    // resets to 0 at each reason 2, 3 or 4 row, in dt's
                                                    // row order. E.g. a saved count of 1 with rows
                                                    // Admission, Quarterly, Quarterly, Annual, Quarterly
                                                    // gives 1, 2, 3, 0, 1.
                                                    iQuarterly = iCIQ;

                                                    foreach (DataRow dr in dt.Rows)
                                                    {
                                                        if (dr["xMDSPrimaryReasonID"] != System.DBNull.Value && ((int)dr["xMDSPrimaryReasonID"]) == 5)
                                                        {
                                                            iQuarterly++;
                                                        }

                                                        if (dr["xMDSPrimaryReasonID"] != System.DBNull.Value)
                                                        {
                                                            if ((int)dr["xMDSPrimaryReasonID"] == 2 ||
                                                                    (int)dr["xMDSPrimaryReasonID"] == 3 ||
                                                                    (int)dr["xMDSPrimaryReasonID"] == 4)
                                                            {
                                                                iQuarterly = 0;
                                                            }
                                                        }
                                                    }

                                                    DataRow drEnd = null;
                                                    bool bFound2 = false;
                                                    bool bSkipDate = false;

                                                    // Scans dt from its last row back for the newest
                                                    // OBRA or tracking row (one with no assessment type)
                                                    // whose reason is set and is not 7. A reason other
                                                    // than 9 becomes drLast at once and ends the scan.
                                                    for (int ii = (dt.Rows.Count - 1); ii >= 0; ii--)
                                                    {
                                                        if ((dt.Rows[ii]["xMDSAssessmentTypeID"] == System.DBNull.Value ||
                                                            (int)dt.Rows[ii]["xMDSAssessmentTypeID"] == 0) &&
                                                            dt.Rows[ii]["xMDSPrimaryReasonID"] != System.DBNull.Value &&
                                                            (int)dt.Rows[ii]["xMDSPrimaryReasonID"] != 7)
                                                        {
                                                            // For a reentry row (reason 9), the row before it
                                                            // decides. Reason 6 or 8 there makes the reentry row
                                                            // drLast with iQuarterly 0. Otherwise drLast becomes
                                                            // the nearest earlier row whose reason is not 6 to
                                                            // 9. If there is no earlier row or its reason is
                                                            // empty, the index or cast throws, and the catch
                                                            // records the reentry row in drEnd and ends the
                                                            // scan.
                                                            if ((int)dt.Rows[ii]["xMDSPrimaryReasonID"] == 9)
                                                            {
                                                                bSkipDate = true;

                                                                try
                                                                {
                                                                    if ((int)dt.Rows[ii - 1]["xMDSPrimaryReasonID"] != 7 && ((int)dt.Rows[ii - 1]["xMDSPrimaryReasonID"] == 6 || (int)dt.Rows[ii - 1]["xMDSPrimaryReasonID"] == 8))
                                                                    {
                                                                        drLast = dt.Rows[ii];

                                                                        iQuarterly = 0;
                                                                        bFound2 = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        for (int iOW = ii - 1; iOW >= 0; iOW--)
                                                                        {
                                                                            if ((dt.Rows[iOW]["xMDSAssessmentTypeID"] == System.DBNull.Value ||
                                                                                (int)dt.Rows[iOW]["xMDSAssessmentTypeID"] == 0) &&
                                                                                dt.Rows[iOW]["xMDSPrimaryReasonID"] != System.DBNull.Value &&
                                                                                (int)dt.Rows[iOW]["xMDSPrimaryReasonID"] != 6 &&
                                                                                (int)dt.Rows[iOW]["xMDSPrimaryReasonID"] != 7 &&
                                                                                (int)dt.Rows[iOW]["xMDSPrimaryReasonID"] != 8 &&
                                                                                (int)dt.Rows[iOW]["xMDSPrimaryReasonID"] != 9)
                                                                            {
                                                                                drLast = dt.Rows[iOW];
                                                                                bFound2 = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    drEnd = dt.Rows[ii];

                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                drLast = dt.Rows[ii];
                                                                bFound2 = true;

                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // When dt gave no anchor, the listing history is
                                                    // searched newest first. A reentry row opens a skip.
                                                    // Inside it, another reason 9 row moves drEnd to
                                                    // itself, a reason 6 or 8 row makes drEnd the anchor
                                                    // with iQuarterly 0, and any other reason closes the
                                                    // skip. Outside a skip, the first row whose reason
                                                    // is above 0 and is not 7 or 9 becomes drLast. E.g.
                                                    // a newest reentry followed by a reason 6 row gives
                                                    // drLast = that reentry row.
                                                    if (!bFound2)
                                                    {
                                                        foreach (DataRowView drvMDS in dv)
                                                        {
                                                            if (drvMDS["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drvMDS["Parent"]) ||
                                                                arrChildMDS.Contains((int)drvMDS["MDSID"]))
                                                            {
                                                                continue;
                                                            }

                                                            DataRow drMDS = drvMDS.Row;

                                                            if (bSkipDate ||
                                                                (int)drMDS["xMDSPrimaryReasonID"] == 9)
                                                            {
                                                                if (drMDS["xMDSPrimaryReasonID"] != System.DBNull.Value && ((int)drMDS["xMDSPrimaryReasonID"] == 7 ||
                                                                    ((int)drMDS["xMDSPrimaryReasonID"] != 6 &&
                                                                     (int)drMDS["xMDSPrimaryReasonID"] != 8 &&
                                                                     (int)drMDS["xMDSPrimaryReasonID"] != 9)))
                                                                {
                                                                    bSkipDate = false;
                                                                }
                                                                else
                                                                {
                                                                    if (((int)drMDS["xMDSPrimaryReasonID"] == 9))
                                                                    {
                                                                        drEnd = drMDS;

                                                                        bSkipDate = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        drLast = drEnd;
                                                                        iQuarterly = 0;

                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            if (drMDS["xMDSPrimaryReasonID"] != System.DBNull.Value && ((int)drMDS["xMDSPrimaryReasonID"] != 7
                                                                && (int)drMDS["xMDSPrimaryReasonID"] != 9) &&
                                                                ((int)drMDS["xMDSPrimaryReasonID"] > 0))
                                                            {
                                                                drLast = drMDS;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // A census row with xSpanID 100 or 4 and a discharge
                                                    // reason above 4 adds a discharge tracking row
                                                    // (RecordType D) dated at the census. Discharge
                                                    // reason 5 gives primary reason 7 and leaves drLast
                                                    // alone. Any other gives reason 6 and makes the new
                                                    // row drLast, and a generator call that starts from
                                                    // a D row adds nothing. No generator call follows in
                                                    // this branch.
                                                    if ((int)drCensus["xSpanID"] == 100 ||
                                                        ((int)drCensus["xSpanID"] == 4))
                                                    {
                                                        if (drCensus["xMDSDischargeReasonID"] != System.DBNull.Value && ((int)drCensus["xMDSDischargeReasonID"]) > 4)
                                                        {
                                                            DataRow drNew = dt.NewRow();

                                                            if ((int)drCensus["xMDSDischargeReasonID"] == 5)
                                                            {
                                                                drNew["xMDSPrimaryReasonID"] = 7;
                                                            }
                                                            else
                                                            {
                                                                drNew["xMDSPrimaryReasonID"] = 6;

                                                                drLast = drNew;
                                                            }

                                                            drNew["RecordType"] = "D";
                                                            drNew["AssessmentType"] = "Discharge Tracking";
                                                            drNew["ARD"] = (DateTime)drCensus["CensusDate"];
                                                            // Tracking rows get R2B 7 days and SubmissionDate 31
                                                            // days after the census date, e.g. a census on March
                                                            // 1 gives March 8 and April 1. No GraceDays, VB2 or
                                                            // VB4 is set.
                                                            drNew["R2B"] = ((DateTime)drCensus["CensusDate"]).AddDays(7);
                                                            drNew["SubmissionDate"] = ((DateTime)drCensus["CensusDate"]).AddDays(31);

                                                            drNew["EpisodeNumber"] = drEpisode["EpisodeNumber"];
                                                            drNew["ClientNumber"] = drEpisode["ClientNumber"];
                                                            drNew["ResidentName"] = drEpisode["ResidentName"];
                                                            drNew["Location"] = drEpisode["Location"];

                                                            // Same Sort choice as in the generators. An unlisted
                                                            // iSortOrder leaves Sort empty.
                                                            switch (iSortOrder)
                                                            {
                                                                case 1:
                                                                    drNew["Sort"] = drEpisode["EpisodeNumber"].ToString();
                                                                    break;
                                                                case 2:
                                                                    drNew["Sort"] = drEpisode["ClientNumber"].ToString();
                                                                    break;
                                                                case 3:
                                                                    drNew["Sort"] = drEpisode["ResidentName"].ToString();
                                                                    break;
                                                                case 4:
                                                                    drNew["Sort"] = ((DateTime)drNew["ARD"]).ToString("yyyyMMdd");
                                                                    break;
                                                                case 5:
                                                                    drNew["Sort"] = ((DateTime)drNew["R2B"]).ToString("yyyyMMdd");
                                                                    break;
                                                            }

                                                            dt.Rows.Add(drNew);

                                                            // Reset so that the next GenerateOBRAAssessments
                                                            // call counts its 367-day limit from zero.
                                                            iTDay = 0;
                                                        }
                                                    }
                                                    else if (((int)drCensus["xSpanID"] == 9 ||
                                                               ((int)drCensus["xSpanID"] == 1)))
                                                    {
                                                        DataRow drAfter = null;

                                                        bool bFoundAfter = false;

                                                        // As in the VELLABEX replay, i + 1 is the previous
                                                        // census row. For the oldest row the indexer throws,
                                                        // and the newest non-excluded listing row with a
                                                        // reason above 0 is used instead.
                                                        try
                                                        {
                                                            drAfter = dvCensus[i + 1].Row;
                                                            bFoundAfter = true;
                                                        }
                                                        catch
                                                        {
                                                            foreach (DataRowView drvMDS in dv)
                                                            {
                                                                if (drvMDS["Parent"] != System.DBNull.Value && arrChildMDS.Contains((int)drvMDS["Parent"]) ||
                                                                    arrChildMDS.Contains((int)drvMDS["MDSID"]))
                                                                {
                                                                    continue;
                                                                }
                                                                if (drvMDS["xMDSPrimaryReasonID"] != System.DBNull.Value)
                                                                {
                                                                    if ((int)drvMDS["xMDSPrimaryReasonID"] > 0)
                                                                    {
                                                                        drAfter = drvMDS.Row;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // A previous census discharge reason of 5, or a
                                                        // fallback listing reason of 7, adds a Reentry
                                                        // Tracking row with reason 9 at the census date.
                                                        // That row does not become drLast and has no
                                                        // RecordType.
                                                        if ((bFoundAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != System.DBNull.Value && ((int)drAfter["xMDSDischargeReasonID"]) == 5)
                                                            ||
                                                            (!bFoundAfter && drAfter != null && ((int)drAfter["xMDSPrimaryReasonID"]) == 7))
                                                        {
                                                            DataRow drNew = dt.NewRow();
                                                            drNew["xMDSPrimaryReasonID"] = 9;
                                                            drNew["AssessmentType"] = "Reentry Tracking";
                                                            drNew["ARD"] = (DateTime)drCensus["CensusDate"];
                                                            drNew["R2B"] = ((DateTime)drCensus["CensusDate"]).AddDays(7);
                                                            drNew["SubmissionDate"] = ((DateTime)drCensus["CensusDate"]).AddDays(31);

                                                            drNew["EpisodeNumber"] = drEpisode["EpisodeNumber"];
                                                            drNew["ClientNumber"] = drEpisode["ClientNumber"];
                                                            drNew["ResidentName"] = drEpisode["ResidentName"];
                                                            drNew["Location"] = drEpisode["Location"];

                                                            switch (iSortOrder)
                                                            {
                                                                case 1:
                                                                    drNew["Sort"] = drEpisode["EpisodeNumber"].ToString();
                                                                    break;
                                                                case 2:
                                                                    drNew["Sort"] = drEpisode["ClientNumber"].ToString();
                                                                    break;
                                                                case 3:
                                                                    drNew["Sort"] = drEpisode["ResidentName"].ToString();
                                                                    break;
                                                                case 4:
                                                                    drNew["Sort"] = ((DateTime)drNew["ARD"]).ToString("yyyyMMdd");
                                                                    break;
                                                                case 5:
                                                                    drNew["Sort"] = ((DateTime)drNew["R2B"]).ToString("yyyyMMdd");
                                                                    break;
                                                            }

                                                            dt.Rows.Add(drNew);

                                                            iTDay = 0;
                                                        }
                                                        else
                                                        {
                                                            // Otherwise OBRA restarts when the previous census
                                                            // discharge reason is above 5, empty or zero, or
                                                            // when the fallback listing reason is not 7. drLast
                                                            // is dropped, iQuarterly is zeroed and the census
                                                            // date becomes the new OBRA begin, so the generator
                                                            // opens with an admission dated from it. With
                                                            // neither an earlier census row nor a fallback row,
                                                            // nothing changes.
                                                            if (bFoundAfter && drAfter != null && drAfter["xMDSDischargeReasonID"] != System.DBNull.Value && ((int)drAfter["xMDSDischargeReasonID"]) > 5 ||
                                                                (bFoundAfter && drAfter != null && (drAfter["xMDSDischargeReasonID"] == System.DBNull.Value || (int)drAfter["xMDSDischargeReasonID"] == 0) || !bFoundAfter && drAfter != null && (int)drAfter["xMDSPrimaryReasonID"] != 7))
                                                            {
                                                                drLast = null;
                                                                bFound = true;
                                                                iQuarterly = 0;
                                                                dtOBRABeginDate = (DateTime)drCensus["CensusDate"];
                                                            }
                                                        }

                                                        // Runs for every span 9 or 1 census row with
                                                        // whatever state the steps above left, and appends
                                                        // to the trimmed dt.
                                                        GenerateOBRAAssessments(iSortOrder, ds, drEpisode, dt, drLast, iTDay, bFound, dtOBRABeginDate, dtLastComp, iQuarterly);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // These bounds are widened by a day on each side and compared exclusively below, so
                // a row is kept when its ARD falls on a day from BeginDate to EndDate.
                DateTime dtBegin = BeginDate.AddDays(-1);
                DateTime dtEnd = EndDate.AddDays(1);

                // MDSMerge gives the merge window in days. A null or non-int value makes the cast
                // throw and leaves 0. With 0 no pair merges, because the view is sorted by
                // ascending ARD and a row's ARD plus 0 days is never after the next row's ARD.
                int iMergeDate = 0;

                try { iMergeDate = (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSMerge"]; }
                catch { }

                DataRow drCLast = null;
                DataRow drCCurrent = null;
                DataRow drCMerge = null;

                // This episode's rows in ascending ARD order. Each step pairs the current row with
                // the next one.
                DataView dvDates = new DataView(dt, "", "ARD", DataViewRowState.CurrentRows);
                int i2 = 0;

                bool bMaster = false;
                while (i2 < dvDates.Count)
                {
                    bMaster = false;

                    drCCurrent = dvDates[i2].Row;
                    // drCLast is the next row in ARD order. Past the end the indexer throws and it
                    // becomes null.
                    try { drCLast = dvDates[i2 + 1].Row; }
                    catch { drCLast = null; }

                    drCMerge = dtMerge.NewRow();

                    // Merges the current row with the next one when five things hold: merging is
                    // on, the next ARD is less than iMergeDate days later, the two rows are not
                    // both Medicare rows (both reasons empty), the next row's reason is empty or
                    // below 6, and the current row's reason is too. E.g. with MDSMerge 3, ARDs on
                    // the 1st and 3rd merge, but the 1st and 4th do not.
                    if (EnableMerging == 1 && drCLast != null &&
                        ((DateTime)drCCurrent["ARD"]).AddDays(Convert.ToDouble(iMergeDate)) > (DateTime)drCLast["ARD"] &&
                        !(drCCurrent["xMDSPrimaryReasonID"] == System.DBNull.Value && drCLast["xMDSPrimaryReasonID"] == System.DBNull.Value) &&
                        (drCLast["xMDSPrimaryReasonID"] == System.DBNull.Value || (int)drCLast["xMDSPrimaryReasonID"] < 6) && !(drCCurrent["xMDSPrimaryReasonID"] != System.DBNull.Value && (int)drCCurrent["xMDSPrimaryReasonID"] >= 6))
                    {
                        bMaster = true;

                        drCMerge["AssessmentType"] = drCCurrent["AssessmentType"].ToString() + "/" + drCLast["AssessmentType"].ToString();
                        // Advancing here and again at the end of the loop consumes the next row,
                        // so it is not emitted on its own.
                        i2++;

                        DataRow drCNext = null;

                        // When the absorbed row has reason 1, 2 or 5, every later row with one of
                        // those reasons is pulled earlier. ARD, R2B and SubmissionDate each shift
                        // by the pair's own gap in that date. E.g. a pair with ARDs on the 1st and
                        // 3rd moves a later quarterly ARD from the 30th to the 28th. Rows with an
                        // empty reason make the cast throw, and the empty catch leaves them
                        // unchanged. These changes are written into dt's rows.
                        if ((drCLast["xMDSPrimaryReasonID"] != System.DBNull.Value) &&
                            (((int)drCLast["xMDSPrimaryReasonID"] == 1) ||
                             ((int)drCLast["xMDSPrimaryReasonID"] == 2) ||
                             ((int)drCLast["xMDSPrimaryReasonID"] == 5)))
                        {
                            for (int i3 = i2 + 1; i3 < dvDates.Count; i3++)
                            {
                                try
                                {
                                    drCNext = dvDates[i3].Row;

                                    if ((((int)drCNext["xMDSPrimaryReasonID"] == 1) ||
                                        ((int)drCNext["xMDSPrimaryReasonID"] == 2) ||
                                        ((int)drCNext["xMDSPrimaryReasonID"] == 5)))
                                    {
                                        drCNext["R2B"] = ((DateTime)drCNext["R2B"]).AddDays(-((DateTime)drCLast["R2B"]).Subtract((DateTime)drCCurrent["R2B"]).Days);
                                        drCNext["ARD"] = ((DateTime)drCNext["ARD"]).AddDays(-((DateTime)drCLast["ARD"]).Subtract((DateTime)drCCurrent["ARD"]).Days);
                                        drCNext["SubmissionDate"] = ((DateTime)drCNext["SubmissionDate"]).AddDays(-((DateTime)drCLast["SubmissionDate"]).Subtract((DateTime)drCCurrent["SubmissionDate"]).Days);

                                        // Shifted admission and annual rows get VB2 = new ARD + 14
                                        // and VB4 = VB2 + 7, the same spacing the annual generator
                                        // uses.
                                        if ((int)drCNext["xMDSPrimaryReasonID"] == 1 || (int)drCNext["xMDSPrimaryReasonID"] == 2)
                                        {
                                            drCNext["VB2"] = ((DateTime)drCNext["ARD"]).AddDays(14);
                                            drCNext["VB4"] = ((DateTime)drCNext["VB2"]).AddDays(7);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        bMaster = false;
                        drCMerge["AssessmentType"] = drCCurrent["AssessmentType"];
                    }
                    // The output row takes its identity and dates from the earlier row of the
                    // pair. Only the label and, below, VB2 and VB4 reflect the absorbed row.
                    drCMerge["EpisodeNumber"] = drCCurrent["EpisodeNumber"];
                    drCMerge["ClientNumber"] = drCCurrent["ClientNumber"];
                    drCMerge["ResidentName"] = drCCurrent["ResidentName"];
                    drCMerge["Location"] = drCCurrent["Location"];
                    drCMerge["ARD"] = drCCurrent["ARD"];
                    drCMerge["GraceDays"] = drCCurrent["GraceDays"];
                    drCMerge["SubmissionDate"] = drCCurrent["SubmissionDate"];
                    drCMerge["xMDSPrimaryReasonID"] = drCCurrent["xMDSPrimaryReasonID"];
                    drCMerge["R2B"] = drCCurrent["R2B"];

                    // In a merge whose absorbed row has a VB2, an absorbed admission (reason 1)
                    // lends its own VB2. Any other absorbed row gets 14 days after the merged ARD.
                    if (drCLast != null && drCLast["VB2"] != System.DBNull.Value && bMaster)
                    {
                        if ((int)drCLast["xMDSPrimaryReasonID"] == 1)
                        {
                            drCMerge["VB2"] = drCLast["VB2"];
                        }
                        else
                        {
                            drCMerge["VB2"] = ((DateTime)drCMerge["ARD"]).AddDays(14);
                        }
                    }
                    else
                    {
                        drCMerge["VB2"] = drCCurrent["VB2"];
                    }

                    // VB4 follows the VB2 just chosen only when the absorbed row has a VB4.
                    // Otherwise the earlier row's VB4 is kept.
                    if (drCLast != null && drCLast["VB4"] != System.DBNull.Value && bMaster)
                    {
                        drCMerge["VB4"] = ((DateTime)drCMerge["VB2"]).AddDays(7);
                    }
                    else
                    {
                        drCMerge["VB4"] = drCCurrent["VB4"];
                    }

                    drCMerge["Sort"] = drCCurrent["Sort"];
                    drCMerge["RecordType"] = drCCurrent["RecordType"];

                    // Keeps a row only if its ARD is after BeginDate − 1 and before EndDate + 1.
                    // Rows outside this window still take part in merging and shifting before
                    // they are dropped.
                    if ((DateTime)drCMerge["ARD"] > dtBegin &&
                        (DateTime)drCMerge["ARD"] < dtEnd)
                    {
                        dtMerge.Rows.Add(drCMerge);
                    }

                    i2++;
                }
            }

            // Only dtMerge goes into the bound dataset, so the report sees the Schedule table with
            // the kept rows of every episode.
            DataSet dsNewData = new DataSet();

            dsNewData.Tables.Add(dtMerge);

            dsData = dsNewData;

            ReportClass.SetDataSource(dsNewData);
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'" + ReportTitle + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'" + ReportNumber + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Begin Date: " + xDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportClass.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'End Date: " + xDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.Replace("'", "''") + "'";

            // The returned report already has its data source and captions set, and dsData holds
            // the same dataset.
            return ReportClass;
        }

        /// <summary>
        /// Adds the Medicare rows for days 5, 14, 30, 60 and 90 to dt. Each row is added only when
        /// bStartVELLABEX is set, or is switched on by the anchor's assessment type, and only when the
        /// Medicare span ends after that row's due date or is open (it has a begin date but no end
        /// date). R2B = VELLABEX begin + interval − 1, and ARD = R2B − the ARD offset. For example, a
        /// begin date of the 1st with MDS5Day = 5 and MDS5DayARD = 2 gives R2B on the 5th and ARD
        /// on the 3rd.
        /// </summary>
        private void GenerateVELLABEXAssessments(int SortOrder, DataSet ds, DataRow dr, DataTable dt, DataRow drLast, DateTime dtVELLABEXBeginDate, DateTime dtMedicareBeginDate, DateTime dtMedicareEndDate, bool bStartVELLABEX, bool bReentry, bool bNewMedicareSpan)
        {
            // Day settings come from FacilityAttribute row 0. The caller reaches this method only
            // after checking that all ten settings are present and non-zero.
            DataRow drFA = ds.Tables["FacilityAttribute"].Rows[0];

            if (bStartVELLABEX && (dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS5Day"]) - 1) ||
                (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                DataRow drSchedule = dt.NewRow();

                // The first row is labelled Medicare 5 Day (type 1) unless bReentry is set and
                // bNewMedicareSpan is not. In that case it is a readmission/return row (type 5).
                if (bNewMedicareSpan || !bReentry)
                {
                    drSchedule["AssessmentType"] = "Medicare 5 Day";
                    // Generated Medicare rows set xMDSAssessmentTypeID but never
                    // xMDSPrimaryReasonID. The merge loop tests the empty reason, and the OBRA
                    // census trim tests the set type.
                    drSchedule["xMDSAssessmentTypeID"] = 1;
                }
                else
                {
                    drSchedule["AssessmentType"] = "Medicare readmission/return";
                    drSchedule["xMDSAssessmentTypeID"] = 5;
                }

                drSchedule["R2B"] = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS5Day"]) - 1);
                drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDS5DayARD"]));
                // GraceDays is counted from the VELLABEX begin date with a fixed offset for each row:
                // 7, 18, 33, 63 and 93. It does not depend on the facility settings.
                drSchedule["GraceDays"] = dtVELLABEXBeginDate.AddDays(7);
                // SubmissionDate is R2B + 31 days for every Medicare row.
                drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);    

                drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                drSchedule["ClientNumber"] = dr["ClientNumber"];
                drSchedule["ResidentName"] = dr["ResidentName"];
                drSchedule["Location"] = dr["Location"];

                // Sort value: 1–3 copy the episode's number, client number or name, and 4 and 5
                // format ARD or R2B as yyyyMMdd so that text order matches date order. Any other
                // value leaves Sort empty. The same switch recurs for each generated row.
                switch (SortOrder)
                {
                    case 1:
                        drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                        break;
                    case 2:
                        drSchedule["Sort"] = dr["ClientNumber"].ToString();
                        break;
                    case 3:
                        drSchedule["Sort"] = dr["ResidentName"].ToString();
                        break;
                    case 4:
                        drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                        break;
                    case 5:
                        drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                        break;
                }

                dt.Rows.Add(drSchedule);
            }

            // Once bStartVELLABEX is set, every later interval is also generated. When it is not set,
            // the anchor's type moves generation on to the next interval: type 1 or 5 leads to the
            // 14 day, 7 to the 30 day, 2 to the 60 day and 3 to the 90 day.
            if ((bStartVELLABEX || ((int)drLast["xMDSAssessmentTypeID"] == 1 || (int)drLast["xMDSAssessmentTypeID"] == 5)))
            {
                // bStartVELLABEX is a by-value parameter, so switching it on here affects only the
                // later intervals of this call. drLast is read only while the flag is false, so a
                // null drLast needs the flag to be true.
                bStartVELLABEX = true;
            }

            // Example of the span test: a begin on the 1st with MDS14Day = 14 puts the 14 day R2B
            // on the 14th. A span ending on the 14th gets no 14 day row, but one ending on the
            // 15th does.
            if (bStartVELLABEX && (dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS14Day"]) - 1) ||
                (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                DataRow drSchedule = dt.NewRow();

                drSchedule["AssessmentType"] = "Medicare 14 Day";
                drSchedule["R2B"] = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS14Day"]) - 1);
                drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDS14DayARD"]));
                drSchedule["GraceDays"] = dtVELLABEXBeginDate.AddDays(18);
                drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);

                drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                drSchedule["ClientNumber"] = dr["ClientNumber"];
                drSchedule["ResidentName"] = dr["ResidentName"];
                drSchedule["Location"] = dr["Location"];
                // Type 7 marks the 14 day row, so an anchor of type 7 resumes at the 30 day row.
                drSchedule["xMDSAssessmentTypeID"] = 7;

                switch (SortOrder)
                {
                    case 1:
                        drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                        break;
                    case 2:
                        drSchedule["Sort"] = dr["ClientNumber"].ToString();
                        break;
                    case 3:
                        drSchedule["Sort"] = dr["ResidentName"].ToString();
                        break;
                    case 4:
                        drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                        break;
                    case 5:
                        drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                        break;
                }

                dt.Rows.Add(drSchedule);
            }

            if ((bStartVELLABEX || ((int)drLast["xMDSAssessmentTypeID"] == 7)))
            {
                bStartVELLABEX = true;
            }

            if (bStartVELLABEX && (dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS30Day"]) - 1) ||
                (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                DataRow drSchedule = dt.NewRow();

                drSchedule["AssessmentType"] = "Medicare 30 Day";
                drSchedule["R2B"] = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS30Day"]) - 1);
                drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDS30DayARD"]));
                drSchedule["GraceDays"] = dtVELLABEXBeginDate.AddDays(33);
                drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);

                drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                drSchedule["ClientNumber"] = dr["ClientNumber"];
                drSchedule["ResidentName"] = dr["ResidentName"];
                drSchedule["Location"] = dr["Location"];
                // Type 2 marks the 30 day row. An anchor of this type resumes at the 60 day row.
                drSchedule["xMDSAssessmentTypeID"] = 2;

                switch (SortOrder)
                {
                    case 1:
                        drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                        break;
                    case 2:
                        drSchedule["Sort"] = dr["ClientNumber"].ToString();
                        break;
                    case 3:
                        drSchedule["Sort"] = dr["ResidentName"].ToString();
                        break;
                    case 4:
                        drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                        break;
                    case 5:
                        drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                        break;
                }

                dt.Rows.Add(drSchedule);
            }

            if ((bStartVELLABEX || ((int)drLast["xMDSAssessmentTypeID"] == 2)))
            {
                bStartVELLABEX = true;
            }

            if (bStartVELLABEX && (dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS60Day"]) - 1) ||
                (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                DataRow drSchedule = dt.NewRow();

                drSchedule["AssessmentType"] = "Medicare 60 Day";
                drSchedule["R2B"] = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS60Day"]) - 1);
                drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDS60DayARD"]));
                drSchedule["GraceDays"] = dtVELLABEXBeginDate.AddDays(63);
                drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);

                drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                drSchedule["ClientNumber"] = dr["ClientNumber"];
                drSchedule["ResidentName"] = dr["ResidentName"];
                drSchedule["Location"] = dr["Location"];
                // Type 3 marks the 60 day row. An anchor of this type resumes at the 90 day row.
                drSchedule["xMDSAssessmentTypeID"] = 3;

                switch (SortOrder)
                {
                    case 1:
                        drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                        break;
                    case 2:
                        drSchedule["Sort"] = dr["ClientNumber"].ToString();
                        break;
                    case 3:
                        drSchedule["Sort"] = dr["ResidentName"].ToString();
                        break;
                    case 4:
                        drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                        break;
                    case 5:
                        drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                        break;
                }

                dt.Rows.Add(drSchedule);
            }


            if ((bStartVELLABEX || ((int)drLast["xMDSAssessmentTypeID"] == 3)))
            {
                bStartVELLABEX = true;
            }

            if (bStartVELLABEX && (dtMedicareEndDate > dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS90Day"]) - 1) ||
                (dtMedicareBeginDate > DateTime.MinValue && dtMedicareEndDate == DateTime.MinValue)))
            {
                DataRow drSchedule = dt.NewRow();

                drSchedule["AssessmentType"] = "Medicare 90 Day";
                drSchedule["R2B"] = dtVELLABEXBeginDate.AddDays(Convert.ToDouble(drFA["MDS90Day"]) - 1);
                drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDS90DayARD"]));
                drSchedule["GraceDays"] = dtVELLABEXBeginDate.AddDays(93);
                drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);

                drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                drSchedule["ClientNumber"] = dr["ClientNumber"];
                drSchedule["ResidentName"] = dr["ResidentName"];
                drSchedule["Location"] = dr["Location"];
                // The 90 day row is the last one. An anchor of type 4 never switches generation
                // on, so with the flag false this call adds nothing.
                drSchedule["xMDSAssessmentTypeID"] = 4;

                switch (SortOrder)
                {
                    case 1:
                        drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                        break;
                    case 2:
                        drSchedule["Sort"] = dr["ClientNumber"].ToString();
                        break;
                    case 3:
                        drSchedule["Sort"] = dr["ResidentName"].ToString();
                        break;
                    case 4:
                        drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                        break;
                    case 5:
                        drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                        break;
                }

                dt.Rows.Add(drSchedule);
            }
        }

        /// <summary>
        /// Appends OBRA rows to dt in a loop, and each new row becomes drLast. An admission comes
        /// first when bStartOBRA is true or drLast is a reentry (reason 9) with iQuarterly 0.
        /// Quarterlies follow while fewer than three have been counted, then an annual. iTotalDays
        /// adds 13 per admission and MDSQuarterly − 1 per quarterly or annual. The loop stops at
        /// 367 or when drLast is a D row. E.g. a fresh start with MDSQuarterly 92 gives an
        /// admission (13), quarterlies (104, 195, 286) and an annual (377), then stops.
        /// </summary>
        private void GenerateOBRAAssessments(int SortOrder, DataSet ds, DataRow dr, DataTable dt, DataRow drLast, int iTotalDays, bool bStartOBRA, DateTime dtOBRABeginDate, DateTime dtLastComp, int iQuarterly)
        {
            DataRow drFA = ds.Tables["FacilityAttribute"].Rows[0];

            DataRow drSchedule = null;

            // When drLast is null, bStartOBRA must be true, because otherwise the first test below
            // reads from drLast.
            while (iTotalDays < 367 && (drLast == null || drLast != null && drLast["RecordType"].ToString() != "D"))
            {
                if (bStartOBRA || ((int)drLast["xMDSPrimaryReasonID"] == 9 && iQuarterly == 0))
                {
                    // On a reentry start the begin date is the anchor's A4A, or its ARD when A4A
                    // is empty and the cast throws.
                    if (!bStartOBRA)
                    {
                        try { dtOBRABeginDate = (DateTime)drLast["A4A"]; }
                        catch { dtOBRABeginDate = (DateTime)drLast["ARD"]; }
                    }

                    drSchedule = dt.NewRow();

                    drSchedule["AssessmentType"] = "Admission Assessment";
                    drSchedule["xMDSPrimaryReasonID"] = 1;

                    // E.g. a begin on the 1st with MDSAdmission 14 and MDSAdmissionARD 2 gives R2B
                    // on the 14th and ARD on the 12th. VB2 falls on the 14th, VB4 on the 21st, and
                    // SubmissionDate comes 31 days after VB4.
                    drSchedule["R2B"] = dtOBRABeginDate.AddDays(Convert.ToDouble(drFA["MDSAdmission"]) - 1);
                    drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDSAdmissionARD"]));

                    // VB2 is fixed at 13 days after the begin date, whatever MDSAdmission is.
                    drSchedule["VB2"] = dtOBRABeginDate.AddDays(13);
                    drSchedule["VB4"] = ((DateTime)drSchedule["VB2"]).AddDays(7);

                    drSchedule["SubmissionDate"] = ((DateTime)drSchedule["VB4"]).AddDays(31);

                    drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                    drSchedule["ClientNumber"] = dr["ClientNumber"];
                    drSchedule["ResidentName"] = dr["ResidentName"];
                    drSchedule["Location"] = dr["Location"];

                    switch (SortOrder)
                    {
                        case 1:
                            drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                            break;
                        case 2:
                            drSchedule["Sort"] = dr["ClientNumber"].ToString();
                            break;
                        case 3:
                            drSchedule["Sort"] = dr["ResidentName"].ToString();
                            break;
                        case 4:
                            drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                            break;
                        case 5:
                            drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                            break;
                    }

                    dt.Rows.Add(drSchedule);

                    drLast = drSchedule;
                    // dtLastComp becomes the admission's R2B, which is the base for the annual
                    // cap.
                    dtLastComp = (DateTime)drSchedule["R2B"];

                    // Cleared so that later iterations restart only on a reentry drLast.
                    bStartOBRA = false;

                    iTotalDays = iTotalDays + 13;

                    iQuarterly = 0;
                }

                // A quarterly follows any drLast with reason 1–5, 9 or 10 while fewer than three
                // quarterlies have been counted. Its R2B is MDSQuarterly − 1 days after drLast's
                // R2B, so drLast must have an R2B.
                if (iQuarterly < 3 && drLast != null)
                {
                    if ((int)drLast["xMDSPrimaryReasonID"] == 1 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 2 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 3 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 4 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 5 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 9 ||
                        ((int)drLast["xMDSPrimaryReasonID"] == 10))
                    {
                        drSchedule = dt.NewRow();

                        drSchedule["AssessmentType"] = "Quarterly Assessment";
                        drSchedule["xMDSPrimaryReasonID"] = 5;

                        // E.g. MDSQuarterly 92 and MDSQuarterlyARD 7 put R2B 91 days after the
                        // previous R2B and ARD 7 days before that.
                        drSchedule["R2B"] = ((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(drFA["MDSQuarterly"]) - 1);
                        drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDSQuarterlyARD"]));
                        drSchedule["SubmissionDate"] = ((DateTime)drSchedule["R2B"]).AddDays(31);

                        drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                        drSchedule["ClientNumber"] = dr["ClientNumber"];
                        drSchedule["ResidentName"] = dr["ResidentName"];
                        drSchedule["Location"] = dr["Location"];
 
                        switch (SortOrder)
                        {
                            case 1:
                                drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                                break;
                            case 2:
                                drSchedule["Sort"] = dr["ClientNumber"].ToString();
                                break;
                            case 3:
                                drSchedule["Sort"] = dr["ResidentName"].ToString();
                                break;
                            case 4:
                                drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                                break;
                            case 5:
                                drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                                break;
                        }

                        dt.Rows.Add(drSchedule);

                        drLast = drSchedule;

                        iQuarterly++;

                        // Adds the same MDSQuarterly − 1 step that moved the R2B.
                        iTotalDays = iTotalDays + (Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1);
                    }
                }

                // Once the count passes 2 and drLast has reason 5, 9 or 10, an annual is added.
                if (iQuarterly > 2 && drLast != null)
                {
                    if ((int)drLast["xMDSPrimaryReasonID"] == 5 ||
                        (int)drLast["xMDSPrimaryReasonID"] == 9 ||
                        ((int)drLast["xMDSPrimaryReasonID"] == 10))
                    {
                        drSchedule = dt.NewRow();

                        drSchedule["AssessmentType"] = "Annual Assessment";
                        drSchedule["xMDSPrimaryReasonID"] = 2;

                        // R2B is the earlier of the next quarterly slot and MDSAnnual − 1 days
                        // after dtLastComp. E.g. with MDSQuarterly 92 and MDSAnnual 366, a last
                        // comprehensive R2B on day 14 and a third quarterly R2B on day 287 give
                        // min(378, 379) = day 378.
                        drSchedule["R2B"] = (((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1) >
                        dtLastComp.AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"]) - 1) ?
                        dtLastComp.AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSAnnual"]) - 1) :
                        ((DateTime)drLast["R2B"]).AddDays(Convert.ToDouble(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1));

                        drSchedule["ARD"] = ((DateTime)drSchedule["R2B"]).AddDays(-Convert.ToDouble(drFA["MDSAnnualARD"]));

                        // The annual's VB2 is ARD + 14 and VB4 is VB2 + 7, with SubmissionDate 31
                        // days after VB4.
                        drSchedule["VB2"] = ((DateTime)drSchedule["ARD"]).AddDays(14);

                        drSchedule["VB4"] = ((DateTime)drSchedule["VB2"]).AddDays(7);
                        drSchedule["SubmissionDate"] = ((DateTime)drSchedule["VB4"]).AddDays(31);

                        drSchedule["EpisodeNumber"] = dr["EpisodeNumber"];
                        drSchedule["ClientNumber"] = dr["ClientNumber"];
                        drSchedule["ResidentName"] = dr["ResidentName"];
                        drSchedule["Location"] = dr["Location"];
    
                        switch (SortOrder)
                        {
                            case 1:
                                drSchedule["Sort"] = dr["EpisodeNumber"].ToString();
                                break;
                            case 2:
                                drSchedule["Sort"] = dr["ClientNumber"].ToString();
                                break;
                            case 3:
                                drSchedule["Sort"] = dr["ResidentName"].ToString();
                                break;
                            case 4:
                                drSchedule["Sort"] = ((DateTime)drSchedule["ARD"]).ToString("yyyyMMdd");
                                break;
                            case 5:
                                drSchedule["Sort"] = ((DateTime)drSchedule["R2B"]).ToString("yyyyMMdd");
                                break;
                        }

                        dt.Rows.Add(drSchedule);

                        drLast = drSchedule;

                        // dtLastComp moves to the annual's VB2 rather than its R2B, so the next
                        // annual cap counts from VB2.
                        dtLastComp = (DateTime)drSchedule["VB2"];

                        // Zeroing the count starts a new cycle of three quarterlies.
                        iQuarterly = 0;

                        iTotalDays = iTotalDays + (Convert.ToInt32(ds.Tables["FacilityAttribute"].Rows[0]["MDSQuarterly"]) - 1);
                    }
                }
            }
        }
    }
}
