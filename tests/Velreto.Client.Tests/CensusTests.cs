/*
 * Drives the census screens, dialogs and report classes against a shared server fixture the way a
 * user would. Tests fill private controls, call private click handlers and read private fields,
 * all by reflection. They then reopen the screen or call Initialize again, to prove the data went
 * through the server and came back. State is shared through the static Cache: the constructor logs
 * in and registers lookup lists, and helpers replace the current resident context, so they must
 * run before a panel's Initialize. WinForms timers answer modal boxes and record their text, so a
 * test can assert no message appeared, or that a given one did.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Census;
using Velreto.Client.CensusReport;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Census and census reports against the server stand-in: the resident search the
    /// main window opens, and a census report run with its parameters.
    /// </summary>
    [Collection("ServerStandIn")]
    public partial class CensusTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so this login runs before every test. A
        /// test therefore starts as facility argument 1 even when an earlier test switched to
        /// argument 2 through the helper that logs in again.
        /// </summary>
        public CensusTests(ServerStandInFixture server)
        {
            // The cache is static and outlives each test instance, so its address is set again
            // here for every test, before any login or list load.
            Cache.URL = server.Url;
            // The security context slot is registered with no loader name and filled directly by
            // SetCacheObject after the login below; the existence check stops a later test
            // instance from registering the same key a second time.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            // Each lookup list is registered under its own key with a loader name made by
            // prefixing "Get", so "StatusSupport" gets "GetStatusSupport"; helpers further down
            // register the extra lists their screens read in the same way.
            foreach (string support in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            SecurityContext context = new SecurityContext();
            // The third login argument selects the facility; the Programs helper logs in with 2
            // instead. Asserting the return code inside the constructor stops a test before it
            // runs with a context that did not log in.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            // Only a context that logged in is stored; panels read it from the cache, and the
            // tests that call the server directly take their key from it through GenerateKey.
            Cache.SetCacheObject("SecurityContext", context);
        }

        /// <summary>
        /// Program id the add test puts in the program display control, then expects back as the
        /// Program_ID of the reloaded row.
        /// </summary>
        private static readonly Guid DayTreatment = new Guid("6d1f0a10-0000-4000-8000-000000000001");

        /// <summary>
        /// Reads a private instance field by name and casts it to T. Reflection with these flags
        /// only finds fields declared on the runtime type, so a private field of a base class is
        /// not found; GetField then returns null and the GetValue call throws
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            // For a value-type T the cast unboxes and must match the field type exactly, as with
            // Field<int> on the wizard's CurrentPanel; a mismatch throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs a private event handler synchronously with the owner as sender and EventArgs.Empty,
        /// so the control need not be visible or enabled. An exception thrown by the handler comes
        /// out wrapped in TargetInvocationException, and a handler that is not found makes
        /// GetMethod return null.
        /// </summary>
        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>Logs in at Cedar Hill (an integrated facility, where the Programs screen shows) with Frank Evans (episode 5) as the current resident.</summary>
        private static void AtCedarHillWithFrankEvans()
        {
            // Logs in again with facility argument 2, which replaces the constructor's context for
            // the rest of the test, so every later server call and panel load runs as that
            // facility.
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 2));
            Cache.SetCacheObject("SecurityContext", context);
            // The resident slot is registered once with no loader and then replaced by
            // SetCacheObject; every resident helper below follows this pattern.
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            // Makes episode 5 current; each helper in the class passes 0 as the second argument.
            resident.Set(5, 0);
            // Panels read the current resident from this cache entry in Initialize, so it must be
            // set before the panel is built or reloaded.
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>The resident's programs as the Programs screen lists them after Initialize.</summary>
        private static DataRowView[] ProgramsShown(PanelPrograms panel)
        {
            // Copies the view's rows at the moment of the call, so a count taken before an add or
            // save stays fixed while the view itself changes.
            return Field<DataView>(panel, "dv").Cast<DataRowView>().ToArray();
        }

        /// <summary>Closes any message box the screen opens (a modal form) and keeps its text.</summary>
        private static Timer CloseMessageBoxes(System.Collections.Generic.List<string> texts)
        {
            // A WinForms Timer ticks on the UI thread whenever messages are pumped, and a modal
            // message box pumps them. That lets the Tick close the box while the handler that
            // opened it is still blocked inside the call.
            Timer closer = new Timer();
            // Checks for a box five times a second; each tick closes every modal form it finds.
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // ToList takes a snapshot first, because Close removes the form from OpenForms and
                // changing the collection during enumeration throws. The Modal filter leaves the
                // test's host form open.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The message text is kept by the message box form itself (not in a control).
                    texts.Add(f.Text + " " + string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)))
                        + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    // Closing the modal box ends its ShowDialog, so the code that showed it
                    // carries on and the click handler can return.
                    f.Close();
                }
            };
            // Started before it is returned; callers hold it in a using block or dispose it in a
            // finally, and disposing the timer stops it once the guarded clicks are done.
            closer.Start();
            return closer;
        }

        /// <summary>
        /// Adds a program, then builds a new panel to check that the row and its computed duration
        /// come back from the server rather than from the first panel's view.
        /// </summary>
        [Fact]
        public void ProgramAddedToAResidentComesBackWhenTheScreenOpensAgain()
        {
            // Programs are tested at facility argument 2 with episode 5 as the current resident.
            AtCedarHillWithFrankEvans();
            // The host form is shown so the panel's controls get window handles and their data
            // bindings work as they do on screen; disposing the host at the end of the block
            // disposes the panel with it.
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                // Before the add the resident has a single program, identified here by its notes
                // text.
                Assert.True(panel.Initialize());
                Assert.Equal(new[] { "Twice a week" }, ProgramsShown(panel).Select(r => (string)r["Notes"]).ToArray());

                // Add puts the panel into its entry state; the fields below are then filled in as
                // a user would fill them.
                Click(panel, "btnAdd_Click");
                // The program id is put straight into the display control, without going through
                // its search.
                Field<ctlProgramDisplay>(panel, "ctlProgramDisplay1").Program_ID = DayTreatment;
                // Begin and expiration are typed as picker text, nine days apart, and the later
                // duration check counts that range as 10 days.
                Field<DateTimePickerCustom>(panel, "dtpcBeginDate").Text = "09/01/2024";
                Field<DateTimePickerCustom>(panel, "dtpcExpirationDate").Text = "09/10/2024";
                Field<TextBox>(panel, "txtNotes").Text = "Mornings";
                // No message closer is running here, so the test relies on the save showing no
                // box.
                Click(panel, "btnSave_Click");
            }
            // A second host and a new panel, so Initialize has to read the programs from the
            // server again.
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Single throws if no row, or more than one row, has these notes, so saving the
                // same program twice would also fail the test.
                DataRowView added = ProgramsShown(panel).Single(r => (string)r["Notes"] == "Mornings");
                Assert.Equal(DayTreatment, (Guid)added["Program_ID"]);
                // Only the date part is compared, so whatever time of day the save stores does not
                // matter.
                Assert.Equal(new DateTime(2024, 9, 1), ((DateTime)added["StartDateTime"]).Date);
                // no end date given: it comes back empty
                Assert.Equal(DBNull.Value, added["EndDateTime"]);
                // Start 1 September to expected end 10 September counts both ends.
                Assert.Equal(10, (int)added["Duration"]);
            }
        }

        /// <summary>
        /// Saves an entry with a begin date but no program, and expects the validation message and
        /// an unchanged list.
        /// </summary>
        [Fact]
        public void ProgramWithoutAProgramChosenIsNotSaved()
        {
            AtCedarHillWithFrankEvans();
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Counted before the add, so the final check shows that neither the failed save
                // nor the cancel left a row behind.
                int before = ProgramsShown(panel).Length;
                Click(panel, "btnAdd_Click");
                // Only the begin date is filled; the program display is left without a program.
                Field<DateTimePickerCustom>(panel, "dtpcBeginDate").Text = "10/01/2024";
                var messages = new System.Collections.Generic.List<string>();
                // One closer covers both clicks: the save's validation box and the box that Cancel
                // raises.
                using (Timer closer = CloseMessageBoxes(messages))
                {
                    Click(panel, "btnSave_Click");
                    // Cancel asks whether to discard the entry; the closer answers that box too.
                    Click(panel, "btnCancel_Click");
                }
                // The recorded text of the boxes is searched, so the test does not depend on which
                // control shows the message.
                Assert.Contains(messages, m => m.Contains("Program Required"));
                // The view has the same number of rows as before the add.
                Assert.Equal(before, ProgramsShown(panel).Length);
            }
        }

        /// <summary>Alice Baker (episode 1, admitted 01/15/2024) is the current resident at Maple Grove.</summary>
        private static void WithAliceBaker()
        {
            // Changes the current resident without logging in again, so the facility stays the one
            // the constructor logged in to.
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            // Makes episode 1 current; the tests below expect its admission and level of care
            // lines and resident ID 1001.
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>
        /// Registers the clinician and resident activity lists that the activity page and its
        /// detail panels read; the existence check lets several tests call it.
        /// </summary>
        private static void WithActivitySupport()
        {
            foreach (string support in new[] { "ClinicianSupport", "ResidentActivitySupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
        }

        /// <summary>
        /// Loads episode 1's activity and checks the default line, the admission detail, printing,
        /// and an admission edit that must survive a reload.
        /// </summary>
        [Fact]
        public void ResidentActivityListsTheEpisodeAndShowsTheAdmission()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The grid is bound to a DataView, and the rows are read in the order the grid
                // shows them.
                DataView rows = (DataView)Field<DataGridViewCustom>(panel, "dgActivity").DataSource;
                // (a level of care saved by another test adds a later line)
                Assert.Equal(new[] { "Admission", "Level of Care" }, rows.Cast<DataRowView>().Select(r => (string)r["Type"]).Take(2).ToArray());
                // The episode's own row is selected and its admission is shown below the list.
                PanelAdmissionResActivity admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                // The admission detail panel is already loaded, with the episode's resident ID,
                // without any row being clicked.
                Assert.Equal("1001", Field<TextBox>(admission, "txtResidentID").Text);
                Assert.Equal("Admitted after hip surgery", Field<TextBox>(admission, "txtNotes").Text);
                // Print: the list's print preview draws its page for the machine's printer (README: the CUPS PDF queue),
                // opening no printer dialog on the way (any other form but Mono's page status is closed, which cancels the preview)
                int pages = 0, ticks = 0;
                // Polls once a second while the print preview is shown modally by the print
                // handler.
                var timer = new Timer { Interval = 1000 };
                // A preview dialog counts a tick each time it is seen. On the first tick the test
                // hooks PrintPage and redraws the preview so pages are counted; on the second and
                // third it is left open to finish drawing; on the fourth it is closed. Any other
                // form except the host and the printing status form is closed at once.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is PrintPreviewDialog && ++ticks == 1) { ((PrintPreviewDialog)f).Document.PrintPage += (d, p) => pages++; ((PrintPreviewDialog)f).PrintPreviewControl.InvalidatePreview(); }
                        else if (f is PrintPreviewDialog && ticks > 3 || !(f is PrintPreviewDialog) && f != host && f.GetType().Name != "PrintingDialog") f.Close();
                };
                // Started before the click because btnPrint_Click blocks until the preview closes,
                // and only this timer closes it.
                timer.Start();
                Click(panel, "btnPrint_Click");
                // Stopped as soon as the click returns, so the timer does not close forms the rest
                // of the test opens.
                timer.Stop();
                // At least one PrintPage event ran during the redraw started on the first tick.
                Assert.True(pages > 0);

                // Edit of the admission (start time, admission source, note): saved, it comes back when the page reloads,
                // the episode keeping its number, and the admission line moves to the new time
                Click(panel, "btnEdit_Click");
                Field<TextBox>(admission, "txtTime").Text = "08:15";
                // Referring category 3 is chosen; after the reload the test expects that value,
                // and a referring organisation filled in to match.
                Field<CustomComboBox>(admission, "cmbReferringCat").SelectedValue = 3;
                Field<TextBox>(admission, "txtNotes").Text = "Came from Oak Ridge after her hip surgery";
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(admission, "btnSave_Click");
                // No message box may appear, so a validation failure or a server error shown in a
                // box fails the test.
                Assert.Empty(texts);
                // After the save the page still holds episode 1 as its current id.
                Assert.Equal(1, panel.iCurrentID);
                // Reloading rebuilds the lines and the detail from the server.
                Assert.True(panel.Initialize());
                // The detail panel is fetched again after the reload rather than reusing the
                // reference from before it.
                admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("1", Field<TextBox>(admission, "txtEpisodeNumber").Text);
                Assert.Equal("01/15/2024", Field<DateTimePickerCustom>(admission, "dtpBeginDate").Text);
                Assert.Equal("08:15", Field<TextBox>(admission, "txtTime").Text);
                Assert.Equal(3, Field<CustomComboBox>(admission, "cmbReferringCat").SelectedValue);
                Assert.Equal("Springfield General", Field<CustomComboBox>(admission, "cmbReferringOrg").Text);
                Assert.Equal("Came from Oak Ridge after her hip surgery", Field<TextBox>(admission, "txtNotes").Text);
                // The filter picks the admission line of episode 1 (TypeID 1, SpanID 1), and
                // Single proves it appears once. Its Date joins the unchanged admission date with
                // the edited time of 08:15.
                Assert.Equal(new DateTime(2024, 1, 15, 8, 15, 0), (DateTime)panel.dsActivity.Tables["Activity"].Select("TypeID=1 AND SpanID=1").Single()["Date"]);
            }
        }

        /// <summary>
        /// Choosing the second grid row makes the page show that line's level of care in its detail
        /// area.
        /// </summary>
        [Fact]
        public void ResidentActivityShowsTheLevelOfCareOfTheChosenRow()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Selecting row 1 swaps the page's current panel; row 0 is the admission, as the
                // previous test checks.
                Field<DataGridViewCustom>(panel, "dgActivity").SelectGridRowByIndex(1);
                PanelLevelOfCareEdit care = Assert.IsType<PanelLevelOfCareEdit>(Field<UserControl>(panel, "currPanel"));
                // The level of care saved with the episode has type 1, and its begin date is the
                // admission date.
                Assert.Equal(1, Field<CustomComboBox>(care, "cmbType").SelectedValue);
                Assert.Equal("01/15/2024", Field<DateTimePickerCustom>(care, "dtpBeginDate").Text);
            }
        }

        /// <summary>
        /// Adds a level of care from the Add menu and finds it in the reloaded page's LevelOfCare
        /// table by the id the save returned.
        /// </summary>
        [Fact]
        public void LevelOfCareAddedIsStoredAndChosenWhenTheActivityReloads()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The menu handler creates the level of care edit panel and makes it the page's
                // current panel.
                Click(panel, "mnuLC_Click");
                PanelLevelOfCareEdit care = Assert.IsType<PanelLevelOfCareEdit>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(care, "dtpBeginDate").Text = "03/01/2024";
                Field<TextBox>(care, "txtTime").Text = "09:00";
                // Type 2 is chosen; the stored row must carry xLevelOfCareID 2.
                Field<CustomComboBox>(care, "cmbType").SelectedValue = 2;
                Field<TextBox>(care, "txtDescription").Text = "Needs skilled nursing";
                var texts = new System.Collections.Generic.List<string>();
                // Created outside a using block and disposed in finally, so the closer stops even
                // if the save throws.
                Timer closer = CloseMessageBoxes(texts);
                try { Click(care, "btnSave_Click"); }
                finally { closer.Dispose(); }
                Assert.Empty(texts);
                // The server's ReturnValue (the new row's id) names the row the reloaded activity holds
                // (the main window reloads the panel when OnDataChanged sets the resident again).
                int saved = panel.iCurrentID;
                Assert.True(saved > 11);
                Assert.True(panel.Initialize());
                // An integer id, so the filter needs no quoting; Single fails on zero or several
                // matching rows.
                DataRow stored = panel.dsActivity.Tables["LevelOfCare"].Select("LevelOfCareID=" + saved).Single();
                // Convert.ToInt32 accepts any numeric column type, while an unboxing cast to int
                // would throw if the column were stored as another integer type.
                Assert.Equal(2, Convert.ToInt32(stored["xLevelOfCareID"]));
                // Only the date is compared; the typed time does not take part in this check.
                Assert.Equal(new DateTime(2024, 3, 1), ((DateTime)stored["BeginDate"]).Date);
                Assert.Equal("Needs skilled nursing", stored["Description"]);
            }
        }

        /// <summary>
        /// Clara Dunn (episode 4, admitted 05/05/2024; her first stay, episode 3, ended 09/30/2023) chosen after Alice Baker's
        /// activity: the page lists her own lines, View All Episodes both her episodes, Add offers its menu and a level of care
        /// change added is listed.
        /// </summary>
        [Fact]
        public void ResidentActivityOfAResidentWithTwoEpisodesListsHerLinesAndTakesALevelOfCare()
        {
            // Loads episode 1 first, then switches to episode 4 on the same panel, then to episode
            // 5 at the other facility. This checks that each reload follows whichever resident and
            // facility are current in the cache.
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The resident context is replaced after the first Initialize; the next Initialize
                // must list the new resident's lines, not episode 1's.
                ClientContext dunn = new ClientContext();
                dunn.Set(4, 0);
                Cache.SetCacheObject("ClientContext", dunn);
                Assert.True(panel.Initialize());
                // Read again on each call, so it always reflects the grid's current view. Each
                // line becomes the date as MM/dd/yyyy, the Type, the Description and the episode
                // number after '#'.
                Func<string[]> lines = () => ((DataView)Field<DataGridViewCustom>(panel, "dgActivity").DataSource).Cast<DataRowView>()
                    .Select(r => ((DateTime)r["Date"]).ToString("MM/dd/yyyy") + " " + r["Type"] + " " + r["Description"] + " #" + r["EpisodeNumber"]).ToArray();
                // By default only the current episode's two lines are listed, the admission and
                // its level of care.
                Assert.Equal(new[] { "05/05/2024 Admission Admission #4", "05/05/2024 Level of Care Assisted Living #4" }, lines());
                PanelAdmissionResActivity admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("4", Field<TextBox>(admission, "txtEpisodeNumber").Text);
                Assert.Equal("1003", Field<TextBox>(admission, "txtResidentID").Text);
                // her admission names no admission source or referring physician ((none), the blank one): a note added is saved
                Click(panel, "btnEdit_Click");
                Field<TextBox>(admission, "txtNotes").Text = "Readmitted from home";
                var messages = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(messages))
                    Click(admission, "btnSave_Click");
                // A save with blank sources and a note must raise no box.
                Assert.Empty(messages);
                Assert.True(panel.Initialize());
                admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("Readmitted from home", Field<TextBox>(admission, "txtNotes").Text);
                // The blank referring category is shown with the text "(none)".
                Assert.Equal("(none)", Field<CustomComboBox>(admission, "cmbReferringCat").Text);
                // The edit did not add or remove lines.
                Assert.Equal(new[] { "05/05/2024 Admission Admission #4", "05/05/2024 Level of Care Assisted Living #4" }, lines());
                // Ticking chkEpisodes has no effect until Initialize runs; after that the page
                // lists both episodes' lines, oldest first, five in all.
                Field<CheckBox>(panel, "chkEpisodes").Checked = true;
                Assert.True(panel.Initialize());
                Assert.Equal(new[] { "06/10/2023 Admission Admission #3", "06/10/2023 Level of Care Skilled #3", "09/30/2023 Discharge Returned home #3",
                    "05/05/2024 Admission Admission #4", "05/05/2024 Level of Care Assisted Living #4" }, lines());
                // Unticked and reloaded so the later line count covers the current episode only.
                Field<CheckBox>(panel, "chkEpisodes").Checked = false;
                Assert.True(panel.Initialize());
                Click(panel, "btnAdd_Click");
                // Clicking Add attaches the panel's own add menu to the Add button; Assert.Same
                // checks it is the same instance.
                Assert.Same(Field<ContextMenu>(panel, "cmnuAdd"), Field<Button>(panel, "btnAdd").ContextMenu);
                // The level of care item is enabled for this resident.
                Assert.True(Field<MenuItem>(panel, "mnuLC").Enabled);
                Click(panel, "mnuLC_Click");
                PanelLevelOfCareEdit care = Assert.IsType<PanelLevelOfCareEdit>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(care, "dtpBeginDate").Text = "07/15/2024";
                Field<TextBox>(care, "txtTime").Text = "10:30";
                // Type 1 is chosen, which comes back in the line's Description as the level shown
                // for that type.
                Field<CustomComboBox>(care, "cmbType").SelectedValue = 1;
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(care, "btnSave_Click");
                Assert.Empty(texts);
                Assert.True(panel.Initialize());
                // The new level of care is listed under episode 4.
                Assert.Contains("07/15/2024 Level of Care Skilled #4", lines());
                // Three lines: the two from before and the new one.
                Assert.Equal(3, lines().Length);

                // Frank Evans (episode 5) at Cedar Hill: his lines open their panels from Cedar Hill's own lists (its referring
                // facility, levels of care and clinician)
                AtCedarHillWithFrankEvans();
                // The previous line logged in again at facility argument 2 with episode 5; this
                // reload must use that facility's lists.
                Assert.True(panel.Initialize());
                Assert.Equal(new[] { "08/01/2024 Admission Admission #5", "08/01/2024 Level of Care Skilled #5" }, lines());
                DataGridViewCustom grid = Field<DataGridViewCustom>(panel, "dgActivity");
                // The second row is the level of care line; its clinician and type are filled from
                // the other facility's lists.
                grid.SelectGridRowByIndex(1);
                care = Assert.IsType<PanelLevelOfCareEdit>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("Skilled", Field<CustomComboBox>(care, "cmbType").Text);
                Assert.Equal("Carla Counselor", Field<CustomComboBox>(care, "cmbClinician").Text);
                Assert.Equal("08/01/2024", Field<DateTimePickerCustom>(care, "dtpBeginDate").Text);
                // Back to row 0, which shows the admission detail again.
                grid.SelectGridRowByIndex(0);
                admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("5", Field<TextBox>(admission, "txtEpisodeNumber").Text);
                Assert.Equal("2001", Field<TextBox>(admission, "txtResidentID").Text);
                // The referring organisation list holds exactly one entry for this facility.
                Assert.Equal(new[] { "Springfield General" }, ((DataView)Field<CustomComboBox>(admission, "cmbReferringOrg").DataSource)
                    .Cast<DataRowView>().Select(r => (string)r["Name"]).ToArray());
            }
        }

        /// <summary>Bernard Cole (episode 2) is the current resident at Maple Grove.</summary>
        private static void WithBernardCole()
        {
            // Makes episode 2 current; the discharge, hospital stay, directive, flag and insurance
            // ranking tests use this resident.
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(2, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>
        /// Saves a leave of absence and checks both its stored transfer row and the activity line
        /// that joins the episode.
        /// </summary>
        [Fact]
        public void LeaveOfAbsenceSavedShowsAsANewLineOfTheEpisode()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The menu handler makes a leave-of-absence transfer panel the current panel.
                Click(panel, "mnuLOA_OnClick");
                PanelTransferToLOA leave = Assert.IsType<PanelTransferToLOA>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(leave, "dtpBeginDate").Text = "05/03/2024";
                Field<TextBox>(leave, "txtTime").Text = "10:00";
                Field<DateTimePickerCustom>(leave, "dtpExpectedReturn").Text = "05/05/2024";
                // Reason and authorizing clinician are chosen by value; the stored row must keep
                // absence code 1.
                Field<CustomComboBox>(leave, "cmbReason").SelectedValue = 1;
                Field<CustomComboBox>(leave, "cmbAuthorizingClinician").SelectedValue = 2;
                Field<TextBox>(leave, "txtNotes").Text = "Weekend with her son";
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(leave, "btnSave_Click");
                Assert.Empty(texts);
                // Read before the reload: the id of the saved transfer, used to find both its
                // stored row and its line.
                int saved = panel.iCurrentID;
                Assert.True(panel.Initialize());
                // Single on TransferID proves the save stored exactly one transfer with the
                // returned id.
                DataRow stored = panel.dsActivity.Tables["TransferTo"].Select("TransferID=" + saved).Single();
                // The stored transfer kind is 2 for a leave.
                Assert.Equal(2, Convert.ToInt32(stored["xTransferID"]));
                Assert.Equal(1, Convert.ToInt32(stored["xAbsenceCodeID"]));
                // the episode's activity list has the leave as a line of its own, on its date
                DataRow line = panel.dsActivity.Tables["Activity"].Select("TypeID=4 AND SpanID=" + saved).Single();
                // The line shows the date the leave began; only the date part is compared.
                Assert.Equal(new DateTime(2024, 5, 3), ((DateTime)line["Date"]).Date);
                Assert.Equal("Leave of Absence", line["Description"]);
                // Parent ties the line to episode 1.
                Assert.Equal(1, Convert.ToInt32(line["Parent"]));
            }
        }

        /// <summary>
        /// Saves a return from leave with a PM time and checks that the stored begin time is on the
        /// 24-hour clock.
        /// </summary>
        [Fact]
        public void ReturnFromLeaveOfAbsenceIsStoredAndShowsAsALineOfTheEpisode()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The menu handler makes the return panel the current panel.
                Click(panel, "mnuFromLOA_OnClick");
                PanelTransferFrom back = Assert.IsType<PanelTransferFrom>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(back, "dtpBeginDate").Text = "05/05/2024";
                Field<TextBox>(back, "txtTime").Text = "06:00";
                // "06:00" with PM is stored as hour 18, as the BeginDate check below shows.
                Field<CustomComboBox>(back, "cmbAMPM").Text = "PM";
                Field<CustomComboBox>(back, "cmbAuthorizingClinician").SelectedValue = 2;
                Field<TextBox>(back, "txtNotes").Text = "Back from her son's";
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(back, "btnSave_Click");
                Assert.Empty(texts);
                Assert.True(panel.Initialize());
                // Found by its description because this test does not read the new id. The
                // apostrophe is doubled, the escape for a quote inside a DataTable.Select string
                // literal.
                DataRow stored = panel.dsActivity.Tables["TransferFrom"].Select("Description='Back from her son''s'").Single();
                // Returns are stored in the bed table with bed kind 3.
                Assert.Equal(3, Convert.ToInt32(stored["xClientBedID"]));
                Assert.Equal(new DateTime(2024, 5, 5, 18, 0, 0), (DateTime)stored["BeginDate"]);
                // The line's SpanID is the stored row's ClientBedID, so the line and the stored
                // row refer to the same record.
                DataRow line = panel.dsActivity.Tables["Activity"].Select("TypeID=9 AND SpanID=" + stored["ClientBedID"]).Single();
                Assert.Equal("Transfer From", line["Type"]);
                // TypeID 9 lines are told apart by xClientBedID: 3 here for a return, 1 for the
                // bed change below.
                Assert.Equal(3, Convert.ToInt32(line["xClientBedID"]));
            }
        }

        /// <summary>
        /// Moves the resident to another bed and checks the stored row, the activity line and the
        /// location in the cached resident context.
        /// </summary>
        [Fact]
        public void BedChangeIsStoredWithItsBedAndReasonAndShowsAsALine()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // The menu handler makes the location edit panel the current panel.
                Click(panel, "mnuLocation_Click");
                PanelLocationEdit move = Assert.IsType<PanelLocationEdit>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(move, "dtpBeginDate").Text = "05/20/2024";
                Field<TextBox>(move, "txtTime").Text = "10:00";
                Field<CustomComboBox>(move, "cmbAMPM").Text = "AM";
                // Reason 2 is chosen; the stored bed row must keep it.
                Field<CustomComboBox>(move, "cmbReason").SelectedValue = 2;
                Field<CustomComboBox>(move, "cmbClinician").SelectedValue = 2;
                Field<TextBox>(move, "txtDescription").Text = "Closer to the nurses' station";
                // the bed the bed picker hands back: South / 201 / B
                move.GetType().GetField("OrgUnitID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(move, 136);
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(move, "btnSave_OnClick");
                Assert.Empty(texts);
                Assert.True(panel.Initialize());
                // Found by the bed set through the private OrgUnitID field; Single proves only one
                // row points at that bed.
                DataRow stored = panel.dsActivity.Tables["ClientBed"].Select("OrgUnitID=136").Single();
                Assert.Equal(2, Convert.ToInt32(stored["xClientBedReasonID"]));
                DataRow line = panel.dsActivity.Tables["Activity"].Select("TypeID=9 AND SpanID=" + stored["ClientBedID"]).Single();
                Assert.Equal("Bed Change", line["Type"]);
                // Same TypeID 9 as a return, told apart by bed kind 1 and the Type text "Bed
                // Change".
                Assert.Equal(1, Convert.ToInt32(line["xClientBedID"]));
                // the header's "located in" follows the move
                ClientContext moved = (ClientContext)Cache.GetCacheObject("ClientContext");
                // The save updates the unit, room and bed of the cached resident context, so the
                // header changes without a new search.
                Assert.Equal("South 201 B", moved.LocationUnit + " " + moved.LocationRoom + " " + moved.LocationBed);
            }
        }

        /// <summary>
        /// Discharges episode 2 after first driving the diagnosis dialog, then checks the episode's
        /// end, its reason, its activity line and the cached resident status.
        /// </summary>
        [Fact]
        public void DischargeSavedEndsTheEpisodeAndShowsAsItsLastLine()
        {
            WithBernardCole();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Click(panel, "mnuDischarge_Click");
                PanelClientDischarge discharge = Assert.IsType<PanelClientDischarge>(Field<UserControl>(panel, "currPanel"));
                // Runs the diagnosis dialog on its own instance before the panel's Diagnosis
                // button is tried.
                DischargeDiagnosisEditedStaysOnItsRow(discharge);
                // the panel's Diagnosis button opens the dialog for this discharge, and its Close closes it
                var failed = new System.Collections.Generic.List<string>();
                // Clicks the Close button of any open discharge diagnosis dialog. If that click
                // throws, the exception type is recorded and the form is closed anyway, so the
                // click below can still return.
                using (Timer close = new Timer { Interval = 200 })
                {
                    close.Tick += delegate
                    {
                        foreach (FormDiagnosisDischargeEdit f in Application.OpenForms.OfType<FormDiagnosisDischargeEdit>().ToList())
                            try { Field<Button>(f, "btnClose").PerformClick(); }
                            catch (Exception e) { failed.Add(e.GetType().Name); f.Close(); }
                    };
                    close.Start();
                    // The timer runs while this handler's dialog is open and closes it.
                    Click(discharge, "btnDiagnosis_Click");
                }
                // The Close button must close the dialog without an exception.
                Assert.Empty(failed);
                Field<DateTimePickerCustom>(discharge, "dtpEndDate").Text = "06/01/2024";
                Field<TextBox>(discharge, "txtTime").Text = "10:00";
                Field<CustomComboBox>(discharge, "cmbAMPM").Text = "AM";
                // Reason 2 and clinician 3 are chosen; the episode must store reason 2.
                Field<CustomComboBox>(discharge, "cmbReason").SelectedValue = 2;
                Field<CustomComboBox>(discharge, "cmbClinician").SelectedValue = 3;
                Field<TextBox>(discharge, "txtDescription").Text = "Moved to his daughter's home";
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(discharge, "btnSave_Click");
                Assert.Empty(texts);
                // After the save the page's current type is 100, the same TypeID the discharge
                // line has below.
                Assert.Equal(100, panel.iType);
                Assert.True(panel.Initialize());
                // EpisodeID 2 is episode 2's own row; EndDate joins the typed discharge date with
                // the 10:00 AM time.
                DataRow episode = panel.dsActivity.Tables["Episode"].Select("EpisodeID=2").Single();
                Assert.Equal(new DateTime(2024, 6, 1, 10, 0, 0), (DateTime)episode["EndDate"]);
                Assert.Equal(2, Convert.ToInt32(episode["xDischargeReasonID"]));
                DataRow line = panel.dsActivity.Tables["Activity"].Select("TypeID=100 AND SpanID=2").Single();
                Assert.Equal("Discharge", line["Type"]);
                // The line's Description differs from the text typed in txtDescription.
                Assert.Equal("Transferred to another facility", line["Description"]);
                // the resident (as the search finds him) is discharged too
                Assert.Equal("Discharged", ((ClientContext)Cache.GetCacheObject("ClientContext")).Status);
            }
        }

        /// <summary>
        /// The discharge's Diagnosis dialog opens for Cole, who has no ICD-9 diagnosis, lists the two added (stored as
        /// ICD-9) and edits the first; a click on the second while editing, answered No, leaves the grid on the first,
        /// which Save changes alone.
        /// </summary>
        private static void DischargeDiagnosisEditedStaysOnItsRow(PanelClientDischarge discharge)
        {
            // Shown without a modal loop, so the test can set fields and click handlers directly
            // while the form is open.
            using (FormDiagnosisDischargeEdit dialog = new FormDiagnosisDischargeEdit(discharge))
            {
                dialog.Show();
                DataGridCustom grid = Field<DataGridCustom>(dialog, "dgDiagnosis");
                // No row is current before anything is added: the resident has no diagnosis that
                // this list shows.
                Assert.Equal(-1, grid.CurrentRowIndex);
                var texts = new System.Collections.Generic.List<string>();
                // One closer covers both adds, and the later check demands that no box appeared
                // during either.
                using (Timer closer = CloseMessageBoxes(texts))
                    foreach (string[] d in new[] { new[] { "12/01/2023", "250.00", "Diabetes type 2" }, new[] { "01/15/2024", "715.95", "Hip arthritis" } })
                    {
                        Click(dialog, "btnAdd_Click");
                        Field<DateTimePickerCustom>(dialog, "dtpBeginDate").Text = d[0];
                        // The first entry in the type list is taken for both diagnoses.
                        Field<CustomComboBox>(dialog, "cmbType").SelectedIndex = 0;
                        Field<TextBox>(dialog, "txtCode").Text = d[1];
                        Field<TextBox>(dialog, "txtDescription").Text = d[2];
                        Click(dialog, "btnSave_Click");
                    }
                Assert.Empty(texts);
                // Both saves added a row to the dialog's view.
                Assert.Equal(2, Field<DataView>(dialog, "dvDiagnosis").Count);
                // Row 0 is made current before Edit, so Edit loads the first diagnosis into the
                // boxes.
                grid.CurrentRowIndex = 0;
                Click(dialog, "btnEdit_Click");
                Assert.Equal("Diabetes type 2", Field<TextBox>(dialog, "txtDescription").Text);
                Field<DateTimePickerCustom>(dialog, "dtpBeginDate").Text = "12/02/2023";
                Field<TextBox>(dialog, "txtDescription").Text = "Diabetes II";
                using (Timer no = new Timer { Interval = 200 })
                {
                    // Clicks the No button of any modal box. The '&' is removed so a mnemonic
                    // caption such as "&No" also matches; First throws if the box has no No
                    // button.
                    no.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                    };
                    no.Start();
                    // Moving the grid to row 1 while the first row is being edited raises the
                    // question that the timer answers with No.
                    grid.CurrentRowIndex = 1;
                }
                // Processes pending messages so any position change from the answered question
                // finishes before the row index is read.
                Application.DoEvents();
                // After No the grid is still on the row being edited.
                Assert.Equal(0, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(dialog, "btnSave_Click");
                Assert.Empty(texts);
                // The save leaves row 0 current instead of moving to another row.
                Assert.Equal(0, grid.CurrentRowIndex); // the saved row stays chosen
                // Only the edited row's description changed; the second row kept its own text.
                Assert.Equal(new[] { "Diabetes II", "Hip arthritis" },
                    Field<DataView>(dialog, "dvDiagnosis").Cast<DataRowView>().Select(r => (string)r["DiagnosisDescription"]).ToArray());
            }
        }

        /// <summary>The activity screen of the current resident with the acuity lists the two acuity panels read.</summary>
        private static PanelResActivity OpenActivityWithAcuitySupport(Form host)
        {
            // Adds the two acuity lists to the activity lists, then opens the page for whichever
            // resident is current.
            WithActivitySupport();
            foreach (string support in new[] { "MDSPRISupport", "MDS3ManualAcuitySupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            PanelResActivity panel = new PanelResActivity();
            host.Controls.Add(panel);
            host.Show();
            // Initialize is asserted here, so each acuity and insurance level test starts from a
            // loaded page.
            Assert.True(panel.Initialize());
            return panel;
        }

        /// <summary>Saves the panel shown (no message box may appear), reloads the activity and chooses the line saved.</summary>
        private static UserControl SaveAndChooseTheLineAgain(PanelResActivity panel, UserControl shown, int typeID)
        {
            // Saves through the shown panel with a closer running and asserts that no box
            // appeared.
            var texts = new System.Collections.Generic.List<string>();
            using (Timer closer = CloseMessageBoxes(texts))
                Click(shown, "btnSave_Click");
            Assert.Empty(texts);
            // Read right after the save: the id the tests use as the saved record's SpanID; it
            // must be positive.
            int saved = panel.iCurrentID;
            Assert.True(saved > 0);
            Assert.True(panel.Initialize());
            DataView rows = (DataView)Field<DataGridViewCustom>(panel, "dgActivity").DataSource;
            // Finds the reloaded line by both TypeID and SpanID, because lines of different kinds
            // can share a SpanID. FindIndex returns -1 when none matches, which the next assertion
            // rejects.
            int line = rows.Cast<DataRowView>().ToList().FindIndex(r => Convert.ToInt32(r["TypeID"]) == typeID && Convert.ToInt32(r["SpanID"]) == saved);
            Assert.True(line >= 0);
            // Selecting the line makes the page build that line's detail panel; returning it lets
            // the test check the reloaded values.
            Field<DataGridViewCustom>(panel, "dgActivity").SelectGridRowByIndex(line);
            return Field<UserControl>(panel, "currPanel");
        }

        /// <summary>
        /// Adds an MDS 3 acuity with an alternate RUG chosen in its dialog, and checks that both
        /// come back on the reloaded line.
        /// </summary>
        [Fact]
        public void Mds3AcuityAddedWithAnOtherRugComesBackInTheMds3PanelWhenTheActivityReloads()
        {
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelResActivity panel = OpenActivityWithAcuitySupport(host);
                Click(panel, "mnuAcuity3_Click");
                PanelAcuity3 acuity = Assert.IsType<PanelAcuity3>(Field<UserControl>(panel, "currPanel"));
                // The A0310 answers are string codes, while the case mix below is an integer
                // value.
                Field<CustomComboBox>(acuity, "cboA0310A").SelectedValue = "01";
                Field<CustomComboBox>(acuity, "cboA0310B").SelectedValue = "01";
                Field<CustomComboBox>(acuity, "cboA0310C").SelectedValue = "0";
                Field<CustomComboBox>(acuity, "cboCaseMix").SelectedValue = 1;
                // the HIPPS code is the case mix code followed by the server's AI code of the A0310 answers
                Click(acuity, "cmb_OnSelectionChangeCommitted");
                Assert.Equal("RUA10", Field<TextBox>(acuity, "txtHIPPS").Text);
                Field<DateTimePickerCustom>(acuity, "dtAssessment").Text = "05/02/2024";
                Field<DateTimePickerCustom>(acuity, "dtEffective").Text = "05/03/2024";
                Field<DateTimePickerCustom>(acuity, "dtEndDate").Text = "06/30/2024";
                Field<TextBox>(acuity, "txtNotes").Text = "5-day PPS";
                // the Other RUGs dialog: Medicaid's case mix RVB (the dialog is closed by its OK)
                using (Timer chooser = new Timer())
                {
                    // Polls for the alternate RUGs dialog while btnOtherRUGs_Click is blocked
                    // showing it.
                    chooser.Interval = 200;
                    chooser.Tick += delegate
                    {
                        // Works on a copy of the open form list, since OK closes the dialog and
                        // removes it from OpenForms.
                        foreach (frmAlternateRUGs rugs in Application.OpenForms.OfType<frmAlternateRUGs>().ToList())
                        {
                            // Sets acuity 2 on the first RUG row with xRUGTypeID 1; indexing [0]
                            // throws if the table has no such row.
                            Field<DataTable>(rugs, "mdtRUGs").Select("xRUGTypeID = 1")[0]["xAcuityID"] = 2;
                            // OK keeps the choice and closes the dialog, so the click below can
                            // return.
                            Click(rugs, "btnOK_Click");
                        }
                    };
                    chooser.Start();
                    Click(acuity, "btnOtherRUGs_Click");
                }
                // Acuity lines have TypeID 12; the reloaded line must open as an MDS 3 panel
                // again.
                PanelAcuity3 shown = Assert.IsType<PanelAcuity3>(SaveAndChooseTheLineAgain(panel, acuity, 12));
                Assert.Equal("RUA10", Field<TextBox>(shown, "txtHIPPS").Text);
                Assert.Equal("01", Field<CustomComboBox>(shown, "cboA0310B").SelectedValue);
                Assert.Equal(1, Field<CustomComboBox>(shown, "cboCaseMix").SelectedValue);
                Assert.Equal("05/03/2024", Field<DateTimePickerCustom>(shown, "dtEffective").Text);
                Assert.Equal("5-day PPS", Field<TextBox>(shown, "txtNotes").Text);
                // Rows with xRUGTypeID above 0 are the alternate scores kept beside the main one.
                DataRow[] other = Field<DataTable>(shown, "mdtAcuityScore").Select("xRUGTypeID > 0");
                // The single alternate is RUG type 1 with acuity 2 and its own HIPPS code;
                // Assert.Equal compares the sequences item by item.
                Assert.Equal(new[] { "1 2 RVB10" }, other.Select(r => r["xRUGTypeID"] + " " + r["xAcuityID"] + " " + r["HIPPS"]));
            }
        }

        /// <summary>
        /// Adds an MDS 2 acuity and checks that the reloaded line opens the MDS 2 panel with the
        /// saved choices.
        /// </summary>
        [Fact]
        public void Mds2AcuityAddedComesBackInTheMds2PanelWhenTheActivityReloads()
        {
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelResActivity panel = OpenActivityWithAcuitySupport(host);
                Click(panel, "mnuAcuity2_Click");
                PanelAcuity acuity = Assert.IsType<PanelAcuity>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(acuity, "dtpMDSDate").Text = "03/10/2009";
                Field<CustomComboBox>(acuity, "cmbPrimaryReason").SelectedValue = 5;
                Field<CustomComboBox>(acuity, "cmbAssessmentType").SelectedValue = 3;
                Field<CustomComboBox>(acuity, "cmbCaseMix").SelectedValue = 4;
                // Called directly because setting the combos in code raises no
                // SelectionChangeCommitted.
                Click(acuity, "cmb_OnSelectionChangeCommitted");
                Assert.Equal("PA103", Field<TextBox>(acuity, "txtHIPPS").Text);
                Field<DateTimePickerCustom>(acuity, "dtpEffectiveDate").Text = "03/12/2009";
                Field<TextBox>(acuity, "txtTime").Text = "08:30";
                Field<DateTimePickerCustom>(acuity, "dtpEndDate").Text = "06/30/2009";
                // The same TypeID 12 as MDS 3; the panel type built on reload is what tells the
                // two apart.
                PanelAcuity shown = Assert.IsType<PanelAcuity>(SaveAndChooseTheLineAgain(panel, acuity, 12));
                Assert.Equal("PA103", Field<TextBox>(shown, "txtHIPPS").Text);
                Assert.Equal(5, Field<CustomComboBox>(shown, "cmbPrimaryReason").SelectedValue);
                Assert.Equal(4, Field<CustomComboBox>(shown, "cmbCaseMix").SelectedValue);
                Assert.Equal("08:30", Field<TextBox>(shown, "txtTime").Text);
            }
        }

        /// <summary>
        /// Adds an insurance level and checks that payor and level come back together on the
        /// reloaded line.
        /// </summary>
        [Fact]
        public void InsuranceLevelAddedComesBackWithItsPayorAndLevel()
        {
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelResActivity panel = OpenActivityWithAcuitySupport(host);
                Click(panel, "mnuInsLevel_Click");
                PanelInsuranceLevelEdit level = Assert.IsType<PanelInsuranceLevelEdit>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(level, "dtpBeginDate").Text = "06/01/2024";
                Field<TextBox>(level, "txtTime").Text = "10:00";
                // choosing the payor narrows the levels to its own
                Field<CustomComboBox>(level, "cmbPayor").SelectedValue = 8;
                // Set after the payor, because the level list only holds the chosen payor's
                // levels.
                Field<CustomComboBox>(level, "cmbType").SelectedValue = 12;
                Field<TextBox>(level, "txtDescription").Text = "Medicaid level B from June";
                // Insurance level lines have TypeID 13.
                PanelInsuranceLevelEdit shown = Assert.IsType<PanelInsuranceLevelEdit>(SaveAndChooseTheLineAgain(panel, level, 13));
                Assert.Equal(8, Field<CustomComboBox>(shown, "cmbPayor").SelectedValue);
                Assert.Equal(12, Field<CustomComboBox>(shown, "cmbType").SelectedValue);
                Assert.Equal("06/01/2024", Field<DateTimePickerCustom>(shown, "dtpBeginDate").Text);
                Assert.Equal("Medicaid level B from June", Field<TextBox>(shown, "txtDescription").Text);
            }
        }

        /// <summary>
        /// Opens episode 2's hospital transfer line and checks the day count shown for the stay.
        /// </summary>
        [Fact]
        public void HospitalStayIsCountedUpToTheReturn()
        {
            // Bernard Cole (episode 2) went to Springfield General on 04/10/2024 and came back on 04/14.
            ClientContext resident = new ClientContext();
            resident.Set(2, 0);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            Cache.SetCacheObject("ClientContext", resident);
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                DataView rows = (DataView)Field<DataGridViewCustom>(panel, "dgActivity").DataSource;
                // Found by its Type text; if it were missing, FindIndex would give -1 and the
                // panel check below would fail.
                int transfer = rows.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Type"] == "Transfer To");
                Field<DataGridViewCustom>(panel, "dgActivity").SelectGridRowByIndex(transfer);
                PanelTransferToHospital stay = Assert.IsType<PanelTransferToHospital>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("04/10/2024", Field<DateTimePickerCustom>(stay, "dtpBeginDate").Text);
                // A return four days after leaving gives 4: unlike the program duration, this
                // count does not include both ends.
                Assert.Equal("4", Field<TextBox>(stay, "txtXferDays").Text);
            }
        }

        /// <summary>
        /// Lists episode 1's advance directives; it must have exactly one.
        /// </summary>
        [Fact]
        public void AdvanceDirectivesListTheResidentsDirectives()
        {
            WithAliceBaker();
            // The directive list is registered with a loader name like the other lists.
            if (!Cache.CheckCacheExists("AdvanceDirectiveSupport"))
                Cache.AddtoCache("AdvanceDirectiveSupport", "GetAdvanceDirectiveSupport", 0);
            using (Form host = new Form())
            {
                PanelAdvanceDirectiveEdit panel = new PanelAdvanceDirectiveEdit();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Assert.Single fails on zero or several directives and returns the one found.
                DataRowView directive = Assert.Single(Field<DataView>(panel, "dvAD").Cast<DataRowView>());
                Assert.Equal("Do Not Resuscitate", directive["xDescription"]);
            }
        }

        /// <summary>
        /// Adds a directive for episode 2, whose contact list holds only the blank entry, and
        /// checks that it saves and reloads.
        /// </summary>
        [Fact]
        public void AdvanceDirectiveAddedForAResidentWithoutContactsComesBack()
        {
            WithBernardCole();
            if (!Cache.CheckCacheExists("AdvanceDirectiveSupport"))
                Cache.AddtoCache("AdvanceDirectiveSupport", "GetAdvanceDirectiveSupport", 0);
            using (Form host = new Form())
            {
                PanelAdvanceDirectiveEdit panel = new PanelAdvanceDirectiveEdit();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Click(panel, "btnAdd_Click");
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "03/02/2024";
                Field<CustomComboBox>(panel, "cmbType").SelectedValue = 1;
                // his Contact list holds the blank entry (no contact)
                Field<CustomComboBox>(panel, "cmbContact").SelectedIndex = 0;
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(panel, "btnSave_Click");
                // No box means saving with the blank contact was accepted.
                Assert.Empty(texts);
                Assert.True(panel.Initialize());
                // The resident had no directive before, so after the save exactly one is listed.
                DataRowView directive = Assert.Single(Field<DataView>(panel, "dvAD").Cast<DataRowView>());
                Assert.Equal("Do Not Resuscitate", directive["xDescription"]);
            }
        }

        /// <summary>The ICD-9 page of the Diagnoses screen as the menu opens it (the ICD-10 page needs icd10Tabular.xml beside the program).</summary>
        private static PanelDiagnosisICD9 OpenDiagnoses(Form host)
        {
            // Builds the full Diagnoses screen and returns its ICD-9 page, which is a private
            // child field of that screen.
            PanelDiagnosis screen = new PanelDiagnosis();
            host.Controls.Add(screen);
            host.Show();
            Assert.True(screen.Initialize());
            return Field<PanelDiagnosisICD9>(screen, "panelDiagnosisICD91");
        }

        private static string[] DiagnosisCodesShown(PanelDiagnosisICD9 page)
        {
            // The codes in the page's view order.
            return Field<DataView>(page, "dvDiagnosis").Cast<DataRowView>().Select(r => (string)r["Code"]).ToArray();
        }

        /// <summary>
        /// Adds a diagnosis with a code handed over as the code search would hand it, then reopens
        /// the screen to check rank, status and clinician.
        /// </summary>
        [Fact]
        public void DiagnosisAddedComesBackWhenTheScreenOpensAgain()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelDiagnosisICD9 page = OpenDiagnoses(host);
                // Before the add the resident has one ICD-9 code.
                Assert.Equal(new[] { "715.95" }, DiagnosisCodesShown(page));
                Click(page, "btnAdd_Click");
                Field<DateTimePickerCustom>(page, "dtpBeginDate").Text = "02/01/2024";
                // Clinician 3 is chosen; the reloaded row must show that clinician's name.
                Field<CustomComboBox>(page, "cmbClinician").SelectedValue = 3;
                // What the code search hands back when a code is chosen.
                page.GetType().GetMethod("OnSetDiagnosis", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(DiagnosisEventArgs) }, null)
                    .Invoke(page, new object[] { page, new DiagnosisEventArgs(250, "250.00", "Diabetes mellitus without complication") });
                // The two ticked boxes come back as the combined status text "A,P".
                Field<CheckBox>(page, "chkAdmission").Checked = true;
                Field<CheckBox>(page, "chkPrimary").Checked = true;
                // No closer runs here, so the save is expected to raise no box.
                Click(page, "btnSave_Click");
            }
            using (Form host = new Form())
            {
                PanelDiagnosisICD9 page = OpenDiagnoses(host);
                // Sorted before comparing, so the test does not depend on the view's row order.
                Assert.Equal(new[] { "250.00", "715.95" }, DiagnosisCodesShown(page).OrderBy(c => c).ToArray());
                DataRowView added = Field<DataView>(page, "dvDiagnosis").Cast<DataRowView>().Single(r => (string)r["Code"] == "250.00");
                Assert.Equal("Diabetes mellitus without complication", added["DiagnosisDescription"]);
                // Only the date part of the onset is compared.
                Assert.Equal(new DateTime(2024, 2, 1), ((DateTime)added["OnsetDate"]).Date);
                // ranked after the resident's other ICD-9 diagnosis, with its ticked types and its clinician
                Assert.Equal(2, Convert.ToInt32(added["Rank"]));
                Assert.Equal("A,P", added["Status"]);
                Assert.Equal("Dr. Paul Physician", added["ClinicianName"]);
            }
        }

        /// <summary>
        /// Saves an entry with an onset date and no code, and expects the "Code Required" message
        /// and an unchanged list.
        /// </summary>
        [Fact]
        public void DiagnosisWithoutACodeIsNotSaved()
        {
            WithAliceBaker();
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelDiagnosisICD9 page = OpenDiagnoses(host);
                int before = DiagnosisCodesShown(page).Length;
                Click(page, "btnAdd_Click");
                Field<DateTimePickerCustom>(page, "dtpBeginDate").Text = "02/01/2024";
                var messages = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(messages))
                {
                    // Save fails validation; Cancel then leaves the entry state, and its own
                    // question, if any, is closed by the same closer.
                    Click(page, "btnSave_Click");
                    Click(page, "btnCancel_Click");
                }
                Assert.Contains(messages, m => m.Contains("Code Required"));
                // The count taken before the add is unchanged.
                Assert.Equal(before, DiagnosisCodesShown(page).Length);
            }
        }

        private static iWizardPanel[] WizardPages(PanelAdmission wizard)
        {
            // The wizard keeps its steps in a private array, indexed in step order from 0.
            return Field<iWizardPanel[]>(wizard, "arrAdmission");
        }

        /// <summary>
        /// Opens the admission wizard with no current resident, registering the lists its steps
        /// read.
        /// </summary>
        private static PanelAdmission OpenAdmission(Form host)
        {
            foreach (string support in new[] { "ClinicianSupport", "ResidentActivitySupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            // No resident is chosen while a new one is admitted.
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            // An empty context replaces any resident an earlier test made current.
            Cache.SetCacheObject("ClientContext", new ClientContext());
            PanelAdmission wizard = new PanelAdmission();
            host.Controls.Add(wizard);
            host.Show();
            // Unlike the other panels, the result of Initialize is not asserted here.
            wizard.Initialize();
            return wizard;
        }

        [Fact]
        public void NewResidentAdmittedThroughTheWizardIsStored()
        {
            // The closer is started before the host and wraps the whole wizard run, so any box on
            // any step is recorded and the wizard is not left blocked.
            var messages = new System.Collections.Generic.List<string>();
            using (Timer closer = CloseMessageBoxes(messages))
            using (Form host = new Form())
            {
                PanelAdmission wizard = OpenAdmission(host);
                iWizardPanel[] pages = WizardPages(wizard);

                // Steps are fetched from the array and cast to their step types; a wrong index
                // throws InvalidCastException.
                PanelAdmissionWizard1 who = (PanelAdmissionWizard1)pages[0];
                Field<TextBox>(who, "txtLastName").Text = "Hughes";
                Field<TextBox>(who, "txtFirstName").Text = "Grace";
                Field<TextBox>(who, "txtSSN").Text = "567-89-0123";
                Field<DateTimePickerCustom>(who, "dtpDOB").Text = "05/06/1940";
                Field<CustomComboBox>(who, "cmbGender").SelectedValue = 1;
                // Next on each step hands control to the following step, which is why the steps
                // are filled in array order.
                Click(who, "btnNext_Click");

                PanelAdmissionWizard2 type = (PanelAdmissionWizard2)pages[1];
                Field<CustomComboBox>(type, "cmbType").SelectedValue = 1;
                Field<DateTimePickerCustom>(type, "dtpBeginDate").Text = "06/01/2024";
                Field<TextBox>(type, "txtTime").Text = "09:00";
                Field<CustomComboBox>(type, "cmbAMPM").Text = "AM";
                Click(type, "btnNext_Click");

                PanelAdmissionWizard3 referral = (PanelAdmissionWizard3)pages[2];
                // This resident ID is the one the admission detail must show on the new resident's
                // activity page at the end.
                Field<TextBox>(referral, "txtResidentID").Text = "1005";
                Click(referral, "btnNext_Click");

                // A new resident's name, birth date and SSN come from the first step and are locked here.
                PanelAdmissionWizard4 demographics = (PanelAdmissionWizard4)pages[3];
                Assert.Equal("Hughes", Field<TextBox>(demographics, "txtLastName").Text);
                // The SSN carried over from the first step is read-only here.
                Assert.True(Field<TextBox>(demographics, "txtSSN").ReadOnly);
                // A home phone and the home address (the blank first address type is read-only here).
                Field<CustomComboBox>(demographics, "cmbPhone1").SelectedValue = 1;
                Field<TextBox>(demographics, "txtPhone1").Text = "(937) 555-0166";
                Field<CustomComboBox>(demographics, "cmbAddressType").SelectedValue = 1;
                // Called directly because setting SelectedValue in code does not raise
                // SelectionChangeCommitted; it makes the address boxes work on the chosen type.
                Click(demographics, "cmbAddressType_SelectionChangeCommitted");
                foreach (var typed in new[] { new[] { "txtAddress1", "9 Linden Court" }, new[] { "txtCity", "Dayton" }, new[] { "txtZIP", "45403" } })
                {
                    // WriteValue pushes the typed text into the bound row at once. Setting Text in
                    // code does not validate the box, so without it the bound data would keep its
                    // old value.
                    TextBox box = Field<TextBox>(demographics, typed[0]);
                    box.Text = typed[1];
                    box.DataBindings["Text"].WriteValue();   // as leaving the field does
                }
                Field<CustomComboBox>(demographics, "cmbState").SelectedValue = 2;
                // The state combo is bound through SelectedValue and is written the same way.
                Field<CustomComboBox>(demographics, "cmbState").DataBindings["SelectedValue"].WriteValue();
                Field<TextBox>(demographics, "txtMotherMaidenName").Text = "Quill";
                Field<CustomComboBox>(demographics, "cmbLanguage1").SelectedValue = 2;
                Click(demographics, "btnNext_Click");

                PanelAdmissionWizard5 care = (PanelAdmissionWizard5)pages[4];
                Field<CustomComboBox>(care, "cmbType").SelectedValue = 1;
                Click(care, "btnNext_Click");

                PanelAdmissionWizard6 bed = (PanelAdmissionWizard6)pages[5];
                // A bed node built by hand with the org unit and text that the bed picker would
                // return.
                NodeLocation chosen = new NodeLocation();
                chosen.OrgUnitID = 136;
                chosen.Text = "B";
                // OrgUnitSelected is called as the picker's event would call it; if it shows a
                // box, the closer records it and the check below fails.
                bed.GetType().GetMethod("OrgUnitSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bed, new object[] { bed, new OrgUnitEventArgs(chosen) });
                Assert.Empty(messages);
                // The save reads the new episode back by its number and makes it the current resident.
                Click(bed, "btnSave_Click");
                Assert.Empty(messages);
                // The save made the new resident the current one in the cache.
                Assert.Equal("Hughes", ((ClientContext)Cache.GetCacheObject("ClientContext")).LastName);
            }
            // Read back from the stand-in's store (any facility: the wizard's resident row carries none).
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Queries the server directly by last and first name with the logged-in key, so the
            // check does not depend on any client screen's filters.
            DataTable found = new Velreto.Server.Client().GetClientSearchResults("", "Hughes", "Grace", "", "", "", 0, "", "", "", "", int.MinValue, 0, context.GenerateKey()).Tables["Client"];
            // Exactly one resident with that name exists in the shared store.
            DataRow stored = Assert.Single(found.Rows.Cast<DataRow>());
            // The dashes typed in the first step are not part of the stored SSN.
            Assert.Equal("567890123", stored["SSN"]);
            Assert.Equal(new DateTime(1940, 5, 6), ((DateTime)stored["DOB"]).Date);
            // A newly admitted resident is stored as Active.
            Assert.Equal("Active", stored["Status"]);
            // The new resident (now current) opened in Demographics shows the phone and address entered in the wizard.
            if (!Cache.CheckCacheExists("ClinicianSupport"))
                Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0);
            using (Form host = new Form())
            {
                PanelClient panel = new PanelClient();
                host.Controls.Add(panel);
                host.Show();
                // Demographics opens the resident made current by the wizard's save.
                Assert.True(panel.Initialize());
                Assert.Equal("(937) 555-0166", Field<TextBox>(panel, "txtPhone1").Text);
                // Address type 1 is the type chosen in the wizard, so its address fields are the
                // ones shown.
                Assert.Equal(1, Field<CustomComboBox>(panel, "cmbAddressType").SelectedValue);
                Assert.Equal("9 Linden Court", Field<TextBox>(panel, "txtAddress1").Text);
                // Demographics saved come back: the wizard's maiden name, first language and state, and a new nickname.
                Field<TextBox>(panel, "txtNickName").Text = "Gracie";
                // SaveChanges returns true when the save goes through; only the nickname was
                // changed on this screen.
                Assert.True(panel.SaveChanges());
            }
            using (Form host = new Form())
            {
                PanelClient panel = new PanelClient();
                host.Controls.Add(panel);
                host.Show();
                // A new panel, so the values below are read from the server.
                Assert.True(panel.Initialize());
                Assert.Equal("Gracie", Field<TextBox>(panel, "txtNickName").Text);
                Assert.Equal("Quill", Field<TextBox>(panel, "txtMotherMaidenName").Text);
                Assert.Equal(2, Field<CustomComboBox>(panel, "cmbLanguage1").SelectedValue);
                // State 2, written through its binding in the wizard, is stored and comes back.
                Assert.Equal(2, Field<CustomComboBox>(panel, "cmbState").SelectedValue);
            }
            // Its activity shows the admission line's episode (the new episode is found by its SpanID).
            WithActivitySupport();
            using (Form host = new Form())
            {
                PanelResActivity panel = new PanelResActivity();
                host.Controls.Add(panel);
                host.Show();
                // The new resident's activity page opens with the admission detail already shown.
                Assert.True(panel.Initialize());
                PanelAdmissionResActivity admission = Assert.IsType<PanelAdmissionResActivity>(Field<UserControl>(panel, "currPanel"));
                Assert.Equal("1005", Field<TextBox>(admission, "txtResidentID").Text);
                // A transfer to hospital saved: the form reloads and the banner's status is Hospital.
                Click(panel, "mnuToHospital_OnClick");
                PanelTransferToHospital stay = Assert.IsType<PanelTransferToHospital>(Field<UserControl>(panel, "currPanel"));
                Field<DateTimePickerCustom>(stay, "dtpBeginDate").Text = "06/05/2024";
                Field<TextBox>(stay, "txtTime").Text = "10:00";
                Field<CustomComboBox>(stay, "cmbAMPM").Text = "AM";
                // Index 0 picks the first transfer destination in the list.
                Field<CustomComboBox>(stay, "cmbTransferTo").SelectedIndex = 0;
                Field<CustomComboBox>(stay, "cmbDischargeReason").SelectedValue = 2;
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(stay, "btnSave_Click");
                Assert.Empty(texts);
                // The save updates the cached resident's status, which the banner shows.
                Assert.Equal("Hospital", ((ClientContext)Cache.GetCacheObject("ClientContext")).Status);
            }
        }

        /// <summary>
        /// Leaves the last name empty on the first wizard step and checks that Next shows the
        /// message and stays on step 0.
        /// </summary>
        [Fact]
        public void AdmissionOfANewResidentWithoutALastNameStaysOnTheFirstStep()
        {
            var messages = new System.Collections.Generic.List<string>();
            using (Timer closer = CloseMessageBoxes(messages))
            using (Form host = new Form())
            {
                PanelAdmission wizard = OpenAdmission(host);
                PanelAdmissionWizard1 who = (PanelAdmissionWizard1)WizardPages(wizard)[0];
                Field<TextBox>(who, "txtFirstName").Text = "Grace";
                // The SSN box is ticked as not available, so no SSN is typed and the last name is
                // the empty required field.
                Field<CheckBox>(who, "chkSSNNA").Checked = true;
                Field<DateTimePickerCustom>(who, "dtpDOB").Text = "05/06/1940";
                Field<CustomComboBox>(who, "cmbGender").SelectedValue = 1;
                Click(who, "btnNext_Click");
                Assert.Contains(messages, m => m.Contains("Last Name Required"));
                // CurrentPanel is the wizard's private step index; it is still 0 after the refused
                // Next.
                Assert.Equal(0, Field<int>(wizard, "CurrentPanel"));
            }
        }

        private static DataRowView[] RequirementsShown(PanelGroupAttendanceRequirements panel)
        {
            // Requirement rows in the view's order.
            return Field<DataView>(panel, "dvReq").Cast<DataRowView>().ToArray();
        }

        [Fact]
        public void GroupAttendanceRequirementAddedComesBackWhenTheScreenOpensAgain()
        {
            // Adds a group attendance requirement for episode 1, then reopens the screen to find
            // it by its required time.
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Before the add there is one requirement of 60.
                Assert.Equal(new[] { 60 }, RequirementsShown(panel).Select(r => (int)r["RequiredTime"]).ToArray());

                Click(panel, "btnAdd_Click");
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "03/01/2024";
                Field<DateTimePickerCustom>(panel, "dtpEndDate").Text = "06/30/2024";
                Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 2;
                Field<TextBox>(panel, "txtRequiredTime").Text = "45";
                // List index 1 comes back as RequirementType 1 on the reloaded row.
                Field<CustomComboBox>(panel, "cmbRequirementType").SelectedIndex = 1;
                // No closer runs here, so the save is expected to raise no box.
                Click(panel, "btnSave_Click");
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                // Found by required time 45; Single fails if the add was stored twice.
                DataRowView added = RequirementsShown(panel).Single(r => (int)r["RequiredTime"] == 45);
                Assert.Equal(2, (int)added["xGroupAttendanceID"]);
                Assert.Equal(1, (int)added["RequirementType"]);
                Assert.Equal(new DateTime(2024, 3, 1), ((DateTime)added["BeginDate"]).Date);
                // The existing requirement and the new one, two in all.
                Assert.Equal(2, RequirementsShown(panel).Length);
            }
        }

        [Fact]
        public void GroupAttendanceRequirementBeforeTheEpisodeBeganIsNotSaved()
        {
            // Dates before episode 1's admission are refused with the episode range message and
            // nothing is added.
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                int before = RequirementsShown(panel).Length;
                Click(panel, "btnAdd_Click");
                // Both dates fall before the episode began.
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "12/01/2023";
                Field<DateTimePickerCustom>(panel, "dtpEndDate").Text = "01/31/2024";
                Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 1;
                Field<TextBox>(panel, "txtRequiredTime").Text = "30";
                var messages = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(messages))
                    Click(panel, "btnSave_Click");
                // The message names the rule, that the begin date must be inside the current
                // episode.
                Assert.Contains(messages, m => m.Contains("Begin Date must fall within the current episode"));
                // The refused save left the count unchanged.
                Assert.Equal(before, RequirementsShown(panel).Length);
            }
        }

        /// <summary>
        /// A small tabular tree: one chapter, one section, code I10 with no children and category
        /// I11 with two child codes. The lookup tests choose either a child code or the category.
        /// </summary>
        private const string Tabular = "<ICD10CM.tabular><chapter><name>9</name><desc>Diseases of the circulatory system (I00-I99)</desc>"
            + "<section id=\"I10-I16\"><desc>Hypertensive diseases (I10-I16)</desc>"
            + "<diag><name>I10</name><desc>Essential (primary) hypertension</desc></diag>"
            + "<diag><name>I11</name><desc>Hypertensive heart disease</desc>"
            + "<diag><name>I11.0</name><desc>Hypertensive heart disease with heart failure</desc></diag>"
            + "<diag><name>I11.9</name><desc>Hypertensive heart disease without heart failure</desc></diag></diag>"
            + "</section></chapter></ICD10CM.tabular>";

        /// <summary>
        /// Opens the ICD-10 search on a child code and checks that Add hands back that code and its
        /// description through the event.
        /// </summary>
        [Fact]
        public void ICD10LookupHandsBackTheChosenCodeAndItsDescription()
        {
            System.Xml.XmlDocument tabular = new System.Xml.XmlDocument();
            tabular.LoadXml(Tabular);
            using (FormSearchICD10Diagnosis search = new FormSearchICD10Diagnosis())
            {
                DiagnosisICD10EventArgs chosen = null;
                // Captures the event's arguments. btnAdd_Click raises the event synchronously, so
                // chosen is set by the time the click returns and would stay null if no event were
                // raised.
                search.SetDiagnosis += delegate(object sender, DiagnosisICD10EventArgs e) { chosen = e; };
                // The third argument is the same true in both lookup tests; with it, a child code
                // can be added and the I11 category cannot.
                Assert.True(search.Initialize(tabular, "I11.9", true));
                PanelTabular page = Field<PanelTabular>(search, "panelTabular1");
                // Add is enabled for a code with no children.
                Assert.True(Field<Button>(page, "btnAdd").Enabled);
                Click(page, "btnAdd_Click");
                Assert.Equal("I11.9", chosen.Code);
                Assert.Equal("Hypertensive heart disease without heart failure", chosen.Description);
            }
        }

        [Fact]
        public void ICD10LookupDoesNotTakeACategoryWhenABillableCodeIsRequired()
        {
            System.Xml.XmlDocument tabular = new System.Xml.XmlDocument();
            tabular.LoadXml(Tabular);
            using (FormSearchICD10Diagnosis search = new FormSearchICD10Diagnosis())
            {
                // The same tree and flag, but starting on the I11 category.
                Assert.True(search.Initialize(tabular, "I11", true));
                PanelTabular page = Field<PanelTabular>(search, "panelTabular1");
                // With a category chosen the Add button stays disabled, so nothing can be handed
                // back.
                Assert.False(Field<Button>(page, "btnAdd").Enabled);
            }
        }

        private static GroupAttendanceControl[] AttendanceRows(PanelGroupAttendanceQuick quick)
        {
            // Row controls are sorted by episode id, because their order in the panel's control
            // collection is not that order.
            return Field<Panel>(quick, "pnlResidents").Controls.OfType<GroupAttendanceControl>().OrderBy(r => r.EpisodeID).ToArray();
        }

        [Fact]
        public void QuickAttendanceIsSavedAndCountedForPosting()
        {
            // The panel list slot is created once and holds an empty ArrayList; the attendance
            // panel uses it from the cache.
            if (!Cache.CheckCacheExists("PanelList"))
            {
                Cache.AddtoCache("PanelList", "", -1);
                Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceQuick quick = new PanelGroupAttendanceQuick();
                host.Controls.Add(quick);
                host.Show();
                // Opens the quick entry for the first argument's value 1 with no second object.
                quick.Initialize(1, null);
                GroupAttendanceControl[] rows = AttendanceRows(quick);
                // The residents in the house at Maple Grove: Clara Dunn's first episode has ended (and Bernard Cole's,
                // episode 2, once the discharge test has run; a resident the admission test admits joins them: the stand-in is shared).
                Assert.Equal(new[] { 1, 4 }, rows.Select(r => r.EpisodeID).Where(id => id != 2 && id <= 5).ToArray());
                Field<CheckBox>(rows[0], "chkAttended").Checked = true;
                Field<CheckBox>(rows[1], "chkAttended").Checked = true;
                // The label counts the ticked rows.
                Assert.Equal("Attendees: 2", Field<Label>(quick, "lblAttendees").Text);
                // The save adds the posting panel to the same host form, where it is found below.
                Click(quick, "btnSave_Click");

                // The batch was entered with 2 attendees; the 2 saved match, so it can be posted.
                PanelGroupAttendancePost post = host.Controls.OfType<PanelGroupAttendancePost>().Single();
                // The calculated count matches the two ticked rows, so the difference is 0.
                Assert.Equal("2", Field<Label>(post, "lblCalculatedAmount").Text);
                Assert.Equal("0", Field<Label>(post, "lblDifferenceAmount").Text);
                // Posting is enabled once the entered count and the saved count agree.
                Assert.True(Field<Button>(post, "btnPost").Enabled);
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceQuick quick = new PanelGroupAttendanceQuick();
                host.Controls.Add(quick);
                host.Show();
                // A new panel reads the saved attendance back from the server.
                quick.Initialize(1, null);
                // The padding false and Take(3) always give three values. Two rows give true,
                // true, false; if a third row exists, its own tick is compared and must be false.
                Assert.Equal(new[] { true, true, false }, AttendanceRows(quick).Select(r => Field<CheckBox>(r, "chkAttended").Checked).Concat(new[] { false }).Take(3).ToArray());
            }
        }

        /// <summary>
        /// Opens Demographics for episode 1 and checks name, nickname, occupation and gender.
        /// </summary>
        [Fact]
        public void DemographicsShowTheResidentsDetails()
        {
            WithAliceBaker();
            // Demographics reads only the clinician list among the extra lists.
            foreach (string support in new[] { "ClinicianSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            using (Form host = new Form())
            {
                PanelClient panel = new PanelClient();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Assert.Equal("Baker", Field<TextBox>(panel, "txtLastName").Text);
                Assert.Equal("Allie", Field<TextBox>(panel, "txtNickName").Text);
                Assert.Equal("Teacher", Field<TextBox>(panel, "txtOccupation").Text);
                Assert.Equal(1, Field<CustomComboBox>(panel, "cmbGender").SelectedValue);
            }
        }

        private static int FlagIndex(CheckedListBox flags, string shortDesc)
        {
            // Flag items read as short description, " - ", then more text; the index is found by
            // that prefix. Single throws when no item matches or several do.
            return Enumerable.Range(0, flags.Items.Count).Single(i => flags.Items[i].ToString().StartsWith(shortDesc + " - "));
        }

        /// <summary>
        /// Ticks a flag for episode 2 in the editor, then opens a new editor to check that the flag
        /// was stored and another stayed clear.
        /// </summary>
        [Fact]
        public void ResidentFlagsTickedForAResidentComeBack()
        {
            // Bernard Cole (episode 2) has no flags yet.
            ClientContext resident = new ClientContext();
            resident.Set(2, 0);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            Cache.SetCacheObject("ClientContext", resident);
            using (FormResidentFlagEditor editor = new FormResidentFlagEditor())
            {
                // The editor is never shown; Initialize loads the flags for the current resident.
                editor.Initialize();
                CheckedListBox flags = Field<CheckedListBox>(editor, "clbFlags");
                // No flag is ticked before the change.
                Assert.DoesNotContain(true, Enumerable.Range(0, flags.Items.Count).Select(flags.GetItemChecked));
                flags.SetItemChecked(FlagIndex(flags, "Fall Risk"), true);
                // OK saves the ticks and sets the form's DialogResult.
                Click(editor, "btnOK_Click");
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            using (FormResidentFlagEditor editor = new FormResidentFlagEditor())
            {
                editor.Initialize();
                CheckedListBox flags = Field<CheckedListBox>(editor, "clbFlags");
                // A new editor reads the stored flags again.
                Assert.True(flags.GetItemChecked(FlagIndex(flags, "Fall Risk")));
                // The other flag is not ticked by the save.
                Assert.False(flags.GetItemChecked(FlagIndex(flags, "Diabetic")));
            }
        }

        [Fact]
        public void QuickSearchByLastNamePicksTheResidentsEpisode()
        {
            // The form searches as soon as it is built with search text; one match is chosen
            // without any click.
            using (FormClientSearch search = new FormClientSearch("Bak", new ClientContext()))
            {
                // The only match's episode 1 and resident 1 are selected.
                Assert.Equal(1, search.SelectedEpisodeID);
                Assert.Equal(1, search.SelectedResidentID);
            }
        }

        [Fact]
        public void QuickSearchOfAResidentWithSeveralEpisodesPicksTheLatest()
        {
            // The name matches a resident with two episodes; the later episode, 4, is chosen for
            // resident 3.
            using (FormClientSearch search = new FormClientSearch("Dunn", new ClientContext()))
            {
                Assert.Equal(4, search.SelectedEpisodeID);
                Assert.Equal(3, search.SelectedResidentID);
            }
        }

        [Fact]
        public void QuickSearchWithNoMatchChoosesNoEpisode()
        {
            // With no match nothing is chosen and the form stays available for a manual search.
            using (FormClientSearch search = new FormClientSearch("Nobody", new ClientContext()))
            {
                // int.MinValue means no episode was selected.
                Assert.Equal(int.MinValue, search.SelectedEpisodeID);
                // the form it leaves open searches by the start of the name, with its "Active" status: Dunn's discharged episode is not listed
                Field<TextBox>(search, "txtLastName").Text = "D";
                // The manual search uses the typed start of the name and the form's default
                // status.
                Click(search, "btnSearch_Click");
                // Only episode 4 is listed: the discharged episode of the same resident is left
                // out by that status.
                Assert.Equal(new[] { 4 }, ((DataView)Field<DataGrid>(search, "dgSearchResults").DataSource).Cast<DataRowView>().Select(r => (int)r["EpisodeID"]));
            }
        }

        [Fact]
        public void ResidentChosenInTheSearchFormAtCedarHillIsSelected()
        {
            // At facility argument 2 with episode 5 as the current resident.
            AtCedarHillWithFrankEvans();
            using (FormClientSearch search = new FormClientSearch("Nobody", new ClientContext()))
            {
                Field<TextBox>(search, "txtLastName").Text = "Evans";
                Click(search, "btnSearch_Click");
                // Select takes the first result of the search; the episode chosen is 5.
                Click(search, "btnSelect_Click");
                Assert.Equal(5, search.SelectedEpisodeID);
            }
        }

        [Fact]
        public void ResidentFlagReportShowsTheFacilitysRowsAndParameters()
        {
            // Report criteria as XML: a Report element with facility attributes and one Parameter
            // element per criterion, each with a name and its value or selection attributes.
            string parameters = "<Report FacilityID=\"1\" FacilityName=\"Maple Grove\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"All Units\" />"
                + "<Parameter name=\"Status\" InHouse=\"1\" Hospital=\"0\" LOA=\"0\" Discharged=\"0\" textvalue=\"In House\" />"
                + "<Parameter name=\"As of Date\" value=\"12/01/2026\" />"
                + "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\" /></Report>";
            RResidentFlag maker = new RResidentFlag();
            // The second argument is the report number; 166 comes out as "CEN166" in the report
            // number formula.
            ReportClass report = maker.GetReport(1, 166, parameters);

            // The report class keeps the rows it fetched in dsData, which the test reads directly.
            DataTable rows = maker.dsData.Tables["ResidentFlagReport"];
            // Two residents of the facility are listed, sorted by name as the Sort Order parameter
            // asks.
            Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, new[] { (string)rows.Rows[0]["ResidentName"], (string)rows.Rows[1]["ResidentName"] });
            Assert.Equal(2, rows.Rows.Count);
            // Formula texts are Crystal string literals, so the expected text includes the single
            // quotes.
            Assert.Equal("'Report #: CEN166'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text);
            // The unit formula shows the OrgUnitName of the Unit Selection parameter.
            Assert.Equal("'Unit Selected: All Units'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldOrgUnitName"]).DataSource).Text);
        }

        [Fact]
        public void QisNewAdmissionReportListsTheAdmissionsOfTheSurveyDates()
        {
            string parameters = "<Report FacilityID=\"1\" FacilityName=\"Maple Grove\" TimeZone=\"Eastern Standard Time\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"All Units\" />"
                + "<Parameter name=\"Survey Start Date\" value=\"02/01/2024\" />"
                + "<Parameter name=\"Survey End Date\" value=\"03/31/2024\" />"
                + "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\" /></Report>";
            // Builds the new admission report for the survey date range given in the parameters.
            RQISNewAdmissionInfo maker = new RQISNewAdmissionInfo();
            ReportClass report = maker.GetReport(1, 44, parameters);

            // Baker came in on 01/15/2024, before the survey dates
            Assert.Equal(new[] { "Cole, Bernard" }, maker.dsData.Tables["QISNewAdmission"].Rows.Cast<DataRow>().Select(r => (string)r["ResidentName"]));
            // The second parameter formula shows the survey start date as passed in.
            Assert.Equal("'Survey Start Date: 02/01/2024'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text);
        }

        [Fact]
        public void RoomHistoryJoinsAStayThatBeginsOnTheDayTheLastOneEnded()
        {
            // The room history criteria carry a display name, a user name and the time zone,
            // besides the facility and the date range.
            string parameters = "<Report DisplayName=\"CEN160 Room History\" FacilityID=\"1\" FacilityName=\"Maple Grove\" UserName=\"admin\" TimeZone=\"Eastern Standard Time\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"All Units\" />"
                + "<Parameter name=\"Begin Date\" value=\"01/01/2024\" /><Parameter name=\"End Date\" value=\"12/31/2024\" />"
                + "<Parameter name=\"Include Bedhold Days\" IncludeBedhold=\"1\" /></Report>";
            RRoomHistory maker = new RRoomHistory();
            // Report number 322 is passed the same way as in the other reports.
            ReportClass report = maker.GetReport(1, 322, parameters);

            // Baker's stays in 101-A of 01/15-03/01 and 03/01-04/10 are one stay; Cole's stands alone
            Assert.Equal(new[] { "Baker, Alice 01/15/2024-04/10/2024", "Cole, Henry 02/20/2024-05/31/2024" }, maker.DataSource.Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["ResidentName"] + " " + ((DateTime)r["BeginDate"]).ToString("MM/dd/yyyy") + "-" + ((DateTime)r["EndDate"]).ToString("MM/dd/yyyy")));
            // IncludeBedhold="1" is shown as "Yes" in the bed hold formula.
            Assert.Equal("'Include Bedhold Days: Yes'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldIncludeBedHold"]).DataSource).Text);
        }

        /// <summary>
        /// Every census report on the On-Demand list: its criteria built by the criteria screen from the
        /// definition, dates set to 2024, the criteria given to the report class as the screen gives them; each shows rows.
        /// </summary>
        [Fact]
        public void EveryListedCensusReportRunsFromItsCriteriaWithRows()
        {
            // Registers every list the census report criteria may read before any criteria screen
            // is built.
            foreach (string support in new[] { "ClinicianSupport", "ResidentActivitySupport", "AdvanceDirectiveSupport", "InsuranceSupport", "GroupAttendanceSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Asks the server for the report list with the logged-in key.
            DataTable list = new Velreto.Server.Report().GetReportList(1, 1, context.GenerateKey()).Tables["ReportList"];
            // Keeps only the rows whose ReportParms name a class in the census report namespace.
            var census = list.Rows.Cast<DataRow>().Where(r => r["ReportParms"].ToString().Contains("ClassName=\"Velreto.Client.CensusReport.")).ToList();
            // A known report must be present, so an empty selection cannot pass the loop without
            // running anything.
            Assert.Contains(census, r => r["DisplayName"].ToString() == "Resident Directive Listing");
            // Failures are collected so one run reports every report that fails instead of
            // stopping at the first.
            var failed = new System.Collections.Generic.List<string>();
            foreach (DataRow row in census)
            {
                int id = Convert.ToInt32(row["ReportID"]);
                Velreto.Client.Report.PanelCriteria criteria = new Velreto.Client.Report.PanelCriteria();
                // The criteria screen builds one control per parameter from the report's
                // definition.
                criteria.Initialize(1, id, null, "", "");
                // Maps each parameter name to its control; a Hashtable has no defined order, so
                // the parameters are written in whatever order it gives.
                System.Collections.Hashtable controls = Field<System.Collections.Hashtable>(criteria, "htControls");
                // The same header attributes a report run would send, with this report's display
                // name.
                System.Text.StringBuilder parameters = new System.Text.StringBuilder("<Report DisplayName=\"" + row["DisplayName"] + "\" FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\" UserName=\"admin\" TimeZone=\"Eastern Standard Time\">");
                foreach (System.Collections.DictionaryEntry entry in controls)
                {
                    string name = entry.Key.ToString();
                    // Date controls get a value chosen by name: a name with "End" gets the year's
                    // last day, a name starting "As of" gets the end of June, and any other the
                    // first day of the year.
                    if (entry.Value is Velreto.Client.Report.CtrlDate)
                        ((Velreto.Client.Report.iReportParm)entry.Value).SetResult("<Parameter name=\"" + name + "\" value=\"" + (name.Contains("End") ? "12/31/2024" : name.StartsWith("As of") ? "06/30/2024" : "01/01/2024") + "\"/>");
                    // A clinician control gets its first entry, so it has a selection to report.
                    if (entry.Value is Velreto.Client.Report.CtrlClinician)
                        Field<ComboBox>(entry.Value, "cmbChoice").SelectedIndex = 0;
                    // Each control writes its own Parameter element, including those not set
                    // above.
                    parameters.Append(((Velreto.Client.Report.iReportParm)entry.Value).GetResult());
                }
                parameters.Append("</Report>");
                try
                {
                    // Creates the class named in ReportParms from the census report assembly.
                    // CreateInstance returns null for an unknown name, and the call on the next
                    // line then throws, which is recorded as a failure.
                    object maker = typeof(RResidentFlag).Assembly.CreateInstance(System.Xml.Linq.XElement.Parse(row["ReportParms"].ToString()).Attribute("ClassName").Value);
                    // Called by reflection because the report classes share no common type here. A
                    // throwing GetReport arrives wrapped in TargetInvocationException.
                    object made = maker.GetType().GetMethod("GetReport").Invoke(maker, new object[] { 1, id, parameters.ToString() });
                    // a report made on the server answers its files' paths
                    string[] files = made as string[];
                    // A report built on the server returns file paths; an empty list or "NOROWS"
                    // as the first entry counts as no file.
                    if (files != null && (files.Length == 0 || files[0] == "NOROWS")) failed.Add(row["DisplayName"] + ": no file");
                    // VelretoCrystalReport subclasses (Room History) keep their rows in DataSource
                    DataSet data = files != null ? null : maker is Velreto.Client.Report.VelretoCrystalReport ? ((Velreto.Client.Report.VelretoCrystalReport)maker).DataSource : (DataSet)maker.GetType().GetField("dsData").GetValue(maker);
                    // Only the first table of the data is checked for rows.
                    if (data != null && data.Tables[0].Rows.Count == 0) failed.Add(row["DisplayName"] + ": no rows");
                }
                catch (Exception e)
                {
                    // The inner exception carries the report's own message when reflection wrapped
                    // it.
                    failed.Add(row["DisplayName"] + ": " + (e.InnerException ?? e).Message);
                }
                // Each criteria screen is disposed before the next report builds its own.
                criteria.Dispose();
            }
            Assert.Empty(failed);
        }

        /// <summary>The insurance screen of the current resident, opened as the Census > Insurance menu item opens it.</summary>
        private static PanelResidentInsuranceA OpenInsurance(Form host)
        {
            // Opens the insurance screen for whichever resident is current, with the insurance and
            // clinician lists registered.
            foreach (string support in new[] { "InsuranceSupport", "ClinicianSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            PanelResidentInsuranceA panel = new PanelResidentInsuranceA();
            host.Controls.Add(panel);
            host.Show();
            Assert.True(panel.Initialize());
            return panel;
        }

        private static DataRowView[] SpansShown(PanelResidentInsuranceA panel)
        {
            // Insurance spans in the view's order.
            return Field<DataView>(panel, "dvResIns").Cast<DataRowView>().ToArray();
        }

        [Fact]
        public void ResidentInsuranceAddedWithItsNoteComesBackWhenTheScreenOpensAgain()
        {
            WithAliceBaker();
            // Declared outside both host blocks so the saved span id can be used after the first
            // panel is disposed.
            int saved;
            using (Form host = new Form())
            {
                PanelResidentInsuranceA panel = OpenInsurance(host);
                // Before the add, episode 1 has one span.
                Assert.Equal(new[] { "Medicare Part A" }, SpansShown(panel).Select(r => r["InsuranceName"].ToString()));
                Click(panel, "btnAdd_Click");
                // the payor picker hands back the plan chosen (Private Pay / Standard Rate)
                ctlInsuranceDisplay payor = Field<ctlInsuranceDisplay>(panel, "ctlNewPayor");
                // The id is set on the picker and its handler is then called, as when a plan is
                // picked; the handler builds the detail panel for that plan.
                payor.InsuranceID = 32;
                panel.GetType().GetMethod("ctlNewPayor_InsuranceSelected", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { payor, new IntegerValueEventArgs(32) });
                ResidentInsuranceDetailBase detail = Field<ResidentInsuranceDetailBase>(panel, "mDetailBase");
                // The chosen plan gets the third-party detail panel, whose properties are set
                // below.
                Assert.IsType<pnlResidentInsuranceDetail3rdParty>(detail);
                // IsPending 2 and IsVerified 1 come back as "No" and "Yes" in the span's
                // description columns.
                detail.IsPending = 2;
                detail.IsVerified = 1;
                detail.PolicyNumber = "PP-7781";
                detail.CoverageStart = new DateTime(2024, 2, 1);
                // the co-insurance dialog adds the daily co-insurance, saved with the span
                using (FormCoinsEdit coins = new FormCoinsEdit(panel))
                {
                    // The co-insurance dialog is used without being shown; Add stores the typed
                    // row with the span being added.
                    Field<DateTimePickerCustom>(coins, "dtpcEffectiveDate").Text = "02/01/2024";
                    Field<TextBox>(coins, "txtAmount").Text = "185.00";
                    Click(coins, "btnAdd_Click");
                }
                // the coverage limit dialog: after the second Save the boxes stand on the row saved, and Edit changes that row
                using (FormCoverageEdit limits = new FormCoverageEdit(panel))
                {
                    // Shown so the coverage dialog's bindings and grid position work as they do on
                    // screen.
                    limits.Show();
                    // Two coverage rows are added in turn; after the second save the boxes show
                    // that row.
                    foreach (string date in new[] { "02/01/2024", "03/01/2024" })
                    {
                        Click(limits, "btnAdd_Click");
                        Field<DateTimePickerCustom>(limits, "dtpcEffectiveDate").Text = date;
                        Field<TextBox>(limits, "txtAmount").Text = "100";
                        Click(limits, "btnSave_Click");
                    }
                    // The boxes stand on the row just saved, not on the first one.
                    Assert.Equal("03/01/2024", Field<DateTimePickerCustom>(limits, "dtpcEffectiveDate").Text);
                    // Edit changes the row the boxes stand on, so only the second row's amount
                    // becomes 250.
                    Click(limits, "btnEdit_Click");
                    Field<TextBox>(limits, "txtAmount").Text = "250";
                    Click(limits, "btnSave_Click");
                    // ToString("0") rounds the amount to a whole number, so 100.00 reads "100".
                    Assert.Equal(new[] { "02/01/2024 100", "03/01/2024 250" }, Field<DataView>(limits, "dvCoins").Cast<DataRowView>()
                        .Select(r => ((DateTime)r["EffectiveDate"]).ToString("MM/dd/yyyy") + " " + Convert.ToDecimal(r["Amount"]).ToString("0")));
                }
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(panel, "btnSave_Click");
                Assert.Empty(texts);
                // The id of the saved span, used later by the notes dialog and to find the span
                // after the reload.
                saved = panel.InsSpanID;
                Assert.True(saved > 0);

                // the span's note, written in the notes dialog of the saved span
                using (FormInsuranceNotes notes = new FormInsuranceNotes())
                {
                    // The notes dialog works on the saved span by its id; it is not shown.
                    notes.Initialize(saved);
                    Field<TextBox>(notes, "txtNote").Text = "Son pays the private share";
                    Click(notes, "btnOK_Click");
                    // FullNote holds the note that OK saved.
                    Assert.Equal("Son pays the private share", notes.FullNote);
                }
            }
            using (Form host = new Form())
            {
                PanelResidentInsuranceA panel = OpenInsurance(host);
                // The Medicare span and the new one.
                Assert.Equal(2, SpansShown(panel).Length);
                // Found by the saved id, not by its position in the list.
                DataRowView span = SpansShown(panel).Single(r => Convert.ToInt32(r["XREFInsuranceSpanID"]) == saved);
                Assert.Equal("Standard Rate", span["InsuranceName"]);
                Assert.Equal("PP-7781", span["IDNumber"]);
                Assert.Equal(new DateTime(2024, 2, 1), ((DateTime)span["BeginDate"]).Date);
                Assert.Equal("No", span["PDesc"]);
                Assert.Equal("Yes", span["VDesc"]);
                Assert.Equal("Son pays the private share", span["Notes"]);
                // the client sends no rank: the new span is ranked after the Medicare one
                Assert.Equal(2, Convert.ToInt32(span["Priority"]));
                // choosing the span shows its co-insurance in effect
                panel.GetType().GetMethod("PositionGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { saved });
                // CoinsAmount is formatted as currency; the expected text is formatted the same
                // way with the current culture, so the check does not depend on the machine's
                // culture.
                Assert.Equal(185m.ToString("C"), panel.CoinsAmount);
            }
        }

        /// <summary>
        /// Saves a Medicare span for episode 5, which has no insurance yet, and checks that the
        /// cached banner names it as the primary payor.
        /// </summary>
        [Fact]
        public void MedicareSpanSavedForAResidentWithoutInsuranceIsTheBannersPrimaryPayor()
        {
            AtCedarHillWithFrankEvans();
            using (Form host = new Form())
            {
                PanelResidentInsuranceA panel = OpenInsurance(host);
                Click(panel, "btnAdd_Click");
                // the payor picker hands back the plan level chosen under Medicare Part A
                ctlInsuranceDisplay payor = Field<ctlInsuranceDisplay>(panel, "ctlNewPayor");
                // Plan 12 is handed over as the picker would hand it; the banner check below names
                // the payor and plan it belongs to.
                payor.InsuranceID = 12;
                panel.GetType().GetMethod("ctlNewPayor_InsuranceSelected", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { payor, new IntegerValueEventArgs(12) });
                ResidentInsuranceDetailBase detail = Field<ResidentInsuranceDetailBase>(panel, "mDetailBase");
                detail.IsPending = 2;
                detail.IsVerified = 1;
                detail.PolicyNumber = "1FE2TE3MK44";
                detail.CoverageStart = new DateTime(2024, 8, 1);
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(panel, "btnSave_Click");
                Assert.Empty(texts);
                ClientContext resident = (ClientContext)Cache.GetCacheObject("ClientContext");
                // The save updates the cached resident's payor and plan names.
                Assert.Equal("Medicare Part A/Skilled Nursing", resident.PayorName + "/" + resident.PlanName);
            }
        }

        /// <summary>
        /// Edits the private pay override of span 5 and checks in a new form that every edited
        /// value was stored.
        /// </summary>
        [Fact]
        public void PrivateClaimOverrideSavedComesBackWhenTheClaimFormOpensAgain()
        {
            // Clara Dunn's private pay span (5) of her current episode
            using (frmInsuranceOverride form = new frmInsuranceOverride())
            {
                // The same arguments are given in both forms, so both open the same span and date.
                form.Initialize(5, (int)ResInsType.mstrPrivatePayor, 3, 0, DateTime.MinValue, new DateTime(2024, 5, 5));
                form.Show();
                // The first control of the first tab is the private override page.
                PanelOverridePrivateInsEdit page = Assert.IsType<PanelOverridePrivateInsEdit>(Field<TabControl>(form, "tabControl1").TabPages[0].Controls[0]);
                Assert.False(page.EditMode);
                Click(page, "btnEdit_Click");
                // Edit switches the page into edit mode, reported by EditMode.
                Assert.True(page.EditMode);
                Field<CustomComboBox>(page, "cmbBillingType").SelectedValue = 2;
                Field<TextBox>(page, "txtMonthlyList").Text = "6200.00";
                Field<TextBox>(page, "txtMonthlyReimb").Text = "5800.00";
                Field<TextBox>(page, "txtDailyList").Text = "210.00";
                Field<TextBox>(page, "txtDailyReimb").Text = "195.00";
                Field<CheckBox>(page, "chkALP").Checked = true;
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(page, "btnSave_Click");
                Assert.Empty(texts);
                // A save with no message ends edit mode.
                Assert.False(page.EditMode);
            }
            using (frmInsuranceOverride form = new frmInsuranceOverride())
            {
                // A new form reads the override again from the server.
                form.Initialize(5, (int)ResInsType.mstrPrivatePayor, 3, 0, DateTime.MinValue, new DateTime(2024, 5, 5));
                form.Show();
                PanelOverridePrivateInsEdit page = (PanelOverridePrivateInsEdit)Field<TabControl>(form, "tabControl1").TabPages[0].Controls[0];
                Assert.Equal(2, Field<CustomComboBox>(page, "cmbBillingType").SelectedValue);
                // NumberStyles.Currency accepts a currency symbol and group separators, so a box
                // showing formatted money still parses to 6200.
                Assert.Equal(6200m, decimal.Parse(Field<TextBox>(page, "txtMonthlyList").Text, System.Globalization.NumberStyles.Currency));
                Assert.Equal(195m, decimal.Parse(Field<TextBox>(page, "txtDailyReimb").Text, System.Globalization.NumberStyles.Currency));
                Assert.True(Field<CheckBox>(page, "chkALP").Checked);
            }
        }

        /// <summary>
        /// Secondary Insurance tab of Bernard Cole's Medicare span (1): Edit Secondary opens FormSecondaryOverrides for the
        /// chosen payor; its claim field saved there and a CAS/AMT span added there come back when the claim form opens again.
        /// </summary>
        [Fact]
        public void SecondaryPayorEditedInItsDialogComesBackWhenTheClaimFormOpensAgain()
        {
            // The secondary override page reads these lists when the claim form builds it.
            foreach (string support in new[] { "InsuranceSupport", "ClinicianSupport", "ResidentActivitySupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            // Finds the tab titled "Secondary Insurance" and takes its first control; Single
            // throws if there is no such tab or several.
            Func<frmInsuranceOverride, PanelOverrideSecondaryInsuranceEdit> secondary = form => (PanelOverrideSecondaryInsuranceEdit)Field<TabControl>(form, "tabControl1")
                .TabPages.Cast<TabPage>().Single(p => p.Text == "Secondary Insurance").Controls[0];
            using (frmInsuranceOverride form = new frmInsuranceOverride())
            {
                form.Initialize(1, 1, 11, 0, DateTime.MinValue, new DateTime(2024, 3, 1));
                form.Show();
                // Waits for the secondary overrides dialog that btnEditSecondary_Click shows, then
                // edits it and closes it.
                Timer editor = new Timer();
                editor.Interval = 200;
                editor.Tick += delegate
                {
                    FormSecondaryOverrides dialog = Application.OpenForms.OfType<FormSecondaryOverrides>().FirstOrDefault();
                    // Ticks before the dialog appears do nothing.
                    if (dialog == null) return;
                    // Stopped first, so the clicks below cannot let the timer tick again and reach
                    // the dialog a second time.
                    editor.Stop();
                    pnlSecondaryPayorInformation payor = Field<pnlSecondaryPayorInformation>(dialog, "pnlSecondaryPayorInformation1");
                    Click(payor, "btnEdit_Click");
                    Field<TextBox>(payor, "txtTreatAuthCode2").Text = "TA-9001";
                    Click(payor, "btnSave_Click");
                    DataTable spans = Field<pnlCASAMT>(dialog, "pnlCASAMT1").dtCASAMT;
                    // Values follow the table's column order; a value count that does not match
                    // the columns makes Rows.Add throw.
                    spans.Rows.Add(-2, 1, 1, "AMT", "D", 275.00m, new DateTime(2024, 4, 1), new DateTime(2024, 4, 30));
                    // Closing the dialog lets the click below return.
                    Click(dialog, "btnClose_Click");
                };
                editor.Start();
                // Blocks while the dialog is open; the timer does all the work inside it.
                Click(secondary(form), "btnEditSecondary_Click");
                editor.Dispose();
            }
            using (frmInsuranceOverride form = new frmInsuranceOverride())
            {
                // Not shown: Initialize alone loads the secondary data, which is read from its
                // private tables.
                form.Initialize(1, 1, 11, 0, DateTime.MinValue, new DateTime(2024, 3, 1));
                DataTable payors = Field<DataTable>(secondary(form), "dtSecondary");
                // The first secondary payor keeps the code saved in the dialog.
                Assert.Equal("TA-9001", payors.Rows[0]["TreatAuthCode2"]);
                // Exactly one CAS/AMT row with code D and amount 275 was stored.
                Assert.Single(Field<DataTable>(secondary(form), "dtCASAMT").Select("Code = 'D' AND Amount = 275"));
            }
        }

        [Fact]
        public void InsuranceMovedUpIsRankedFirstWhenTheScreenOpensAgain()
        {
            // Moves episode 2's Medicaid span to rank 1, checks the ranks and banner on reopening,
            // moves it back, and then edits the Medicaid span's monthly income.
            WithBernardCole();
            using (Form host = new Form())
            {
                PanelResidentInsuranceA panel = OpenInsurance(host);
                // Medicare is ranked first and Medicaid second before the move.
                Assert.Equal(new[] { "Medicare Part A", "Ohio Medicaid" }, SpansShown(panel).Select(r => r["InsuranceName"].ToString()));
                // The position is set through the grid's binding context for the view, which is
                // the row the Up button acts on.
                Field<DataGridViewCustom>(panel, "dgResInsEdit").BindingContext[Field<DataView>(panel, "dvResIns")].Position = 1;
                Click(panel, "btnUp_Click");
            }
            using (Form host = new Form())
            {
                PanelResidentInsuranceA panel = OpenInsurance(host);
                // Each name is followed by its stored Priority.
                Assert.Equal(new[] { "Ohio Medicaid 1", "Medicare Part A 2" }, SpansShown(panel).Select(r => r["InsuranceName"] + " " + r["Priority"]));
                // the banner's primary payor follows the rank-1 span
                ClientContext cole = (ClientContext)Cache.GetCacheObject("ClientContext");
                // The cached banner now names the rank 1 span's payor and plan.
                Assert.Equal("Medicaid/Ohio Medicaid", cole.PayorName + "/" + cole.PlanName);
                // and back down (the other tests read the episode's first payor)
                Field<DataGridViewCustom>(panel, "dgResInsEdit").BindingContext[Field<DataView>(panel, "dvResIns")].Position = 0;
                // Moved back down so later tests find Medicare ranked first again.
                Click(panel, "btnDown_Click");
                Assert.Equal(new[] { "Medicare Part A 1", "Ohio Medicaid 2" }, SpansShown(panel).Select(r => r["InsuranceName"] + " " + r["Priority"]));

                // the Medicaid span's Monthly Income: rows of each type (Monthly Income too, the list's first type); after
                // each Save the boxes and the grid's row are the row saved, and Edit then changes that row, not another;
                // opened again, each row chosen and opened for edit shows its own saved type, and saving it again keeps it
                Field<DataGridViewCustom>(panel, "dgResInsEdit").BindingContext[Field<DataView>(panel, "dvResIns")].Position = 1;
                // Position 1 is the Medicaid span, whose id is 4; the income dialogs work on this
                // span.
                Assert.Equal(4, panel.InsSpanID);
                var texts = new System.Collections.Generic.List<string>();
                using (FormNAMIInsEdit income = new FormNAMIInsEdit(panel))
                {
                    // Shown so the dialog's grid keeps a current row that the checks can read.
                    income.Show();
                    DataView rows = Field<DataView>(income, "dvNAMI");
                    // type 0: Edit, the amount alone changed
                    foreach (var entry in new[] { Tuple.Create(3, "Guardian fee", "150.00"), Tuple.Create(2, "Pension", "900.00"), Tuple.Create(0, "Pension", "950.00"), Tuple.Create(1, "Social security", "700.00") })
                    {
                        Click(income, entry.Item1 == 0 ? "btnEdit_Click" : "btnAdd_Click");
                        if (entry.Item1 > 0)
                        {
                            // Only adds set the type and description; an edit changes the amount
                            // alone.
                            Field<CustomComboBox>(income, "cmbType").SelectedValue = entry.Item1;
                            Field<TextBox>(income, "txtDesc").Text = entry.Item2;
                        }
                        Field<TextBox>(income, "txtAmount").Text = entry.Item3;
                        using (Timer closer = CloseMessageBoxes(texts))
                            Click(income, "btnSave_Click");
                        Assert.Empty(texts);
                        // After each save the boxes show the row just saved.
                        Assert.Equal(entry.Item2, Field<TextBox>(income, "txtDesc").Text);
                        // The grid's current row is also the saved row, so the next Edit changes
                        // that row.
                        Assert.Equal(entry.Item2, rows[Field<DataGridCustom>(income, "dgNAMI").CurrentRowIndex]["Description"]);
                    }
                    // Three rows, each with its type, description and amount, in the view's order.
                    Assert.Equal(new[] { "Decrease Guardian fee 150.00", "Income Adjustment Pension 950.00", "Monthly Income Social security 700.00" },
                        rows.Cast<DataRowView>().Select(r => r["Type"] + " " + r["Description"] + " " + r["Amount"]));
                    Click(income, "btnClose_Click");
                }
                // Each entry is a grid row index, the description it must show and the type it
                // must keep; a new dialog is opened for each.
                foreach (var entry in new[] { Tuple.Create(0, "Guardian fee", 3), Tuple.Create(1, "Pension", 2) })
                    using (FormNAMIInsEdit income = new FormNAMIInsEdit(panel))
                    {
                        income.Show();
                        // Setting CurrentRowIndex before Edit makes Edit load that row.
                        Field<DataGridCustom>(income, "dgNAMI").CurrentRowIndex = entry.Item1;
                        Click(income, "btnEdit_Click");
                        Assert.Equal(entry.Item2, Field<TextBox>(income, "txtDesc").Text);
                        // The type combo shows the row's own saved type, not the list's first
                        // type.
                        Assert.Equal(entry.Item3, Field<CustomComboBox>(income, "cmbType").SelectedValue);
                        using (Timer closer = CloseMessageBoxes(texts))
                            Click(income, "btnSave_Click");
                        Assert.Empty(texts);
                        // Saving unchanged keeps the row's type.
                        Assert.Equal(entry.Item3, (int)Field<DataView>(income, "dvNAMI")[entry.Item1]["xNAMITypeID"]);
                    }
            }
        }

        [Fact]
        public void PayorChangeCensusListsTheEpisodesPayorsAndActivityOfTheDateRange()
        {
            // Lists episode 2's payor changes and activity for a date range, then only the rate
            // changes.
            WithBernardCole();
            using (Form host = new Form())
            {
                pnlPayorChangeCensus panel = new pnlPayorChangeCensus();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "03/01/2024";
                Field<DateTimePickerCustom>(panel, "dtpEndDate").Text = "04/30/2024";
                // The date range is applied only when Refresh runs.
                Click(panel, "btnRefresh_Click");
                // Two payor lines and three activity lines, in the view's order.
                Assert.Equal(new[] { "Medicare Part A", "Ohio Medicaid", "Admission - Admitted from home", "Transfer To - Springfield General",
                    "Transfer From - Returned from Springfield General" }, Field<DataView>(panel, "dv").Cast<DataRowView>().Select(r => r["Description"].ToString()));
                // The fourth line, the hospital transfer, carries status Hospital.
                Assert.Equal("Hospital", Field<DataView>(panel, "dv")[3]["Status"]);
                // the rate activity alone: the payor changes
                Field<CheckBox>(panel, "chkFinanceOnly").Checked = true;
                // With chkFinanceOnly ticked, Refresh drops the activity lines and keeps the payor
                // lines.
                Click(panel, "btnRefresh_Click");
                Assert.Equal(new[] { "Medicare Part A", "Ohio Medicaid" }, Field<DataView>(panel, "dv").Cast<DataRowView>().Select(r => r["Description"].ToString()));
            }
        }

        private static PanelGroupAttendanceCorrection OpenCorrection(Form host)
        {
            // Opens the attendance correction panel with the lists it reads; its Initialize result
            // is not checked.
            foreach (string support in new[] { "GroupAttendanceSupport", "ClinicianSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            PanelGroupAttendanceCorrection panel = new PanelGroupAttendanceCorrection();
            host.Controls.Add(panel);
            host.Show();
            panel.Initialize();
            return panel;
        }

        [Fact]
        public void AttendanceCorrectedComesBackWithItsSessionTimeAndNotes()
        {
            // Corrects an attendance detail at facility argument 2, then adds a session shared by
            // every facility to the cached list and saves the detail with it.
            AtCedarHillWithFrankEvans();
            using (Form host = new Form())
            {
                PanelGroupAttendanceCorrection panel = OpenCorrection(host);
                // Detail 50 starts in one session with its clinician.
                DataRow line = Field<DataSet>(panel, "dsDetail").Tables["GroupAttendance"].Select("GroupAttendanceDetailID=50").Single();
                Assert.Equal("Day Treatment - Morning", line["Description"]);
                Assert.Equal("Carla Counselor", line["Clinician"]);
                Click(panel, "btnEdit_Click");
                // Session 4, a time of 90 and a note replace the detail's values.
                Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 4;
                Field<TextBox>(panel, "txtTime").Text = "90";
                Field<TextBox>(panel, "txtNotes").Text = "Left early";
                var texts = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(texts))
                    Click(panel, "btnSave_Click");
                Assert.Empty(texts);
            }
            using (Form host = new Form())
            {
                // A new panel reads the corrected detail from the server.
                DataRow line = Field<DataSet>(OpenCorrection(host), "dsDetail").Tables["GroupAttendance"].Select("GroupAttendanceDetailID=50").Single();
                Assert.Equal("Coping Skills - Afternoon", line["Description"]);
                Assert.Equal(90, Convert.ToInt32(line["SessionTime"]));
                Assert.Equal("Left early", line["Notes"]);
                // The session date did not change with the correction.
                Assert.Equal(new DateTime(2024, 8, 20), ((DateTime)line["SessionDate"]).Date);
            }
            // a session every facility shares (org unit 0) is offered too, and the attendance saves with it
            // (the cached list as loaded, with that session, kept between refreshes)
            DataSet support = (DataSet)Cache.GetCacheObject("GroupAttendanceSupport");
            // Adds a session with org unit 0 to the cached list itself, so the panel finds it
            // among the sessions it offers.
            DataRow shared = support.Tables["xGroupAttendance"].NewRow();
            shared["xGroupAttendanceID"] = 90; shared["OrgUnitID"] = 0; shared["ParentID"] = 5; shared["FullDesc"] = "Family Visit - Evening";
            support.Tables["xGroupAttendance"].Rows.Add(shared);
            // Registered again with no loader and -1, like the context slots, and filled with this
            // changed DataSet, so the panel reads this copy instead of loading the list.
            Cache.RemovefromCache("GroupAttendanceSupport");
            Cache.AddtoCache("GroupAttendanceSupport", "GetGroupAttendanceSupport", -1);
            Cache.SetCacheObject("GroupAttendanceSupport", support);
            // The finally restores the list's registration even when an assertion here fails.
            try
            {
                using (Form host = new Form())
                {
                    PanelGroupAttendanceCorrection panel = OpenCorrection(host);
                    Click(panel, "btnEdit_Click");
                    Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 90;
                    // The combo accepts the shared session's value, so the session is in its list.
                    Assert.Equal(90, Field<CustomComboBox>(panel, "cmbSession").SelectedValue);
                    var texts = new System.Collections.Generic.List<string>();
                    using (Timer closer = CloseMessageBoxes(texts))
                        Click(panel, "btnSave_Click");
                    Assert.Empty(texts);
                }
                // Reopened, the detail keeps the shared session's id.
                using (Form host = new Form())
                    Assert.Equal(90, (int)Field<DataSet>(OpenCorrection(host), "dsDetail").Tables["GroupAttendance"].Select("GroupAttendanceDetailID=50").Single()["xGroupAttendanceID"]);
            }
            finally
            {
                // Drops the changed DataSet and registers the list again with its loader name and
                // 0, as the other helpers do.
                Cache.RemovefromCache("GroupAttendanceSupport");
                Cache.AddtoCache("GroupAttendanceSupport", "GetGroupAttendanceSupport", 0);
            }
        }
    }
}
