/*
 * Produces a Treatment Administration Record report for one organisational unit over a window of
 * at most 30 days, returned as a Crystal Reports `rptTar` bound to a locally built `DataSet`.
 * `GetReport` reads its settings from an XML parameter document and fetches raw tables from the
 * server into `ds`. It then calls `BuildTARData`, which expands each schedule into one row per
 * occurrence and merges in recorded administrations. Next it calls `GetDocumentationInfo`, which
 * swaps the raw "Docs" table for a flattened "Detail" table. That order is required:
 * `BuildTARData` reads `ds` and creates `tarData`, and `GetDocumentationInfo` reads and rewrites
 * `tarData`. `ShowDetail`, read from the server result before the build, decides the status code
 * of occurrences that have no recorded administration.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using Velreto.Server;
using Velreto.Client.EMR;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Keeps the intermediate data sets in fields so that the steps of `GetReport` can hand them to
	/// each other; each step reads what the previous one left in `ds` or `tarData`.
	/// </summary>
	public  class RTar
	{
		/// <summary>
		/// Data set bound to the report: `BuildTARData` creates it with a "TAR" table and a copy of
		/// "Docs", and `GetDocumentationInfo` then replaces "Docs" with "Detail".
		/// </summary>
		private DataSet tarData;
		/// <summary>
		/// Raw server result; the tables BaseInfo, Schedules, Admins, Orders, Docs and ShowDetail
		/// are read from it by name.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Public handle that `GetReport` points at the finished `tarData`, so callers can reach
		/// the same tables the report is bound to.
		/// </summary>
		public DataSet dsData;
        /// <summary>
        /// Labels of the selected treatment and schedule types, joined into `OrderTypes` for the
        /// report header.
        /// </summary>
        private List<string> typeIds = new List<string>();
        private string OrderTypes = "";
        /// <summary>
        /// Copied from ShowMARTARDetail in the server result; when it is 1, unrecorded occurrences
        /// get status 5 (due at or before now) or 4 (in the future) instead of the plain status 1.
        /// </summary>
        public int ShowDetail = 0;

        public RTar()
		{
		}

		/// <summary>
		/// Each required parameter is read by dereferencing the result of `SelectSingleNode`
		/// directly. A missing node therefore throws `NullReferenceException`, and a value that
		/// cannot be parsed throws `FormatException`. Only the two discharge dates below are
		/// optional.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			rptTar rpt = new rptTar();
            System.Xml.XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int UnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime BeginDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
            int inHouse = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int LOA = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int Hospital = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            // The type selectors are 0/1 attribute strings converted with `Convert.ToInt32`; only
            // the value 1 adds a label to `typeIds` further down.
            int tGeneral = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@General").Value);
            int tNursing   = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Nursing").Value);
            int tMedication  = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Medication").Value);
            int tTherapy = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Therapy").Value);
            int tScheduled = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Type']/@Scheduled").Value);
            int tPRN = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Type']/@PRN").Value);
            int Discharged;
            DateTime maxDate;
            DateTime minDate;
            int FacilityID;
            int SortOrder;
            Velreto.Server.EMRReport rest;
            FieldDefinition fldName;

            // Caps the window at 30 days after the begin date; for example, begin 01/01 and end
            // 03/01 become begin 01/01 and end 01/31. The clamped end date is what the server
            // query and the header both receive.
            if (EndDate > BeginDate.AddDays(30))
            {
                EndDate = BeginDate.AddDays(30);
            }

            // `maxDate` and `minDate` default to the current time, so they keep that value when a
            // discharge bound is absent.
            Discharged = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            maxDate = DateTime.Now;
            minDate = DateTime.Now;
            // A missing or unparsable discharge begin date is swallowed here, leaving `minDate` at
            // `DateTime.Now`; the end date below is handled the same way.
            try
            {
                minDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch { }
            try
            {
                maxDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch { }

            // The facility ID is an attribute of the root Report element, not a Parameter child.
            FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            SortOrder = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            rest = new Velreto.Server.EMRReport();

            // The server call receives every selector plus a key generated from the cached
            // SecurityContext. `ds` must be filled here before `ShowDetail` or `BuildTARData` can
            // read it.
            ds = rest.RptResidentTARbyOrgUnit(UnitID, BeginDate, EndDate, tGeneral, tNursing, tMedication, tTherapy, tScheduled, tPRN, inHouse, Hospital, LOA, Discharged, minDate, maxDate, FacilityID, SortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Takes the flag from the first row only; an empty ShowDetail table throws, and the
            // unboxing cast needs the column to hold an `Int32`.
            ShowDetail = (int)ds.Tables["ShowDetail"].Rows[0]["ShowMARTARDetail"];

            // Labels are appended in this fixed order; for example, General and PRN selected give
            // "General, PRN", and nothing selected gives an empty string.
            if (tGeneral == 1)
            {
                typeIds.Add("General");
            }
            if (tNursing == 1)
            {
                typeIds.Add("Treatment-Nursing");
            }
            if (tMedication == 1)
            {
                typeIds.Add("Treatment-Medication");
            }
            if (tTherapy == 1)
            {
                typeIds.Add("Treatment-Therapy");
            }
            if (tScheduled == 1)
            {
                typeIds.Add("Scheduled");
            }
            if (tPRN == 1)
            {
                typeIds.Add("PRN");
            }
            OrderTypes = string.Format("{0}", string.Join(", ", typeIds.ToArray()));  

            // `ShowDetail` has to be set before this call, because the status rules inside
            // `BuildTARData` read it.
            BuildTARData(BeginDate, EndDate);

            this.GetDocumentationInfo();
            // `dsData` is assigned only after `GetDocumentationInfo`, so it refers to the final
            // TAR plus Detail tables.
            this.dsData = this.tarData;

                // Each header value is written as a formula field's text, so it is wrapped in
                // single quotes to form a string literal in the report formula.
                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Treatment Administration Record (TAR)'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Report #: EMR400'");

                // The facility and user names come from the cached SecurityContext, not from the
                // parameter document.
                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.ToString() + "'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Username: " + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString()  + "'");

                // The display values for unit, status and sort order come from separate
                // OrgUnitName and textvalue attributes, so they can differ from the IDs that were
                // sent to the server.
                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam1"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Unit Selected:  " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value + "'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam2"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Status:  " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'");

                // Both dates print as MM/dd/yyyy; the end date shown is the value after the 30-day
                // clamp.
                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam3"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Begin Date:  " + BeginDate.ToString("MM/dd/yyyy") + "'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam4"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'End Date:  " + EndDate.ToString("MM/dd/yyyy") + "'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam5"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Treatment Order Types:  " + OrderTypes + "'");

                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam6"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'Sort Order:  " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'");

                // The detail flag is passed to the report as the quoted text '0' or '1', not as a
                // number.
                fldName = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldShowDetail"]).DataSource;
                ((FormulaFieldDefinition)fldName).Text = ("'" + ShowDetail + "'");
			
            // The report is bound to `tarData`, so the table names TAR and Detail have to match
            // what the report definition expects.
            rpt.SetDataSource(tarData);
            return (rpt);
		}

		/// <summary>
		/// Builds the "TAR" table, one row per resident episode and per scheduled occurrence
		/// between `BeginDate` and `EndDate`. It adds a placeholder row for each order that
		/// produced no occurrence, and a filler row for each later day that has no row. It then
		/// wraps the table in `tarData` along with a copy of `ds` "Docs".
		/// </summary>
		private void BuildTARData(DateTime BeginDate, DateTime EndDate)
		{
            // Captures the time once, so every past-or-future status decision in this build
            // compares against the same instant.
            DateTime now = DateTime.Now;
            DataTable dt;
            // The column names and types make up the layout the report reads. Values assigned as
            // strings below (ColumnDate, ClinicianID) are converted by the `DataTable` to the
            // column's type.
            dt = new DataTable("TAR");
            dt.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            dt.Columns.Add(new DataColumn("EpisodeNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("Location", typeof(string)));
            dt.Columns.Add(new DataColumn("PrimaryPhysician", typeof(string)));
            dt.Columns.Add(new DataColumn("BirthDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("EpisodeID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("ClientID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("ColumnDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("EMRScheduleID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("EMROrderID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("EMROrderAdministrationID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("EMRScheduleDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("EMROrderDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("SchedDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("SchedHour", typeof(string)));
            dt.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
            dt.Columns.Add(new DataColumn("Clinician", typeof(string)));
            dt.Columns.Add(new DataColumn("ClinicianName", typeof(string)));
            dt.Columns.Add(new DataColumn("TaskType", typeof(string)));
            dt.Columns.Add(new DataColumn("EMROrderAdministrationStatusID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("isPRN", typeof(Int32)));
            dt.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("Allergy", typeof(string)));
            dt.Columns.Add(new DataColumn("Diagnosis", typeof(string)));
            dt.Columns.Add(new DataColumn("UnitName", typeof(string)));
            dt.Columns.Add(new DataColumn("SortOrder", typeof(string)));

            dt.AcceptChanges();

            // These table names must exist in the server result, otherwise the lookups return null
            // and the loops below throw.
            DataTable dtBaseInfo = ds.Tables["BaseInfo"];
            DataTable dtSchedule = ds.Tables["Schedules"];
            DataTable dtAdmin = ds.Tables["Admins"];
            DataTable dtOrders = ds.Tables["Orders"];

            // Each BaseInfo row is one resident episode; its identity fields are copied into every
            // row created for that episode.
            foreach (DataRow row in dtBaseInfo.Rows)
            {
                int episodeID = (int)row["EpisodeID"];
                // Selects this episode's schedules by building a filter expression from the
                // integer ID.
                DataRow[] schedRows = dtSchedule.Select("EpisodeID = " + episodeID);
                DataRow[] ordRows;

                for (int i = 0; i < schedRows.Length; i++)
                {
                    DataRow schedRow = schedRows[i];
                    // Finds the order behind the schedule. Every branch below reads `ordRows[0]`,
                    // so a schedule with no matching order row throws `IndexOutOfRangeException`.
                    ordRows = dtOrders.Select("EpisodeID = " + episodeID + " AND EMROrderID = " + (int)schedRow["EMRORderID"]);

                    // A `RecurrenceFlag` of 0 marks a single-occurrence schedule, which yields
                    // exactly one row. Any other value is expanded through `TaskRecurrence` in the
                    // else branch.
                    if ((int)schedRow["RecurrenceFlag"] == 0)
                    {
                        DataRow newRow = dt.NewRow();

                        // Looks up recordings by episode and schedule ID only. When several exist,
                        // the first one returned supplies the row.
                        DataRow[] adminRows = dtAdmin.Select("EpisodeID = " + episodeID + " AND EMRScheduleID = " + (int)schedRow["EMRTaskScheduleID"]);
                        // When a recording exists, the schedule date, hour, clinician, status and
                        // cancel reason all come from that recording rather than from the
                        // schedule.
                        if(adminRows.Length > 0)
                        {
                            newRow["ResidentName"] = row["ResidentName"].ToString();
                            newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                            newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                            newRow["ResidentName"] = row["ResidentName"].ToString();
                            newRow["Location"] = row["Location"].ToString();
                            newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                            // A null birth date makes the cast throw; the catch leaves the column
                            // empty instead of stopping the build.
                            try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                            catch { }
                            newRow["EpisodeID"] = episodeID;
                            newRow["ClientID"] = (int)row["ClientID"];
                            // The date is written as a string, and the `DateTime` column parses it
                            // back.
                            newRow["ColumnDate"] = adminRows[0]["SchedDate"].ToString();
                            newRow["EMRScheduleID"] = (int)adminRows[0]["EMRScheduleID"];
                            newRow["EMROrderID"] = (int)adminRows[0]["EMROrderID"];
                            newRow["EMROrderAdministrationID"] = (int)adminRows[0]["EMROrderAdministrationID"];
                            newRow["EMRScheduleDate"] = (DateTime)adminRows[0]["EMRScheduleDate"];
                            newRow["OrderDescription"] = ordRows[0]["Description"];
                            newRow["EMROrderDate"] = (DateTime)ordRows[0]["OrderDate"];
                            newRow["SchedDate"] = (DateTime)adminRows[0]["SchedDate"];
                            newRow["SchedHour"] = adminRows[0]["SchedHour"].ToString();
                            newRow["ClinicianID"] = adminRows[0]["ClinicianID"].ToString();
                            newRow["Clinician"] = adminRows[0]["Clinician"].ToString();
                            newRow["ClinicianName"] = adminRows[0]["ClinicianName"].ToString();
                            newRow["TaskType"] = schedRow["TaskType"].ToString();
                            newRow["EMROrderAdministrationStatusID"] = (int)adminRows[0]["EMROrderAdministrationStatusID"];
                            newRow["isPRN"] = (int)ordRows[0]["isPRN"];
                            newRow["xEMRTaskCancelReasonID"] = (int)adminRows[0]["xEMRTaskCancelReasonID"];
                            newRow["Allergy"] = row["Allergy"].ToString();
                            newRow["Diagnosis"] = row["Diagnosis"].ToString();
                            newRow["UnitName"] = row["UnitName"].ToString();
                            newRow["SortOrder"] = row["SortOrder"].ToString();
                        }
                        else
                        {
                            newRow["ResidentName"] = row["ResidentName"].ToString();
                            newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                            newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                            newRow["ResidentName"] = row["ResidentName"].ToString();
                            newRow["Location"] = row["Location"].ToString();
                            newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                            try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                            catch { }
                            newRow["EpisodeID"] = episodeID;
                            newRow["ClientID"] = (int)row["ClientID"];
                            newRow["ColumnDate"] = schedRow["SchedDate"].ToString();
                            newRow["EMRScheduleID"] = (int)schedRow["EMRTaskScheduleID"];
                            newRow["EMROrderID"] = (int)schedRow["EMROrderID"];
                            newRow["EMROrderAdministrationID"] = 0;
                            newRow["EMRScheduleDate"] = (DateTime)schedRow["EMRScheduleDate"];
                            newRow["OrderDescription"] = ordRows[0]["Description"];
                            newRow["EMROrderDate"] = (DateTime)ordRows[0]["OrderDate"];
                            newRow["SchedDate"] = (DateTime)schedRow["SchedDate"];
                            newRow["SchedHour"] = schedRow["SchedHour"].ToString();
                            newRow["ClinicianID"] = 0;
                            newRow["Clinician"] = "";
                            newRow["ClinicianName"] = "";
                            newRow["TaskType"] = schedRow["TaskType"].ToString();
                            // The status depends on the scheduled time and `ShowDetail`. For
                            // example, with `ShowDetail` = 1, a schedule at 08:00 today read at
                            // 10:00 gets 5, and one due tomorrow gets 4. With any other
                            // `ShowDetail` value, both get 1.
                            if ((DateTime)schedRow["EMRScheduleDate"] <= now)
                            {
                                if (ShowDetail == 1)
                                {
                                    newRow["EMROrderAdministrationStatusID"] = 5;
                                }
                                else
                                {
                                    newRow["EMROrderAdministrationStatusID"] = 1;
                                }
                            }
                            else
                            {
                                if (ShowDetail == 1)
                                {
                                    newRow["EMROrderAdministrationStatusID"] = 4;
                                }
                                else
                                {
                                    newRow["EMROrderAdministrationStatusID"] = 1;
                                }
                            }
                            newRow["isPRN"] = (int)ordRows[0]["isPRN"];
                            newRow["xEMRTaskCancelReasonID"] = 0;
                            newRow["Allergy"] = row["Allergy"].ToString();
                            newRow["Diagnosis"] = row["Diagnosis"].ToString();
                            newRow["UnitName"] = row["UnitName"].ToString();
                            newRow["SortOrder"] = row["SortOrder"].ToString();
                        }
                        dt.Rows.Add(newRow);
                    }
                    else
                    {
                        // Recurring schedule: one row is produced for each occurrence that
                        // `GetOccurrences` returns between `BeginDate` and the upper bound
                        // computed next.
                        TaskRecurrence sched = new TaskRecurrence();

                        // The upper bound starts at the report end date. If the schedule ends
                        // earlier, the bound moves to 23:59:59 on that day; for example, end date
                        // 01/31 and schedule EndDate 01/20 give 01/20 23:59:59. A null EndDate
                        // makes the cast throw, which leaves the bound unchanged.
                        DateTime maxDate = EndDate;
                        try
                        {
                            if (maxDate > (DateTime)schedRow["EndDate"])
                            {
                                maxDate = Convert.ToDateTime(schedRow["EndDate"]);
                                maxDate = maxDate.AddHours(23);
                                maxDate = maxDate.AddMinutes(59);
                                maxDate = maxDate.AddSeconds(59);
                            }
                        }
                        catch { }
                        // An order discontinued before the current bound cuts the occurrences off
                        // at its exact discontinue time; a null discontinue date is skipped
                        // through the catch.
                        try
                        {
                            if (maxDate > (DateTime)ordRows[0]["DiscontinueDate"])
                            {
                                maxDate = (DateTime)ordRows[0]["DiscontinueDate"];
                            }
                        }
                        catch { }

                        // The Recurrence column text is handed to `TaskRecurrence`, which decides
                        // the occurrence times inside the window.
                        foreach (DateTime s in sched.GetOccurrences(BeginDate, maxDate, schedRow["Recurrence"].ToString()))
                        {
                            DataRow newRow = dt.NewRow();

                            // Matches a recording to this exact occurrence by also filtering on
                            // `EMRScheduleDate`. The occurrence is embedded in the filter as its
                            // default `DateTime` string, so it has to equal the stored schedule
                            // time.
                            DataRow[] adminRows = dtAdmin.Select("EpisodeID = " + episodeID + " AND EMRScheduleID = " + schedRow["EMRTaskScheduleID"] + " AND EMRScheduleDate = '" + s + "'");
                            if (adminRows.Length > 0)
                            {
                                newRow["ResidentName"] = row["ResidentName"].ToString();
                                newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                                newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                                newRow["ResidentName"] = row["ResidentName"].ToString();
                                newRow["Location"] = row["Location"].ToString();
                                newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                                try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                                catch { }
                                newRow["EpisodeID"] = episodeID;
                                newRow["ClientID"] = (int)row["ClientID"];
                                newRow["ColumnDate"] = adminRows[0]["SchedDate"].ToString();
                                newRow["EMRScheduleID"] = (int)adminRows[0]["EMRScheduleID"];
                                newRow["EMROrderID"] = (int)adminRows[0]["EMROrderID"];
                                newRow["EMROrderAdministrationID"] = (int)adminRows[0]["EMROrderAdministrationID"];
                                newRow["EMRScheduleDate"] = (DateTime)adminRows[0]["EMRScheduleDate"];
                                newRow["OrderDescription"] = ordRows[0]["Description"];
                                newRow["EMROrderDate"] = (DateTime)ordRows[0]["OrderDate"];
                                newRow["SchedDate"] = (DateTime)adminRows[0]["SchedDate"];
                                newRow["SchedHour"] = adminRows[0]["SchedHour"].ToString();
                                newRow["ClinicianID"] = adminRows[0]["ClinicianID"].ToString();
                                newRow["Clinician"] = adminRows[0]["Clinician"].ToString();
                                newRow["ClinicianName"] = adminRows[0]["ClinicianName"].ToString();
                                newRow["TaskType"] = schedRow["TaskType"].ToString();
                                newRow["EMROrderAdministrationStatusID"] = (int)adminRows[0]["EMROrderAdministrationStatusID"];
                                newRow["isPRN"] = (int)ordRows[0]["isPRN"];
                                newRow["xEMRTaskCancelReasonID"] = (int)adminRows[0]["xEMRTaskCancelReasonID"];
                                newRow["Allergy"] = row["Allergy"].ToString();
                                newRow["Diagnosis"] = row["Diagnosis"].ToString();
                                newRow["UnitName"] = row["UnitName"].ToString();
                                newRow["SortOrder"] = row["SortOrder"].ToString();
                            }
                            else
                            {
                                newRow["ResidentName"] = row["ResidentName"].ToString();
                                newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                                newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                                newRow["ResidentName"] = row["ResidentName"].ToString();
                                newRow["Location"] = row["Location"].ToString();
                                newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                                try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                                catch { }
                                newRow["EpisodeID"] = episodeID;
                                newRow["ClientID"] = (int)row["ClientID"];
                                // The occurrence is formatted and parsed again, which drops the
                                // time for ColumnDate and SchedDate and keeps it to the second for
                                // `EMRScheduleDate`. SchedHour becomes text such as "9:00AM".
                                newRow["ColumnDate"] = DateTime.Parse(s.ToString("MM/dd/yyyy"));
                                newRow["EMRScheduleID"] = (int)schedRow["EMRTaskScheduleID"];
                                newRow["EMROrderID"] = (int)schedRow["EMROrderID"];
                                newRow["EMROrderAdministrationID"] = 0;
                                newRow["EMRScheduleDate"] = DateTime.Parse(s.ToString("MM/dd/yyyy HH:mm:ss"));
                                newRow["OrderDescription"] = ordRows[0]["Description"];
                                newRow["EMROrderDate"] = (DateTime)ordRows[0]["OrderDate"];
                                newRow["SchedDate"] = DateTime.Parse(s.ToString("MM/dd/yyyy"));
                                newRow["SchedHour"] = s.ToString("h:mmtt");
                                newRow["ClinicianID"] = 0;
                                newRow["Clinician"] = "";
                                newRow["ClinicianName"] = "";
                                newRow["TaskType"] = schedRow["TaskType"].ToString();
                                // Same status rule as for single schedules, but comparing the
                                // occurrence time itself with the captured now.
                                if (s <= now)
                                {
                                    if(ShowDetail == 1)
                                    {
                                        newRow["EMROrderAdministrationStatusID"] = 5;
                                    }
                                    else
                                    {
                                        newRow["EMROrderAdministrationStatusID"] = 1;
                                    }
                                }
                                else
                                {
                                    if (ShowDetail == 1)
                                    {
                                        newRow["EMROrderAdministrationStatusID"] = 4;
                                    }
                                    else
                                    {
                                        newRow["EMROrderAdministrationStatusID"] = 1;
                                    }
                                    
                                }
                                newRow["isPRN"] = (int)ordRows[0]["isPRN"];
                                newRow["xEMRTaskCancelReasonID"] = 0;
                                newRow["Allergy"] = row["Allergy"].ToString();
                                newRow["Diagnosis"] = row["Diagnosis"].ToString();
                                newRow["UnitName"] = row["UnitName"].ToString();
                                newRow["SortOrder"] = row["SortOrder"].ToString();
                            }
                            dt.Rows.Add(newRow);
                        }
                    } // END if ((int)schedRow["RecurrenceFlag"] == 0)
                } // END for loop(schedRows)

                // Second pass over all of this episode's orders: any order with no row from the
                // schedule pass still gets one line on the report.
                ordRows = dtOrders.Select("EpisodeID = " + episodeID);
                for (int i = 0; i < ordRows.Length; i++)
                {
                    DataRow ordRow = ordRows[i];
                    // Checks the rows already added to `dt` for this episode and order.
                    DataRow[] rows = dt.Select("EpisodeID = " + episodeID + " AND EMROrderID = " + (int)ordRow["EMROrderID"]);

                    if (rows.Length == 0)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["ResidentName"] = row["ResidentName"].ToString();
                        newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                        newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                        newRow["ResidentName"] = row["ResidentName"].ToString();
                        newRow["Location"] = row["Location"].ToString();
                        newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                        try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                        catch { }
                        // The placeholder sits on the report begin date, with schedule ID and
                        // administration ID set to 0.
                        newRow["ColumnDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy"));
                        newRow["EMRScheduleID"] = 0;
                        newRow["EMROrderID"] = (int)ordRow["EMROrderID"];
                        newRow["EMROrderAdministrationID"] = 0;
                        newRow["EMRScheduleDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy HH:mm:ss"));
                        newRow["OrderDescription"] = ordRow["Description"];
                        newRow["EMROrderDate"] = (DateTime)ordRow["OrderDate"];
                        newRow["SchedDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy"));
                        // The hour cell shows a label instead of a time: "US" by default, "PRN"
                        // when `isPRN` is 1, and "SNR" when `ScheduleNotRequired` is 1. SNR wins
                        // when both flags are set, because it is checked last.
                        newRow["SchedHour"] = "US";
                        if ((int)ordRow["isPRN"] == 1)
                        {
                            newRow["SchedHour"] = "PRN";
                        }
                        if ((int)ordRow["ScheduleNotRequired"] == 1)
                        {
                            newRow["SchedHour"] = "SNR";
                        }
                        newRow["EMROrderAdministrationStatusID"] = 1;
                        newRow["isPRN"] = (int)ordRow["isPRN"];
                        newRow["Allergy"] = row["Allergy"].ToString();
                        newRow["Diagnosis"] = row["Diagnosis"].ToString();
                        newRow["UnitName"] = row["UnitName"].ToString();
                        newRow["SortOrder"] = row["SortOrder"].ToString();
                        dt.Rows.Add(newRow);
                    }
                } // END for loop (ordRows)

                // Adds a filler row for each of the 30 days after `BeginDate` that has no row for
                // this episode; for example, begin 01/01 checks 01/02 through 01/31. The begin
                // date itself is not checked here.
                DateTime columnDate = BeginDate;
                for (int i = 0; i < 30; i++)
                {
                    columnDate = columnDate.AddDays(1);
                    // The day is embedded in the filter as its default `DateTime` string, and it
                    // matches ColumnDate values equal to that exact date and time.
                    DataRow[] rows = dt.Select("EpisodeID = " + episodeID + " AND ColumnDate = '" + columnDate + "'");
                    if (rows.Length == 0)
                    {
                        // A filler row carries only the resident's identity fields and the day, so
                        // the report can still draw that day for the resident.
                        DataRow newRow = dt.NewRow();
                        newRow["ResidentName"] = row["ResidentName"].ToString();
                        newRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                        newRow["ResidentNumber"] = row["ResidentNumber"].ToString();
                        newRow["ResidentName"] = row["ResidentName"].ToString();
                        newRow["Location"] = row["Location"].ToString();
                        newRow["PrimaryPhysician"] = row["PrimaryPhysician"].ToString();
                        try { newRow["BirthDate"] = (DateTime)row["BirthDate"]; }
                        catch { }
                        newRow["ColumnDate"] = columnDate;
                        newRow["Allergy"] = row["Allergy"].ToString();
                        newRow["Diagnosis"] = row["Diagnosis"].ToString();
                        newRow["UnitName"] = row["UnitName"].ToString();
                        newRow["SortOrder"] = row["SortOrder"].ToString();
                        dt.Rows.Add(newRow);
                    }
                }
            }
            // Commits the added rows, so the table enters the data set with no pending changes.
            dt.AcceptChanges();
            dt.AcceptChanges();
            tarData = new DataSet("TAR");
            tarData.Tables.Add(dt);
            
            // A `DataTable` can belong to only one `DataSet`, so "Docs" is added as a copy, and
            // `ds` keeps its own table.
            tarData.Tables.Add(ds.Tables["Docs"].Copy());
            tarData.AcceptChanges();
		}

        /// <summary>
        /// Flattens each row of the copied "Docs" table into rows of a new "Detail" table. It then
        /// removes "Docs" from `tarData` and adds "Detail", so it has to run after `BuildTARData`.
        /// </summary>
        private void GetDocumentationInfo()
        {
            DataTable dtDetail = tarData.Tables["Docs"];

            DataTable dt = new DataTable("Detail");
            dt.Columns.Add(new DataColumn("EMROrderID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("EMRTaskStatusID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("DocumentID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("StatusDate", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("Clinician", typeof(string)));
            dt.Columns.Add(new DataColumn("Detail", typeof(string)));
            dt.AcceptChanges();

            // A Docs row with a non-empty CancelReason becomes a cancellation line. Every other
            // Docs row is expanded from its Fields XML.
            foreach (DataRow dr in dtDetail.Rows)
            {
                if (dr["CancelReason"].ToString().Length > 0)
                {
                    // Only one cancellation line is kept per `EMRTaskStatusID`; later Docs rows
                    // with the same status ID are skipped.
                    DataRow[] cancelRows = dt.Select("EMRTaskStatusID = " + (int)dr["EMRTaskStatusID"]);
                    if (cancelRows.Length == 0)
                    {
                        DataRow cancelRow = dt.NewRow();
                        cancelRow["EMROrderID"] = (int)dr["EMROrderID"];
                        cancelRow["EMRTaskStatusID"] = (int)dr["EMRTaskStatusID"];
                        cancelRow["ResidentNumber"] = dr["ResidentNumber"].ToString();
                        cancelRow["DocumentID"] = (int)dr["DocumentID"];
                        cancelRow["TaskDate"] = (DateTime)dr["TaskDate"];
                        // The StatusDate column holds text, so a cancellation shows the word
                        // "Cancelled" in place of a date.
                        cancelRow["StatusDate"] = "Cancelled";
                        cancelRow["OrderDescription"] = dr["OrderDescription"].ToString();
                        cancelRow["Clinician"] = dr["Clinician"].ToString();
                        cancelRow["Detail"] = dr["CancelReason"].ToString();
                        dt.Rows.Add(cancelRow);
                    }
                }
                else
                {
                    // Fields holds XML; malformed content makes `LoadXml` throw, and nothing here
                    // catches it.
                    XmlDocument dom = new XmlDocument();
                    dom.LoadXml(dr["Fields"].ToString());
                    // Only documentation/set elements whose documentId equals this row's
                    // `DocumentID` are used; sets for other documents in the same XML are ignored.
                    foreach (XmlNode titleNode in dom.SelectNodes("documentation/set"))
                    {
                        int documentID = Convert.ToInt32(titleNode.Attributes["documentId"].Value);
                        if ((int)dr["DocumentID"] == documentID)
                        {
                            // Each requiredField in the matching set becomes one Detail row. Its
                            // text is name=value; for example, name "Site" and value "Left arm"
                            // give "Site=Left arm".
                            foreach (XmlNode set in titleNode.SelectNodes("requiredField"))
                            {
                                DataRow row = dt.NewRow();
                                row["EMROrderID"] = (int)dr["EMROrderID"];
                                row["EMRTaskStatusID"] = (int)dr["EMRTaskStatusID"];
                                row["ResidentNumber"] = dr["ResidentNumber"].ToString();
                                row["DocumentID"] = (int)dr["DocumentID"];
                                row["TaskDate"] = (DateTime)dr["TaskDate"];
                                // Modification time in 12-hour form, for example "01/05/2024
                                // 09:30AM".
                                row["StatusDate"] = Convert.ToDateTime(dr["ModifyDate"]).ToString("MM/dd/yyyy hh:mmtt");
                                row["OrderDescription"] = dr["OrderDescription"].ToString();
                                row["Clinician"] = dr["Clinician"].ToString();
                                row["Detail"] = set.Attributes["name"].Value.ToString() + "=" + set.Attributes["value"].Value.ToString();
                                dt.Rows.Add(row);
                            }
                        }
                    }
                }
            }
            dt.AcceptChanges();
            // After the swap, `tarData` holds TAR and Detail, which are the tables `GetReport`
            // binds to the report.
            tarData.Tables.Remove("Docs");
            tarData.Tables.Add(dt);
        }
	}
}
