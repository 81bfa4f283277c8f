/*
 * Drives the client's order, scheduling, task planner, signature and admin screens end to end
 * against the server whose URL the shared collection fixture supplies. Each test builds the real
 * panels or forms and reaches their private controls and handlers through the reflection helpers
 * Field, Call and Press. AnswerDialog closes any modal box the code opens, so no test waits for
 * input. Most tests save through one screen and then open a fresh instance, which proves the
 * change was stored and reloads. The constructor logs in and fills the Cache before every test,
 * and Dispose restores the clock offset the planner tests move. All tests in the collection share
 * one server, so data one test writes is still there for the next, and most checks compare counts
 * taken before and after.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Order management (EMROrders) as the resident chart's Orders tab holds it, against the server
    /// stand-in: a new order, a lab order and an order set come back in the active list, a
    /// discontinued order leaves it, the TAR tab lists treatment orders; then the rules the jobs rest
    /// on (the entry check, the next administration date).
    /// </summary>
    [Collection("ServerStandIn")]
    public partial class EMROrdersTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built, before any test body runs. Dispose can then restore
        /// the offset that TaskPlanner overwrites; without this, a later test would see the
        /// planner's shifted clock.
        /// </summary>
        private readonly TimeSpan offset = Cache.tsOffset;

        /// <summary>
        /// xUnit calls this after each test on that test's own instance, so every test ends with
        /// the offset it started with.
        /// </summary>
        public void Dispose() { Cache.tsOffset = offset; }

        /// <summary>
        /// xUnit builds a new instance for each test and passes it the collection's shared fixture,
        /// so this login and cache setup run before every test, not once.
        /// </summary>
        public EMROrdersTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // Each context slot is registered only if it is missing, so repeated construction
            // across tests never adds it twice. The slots must exist before SetCacheObject stores
            // the objects below.
            foreach (string name in new[] { "SecurityContext", "ClientContext", "EMRSecurityContext" })
                if (!Cache.CheckCacheExists(name))
                    Cache.AddtoCache(name, "", -1);
            SecurityContext context = new SecurityContext();
            // A failed login stops the test here instead of in an unrelated assertion later; the
            // stored context is what the later GenerateKey calls use.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            // Stored after the login, so the EMRSecurityContext is created while a logged-in
            // SecurityContext is already cached.
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
        }

        /// <summary>
        /// Reads a field of any visibility by name, walking from the runtime type up through its
        /// base types, because GetField on a derived type does not return private fields declared
        /// in a base class. The first match wins. If no type in the chain declares the field,
        /// MissingFieldException is thrown; a field of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Invokes an instance method of any visibility by name; event handlers are called with a
        /// sender and EventArgs, as the event would call them. The lookup covers one name only: an
        /// overloaded name throws AmbiguousMatchException, an unknown name makes Invoke fail on
        /// null, and an exception inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>The Orders tab for one resident, as PanelChart builds it.</summary>
        private static PanelOrderManagement OrdersTab(Form host, int EpisodeID)
        {
            // The episode is cached in a new ClientContext before the panel is built, so anything
            // that reads the cached context during construction or Initialize finds this resident.
            ClientContext cc = new ClientContext();
            cc.Set(EpisodeID, 0);
            Cache.SetCacheObject("ClientContext", cc);
            PanelOrderManagement panel = new PanelOrderManagement();
            // The panel is parented to the host before Initialize. The host is never shown, and
            // disposing the host in the caller also disposes the panel.
            host.Controls.Add(panel);
            panel.Initialize(new EMRChartData(cc));
            return panel;
        }

        private static int ActiveCount(PanelOrderManagement panel)
        {
            // Counts the orders the all-active sub-panel holds, so the number reflects the last
            // refresh and not the server directly.
            return Field<PanelOrderAllActive>(panel, "pnlOrderAllActive").OrderCount;
        }

        [Fact]
        public void NewNursingOrderComesBackInTheActiveList()
        {
            using (Form host = new Form())
            {
                // Counted before saving, so the check below is a difference and holds whatever
                // orders earlier tests left on episode 1.
                PanelOrderManagement panel = OrdersTab(host, 1);
                int before = ActiveCount(panel);
                using (Velreto.Client.Orders.frmNursingOrder frm = new Velreto.Client.Orders.frmNursingOrder())
                {
                    frm.Initialize(true);
                    // The form's entry panel is filled and saved directly, which bypasses the
                    // form's own buttons.
                    pnlOrderEntry entry = Field<pnlOrderEntry>(frm, "pnlEntry");
                    Field<TextBox>(entry, "txtDescription").Text = "Turn every two hours";
                    Field<TextBox>(entry, "txtInstructions").Text = "Left, back, right";
                    Assert.True(entry.Save());
                    // Save must return true, and the form must then report a positive new id.
                    Assert.True(frm.SavedOrderID > 0);
                }
                // The panel does not see the new order until RefreshAllActive reloads from the
                // server; the count must then rise by exactly one.
                Call(panel, "RefreshAllActive");
                Assert.Equal(before + 1, ActiveCount(panel));
                DataSet ds = Field<DataSet>(panel, "dsOrder");
                // Takes the first row with the typed description; its OrderType is asserted as 4,
                // and its Instructions must be the text typed above.
                DataRow saved = ds.Tables["EMROrder"].Select("Description = 'Turn every two hours'")[0];
                Assert.Equal(4, Convert.ToInt32(saved["OrderType"]));
                Assert.Equal("Left, back, right", saved["Instructions"]);
            }
        }

        [Fact]
        public void LabOrderIsSavedAsAGeneralLabOrder()
        {
            using (Form host = new Form())
            {
                // No count is taken here; the test checks only how the saved lab row is
                // classified.
                PanelOrderManagement panel = OrdersTab(host, 2);
                using (frmGeneralLabOrder frm = new frmGeneralLabOrder())
                {
                    frm.Initialize();
                    pnlOrderLab lab = Field<pnlOrderLab>(frm, "pnlLab");
                    Field<TextBox>(lab, "txtDescription").Text = "CBC with differential";
                    Assert.True(lab.Save());
                    Assert.True(frm.SavedOrderID > 0);
                }
                Call(panel, "RefreshAllActive");
                DataRow saved = Field<DataSet>(panel, "dsOrder").Tables["EMROrder"].Select("Description = 'CBC with differential'")[0];
                // For a general lab order, both OrderType and GeneralOrderType are asserted as 3.
                Assert.Equal(3, Convert.ToInt32(saved["OrderType"]));
                Assert.Equal(3, Convert.ToInt32(saved["GeneralOrderType"]));
            }
        }

        [Fact]
        public void DiscontinuedOrderLeavesTheActiveList()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 2);
                // Counted on the all-orders view before switching views, so the drop below can be
                // measured against it.
                int before = ActiveCount(panel);
                Call(panel, "ChangePanel", "pnlTherapy");
                // After switching to the therapy view the detail panel field must be set, which
                // the NotNull check confirms before it is used.
                PanelOrderDetail detail = Field<PanelOrderDetail>(panel, "pnlOrderDetail");
                Assert.NotNull(detail);
                // Order 3 in the server's starting data is the therapy order whose description is
                // asserted next.
                detail.SelectOrder(3);
                Assert.Equal("Physical therapy 3x weekly", detail.SelectedOrder["Description"]);
                // The first discontinue returns true. A second call on the same order, now
                // discontinued, returns false.
                Assert.True(detail.DiscontinueSelected());
                Assert.False(detail.DiscontinueSelected());
                // Going back to the all-orders view gives the count after the discontinue, which
                // must be one lower.
                Call(panel, "ChangePanel", "pnlAll");
                Assert.Equal(before - 1, ActiveCount(panel));
                Call(panel, "ChangePanel", "pnlTherapy");
                // Reselecting the order after the view switches reads its refreshed row: status
                // Discontinued, with EndDate set to today.
                detail.SelectOrder(3);
                Assert.Equal("Discontinued", detail.SelectedOrder["Status"]);
                Assert.Equal(DateTime.Today, Convert.ToDateTime(detail.SelectedOrder["EndDate"]));
                // Print History opens frmPrintOrder on the order's history (its entry at least)
                string printed = null;
                // The timer finds the frmPrintOrder that the click handler opens, reads the text
                // of the report's description formula and closes the form so the handler can
                // return. If the form never appears, printed stays null and the check below fails.
                using (AnswerDialog<frmPrintOrder>(f =>
                {
                    printed = ((CrystalDecisions.CrystalReports.Engine.ReportDocument)Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "reportViewer").ReportSource).ReportDefinition.ReportObjects["fldOrderDescription"].DataSource.Text;
                    f.Close();
                }))
                    Call(detail, "btnPrintHistory_Click", detail, EventArgs.Empty);
                // The formula holds the description as a single-quoted literal, the same text the
                // detail row showed.
                Assert.Equal("'Physical therapy 3x weekly'", printed);
            }
        }

        [Fact]
        public void OrderSetAddsEachOfItsOrders()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 4);
                int before = ActiveCount(panel);
                using (Velreto.Client.Orders.frmOrderSetSelect frm = new Velreto.Client.Orders.frmOrderSetSelect())
                {
                    frm.Initialize(new EMRChartData((ClientContext)Cache.GetCacheObject("ClientContext")));
                    // Index 0 picks the first set listed. The OK handler is then called directly
                    // and must leave DialogResult OK.
                    Field<ListBox>(frm, "lstSets").SelectedIndex = 0;
                    Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                Call(panel, "RefreshAllActive");
                // The first set in the server's data is expected to hold two orders, so the active
                // count rises by two.
                Assert.Equal(before + 2, ActiveCount(panel));
            }
        }

        [Fact]
        public void TarListsTheTreatmentOrders()
        {
            ClientContext cc = new ClientContext();
            cc.Set(1, 0);
            Cache.SetCacheObject("ClientContext", cc);
            using (PanelTAR tar = new PanelTAR())
            using (PanelMAR mar = new PanelMAR())
            {
                // Both tabs are initialized for episode 1 without a host form.
                tar.Initialize(new EMRChartData(cc));
                mar.Initialize(new EMRChartData(cc));
                // The MAR for episode 1 loads one row at Initialize, before any form hosts it.
                Assert.Equal(1, mar.RowCount);
                // the TAR tab's filter refresh loads Alice's TAR (her wound care, not Bernard's therapy)
                ucETARFilter filter = Field<ucETARFilter>(tar, "tarFilter");
                // The filter dates are set as picker text, then the refresh handler is called,
                // which builds the report inside the tarReport panel.
                Field<Control>(filter, "dtpBeginDate").Text = "12/01/2026";
                Field<Control>(filter, "dtpEndDate").Text = "12/14/2026";
                Call(filter, "btnRefresh_Click", filter, EventArgs.Empty);
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(Field<panelTar1>(tar, "tarReport"), "crystalReportViewer1").ReportSource;
                CrystalDecisions.CrystalReports.Engine.Table table = report.Database.Tables["TAR"];
                // The engine's Table exposes the DataTable it was given only through a non-public
                // Data property, which is read here.
                DataTable rows = (DataTable)table.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table, null);
                // Exactly one row must be for order 711, and no row may belong to another
                // resident, so the report holds only this episode's treatment orders.
                Assert.Single(rows.Select("EMROrderID = 711"));
                Assert.Empty(rows.Select("ResidentName <> 'Baker, Alice'"));
                // The allergy formula, like the others, carries its value as a single-quoted
                // literal.
                Assert.Equal("'Penicillin'", report.ReportDefinition.ReportObjects["fldAllergy"].DataSource.Text);
                // the chart puts the tab on a form only after Initialize; the ids stay hidden then
                using (Form host = new Form())
                {
                    host.Controls.Add(mar);
                    // Showing the host is the step that follows Initialize here; the asserts
                    // require the id columns to be still hidden after the grid is on screen.
                    host.Show();
                    DataGridView grid = Field<DataGridView>(mar, "grdRecord");
                    Assert.True(grid.Columns.Contains("Description"));
                    Assert.False(grid.Columns["EMROrderID"].Visible);
                    Assert.False(grid.Columns["ClinicianID"].Visible);
                }
            }
        }

        [Fact]
        public void EntryNeedsADescriptionAndAnEndNotBeforeTheBegin()
        {
            // A bare entry panel, with no form and no server. CheckEntry returns an empty string
            // when the entry passes, and otherwise a message naming the problem.
            using (pnlOrderEntry entry = new pnlOrderEntry())
            {
                // With nothing typed, the message mentions the description.
                Assert.Contains("description", entry.CheckEntry());
                Field<TextBox>(entry, "txtDescription").Text = "Regular diet";
                Assert.Equal("", entry.CheckEntry());
                // The end date is checked only while chkEnd is ticked. An end one day before the
                // begin is refused, and an end on the begin day is accepted, so equal dates pass.
                Field<DateTimePicker>(entry, "dtBegin").Value = new DateTime(2025, 3, 10);
                Field<CheckBox>(entry, "chkEnd").Checked = true;
                Field<DateTimePicker>(entry, "dtEnd").Value = new DateTime(2025, 3, 9);
                Assert.Contains("end date", entry.CheckEntry());
                Field<DateTimePicker>(entry, "dtEnd").Value = new DateTime(2025, 3, 10);
                Assert.Equal("", entry.CheckEntry());
            }
        }

        [Fact]
        public void NextAdministrationIsTheBeginOrTodayAndNoneOnceEnded()
        {
            // The order table is built in memory with only the columns the helper reads, so the
            // rule is tested without the server.
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("EMROrder");
            dt.Columns.Add("EMROrderID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("BeginDate", typeof(DateTime));
            dt.Columns.Add("EndDate", typeof(DateTime));
            // A fixed today keeps the expected rows independent of the real date.
            DateTime today = new DateTime(2025, 6, 15);
            // Row 1 began two weeks before today and has no end, so its next administration is
            // today. Row 2 begins five days after today, so its next administration is its begin
            // date.
            dt.Rows.Add(1, "running", "Approved", new DateTime(2025, 6, 1), DBNull.Value);
            dt.Rows.Add(2, "starts later", "Approved", new DateTime(2025, 6, 20), DBNull.Value);
            // Row 3 ended the day before today and row 4 ends today; only row 4 is kept, so an end
            // falling on today still counts. Row 5 is Discontinued and is dropped even though it
            // has no end.
            dt.Rows.Add(3, "ended", "Approved", new DateTime(2025, 5, 1), new DateTime(2025, 6, 14));
            dt.Rows.Add(4, "ends today", "Approved", new DateTime(2025, 5, 1), new DateTime(2025, 6, 15));
            dt.Rows.Add(5, "stopped", "Discontinued", new DateTime(2025, 6, 1), DBNull.Value);
            // The result keeps the surviving rows in their input order: 1, 2, 4.
            DataTable next = new ScheduleHelper().NextAdministrationSchedule(ds, 3, today);
            Assert.Equal(new[] { 1, 2, 4 }, new[] { (int)next.Rows[0]["EMROrderID"], (int)next.Rows[1]["EMROrderID"], (int)next.Rows[2]["EMROrderID"] });
            Assert.Equal(3, next.Rows.Count);
            // Only rows 1 and 2 have their next administration checked; row 4's value is not
            // asserted.
            Assert.Equal(today, next.Rows[0]["NextAdministration"]);
            Assert.Equal(new DateTime(2025, 6, 20), next.Rows[1]["NextAdministration"]);
        }

        /// <summary>Scheduling admin as the menu opens it (Initialize on a fresh panel).</summary>
        private static PanelSchedulingAdmin SchedulingAdmin(Form host)
        {
            // The panel goes onto the host before Initialize, and the host stays hidden.
            PanelSchedulingAdmin panel = new PanelSchedulingAdmin();
            host.Controls.Add(panel);
            panel.Initialize();
            return panel;
        }

        private static dsEMRRecurrence.EMRRecurrenceRow[] Schedules(PanelSchedulingAdmin panel, string name)
        {
            // Filters the panel's typed recurrence data by name. The cast to the typed row array
            // holds because the typed table builds its Select result as that array type.
            return (dsEMRRecurrence.EMRRecurrenceRow[])Field<dsEMRRecurrence>(panel, "recurrenceData").EMRRecurrence.Select("Name = '" + name + "'");
        }

        [Fact]
        public void ScheduleAddedInSchedulingAdminComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                // The starting data holds exactly one schedule named Every morning; the same name
                // is tried again later to reach the duplicate check.
                Assert.Single(Schedules(panel, "Every morning"));
                // Calling the grid's Adding handler opens the editor for a new schedule, which
                // must then be enabled.
                Call(panel, "schedulingGrid_Adding", panel, EventArgs.Empty);
                ucEMRRecurrence editor = Field<ucEMRRecurrence>(panel, "emrRecurrence");
                Assert.True(editor.Enabled);
                Field<TextBox>(editor, "txtName").Text = "Tuesdays and Fridays, every 2 weeks";
                // Type index 4 and interval 2 come back after reload as RecurrenceType 4 and
                // Interval 2.
                Field<ComboBox>(editor, "cboType").SelectedIndex = 4;
                Field<NumericUpDown>(editor, "numInterval").Value = 2;
                // The day boxes are indexed like DayOfWeek. Boxes 2 and 5 set the bits 1 << 2 and
                // 1 << 5, which makes the mask 4 | 32 = 36, described as Tue, Fri.
                CheckBox[] days = Field<CheckBox[]>(editor, "chkDays");
                days[2].Checked = true;
                days[5].Checked = true;
                // A successful save disables the editor and leaves edit mode.
                Call(editor, "btnSave_Click", editor, EventArgs.Empty);
                Assert.False(editor.Enabled);
                Assert.False(panel.EditMode);
                // A name an unchanged saved schedule holds is refused (a modal box, closed), and the editor stays open.
                Call(panel, "schedulingGrid_Adding", panel, EventArgs.Empty);
                Field<TextBox>(editor, "txtName").Text = "Every morning";
                // The refusal box can be of any Form type, so the timer matches the first visible
                // form and closes every modal one. The host is never shown, so that first visible
                // form is the box.
                using (AnswerDialog<Form>(any => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close())))
                    Call(editor, "btnSave_Click", editor, EventArgs.Empty);
                // The panel is still in edit mode and there is still one Every morning row: the
                // duplicate was not saved, and refusing it did not close the editor.
                Assert.True(panel.EditMode);
                Assert.Single(Schedules(panel, "Every morning"));
            }
            using (Form host = new Form())
            {
                // A second panel in a new host reloads from the server, so finding the new name
                // there proves the schedule was saved and not only added locally.
                dsEMRRecurrence.EMRRecurrenceRow saved = Assert.Single(Schedules(SchedulingAdmin(host), "Tuesdays and Fridays, every 2 weeks"));
                // An id above 2 and FacilityID 1 show it is a new row, not one of the starting
                // schedules.
                Assert.True(saved.EMRRecurrenceID > 2);
                Assert.Equal(1, saved.FacilityID);
                TaskRecurrence pattern = new TaskRecurrence();
                // The stored Recurrence text is parsed back into a TaskRecurrence, and
                // GetDescription renders it as readable text.
                pattern.LoadRecurrence(saved.Recurrence);
                Assert.Equal(4, pattern.RecurrenceType);
                Assert.Equal(2, pattern.Interval);
                Assert.Equal(4 | 32, pattern.DayOfWeekMask);
                Assert.StartsWith("Occurs every 2 weeks on Tue, Fri", pattern.GetDescription());
            }
        }

        [Fact]
        public void DeletedScheduleIsSavedWithStatusMinusOneAndNoLongerListed()
        {
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                // If the starting data lacked this name, Schedules would return an empty array and
                // indexing it would throw IndexOutOfRangeException.
                dsEMRRecurrence.EMRRecurrenceRow row = Schedules(panel, "Mondays and Thursdays")[0];
                // The Delete button asks first (a modal box); past the Yes the panel saves the row with
                // RecordStatus -1, which is what this drives.
                row.RecordStatus = -1;
                // SaveRecurrence sends the row with its new status. Afterwards, no grid row may
                // show that name in its first column.
                Call(panel, "SaveRecurrence", row);
                DataGridView grid = Field<DataGridView>(Field<ucSchedulingGrid>(panel, "schedulingGrid"), "grid");
                foreach (DataGridViewRow r in grid.Rows)
                    Assert.NotEqual("Mondays and Thursdays", r.Cells[0].Value);
            }
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                // After reopening, the row is still in the loaded data with RecordStatus -1, so
                // deleting sets a status that the grid hides. The other schedules are untouched.
                Assert.Equal(-1, Schedules(panel, "Mondays and Thursdays")[0].RecordStatus);
                Assert.Single(Schedules(panel, "Every morning"));
            }
        }

        [Fact]
        public void TarReportNamesTheChosenTreatmentTypesInTheirFixedOrder()
        {
            // An in-memory data set with the TAR, Detail and Diagnosis tables the panel reads.
            // Only Diagnosis has rows, because the formulas checked here need no order rows.
            DataSet tar = new DataSet();
            tar.Tables.Add("TAR").Columns.Add("Description");
            tar.Tables.Add("Detail").Columns.Add("Instructions");
            DataTable diagnosis = tar.Tables.Add("Diagnosis");
            diagnosis.Columns.Add("Diagnosis");
            diagnosis.Rows.Add("Crohn's disease");
            diagnosis.Rows.Add("Hypertension");
            // All three treatment types are chosen. The expected text lists them as Scheduled,
            // PRNs, Treatment-Therapy, an order the panel fixes regardless of the order the flags
            // were set in.
            AdminHistoryFilterEventArgs filter = new AdminHistoryFilterEventArgs();
            filter.Appointment = true;
            filter.PRN = true;
            filter.Scheduled = true;
            filter.BeginDate = new DateTime(2025, 3, 1);
            filter.EndDate = new DateTime(2025, 3, 31);
            using (panelTar1 panel = new panelTar1())
            {
                // Initialize builds the report and sets it as the viewer's ReportSource, which is
                // read back below.
                panel.Initialize(tar, 1, filter);
                CrystalDecisions.Windows.Forms.CrystalReportViewer viewer = Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(panel, "crystalReportViewer1");
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.ReportSource;
                // Reads the text of a named formula field; the panel writes each value as a
                // single-quoted formula literal.
                Func<string, string> formula = name => ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects[name]).DataSource).Text;
                Assert.Equal("'Scheduled, PRNs, Treatment-Therapy'", formula("fldTreatmentTypes"));
                // The diagnoses are joined with a comma and a space, and the apostrophe in the
                // first one is dropped, since the value sits inside single quotes.
                Assert.Equal("'Crohns disease, Hypertension'", formula("fldDiagnosis"));
                // The begin date is formatted with ToShortDateString under the current culture, so
                // the expected value uses the same call instead of fixed text.
                Assert.Equal("'" + new DateTime(2025, 3, 1).ToShortDateString() + "'", formula("fldBeginDate"));
            }
        }

        /// <summary>
        /// Works the modal dialog of type T the code opens: each tick of a timer hands the open
        /// dialog to the action (which closes it), so no box waits for a user.
        /// </summary>
        private static System.Windows.Forms.Timer AnswerDialog<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the UI thread through the message loop, and a modal
            // ShowDialog keeps that loop pumping. The tick therefore runs while the call that
            // opened the dialog is still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Ticks every 200 ms until a match. Callers dispose the timer in a using block, which
            // stops it even if no dialog ever appeared.
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // OpenForms is copied to an array first because the answer usually closes a form,
                // and closing a form while enumerating OpenForms would change the collection being
                // iterated.
                Form[] open = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
                foreach (Form f in open)
                    if (f is T && f.Visible)
                    {
                        // The timer is stopped before the answer runs, so a dialog is answered
                        // only once, even if the action pumps messages or the form closes slowly.
                        timer.Stop();
                        answer((T)f);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The planner's task control for a description, its hour expanded.</summary>
        private static CtrlTaskPlannerTask PlannerTask(PanelTaskPlanner planner, string description, out CtrlTaskPlannerItem hour)
        {
            // Searches the hour items of the planner's panel for a task whose description link
            // shows the given text; hour receives the item that holds it.
            foreach (CtrlTaskPlannerItem item in Field<Panel>(planner, "panel1").Controls)
            {
                item.CurrentPageIndex = 0;
                foreach (Control c in Field<Panel>(item, "panel1").Controls)
                    if (c is CtrlTaskPlannerTask && Field<LinkLabel>(c, "lnkDescription").Text == description)
                    {
                        hour = item;
                        return (CtrlTaskPlannerTask)c;
                    }
            }
            // If no hour holds the task, this throws and names the missing description instead of
            // returning null.
            throw new InvalidOperationException("no task " + description);
        }

        private static PanelTaskPlanner TaskPlanner(Form host)
        {
            // the planner's clock at the start of the seed's evening shift (12/14/2026 3:00 PM), whatever the time the test runs
            Cache.tsOffset = new DateTime(2026, 12, 14, 15, 0, 0) - DateTime.Now;
            // An empty ClientContext is cached before the planner is built; Initialize(1, 0) then
            // receives its own arguments.
            Cache.SetCacheObject("ClientContext", new ClientContext());
            PanelTaskPlanner planner = new PanelTaskPlanner();
            host.Controls.Add(planner);
            planner.Initialize(1, 0);
            return planner;
        }

        [Fact]
        public void TaskCompletedInThePlannerIsCompleteWhenThePlannerOpensAgain()
        {
            using (Form host = new Form())
            {
                PanelTaskPlanner planner = TaskPlanner(host);
                CtrlTaskPlannerItem hour;
                CtrlTaskPlannerTask task = PlannerTask(planner, "Reposition resident", out hour);
                // The task starts at status 0, and the hour's incomplete count is noted so the
                // test can check that it drops by one.
                Assert.Equal(0, task.Status);
                int remaining = hour.IncompleteItems;
                // The link click opens frmCompleteTask modally. The timer presses its OK, after
                // which the task must show status 10.
                using (AnswerDialog<frmCompleteTask>(f => Field<Button>(f, "btnOK").PerformClick()))
                    Call(task, "lnkDescription_LinkClicked", task, null);
                Assert.Equal(10, task.Status);
                Assert.Equal(remaining - 1, hour.IncompleteItems);
            }
            using (Form host = new Form())
            {
                // A fresh planner reads the task again from the server, so status 10 proves the
                // completion was stored. CompleteTasks is checked as at least one, not exactly
                // one, because other completed tasks may exist.
                PanelTaskPlanner planner = TaskPlanner(host);
                CtrlTaskPlannerItem hour;
                Assert.Equal(10, PlannerTask(planner, "Reposition resident", out hour).Status);
                Assert.True(planner.CompleteTasks >= 1);
            }
        }

        [Fact]
        public void PlannerTaskCancelledWithAReasonStaysCancelled()
        {
            using (Form host = new Form())
            {
                PanelTaskPlanner planner = TaskPlanner(host);
                CtrlTaskPlannerItem hour;
                CtrlTaskPlannerTask task = PlannerTask(planner, "Evening walk in the hall", out hour);
                using (AnswerDialog<frmCancelTask>(f =>
                {
                    // The first cancel reason is chosen and OK is pressed. The task then shows
                    // status 99, and its hour has no incomplete items left.
                    Field<ComboBox>(f, "cboReason").SelectedIndex = 0;
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Call(task, "lnkCancel_LinkClicked", task, null);
                Assert.Equal(99, task.Status);
                Assert.Equal(0, hour.IncompleteItems);
            }
            using (Form host = new Form())
            {
                CtrlTaskPlannerItem hour;
                // A fresh planner must read the cancelled status back from the server.
                Assert.Equal(99, PlannerTask(TaskPlanner(host), "Evening walk in the hall", out hour).Status);
            }
        }

        [Fact]
        public void UnfinishedTasksCarryIntoTheNextShiftAsPriorAndLeaveItsTotal()
        {
            using (Form host = new Form())
            {
                PanelTaskPlanner planner = TaskPlanner(host);
                // Open tasks are the shift's total minus its completed tasks. At least one must
                // remain, which is why the performance test completes only one task.
                int open = planner.TotalTasks - planner.CompleteTasks;
                Assert.True(open > 0);
                Assert.Equal(0, planner.PriorTasks);
                planner.ResetShift(2);
                // The next shift (11 PM - 7 AM) has no tasks of its own: only the current shift's open
                // ones come along, shown as "Prior Shift" and not counted in its total.
                Assert.Equal(0, planner.TotalTasks);
                // All of the shift's open tasks come along as prior tasks, grouped into one item
                // labelled Prior Shift instead of under their hours.
                Assert.Equal(open, planner.PriorTasks);
                CtrlTaskPlannerItem hour = (CtrlTaskPlannerItem)Assert.Single(Field<Panel>(planner, "panel1").Controls);
                Assert.Equal("Prior Shift", Field<Label>(hour, "lblHour").Text);
            }
        }

        [Fact]
        public void LibraryTasksAddedToATaskSetComeBackWithTheirRecurrence()
        {
            using (Form host = new Form())
            {
                PanelEMRTaskSetTaskAdmin panel = new PanelEMRTaskSetTaskAdmin();
                host.Controls.Add(panel);
                // The grids move their current row only once they are on screen.
                host.Show();
                panel.Initialize();
                // The first task set loaded is expected to be Fall risk, so the item added below
                // goes into that set.
                Assert.Equal("Fall risk", Field<TextBox>(panel, "txtTaskSetName").Text);
                // Add opens the multi-select library dialog modally. The timer filters it to
                // fluids, expects exactly one entry, checks it and presses OK.
                using (AnswerDialog<frmTaskLibraryMultiSelect>(f =>
                {
                    Field<TextBox>(f, "txtFilter").Text = "fluids";
                    Panel list = Field<Panel>(Field<CtrlTaskLibraryMultiSelectForm>(f, "ctrlLibrary"), "panel1");
                    Assert.Single(list.Controls);
                    ((CtrlResidentManagerLibraryItem)list.Controls[0]).Checked = true;
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Call(panel, "btnTaskItemAdd_Click", panel, EventArgs.Empty);
            }
            using (Form host = new Form())
            {
                // A fresh panel, this one never shown, reloads the set's items. The added task is
                // found by description and must carry its type and a daily recurrence text.
                PanelEMRTaskSetTaskAdmin panel = new PanelEMRTaskSetTaskAdmin();
                host.Controls.Add(panel);
                panel.Initialize();
                DataView items = Field<DataView>(panel, "dvTaskSetItems");
                DataRowView added = null;
                // The loop keeps the last matching row, so any earlier row with the same
                // description still lets the test pass.
                foreach (DataRowView row in items)
                    if (row["TaskDescription"].ToString() == "Offer fluids")
                        added = row;
                Assert.NotNull(added);
                Assert.Equal("Common", added["TaskTypeDesc"]);
                Assert.StartsWith("Occurs every 1 day", added["RecurrenceText"].ToString());
            }
        }

        /// <summary>A task the Task Library page adds has no time of its own; the task set
        /// picker offered it with none and stopped the program (RecurrenceFlag/StartTime empty).</summary>
        [Fact]
        public void TaskAddedInTheTaskLibraryIsOfferedToTaskSetsOnceADay()
        {
            using (Form host = new Form())
            {
                PanelEMRTaskLibrary library = new PanelEMRTaskLibrary();
                host.Controls.Add(library);
                library.Initialize();
                // The library page is cleared to a new item, then given a description and a
                // category and saved, with no time set.
                Call(library, "ClearItem");
                Field<TextBox>(library, "txtDescription").Text = "Check hearing aid batteries";
                Field<TextBox>(library, "txtCategory").Text = "Sensory";
                Call(library, "SaveItem");
            }
            // The picker's data comes straight from the server call, with first argument 1 and a
            // fresh key from the cached login.
            DataSet ds = new Velreto.Server.EMROrder().EMRTaskSetTaskAdmin_Select(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            CtrlTaskLibraryMultiSelectForm picker = new CtrlTaskLibraryMultiSelectForm();
            // The picker fills dtData from that data set. The saved task must appear exactly once,
            // with the once-a-day text and its category.
            picker.Initialize(ds, 0, true);
            DataRow task = Assert.Single(Field<DataTable>(picker, "dtData").Select("Description = 'Check hearing aid batteries'"));
            Assert.Equal("Once at 08:00 AM", task["RecurrenceText"]);
            Assert.Equal("Sensory", task["xEMRTaskCategory"]);
        }

        /// <summary>Documentation set admin as the menu opens it, driven through its own buttons.</summary>
        private static pnlDocumentationSetAdmin DocumentationSets(Form host)
        {
            pnlDocumentationSetAdmin panel = new pnlDocumentationSetAdmin();
            host.Controls.Add(panel);
            // The host is shown before Initialize, unlike the order panels, so the controls exist
            // on screen when the data loads.
            host.Show();
            panel.Initialize();
            return panel;
        }

        private static void Press(pnlDocumentSetsAdminSuper panel, string handler)
        {
            // The handler is looked up on pnlDocumentSetsAdminSuper itself, because GetMethod on a
            // derived type does not return private methods declared in its base class.
            typeof(pnlDocumentSetsAdminSuper).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
        }

        [Fact]
        public void DocumentationSetSavedWithItsFieldsComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                pnlDocumentationSetAdmin panel = DocumentationSets(host);
                // New starts an empty set and puts the panel into edit mode, which is checked
                // before Save.
                Press(panel, "btnNew_Click");
                Field<TextBox>(panel, "txtDescription").Text = "Weigh-in reminder";
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, because
                // WinForms raises it only for user picks. The handler is therefore pressed by hand
                // to apply document type 2.
                Field<ComboBox>(panel, "cboDocType").SelectedValue = 2;
                Press(panel, "cboDocType_SelectionChangeCommitted");
                // Two condition rows are added. The first is set to Notes and the second to
                // Weight, and after reload the set's fields come back in that order.
                Call(panel, "btnAddCondition_Click", panel, EventArgs.Empty);
                Call(panel, "btnAddCondition_Click", panel, EventArgs.Empty);
                Panel fields = Field<Panel>(panel, "pnlConditions");
                Field<ComboBox>(fields.Controls[0], "cboField").SelectedValue = "Notes";
                Field<ComboBox>(fields.Controls[1], "cboField").SelectedValue = "Weight";
                Assert.True(panel.EditMode);
                // Save must end edit mode; a refused save would leave it on and fail this check.
                Press(panel, "btnSave_Click");
                Assert.False(panel.EditMode);
            }
            using (Form host = new Form())
            {
                pnlDocumentationSetAdmin panel = DocumentationSets(host);
                // The reopened panel must hold exactly one set with this description, with
                // document type 2 and marked active.
                DataRow saved = Assert.Single(Field<DataTable>(panel, "mtblSets").Select("Description = 'Weigh-in reminder'"));
                Assert.Equal(2, Convert.ToInt32(saved["DocumentTypeID"]));
                Assert.True(Convert.ToBoolean(saved["IsRecordActive"]));
                // Field rows are filtered by the new set's id. Select returns them in table order,
                // so the compared array follows the order in which they were saved.
                DataRow[] setFields = Field<DataTable>(panel, "mdtSetFields").Select("EMRDocumentationSetID = " + saved["EMRDocumentationSetID"]);
                Assert.Equal(new[] { "Notes", "Weight" }, Array.ConvertAll(setFields, f => f["FieldName"].ToString()));
            }
        }

        // Treatment order scheduling, a PRN given, administration history, signatures.

        /// <summary>The facility's treatment orders as the Treatment Order Scheduling page lists them.</summary>
        private static DataRowView TreatmentOrder(Form host, int EMROrderID)
        {
            // Builds the scheduling page into the host and searches its order view for the id;
            // returns null when the order is not offered.
            PanelTreatmentOrderScheduling panel = new PanelTreatmentOrderScheduling();
            host.Controls.Add(panel);
            panel.Initialize(0, false, true, true, true, true, false, true, true, true, true, true);
            foreach (DataRowView row in Field<DataView>(panel, "dvOrder"))
                if ((int)row["EMROrderID"] == EMROrderID)
                    return row;
            return null;
        }

        private static string Weekly(DayOfWeek day, int hour)
        {
            // Builds a weekly recurrence with no end, starting today at the given hour: type 4,
            // interval 1, and a day mask with bit 1 << day set. For example, Monday (1) gives 2
            // and Wednesday (3) gives 8.
            TaskRecurrence recurrence = new TaskRecurrence();
            recurrence.RecurrenceType = 4;
            recurrence.Interval = 1;
            recurrence.DayOfWeekMask = 1 << (int)day;
            recurrence.NoEndDate = true;
            recurrence.PatternStartDate = DateTime.Today;
            recurrence.StartTime = DateTime.Today.AddHours(hour);
            // Returns the serialized recurrence text that SaveSchedule stores.
            return recurrence.GetRecurrence();
        }

        [Fact]
        public void TreatmentOrderScheduledWithARecurrenceIsListedAsScheduled()
        {
            using (Form host = new Form())
                Assert.Equal(0, (int)TreatmentOrder(host, 2)["ScheduledFlag"]);
            using (frmTreatmentSchedule f = new frmTreatmentSchedule())
            {
                f.Initialize(2, "Weekly weight", 4, 0, 1, 1, false);
                // TaskCount must rise by one for each saved schedule.
                int before = f.TaskCount;
                f.SaveSchedule("Mondays before breakfast", Weekly(DayOfWeek.Monday, 6));
                Assert.Equal(before + 1, f.TaskCount);
            }
            using (Form host = new Form())
            {
                // The host is shown this time, so the page's grid creates its rows and formats its
                // cells for the checks below.
                host.Show();
                DataRowView order = TreatmentOrder(host, 2);
                Assert.Equal(1, (int)order["ScheduledFlag"]);
                Assert.Equal("Scheduled", order["ScheduleStat"]);
                // "Modified Date" is when the schedule was saved, not when it starts
                Assert.InRange((DateTime)order["ModifyDate"], DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
                // the grid reads "Schedule Changed" by its user for it, "Not Modified" for an order no one changed
                DataGridView grid = Field<DataGridView>(host.Controls[0], "dgOrders");
                // a paint leaves the docked grid's size alone (an AutoSize grid resized itself on each paint under Mono,
                // the dock sized it back, it repainted without end and the schedule dialog never drew)
                int resized = 0;
                // Counts size changes during a forced repaint; any change would mean the paint
                // resized the docked grid.
                grid.SizeChanged += (s, e) => resized++;
                grid.Refresh();
                Assert.Equal(0, resized);
                // Finds the grid row bound to the given order id and returns a column's formatted
                // text. Single throws if the id is missing or appears more than once.
                Func<string, object, string> shown = (column, id) => grid.Rows.Cast<DataGridViewRow>()
                    .Where(r => ((DataRowView)r.DataBoundItem)["EMROrderID"].Equals(id)).Select(r => Convert.ToString(r.Cells[column].FormattedValue)).Single();
                Assert.Equal("Schedule Changed", shown("Action", 2));
                Assert.Equal(order["ModifyUserFull"].ToString(), shown("Username", 2));
                Assert.NotEqual("Not Modified", shown("ModifyDate", 2));
                // Picks any order with neither a modifying user nor a discontinuing user; the grid
                // must label it Not Modified.
                DataRowView untouched = Field<DataView>(host.Controls[0], "dvOrder").Cast<DataRowView>().First(r => r["ModifyUserFull"].ToString() == "" && r["DiscontinueUser"].ToString() == "");
                Assert.Equal("Not Modified", shown("Action", untouched["EMROrderID"]));
                // Print: the options dialog's Print shows the page's orders in the worklist (order 2 now scheduled)
                DataTable printed = null;
                // Two timers run at once: one presses Print on the options dialog, and the other
                // waits for the report viewer form that Print opens, reads its first table's bound
                // data and closes it. Both are disposed after the click handler returns.
                using (AnswerDialog<frmTreatmentSchedulePrintOptions>(f => Field<Button>(f, "btnPrint").PerformClick()))
                using (AnswerDialog<Velreto.Client.Common.frmViewReport>(f =>
                {
                    // The viewer is reached through a fixed nesting of child controls, three
                    // levels below the form.
                    CrystalDecisions.CrystalReports.Engine.Table table = ((CrystalDecisions.CrystalReports.Engine.ReportDocument)((CrystalDecisions.Windows.Forms.CrystalReportViewer)f.Controls[0].Controls[0].Controls[0]).ReportSource).Database.Tables[0];
                    printed = (DataTable)table.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table, null);
                    f.Close();
                }))
                    Call(host.Controls[0], "btnPrint_Click", host.Controls[0], EventArgs.Empty);
                // The printed worklist must show order 2 as Scheduled, the state just saved.
                Assert.Equal("Scheduled", printed.Select("EMROrderID = 2")[0]["ScheduleStat"]);
            }
            using (frmTreatmentSchedule f = new frmTreatmentSchedule())
            {
                f.Initialize(2, "Weekly weight", 4, 0, 1, 1, false);
                // Reopening the schedule form for order 2 must list the saved schedule, whose
                // Pattern text describes the Monday recurrence.
                DataRow saved = Field<DataTable>(f, "dtSchedules").Select("Description = 'Mondays before breakfast'")[0];
                Assert.StartsWith("Occurs every Mon", saved["Pattern"].ToString());
            }
        }

        /// <summary>A treatment order entered in the chart is offered by Treatment Order Scheduling
        /// (the stand-in listed its seed orders only).</summary>
        [Fact]
        public void TreatmentOrderEnteredInTheChartIsOfferedForScheduling()
        {
            ClientContext cc = new ClientContext();
            // Episode 2 is cached so the nursing order is saved for that resident, and its new id
            // is kept for the lookup.
            cc.Set(2, 0);
            Cache.SetCacheObject("ClientContext", cc);
            int saved;
            using (Velreto.Client.Orders.frmNursingOrder frm = new Velreto.Client.Orders.frmNursingOrder())
            {
                frm.Initialize(true);
                Field<TextBox>(Field<pnlOrderEntry>(frm, "pnlEntry"), "txtDescription").Text = "Elevate legs after lunch";
                Assert.True(Field<pnlOrderEntry>(frm, "pnlEntry").Save());
                saved = frm.SavedOrderID;
            }
            using (Form host = new Form())
            {
                // The scheduling page must offer the new order under the Nursing type and not yet
                // scheduled.
                DataRowView order = TreatmentOrder(host, saved);
                Assert.NotNull(order);
                Assert.Equal("Elevate legs after lunch", order["Description"]);
                Assert.Equal("Nursing", order["GeneralOrderTypeDescription"]);
                Assert.Equal(0, (int)order["ScheduledFlag"]);
            }
        }

        [Fact]
        public void PrnTreatmentGivenIsCompletedInTheAdministrationHistory()
        {
            // The PRN and history forms need the clinician cache, so the entry is registered once,
            // with its loader name.
            if (!Cache.CheckCacheExists("ClinicianSupport"))
                Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0);
            ClientContext cc = new ClientContext();
            cc.Set(1, 0);
            Cache.SetCacheObject("ClientContext", cc);
            using (frmTreatmentPRN prn = new frmTreatmentPRN())
            {
                prn.Initialize(4, 4, DateTime.MinValue);
                // Save is called directly and must close the PRN form with DialogResult OK.
                Call(prn, "btnSave_Click", prn, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, prn.DialogResult);
            }
            using (frmAdministrationHistory history = new frmAdministrationHistory())
            {
                // The history for order 4 must then list a completed administration with the
                // order's description and PRN_ID 1.
                history.Initialize(0, DateTime.MinValue, 4);
                DataRow[] given = Field<DataSet>(history, "ds").Tables["Admins"].Select("Status = 'Completed'");
                Assert.NotEmpty(given);
                Assert.Equal("Barrier cream to sacrum as needed", given[0]["OrderDescription"]);
                Assert.Equal(1, Convert.ToInt32(given[0]["PRN_ID"]));
            }
        }

        [Fact]
        public void VoidedPrnAdministrationIsCancelledWithItsReasonInTheHistory()
        {
            if (!Cache.CheckCacheExists("ClinicianSupport"))
                Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0);
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // A PRN given for order 3 at 9:00 today (its one-time slot, then the administration).
            DateTime slot = DateTime.Today.AddHours(9);
            // Inserts a schedule slot for order 3 directly through the server and keeps the
            // returned id; the administration below refers to that id.
            int scheduleID = (int)new Velreto.Server.EMR().EMRScheduleInsert(0, 2, slot, slot.AddMinutes(59), sc.OrgUnitID, 2, 2, sc.ClinicianID, "", null, "", 0, 3, 0, sc.UserName, sc.GenerateKey()).Tables[0].Rows[0]["EMRScheduleID"];
            DataTable given = new DataTable("AdministrationInfo");
            // Builds the AdministrationInfo table the insert call reads: five integer columns,
            // then the status date and the task date.
            foreach (string c in new[] { "EMRTaskScheduleID", "xEMRScheduleStatusID", "EMROrderID", "OrderType", "ClinicianID" })
                given.Columns.Add(c, typeof(int));
            given.Columns.Add("StatusDate", typeof(DateTime));
            given.Columns.Add("TaskDate", typeof(DateTime));
            // The administration is recorded five minutes into the slot with status 10, the status
            // a completed planner task also shows.
            given.Rows.Add(scheduleID, 10, 3, 2, sc.ClinicianID, slot.AddMinutes(5), slot);
            DataSet ds = new DataSet();
            ds.Tables.Add(given);
            new Velreto.Server.EMROrder().EMRMedicationAdministrationInsert(ds, sc.GenerateKey());
            using (frmAdministrationHistory history = new frmAdministrationHistory())
            {
                // The form is shown before Initialize so the grid has rows whose current cell can
                // be set.
                history.Show();
                history.Initialize(0, DateTime.MinValue, 3);
                DataGridView grid = Field<DataGridView>(history, "dgCAdmin");
                // Row 0 is made current and RowEnter is called directly, so the form has run its
                // row handling for that administration before Void is pressed.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Call(history, "dgCAdmin_RowEnter", grid, new DataGridViewCellEventArgs(0, 0));
                // Void opens frmPRNCancel. The timer picks reason index 1 and presses Yes, after
                // which the form must report that Void was used.
                using (AnswerDialog<frmPRNCancel>(f =>
                {
                    Field<ComboBox>(f, "cmbReason").SelectedIndex = 1;
                    Field<Button>(f, "btnYes").PerformClick();
                }))
                    Call(history, "btnVoid_Click", history, EventArgs.Empty);
                Assert.True(history.VoidUsed);
                // The slot's rows are sorted by Ranking, then newest status first. There must be
                // three entries, and the first is the cancellation with its reason.
                DataRow[] now = Field<DataSet>(history, "ds").Tables["Admins"].Select("EMRTaskScheduleID = " + scheduleID, "Ranking ASC, StatusDate DESC");
                Assert.Equal(3, now.Length);
                Assert.Equal("Cancelled", now[0]["Status"]);
                Assert.Equal("Not needed", now[0]["Reason"]);
            }
        }

        [Fact]
        public void OrderSignedByTheClinicianNeedsNoFurtherApproval()
        {
            using (frmSignatures sign = new frmSignatures())
            {
                sign.Show();
                sign.Initialize(1);
                // Order 1, not yet signed, shows the Sign button.
                Assert.True(Field<Button>(sign, "btnSign").Visible);
            }
            using (frmSignatures sign = new frmSignatures())
            {
                // The three-argument Initialize, on a form that is never shown, records the
                // signature; NeedUpdate is then 1.
                sign.Initialize(1, true, true);
                Assert.Equal(1, sign.NeedUpdate);
            }
            using (frmSignatures sign = new frmSignatures())
            {
                sign.Show();
                // A third form reads order 1 again: the signer and date are filled in, and neither
                // sign button is visible.
                sign.Initialize(1);
                Assert.Equal("Ada Admin", Field<Label>(sign, "lblSignClinician").Text);
                Assert.NotEqual("", Field<Label>(sign, "lblSignDate").Text);
                Assert.False(Field<Button>(sign, "btnSign").Visible);
                Assert.False(Field<Button>(sign, "btnRenewalSign").Visible);
            }
        }

        // A nursing order saved for Bernard (episode 2) and discontinued from the Orders tab before any signature: its id.
        private static int DiscontinuedUnsignedNursingOrder(string description)
        {
            int saved;
            using (Form host = new Form())
            {
                // The order is saved on episode 2's tab, then the view is switched to nursing and
                // the new order is discontinued at once, so it has no signature of any kind.
                PanelOrderManagement panel = OrdersTab(host, 2);
                using (Velreto.Client.Orders.frmNursingOrder frm = new Velreto.Client.Orders.frmNursingOrder())
                {
                    frm.Initialize(true);
                    Field<TextBox>(Field<pnlOrderEntry>(frm, "pnlEntry"), "txtDescription").Text = description;
                    Assert.True(Field<pnlOrderEntry>(frm, "pnlEntry").Save());
                    saved = frm.SavedOrderID;
                }
                Call(panel, "ChangePanel", "pnlNursing");
                PanelOrderDetail detail = Field<PanelOrderDetail>(panel, "pnlOrderDetail");
                detail.SelectOrder(saved);
                Assert.True(detail.DiscontinueSelected());
            }
            return saved;
        }

        /// <summary>An order discontinued before its first signature still asks for the discontinue
        /// signature once the first is given (the stand-in cleared the need with the first).</summary>
        [Fact]
        public void OrderDiscontinuedBeforeItsFirstSignatureStillNeedsTheDiscontinueSignature()
        {
            // The first Initialize with both flags gives the first signature; the next form must
            // still offer the discontinue signature.
            int saved = DiscontinuedUnsignedNursingOrder("Ice pack to left knee");
            using (frmSignatures sign = new frmSignatures())
                sign.Initialize(saved, true, true);
            using (frmSignatures sign = new frmSignatures())
            {
                sign.Show();
                sign.Initialize(saved);
                Assert.Equal("Ada Admin", Field<Label>(sign, "lblSignClinician").Text);
                Assert.True(Field<Button>(sign, "btnExpireSign").Visible);
                // Calling Initialize again on the same form with both flags signs the discontinue,
                // and a plain Initialize then shows its signer.
                sign.Initialize(saved, true, true);
                sign.Initialize(saved);
                Assert.Equal("Ada Admin", Field<Label>(sign, "lblExpireClinician").Text);
            }
        }

        /// <summary>The discontinue Sign of an order with no first signature yet records the discontinue
        /// signature, and the first signature is still needed.</summary>
        [Fact]
        public void DiscontinueSignOfAnOrderWithNoFirstSignatureIsTheDiscontinueSignature()
        {
            int saved = DiscontinuedUnsignedNursingOrder("Warm compress to right wrist");
            using (frmSignatures sign = new frmSignatures())
            {
                sign.Show();
                // The flags false, true open the form for the unsigned discontinued order. The
                // expire handler records the discontinue signature, and Sign stays offered.
                sign.Initialize(saved, false, true);
                Assert.True(Field<Button>(sign, "btnSign").Visible);
                Call(sign, "btnExpireSign_Click", sign, EventArgs.Empty);
                Assert.Equal("Ada Admin", Field<Label>(sign, "lblExpireClinician").Text);
                Assert.True(Field<Button>(sign, "btnSign").Visible);
            }
        }

        [Fact]
        public void LibraryItemAddedIsListedInTheOrderLibraryWithItsCategory()
        {
            // Registers the service and org-unit caches only if missing, each with a loader name
            // made from Get plus the cache name.
            foreach (string cache in new[] { "ServiceSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (frmOrderLibraryItem f = new frmOrderLibraryItem())
            {
                // Id 0 opens a new library item of the Therapy order type.
                f.Initialize(0, (int)Cache.OrderType.Therapy);
                Field<TextBox>(f, "txtDescription").Text = "Range of motion both knees";
                // Category value 2 must come back as Mobility after reload.
                Field<ComboBox>(f, "cmbCategory").SelectedValue = 2;
                // A check that fails shows a box: it is closed, and the result below fails.
                using (AnswerDialog<Form>(box => box.Close()))
                    Call(f, "btnSave_Click", f, EventArgs.Empty);
                // OK is expected only when the save went through, so a refused save fails here.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            using (Form host = new Form())
            {
                PanelEMROrderLibrary library = new PanelEMROrderLibrary();
                host.Controls.Add(library);
                host.Show();
                library.Initialize();
                // The reloaded library must hold exactly one item with this description, its
                // category text and the therapy order type.
                DataRow[] added = Field<DataSet>(library, "ds").Tables["EMROrderLibraryItem"].Select("Description = 'Range of motion both knees'");
                Assert.Single(added);
                Assert.Equal("Mobility", added[0]["xEMROrderLibraryCategory"]);
                Assert.Equal((int)Cache.OrderType.Therapy, (int)added[0]["OrderType"]);
            }
        }

        [Fact]
        public void OrderLibraryOpensSortedByDescriptionAndAShrunkPanelStillShowsARow()
        {
            using (Form host = new Form())
            {
                PanelEMROrderLibrary library = new PanelEMROrderLibrary();
                host.Controls.Add(library);
                host.Show();
                library.Initialize();
                DataTable items = Field<DataSet>(library, "ds").Tables["EMROrderLibraryItem"];
                Panel page = Field<Panel>(library, "panel1");
                // Maps each item control shown back to its description through its id, keeping the
                // control order.
                string[] shown = page.Controls.OfType<CtrlOrderLibraryItem>()
                    .Select(c => items.Select("EMROrderLibraryItemID = " + c.EMROrderLibraryItemID)[0]["Description"].ToString()).ToArray();
                Assert.True(shown.Length > 1);
                // The shown order must equal the descriptions sorted case-insensitively under the
                // current culture.
                Assert.Equal(shown.OrderBy(d => d, StringComparer.CurrentCultureIgnoreCase).ToArray(), shown);

                // Shrinking the page to 40 pixels must still leave exactly one item shown, not
                // none.
                page.Height = 40;
                Assert.Single(page.Controls.OfType<CtrlOrderLibraryItem>());
            }
        }

        [Fact]
        public void EndedScheduleNoLongerCountsAndAPrnSlotIsNoSchedule()
        {
            using (frmTreatmentSchedule f = new frmTreatmentSchedule())
            {
                // Opens order 3's schedule form and saves one weekly Wednesday schedule at 2 PM
                // (hour 14).
                f.Initialize(3, "Physical therapy 3x weekly", 2, 0, 2, 2, false);
                int before = f.TaskCount;
                f.SaveSchedule("Wednesdays", Weekly(DayOfWeek.Wednesday, 14));
                Assert.Equal(before + 1, f.TaskCount);
                DataRow added = Field<DataTable>(f, "dtSchedules").Select("Description = 'Wednesdays'")[0];
                SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                // Ends the new schedule as of one minute ago through the server, passing its
                // stored recurrence text back.
                new Velreto.Server.EMR().EMRScheduleEndTask((int)added["EMRTaskScheduleID"], DateTime.Now.AddMinutes(-1), added["Recurrence"].ToString(), context.UserName, context.GenerateKey());
            }
            using (frmTreatmentSchedule f = new frmTreatmentSchedule())
            {
                f.Initialize(3, "Physical therapy 3x weekly", 2, 0, 2, 2, false);
                // A fresh form must no longer list the ended schedule.
                Assert.Equal(0, Field<DataTable>(f, "dtSchedules").Select("Description = 'Wednesdays'").Length);
            }
            // A PRN's one-time slot (RecurrenceFlag 0) is stored with the order's schedules but is not one.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Inserts a one-time slot for order 3 directly, with the same arguments as the voided
            // PRN test uses.
            new Velreto.Server.EMR().EMRScheduleInsert(0, 2, DateTime.Now, DateTime.Now.AddMinutes(59), sc.OrgUnitID, 2, 2, sc.ClinicianID, "", null, "", 0, 3, 0, sc.UserName, sc.GenerateKey());
            using (frmTreatmentSchedule f = new frmTreatmentSchedule())
            {
                f.Initialize(3, "Physical therapy 3x weekly", 2, 0, 2, 2, false);
                // No listed schedule may have RecurrenceFlag 0, so the slot is left out of the
                // list.
                Assert.Equal(0, Field<DataTable>(f, "dtSchedules").Select("RecurrenceFlag = 0").Length);
            }
        }

        [Fact]
        public void InstructionSetSavedWithItsConditionComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                pnlInstructionSetAdmin panel = new pnlInstructionSetAdmin();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // Same steps as the documentation set test: New, then type 2 with the commit
                // handler pressed by hand.
                Press(panel, "btnNew_Click");
                Field<TextBox>(panel, "txtDescription").Text = "Give unless refused";
                Field<ComboBox>(panel, "cboDocType").SelectedValue = 2;
                Press(panel, "cboDocType_SelectionChangeCommitted");
                // Criteria of the last 3 units with unit index 1 are saved as CriteriaLastXUnits 3
                // and CriteriaLastUnit 1.
                Field<NumericUpDown>(panel, "numLastXUnits").Value = 3;
                Field<ComboBox>(panel, "cboLastUnit").SelectedIndex = 1;
                Call(panel, "btnAddCondition_Click", panel, EventArgs.Empty);
                // The first condition control: its type index 1 comes back as
                // IsCriteriaToAdminister true, and its field, operator 2 and response value come
                // back unchanged.
                Velreto.Client.EMRData.CtrlDocumentCondition condition = (Velreto.Client.EMRData.CtrlDocumentCondition)Field<Panel>(panel, "pnlConditions").Controls[0];
                Field<ComboBox>(condition, "cmbType").SelectedIndex = 1;
                Field<ComboBox>(condition, "cmbField").SelectedValue = "Notes";
                Field<ComboBox>(condition, "cmbOperator").SelectedValue = 2;
                Field<Velreto.Client.EMRData.iConditionValueControl>(condition, "objResponse").SetResponse("refused", "refused", "Value");
                Press(panel, "btnSave_Click");
                Assert.False(panel.EditMode);
            }
            using (Form host = new Form())
            {
                pnlInstructionSetAdmin panel = new pnlInstructionSetAdmin();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // A second panel reloads from the server; exactly one set and exactly one
                // condition for it must be found.
                DataRow saved = Assert.Single(Field<DataTable>(panel, "mtblSets").Select("Description = 'Give unless refused'"));
                Assert.Equal(3, Convert.ToInt32(saved["CriteriaLastXUnits"]));
                Assert.Equal(1, Convert.ToInt32(saved["CriteriaLastUnit"]));
                Assert.True(Convert.ToBoolean(saved["IsCriteriaToAdminister"]));
                DataRow kept = Assert.Single(Field<DataTable>(panel, "mdtSetConditions").Select("EMRInstructionSetID = " + saved["EMRInstructionSetID"]));
                Assert.Equal("Notes", kept["FieldName"]);
                Assert.Equal("Notes", kept["FieldDisplay"]);
                Assert.Equal(2, Convert.ToInt32(kept["xEMRDataOperatorID"]));
                Assert.Equal("refused", kept["ResponseValue"]);
            }
        }

        [Fact]
        public void ProgressNoteTemplateSavedInTheAdminPageIsTheTextANoteLoads()
        {
            using (Form host = new Form())
            {
                PanelCPTemplateAdmin panel = new PanelCPTemplateAdmin();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // Pressing New, filling in the description and template text, then pressing Save
                // leaves the saved template as the list's selected item.
                Field<Button>(panel, "btnNew").PerformClick();
                Field<TextBox>(panel, "txtDescription").Text = "Skin check note";
                Field<RichTextBox>(panel, "rtfTemplate").Text = "Heels checked, no redness.";
                Field<Button>(panel, "btnSave").PerformClick();
                Assert.False(panel.EditMode);
                DataRowView saved = (DataRowView)Field<ListBox>(panel, "lstTemplates").SelectedItem;
                Assert.Equal("Skin check note", saved["Description"]);
                // what the care plan note's Template button reads (frmAddEditComments: CPCommentTemplateGetRTF, Base64 of the ASCII RTF)
                DataSet data = new Velreto.Server.EMROrder().CPCommentTemplateGetRTF(Convert.ToInt32(saved["CPCommentTemplateID"]), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                RichTextBox note = new RichTextBox();
                // The stored RTF is Base64 of ASCII text. Decoding it and loading it into a
                // RichTextBox must give back the typed text.
                note.Rtf = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(data.Tables[0].Rows[0]["TemplateRTF"].ToString()));
                Assert.Equal("Heels checked, no redness.", note.Text.Trim());
            }
        }

        // Performance indicators (EMR > Performance Indicators) over the planner's shift.
        private static int Count(DataView view, string keyColumn, string key, string column)
        {
            // Returns the int in the column for the first row whose key column text matches;
            // returns 0 when no row matches, so an absent key reads as zero.
            foreach (DataRowView r in view)
                if (r[keyColumn].ToString() == key) return (int)r[column];
            return 0;
        }

        [Fact]
        public void TaskCompletedInTheShiftIsCountedForItsResidentAndTheUserWhoRecordedIt()
        {
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            using (Form host = new Form())
            {
                pnlPerfIndicators perf = new pnlPerfIndicators();
                host.Controls.Add(perf);
                perf.Initialize();
                // Gets the DataView behind a panel's grid: the resident panel's grid is
                // dgResidents, and any other panel's grid is dgUsers.
                Func<string, DataView> grid = (name) => (DataView)Field<DataGridView>(Field<Control>(perf, name), name == "pnlResidentTasks1" ? "dgResidents" : "dgUsers").DataSource;
                // Counts are taken before the update so the checks below are differences, except
                // the user's count, which must start at 0.
                int bakerDone = Count(grid("pnlResidentTasks1"), "Resident", "Baker", "Completed");
                int bakerOpen = Count(grid("pnlResidentTasks1"), "Resident", "Baker", "Outstanding");
                Assert.Equal(0, Count(grid("pnlUserDetails1"), "User", "nurse7", "Completed"));

                // Baker's 5 PM skin check completed by nurse7, as the planner records it (one task only:
                // the planner's carry-over test needs one left open).
                Velreto.Server.EMROrder order = new Velreto.Server.EMROrder();
                // Records task 43 as status 10 by the given user through the server; Initialize
                // then reloads the counts.
                order.ResidentTaskUpdate(43, 0, new DateTime(2026, 12, 14, 17, 0, 0), 10, 0, 0, 0, "nurse7", "", context.GenerateKey());
                perf.Initialize();

                // The resident must show one more completed task and one fewer outstanding, the
                // user one completed and none cancelled, and the dashboard label must contain
                // Total tasks: 4.
                Assert.Equal(bakerDone + 1, Count(grid("pnlResidentTasks1"), "Resident", "Baker", "Completed"));
                Assert.Equal(bakerOpen - 1, Count(grid("pnlResidentTasks1"), "Resident", "Baker", "Outstanding"));
                Assert.Equal(1, Count(grid("pnlUserDetails1"), "User", "nurse7", "Completed"));
                Assert.Equal(0, Count(grid("pnlUserDetails1"), "User", "nurse7", "Cancelled"));
                Assert.Contains("Total tasks: 4", Field<Label>(Field<Control>(perf, "pnlTaskDashboard1"), "lblCounts").Text);
            }
        }

        [Fact]
        public void DoseCalculatorCountsBothEndDaysAtARateWithinTheDrugsDailyRange()
        {
            using (frmDoseCalculator calc = new frmDoseCalculator())
            {
                // 12/1 to 12/10 is 10 days; 40 doses would be 4 a day, the drug allows 1 to 2.
                calc.Initialize(new DateTime(2026, 12, 1, 9, 0, 0), new DateTime(2026, 12, 10), 1m, 2m, 40);
                Assert.Equal(20, calc.DosesSelected);
                // With no end date (MinValue) there is no span, and the result is 0.
                calc.Initialize(new DateTime(2026, 12, 1), DateTime.MinValue, 1m, 2m, 40);
                Assert.Equal(0, calc.DosesSelected);
            }
        }

        [Fact]
        public void OrderSetSavedWithAMedicationOrderIsOfferedWithItsOrders()
        {
            using (Form host = new Form())
            {
                PanelOrderSetAdmin panel = new PanelOrderSetAdmin();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // New, a name, then Save creates the set before an order can be added to it; Save
                // must end edit mode.
                Field<Button>(panel, "btnNew").PerformClick();
                Field<TextBox>(panel, "txtName").Text = "Night sedation";
                Field<Button>(panel, "btnSave").PerformClick();
                Assert.False(panel.EditMode);
                // Add Order opens frmOrderSetMedicationNew. The timer fills in its description and
                // instructions and presses Save.
                using (AnswerDialog<frmOrderSetMedicationNew>(f =>
                {
                    Field<TextBox>(f, "txtDescription").Text = "Melatonin 3 mg";
                    Field<TextBox>(f, "txtInstructions").Text = "At bedtime";
                    Field<Button>(f, "btnSave").PerformClick();
                }))
                    Field<Button>(panel, "btnAddOrder").PerformClick();
            }
            // what a resident's Orders tab offers (frmOrderSetSelect reads OrderSetSelect)
            DataSet sets = new Velreto.Server.EMROrder().OrderSetSelect(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            DataRow set = Assert.Single(sets.Tables["EMROrderSet"].Select("Description = 'Night sedation'"));
            DataRow order = Assert.Single(sets.Tables["EMROrderSetOrder"].Select("EMROrderSetID = " + set["EMROrderSetID"]));
            Assert.Equal("Melatonin 3 mg", order["Description"]);
            Assert.Equal("At bedtime", order["Instructions"]);
            Assert.Equal(1, Convert.ToInt32(order["OrderType"]));
        }
    }
}
