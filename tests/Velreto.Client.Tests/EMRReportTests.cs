/*
 * Runs EMR report classes end to end under xUnit against the shared server fixture. The
 * constructor points the Cache at the fixture, registers the support caches, logs in and stores
 * the SecurityContext, which every test reads back from the Cache. RequestFromCriteria builds a
 * request the way the selection screen does: one criteria control per parameter of the report's
 * definition, with their results joined. The report class is then created by name and called as
 * GetReport(type, id, request), and the tests check its dsData, formula text in the returned
 * ReportClass, or grid rows inside a shown CrystalReportViewer. Back-up tests swap in an offline
 * context and restore the online one in finally, and the report view tests drive C1 report
 * definitions and the saved-views panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// EMR reports against the server stand-in, logged in as the administrator at Maple Grove:
    /// a report of the EMR Reports list (menu Reports > EMR Reports, report type 8) run from its own
    /// criteria controls as the report selection screen runs it, the MAR built from the stand-in's
    /// unit data, and the shift rule the task completion reports filter by.
    /// </summary>
    [Collection("ServerStandIn")]
    public class EMRReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test and passes in the collection's fixture, so
        /// this setup repeats before every test against the same server.
        /// </summary>
        public EMRReportTests(ServerStandInFixture server)
        {
            // Set on every construction so each test's calls go to this fixture's address,
            // whatever an earlier test left.
            Cache.URL = server.Url;
            // Each support cache is registered only when absent, so repeated construction in one
            // process does not add duplicate entries.
            foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport", "ClinicianSupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            // The entry must exist before SetCacheObject below can store the logged-in context in
            // it.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            // Asserting the return code makes a failed login stop the test here, rather than later
            // as a confusing report error.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", -1));
            // RequestFromCriteria, the tests and the report classes all read the context back from
            // this cache entry.
            Cache.SetCacheObject("SecurityContext", context);
        }

        /// <summary>
        /// Depth-first search of the control tree. Each child is tested before its own children, so
        /// a direct match wins over a deeper one. Gives null when no control of type T exists
        /// anywhere below root.
        /// </summary>
        static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>The request the report selection screen sends: its criteria controls' results.</summary>
        static string RequestFromCriteria(int reportID, out string className, Action<iReportParm> choose = null)
        {
            // The logged-in context supplies the key for the server call and the facility header
            // written into the request.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlDocument definition = new XmlDocument();
            // The server returns the report's definition XML, with its ClassName, DisplayName and
            // a list of Parameter nodes.
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(reportID, sc.GenerateKey()));
            var criteria = new List<iReportParm>();
            // Controls are made in the order of the definition's parameters, and that order is
            // kept in the request.
            foreach (XmlNode node in definition.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                // Throws if a Parameter node has no type attribute, because SelectSingleNode then
                // returns null.
                string type = node.SelectSingleNode("@type").Value;
                // OrgUnit and Dropdown map to classes whose names do not follow the pattern. Any
                // other type is found by name in the controls' assembly, so type "Date" gives
                // CtrlDate. An unknown type makes GetType return null, and CreateInstance then
                // throws.
                iReportParm control = type == "OrgUnit" ? new OrgUnitSelect()
                    : type == "Dropdown" ? new CtrlDropDown()
                    : (iReportParm)Activator.CreateInstance(typeof(iReportParm).Assembly.GetType("Velreto.Client.Report.Ctrl" + type));
                // Initialize runs before choose, so choose sees each control's defaults. Some
                // callers pick the control they want by reading its default GetResult text.
                control.Initialize(node);
                // The callback lets a test fill in a control as a user would, through SetResult,
                // before the request is built.
                if (choose != null) choose(control);
                criteria.Add(control);
            }
            // Each control reports an empty string from IsValid when it is complete. This proves
            // the request is one the selection screen would accept.
            Assert.All(criteria, c => Assert.Equal("", c.IsValid()));
            XmlElement report = definition.DocumentElement;
            // The caller creates and runs the report class named by ClassName.
            className = report.GetAttribute("ClassName");
            // The facility header comes from the logged-in context. The parameters are the
            // controls' GetResult strings in definition order.
            return "<Report DisplayName=\"" + report.GetAttribute("DisplayName") + "\" FacilityName=\"" + sc.OrgUnitName + "\" UserName=\"" + sc.UserName
                + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">" + string.Concat(criteria.Select(c => c.GetResult())) + "</Report>";
        }

        /// <summary>
        /// Creates className from the assembly that holds RMar and calls its GetReport(int, int,
        /// string), always with report type 8. CreateInstance gives null for a name that is not in
        /// that assembly.
        /// </summary>
        static ReportClass Run(string className, int reportID, string request)
        {
            object maker = typeof(Velreto.Client.EMRReport.RMar).Assembly.CreateInstance(className);
            return (ReportClass)maker.GetType().GetMethod("GetReport", new[] { typeof(int), typeof(int), typeof(string) }).Invoke(maker, new object[] { 8, reportID, request });
        }

        [Fact]
        public void LabAdministrationReportRunsFromItsCriteriaAndShowsEachScheduledDraw()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Report type 8 is the EMR Reports list, filtered to the logged-in facility.
            DataSet list = new Velreto.Server.Report().GetReportList(8, sc.OrgUnitID, sc.GenerateKey());
            Assert.Contains("Lab Administration By Resident", list.Tables["ReportList"].Rows.Cast<DataRow>().Select(r => r["DisplayName"].ToString()));

            string className;
            // Report 160 uses every control's default, as the selection screen would send it
            // without changes.
            string request = RequestFromCriteria(160, out className);
            ReportClass rpt = Run(className, 160, request);

            // The form is shown before the report is set so the viewer has a live handle when it
            // builds its controls.
            Form form = new Form();
            CrystalReportViewer viewer = new CrystalReportViewer();
            form.Controls.Add(viewer);
            form.Show();
            viewer.ReportSource = rpt;
            // The first DataGridView found anywhere inside the viewer's controls holds the rows
            // the viewer shows.
            DataGridView grid = Find<DataGridView>(viewer);
            // The grid's blank new-row placeholder is skipped so that only data rows are compared.
            var shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells["ResidentName"].Value + " " + r.Cells["IsCompleteText"].Value).ToArray();
            // Completion "All" (the default): Alice's draw was done, Bernard's was not.
            Assert.Equal(new[] { "Baker, Alice Yes", "Cole, Bernard No" }, shown);
            // The header formula holds a quoted literal, and the two spaces after the colon are
            // part of the expected text.
            Assert.Equal("'Completion:  All'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldCompletion"]).DataSource).Text);
            form.Dispose();
        }

        [Fact]
        public void LabAdministrationCompletionFilterKeepsOnlyTheDrawsInThatState()
        {
            // The default request is built once, and its Completion value is then edited in the
            // XML for each run.
            string className;
            string request = RequestFromCriteria(160, out className);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlElement completion = (XmlElement)doc.SelectSingleNode("/Report/Parameter[@name='Completion']");

            // Value 2 keeps only the draws not done, so only the incomplete one remains.
            completion.SetAttribute("value", "2");
            // A new instance for each run, so dsData holds only that run's rows.
            var lab = new Velreto.Client.EMRReport.RLabAdministrationByResident();
            lab.GetReport(8, 160, doc.OuterXml);
            Assert.Equal(new[] { "Cole, Bernard" }, lab.dsData.Tables[0].Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).ToArray());

            completion.SetAttribute("value", "1");
            lab = new Velreto.Client.EMRReport.RLabAdministrationByResident();
            lab.GetReport(8, 160, doc.OuterXml);
            // Single fails unless exactly one completed draw is left.
            DataRow done = lab.dsData.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("Baker, Alice", done["ResidentName"]);
            // StatusDate is reformatted for display as month/day/two-digit year, hour:minutes,
            // then one letter for AM or PM.
            Assert.Equal("12/3/26 8:20 A", done["StatusDate"]);

            // Value 3 keeps no draw in this data.
            completion.SetAttribute("value", "3");
            lab = new Velreto.Client.EMRReport.RLabAdministrationByResident();
            lab.GetReport(8, 160, doc.OuterXml);
            Assert.Empty(lab.dsData.Tables[0].Rows);
        }

        [Fact]
        public void MarGivesEachResidentTheirDosesAndA31DayGrid()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // A hand-written request naming unit 101 directly. Medication types 1 and 1 select
            // scheduled and PRN orders, and treatment orders are left out.
            string request = "<Report DisplayName=\"Medication Administration Record\" FacilityID=\"" + sc.OrgUnitID + "\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"101\" OrgUnitName=\"North\" />"
                + "<Parameter name=\"Begin Date\" value=\"12/01/2026\" /><Parameter name=\"End Date\" value=\"12/07/2026\" />"
                + "<Parameter name=\"Status\" InHouse=\"1\" Hospital=\"1\" LOA=\"1\" Discharged=\"0\" textvalue=\"In-House, Hospital, LOA\" />"
                + "<Parameter name=\"Medication Order Type\" Scheduled-Medication=\"1\" Treatment-Medication=\"0\" PRNs=\"1\" />"
                + "<Parameter name=\"Show Dispensable Detail\" IncludeDispensable=\"0\" />"
                + "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\" /></Report>";
            var mar = new Velreto.Client.EMRReport.RMar();
            // Report id 0 is passed, since this request does not come from a list entry.
            ReportClass rpt = mar.GetReport(8, 0, request);

            DataTable rows = mar.dsData.Tables["MAR"];
            // DataTable.Select takes a filter expression. Single checks the order has exactly one
            // row for this resident.
            DataRow given = rows.Select("EpisodeID = 1 AND EMROrderID = 701").Single();
            Assert.Equal("JN", given["Clinician"]);
            // Status 10 is the administered dose's status, with the giver's initials in Clinician.
            Assert.Equal(10, given["xEMRScheduleStatusID"]);
            // A past dose with no administration shows as incomplete (the facility shows MAR detail).
            DataRow missed = rows.Select("EpisodeID = 2 AND EMROrderID = 703").Single();
            // The missed dose gets the TaskIncomplete status, compared by the enum's integer
            // value.
            Assert.Equal((int)Velreto.Client.EMRReport.OrderStatus.TaskIncomplete, missed["xEMRScheduleStatusID"]);
            // A PRN order has no scheduled hour, so its SchedHour holds the text PRN.
            Assert.Equal("PRN", rows.Select("EpisodeID = 1 AND EMROrderID = 702").Single()["SchedHour"]);
            // Every resident has a row for each of the grid's 31 days.
            foreach (int episode in new[] { 1, 2 })
                Assert.Equal(31, rows.Select("EpisodeID = " + episode).Select(r => (DateTime)r["ColumnDate"]).Distinct().Count());
            // The formula lists the chosen medication order types, with PRNs shown as PRN.
            Assert.Equal("'Medication Order Types: Scheduled-Medication, PRN'", rpt.ReportDefinition.ReportObjects["fldParam5"].DataSource.Text);
        }

        [Fact]
        public void ShiftFilterFollowsTheChosenShiftsAcrossMidnight()
        {
            // Only each shift's time of day counts: the start dates here are years away from the
            // task dates, yet the tasks still match.
            DataTable shifts = new DataTable();
            shifts.Columns.Add("FacilityShiftID", typeof(int));
            shifts.Columns.Add("StartTime", typeof(DateTime));
            // Shift ids 1 to 3 start at 07:00, 15:00 and 23:00. Each shift ends where the next
            // starts, and the last wraps past midnight to the first.
            shifts.Rows.Add(1, new DateTime(2000, 1, 1, 7, 0, 0));
            shifts.Rows.Add(2, new DateTime(2000, 1, 1, 15, 0, 0));
            shifts.Rows.Add(3, new DateTime(2000, 1, 1, 23, 0, 0));
            XmlDocument filter = new XmlDocument();
            // shift3 set to 1 chooses the shift with FacilityShiftID 3, the one starting at 23:00.
            filter.LoadXml("<Report><Parameter name=\"Shift\" textvalue=\"Night\" shift1=\"0\" shift2=\"0\" shift3=\"1\" /></Report>");

            bool all;
            // all comes out false because only some shifts were chosen.
            var chosen = Velreto.Client.EMRReport.Common.GetFilteredShifts(filter, shifts, out all);
            Assert.False(all);
            // The night shift runs from 23:00 until the day shift begins at 07:00.
            Assert.True(Velreto.Client.EMRReport.Common.IsTaskInShiftFilter(all, chosen, new DateTime(2026, 12, 3, 2, 30, 0)));
            // The start time itself is inside the shift.
            Assert.True(Velreto.Client.EMRReport.Common.IsTaskInShiftFilter(all, chosen, new DateTime(2026, 12, 3, 23, 0, 0)));
            // 07:00 is where the night shift ends and the day shift begins, so it is excluded: the
            // end is exclusive.
            Assert.False(Velreto.Client.EMRReport.Common.IsTaskInShiftFilter(all, chosen, new DateTime(2026, 12, 3, 7, 0, 0)));
            Assert.False(Velreto.Client.EMRReport.Common.IsTaskInShiftFilter(all, chosen, new DateTime(2026, 12, 3, 12, 0, 0)));

            // A Shift parameter whose textvalue is All, with no shift attributes, makes all true.
            filter.LoadXml("<Report><Parameter name=\"Shift\" textvalue=\"All\" /></Report>");
            chosen = Velreto.Client.EMRReport.Common.GetFilteredShifts(filter, shifts, out all);
            // With all true, a noon task passes even though no shift was listed.
            Assert.True(Velreto.Client.EMRReport.Common.IsTaskInShiftFilter(all, chosen, new DateTime(2026, 12, 3, 12, 0, 0)));
        }

        /// <summary>
        /// A facility's back-up set as EMRDownload.exe writes it against the stand-in (once per run),
        /// and the share folder (its last part is the facility id).
        /// </summary>
        static string backUpShare;
        /// <summary>
        /// The static field caches the share, so the download program runs once for all the back-up
        /// tests. Tests in one xUnit collection do not run in parallel.
        /// </summary>
        static string BackUpShare()
        {
            if (backUpShare != null) return backUpShare;
            // A new GUID folder keeps each run's back-up set apart from earlier runs.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "emrrep-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "EMRBackUp"));
            string before = Environment.CurrentDirectory;
            try
            {
                // The program is run in this folder, so anything it writes relative to the working
                // directory lands in the new temp folder.
                Environment.CurrentDirectory = dir;
                // An assembly-qualified name with throwOnError true, so a missing assembly or type
                // fails here instead of giving null.
                Type program = Type.GetType("EMRDownload.EMRDownload, EMRDownload", true);
                // Both visibility flags are passed because Main may be non-public. It receives an
                // empty argument array.
                program.GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // The working directory is process-wide, so it is restored even when Main throws.
                Environment.CurrentDirectory = before;
            }
            // The last folder is the facility id, 1, matching the OrgUnitID the offline tests set.
            backUpShare = System.IO.Path.Combine(dir, "EMRBackUp", "1");
            return backUpShare;
        }

        /// <summary>Whole facility: the unit selection's first entry sends the facility's own id (OrgUnitSelect).</summary>
        [Fact]
        public void BackUpResidentSummaryListsTheSetsResidentsOffline()
        {
            // Writes the back-up set on first use and reuses the same share afterwards.
            string share = BackUpShare();
            SecurityContext online = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // As the back-up viewer leaves it once a set is opened (cmbFacility): offline, the set and its password.
            SecurityContext offline = new SecurityContext();
            // AppOnline 0 marks the context offline, so the report reads the back-up set at
            // BackUpShare and BackUpDir with the given password.
            offline.AppOnline = 0;
            offline.OrgUnitID = 1;
            offline.OrgUnitName = "Maple Grove";
            offline.BackUpShare = share;
            offline.BackUpDir = "20261213160000";
            offline.BackUpPassword = "Maple2026";
            // Replaces the logged-in context for the length of this test only.
            Cache.SetCacheObject("SecurityContext", offline);
            try
            {
                var summary = new Velreto.Client.EMRBackUpReport.RResidentSummaryReport();
                // Unit Selection names the facility's own id, 1, which stands for the whole
                // facility.
                ReportClass rpt = summary.GetReport(1, 1, "<Report DisplayName=\"Resident Summary\" FacilityID=\"1\" FacilityName=\"Maple Grove\">"
                    + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" /></Report>");
                Form form = new Form();
                CrystalReportViewer viewer = new CrystalReportViewer();
                form.Controls.Add(viewer);
                form.Show();
                viewer.ReportSource = rpt;
                DataGridView grid = Find<DataGridView>(viewer);
                // Row order is not part of the check, so the names are sorted before comparing.
                Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["ResidentName"].Value.ToString()).OrderBy(n => n).ToArray());
                form.Dispose();

                // A unit with no residents in the set (South) gives the report with no rows.
                Assert.NotNull(summary.GetReport(1, 1, "<Report DisplayName=\"Resident Summary\" FacilityID=\"1\" FacilityName=\"Maple Grove\">"
                    + "<Parameter name=\"Unit Selection\" OrgUnitID=\"102\" OrgUnitName=\"South\" /></Report>"));
            }
            finally
            {
                // Restores the online login so later tests in the collection start from it.
                Cache.SetCacheObject("SecurityContext", online);
            }
        }

        [Fact]
        public void BackUpMarForTheWholeFacilityShowsEachResidentsDoses()
        {
            string share = BackUpShare();
            SecurityContext online = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Same offline setup as the resident summary: the facility, the share, the set folder
            // and its password.
            SecurityContext offline = new SecurityContext();
            offline.AppOnline = 0;
            offline.OrgUnitID = 1;
            offline.OrgUnitName = "Maple Grove";
            offline.BackUpShare = share;
            offline.BackUpDir = "20261213160000";
            offline.BackUpPassword = "Maple2026";
            Cache.SetCacheObject("SecurityContext", offline);
            try
            {
                // Type 1 and id 2 are passed, with a request for the whole facility.
                ReportClass rpt = new Velreto.Client.EMRBackUpReport.RMar().GetReport(1, 2, "<Report DisplayName=\"Medication Administration Record\" FacilityID=\"1\" FacilityName=\"Maple Grove\">"
                    + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" /></Report>");
                Form form = new Form();
                CrystalReportViewer viewer = new CrystalReportViewer();
                form.Controls.Add(viewer);
                form.Show();
                viewer.ReportSource = rpt;
                var shown = Find<DataGridView>(viewer).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Each resident has many MAR rows, so duplicates are removed before comparing the
                // sorted names.
                Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, shown.Select(r => r.Cells["ResidentName"].Value.ToString()).Distinct().OrderBy(n => n).ToArray());
                // Alice's 8:00 lisinopril of 12/03 was given (the set's administration).
                Assert.Contains(shown, r => r.Cells["EMROrderID"].Value.ToString() == "701" && r.Cells["Clinician"].Value.ToString() == "JN");
                form.Dispose();
            }
            finally
            {
                Cache.SetCacheObject("SecurityContext", online);
            }
        }

        [Fact]
        public void TarFromTheEmrReportsListShowsEachTreatmentWithWhoDidIt()
        {
            string className;
            // Report 181 must resolve to RTar, so the list entry is checked as well as the output.
            string request = RequestFromCriteria(181, out className);
            Assert.Equal("Velreto.Client.EMRReport.RTar", className);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            ((XmlElement)doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']")).SetAttribute("OrgUnitID", "101");
            ((XmlElement)doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']")).SetAttribute("value", "12/01/2026");
            ((XmlElement)doc.SelectSingleNode("/Report/Parameter[@name='Type']")).SetAttribute("PRN", "0");

            var tar = new Velreto.Client.EMRReport.RTar();
            ReportClass rpt = tar.GetReport(8, 181, doc.OuterXml);
            DataTable rows = tar.dsData.Tables["TAR"];
            // Each schedule id gives exactly one TAR row.
            DataRow done = rows.Select("EMRScheduleID = 811").Single();
            Assert.Equal("Baker, Alice", done["ResidentName"]);
            Assert.Equal("Nora Nurse", done["ClinicianName"]);
            // Status 10 is a documented treatment, with the clinician's full name.
            Assert.Equal(10, done["EMROrderAdministrationStatusID"]);
            // Bernard's 12/06 therapy was not done: past and undocumented (the facility shows MAR/TAR detail).
            DataRow missed = rows.Select("EMRScheduleID = 812").Single();
            Assert.Equal("Cole, Bernard", missed["ResidentName"]);
            // Status 5 marks a past treatment that has no documentation.
            Assert.Equal(5, missed["EMROrderAdministrationStatusID"]);
            // The formula lists every treatment order type and then the chosen kind, after two
            // spaces.
            Assert.Equal("'Treatment Order Types:  General, Treatment-Nursing, Treatment-Medication, Treatment-Therapy, Scheduled'", rpt.ReportDefinition.ReportObjects["fldParam5"].DataSource.Text);
        }

        [Fact]
        public void TaskCompletionByResidentKeepsTheChosenShiftsAndNamesWhoDidOrOwesEachTask()
        {
            // Builds the request with only the shift control changed, runs report 191 with a fresh
            // instance, and returns the rows.
            Func<string, DataRow[]> run = shifts =>
            {
                string className;
                // The shift control starts empty, so its result is set here to the given shift
                // attributes.
                string request = RequestFromCriteria(191, out className, c => { if (c is CtrlShiftMultiSelect) c.SetResult("<Parameter name=\"Shift\" " + shifts + " />"); });
                var report = new Velreto.Client.EMRReport.RTaskCompletionByResident();
                report.GetReport(8, 191, request);
                return report.dsData.Tables[0].Rows.Cast<DataRow>().ToArray();
            };
            // Evening (15:00-23:00): Bernard's 16:00 glucose check, not done, owed by whom the evening assignment names.
            DataRow owed = run("shift1=\"0\" shift2=\"1\" shift3=\"0\"").Single();
            Assert.Equal("Cole, Bernard", owed["ResidentName"]);
            Assert.Equal("No", owed["IsCompleteText"]);
            // RecipientName may carry padding, so it is trimmed before comparing.
            Assert.Equal("Ada Admin", owed["RecipientName"].ToString().Trim());
            // Day (07:00-15:00): Alice's 7:30 weight, done by who recorded it.
            DataRow done = run("shift1=\"1\" shift2=\"0\" shift3=\"0\"").Single();
            Assert.Equal("Baker, Alice", done["ResidentName"]);
            Assert.Equal("Yes", done["IsCompleteText"]);
            Assert.Equal("Nora Nurse", done["RecipientName"].ToString().Trim());
            // A completed workflow message shows the date of its status.
            var byResident = new Velreto.Client.EMRReport.RTaskCompletionByResident();
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The private fields are set by reflection so that no shift or completion filter
            // removes the row. SetCompletionData is then called on its own, without GetReport.
            byResident.GetType().GetField("mblnAllShifts", flags).SetValue(byResident, true);
            byResident.GetType().GetField("mintTaskCompletionValue", flags).SetValue(byResident, 0);
            DataTable tasks = new DataTable();
            // Every column is untyped, so the status date goes in as text.
            foreach (string column in new[] { "IsWorkFlowTask", "WFMessageStatus", "StatusDate", "IsCancelled", "IsCompleteText", "IncompleteReason", "TaskDate", "IsComplete" })
                tasks.Columns.Add(column);
            // The row sets IsWorkFlowTask to 1, WFMessageStatus to -10 and an ISO StatusDate.
            // Every other column stays DBNull.
            DataRow message = tasks.Rows.Add(1, -10, "2026-12-10T09:15:00");
            // The method returns true for this row, and it rewrites the row's StatusDate in place.
            Assert.True((bool)byResident.GetType().GetMethod("SetCompletionData", flags).Invoke(byResident, new object[] { message, new DateTime(2026, 12, 10, 9, 0, 0), "", 0, false }));
            // The ISO 09:15 time is shown as "9:15 A" in the short display format.
            Assert.Equal("12/10/26 9:15 A", message["StatusDate"]);
        }

        [Fact]
        public void EveryReportOnTheEmrReportsListRunsFromItsCriteriaAndGivesRows()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet list = new Velreto.Server.Report().GetReportList(8, sc.OrgUnitID, sc.GenerateKey());
            // Ids are sorted so that failures are listed in a stable order.
            int[] ids = list.Tables["ReportList"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ReportID"])).OrderBy(i => i).ToArray();
            // At least 15 reports are expected, so an empty or cut-down list cannot pass the loop
            // trivially.
            Assert.True(ids.Length >= 15);
            // Reports without rows are collected, and the test fails once at the end, so one run
            // names every such report.
            var empty = new List<string>();
            foreach (int id in ids)
            {
                string className;
                // Order Status, Shift and Resident Search start empty: fill them, as a user must.
                string request = RequestFromCriteria(id, out className, c =>
                {
                    // Only active orders are chosen.
                    if (c is CtrlOrderStatusMultiSelect) c.SetResult("<Parameter Active=\"1\" Discontinued=\"0\" Expired=\"0\" />");
                    // All three shifts are chosen, so no task is dropped by its time.
                    if (c is CtrlShiftMultiSelect) c.SetResult("<Parameter name=\"Shift\" shift1=\"1\" shift2=\"1\" shift3=\"1\" />");
                    // Both residents are chosen, each as the Resident Search control writes one.
                    if (c is CtrlMultipleEpisodeSearch) c.SetResult(Residents(1, "Baker, Alice") + Residents(2, "Cole, Bernard"));
                });
                // Unit North: the MAR and TAR read one unit's residents.
                request = request.Replace("OrgUnitID=\"" + sc.OrgUnitID + "\"", "OrgUnitID=\"101\"");
                // As PanelViewReport runs it: GetReport(type, id, request), then the class's dsData.
                object maker = typeof(Velreto.Client.EMRReport.RMar).Assembly.CreateInstance(className);
                // GetReport must return a report object for every list entry.
                Assert.NotNull(maker.GetType().GetMethod("GetReport", new[] { typeof(int), typeof(int), typeof(string) }).Invoke(maker, new object[] { 8, id, request }));
                // dsData is read as a public field, and its first table holds the report's rows.
                DataSet data = (DataSet)maker.GetType().GetField("dsData").GetValue(maker);
                if (data.Tables[0].Rows.Count == 0) empty.Add(id + " " + className);
            }
            Assert.Empty(empty);
        }

        /// <summary>A resident as the Resident Search control keeps one (CtrlMultipleEpisodeSearch.GetResult).</summary>
        static string Residents(int episodeID, string name)
        {
            // ResidentNumber is "100" followed by the id, so episode 2 gives 1002. EpisodeNumber
            // and EpisodeID are the id itself.
            return "<Parameter name=\"Resident Search\"><Episode ResidentNumber=\"100" + episodeID + "\" EpisodeNumber=\"" + episodeID
                + "\" EpisodeName=\"" + name + "\" EpisodeID=\"" + episodeID + "\" /></Parameter>";
        }

        [Fact]
        public void OrderHistoryGivesOnlyTheResidentsChosenInTheResidentSearchAndNamesThem()
        {
            string className;
            // Nothing chosen: the search is required.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlDocument definition = new XmlDocument();
            // Report 195's definition is loaded directly, so the search control can be tested
            // before anything is chosen.
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(195, sc.GenerateKey()));
            var search = new CtrlMultipleEpisodeSearch();
            search.Initialize(definition.SelectSingleNode("/Report/ReportParameters/Parameter[@type='MultipleEpisodeSearch']"));
            // With no resident chosen, IsValid returns this message instead of an empty string.
            Assert.Equal("Resident Search required", search.IsValid());

            // Bernard only (as of today): his therapy order, not Alice's orders.
            string request = RequestFromCriteria(195, out className, c =>
            {
                if (c is CtrlMultipleEpisodeSearch) c.SetResult(Residents(2, "Cole, Bernard"));
            });
            // The class is internal: made and run as PanelViewReport does, by its name.
            object history = typeof(Velreto.Client.EMRReport.RMar).Assembly.CreateInstance(className);
            // GetReport is found by name alone, then called with type 8 and id 195.
            ReportClass rpt = (ReportClass)history.GetType().GetMethod("GetReport").Invoke(history, new object[] { 8, 195, request });
            // The lambda reads dsData afresh on each call, so it shows the latest run of the same
            // instance.
            Func<DataTable> rows = () => ((DataSet)history.GetType().GetField("dsData").GetValue(history)).Tables[0];
            Assert.Equal(new[] { "Cole, Bernard Physical therapy 3x weekly" },
                rows().Rows.Cast<DataRow>().Select(r => r["ResidentName"] + " " + r["Description"]).ToArray());
            // The header formula lists the chosen residents' names.
            Assert.Equal("'Cole, Bernard'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldResident"]).DataSource).Text);

            // Both residents, orders written in 2024: each one's 2024 orders (not Alice's 2026 one), both names in the header.
            request = RequestFromCriteria(195, out className, c =>
            {
                if (c is CtrlMultipleEpisodeSearch) c.SetResult(Residents(1, "Baker, Alice") + Residents(2, "Cole, Bernard"));
                // A begin and end date with an empty AsOfDate makes the filter a range rather than
                // a single day.
                if (c is CtrlAsOfDateOrRange) c.SetResult("<Parameter name=\"Date Filter\" BeginDate=\"01/01/2024\" EndDate=\"12/31/2024\" AsOfDate=\"\" />");
            });
            // The same instance is run again, so dsData is replaced by this run's rows.
            rpt = (ReportClass)history.GetType().GetMethod("GetReport").Invoke(history, new object[] { 8, 195, request });
            Assert.Equal(new[] { "Baker, Alice Lisinopril 10 mg tablet, once daily", "Baker, Alice Weekly weight", "Cole, Bernard Physical therapy 3x weekly" },
                rows().Rows.Cast<DataRow>().Select(r => r["ResidentName"] + " " + r["Description"]).OrderBy(x => x).ToArray());
            Assert.Equal("'Baker, Alice; Cole, Bernard'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldResident"]).DataSource).Text);
            // A range is shown as "Date Range:" followed by both dates.
            Assert.Equal("'Date Range: 01/01/2024 to 12/31/2024'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource).Text);
        }

        [Fact]
        public void MedicationAdministrationByScheduleShowsEachRoundDoseWithItsOutcomeAndTheChosenRounds()
        {
            string className;
            // 12/09-12/12, rounds 8 AM, noon, 5 PM and 9 PM (the MedRounds list of hours).
            Action<iReportParm> choose = c =>
            {
                // The two CtrlDate controls are told apart by the parameter name in their default
                // result.
                if (c is CtrlDate && c.GetResult().Contains("Begin Date")) c.SetResult("<Parameter value=\"12/09/2026\" />");
                if (c is CtrlDate && c.GetResult().Contains("End Date")) c.SetResult("<Parameter value=\"12/12/2026\" />");
                // The rounds are a comma-separated list of hours, 8,12,17,21.
                if (c is CtrlDropDown && c.GetResult().Contains("MedRounds")) c.SetResult("<Parameter value=\"8,12,17,21\" />");
            };
            string request = RequestFromCriteria(198, out className, choose);
            object report = typeof(Velreto.Client.EMRReport.RMar).Assembly.CreateInstance(className);
            ReportClass rpt = (ReportClass)report.GetType().GetMethod("GetReport").Invoke(report, new object[] { 8, 198, request });
            // Each hour is shown as a clock time, so 17 becomes 5:00 PM, after two spaces.
            Assert.Equal("'Rounds:  8:00 AM, 12:00 PM, 5:00 PM, 9:00 PM'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmRounds"]).DataSource).Text);
            DataTable rows = ((DataSet)report.GetType().GetField("dsData").GetValue(report)).Tables[0];
            // The daily 10 AM Lisinopril gives one dose a day: given on 12/12, not given on the others (12/11 names the
            // nurse assigned on that shift); Bernard's two single doses keep their own outcome. The dose given after
            // missed ones is complete (1).
            Assert.Equal(new[] {
                    "Baker, Alice 12/10/26 10:00 A No Administration  0",
                    "Baker, Alice 12/11/26 10:00 A No Administration Nora Nurse 0",
                    "Baker, Alice 12/12/26 10:00 A Administered Nora Nurse 1",
                    "Baker, Alice 12/9/26 10:00 A No Administration  0",
                    "Cole, Bernard 12/10/26 6:00 P Resident refused Nora Nurse 0",
                    "Cole, Bernard 12/9/26 2:00 P Administered Nora Nurse 1" },
                rows.Rows.Cast<DataRow>().Select(r => r["ResidentName"] + " " + r["TaskDate"] + " " + r["IncompleteReason"] + " " + r["AdministeredBy"] + " " + r["IsComplete"]).OrderBy(x => x, StringComparer.Ordinal).ToArray());

            // Without "No administration" only the doses that have an outcome stay.
            request = RequestFromCriteria(198, out className, c =>
            {
                // Keeps the same dates and rounds, then also turns off the No administration
                // option.
                choose(c);
                if (c is CtrlGenericMultiSelect && c.GetResult().Contains("NoAdministration")) c.SetResult("<Parameter NoAdministration=\"0\" />");
            });
            // The same instance is run again, and the rows are read afterwards.
            report.GetType().GetMethod("GetReport").Invoke(report, new object[] { 8, 198, request });
            rows = ((DataSet)report.GetType().GetField("dsData").GetValue(report)).Tables[0];
            // Of the six doses above, three were "No Administration", so three remain.
            Assert.Equal(3, rows.Rows.Count);
            Assert.DoesNotContain(rows.Rows.Cast<DataRow>(), r => r["IncompleteReason"].ToString() == "No Administration");
        }

        static Velreto.Client.EMRReportView.ReportView WeightsView()
        {
            var view = new Velreto.Client.EMRReportView.ReportView();
            // Three columns, of which Scale is hidden. Shared by the layout and summary tests.
            view.Title = "Weekly Weights";
            XmlDocument columns = new XmlDocument();
            columns.LoadXml("<columns><column datamember=\"ResidentName\" displayText=\"Resident\" visible=\"true\" width=\"144\" />"
                + "<column datamember=\"Weight\" displayText=\"Weight (lb)\" visible=\"true\" width=\"72\" />"
                + "<column datamember=\"Scale\" displayText=\"Scale\" visible=\"false\" /></columns>");
            // The columns element is read into the view's column list.
            view.Columns.Initialize(columns.DocumentElement);
            return view;
        }

        [Fact]
        public void ReportViewLayoutIsSavedAndReopenedWithItsColumnsAndShowsTheRows()
        {
            var view = WeightsView();
            // A view without a definition gets the standard layout from its columns (frmReportViewer.Initialize).
            var report = new C1.C1Report.C1Report();
            // Landscape is set before the header and footer, which are added to this report.
            report.Layout.Orientation = C1.C1Report.OrientationEnum.Landscape;
            // The helpers return the report object, so each result is reassigned.
            report = Velreto.Client.EMRReportView.ReportHelper.AddHeaderAndFooter(report, "Maple Grove Care Center", view.Title, string.Empty, "admin");
            // With a null first argument, the layout is built from the view's visible columns.
            report = Velreto.Client.EMRReportView.ReportHelper.SetSummaryData(report, null, view);
            // Stores the layout, and the reopened report is loaded from it.
            view.ReportDefinition = report.ReportDefinition;

            // Reopened from the saved definition (frmReportPreview.Initialize), with the summary's rows.
            var reopened = new C1.C1Report.C1Report();
            reopened.ReportDefinition = view.ReportDefinition;
            // A header field is named fldHdr plus the data member and shows the column's
            // displayText.
            Assert.Equal("Resident", reopened.Fields["fldHdrResidentName"].Text);
            // A detail field is named fld plus the data member, and its text names the bound
            // column in brackets.
            Assert.Equal("[Weight]", reopened.Fields["fldWeight"].Text);
            // A hidden column gets no field.
            Assert.False(reopened.Fields.Contains("fldScale"));
            // The table is named SummaryTab1 and fills the report through its DefaultView.
            DataTable rows = new DataTable("SummaryTab1");
            rows.Columns.Add("ResidentName");
            rows.Columns.Add("Weight", typeof(int));
            rows.Rows.Add("Baker, Alice", 142);
            rows.Rows.Add("Cole, Bernard", 171);
            reopened.DataSource.Recordset = rows.DefaultView;
            // Rendering fills C1Document, which gives both the title line and the rows checked
            // below.
            reopened.Render();
            Assert.Contains("Weekly Weights", reopened.C1Document.Lines);
            Assert.Equal(new[] { "Baker, Alice 142", "Cole, Bernard 171" },
                reopened.C1Document.Rows.Rows.Cast<DataRow>().Select(r => r["fldResidentName"] + " " + r["fldWeight"]).ToArray());

            // The view as saved (its summary's name with an ampersand) opens again from the saved views.
            view.SetSummary(1, "Falls & Injuries", null);
            XmlDocument details = new XmlDocument();
            details.LoadXml("<detailcolumns><column datamember=\"Unit\" displayText=\"Unit\" visible=\"true\" /></detailcolumns>");
            view.DetailColumns.Initialize(details.DocumentElement);
            view.ShowDetails = true;
            DataTable saved = new DataTable("EMRReportView");
            foreach (string column in new[] { "EMRReportViewID", "EMRDataSummaryID", "Title", "Description", "RecordStatus", "ReportType", "Definition" })
                saved.Columns.Add(column);
            // GetResult is non-public, so reflection is used to get the definition text stored in
            // the Definition column.
            saved.Rows.Add(1, 1, view.Title, "", 1, 1, view.GetType().GetMethod("GetResult", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, null));
            var again = new Velreto.Client.EMRReportView.ReportView();
            // Builds a new view from the saved row, as the saved views list opens one.
            again.Initialize(saved.Rows[0]);
            Assert.Equal("Falls & Injuries", again.SummaryTitle);
            // Its details shown, they stay shown as frmReportViewer.Initialize reads them, before any reader is loaded.
            foreach (string name in new[] { "ClientContext", "EMRSecurityContext" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "", -1);
            Cache.SetCacheObject("ClientContext", new ClientContext());
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
            Assert.True(again.ShowDetails);
        }

        /// <summary>
        /// Opens the Falls by Unit view from the saved views list (EMR > Report Views) in the designer,
        /// optionally drops its Falls column on the detail section and saves; says whether the
        /// designer showed that column's field when the view opened.
        /// </summary>
        static bool OpenFallsView(Velreto.Client.EMRReportView.PanelReportViews panel, bool addFalls)
        {
            ListBox views = Find<ListBox>(panel);
            // FindStringExact gives -1 when no entry matches, and that leaves nothing selected.
            views.SelectedIndex = views.FindStringExact("Falls by Unit");
            bool hadField = false;
            // Checks every 300 ms for the viewer form.
            Timer driver = new Timer { Interval = 300 };
            driver.Tick += delegate
            {
                // Does nothing until a viewer is visible. Each tick stops the timer first, so it
                // acts only once.
                var viewer = Application.OpenForms.OfType<Velreto.Client.EMRReportView.frmReportViewer>().FirstOrDefault(f => f.Visible);
                if (viewer == null) return;
                driver.Stop();
                var designer = Find<C1.Win.C1ReportDesigner.C1ReportDesigner>(viewer);
                // Records whether the field existed before any change is made.
                hadField = designer.Report.Fields.Contains("fldCount");
                if (addFalls)
                {
                    // The Falls column is found under the root and Columns nodes of the viewer's
                    // tree by its text.
                    TreeNode falls = Find<TreeView>(viewer).Nodes["root"].Nodes["Columns"].Nodes.Cast<TreeNode>().Single(n => n.Text == "Falls [Count]");
                    // DragEventArgs takes screen coordinates, so the designer point is converted
                    // first.
                    System.Drawing.Point drop = designer.PointToScreen(new System.Drawing.Point(300, 500));
                    // Calls the drop handler directly, with a DataObject holding the tree node, in
                    // place of a real mouse drag.
                    viewer.GetType().GetMethod("designer_DragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(viewer,
                        new object[] { designer, new DragEventArgs(new DataObject(falls), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
                    ((Button)viewer.Controls.Find("btnSave", true).Single()).PerformClick();
                }
                // Closing the viewer lets the double-click call below return.
                viewer.Close();
            };
            driver.Start();
            // The tick can only run while this call is processing messages, so the result depends
            // on the handler keeping the viewer open inside the call.
            panel.GetType().GetMethod("lstViews_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { views, EventArgs.Empty });
            // Stops the timer in case the viewer never appeared.
            driver.Stop();
            return hadField;
        }

        [Fact]
        public void SavedReportViewKeepsTheFieldAddedInTheDesignerWhenReopenedFromTheList()
        {
            if (!Cache.CheckCacheExists("ClientContext")) Cache.AddtoCache("ClientContext", "", -1);
            Cache.SetCacheObject("ClientContext", new ClientContext());
            var panel = new Velreto.Client.EMRReportView.PanelReportViews();
            using (Form host = new Form())
            {
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // The first open has no Falls field yet, then adds one and saves.
                Assert.False(OpenFallsView(panel, true));
                // Opening again must show the field that was saved.
                Assert.True(OpenFallsView(panel, false), "the saved view opens with the added field");
            }
        }

        [Fact]
        public void RemovedSummaryColumnsLeaveTheReport()
        {
            var view = WeightsView();
            var count = new Velreto.Client.EMRReportView.SummaryColumnSettings();
            count.SetValues("ResidentName", "Resident");
            // A Count summary over ResidentName gives a summary field and the grpSummary group.
            count.FunctionType = Velreto.Client.EMRData.SummaryFunctionTypes.Count;
            view.SummaryColumns.Add(count);
            var report = Velreto.Client.EMRReportView.ReportHelper.SetSummaryData(new C1.C1Report.C1Report(), null, view);
            // The field name comes from the column and its position, 0 being the first.
            string field = Velreto.Client.EMRReportView.ReportHelper.GetSummaryColFieldName(count, 0);
            Assert.True(report.Fields.Contains(field));
            Assert.True(report.Groups.Contains("grpSummary"));

            // The summaries editor removed it: the report drops its field.
            view.SummaryColumns = new Velreto.Client.EMRReportView.SummaryColumnList();
            // The removed field names are passed so that the report drops those fields.
            Velreto.Client.EMRReportView.ReportHelper.UpdateSummaries(report, view, null, new List<string> { field });
            Assert.False(report.Fields.Contains(field));
        }
    }
}
