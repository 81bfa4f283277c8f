/*
 * Builds a medication administration record report. GetReport parses an XML parameter string,
 * fetches resident, schedule, administration, order, comment and documentation tables from the
 * server report service, and binds the result to the rptMar report and its subreports.
 * BuildMARData flattens those tables into one "MAR" table, with a row for each one-time schedule,
 * recurrence occurrence, unscheduled order and uncovered day. GetDocumentationInfo swaps the raw
 * "Docs" table for a "Detail" table of cancel reasons and documented fields, and FillCommentsTable
 * merges everything into the typed dsMAR. The steps share the ds, marData and ShowDetail fields,
 * so they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
    public class RMar
    {
        /// <summary>
        /// Report dataset built by BuildMARData with tables MAR, CPComments and Docs.
        /// GetDocumentationInfo later replaces Docs with Detail, and FillCommentsTable merges the
        /// result into the typed dsMAR.
        /// </summary>
        private DataSet marData;
        /// <summary>
        /// Raw result of the server call in GetReport. BuildMARData reads its BaseInfo, Schedules,
        /// Admins, Orders, CPComments and Docs tables, and GetDocumentationInfo reads Admins again.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Typed dataset that was bound to the report, kept here after GetReport returns so callers
        /// can read the same data.
        /// </summary>
        public DataSet dsData;
        /// <summary>
        /// Order-type labels chosen by the Scheduled, Treatment and PRNs flags in GetReport, joined
        /// into OrderTypes for the parameter header.
        /// </summary>
        private List<string> typeIds = new List<string>();
        private string OrderTypes = "";
        /// <summary>
        /// Read from the server's ShowDetail table. A value of 1 makes rows with no administration
        /// show as incomplete or empty; any other value shows them as scheduled.
        /// </summary>
        private int ShowDetail = 0;


        public RMar()
        {

        }

        /// <summary>
        /// Every attribute read below through SelectSingleNode(...).Value is required, except the
        /// two discharge dates. A missing node returns null, and reading Value on it throws a
        /// NullReferenceException out of this method; unparseable numbers or dates throw as well.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            rptMar rpt = new rptMar();

            XmlDocument xmldoc = new XmlDocument();
            // Params must be well-formed XML, or LoadXml throws an XmlException.
            xmldoc.LoadXml(Params);

            // Each report parameter is a Parameter element under Report, picked by its name
            // attribute, with its values held in further attributes.
            int OrgUnitID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime BeginDate = DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
            int LOA = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int Hospital = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int InHouse = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());

            // These flags arrive as strings, and a value of 1 selects the order type. They are
            // used both for the server query and for the typeIds list built after it.
            int Scheduled = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Medication Order Type']/@Scheduled-Medication").Value);
            int Treatment = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Medication Order Type']/@Treatment-Medication").Value);
            int PRNs = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Medication Order Type']/@PRNs").Value);

            // Caps the range at 30 days after the begin date, e.g. Begin 03/01 and End 04/15
            // becomes End 03/31. The filler loop in BuildMARData always covers 31 day columns,
            // begin day included, which matches this cap.
            if (EndDate > BeginDate.AddDays(30)) // Validate for passing 30 days
            {
                EndDate = BeginDate.AddDays(30);
            }

            int Discharged = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // Both discharge dates default to the current time. Any failure reading the optional
            // attributes, such as a missing node or an unparseable date, is swallowed by the empty
            // catch blocks and keeps that default.
            DateTime EndDischargeDate = DateTime.Now;
            DateTime BeginDischargeDate = DateTime.Now;
            try
            {
                BeginDischargeDate = DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch { }
            try
            {
                EndDischargeDate = DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch { }

            // FacilityID is an attribute of the root Report element rather than of a Parameter
            // element.
            int facilityId = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int IncludeDispensable = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Show Dispensable Detail']/@IncludeDispensable").Value);

            Velreto.Server.EMRReport _report = new Velreto.Server.EMRReport();
            // The key comes from the SecurityContext held in the client cache. ds must be filled
            // here before BuildMARData and GetDocumentationInfo run, since both read it.
            this.ds = _report.RptResidentMARbyOrgUnit(OrgUnitID, BeginDate, EndDate, Scheduled, Treatment, PRNs, InHouse, Hospital, LOA, Discharged, BeginDischargeDate, EndDischargeDate, facilityId, SortOrder, IncludeDispensable, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Only the first row of the ShowDetail table is read, and the unboxing cast requires
            // the column to hold an int.
            ShowDetail = (int)ds.Tables["ShowDetail"].Rows[0]["ShowMARTARDetail"];

            if (Scheduled == 1) typeIds.Add("Scheduled-Medication");
            if (Treatment == 1) typeIds.Add("Treatment-Medication");
            if (PRNs == 1) typeIds.Add("PRN");
            // For example, Scheduled = 1, Treatment = 0 and PRNs = 1 give "Scheduled-Medication,
            // PRN"; with no flags set the string is empty.
            OrderTypes = string.Format("{0}", string.Join(", ", typeIds.ToArray()));

            // Order matters here: BuildMARData creates marData with its Docs table,
            // GetDocumentationInfo replaces Docs with Detail, and only then is marData merged into
            // the typed dataset.
            BuildMARData(BeginDate, EndDate);
            GetDocumentationInfo();

            dsMAR CrystalData = FillCommentsTable(this.marData);
            dsData = CrystalData;

            // Crystal formula text must be a quoted string literal, so the value is wrapped in
            // single quotes and each apostrophe inside it is doubled to keep the literal intact.
            rpt.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.ToString().Replace("'", "''") + "'";
            rpt.ReportDefinition.ReportObjects["ReportNumber"].DataSource.Text = "'Report #: EMR401'";
            rpt.ReportDefinition.ReportObjects["fldUser"].DataSource.Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            rpt.ReportDefinition.ReportObjects["fldParam1"].DataSource.Text = "'Unit Selected:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            rpt.ReportDefinition.ReportObjects["fldParam2"].DataSource.Text = "'Status:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.ToString() + "'";
            rpt.ReportDefinition.ReportObjects["fldParam3"].DataSource.Text = "'Begin Date:  " + BeginDate.ToString("MM/dd/yyyy") + "'";
            // This is the capped EndDate. The 23:59:59 extension in BuildMARData changes only that
            // method's own copy of the value, so the header shows the date alone.
            rpt.ReportDefinition.ReportObjects["fldParam4"].DataSource.Text = "'End Date:  " + EndDate.ToString("MM/dd/yyyy") + "'";
            rpt.ReportDefinition.ReportObjects["fldParam5"].DataSource.Text = "'Medication Order Types: " + OrderTypes + "'";
            rpt.ReportDefinition.ReportObjects["fldParam6"].DataSource.Text = "'Sort Order:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + "'";
            // Sends ShowDetail as a string literal such as '1', so the report layout can switch on
            // it.
            rpt.ReportDefinition.ReportObjects["fldShowDetail"].DataSource.Text = "'" + ShowDetail + "'";

            // The main report and the signatures subreport both read the flattened MAR table
            // through a table named TAR. Comments gets the comment rows plus MAR, and Instructions
            // gets the Detail rows built by GetDocumentationInfo.
            rpt.Database.Tables["TAR"].SetDataSource(CrystalData.Tables["MAR"]);

            rpt.Subreports["signatures"].Database.Tables["TAR"].SetDataSource(CrystalData.Tables["MAR"]);

            rpt.Subreports["Comments"].Database.Tables["CPComments"].SetDataSource(CrystalData.Tables["CPComments"]);
            rpt.Subreports["Comments"].Database.Tables["MAR"].SetDataSource(CrystalData.Tables["MAR"]);

            rpt.Subreports["Instructions"].Database.Tables["Detail"].SetDataSource(CrystalData.Tables["Detail"]);

            return rpt;
        }

        /// <summary>
        /// Merging copies the untyped MAR, CPComments and Detail tables into the typed dsMAR by
        /// table name. The column names built in BuildMARData and GetDocumentationInfo must
        /// therefore match those in dsMAR.
        /// </summary>
        private dsMAR FillCommentsTable(DataSet ds)
        {
            dsMAR d = new dsMAR();
            d.Merge(ds);

            // Select() with no filter returns all current rows as an array, so the rows can be
            // edited inside the loop without changing the collection being enumerated.
            foreach (dsMAR.CPCommentsRow row in (dsMAR.CPCommentsRow[])d.CPComments.Select())
            {
                string Filter = string.Format("CPCommentsID={0}", row.CPCommentsID);
                // Clinicians and Disciplines are filled from the XREF link tables of the merged
                // dataset, using the same filter on the comment id.
                row.Clinicians = GetClinicianInfo(Filter, d);
                row.Disciplines = GetDisciplineInfo(Filter, d);
                // Replaces the stored Base64 text with the decoded RTF in place. An invalid Base64
                // value throws here and aborts the whole report.
                row.CommentRTF = DecodeRTF(row.CommentRTF);
            }
            // Marks the edited comment rows as unchanged, so the typed dataset carries no pending
            // modifications.
            d.CPComments.AcceptChanges();
            return d;
        }

        /// <summary>
        /// Collects the distinct DisciplineText values of the comment's link rows in first-seen
        /// order and joins them with a bare comma, e.g. A, B, A gives "A,B". No matching rows yield
        /// an empty string.
        /// </summary>
        private string GetDisciplineInfo(string filter, dsMAR commentData)
        {
            List<string> discipline = new List<string>();

            DataRow[] drs = commentData.XREFCPCommentsDiscipline.Select(filter);

            foreach (DataRow dr in drs)
            {
                if (!discipline.Contains(dr["DisciplineText"].ToString()))
                {
                    discipline.Add(dr["DisciplineText"].ToString());
                }
            }

            return string.Join(",", discipline.ToArray());
        }

        /// <summary>
        /// Builds "first last" for each linked clinician, drops duplicates in first-seen order and
        /// joins the names with a bare comma. No matches yield an empty string.
        /// </summary>
        private string GetClinicianInfo(string filter, dsMAR commentData)
        {
            List<string> clin = new List<string>();

            DataRow[] drs = commentData.XREFCPCommentsClinician.Select(filter);
            foreach (DataRow dr in drs)
            {
                string c = string.Format("{0} {1}", dr["ClinicianFirstName"].ToString(), dr["ClinicianLastName"].ToString());
                // Each apostrophe becomes the HTML entity &#39; before the duplicate check, so
                // names are compared in their replaced form.
                c = c.Replace("'", "&#39;");
                if (!clin.Contains(c)) clin.Add(c);
            }

            return string.Join(",", clin.ToArray());
        }

        /// <summary>
        /// Decodes the Base64 text to bytes and reads them as ASCII, so any byte above 127 turns
        /// into '?'. A malformed Base64 string throws a FormatException.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            return System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(CodedRTF));
        }

        /// <summary>
        /// ColumnDate on each row is the day column the report places it under. Every row added to
        /// clone also carries the resident fields of its BaseInfo row, so columns can be grouped
        /// per resident.
        /// </summary>
        private void BuildMARData(DateTime BeginDate, DateTime EndDate)
        {
            // Captured once, so every placeholder row is judged against the same instant when
            // choosing between past and future status.
            DateTime curDate = DateTime.Now;

            // Moves the end to the last second of its day, e.g. 03/31 00:00:00 becomes 03/31
            // 23:59:59, so occurrences later on the final day still fall inside the range.
            EndDate = EndDate.AddHours(23);
            EndDate = EndDate.AddMinutes(59);
            EndDate = EndDate.AddSeconds(59);

            // Named "MAR" so that the Merge in FillCommentsTable maps it onto the typed dsMAR.MAR
            // table and the report bindings find it.
            DataTable clone = new DataTable("MAR");
            clone.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            clone.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            clone.Columns.Add(new DataColumn("EpisodeNumber", typeof(string)));
            clone.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            clone.Columns.Add(new DataColumn("Location", typeof(string)));
            clone.Columns.Add(new DataColumn("PrimaryPhysician", typeof(string)));
            clone.Columns.Add(new DataColumn("BirthDate", typeof(DateTime)));
            clone.Columns.Add(new DataColumn("ColumnDate", typeof(DateTime)));
            clone.Columns.Add(new DataColumn("EMROrderAdministrationID", typeof(int)));
            clone.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            clone.Columns.Add(new DataColumn("EMRScheduleDate", typeof(DateTime)));
            clone.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            clone.Columns.Add(new DataColumn("OrderDate", typeof(DateTime)));
            clone.Columns.Add(new DataColumn("isPRN", typeof(int)));
            clone.Columns.Add(new DataColumn("SchedDate", typeof(DateTime)));
            clone.Columns.Add(new DataColumn("SchedHour", typeof(string)));
            clone.Columns.Add(new DataColumn("Clinician", typeof(string)));
            clone.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
            clone.Columns.Add(new DataColumn("ClinicianName", typeof(string)));
            clone.Columns.Add(new DataColumn("TaskType", typeof(string)));
            clone.Columns.Add(new DataColumn("OrderType", typeof(string)));
            clone.Columns.Add(new DataColumn("TreatmentType", typeof(string)));
            clone.Columns.Add(new DataColumn("xEMRScheduleStatusID", typeof(int)));
            clone.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(int)));
            clone.Columns.Add(new DataColumn("Allergy", typeof(string)));
            clone.Columns.Add(new DataColumn("Diagnosis", typeof(string)));
            clone.Columns.Add(new DataColumn("UnitName", typeof(string)));
            clone.Columns.Add(new DataColumn("SortOrder", typeof(string)));
            clone.Columns.Add(new DataColumn("OrderDiagnosis", typeof(string)));
            clone.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(int)));
            clone.AcceptChanges();

            DataTable baseInfo = ds.Tables["BaseInfo"];
            DataTable schedules = ds.Tables["Schedules"];
            DataTable admins = ds.Tables["Admins"];
            DataTable orders = ds.Tables["Orders"];

            // Each BaseInfo row is one resident episode. Its rows are produced in three passes:
            // schedules first, then orders without a schedule, then blank days.
            foreach (DataRow baseRow in baseInfo.Rows)
            {
                int episodeId = (int)baseRow["EpisodeID"];

                DataRow[] schedRows = schedules.Select("EpisodeID = '" + episodeId.ToString() + "'");
                for (int i = 0; i < schedRows.Length; i++)
                {
                    DataRow schedRow = schedRows[i];
                    // Every schedule is expected to have its order in Orders. orderRows[0] is read
                    // below without a length check, so a schedule whose order is absent throws an
                    // IndexOutOfRangeException.
                    DataRow[] orderRows = orders.Select("EpisodeID = '" + episodeId.ToString() + "' AND EMROrderID = " + (int)schedRow["EMRORderID"]);

                    // A RecurrenceFlag of 0 marks a one-time schedule, which yields exactly one
                    // row. Any other value expands the schedule's Recurrence text into one row per
                    // occurrence.
                    if ((int)schedRow["RecurrenceFlag"] == 0)
                    {
                        // non recurrence rows
                        DataRow newRow;
                        newRow = clone.NewRow();

                        // When an administration exists for this schedule, the first match
                        // supplies the date, clinician and status. Otherwise a placeholder row is
                        // built from the schedule itself.
                        DataRow[] adminRows = admins.Select("EpisodeID = '" + episodeId.ToString() + "' AND EMRScheduleID = " + (int)schedRow["EMRTaskScheduleID"]);
                        if (adminRows.Length > 0)
                        {
                            newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                            newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                            newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                            newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                            newRow["Location"] = baseRow["Location"].ToString();
                            newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                            newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                            // Casting DBNull to DateTime throws, so a resident without a birth
                            // date leaves the column null instead of failing the report.
                            try
                            {
                                newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                            }
                            catch
                            {
                            }

                            // Values from the administration row take precedence: its SchedDate
                            // sets the day column, and its status and cancel reason are copied as
                            // recorded.
                            newRow["ColumnDate"] = adminRows[0]["SchedDate"].ToString();
                            newRow["EMROrderAdministrationID"] = adminRows[0]["EMROrderAdministrationID"].ToString();
                            newRow["EMROrderID"] = (int)adminRows[0]["EMROrderID"];
                            newRow["EMRScheduleDate"] = (DateTime)adminRows[0]["EMRScheduleDate"];
                            newRow["OrderDescription"] = orderRows[0]["Description"];
                            newRow["OrderDate"] = (DateTime)orderRows[0]["OrderDate"];
                            newRow["isPRN"] = (int)orderRows[0]["isPRN"];
                            newRow["SchedDate"] = (DateTime)adminRows[0]["SchedDate"];
                            newRow["SchedHour"] = adminRows[0]["SchedHour"].ToString();
                            newRow["TaskType"] = (int)schedRow["TaskType"];
                            newRow["Clinician"] = adminRows[0]["Clinician"].ToString();
                            newRow["ClinicianID"] = adminRows[0]["ClinicianID"].ToString();
                            newRow["ClinicianName"] = adminRows[0]["ClinicianName"].ToString();
                            newRow["OrderType"] = orderRows[0]["OrderType"].ToString();
                            newRow["TreatmentType"] = schedRow["TreatmentType"].ToString();
                            newRow["xEMRScheduleStatusID"] = adminRows[0]["EMROrderAdministrationStatusID"].ToString();
                            newRow["xEMRTaskCancelReasonID"] = (int)adminRows[0]["xEMRTaskCancelReasonID"];
                            newRow["Allergy"] = baseRow["Allergy"].ToString();
                            newRow["Diagnosis"] = baseRow["Diagnosis"].ToString();
                            newRow["UnitName"] = baseRow["UnitName"].ToString();
                            newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                            newRow["OrderDiagnosis"] = orderRows[0]["OrderDiagnosis"].ToString();
                            newRow["EMRTaskScheduleID"] = (int)adminRows[0]["EMRScheduleID"];
                        }
                        else
                        {
                            newRow["UnitName"] = baseRow["UnitName"].ToString();
                            newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                            newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                            newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                            newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                            newRow["Location"] = baseRow["Location"].ToString();
                            newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                            try
                            {
                                newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                            }
                            catch
                            {
                            }

                            newRow["ColumnDate"] = schedRow["SchedDate"].ToString();
                            // An EMROrderAdministrationID of 0, a ClinicianID of 0 and empty
                            // clinician strings mark a row with no recorded administration.
                            newRow["EMROrderAdministrationID"] = 0;
                            newRow["EMROrderID"] = (int)schedRow["EMROrderID"];
                            newRow["EMRScheduleDate"] = (DateTime)schedRow["EMRScheduleDate"];
                            newRow["OrderDescription"] = orderRows[0]["Description"];
                            newRow["OrderDate"] = (DateTime)orderRows[0]["OrderDate"];
                            newRow["isPRN"] = (int)orderRows[0]["isPRN"];
                            newRow["SchedDate"] = (DateTime)schedRow["SchedDate"];
                            newRow["SchedHour"] = schedRow["SchedHour"].ToString();
                            newRow["TaskType"] = (int)schedRow["TaskType"];
                            newRow["ClinicianID"] = 0;
                            newRow["Clinician"] = "";
                            newRow["ClinicianName"] = "";
                            newRow["OrderType"] = orderRows[0]["OrderType"].ToString();
                            newRow["TreatmentType"] = schedRow["TreatmentType"].ToString();
                            // Status of an unadministered row: with ShowDetail 1, a time at or
                            // before now gives TaskIncomplete and a later time gives TaskEmpty.
                            // With any other ShowDetail value, both cases give TaskScheduled.
                            if ((DateTime)schedRow["EMRScheduleDate"] <= curDate)
                            {
                                if (ShowDetail == 1)
                                {
                                    newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskIncomplete;
                                }
                                else
                                {
                                    newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskScheduled;
                                }
                            }
                            else
                            {
                                if (ShowDetail == 1)
                                {
                                    newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskEmpty;
                                }
                                else
                                {
                                    newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskScheduled;
                                }

                            }
                            newRow["xEMRTaskCancelReasonID"] = 0;
                            newRow["Allergy"] = baseRow["Allergy"].ToString();
                            newRow["Diagnosis"] = baseRow["Diagnosis"].ToString();
                            newRow["UnitName"] = baseRow["UnitName"].ToString();
                            newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                            newRow["OrderDiagnosis"] = orderRows[0]["OrderDiagnosis"].ToString();
                            newRow["EMRTaskScheduleID"] = (int)schedRow["EMRTaskScheduleID"];
                        }

                        clone.Rows.Add(newRow);

                    }
                    else  // recurrence rows
                    {
                        TaskRecurrence tr = new TaskRecurrence();

                        // The cutoff starts at the report end, can shrink to the schedule's end
                        // day or the order's discontinue date, and can then grow back to the
                        // latest administration. For example, report end 03/31 23:59:59, schedule
                        // end 03/20 and discontinue 03/15 08:00 give 03/15 08:00; an
                        // administration at 03/15 09:00 moves the cutoff to 03/15 09:00.
                        DateTime cutOff = EndDate;

                        try
                        {
                            // A null schedule end date fails the cast, and the catch keeps the
                            // current cutoff. A present end date is extended to 23:59:59 so that
                            // its whole day counts.
                            if (cutOff > (DateTime)schedRow["EndDate"])
                            {
                                DateTime dt = Convert.ToDateTime(schedRow["EndDate"]);
                                dt = dt.AddHours(23);
                                dt = dt.AddMinutes(59);
                                cutOff = dt.AddSeconds(59);
                            }
                        }
                        catch { }
                        try
                        {
                            // The discontinue time is used as is, without being extended to the
                            // end of its day.
                            if (cutOff > (DateTime)orderRows[0]["DiscontinueDate"])
                            {
                                cutOff = (DateTime)orderRows[0]["DiscontinueDate"];
                            }
                        }
                        catch { }

                        // Sorted newest first, so adminView[0] is the latest administration of
                        // this schedule, whatever its status.
                        DataView adminView = new DataView(admins, "EMRScheduleID = " + (int)schedRow["EMRTaskScheduleID"], "EMRScheduleDate DESC", DataViewRowState.CurrentRows);
                        if (adminView.Count > 0)
                        {
                            // Extends the cutoff only when the newest administration is later than
                            // it, so occurrences up to that administration are still generated
                            // after a discontinuation.
                            if ((DateTime)adminView[0]["EMRScheduleDate"] > cutOff)
                            {
                                cutOff = (DateTime)adminView[0]["EMRScheduleDate"];
                            }
                        }

                        // TaskRecurrence turns the schedule's Recurrence text into occurrence
                        // times between BeginDate and the cutoff. Each yielded time produces
                        // exactly one row below.
                        foreach (DateTime dt in tr.GetOccurrences(BeginDate, cutOff, schedRow["Recurrence"].ToString()))
                        {
                            DataRow newRow;
                            newRow = clone.NewRow();

                            // Matches an administration by episode, schedule and exact scheduled
                            // time, ignoring rows whose status is 70, the same status value
                            // GetDocumentationInfo filters on.
                            DataRow[] adminRows = admins.Select("EpisodeID = '" + episodeId.ToString() + "' AND EMRScheduleID = " + schedRow["EMRTaskScheduleID"] + " AND EMRScheduleDate = '" + dt + "' AND EMROrderAdministrationStatusID <> 70");

                            if (adminRows.Length > 0)
                            {
                                newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                                newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                                newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                                newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                                newRow["Location"] = baseRow["Location"].ToString();
                                newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                                try
                                {
                                    newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                                }
                                catch
                                {
                                }

                                newRow["ColumnDate"] = adminRows[0]["SchedDate"].ToString();
                                newRow["EMROrderAdministrationID"] = adminRows[0]["EMROrderAdministrationID"].ToString();
                                newRow["EMROrderID"] = (int)adminRows[0]["EMROrderID"];
                                newRow["EMRScheduleDate"] = (DateTime)adminRows[0]["EMRScheduleDate"];
                                newRow["OrderDescription"] = orderRows[0]["Description"];
                                newRow["OrderDate"] = (DateTime)orderRows[0]["OrderDate"];
                                newRow["isPRN"] = (int)orderRows[0]["isPRN"];
                                newRow["SchedDate"] = (DateTime)adminRows[0]["SchedDate"];
                                newRow["SchedHour"] = adminRows[0]["SchedHour"].ToString();
                                newRow["TaskType"] = (int)schedRow["TaskType"];
                                newRow["Clinician"] = adminRows[0]["Clinician"].ToString();
                                newRow["ClinicianID"] = adminRows[0]["ClinicianID"].ToString();
                                newRow["ClinicianName"] = adminRows[0]["ClinicianName"].ToString();
                                newRow["OrderType"] = orderRows[0]["OrderType"].ToString();
                                newRow["TreatmentType"] = schedRow["TreatmentType"].ToString();
                                newRow["xEMRScheduleStatusID"] = adminRows[0]["EMROrderAdministrationStatusID"].ToString();
                                newRow["xEMRTaskCancelReasonID"] = (int)adminRows[0]["xEMRTaskCancelReasonID"];
                                newRow["Allergy"] = baseRow["Allergy"].ToString();
                                newRow["Diagnosis"] = baseRow["Diagnosis"].ToString();
                                newRow["UnitName"] = baseRow["UnitName"].ToString();
                                newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                                newRow["OrderDiagnosis"] = orderRows[0]["OrderDiagnosis"].ToString();
                                newRow["EMRTaskScheduleID"] = (int)adminRows[0]["EMRScheduleID"];
                            }
                            else
                            {
                                newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                                newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                                newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                                newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                                newRow["Location"] = baseRow["Location"].ToString();
                                newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                                try
                                {
                                    newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                                }
                                catch
                                {
                                }

                                // Formatting to MM/dd/yyyy and parsing back drops the time of day,
                                // so an occurrence at 03/05 14:30 falls in the 03/05 day column.
                                newRow["ColumnDate"] = DateTime.Parse(dt.ToString("MM/dd/yyyy"));
                                newRow["EMROrderAdministrationID"] = 0;
                                newRow["EMROrderID"] = (int)schedRow["EMROrderID"];
                                // Keeps the occurrence's full date and time, to the second.
                                newRow["EMRScheduleDate"] = DateTime.Parse(dt.ToString("MM/dd/yyyy HH:mm:ss"));
                                newRow["OrderDescription"] = orderRows[0]["Description"];
                                newRow["OrderDate"] = (DateTime)orderRows[0]["OrderDate"];
                                newRow["isPRN"] = (int)orderRows[0]["isPRN"];
                                newRow["SchedDate"] = DateTime.Parse(dt.ToString("MM/dd/yyyy"));
                                // The "h:mmtt" format renders 14:30 as "2:30PM".
                                newRow["SchedHour"] = dt.ToString("h:mmtt");

                                newRow["TaskType"] = (int)schedRow["TaskType"];
                                newRow["ClinicianID"] = 0;
                                newRow["Clinician"] = "";
                                newRow["ClinicianName"] = "";
                                newRow["OrderType"] = orderRows[0]["OrderType"].ToString();

                                newRow["TreatmentType"] = schedRow["TreatmentType"].ToString();
                                // Applies the same past/future status rule as for one-time
                                // schedules, here using the occurrence time.
                                if (dt <= curDate)
                                {
                                    if (ShowDetail == 1)
                                    {
                                        newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskIncomplete;
                                    }
                                    else
                                    {
                                        newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskScheduled;
                                    }
                                }
                                else
                                {
                                    if (ShowDetail == 1)
                                    {
                                        newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskEmpty;
                                    }
                                    else
                                    {
                                        newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskScheduled;
                                    }

                                }
                                newRow["xEMRTaskCancelReasonID"] = 0;
                                newRow["Allergy"] = baseRow["Allergy"].ToString();
                                newRow["Diagnosis"] = baseRow["Diagnosis"].ToString();
                                newRow["UnitName"] = baseRow["UnitName"].ToString();
                                newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                                newRow["OrderDiagnosis"] = orderRows[0]["OrderDiagnosis"].ToString();
                                newRow["EMRTaskScheduleID"] = (int)schedRow["EMRTaskScheduleID"];
                            }
                            clone.Rows.Add(newRow);
                        }
                    }
                }

                // look for PRNs
                DataRow[] orderRows2 = orders.Select("EpisodeID = '" + episodeId.ToString() + "'");
                // Second pass: each order of this episode that has no schedule rows at all gets a
                // single row.
                for (int i = 0; i < orderRows2.Length; i++)
                {
                    DataRow orderRow = orderRows2[i];
                    DateTime orderDate = BeginDate;
                    // The row is dated at the later of the report begin and the order date. For
                    // example, a 03/01 begin with an order on 03/10 14:00 gives 03/10, while an
                    // order on 02/20 gives 03/01.
                    if (BeginDate <= DateTime.Parse(orderRow["OrderDate"].ToString()))
                    {
                        orderDate = DateTime.Parse(orderRow["OrderDate"].ToString());
                    }

                    DataRow[] schedRows2 = schedules.Select("EpisodeID = '" + episodeId.ToString() + "' AND EMROrderID = " + (int)orderRow["EMROrderID"]);
                    if (schedRows2.Length == 0)
                    {
                        DataRow newRow;
                        newRow = clone.NewRow();

                        newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                        newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                        newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                        newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                        newRow["Location"] = baseRow["Location"].ToString();
                        newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                        try
                        {
                            newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                        }
                        catch
                        {
                        }

                        newRow["ColumnDate"] = DateTime.Parse(orderDate.ToString("MM/dd/yyyy"));
                        newRow["EMROrderID"] = (int)orderRow["EMROrderID"];
                        newRow["EMROrderAdministrationID"] = 0;
                        newRow["EMRScheduleDate"] = DateTime.Parse(orderDate.ToString("MM/dd/yyyy HH:mm:ss"));
                        newRow["OrderDescription"] = orderRow["Description"];
                        newRow["OrderDate"] = (DateTime)orderRow["OrderDate"];
                        newRow["SchedDate"] = DateTime.Parse(orderDate.ToString("MM/dd/yyyy"));
                        // An isPRN of 1 labels the hour column "PRN"; any other value labels it
                        // "US".
                        if ((int)orderRow["isPRN"] == 1)
                        {
                            newRow["SchedHour"] = "PRN";
                        }
                        else
                        {
                            newRow["SchedHour"] = "US";
                        }
                        // These rows always show as scheduled, regardless of ShowDetail or the
                        // current time, and they leave the clinician and cancel reason columns
                        // unset.
                        newRow["xEMRScheduleStatusID"] = (int)OrderStatus.TaskScheduled;
                        newRow["isPRN"] = (int)orderRow["isPRN"];
                        newRow["Allergy"] = baseRow["Allergy"].ToString();
                        newRow["Diagnosis"] = baseRow["Diagnosis"].ToString();
                        newRow["UnitName"] = baseRow["UnitName"].ToString();
                        newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                        newRow["OrderDiagnosis"] = orderRow["OrderDiagnosis"].ToString();

                        clone.Rows.Add(newRow);
                    }

                }

                // Commits the rows added so far, before the day lookup below selects from clone.
                clone.AcceptChanges();

                // Third pass: walks 31 consecutive days from BeginDate (i = 0 to 30, independent
                // of EndDate) and adds a blank row for each day the episode has no row on. For
                // example, rows only on 03/02 add filler rows for 03/01 and for 03/03 through
                // 03/31.
                DateTime dtt = BeginDate;
                for (int i = 0; i <= 30; i++)
                {
                    // The match is on an exact ColumnDate, so a row counts for a day only when its
                    // ColumnDate equals dtt exactly.
                    DataRow[] drs = clone.Select("EpisodeID = '" + episodeId.ToString() + "' AND ColumnDate = '" + dtt + "'");
                    if (drs.Length == 0)
                    {
                        DataRow newRow;
                        newRow = clone.NewRow();

                        newRow["EpisodeID"] = baseRow["EpisodeID"].ToString();
                        newRow["ResidentName"] = baseRow["ResidentName"].ToString();
                        newRow["EpisodeNumber"] = baseRow["EpisodeNumber"].ToString();
                        newRow["ResidentNumber"] = baseRow["ResidentNumber"].ToString();
                        newRow["Location"] = baseRow["Location"].ToString();
                        newRow["PrimaryPhysician"] = baseRow["PrimaryPhysician"].ToString();
                        try
                        {
                            newRow["BirthDate"] = (DateTime)baseRow["BirthDate"];
                        }
                        catch
                        {
                        }
                        newRow["ColumnDate"] = dtt;
                        newRow["UnitName"] = baseRow["UnitName"].ToString();
                        newRow["SortOrder"] = baseRow["SortOrder"].ToString();
                        // Filler rows carry only the resident, unit, sort and date fields; every
                        // order column stays null.
                        clone.Rows.Add(newRow);
                    }
                    dtt = dtt.AddDays(1);
                }
                clone.AcceptChanges();
            }
            clone.AcceptChanges();

            // CPComments and Docs are copied because a DataTable can belong to only one DataSet,
            // and ds still holds the originals.
            this.marData = new DataSet("MAR1");
            this.marData.Tables.Add(clone);
            this.marData.Tables.Add(ds.Tables["CPComments"].Copy());
            this.marData.Tables.Add(ds.Tables["Docs"].Copy());
            this.marData.AcceptChanges();
        }

        /// <summary>
        /// Builds the Detail table read by the Instructions subreport. It holds one row per
        /// cancelled task status, and one row per required field documented on a task that has no
        /// administration with status 70.
        /// </summary>
        private void GetDocumentationInfo()
        {
            DataTable docs = this.marData.Tables["Docs"];
            DataTable detail = new DataTable("Detail");
            detail.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            detail.Columns.Add(new DataColumn("EMRTaskStatusID", typeof(int)));
            detail.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            detail.Columns.Add(new DataColumn("DocumentID", typeof(int)));
            detail.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
            detail.Columns.Add(new DataColumn("StatusDate", typeof(string)));
            detail.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            detail.Columns.Add(new DataColumn("Clinician", typeof(string)));
            detail.Columns.Add(new DataColumn("Detail", typeof(string)));

            detail.AcceptChanges();

            // ToTable copies the filtered rows into a standalone table, which is used only for the
            // lookups below.
            DataView completedAdminView = new DataView(ds.Tables["Admins"], "EMROrderAdministrationStatusID = 70", "", DataViewRowState.CurrentRows);
            DataTable completedAdmins = completedAdminView.ToTable();

            foreach (DataRow dr in docs.Rows)
            {
                // A non-empty CancelReason marks the entry as cancelled. It is recorded once per
                // EMRTaskStatusID, so later Docs rows with the same id are skipped.
                if (dr["CancelReason"].ToString().Length > 0)
                {
                    DataRow[] ExistingDetail = detail.Select("EMRTaskStatusID = " + (int)dr["EMRTaskStatusID"]);
                    if (ExistingDetail.Length == 0)
                    {
                        DataRow newRow;
                        newRow = detail.NewRow();
                        newRow["EMROrderID"] = (int)dr["EMROrderID"];
                        newRow["EMRTaskStatusID"] = (int)dr["EMRTaskStatusID"];
                        newRow["ResidentNumber"] = dr["ResidentNumber"].ToString();
                        newRow["DocumentID"] = (int)dr["DocumentID"];
                        newRow["TaskDate"] = (DateTime)dr["TaskDate"];
                        newRow["StatusDate"] = "Cancelled";
                        newRow["OrderDescription"] = dr["OrderDescription"].ToString();
                        newRow["Clinician"] = dr["Clinician"].ToString();
                        newRow["Detail"] = dr["CancelReason"].ToString();

                        detail.Rows.Add(newRow);
                    }
                }
                else
                {
                    // EMRTaskStatusID is matched against EMROrderAdministrationID, so
                    // documentation whose task has an administration with status 70 adds no field
                    // rows.
                    DataRow[] rows = completedAdmins.Select("EMROrderAdministrationID = " + (int)dr["EMRTaskStatusID"]);
                    if (rows.Length == 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Fields holds XML made of documentation/set elements. Malformed XML
                        // throws an XmlException and aborts the report.
                        doc.LoadXml(dr["Fields"].ToString());

                        foreach (XmlNode xn in doc.SelectNodes("documentation/set"))
                        {
                            // A missing or non-numeric documentId attribute leaves docId at 0, and
                            // such sets are skipped.
                            int docId = 0;
                            try
                            {
                                docId = Convert.ToInt32(xn.Attributes["documentId"].Value);
                            }
                            catch { }
                            if (docId == 0) continue;

                            // Only the set whose documentId equals this row's DocumentID
                            // contributes, and each of its requiredField elements becomes one
                            // Detail row.
                            if ((int)dr["DocumentID"] == docId)
                            {
                                foreach (XmlNode xn2 in xn.SelectNodes("requiredField"))
                                {
                                    DataRow newRow;
                                    newRow = detail.NewRow();
                                    newRow["EMROrderID"] = (int)dr["EMROrderID"];
                                    newRow["EMRTaskStatusID"] = (int)dr["EMRTaskStatusID"];
                                    newRow["ResidentNumber"] = dr["ResidentNumber"].ToString();
                                    newRow["DocumentID"] = (int)dr["DocumentID"];
                                    newRow["TaskDate"] = (DateTime)dr["TaskDate"];
                                    // The "hh:mmtt" format gives a 12-hour time such as 02:30PM.
                                    newRow["StatusDate"] = Convert.ToDateTime(dr["ModifyDate"]).ToString("MM/dd/yyyy hh:mmtt");
                                    newRow["OrderDescription"] = dr["OrderDescription"].ToString();
                                    newRow["Clinician"] = dr["Clinician"].ToString();
                                    string val = "";
                                    // valueDisplay is preferred over value when present, e.g. name
                                    // "Pulse" with value "72" yields "Pulse=72". A field with
                                    // neither attribute throws.
                                    if (xn2.Attributes["valueDisplay"] != null)
                                    {
                                        val = xn2.Attributes["valueDisplay"].Value.ToString();
                                    }
                                    else
                                    {
                                        val = xn2.Attributes["value"].Value.ToString();
                                    }
                                    newRow["Detail"] = xn2.Attributes["name"].Value.ToString() + "=" + val;
                                    detail.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
            }
            detail.AcceptChanges();

            // Docs is dropped and Detail is added in its place, so FillCommentsTable merges Detail
            // and never sees the raw documentation rows.
            marData.Tables.Remove("Docs");
            marData.Tables.Add(detail);
        }

    }
}
