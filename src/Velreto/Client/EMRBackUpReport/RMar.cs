/*
 * Builds a Crystal Reports document of scheduled and administered orders that covers 31 days for
 * each episode, with comment, signature and documentation subreports. GetReport parses the XML
 * parameters and loads a data set through GetData.RptMAR, keeping it in the ds field. When a unit
 * is chosen, it narrows BaseInfo to that unit. It then calls BuildMARData, which fills the marData
 * field, and GetDocumentationInfo, which replaces the Docs table in marData with a Detail table.
 * FillCommentsTable copies the result into the typed dsMAR set, and GetReport binds that set to
 * the report after setting its header formulas. The call order is fixed: BuildMARData creates
 * marData, and both later steps read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Velreto.Client.EMRReport;
using Velreto.Client.ClientCaller;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace Velreto.Client.EMRBackUpReport
{
	public class RMar
	{
		/// <summary>
		/// Created by BuildMARData with the tables MAR, CPComments and Docs; GetDocumentationInfo
		/// then swaps Docs for Detail before FillCommentsTable merges it.
		/// </summary>
		DataSet marData;
		/// <summary>
		/// Raw result of GetData.RptMAR; BuildMARData reads BaseInfo, Schedules, Admins, Orders,
		/// CPComments and Docs from it, after GetReport may have swapped in a filtered BaseInfo.
		/// </summary>
		DataSet ds;
		/// <summary>
		/// Labels joined into OrderTypes for the header; GetReport appends the three labels each
		/// time it runs.
		/// </summary>
		List<string> typeIds = new List<string>();
		string OrderTypes = "";
		/// <summary>
		/// Read from the ShowDetail table; the value 1 gives unadministered slots status 5 (at or
		/// before now) or 4 (later) instead of 1.
		/// </summary>
		int ShowDetail = 0;
        public RMar()
        {
        }


        /// <summary>
        /// Turns Params into a finished report: it loads the data, picks the date window from the
        /// earliest administration, builds the rows, sets every header formula and binds the main
        /// report and its subreports. Params must be XML with a Report root that carries FacilityID
        /// and has a Parameter named Unit Selection with OrgUnitID and OrgUnitName attributes.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            rptMar rpt = new rptMar();
            
            XmlDocument xml = new XmlDocument();
            // With no resolver, DTDs or external entities named in Params are not fetched while
            // the XML loads.
            xml.XmlResolver = null;
            xml.LoadXml(Params);

            // A missing attribute makes SelectSingleNode return null, and .Value then throws. An
            // OrgUnitID of zero or less, or the facility itself, means no unit filter is applied.
            int OrgUnitID = int.Parse(xml.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            String OrgUnitName = xml.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString();
            // A missing FacilityID attribute throws here just as the unit attributes do, and text
            // that is not an integer throws a FormatException.
            int FacilityID = System.Convert.ToInt32(xml.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            GetData data = new GetData();
            ds = data.RptMAR(FacilityID);
            // The cast needs the column to hold a boxed int, and only the first row is read, so an
            // empty ShowDetail table throws.
            ShowDetail = (int)ds.Tables["ShowDetail"].Rows[0]["ShowMARTARDetail"];
            DataView dv = new DataView();
            // For example, OrgUnitID 12 with FacilityID 3 filters by unit, while OrgUnitID 3 or 0
            // keeps every episode.
            if (OrgUnitID > 0 && OrgUnitID != FacilityID)
            {
                // Matches UnitName against the literal prefix 'Unit: ' plus the chosen name, with
                // apostrophes doubled so a name like O'Neil still forms a valid filter expression.
                dv = new DataView(ds.Tables["BaseInfo"], "UnitName = 'Unit: " + OrgUnitName.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                // The table is replaced rather than filtered in place, because BuildMARData looks
                // up ds.Tables["BaseInfo"] by name and must see only the chosen unit's episodes.
                DataTable oldData = ds.Tables["BaseInfo"];
                ds.Tables.Remove(oldData);
                ds.Tables.Add(dv.ToTable("BaseInfo"));
                ds.AcceptChanges();
            }
            // Sorting Admins by SchedDate makes dv[0] the earliest administration; an empty Admins
            // table makes dv[0] throw.
            dv = new DataView(ds.Tables["Admins"], "", "SchedDate ASC", DataViewRowState.CurrentRows);

            // The value is turned into text and parsed back under the current culture, and this
            // date starts both the window and the day columns.
            DateTime BeginDate = DateTime.Parse(dv[0]["SchedDate"].ToString());
            // The window is BeginDate plus 30 days; BuildMARData pushes EndDate to 23:59:59 and
            // builds 31 day columns, so a window starting on day 1 of a month runs through day 31.
            DateTime EndDate = BeginDate.AddDays(30);

            typeIds.Add("Scheduled-Medication");
            typeIds.Add("Treatment-Medication");
            typeIds.Add("PRN");
            // Joins the labels with ", ", so one call gives "Scheduled-Medication,
            // Treatment-Medication, PRN"; the outer string.Format leaves the text unchanged.
            OrderTypes = string.Format("{0}", string.Join(", ", typeIds.ToArray()));
            // BuildMARData must run first, because GetDocumentationInfo reads and replaces the
            // Docs table inside the marData it creates.
            BuildMARData(BeginDate, EndDate);
            GetDocumentationInfo();

            // The typed set is what the report tables bind to, and its comment rows are already
            // decoded and annotated.
            dsMAR mdsrpt = FillCommentsTable(marData);



            // Each header field's data source is cast to a formula and given a quoted string
            // literal, so any apostrophe inside is doubled to keep the formula text valid; the
            // facility caption comes from the cached SecurityContext, not from the selected unit.
            FieldDefinition rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.ToString().Replace("'", "''") + "'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["ReportNumber"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Report #: EMRBU106'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The unit caption reads OrgUnitName from the XML again, giving the same text as the
            // local OrgUnitName.
            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam1"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Unit Selected:  " + xml.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam2"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Status:  In-House, Hospital, LOA'";

            // Both dates print as MM/dd/yyyy, so the header shows the 30-day span while
            // BuildMARData uses EndDate stretched to day end.
            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam3"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Begin Date:  " + BeginDate.ToString("MM/dd/yyyy") + "'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam4"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'End Date:  " + EndDate.ToString("MM/dd/yyyy") + "'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam5"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Medication Order Types: " + OrderTypes + "'";

            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParam6"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'Sort Order:  Location '";

            // ShowDetail is written as a quoted string such as '1', so report formulas that test
            // it see text, not a number.
            rptChild = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldShowDetail"]).DataSource;
            ((FormulaFieldDefinition)rptChild).Text = "'" + ShowDetail +"'";

            // The main report and the signatures subreport both take the built MAR rows as their
            // TAR table.
            rpt.Database.Tables["TAR"].SetDataSource(mdsrpt.Tables["MAR"]);
            rpt.Subreports["signatures"].Database.Tables["TAR"].SetDataSource(mdsrpt.Tables["MAR"]);
            // The Comments subreport gets both the decoded comments and the MAR rows, and the
            // Instructions subreport gets the Detail rows from GetDocumentationInfo.
            rpt.Subreports["Comments"].Database.Tables["CPComments"].SetDataSource(mdsrpt.Tables["CPComments"]);
            rpt.Subreports["Comments"].Database.Tables["MAR"].SetDataSource(mdsrpt.Tables["MAR"]);

            rpt.Subreports["Instructions"].Database.Tables["Detail"].SetDataSource(mdsrpt.Tables["Detail"]);
            return rpt;
        }


        /// <summary>
        /// Merges the untyped set into a new dsMAR by table name. For each comment it then fills
        /// Clinicians and Disciplines from the cross-reference tables and decodes CommentRTF.
        /// AcceptChanges at the end marks these edits as unchanged before the set is bound.
        /// </summary>
        private dsMAR FillCommentsTable(DataSet ds)
        {
            dsMAR commentData = new dsMAR();
            commentData.Merge(ds);
            // Select() with no filter returns every comment row, so each comment gets processed
            // once.
            foreach (dsMAR.CPCommentsRow comment in commentData.CPComments.Select() as dsMAR.CPCommentsRow[])
            {
                // For example, CPCommentsID 42 gives the filter "CPCommentsID=42", which both
                // cross-reference lookups use.
                string filter = string.Format("CPCommentsID={0}", comment.CPCommentsID);
                comment.Clinicians = GetClinicianInfo(filter, commentData);
                comment.Disciplines = GetDisciplineInfo(filter, commentData);

                // Overwrites the stored Base64 text with its decoded form, so running this twice
                // on the same row would try to decode plain text.
                comment.CommentRTF = DecodeRTF(comment.CommentRTF);
            }
            commentData.CPComments.AcceptChanges();
            return commentData;
        }


        /// <summary>
        /// Collects the distinct DisciplineText values of the rows matching filter, in the order
        /// first seen, and joins them with commas and no spaces. For example, Nursing, Therapy,
        /// Nursing yields "Nursing,Therapy"; no matching row yields an empty string.
        /// </summary>
        private string GetDisciplineInfo(string filter, dsMAR commentData)
        {
            List<string> disciplines = new List<string>();
            foreach (DataRow row in commentData.XREFCPCommentsDiscipline.Select(filter))
            {
                // List.Contains compares strings exactly and case-sensitively, so "nursing" and
                // "Nursing" are both kept.
                if (!disciplines.Contains(row["DisciplineText"].ToString()))
                {
                    disciplines.Add(row["DisciplineText"].ToString());
                }
            }

            return string.Join(",", disciplines.ToArray());
        }


        /// <summary>
        /// Builds "First Last" for each matching cross-reference row, removes duplicates, and joins
        /// the names with commas and no spaces. A null first name gives a leading space, such as "
        /// Smith", because DBNull turns into empty text.
        /// </summary>
        private string GetClinicianInfo(string filter, dsMAR commentData)
        {
            List<string> clinicians = new List<string>();
            foreach (DataRow row in commentData.XREFCPCommentsClinician.Select(filter))
            {
                string clinician = string.Format("{0} {1}", row["ClinicianFirstName"].ToString(), row["ClinicianLastName"].ToString());
                // Apostrophes become the HTML entity &#39;, so the name is stored in that form.
                clinician = clinician.Replace("'", "&#39;");
                // Duplicates are checked after escaping, so two rows for the same person collapse
                // into one entry.
                if (!clinicians.Contains(clinician))
                    clinicians.Add(clinician);
            }

            return string.Join(",", clinicians.ToArray());
        }



        /// <summary>
        /// Decodes Base64 and reads the bytes as ASCII, so each byte above 127 becomes '?'; a null
        /// argument or malformed Base64 throws.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            return Encoding.ASCII.GetString(Convert.FromBase64String(CodedRTF));
        }



		/// <summary>
		/// Builds the MAR table in three passes per BaseInfo episode. The first gives a row per
		/// schedule slot, either a one-time schedule or each occurrence of a recurrence. The second
		/// gives one row per order that has no schedule. The third adds bare rows for days that
		/// have none. A slot row takes its values from the matching Admins row when there is one,
		/// otherwise from the schedule, with a status worked out from ShowDetail. The table, with
		/// copies of CPComments and Docs, becomes marData.
		/// </summary>
		private void BuildMARData(DateTime BeginDate, DateTime EndDate)
		{
            // Read once, so every slot in this run is judged against the same moment when choosing
            // between past and future status.
            DateTime debugDate = DateTime.Now;
            // Only this local copy changes, for example the 31st at 00:00 becomes the 31st at
            // 23:59:59, so a recurrence can produce slots on the last day.
            EndDate = EndDate.AddHours(23).AddMinutes(59).AddSeconds(59);
            DataTable data = new DataTable("MAR");
            data.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            data.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            data.Columns.Add(new DataColumn("EpisodeNumber", typeof(string)));
            data.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            data.Columns.Add(new DataColumn("Location", typeof(string)));
            data.Columns.Add(new DataColumn("PrimaryPhysician", typeof(string)));
            data.Columns.Add(new DataColumn("BirthDate", typeof(DateTime)));
            data.Columns.Add(new DataColumn("ColumnDate", typeof(DateTime)));
            data.Columns.Add(new DataColumn("EMROrderAdministrationID", typeof(int)));
            data.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            data.Columns.Add(new DataColumn("EMRScheduleDate", typeof(DateTime)));
            data.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            data.Columns.Add(new DataColumn("OrderDate", typeof(DateTime)));
            data.Columns.Add(new DataColumn("isPRN", typeof(int)));
            data.Columns.Add(new DataColumn("SchedDate", typeof(DateTime)));
            data.Columns.Add(new DataColumn("SchedHour", typeof(string)));
            data.Columns.Add(new DataColumn("Clinician", typeof(string)));
            data.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
            data.Columns.Add(new DataColumn("ClinicianName", typeof(string)));
            data.Columns.Add(new DataColumn("TaskType", typeof(string)));
            data.Columns.Add(new DataColumn("OrderType", typeof(string)));
            data.Columns.Add(new DataColumn("TreatmentType", typeof(string)));
            data.Columns.Add(new DataColumn("xEMRScheduleStatusID", typeof(int)));
            data.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(int)));
            data.Columns.Add(new DataColumn("Allergy", typeof(string)));
            data.Columns.Add(new DataColumn("Diagnosis", typeof(string)));
            data.Columns.Add(new DataColumn("UnitName", typeof(string)));
            data.Columns.Add(new DataColumn("SortOrder", typeof(string)));
            data.Columns.Add(new DataColumn("OrderDiagnosis", typeof(string)));
            // The column set here is what the report's TAR and MAR tables expect; values assigned
            // below are converted to each column's type when set.
            data.AcceptChanges();

            DataTable Episodes = ds.Tables["BaseInfo"];
            DataTable Schedules = ds.Tables["Schedules"];
            DataTable Administrates = ds.Tables["Admins"];
            DataTable Orders = ds.Tables["Orders"];


            foreach (DataRow Episode in Episodes.Rows)
            {
                int EpisodeID = (int)Episode["EpisodeID"];
                // The episode ID is written as a quoted literal, which the expression engine
                // converts to match the column's type.
                DataRow[] Schedulesct = Schedules.Select("EpisodeID = '" + EpisodeID.ToString() + "'");
                for (int ii = 0; ii < Schedulesct.Length; ii++)
                {
                    DataRow Schedule = Schedulesct[ii];
                    // Order[0] is used below with no length check, so each schedule needs an order
                    // row with the same episode and EMROrderID.
                    DataRow[] Order = Orders.Select("EpisodeID = '" + EpisodeID.ToString() + "' AND EMROrderID = " + (int)Schedule["EMRORderID"]);

                    // A RecurrenceFlag of 0 gives one row for the schedule itself; any other value
                    // expands the recurrence across the window.
                    if ((int)Schedule["RecurrenceFlag"] == 0)
                    {
                        DataRow row = data.NewRow();
                        // One-time schedules match administrations by schedule ID alone, with no
                        // date, and only the first match is used.
                        DataRow[] Administrate = Administrates.Select("EpisodeID = '" + EpisodeID.ToString() + "' AND EMRScheduleID = " + (int)Schedule["EMRTaskScheduleID"]);
                        if (Administrate.Length > 0)
                        {
                            row["EpisodeID"] = Episode["EpisodeID"].ToString();
                            row["ResidentName"] = Episode["ResidentName"].ToString();
                            row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                            row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                            row["Location"] = Episode["Location"].ToString();
                            row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                            row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                            // A DBNull BirthDate makes the cast throw InvalidCastException; the
                            // empty catch leaves the column null, and the same pattern repeats in
                            // every pass.
                            try
                            {
                                row["BirthDate"] = (DateTime)Episode["BirthDate"];
                            }
                            catch { }
                            // ColumnDate gets the SchedDate text, which the DateTime column parses
                            // back when it is assigned.
                            row["ColumnDate"] = Administrate[0]["SchedDate"].ToString();
                            row["EMROrderAdministrationID"] = Administrate[0]["EMROrderAdministrationID"].ToString();
                            row["EMROrderID"] = (int)Administrate[0]["EMROrderID"];
                            row["EMRScheduleDate"] = (DateTime)Administrate[0]["EMRScheduleDate"];
                            row["OrderDescription"] = Order[0]["Description"];
                            row["OrderDate"] = (DateTime)Order[0]["OrderDate"];
                            row["isPRN"] = (int)Order[0]["isPRN"];
                            row["SchedDate"] = (DateTime)Administrate[0]["SchedDate"];
                            row["SchedHour"] = Administrate[0]["SchedHour"].ToString();
                            row["TaskType"] = (int)Schedule["TaskType"];
                            row["Clinician"] = Administrate[0]["Clinician"].ToString();
                            row["ClinicianID"] = Administrate[0]["ClinicianID"].ToString();
                            row["ClinicianName"] = Administrate[0]["ClinicianName"].ToString();
                            row["OrderType"] = Order[0]["OrderType"].ToString();
                            row["TreatmentType"] = Schedule["TreatmentType"].ToString();
                            // With an administration, the status and cancel reason come straight
                            // from the Admins row, whatever ShowDetail holds.
                            row["xEMRScheduleStatusID"] = Administrate[0]["EMROrderAdministrationStatusID"].ToString();
                            row["xEMRTaskCancelReasonID"] = (int)Administrate[0]["xEMRTaskCancelReasonID"];
                            row["Allergy"] = Episode["Allergy"].ToString();
                            row["Diagnosis"] = Episode["Diagnosis"].ToString();
                            row["UnitName"] = Episode["UnitName"].ToString();
                            row["SortOrder"] = Episode["SortOrder"].ToString();
                            row["OrderDiagnosis"] = Order[0]["OrderDiagnosis"].ToString();
                        }
                        else
                        {

                            // With no administration, the row comes from the schedule:
                            // administration and clinician IDs are 0, the names are empty, and the
                            // status comes from ShowDetail and the slot's date.
                            row["UnitName"] = Episode["UnitName"].ToString();
                            row["EpisodeID"] = Episode["EpisodeID"].ToString();
                            row["ResidentName"] = Episode["ResidentName"].ToString();
                            row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                            row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                            row["Location"] = Episode["Location"].ToString();
                            row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                            try
                            {
                                row["BirthDate"] = (DateTime)Episode["BirthDate"];
                            }
                            catch { }
                            row["ColumnDate"] = Schedule["SchedDate"].ToString();
                            row["EMROrderAdministrationID"] = 0;
                            row["EMROrderID"] = (int)Schedule["EMROrderID"];
                            row["EMRScheduleDate"] = (DateTime)Schedule["EMRScheduleDate"];
                            row["OrderDescription"] = Order[0]["Description"];
                            row["OrderDate"] = (DateTime)Order[0]["OrderDate"];
                            row["isPRN"] = (int)Order[0]["isPRN"];
                            row["SchedDate"] = (DateTime)Schedule["SchedDate"];
                            row["SchedHour"] = Schedule["SchedHour"].ToString();
                            row["TaskType"] = (int)Schedule["TaskType"];
                            row["ClinicianID"] = 0;
                            row["Clinician"] = "";
                            row["ClinicianName"] = "";
                            row["OrderType"] = Order[0]["OrderType"].ToString();
                            row["TreatmentType"] = Schedule["TreatmentType"].ToString();
                            // For example, with ShowDetail 1 a slot at or before debugDate gets
                            // status 5 and a later one gets 4; with any other ShowDetail both get
                            // 1.
                            if ((DateTime)Schedule["EMRScheduleDate"] <= debugDate)
                            {
                                if (ShowDetail == 1)
                                {
                                    row["xEMRScheduleStatusID"] = 5;
                                }
                                else
                                {
                                    row["xEMRScheduleStatusID"] = 1;
                                }
                            }
                            else
                            {
                                if (ShowDetail == 1)
                                {
                                    row["xEMRScheduleStatusID"] = 4;
                                }
                                else
                                {
                                    row["xEMRScheduleStatusID"] = 1;
                                }
                            }
                            row["xEMRTaskCancelReasonID"] = 0;
                            row["Allergy"] = Episode["Allergy"].ToString();
                            row["Diagnosis"] = Episode["Diagnosis"].ToString();
                            row["UnitName"] = Episode["UnitName"].ToString();
                            row["SortOrder"] = Episode["SortOrder"].ToString();
                            row["OrderDiagnosis"] = Order[0]["OrderDiagnosis"].ToString();
                        }
                        data.Rows.Add(row);
                    }
                    else
                    {
                        TaskRecurrence occurrence = new TaskRecurrence();
                        // The expansion end is cut first to the schedule's EndDate, taken to the
                        // end of that day, then to the order's DiscontinueDate, and the earliest
                        // of these wins.
                        DateTime xEndDate = EndDate;
                        // A DBNull EndDate makes the cast throw, and the catch keeps the current
                        // limit; the DiscontinueDate check below works the same way.
                        try
                        {
                            if (xEndDate > (DateTime)Schedule["EndDate"])
                            {
                                xEndDate = Convert.ToDateTime(Schedule["EndDate"]).AddHours(23).AddMinutes(59).AddSeconds(59);
                            }
                        }
                        catch { }

                        try
                        {
                            if (xEndDate > (DateTime)Order[0]["DiscontinueDate"])
                            {
                                // DiscontinueDate is used as it stands, without moving to day end,
                                // so its time of day is the exact point where occurrences stop.
                                xEndDate = (DateTime)Order[0]["DiscontinueDate"];
                            }
                        }
                        catch { }

                        // Occurrences always start at BeginDate, not at the order date, and the
                        // Recurrence column's text is passed through unchanged.
                        foreach (DateTime item in occurrence.GetOccurrences(BeginDate, xEndDate, Schedule["Recurrence"].ToString()))
                        {
                            DataRow row = data.NewRow();
                            // Here the administration must also match this occurrence's time: item
                            // is turned into text under the current culture, and the filter
                            // compares that literal with EMRScheduleDate.
                            DataRow[] Administrate = Administrates.Select("EpisodeID = '" + EpisodeID.ToString() + "' AND EMRScheduleID = " + Schedule["EMRTaskScheduleID"] + " AND EMRScheduleDate = '" + item + "'");
                            if (Administrate.Length > 0)
                            {
                                row["EpisodeID"] = Episode["EpisodeID"].ToString();
                                row["ResidentName"] = Episode["ResidentName"].ToString();
                                row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                                row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                                row["Location"] = Episode["Location"].ToString();
                                row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                                try
                                {
                                    row["BirthDate"] = (DateTime)Episode["BirthDate"];
                                }
                                catch { }
                                row["ColumnDate"] = Administrate[0]["SchedDate"].ToString();
                                row["EMROrderAdministrationID"] = Administrate[0]["EMROrderAdministrationID"].ToString();
                                row["EMROrderID"] = (int)Administrate[0]["EMROrderID"];
                                row["EMRScheduleDate"] = (DateTime)Administrate[0]["EMRScheduleDate"];
                                row["OrderDescription"] = Order[0]["Description"];
                                row["OrderDate"] = (DateTime)Order[0]["OrderDate"];
                                row["isPRN"] = (int)Order[0]["isPRN"];
                                row["SchedDate"] = (DateTime)Administrate[0]["SchedDate"];
                                row["SchedHour"] = Administrate[0]["SchedHour"].ToString();
                                row["TaskType"] = (int)Schedule["TaskType"];
                                row["Clinician"] = Administrate[0]["Clinician"].ToString();
                                row["ClinicianID"] = Administrate[0]["ClinicianID"].ToString();
                                row["ClinicianName"] = Administrate[0]["ClinicianName"].ToString();
                                row["OrderType"] = Order[0]["OrderType"].ToString();
                                row["TreatmentType"] = Schedule["TreatmentType"].ToString();
                                row["xEMRScheduleStatusID"] = Administrate[0]["EMROrderAdministrationStatusID"].ToString();
                                row["xEMRTaskCancelReasonID"] = (int)Administrate[0]["xEMRTaskCancelReasonID"];
                                row["Allergy"] = Episode["Allergy"].ToString();
                                row["Diagnosis"] = Episode["Diagnosis"].ToString();
                                row["UnitName"] = Episode["UnitName"].ToString();
                                row["SortOrder"] = Episode["SortOrder"].ToString();
                                row["OrderDiagnosis"] = Order[0]["OrderDiagnosis"].ToString();
                            }
                            else
                            {

                                row["EpisodeID"] = Episode["EpisodeID"].ToString();
                                row["ResidentName"] = Episode["ResidentName"].ToString();
                                row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                                row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                                row["Location"] = Episode["Location"].ToString();
                                row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                                try
                                {
                                    row["BirthDate"] = (DateTime)Episode["BirthDate"];
                                }
                                catch { }
                                // Formatting to MM/dd/yyyy and parsing back drops the time, so an
                                // 08:30 occurrence gets a ColumnDate of that day at 00:00.
                                row["ColumnDate"] = DateTime.Parse(item.ToString("MM/dd/yyyy"));
                                row["EMROrderAdministrationID"] = 0;
                                row["EMROrderID"] = (int)Schedule["EMROrderID"];
                                // EMRScheduleDate keeps the occurrence's full time down to the
                                // second, unlike ColumnDate and SchedDate.
                                row["EMRScheduleDate"] = DateTime.Parse(item.ToString("MM/dd/yyyy HH:mm:ss"));
                                row["OrderDescription"] = Order[0]["Description"];
                                row["OrderDate"] = (DateTime)Order[0]["OrderDate"];
                                row["isPRN"] = (int)Order[0]["isPRN"];
                                row["SchedDate"] = DateTime.Parse(item.ToString("MM/dd/yyyy"));
                                // The hour label uses a 12-hour clock with no space before the
                                // marker, so 08:30 becomes "8:30AM".
                                row["SchedHour"] = item.ToString("h:mmtt");
                                row["TaskType"] = (int)Schedule["TaskType"];
                                row["ClinicianID"] = 0;
                                row["Clinician"] = "";
                                row["ClinicianName"] = "";
                                row["OrderType"] = Order[0]["OrderType"].ToString();
                                row["TreatmentType"] = Schedule["TreatmentType"].ToString();
                                if (item <= debugDate)
                                {
                                    if (ShowDetail == 1)
                                    {
                                        row["xEMRScheduleStatusID"] = 5;
                                    }
                                    else
                                    {
                                        row["xEMRScheduleStatusID"] = 1;
                                    }
                                }
                                else
                                {
                                    if (ShowDetail == 1)
                                    {
                                        row["xEMRScheduleStatusID"] = 4;
                                    }
                                    else
                                    {
                                        row["xEMRScheduleStatusID"] = 1;
                                    }
                                }
                                row["xEMRTaskCancelReasonID"] = 0;
                                row["Allergy"] = Episode["Allergy"].ToString();
                                row["Diagnosis"] = Episode["Diagnosis"].ToString();
                                row["UnitName"] = Episode["UnitName"].ToString();
                                row["SortOrder"] = Episode["SortOrder"].ToString();
                                row["OrderDiagnosis"] = Order[0]["OrderDiagnosis"].ToString();
                            }
                            data.Rows.Add(row);
                        }
                    }
                }
                // Second pass, where Schedulesct now holds the episode's orders; only an order
                // with no schedule row at all gets a row here.
                Schedulesct = Orders.Select("EpisodeID = '" + EpisodeID.ToString() + "'");
                for (int ii = 0; ii < Schedulesct.Length; ii++)
                {
                    DataRow Order = Schedulesct[ii];
                    // The row is dated at the later of BeginDate and the order date, so a window
                    // starting on the 1st with an order dated the 10th gives the 10th.
                    DateTime xBeginDate = BeginDate;
                    if (BeginDate <= DateTime.Parse(Order["OrderDate"].ToString()))
                    {
                        xBeginDate = DateTime.Parse(Order["OrderDate"].ToString());
                    }
                    DataRow[] Schedule = Schedules.Select("EpisodeID = '" + EpisodeID + "' AND EMROrderID = " + (int)Order["EMROrderID"]);
                    if (Schedule.Length == 0)
                    {
                        DataRow row = data.NewRow();
                        row["EpisodeID"] = Episode["EpisodeID"].ToString();
                        row["ResidentName"] = Episode["ResidentName"].ToString();
                        row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                        row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                        row["Location"] = Episode["Location"].ToString();
                        row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                        try
                        {
                            row["BirthDate"] = (DateTime)Episode["BirthDate"];
                        }
                        catch { }
                        row["ColumnDate"] = DateTime.Parse(xBeginDate.ToString("MM/dd/yyyy"));
                        row["EMROrderID"] = (int)Order["EMROrderID"];
                        row["EMROrderAdministrationID"] = 0;
                        // EMRScheduleDate keeps xBeginDate's time of day, while ColumnDate and
                        // SchedDate below drop it.
                        row["EMRScheduleDate"] = DateTime.Parse(xBeginDate.ToString("MM/dd/yyyy HH:mm:ss"));
                        row["OrderDescription"] = Order["Description"];
                        row["OrderDate"] = (DateTime)Order["OrderDate"];
                        row["SchedDate"] = DateTime.Parse(xBeginDate.ToString("MM/dd/yyyy"));
                        // isPRN 1 labels the hour column "PRN"; any other value gives "US".
                        if ((int)Order["isPRN"] == 1)
                        {
                            row["SchedHour"] = "PRN";
                        }
                        else
                        {
                            row["SchedHour"] = "US";
                        }
                        // Status is 1 whatever ShowDetail is, and ClinicianID, TaskType and the
                        // cancel reason stay null on these rows.
                        row["xEMRScheduleStatusID"] = 1;
                        row["isPRN"] = (int)Order["isPRN"];
                        row["Allergy"] = Episode["Allergy"].ToString();
                        row["Diagnosis"] = Episode["Diagnosis"].ToString();
                        row["UnitName"] = Episode["UnitName"].ToString();
                        row["SortOrder"] = Episode["SortOrder"].ToString();
                        row["OrderDiagnosis"] = Order["OrderDiagnosis"].ToString();
                        data.Rows.Add(row);
                    }
                }
                data.AcceptChanges();

                // Third pass: for each of the 31 days from BeginDate (ii runs from 0 through 30),
                // a bare row is added when the episode has no row with that ColumnDate, so every
                // day column shows up in the report.
                DateTime incrementdate = BeginDate;
                for (int ii = 0; ii <= 30; ii++)
                {
                    // ColumnDate must equal incrementdate exactly, time included, so a row whose
                    // ColumnDate has a time of day does not cover that day, and a placeholder is
                    // added beside it.
                    DataRow[] SchedDate = data.Select("EpisodeID = '" + EpisodeID.ToString() + "' AND ColumnDate = '" + incrementdate + "'");
                    if (SchedDate.Length == 0)
                    {
                        // A placeholder carries only the episode's identity fields and the date;
                        // order, schedule and status columns stay null.
                        DataRow row = data.NewRow();
                        row["EpisodeID"] = Episode["EpisodeID"].ToString();
                        row["ResidentName"] = Episode["ResidentName"].ToString();
                        row["EpisodeNumber"] = Episode["EpisodeNumber"].ToString();
                        row["ResidentNumber"] = Episode["ResidentNumber"].ToString();
                        row["Location"] = Episode["Location"].ToString();
                        row["PrimaryPhysician"] = Episode["PrimaryPhysician"].ToString();
                        try
                        {
                            row["BirthDate"] = (DateTime)Episode["BirthDate"];
                        }
                        catch { }
                        row["ColumnDate"] = incrementdate;
                        row["UnitName"] = Episode["UnitName"].ToString();
                        row["SortOrder"] = Episode["SortOrder"].ToString();
                        data.Rows.Add(row);
                    }
                    incrementdate = incrementdate.AddDays(1);
                }
                data.AcceptChanges();
            }
            data.AcceptChanges();

            // The MAR table is added directly, while CPComments and Docs are copied, because a
            // DataTable can belong to only one DataSet and those two still belong to ds.
            marData = new DataSet("MAR1");

            marData.Tables.Add(data);
            marData.Tables.Add(ds.Tables["CPComments"].Copy());
            marData.Tables.Add(ds.Tables["Docs"].Copy());

            marData.AcceptChanges();

        }
        
        /// <summary>
        /// Turns each Docs row into Detail rows. A row with a non-empty CancelReason gives at most
        /// one "Cancelled" row per EMRTaskStatusID. Any other row gives one name=value row for each
        /// requiredField in its matching documentation set. Detail then replaces Docs in marData,
        /// so this needs BuildMARData to have run first.
        /// </summary>
        private void GetDocumentationInfo()
        {
        DataTable dt = marData.Tables["Docs"];
        DataTable temptbl = new DataTable("Detail");
            
        temptbl.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
        temptbl.Columns.Add(new DataColumn("EMRTaskStatusID", typeof(int)));
        temptbl.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
        temptbl.Columns.Add(new DataColumn("DocumentID", typeof(int)));
        temptbl.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
        temptbl.Columns.Add(new DataColumn("StatusDate", typeof(string)));
        temptbl.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
        temptbl.Columns.Add(new DataColumn("Clinician", typeof(string)));
        temptbl.Columns.Add(new DataColumn("Detail", typeof(string)));
        temptbl.AcceptChanges();
        foreach (DataRow docRow in dt.Rows)
        {
            if (docRow["CancelReason"].ToString().Length > 0)
            {
                // The check runs over every row already in Detail, documentation rows included, so
                // a cancellation is skipped when any earlier row has the same EMRTaskStatusID.
                DataRow[] foundRows = temptbl.Select("EMRTaskStatusID = " + (int)docRow["EMRTaskStatusID"]);
                if (foundRows.Length == 0)
                {
                    DataRow newRow = temptbl.NewRow();
                    newRow["EMROrderID"] = (int)docRow["EMROrderID"];
                    newRow["EMRTaskStatusID"] = (int)docRow["EMRTaskStatusID"];
                    newRow["ResidentNumber"] = docRow["ResidentNumber"].ToString();
                    newRow["DocumentID"] = (int)docRow["DocumentID"];
                    newRow["TaskDate"] = (DateTime)docRow["TaskDate"];
                    newRow["StatusDate"] = "Cancelled";
                    newRow["OrderDescription"] = docRow["OrderDescription"].ToString();
                    newRow["Clinician"] = docRow["Clinician"].ToString();
                    newRow["Detail"] = docRow["CancelReason"].ToString();
                    temptbl.Rows.Add(newRow);
                }
            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // Fields must hold well-formed XML, or LoadXml throws and stops the whole report.
                xmlDoc.LoadXml(docRow["Fields"].ToString());
                // The path is relative to the document node, so it matches set elements directly
                // under a documentation root element.
                foreach (XmlNode setNode in xmlDoc.SelectNodes("documentation/set"))
                {
                    // A set without a documentId attribute makes Attributes[...] null, and the
                    // Value access throws.
                    int DocumentId = Convert.ToInt32(setNode.Attributes["documentId"].Value);
                    // Only the set whose documentId equals this row's DocumentID contributes rows;
                    // other sets in the same Fields XML are ignored.
                    if ((int)docRow["DocumentID"] == DocumentId)
                    {
                        foreach (XmlNode fieldNode in setNode.SelectNodes("requiredField"))
                        {
                            DataRow newRow = temptbl.NewRow();
                            newRow["EMROrderID"] = (int)docRow["EMROrderID"];
                            newRow["EMRTaskStatusID"] = (int)docRow["EMRTaskStatusID"];
                            newRow["ResidentNumber"] = docRow["ResidentNumber"].ToString();
                            newRow["DocumentID"] = (int)docRow["DocumentID"];
                            newRow["TaskDate"] = (DateTime)docRow["TaskDate"];
                            // The modify time uses a 12-hour clock with an AM/PM marker, while
                            // cancellation rows show the word "Cancelled" in this column.
                            newRow["StatusDate"] = Convert.ToDateTime(docRow["ModifyDate"]).ToString("MM/dd/yyyy hh:mmtt");
                            newRow["OrderDescription"] = docRow["OrderDescription"].ToString();
                            newRow["Clinician"] = docRow["Clinician"].ToString();
                            // For example, a name of Dose and a value of 5 give "Dose=5"; a
                            // requiredField missing either attribute throws.
                            newRow["Detail"] = fieldNode.Attributes["name"].Value.ToString() + "=" + fieldNode.Attributes["value"].Value.ToString();
                            temptbl.Rows.Add(newRow);
                        }
                    }
                }

            }
        }
        temptbl.AcceptChanges();
        // Removing Docs by name and adding Detail leaves marData with MAR, CPComments and Detail,
        // which FillCommentsTable merges into dsMAR.
        marData.Tables.Remove("Docs");
        marData.Tables.Add(temptbl);
        }
    }
}
