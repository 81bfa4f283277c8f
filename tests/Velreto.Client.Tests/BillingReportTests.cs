using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client;
using Velreto.Client.BillingReport;
using Velreto.Client.FileInterface;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The billing reports as the report selection screen (Billing > Billing Reports, report type 2)
    /// lists them: each is chosen, run from its default criteria and shown in the viewer.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingReportListTests
    {
        public BillingReportListTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // what FormStart sets up after login, for the sets the criteria read (units, levels of care)
            foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport", "ServiceSupport", "ClinicianSupport", "MDSPRISupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static Form Host(Control screen)
        {
            Form host = new Form();
            host.Size = new System.Drawing.Size(820, 640);
            host.Show();
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            if (!Cache.CheckCacheExists("PanelList")) Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList { screen });
            return host;
        }

        /// <summary>The report the viewer was handed, once the panel's background build is done (null if it failed).</summary>
        static object Shown(PanelViewReport view)
        {
            CrystalReportViewer viewer = Field<CrystalReportViewer>(view, "crystalReportViewer1");
            DateTime end = DateTime.Now.AddSeconds(60);
            // the viewer's buttons come on when the background build ends, with or without a report
            while (!Field<Button>(view, "btnBack").Enabled && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return viewer.ReportSource;
        }

        /// <summary>The stand-in's billing rows are of June 2024: every date criterion is moved into that month
        /// (begin dates to the 1st, the others to the 30th; month and year to 6/2024).</summary>
        static void June2024(Control criteria)
        {
            foreach (iReportParm parm in Field<Hashtable>(criteria, "htControls").Values)
            {
                string result = parm.GetResult();
                string moved = Regex.Replace(result, @"<Parameter name=""([^""]*)""[^>]*>", p =>
                    Regex.Replace(p.Value, @"(\w+)=""\d\d/\d\d/\d{4}""", d => d.Groups[1].Value + "=\"" +
                        (d.Groups[1].Value == "date1" || (d.Groups[1].Value == "value" && p.Groups[1].Value.Contains("Begin")) ? "06/01/2024" : "06/30/2024") + "\""));
                moved = Regex.Replace(moved, @"<Parameter name=""Month"" value=""\d+""", "<Parameter name=\"Month\" value=\"6\"");
                moved = Regex.Replace(moved, @"<Parameter name=""Year"" value=""\d+""", "<Parameter name=\"Year\" value=\"2024\"");
                if (moved != result) parm.SetResult(moved);
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>The rows handed to the report's tables (the stand-in viewer keeps them on each table).</summary>
        static int Rows(ReportClass report)
        {
            PropertyInfo data = typeof(CrystalDecisions.CrystalReports.Engine.Table).GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic);
            return report.Database.Tables.Cast<CrystalDecisions.CrystalReports.Engine.Table>().Sum(t => data.GetValue(t) is DataTable ? ((DataTable)data.GetValue(t)).Rows.Count : 0);
        }

        /// <summary>What GetReport throws for the criteria the viewer was given (the viewer shows nothing then).</summary>
        static string Why(PanelViewReport view)
        {
            object reportObject = Field<object>(view, "objGetReport");
            try { reportObject.GetType().GetMethod("GetReport").Invoke(reportObject, new object[] { Field<int>(view, "ReportType"), Field<int>(view, "ReportID"), Field<string>(view, "Params") }); }
            catch (TargetInvocationException ex) { return ex.InnerException.GetType().Name + " " + ex.InnerException.Message; }
            return "no rows";
        }

        /// <summary>The kind of a criterion whose list holds numbers while Back and a default put its value back as text (a
        /// service group with or without its service box, a drop-down read from the cache, fund type, payor, claim form, facility
        /// defined field, subplan); null for the other criteria.</summary>
        static string NumberList(object parm)
        {
            if (parm is CtrlServiceGroup) return "service group" + (Field<int>(parm, "ShowService") == 1 ? " and service" : "");
            if (parm != null && parm.GetType() == typeof(CtrlDropDown)) return Field<int>(parm, "Mode") == 1 ? "list read from the cache" : null;
            if (parm is CtrlFundType || parm is CtrlPayor || parm is CtrlClaimFormType || parm is CtrlFacilityDefinedFields || parm is CtrlSubplan) return parm.GetType().Name;
            return null;
        }

        /// <summary>Chooses a report of the type on its selection screen (category All; by its place in the list, or by
        /// its name), fills its criteria as a user would (an empty list its first entry, dates in June 2024) and runs it:
        /// its name, host and viewer (no host when choosing it failed, as failed then says, or when it was made as a file or
        /// for a facility group, whose rows it checks).</summary>
        static Tuple<string, Form, PanelViewReport> Start(int type, int index, string name, List<string> failed)
        {
            // the multi-facility reports (17) have their own selection screen (no categories), criteria (a facility group first)
            // and viewer, which builds the report at once
            bool multi = type == 17;
            Form host = Host(multi ? (Control)new PanelSelectReportMulti() : new PanelSelectReport());
            Control select = host.Controls[0];
            select.GetType().GetMethod("Initialize").Invoke(select, new object[] { type });
            if (!multi)
            {
                ComboBox categories = Field<ComboBox>(select, "cmbCategory");
                categories.SelectedIndex = categories.Items.Cast<object>().ToList().FindIndex(c => categories.GetItemText(c) == "All");
            }
            ListBox list = Field<ListBox>(select, "lstReport");
            list.SelectedIndex = name == null ? index : list.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == name);
            if (list.SelectedIndex < 0) { failed.Add(name + ": not listed"); host.Dispose(); return Tuple.Create(name, (Form)null, (PanelViewReport)null); }
            name = ((DataRowView)list.SelectedItem)["DisplayName"].ToString();
            try { Field<Button>(select, "btnNext").PerformClick(); }
            catch (Exception ex) { failed.Add(name + ": " + ex.Message); host.Dispose(); return Tuple.Create(name, (Form)null, (PanelViewReport)null); }
            Control criteria = host.Controls.Cast<Control>().Single(c => c is PanelCriteria || c is PanelCriteriaMulti);
            // a list of numbers given a default shows it when the page opens
            Hashtable given = Field<Hashtable>(criteria, "htControls");
            foreach (System.Xml.XmlElement parameter in Field<System.Xml.XmlDocument>(criteria, "BaseDoc").SelectNodes("/Report/ReportParameters/Parameter[@default]"))
                if (NumberList(given[parameter.GetAttribute("name")]) != null && All((Control)given[parameter.GetAttribute("name")]).OfType<ComboBox>().Any(c => c.SelectedIndex == -1))
                    failed.Add(name + ": " + parameter.GetAttribute("name") + " blank for its default " + parameter.GetAttribute("default"));
            // a list left empty gets its first entry (Mono ignores a text default on a list of numbers)
            foreach (ComboBox empty in All(criteria).OfType<ComboBox>().Where(c => c.SelectedIndex == -1 && c.Items.Count > 0))
                empty.SelectedIndex = 0;
            // a resident search left empty gets the first seeded resident's episode (as its search would choose it)
            foreach (CtrlEpisodeSearch search in All(criteria).OfType<CtrlEpisodeSearch>())
                search.SetResult("<Parameter name=\"\" EpisodeID=\"1\" EpisodeNumber=\"1\" EpisodeName=\"Baker, Alice\"/>");
            foreach (CtrlMultipleEpisodeSearch search in All(criteria).OfType<CtrlMultipleEpisodeSearch>())
                search.SetResult("<Parameter name=\"\"><Episode ResidentNumber=\"1001\" EpisodeNumber=\"1\" EpisodeName=\"Baker, Alice\" EpisodeID=\"1\"/></Parameter>");
            // shifts left all unticked are all ticked (no shift chosen filters every task out)
            foreach (CtrlShiftMultiSelect shifts in All(criteria).OfType<CtrlShiftMultiSelect>().Where(c => !All(c).OfType<CheckBox>().Any(b => b.Checked)))
                foreach (CheckBox shift in All(shifts).OfType<CheckBox>())
                    shift.Checked = true;
            June2024(criteria);
            // a report made as a file (DisplayMode 1) opens the download window instead of the viewer: once the file is fetched
            // it is read and the window closed; its rows are the blocks after its heading
            if (Field<int>(criteria, "DisplayMode") == 1)
            {
                string file = null;
                using (System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    poll.Tick += (s, e) =>
                    {
                        FormFileDownload download = Application.OpenForms.OfType<FormFileDownload>().FirstOrDefault(f => f.ReadyforSave);
                        if (download == null) return;
                        file = string.Concat(download.FileData.Select(b => Encoding.UTF8.GetString(b)));
                        download.Close();
                    };
                    poll.Start();
                    Field<Button>(criteria, "btnNext").PerformClick();
                    for (DateTime end = DateTime.Now.AddSeconds(60); file == null && DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                }
                if (file == null || Regex.Split(file.Trim(), @"\r?\n\s*\r?\n").Length < 2)
                    failed.Add(name + ": " + (file == null ? "no file" : "no rows in its file"));
                host.Dispose();
                return Tuple.Create(name, (Form)null, (PanelViewReport)null);
            }
            if (multi)
            {
                string category = All(criteria).OfType<CtrlTaskCategory>().Select(c => c.GetResult()).SingleOrDefault();
                try { Field<Button>(criteria, "btnNext").PerformClick(); }
                catch (Exception ex) { failed.Add(name + ": " + ex.Message); host.Dispose(); return Tuple.Create(name, (Form)null, (PanelViewReport)null); }
                PanelViewReportMulti shown = host.Controls.OfType<PanelViewReportMulti>().SingleOrDefault();
                object built = shown == null ? null : Field<CrystalReportViewer>(shown, "crystalReportViewer1").ReportSource;
                if (!(built is ReportClass) || Rows((ReportClass)built) == 0)
                    failed.Add(name + ": " + (shown == null ? "no viewer" : "no rows"));
                else if (category != null)
                {
                    // Back: the criteria again with the task category chosen, and Next unchanged runs the report again
                    Field<Button>(shown, "btnBack").PerformClick();
                    string back;
                    try { back = All(criteria).OfType<CtrlTaskCategory>().Single().GetResult(); Field<Button>(criteria, "btnNext").PerformClick(); }
                    catch (Exception ex) { back = (ex.InnerException ?? ex).GetType().Name; }
                    built = Field<CrystalReportViewer>(host.Controls.OfType<PanelViewReportMulti>().Last(), "crystalReportViewer1").ReportSource;
                    if (back != category || !(built is ReportClass) || Rows((ReportClass)built) == 0 || host.Controls.OfType<PanelViewReportMulti>().Count() != 2)
                        failed.Add(name + ": after Back " + back + " for " + category + ", no rerun with rows");
                }
                host.Dispose();
                return Tuple.Create(name, (Form)null, (PanelViewReport)null);
            }
            Field<Button>(criteria, "btnNext").PerformClick();
            return Tuple.Create(name, host, host.Controls.OfType<PanelViewReport>().SingleOrDefault());
        }

        /// <summary>The first commit's reports that the report list offered late (report type, name as listed): each runs
        /// from its selection screen and criteria and gives rows.</summary>
        static readonly object[][] NewlyListed =
        {
            new object[] { 5, "PRI Assessments by Episode" },
            new object[] { 5, "PRI Case Mix Detail" },
            new object[] { 5, "PRI Case Mix Summary" },
            new object[] { 5, "PRI Worksheet Batch" },
            new object[] { 5, "MDS 3.0 Acuity" },
            new object[] { 5, "MDS 3.0 Acuity by Resident" },
            new object[] { 5, "MDS 3.0 Incomplete Assessments" },
            new object[] { 5, "MDS 3.0 RUGS Summary by L/C" },
            new object[] { 5, "MDS 3.0 Reimbursement Therapy Minutes" },
            new object[] { 5, "MDS 3.0 State Case Mix" },
            new object[] { 5, "MDS 3.0 Case Mix" },
            new object[] { 5, "MDS Assessment by Form Type" },
            new object[] { 5, "MDS Case Mix" },
            new object[] { 5, "MDS RUGS Summary by L/C" },
            new object[] { 5, "MDS 3.0 Assessment by Form Type" },
            new object[] { 5, "MDS 3.0 Therapy Gap" },
            new object[] { 5, "MDS 3.0 Schedule - Coordinators" },
            new object[] { 5, "MDS 3.0 Schedule - Clinicians" },
            new object[] { 5, "MDS Schedule - Coordinators" },
            new object[] { 5, "MDS Schedule - Clinicians" },
            new object[] { 5, "MDS Answer Evaluation" },
            new object[] { 5, "MDS Answer Evaluation - Detail" },
            new object[] { 5, "MDS 3.0 Answer Evaluation" },
            new object[] { 5, "MDS 3.0 Answer Evaluation Detail" },
            new object[] { 1, "Resident Insurance Listing by Payor" },
            new object[] { 1, "Resident Insurance Listing by Resident" },
            new object[] { 1, "Resident Level of Care Changes" },
            new object[] { 1, "Resident Level of Care Changes by Payor" },
            new object[] { 9, "Bed Pricing" },
            new object[] { 9, "Service Pricing" },
            new object[] { 9, "Facility Contacts" },
            new object[] { 9, "GL Billing Account Mapping" },
            new object[] { 9, "Episode Delete Conflicts" },
            new object[] { 9, "Workstation Authorization" },
            new object[] { 11, "Resident Fund Statement by Resident" },
            new object[] { 11, "Resident Fund Statement by Unit" },
            new object[] { 2, "Private Statement by Unit" },
            new object[] { 2, "Private Statement by Resident" },
            new object[] { 2, "Medicaid Pending Statement by Unit" },
            new object[] { 17, "Task Completion Summary (facility group)" },
        };

        /// <summary>Reports run with those for the lists of numbers in their criteria that no report above shows in a viewer
        /// (fund type; a payor given a default).</summary>
        static readonly object[][] NumberListed =
        {
            new object[] { 11, "Resident Fund Limit" },
        };

        [Fact]
        public void NewlyListedReportsRunFromTheirCriteriaAndGiveRows()
        {
            List<string> failed = new List<string>();
            string before = Environment.CurrentDirectory;
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls"));
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls", "Velreto.Client.dll"), true);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                List<Tuple<string, Form, PanelViewReport>> started = NewlyListed.Concat(NumberListed).Select(r => Start((int)r[0], -1, (string)r[1], failed)).Where(r => r.Item2 != null).ToList();
                HashSet<string> backChecked = new HashSet<string>();
                foreach (Tuple<string, Form, PanelViewReport> run in started)
                    using (run.Item2)
                    {
                        object report = run.Item3 == null ? null : Shown(run.Item3);
                        if (!(report is ReportClass) || Rows((ReportClass)report) == 0)
                        {
                            failed.Add(run.Item1 + ": " + (run.Item3 == null ? "no viewer" : Why(run.Item3)));
                            continue;
                        }
                        // Back, once for each kind of list of numbers: the criteria again with the list(s) as the report ran
                        // them, and Next unchanged runs the report again
                        PanelCriteria criteria = Field<PanelCriteria>(run.Item3, "ParentPanel");
                        Hashtable controls = Field<Hashtable>(criteria, "htControls");
                        List<System.Xml.XmlElement> ran = new System.Xml.XmlDocument { InnerXml = Field<string>(run.Item3, "Params") }.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>()
                            .Where(p => NumberList(controls[p.GetAttribute("name")]) != null && backChecked.Add(NumberList(controls[p.GetAttribute("name")]))).ToList();
                        if (ran.Count == 0) continue;
                        Cache.SetCacheObject("PanelList", new ArrayList { run.Item3 });
                        Field<Button>(run.Item3, "btnBack").PerformClick();
                        int lost = failed.Count;
                        foreach (System.Xml.XmlElement parameter in ran)
                        {
                            string back = new System.Xml.XmlDocument { InnerXml = ((iReportParm)Field<Hashtable>(criteria, "htControls")[parameter.GetAttribute("name")]).GetResult() }.DocumentElement.OuterXml;
                            if (back != parameter.OuterXml)
                                failed.Add(run.Item1 + ": after Back " + back + " for " + parameter.OuterXml);
                        }
                        // (a list come back blank would stop Next with a message box)
                        if (failed.Count > lost) continue;
                        Field<Button>(criteria, "btnNext").PerformClick();
                        PanelViewReport again = run.Item2.Controls.OfType<PanelViewReport>().LastOrDefault(v => v != run.Item3);
                        report = again == null ? null : Shown(again);
                        if (!(report is ReportClass) || Rows((ReportClass)report) == 0)
                            failed.Add(run.Item1 + ": after Back " + (again == null ? "no viewer" : Why(again)));
                    }
                // (the claim form stands only in reports made as a file, which have no Back)
                Assert.True(new[] { "CtrlFundType", "CtrlPayor", "service group", "service group and service", "list read from the cache", "CtrlSubplan" }.All(backChecked.Contains), string.Join(", ", backChecked));
            }
            finally { Environment.CurrentDirectory = before; }
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }

        [Fact]
        public void EveryListedBillingReportRunsFromItsDefaultCriteriaIntoTheViewer()
        {
            List<string> failed = new List<string>();
            List<string> listed = new List<string>();
            string before = Environment.CurrentDirectory;
            // the program's layout: the report list names the module dlls\Velreto.Client.dll
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls"));
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls", "Velreto.Client.dll"), true);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                // "All": every report of the type, each category's once
                int category, reports;
                using (Form first = Host(new PanelSelectReport()))
                {
                    PanelSelectReport select = (PanelSelectReport)first.Controls[0];
                    select.Initialize(2);
                    ComboBox categories = Field<ComboBox>(select, "cmbCategory");
                    category = categories.Items.Cast<object>().ToList().FindIndex(c => categories.GetItemText(c) == "All");
                    Assert.True(category >= 0);
                    categories.SelectedIndex = category;
                    reports = Field<ListBox>(select, "lstReport").Items.Count;
                }
                // each report is started on its own host and all are built at once (each build waits a few seconds)
                List<Tuple<string, Form, PanelViewReport>> started = new List<Tuple<string, Form, PanelViewReport>>();
                for (int i = 0; i < reports; i++)
                {
                    Tuple<string, Form, PanelViewReport> run = Start(2, i, null, failed);
                    listed.Add(run.Item1);
                    if (run.Item2 != null) started.Add(run);
                }
                foreach (Tuple<string, Form, PanelViewReport> run in started)
                    using (run.Item2)
                    {
                        PanelViewReport view = run.Item3;
                        object report = view == null ? null : Shown(view);
                        if (!(report is ReportClass) || Rows((ReportClass)report) == 0)
                            failed.Add(run.Item1 + ": " + (view == null ? "no viewer" : Why(view)));
                        else if (run == started[0])
                        {
                            // the viewer's Print sends the report to the machine's printer (README: the CUPS PDF queue): a PDF lands in ~/PDF
                            DateTime sent = DateTime.Now.AddSeconds(-1);
                            Field<ToolStrip>(Field<CrystalReportViewer>(view, "crystalReportViewer1"), "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Print").PerformClick();
                            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                            for (int i = 0; i < 60 && !(Directory.Exists(pdf) && Directory.GetFiles(pdf).Any(f => File.GetLastWriteTime(f) >= sent)); i++) Thread.Sleep(500);
                            Assert.True(Directory.GetFiles(pdf).Any(f => File.GetLastWriteTime(f) >= sent), "no print in " + pdf);
                        }
                    }
            }
            finally { Environment.CurrentDirectory = before; }
            Assert.True(failed.Count == 0, string.Join("\n", failed));
            // the five first listed, the fifteen of 206-220 (AR, Medicaid, Medicare, services) and the 67 on the
            // insurance payor, aging, service, pending/denial, month/year and resident criteria
            Assert.True(listed.Count >= 87, string.Join(", ", listed));
            Assert.Contains("AR Aging by Days", listed);
            Assert.Contains("Pending/Denial Detail", listed);
            Assert.Contains("Monthly Services by Provider", listed);
            Assert.Contains("Daily Census by Payor", listed);
            Assert.Contains("AR Payor Summary", listed);
            Assert.Contains("Service Dollars Collected by Month", listed);
        }
    }
}
