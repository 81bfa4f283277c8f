/*
 * Drives the dashboard, chart and report-data screens end to end against the server the fixture
 * provides, and directly checks the XML, caching and dashboard-selection rules those screens rely
 * on. Before every test the constructor points the cache at the fixture's URL, logs in, and stores
 * fresh security and client contexts. Screens are hosted in plain forms, and their private fields
 * and handlers are reached by reflection through Field, Click and Select. Modal dialogs are
 * answered from a WinForms timer: Drive finds a step by the topmost modal form's type and posts it
 * with BeginInvoke, so the modal loop that opened the dialog keeps running. Tests that change
 * server data read it back through a fresh screen or the server's EMR service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Charting;
using Velreto.Client.Dashboard;
using Velreto.Client.Dashboard.Admin;
using Velreto.Client.EMRData;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Dashboards, charts and EMR report data (EMRData, Charting, Dashboard) against the server stand-in: the main
    /// window's Dashboards menu opens the facility dashboard with its charts drawn from summary
    /// data; then the rules the jobs rest on.
    /// </summary>
    [Collection("ServerStandIn")]
    public class DashboardTests
    {
        /// <summary>
        /// xUnit hands every test in the collection the same fixture, so these tests share one
        /// server and do not run in parallel with each other.
        /// </summary>
        public DashboardTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // Each of the three cache entries is added empty only when absent and then set below,
            // so a later test in the same process reuses the existing entries.
            foreach (string name in new[] { "SecurityContext", "ClientContext", "EMRSecurityContext" })
                if (!Cache.CheckCacheExists(name))
                    Cache.AddtoCache(name, "", -1);
            SecurityContext context = new SecurityContext();
            // Login must succeed or the test stops here; the logged-in context is then cached
            // because later code reads it from there, for example to generate the key for direct
            // server calls.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            Cache.SetCacheObject("ClientContext", new ClientContext());
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
        }

        /// <summary>
        /// Reads a field of any access level by name and casts it; a wrong name makes GetField
        /// return null and the test fail with a null reference, and a wrong type fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>The facility dashboard as the main window's Dashboards menu opens it (FormStart.mnuDashboards_Click).</summary>
        [Fact]
        public void DashboardsMenu_OpensFacilityDashboard_WithChartsFromSummaryData()
        {
            // After VerifyDashboardCache the assignments are read from the cache, and Single
            // demands exactly one live facility assignment (SectionID 5, RecordStatus not
            // negative).
            DashboardHelper.VerifyDashboardCache();
            DataSet assignments = (DataSet)Cache.GetCacheObject("xEMRDashboardAssignments");
            DataRow facility = assignments.Tables[0].Select("(SectionID=5) AND (RecordStatus >= 0)").Single();
            System.Xml.XmlDocument definition = new System.Xml.XmlDocument();
            definition.LoadXml(facility["Definition"].ToString());
            // The Definition column holds XML; its first assignment element gives the subsection
            // id and name that are passed to Initialize.
            System.Xml.XmlNode item = definition.SelectSingleNode("assignments/assignment");
            int subsection = Convert.ToInt32(item.Attributes["subsectionid"].Value);

            frmDashboard form = new frmDashboard();
            try
            {
                form.Show();
                form.Initialize(DashboardAssignmentSection.Facility, subsection, item.Attributes["subsectionname"].Value);
                // DoEvents lets the form handle the layout and messages queued by Initialize
                // before its fields are inspected.
                Application.DoEvents();

                Assert.Equal("Clinical Overview", form.Text);
                DashboardPanel panel = Field<DashboardPanel>(form, "pnlDashboard");
                Assert.True(panel.Visible, "the dashboard panel hides itself when nothing may be shown");
                Dashboard.Dashboard dashboard = Field<Dashboard.Dashboard>(panel, "CurrentDashboard");
                Page page = dashboard.Pages.Single();
                // The facility dashboard loads its data when the user presses the refresh button.
                Field<Button>(dashboard, "btnGo").PerformClick();
                ChartContainer falls = null;
                // The loop pumps messages every 50 ms for up to 20 seconds until area1's chart has
                // a series with points; if time runs out, falls may be null or empty and the
                // asserts below fail.
                for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; System.Threading.Thread.Sleep(50))
                {
                    Application.DoEvents();
                    falls = page.PageAreas["area1"].Chart as ChartContainer;
                    if (falls != null && falls.DundasChart.Series.Count > 0 && falls.DundasChart.Series[0].Points.Count > 0)
                        break;
                }
                Dundas.Charting.WinControl.Series series = falls.DundasChart.Series[0];
                Assert.True(falls.Visible && falls.DundasChart.Visible, "the chart is shown once its data is mapped");
                // Three units with counts 4, 7 and 2, in that order, are expected from the summary
                // data behind the chart.
                Assert.Equal(new[] { "North", "South", "East" }, series.Points.Cast<Dundas.Charting.WinControl.DataPoint>().Select(p => p.AxisLabel).ToArray());
                Assert.Equal(new[] { 4.0, 7.0, 2.0 }, series.Points.Cast<Dundas.Charting.WinControl.DataPoint>().Select(p => p.YValues[0]).ToArray());
            }
            finally
            {
                // Closing in finally keeps a failed assert from leaving the form open for later
                // tests.
                form.Close();
            }
        }

        /// <summary>
        /// Runs the given step on the UI thread after the current event, so a step that opens a
        /// modal dialog does not hold up the driver that answers that dialog.
        /// </summary>
        private static void Later(Control on, Action step)
        {
            // BeginInvoke queues the step and returns at once, so the timer tick that calls it
            // finishes before the step opens any modal dialog.
            on.BeginInvoke(step);
        }

        /// <summary>
        /// Chart admin as the EMR menu opens it: Add, pick the column template, name the chart,
        /// add a series reading the "Falls by Unit" report's count by unit, save; the chart comes back
        /// when the screen is opened again.
        /// </summary>
        [Fact]
        public void ChartAdmin_DefineChart_SavedAndListedOnReopen()
        {
            // Ticks make the chart name unique, so a chart saved by an earlier run is not matched
            // by Single below.
            string name = "Falls per Unit " + DateTime.Now.Ticks;
            List<string> unexpected = new List<string>();
            Form host = new Form();
            host.Show();
            Velreto.Client.Charting.Admin.ChartAdmin admin = new Velreto.Client.Charting.Admin.ChartAdmin();
            host.Controls.Add(admin);
            admin.Initialize();
            Assert.True(admin.Visible);

            // These flags keep each dialog action to a single run, because the timer fires every
            // 200 ms while a dialog is open and the same form is seen on many ticks.
            bool nextDone = false, nameDone = false, reportAsked = false, saved = false;
            Timer driver = new Timer();
            driver.Interval = 200;
            DateTime deadline = DateTime.Now.AddSeconds(60);
            driver.Tick += delegate
            {
                // After 60 seconds every modal form is closed, so the PerformClick on btnAddChart
                // can return and the test fails with a message instead of hanging.
                if (DateTime.Now > deadline)
                {
                    unexpected.Add("the dialogs did not finish");
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
                    return;
                }
                // The report picker is searched for in its own pass before the others, so it is
                // answered even though the chart details form beneath it comes earlier in the open
                // forms list.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f is Velreto.Client.Charting.Admin.frmSelectReport)
                    {
                        ListBox reports = Field<ListBox>(f, "lstReports");
                        // If the report is missing, FindStringExact gives -1 and the selection is
                        // cleared.
                        reports.SelectedIndex = reports.FindStringExact("Falls by Unit");
                        Later(f, delegate { Field<Button>(f, "btnOK").PerformClick(); });
                        return;
                    }
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f is Velreto.Client.Charting.Admin.frmChartDetails && !saved)
                    {
                        Panel series = Field<Panel>(f, "pnlSeries");
                        // The first time the details form is seen, the name is typed and Add
                        // Series clicked; later ticks wait for the series selector that click puts
                        // in pnlSeries.
                        if (!nameDone)
                        {
                            nameDone = true;
                            Field<TextBox>(f, "txtChartName").Text = name;
                            Later(f, delegate { Field<Button>(f, "btnSeriesAdd").PerformClick(); });
                            return;
                        }
                        Velreto.Client.Charting.Admin.ucSeriesSelector selector = series.Controls.OfType<Velreto.Client.Charting.Admin.ucSeriesSelector>().FirstOrDefault();
                        if (selector == null) return;
                        // Until a report is chosen the selector has no data source; btnReport is
                        // clicked only once, and the ticks that follow return until the picker has
                        // been answered and dataSource is set.
                        if (selector.dataSource == null)
                        {
                            if (!reportAsked)
                            {
                                reportAsked = true;
                                Later(f, delegate { Field<Button>(selector, "btnReport").PerformClick(); });
                            }
                            return;
                        }
                        // With a report chosen, Count is taken as the value column and Save is
                        // clicked; saved keeps later ticks away from the details form while it
                        // closes.
                        Field<ComboBox>(selector, "cboValue").SelectedItem = "Count";
                        saved = true;
                        Later(f, delegate { Field<Button>(f, "btnSave").PerformClick(); });
                        return;
                    }
                    // The template picker opens first after Add; the template already selected is
                    // kept and Next is clicked once.
                    if (f is Velreto.Client.Charting.Admin.frmChartTemplateSelect && !nextDone)
                    {
                        nextDone = true;
                        Later(f, delegate { Field<Button>(f, "btnNextStep").PerformClick(); });
                        return;
                    }
                    // Any other modal form, such as a message box, is recorded and closed so the
                    // flow cannot stall, and Assert.Empty then fails the test.
                    if (f.Modal && !(f is Velreto.Client.Charting.Admin.frmChartTemplateSelect) && !(f is Velreto.Client.Charting.Admin.frmChartDetails))
                    {
                        unexpected.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
                }
            };
            driver.Start();
            try
            {
                // PerformClick returns only after the whole chain of modal dialogs has closed, so
                // the timer does all the answering in the meantime.
                Field<Button>(admin, "btnAddChart").PerformClick();
            }
            finally
            {
                driver.Stop();
                host.Close();
            }
            Assert.Empty(unexpected);

            // A fresh ChartAdmin loads the chart list again, so the row is found only if the save
            // reached the server.
            Form again = new Form();
            again.Show();
            try
            {
                Velreto.Client.Charting.Admin.ChartAdmin reopened = new Velreto.Client.Charting.Admin.ChartAdmin();
                again.Controls.Add(reopened);
                reopened.Initialize();
                dsChart charts = Field<dsChart>(reopened, "charts");
                dsChart.EMRChartRow row = charts.EMRChart.Cast<dsChart.EMRChartRow>().Single(r => r.DisplayName == name);
                Assert.True(row.EMRChartID > 0, "the server gave the new chart its id");
                Assert.Equal((int)ChartType.Chart, row.xEMRChartTypeID);
                // The saved definition maps the chosen report's count, so the chart can be drawn from it.
                ChartControlBase chart = ChartControlBase.GetChartFromRow(row);
                DataSource source = chart.Mapping.DataSources.Single();
                Assert.Equal("1", source.ReportID);
                Assert.Equal("Count", source.yValue);
                Assert.Equal("Unit", source.xValue);   // the report's group field: without it the chart is never drawn
                Assert.Equal(SummaryFunctionTypes.None, source.SummaryFunctionType);   // the report's counts as they are
            }
            finally
            {
                again.Close();
            }
        }

        /// <summary>A chart titled with an ampersand and quotes: its definition is still written and read back.</summary>
        [Fact]
        public void ChartTitleWithAmpersandAndQuotes_DefinitionReadsBack()
        {
            dsChart charts = new dsChart();
            // The chart list comes straight from the server's EMR service, using a key from the
            // cached context, with no admin screen involved.
            charts.EMRChart.Merge(new Velreto.Server.EMR().GetEMRChartList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0]);
            dsChart.EMRChartRow row = charts.EMRChart.Cast<dsChart.EMRChartRow>().First(r => r.DisplayName == "Falls by Unit");
            ChartControlBase chart = ChartControlBase.GetChartFromRow(row);
            // An ampersand and double quotes must be escaped in XML, so reading the mapping back
            // from the text GetTemplate writes shows the title was written as valid XML.
            chart.DisplayName = "Falls & \"Near Misses\"";
            row.ChartDefinitions = chart.GetTemplate();
            Assert.Equal("Count", ChartControlBase.GetChartFromRow(row).Mapping.DataSources.Single().yValue);
        }

        /// <summary>A pie chart saved with point labels on and slices under 5% grouped keeps both on load; with two sources, one area each,
        /// Display Point As Percent labels each area's slices against that area's own total.</summary>
        [Fact]
        public void PieChartSettings_PointLabelsAndGroupingKeptOnLoad_PercentLabelsPerArea()
        {
            dsChart charts = new dsChart();
            charts.EMRChart.Merge(new Velreto.Server.EMR().GetEMRChartList(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0]);
            dsChart.EMRChartRow row = charts.EMRChart.Cast<dsChart.EMRChartRow>().First(r => r.DisplayName == "Residents by Level of Care");
            string definition = row.ChartDefinitions;
            // A settings element placed inside the chartcontainer element turns point labels on
            // and sets grouping at 5; the loaded chart must carry these into ShowDataPoints and
            // the series' CollectedThreshold attribute.
            row.ChartDefinitions = definition.Replace("</chartcontainer>", "<settings showdatapoints=\"True\" mingroupingvalue=\"5\" /></chartcontainer>");
            ChartContainer pie = (ChartContainer)ChartControlBase.GetChartFromRow(row);
            Assert.True(pie.ShowDataPoints, "the saved point labels are shown");
            Assert.Equal("5", pie.DundasChart.Series[0].GetAttribute("CollectedThreshold"));
            // A second source, for another report, is added to the original definition, so the pie
            // gets two series, one per area.
            row.ChartDefinitions = definition.Replace("</mapping>", "<source name=\"Admissions\" tablename=\"SummaryTab1\" reportid=\"2\" xvalue=\"LevelOfCare\" yvalue=\"Count\" ylabel=\"Admissions\" color=\"Empty\" allowdrilldown=\"0\" summaryFunction=\"None\"><sort></sort><filter></filter></source></mapping>");
            pie = (ChartContainer)ChartControlBase.GetChartFromRow(row);
            DataTable residents = new DataTable("SummaryTab1");
            residents.Columns.Add("LevelOfCare", typeof(string));
            residents.Columns.Add("Count", typeof(int));
            DataTable admissions = residents.Clone();
            // Residents split 1 and 3 out of 4, giving 25% and 75%; admissions split 2 and 2 out
            // of their own 4, giving 50% each. A total taken over both series (8) would give
            // 12.5%, 37.5%, 25% and 25% instead.
            residents.Rows.Add("Skilled", 1);
            residents.Rows.Add("Assisted", 3);
            admissions.Rows.Add("Skilled", 2);
            admissions.Rows.Add("Assisted", 2);
            pie.SetSeries("Residents", residents.Rows, "LevelOfCare", "Residents", pie.Mapping.DataSources[0]);
            pie.SetSeries("Admissions", admissions.Rows, "LevelOfCare", "Admissions", pie.Mapping.DataSources[1]);
            Velreto.Client.Charting.Admin.PieChartBaseSettings settings = new Velreto.Client.Charting.Admin.PieChartBaseSettings();
            settings.DisplayPointAsPercent = true;
            // SetSettings is non-public and is found by its exact parameter type, so the right
            // overload is invoked with these settings.
            typeof(ChartContainer).GetMethod("SetSettings", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { settings.GetType() }, null).Invoke(pie, new object[] { settings });
            Assert.Equal(new[] { "25%", "75%" }, pie.DundasChart.Series["Residents"].Points.Select(p => p.Label).ToArray());
            Assert.Equal(new[] { "50%", "50%" }, pie.DundasChart.Series["Admissions"].Points.Select(p => p.Label).ToArray());
        }

        /// <summary>An assignment whose dashboard, subsection and questions hold markup characters is written and read back as typed.</summary>
        [Fact]
        public void AssignmentWithMarkupCharacters_ReadsBackAsTyped()
        {
            // The names hold characters XML treats specially: an ampersand, double quotes, angle
            // brackets and an apostrophe; GetResult's fragment is wrapped in an assignments root
            // before being parsed back.
            DashboardAssignment a = DashboardAssignment.Add(4, "Falls & \"Wounds\"", 3, 2, "Skin <Section>", 1);
            a.AdditionalInfo = "M0300'A";
            DashboardAssignments read = new DashboardAssignments();
            read.Initialize("<assignments>" + a.GetResult() + "</assignments>");
            Assert.Equal(new[] { "Falls & \"Wounds\"", "Skin <Section>", "M0300'A" },
                new[] { read[0].DashboardName, read[0].SubSectionName, read[0].AdditionalInfo });
        }

        /// <summary>EMR > Dashboard Assignments, Facility: an assignment added with a dashboard named with an ampersand and quotes is saved and listed again on reopen.</summary>
        [Fact]
        public void DashboardAssignments_AddedWithMarkupInTheName_SavedAndListedOnReopen()
        {
            // The facility assignment definition is read first and written back in finally, so the
            // server's assignments are put back even when an assert fails.
            string key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            string seed = emr.GetEMRDashboardAssignmentList(1, key).Tables[0].Select("SectionID=5")[0]["Definition"].ToString();
            try
            {
                Velreto.Client.EMR.pnlDashboardAssignments panel = new Velreto.Client.EMR.pnlDashboardAssignments();
                using (Form host = Host(panel, panel.Initialize))
                {
                    // Handlers are called through reflection with a null sender; choosing a
                    // dashboard is done by invoking the list's selection handler with id 1 and the
                    // name holding markup characters.
                    Field<ComboBox>(panel, "cboSystemArea").SelectedItem = "Facility";
                    Click(panel, "btnAdd_Click");
                    Field<ComboBox>(panel, "cboSection").SelectedIndex = 1;
                    panel.GetType().GetMethod("dashList_DashboardSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, new DashboardSelectedEventArgs(1, "Falls & \"Wounds\"") });
                    Click(panel, "btnSave_Click");
                }
                // A second panel reads the assignments again, so the name is found only if it was
                // saved and parsed back intact.
                Velreto.Client.EMR.pnlDashboardAssignments again = new Velreto.Client.EMR.pnlDashboardAssignments();
                using (Form host = Host(again, again.Initialize))
                {
                    Field<ComboBox>(again, "cboSystemArea").SelectedItem = "Facility";
                    Assert.Contains("Falls & \"Wounds\"", Field<DashboardAssignments>(again, "assignments").Select(a => a.DashboardName));
                }
            }
            finally
            {
                // Writes back the definition kept in seed, undoing the assignment this test added.
                emr.SetEMRDashboardAssignment(-1, 5, 1, 1, seed, key);
            }
        }

        /// <summary>Chart admin, "Falls by Unit" edited with Baker chosen: View Live Data redraws the preview with the live columns at once.</summary>
        [Fact]
        public void ChartAdmin_ViewLiveData_RedrawsThePreview()
        {
            // A new client context set with 1 and 0 replaces the cached one for the live data; it
            // is not restored here, and the next test's constructor caches a fresh one.
            ClientContext baker = new ClientContext();
            baker.Set(1, 0);
            Cache.SetCacheObject("ClientContext", baker);
            Form host = new Form();
            host.Show();
            try
            {
                Velreto.Client.Charting.Admin.ChartAdmin admin = new Velreto.Client.Charting.Admin.ChartAdmin();
                host.Controls.Add(admin);
                admin.Initialize();
                DataGridView grid = Field<DataGridView>(admin, "dgCharts");
                grid.ClearSelection();
                // The row whose cells hold the chart's name is selected, so Edit opens that chart.
                grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => "Falls by Unit".Equals(c.Value))).Selected = true;
                int painted = 0;
                string[] shown = null;
                List<string> unexpected = Drive(() => Field<Button>(admin, "btnEditChart").PerformClick(), new Dictionary<Type, Func<Form, bool>>
                {
                    { typeof(Velreto.Client.Charting.Admin.frmChartDetails), f =>
                        {
                            Dundas.Charting.WinControl.Chart chart = MainWindow.All(f).OfType<Dundas.Charting.WinControl.Chart>().First();
                            // pump runs the message loop for one second so queued paints happen,
                            // then returns the count; the count is reset after the first pump, so
                            // only repaints after Preview are counted.
                            Func<int> pump = () => { for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20)) Application.DoEvents(); return painted; };
                            chart.Paint += delegate { painted++; };
                            pump();
                            painted = 0;
                            Field<Button>(f, "btnPreview").PerformClick();
                            pump();
                            // The axis labels are taken before the form closes and must show the
                            // live units.
                            shown = chart.Series[0].Points.Select(p => p.AxisLabel).ToArray();
                            f.Close();
                            return true;
                        } },
                });
                Assert.Empty(unexpected);
                Assert.Equal(new[] { "North", "South", "East" }, shown);
                Assert.True(painted > 0, "the preview is drawn again with the live data");
            }
            finally
            {
                host.Close();
            }
        }

        /// <summary>
        /// Answers the dialogs of a job in turn: each tick finds the topmost visible form a step
        /// is given for and runs that step once it is posted; a form no step knows ends the job
        /// (it is closed and reported), as does a job that takes over a minute.
        /// </summary>
        private static List<string> Drive(Action start, Dictionary<Type, Func<Form, bool>> steps)
        {
            // busy stops a second step from being posted while one is queued; answering holds
            // forms whose step is running, since a step that pumps messages lets this timer tick
            // again inside it.
            List<string> unexpected = new List<string>();
            DateTime deadline = DateTime.Now.AddSeconds(60);
            bool busy = false;
            HashSet<Form> answering = new HashSet<Form>();
            Timer driver = new Timer();
            driver.Interval = 200;
            driver.Tick += delegate
            {
                if (busy) return;
                // The last visible modal form in OpenForms is taken as the topmost, since a dialog
                // opened from another is added after it.
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList();
                if (open.Count == 0) return;
                Form top = open[open.Count - 1];
                // A form with no step, or any form once 60 seconds have passed, is recorded and
                // closed; closing ends the ShowDialog call beneath it so start can return.
                if (DateTime.Now > deadline || !steps.ContainsKey(top.GetType()))
                {
                    unexpected.Add(top.GetType().Name + ": " + top.Text);
                    top.Close();
                    return;
                }
                // A dialog still being answered (its step can let the timer tick again) or closing
                // with its result is not answered again: that would save it twice.
                if (answering.Contains(top) || top.DialogResult != DialogResult.None) return;
                busy = true;
                // busy is cleared as soon as the posted step begins, so later ticks can answer a
                // dialog the step itself opens; finally drops the form from answering even if the
                // step throws.
                top.BeginInvoke((Action)delegate { busy = false; answering.Add(top); try { steps[top.GetType()](top); } finally { answering.Remove(top); } });
            };
            driver.Start();
            // start returns only once its modal dialogs have closed, and the timer is stopped even
            // if start throws.
            try { start(); }
            finally { driver.Stop(); }
            return unexpected;
        }

        /// <summary>
        /// Dashboard page editing as the EMR menu opens it (DashboardAdmin): the dashboard chosen
        /// from the list, its page given a second row in PageAdmin and a chart in the new row's first
        /// cell, saved; the dashboard read back holds the new layout with that chart.
        /// </summary>
        [Fact]
        public void DashboardAdmin_PageLayoutAndChartSaved_ReadBack()
        {
            Form host = new Form();
            host.Show();
            try
            {
                DashboardAdmin admin = new DashboardAdmin();
                host.Controls.Add(admin);
                // Initialize itself opens the dashboard list, so it is the start action; the steps
                // then answer the list, the page editor, the layout dialog nested in it, the cell
                // editor and the chart picker.
                List<string> unexpected = Drive(admin.Initialize, new Dictionary<Type, Func<Form, bool>>
                {
                    { typeof(frmDashboardList), f => { Select(Field<ListBox>(f, "lstDashboards"), "Clinical Overview"); Field<Button>(f, "btnSelect").PerformClick(); return true; } },
                    { typeof(PageAdmin), f =>
                        {
                            // Each click in this step opens a nested modal dialog that its own
                            // step answers on later ticks; the next line runs only after that
                            // dialog closes.
                            Field<Button>(f, "btnEditRowsCols").PerformClick();
                            // Position (0, 1) is column 0 of the second row, the row the layout
                            // dialog has just added.
                            PageAreaAdmin cell = (PageAreaAdmin)Field<Page>(f, "pageCurrent").GetControlFromPosition(0, 1);
                            Click(Field<CellEditControls>(cell, "editControls"), "addChartToolStripMenuItem_Click");
                            Field<Button>(f, "btnSave").PerformClick();
                            return true;
                        } },
                    { typeof(PageAreaLayout), f =>
                        {
                            Field<Button>(f, "btnAddRow").PerformClick();
                            // Every Row style in the layout, old and new, gets Size 50, so the two
                            // rows have equal size values.
                            foreach (DataRow row in Field<dsTableLayout>(f, "layout").Styles.Select("Type='Row'"))
                                row["Size"] = 50;
                            Field<Button>(f, "btnOK").PerformClick();
                            return true;
                        } },
                    { typeof(frmPageAreaEdit), f => { Field<Button>(f, "btnSelectChart").PerformClick(); Field<Button>(f, "btnSave").PerformClick(); return true; } },
                    { typeof(frmSelectChart), f => { Field<ComboBox>(f, "cboChartName").SelectedValue = 2; Field<Button>(f, "btnSelectChart").PerformClick(); return true; } },
                });
                Assert.Empty(unexpected);
            }
            finally
            {
                host.Close();
            }

            // The page definition is read straight from the server for dashboard 1: it should show
            // two rows, area1 still on chart 1, and the cell at row 1, column 0 on chart 2.
            DataSet saved = new Velreto.Server.EMR().GetEMRDashboard(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            System.Xml.XmlDocument pages = new System.Xml.XmlDocument();
            pages.LoadXml(saved.Tables[0].Rows[0]["PageDefinitions"].ToString());
            Assert.Equal("2", pages.SelectSingleNode("//page/@rows").Value);
            Assert.Equal("1", pages.SelectSingleNode("//pagearea[@name='area1']/chart/@id").Value);
            Assert.Equal("2", pages.SelectSingleNode("//pagearea[@rowposition='1' and @colposition='0']/chart/@id").Value);
        }

        /// <summary>
        /// Report data as the EMR menu opens it: add a detail set on a document type's fields, then
        /// a summary set counting its rows by one field where another field meets a condition;
        /// both come back when the screen is opened again, and the saved definition reads back as
        /// the summary the charts use.
        /// </summary>
        [Fact]
        public void ReportData_AddDetailAndSummarySet_ComeBackOnReopen()
        {
            // Ticks keep both names unique across runs, so the Select on name below finds only
            // this run's rows.
            string detailName = "Diet orders " + DateTime.Now.Ticks;
            string summaryName = "Diet by code status " + DateTime.Now.Ticks;
            Form host = new Form();
            host.Show();
            try
            {
                PanelReportDataMain panel = new PanelReportDataMain();
                host.Controls.Add(panel);
                panel.Initialize();

                List<string> unexpected = Drive(() => Field<Button>(panel, "btnAddDetail").PerformClick(), new Dictionary<Type, Func<Form, bool>>
                {
                    { typeof(frmAddDetailType), f => { Field<ComboBox>(f, "cboDocumentType").SelectedValue = 1; Field<Button>(f, "btnNext").PerformClick(); return true; } },
                    { typeof(frmAddEditDetailData), f =>
                        {
                            Field<TextBox>(f, "txtName").Text = detailName;
                            CheckedListBox fields = Field<CheckedListBox>(f, "lstFields");
                            // Every field except the allergies field is checked, so the read-back
                            // can show a chosen field present and an unchecked one absent.
                            for (int i = 0; i < fields.Items.Count; i++)
                                fields.SetItemChecked(i, ((DataRowView)fields.Items[i])["FieldName"].ToString() != "txtAllergies");
                            Field<Button>(f, "btnSave").PerformClick();
                            return true;
                        } },
                });
                Assert.Empty(unexpected);

                unexpected = Drive(() => Field<Button>(panel, "btnAddSummary").PerformClick(), new Dictionary<Type, Func<Form, bool>>
                {
                    { typeof(frmAddSummary), f => { Field<Button>(f, "btnNext").PerformClick(); return true; } },
                    { typeof(frmAddEditSummarySet), f =>
                        {
                            Field<TextBox>(f, "txtName").Text = summaryName;
                            // The summary groups by the diet field and gets one condition on the
                            // code status field, using operator id 1 and the response Full Code.
                            Field<ComboBox>(f, "cboGroup").SelectedValue = "txtDiet";
                            Field<ComboBox>(f, "cboConditionField").SelectedValue = "txtCodeStatus";
                            Field<Button>(f, "btnAddCondition").PerformClick();
                            // btnAddCondition must add exactly one condition control to
                            // pnlConditions; Single fails on none or several.
                            CtrlSummaryCondition condition = Field<FlowLayoutPanel>(f, "pnlConditions").Controls.OfType<CtrlSummaryCondition>().Single();
                            Field<ComboBox>(condition, "cmbOperator").SelectedValue = 1;
                            Field<iConditionValueControl>(condition, "objResponse").SetResponse("Full Code", "Full Code", "Value");
                            Field<Button>(f, "btnSave").PerformClick();
                            return true;
                        } },
                });
                Assert.Empty(unexpected);
            }
            finally
            {
                host.Close();
            }

            Form again = new Form();
            again.Show();
            try
            {
                PanelReportDataMain reopened = new PanelReportDataMain();
                again.Controls.Add(reopened);
                reopened.Initialize();
                DataSet data = Field<DataSet>(reopened, "dsData");
                // The names sit inside single quotes in the Select filter; tick-based names hold
                // no quotes, so the filter parses.
                DataRow detail = data.Tables["DetailInfo"].Select("DetailName='" + detailName + "'").Single();
                Assert.Contains("Name=\"txtDiet\"", detail["ReportFields"].ToString());
                Assert.DoesNotContain("txtAllergies", detail["ReportFields"].ToString());
                DataRow summary = data.Tables["SummaryInfo"].Select("SummaryName='" + summaryName + "'").Single();
                // The summary must point, through the same EMRDataDetailID, at the detail set
                // saved just before it.
                Assert.Equal(detail["EMRDataDetailID"], summary["EMRDataDetailID"]);

                System.Xml.XmlDocument info = new System.Xml.XmlDocument();
                info.LoadXml(summary["SummaryInfo"].ToString());
                // SummaryDataReader parses the saved SummaryInfo XML into its type and group
                // field, while the condition is checked in the raw XML.
                SummaryDataReader reader = SummaryDataReader.GetReader(summaryName, (SummaryDataType)Convert.ToInt32(summary["SummaryType"]), info);
                Assert.Equal(SummaryDataType.Summary, reader.Type);
                Assert.Equal("txtDiet", reader.Group1.Field.Name);
                System.Xml.XmlElement condition = (System.Xml.XmlElement)info.SelectSingleNode("//Conditions/Condition");
                Assert.Equal("txtCodeStatus", condition.GetAttribute("FieldName"));
                Assert.Equal("Full Code", condition.GetAttribute("ResponseValue"));
            }
            finally
            {
                again.Close();
            }
        }

        /// <summary>
        /// A summary condition's text and a detail field's display name holding "&amp;", a quote and
        /// "&lt;" are saved as XML that reads back as typed (the summary set's Save loads the
        /// condition's XML; the detail set's fields are read back from theirs).
        /// </summary>
        [Fact]
        public void ReportData_ConditionTextAndFieldNameWithMarkupCharacters_ReadBackAsTyped()
        {
            // The text holds an ampersand, double quotes and a less-than sign, all of which must
            // be escaped inside a double-quoted XML attribute.
            string typed = "Full Code & \"DNR\" <72h";
            DataTable operators = new DataTable();
            operators.Columns.Add("xEMRDataOperatorID", typeof(int));
            operators.Columns.Add("Description");
            operators.Rows.Add(1, "Equals");
            CtrlSummaryCondition condition = new CtrlSummaryCondition();
            // The condition control is set up directly with a one-row operator table, so only its
            // XML writing is exercised.
            condition.Initialize(null, "TextString", "txtCodeStatus", operators, "", 1, "", "", "", 0, null);
            Field<iConditionValueControl>(condition, "objResponse").SetResponse(typed, typed, "Value");
            System.Xml.XmlDocument saved = new System.Xml.XmlDocument();
            // LoadXml throws on unescaped markup, and GetAttribute returns the unescaped value, so
            // equality with typed proves the round trip.
            saved.LoadXml(condition.GetCondition());
            Assert.Equal(typed, saved.DocumentElement.GetAttribute("ResponseValue"));
            Assert.Equal(typed, saved.DocumentElement.GetAttribute("ResponseDisplay"));

            DataTable reported = new DataTable();
            foreach (string column in new[] { "FieldName", "FieldDisplay", "DataType" })
                reported.Columns.Add(column);
            reported.Rows.Add("txtDiet", typed, "TextString");
            System.Xml.XmlDocument fields = new System.Xml.XmlDocument();
            // GetReportFieldsXml builds ReportFields XML from a table with FieldName, FieldDisplay
            // and DataType columns, with the display text going into DisplayName.
            fields.LoadXml(SummaryData.GetReportFieldsXml(reported));
            Assert.Equal(typed, ((System.Xml.XmlElement)fields.SelectSingleNode("//ReportFields/Field")).GetAttribute("DisplayName"));
        }

        /// <summary>
        /// With the client's clock behind the server's (a negative time offset), summary data just
        /// fetched stays cached for the next chart instead of being dropped at once.
        /// </summary>
        [Fact]
        public void SummaryDataFetchedWithTheClockBehindTheServerStaysCached()
        {
            // tsOffset is static, so its old value is kept and put back in finally; the summary
            // cache is flushed before and after so no other test sees this one's data.
            TimeSpan before = Cache.tsOffset;
            try
            {
                // A five-minute negative offset puts the client clock behind the server;
                // CheckCache must still find the entry GetSummaryData has just stored.
                Cache.tsOffset = TimeSpan.FromMinutes(-5);
                SummaryData.FlushCache();
                Assert.NotNull(SummaryData.GetSummaryData(2, 0, 0, 1));
                Assert.True(SummaryData.CheckCache(2, 0, 0, 1));
            }
            finally
            {
                Cache.tsOffset = before;
                SummaryData.FlushCache();
            }
        }

        /// <summary>A detail set saved without a name is refused with a message and nothing is stored.</summary>
        [Fact]
        public void ReportData_DetailWithoutName_IsRefusedAndNotSaved()
        {
            Form host = new Form();
            host.Show();
            try
            {
                PanelReportDataMain panel = new PanelReportDataMain();
                host.Controls.Add(panel);
                panel.Initialize();
                // The row count before the attempt is kept so the reloaded count can show that no
                // detail set was added.
                int before = Field<DataSet>(panel, "dsData").Tables["DetailInfo"].Rows.Count;
                int visits = 0;
                List<string> boxes = Drive(() => Field<Button>(panel, "btnAddDetail").PerformClick(), new Dictionary<Type, Func<Form, bool>>
                {
                    { typeof(frmAddDetailType), f => { Field<ComboBox>(f, "cboDocumentType").SelectedValue = 2; Field<Button>(f, "btnNext").PerformClick(); return true; } },
                    { typeof(frmAddEditDetailData), f =>
                        {
                            // The first visit checks one field and saves with the name empty.
                            // Drive has no step for the refusal box, so it records and closes it.
                            // The details form is then on top again, and the second visit closes
                            // it.
                            if (visits++ == 0)
                            {
                                CheckedListBox fields = Field<CheckedListBox>(f, "lstFields");
                                fields.SetItemChecked(0, true);
                                Field<Button>(f, "btnSave").PerformClick();
                            }
                            else
                            {
                                f.Close();
                            }
                            return true;
                        } },
                });
                // Exactly one MessageBoxForm among the recorded forms shows the empty name was
                // refused once; two visits show the details form stayed open after the refusal.
                Assert.Equal(1, boxes.Count(b => b.StartsWith("MessageBoxForm")));
                Assert.Equal(2, visits);

                // Initialize runs again to reload dsData, and an unchanged DetailInfo count shows
                // nothing was stored.
                panel.Initialize();
                Assert.Equal(before, Field<DataSet>(panel, "dsData").Tables["DetailInfo"].Rows.Count);
            }
            finally
            {
                host.Close();
            }
        }

        /// <summary>
        /// Which dashboards a section shows: a subsection's own assignment wins over the section's
        /// undefined (-1) ones, which are used only when the subsection has none; a deleted
        /// dashboard is left out.
        /// </summary>
        [Fact]
        public void DashboardIds_SubsectionWinsOverUndefined_DeletedLeftOut()
        {
            // The cached assignment and dashboard sets are swapped for small hand-built ones and
            // restored in finally, so GetDashboardIds sees only the rows below.
            DashboardHelper.VerifyDashboardCache();
            object assignments = Cache.GetCacheObject("xEMRDashboardAssignments");
            object dashboards = Cache.GetCacheObject("EMRDashboard");
            try
            {
                DataSet a = new DataSet();
                DataTable t = a.Tables.Add("xEMRDashboardAssignments");
                t.Columns.Add("SectionID", typeof(int));
                t.Columns.Add("RecordStatus", typeof(int));
                t.Columns.Add("Definition", typeof(string));
                // One MDS row assigns dashboard 1 to undefined subsection -1, dashboard 2 to
                // subsection 7 and dashboard 3 to subsection 8; dashboard 3's RecordStatus of -1
                // marks it deleted.
                t.Rows.Add((int)DashboardAssignmentSection.MDS, 0, "<assignments>" +
                    "<assignment emrdashboardid='1' subsectionid='-1' /><assignment emrdashboardid='2' subsectionid='7' />" +
                    "<assignment emrdashboardid='3' subsectionid='8' /></assignments>");
                DataSet d = new DataSet();
                DataTable dt = d.Tables.Add("EMRDashboard");
                dt.Columns.Add("EMRDashboardID", typeof(int));
                dt.Columns.Add("RecordStatus", typeof(int));
                dt.Rows.Add(1, 0);
                dt.Rows.Add(2, 0);
                dt.Rows.Add(3, -1);
                Cache.SetCacheObject("xEMRDashboardAssignments", a);
                Cache.SetCacheObject("EMRDashboard", d);

                // Subsection 7 has its own live dashboard 2, so the undefined 1 is left out;
                // subsection 9 has none, so 1 is used.
                Assert.Equal(new[] { "2" }, DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, new[] { 7, -1 }).ToArray());
                Assert.Equal(new[] { "1" }, DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, new[] { 9, -1 }).ToArray());
                // subsection 8's dashboard is deleted, so the undefined one stands in for it
                Assert.Equal(new[] { "1" }, DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, new[] { 8, -1 }).ToArray());
                // a single subsection with none of its own falls back to an undefined dashboard that is not deleted
                t.Rows[0]["Definition"] = "<assignments><assignment emrdashboardid='3' subsectionid='-1' /><assignment emrdashboardid='1' subsectionid='-1' /></assignments>";
                // Both assignments are now undefined and 3, listed first, is deleted, so 1 comes
                // back even though only subsection 9 is asked for, with no -1 in the list.
                Assert.Equal(new[] { "1" }, DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, new[] { 9 }).ToArray());
            }
            finally
            {
                Cache.SetCacheObject("xEMRDashboardAssignments", assignments);
                Cache.SetCacheObject("EMRDashboard", dashboards);
            }
        }

        /// <summary>
        /// Calls a private event handler by name with a null sender and empty arguments, reaching
        /// it even when the control is hidden or disabled.
        /// </summary>
        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Selects by exact item text; a missing item gives index -1, which clears the selection.
        /// </summary>
        private static void Select(ListBox selector, string text)
        {
            selector.SelectedIndex = selector.FindStringExact(text);
        }

        /// <summary>
        /// A screen as the main window's Reports menu opens it (created, shown, Initialize called).
        /// </summary>
        private static Form Host(Control panel, Action initialize)
        {
            // A 1200 by 800 host with the panel docked to fill gives the layout real room; the
            // host is shown before Initialize so window handles exist, and DoEvents then runs what
            // Initialize queued.
            Form host = new Form();
            host.Size = new System.Drawing.Size(1200, 800);
            panel.Dock = DockStyle.Fill;
            host.Controls.Add(panel);
            host.Show();
            initialize();
            Application.DoEvents();
            return host;
        }

        /// <summary>Reports > Executive Dashboard, Executive Compare for a facility group: each facility's census, AR and payments.</summary>
        [Fact]
        public void ExecutiveDashboard_GroupCompare_ShowsEachFacilitysCensusArAndPayments()
        {
            Velreto.Client.XFacilityReports.PanelExecutiveDashboard panel = new Velreto.Client.XFacilityReports.PanelExecutiveDashboard();
            using (Form host = Host(panel, panel.Initialize))
            {
                // The Executive Compare panel is selected in code, then the region group is picked
                // and the refresh handler called directly.
                Field<C1.Win.C1Command.C1NavBar>(panel, "c1NavBar1").SelectedPanel = Field<C1.Win.C1Command.C1NavBarPanel>(panel, "pnlExecutiveCompare");
                Select(Field<ListBox>(panel, "ExecFacilitySelector"), "Group - North Region");
                Click(panel, "btnExecRefresh_Click");
                Application.DoEvents();

                // The comparison grid's DataSource is a DataTable; each row is joined as facility,
                // census, AR balance and payments, with money converted to whole numbers for the
                // comparison.
                DataTable compare = (DataTable)Field<DataGridView>(Field<Velreto.Client.XFacilityReports.PanelExecutiveSummary>(panel, "pExec"), "dgvCompare").DataSource;
                Assert.Equal(new[] { "Maple Grove Care Center|67|70700|63500", "Cedar Hill Care Center|48|24000|24000" },
                    compare.Rows.Cast<DataRow>().Select(r => r["Facility"] + "|" + r["Census"] + "|" + Convert.ToInt32(r["AR Balance"]) + "|" + Convert.ToInt32(r["Payments"])).ToArray());
            }
        }

        /// <summary>Reports > Executive Dashboard, Billing Summary for all facilities: the facility list switches the charts to that facility's days.</summary>
        [Fact]
        public void ExecutiveDashboard_BillingSummaryAllFacilities_ShowsChosenFacilitysDays()
        {
            Velreto.Client.XFacilityReports.PanelExecutiveDashboard panel = new Velreto.Client.XFacilityReports.PanelExecutiveDashboard();
            using (Form host = Host(panel, panel.Initialize))
            {
                Field<C1.Win.C1Command.C1NavBar>(panel, "c1NavBar1").SelectedPanel = Field<C1.Win.C1Command.C1NavBarPanel>(panel, "pnlBillingSummary");
                Select(Field<ListBox>(panel, "BillFacilitySelector"), "Group - All Facilities");
                Click(panel, "btnBillRefresh_Click");
                ComboBox facility = Field<ComboBox>(panel, "cboFacility");
                // Choosing the all-facilities group fills the facility box with both facilities;
                // index 1 switches the days chart to the second one.
                Assert.Equal(new[] { "Maple Grove Care Center", "Cedar Hill Care Center" }, facility.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                facility.SelectedIndex = 1;
                Application.DoEvents();

                Telerik.WinControls.UI.RadChartView days = Field<Telerik.WinControls.UI.RadChartView>(Field<Velreto.Client.XFacilityReports.PanelBillingSummaryNew>(panel, "pBill"), "radChartDaysSummary");
                // points joins a bar series' category=value pairs; series 0 has days only under
                // Medicaid and Medicare A, series 1 only under Private, with zeros elsewhere.
                Func<int, string> points = i => string.Join(",", days.GetSeries<Telerik.WinControls.UI.BarSeries>(i).DataPoints.Select(p => p.Category + "=" + p.Value));
                Assert.Equal("Medicaid=880,Medicare A=200,Private=0", points(0));
                Assert.Equal("Medicaid=0,Medicare A=0,Private=60", points(1));
            }
        }

        /// <summary>Reports > Financial Dashboard, Accounts Receivable aged by service date: aging and payments of the user's facility by payor.</summary>
        [Fact]
        public void FinancialDashboard_AccountsReceivableByServiceDate_ChartsAgingAndPayments()
        {
            Velreto.Client.XFacilityReports.PanelFinancialDashboard panel = new Velreto.Client.XFacilityReports.PanelFinancialDashboard();
            using (Form host = Host(panel, panel.Initialize))
            {
                Field<Velreto.Client.Common.VelretoPageView>(panel, "velretoPageView").SelectedPage = Field<Telerik.WinControls.UI.RadPageViewPage>(panel, "pgAccountsReceivable");
                // Index 1 of the aging date box gives aging by service date.
                Field<ComboBox>(panel, "cboARAgingDate").SelectedIndex = 1;
                Click(panel, "btnARRefresh_Click");
                Application.DoEvents();

                Velreto.Client.XFacilityReports.PanelFinancialSummary ar = Field<Velreto.Client.XFacilityReports.PanelFinancialSummary>(panel, "pAR");
                Dundas.Charting.WinControl.Series medicareA = Field<Dundas.Charting.WinControl.Chart>(ar, "chtPayorAging").Series["Medicare A"];
                // Medicare A has amounts at the 30 and 60 buckets; the payment chart's points add
                // up to 63500, the same payments the group comparison shows for the first
                // facility.
                Assert.Equal(new[] { "30=12000", "60=7200" }, medicareA.Points.Select(p => p.XValue + "=" + p.YValues[0]).ToArray());
                Assert.Equal(new[] { "Medicare A", "Medicaid", "Private" }, Field<Dundas.Charting.WinControl.Chart>(ar, "chtBilledCounts").Series["Default"].Points.Select(p => p.LegendText).ToArray());
                Assert.Equal(63500, Field<Dundas.Charting.WinControl.Chart>(ar, "chtTotalPayments").Series["Default"].Points.Sum(p => p.YValues[0]));
            }
        }

        /// <summary>Reports > Financial Dashboard, Census Summary: the user's facility's residents by payor and their total.</summary>
        [Fact]
        public void FinancialDashboard_CensusSummary_ShowsResidentsByPayorAndTotal()
        {
            Velreto.Client.XFacilityReports.PanelFinancialDashboard panel = new Velreto.Client.XFacilityReports.PanelFinancialDashboard();
            using (Form host = Host(panel, panel.Initialize))
            {
                // The census page is already selected when the dashboard opens, so no page switch
                // is needed before the refresh.
                Assert.Equal("pgCensus", Field<Velreto.Client.Common.VelretoPageView>(panel, "velretoPageView").SelectedPage.Name);
                Click(panel, "btnCenRefresh_Click");
                Application.DoEvents();

                Velreto.Client.XFacilityReports.PanelCensusSummaryNew census = Field<Velreto.Client.XFacilityReports.PanelCensusSummaryNew>(panel, "pCen");
                Telerik.WinControls.UI.RadChartView chart = Field<Telerik.WinControls.UI.RadChartView>(census, "radChartCensus");
                // Bars give 12, 40 and 15 residents by payor, and the total label adds them: 12 +
                // 40 + 15 = 67.
                Assert.Equal("Medicare A=12,Medicaid=40,Private=15", string.Join(",", chart.GetSeries<Telerik.WinControls.UI.BarSeries>(0).DataPoints.Select(p => p.Category + "=" + p.Value)));
                Assert.Equal("Total census: 67", Field<Label>(census, "lblTotal").Text);
            }
        }
    }
}
