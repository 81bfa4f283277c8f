/*
 * Drives the client's care plan screens end to end against the server that the shared collection
 * fixture runs. Panels and dialogs are built in code, shown, filled through their private fields,
 * and driven by clicking their buttons or invoking their private handlers by reflection. Every
 * test starts from the constructor's state: an admin login and the first resident episode, both
 * stored in the client cache. Tests that change that state put it back. Modal dialogs block the
 * call that opens them, so WinForms timers on the same thread answer them from inside the modal
 * loop. Reports are built by class name and checked through the data handed to them.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.CarePlan;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The care plan screens against the server stand-in: an appointment added from the
    /// resident's calendar comes back, one without a clinician is refused; then the rule the
    /// rule editor's date criteria rest on (the datediff expression).
    /// </summary>
    [Collection("ServerStandIn")]
    public class CarePlanTests
    {
        /// <summary>
        /// Kept for its Log, which the resident selection test reads to see what the server
        /// recorded.
        /// </summary>
        private readonly ServerStandInFixture server;

        public CarePlanTests(ServerStandInFixture server)
        {
            this.server = server;
            // Handed to the cache before any entry is added or the login below runs, so every
            // later call in the test uses the fixture's address.
            Cache.URL = server.Url;
            // Registered only when absent, because xUnit creates a new instance of this class for
            // each test. The constructor therefore runs once per test, while the static cache
            // keeps its entries from earlier tests.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            SecurityContext context = new SecurityContext();
            // A failed login fails the test here, in its constructor, before any screen is built.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            // Stored afresh on every run, so a test that leaves another user in the cache does not
            // carry that user into the next test; the worksheet test ends logged in as the nurse.
            Cache.SetCacheObject("SecurityContext", context);
            ClientContext resident = new ClientContext();
            // The first argument acts as the episode. The selection test expects EpisodeID=1 in
            // the server log, and the worksheet test switches to 4 and back with the same call.
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
            // Unlike the two contexts above, this entry is added with a loader name and 0, and no
            // object is set for it here.
            if (!Cache.CheckCacheExists("ClinicianSupport"))
                Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0);
        }

        /// <summary>
        /// Reads an instance field by name, public or not, from the object's runtime type. GetField
        /// does not return private fields declared on base classes, so the name must belong to the
        /// concrete form or control. A wrong name makes GetField return null and the call throw
        /// NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static string[] AppointmentNotes(PanelAppointments panel)
        {
            // dsData holds the panel's loaded appointments. ToString turns a DBNull note into an
            // empty string instead of throwing.
            DataSet dsData = Field<DataSet>(panel, "dsData");
            return dsData.Tables["ResidentAppointment"].Rows.Cast<DataRow>().Select(r => r["Notes"].ToString()).ToArray();
        }

        [Fact]
        public void AppointmentAddedFromTheResidentCalendarComesBack()
        {
            // Hosted in a shown form so the panel has a parent and a window handle. The using
            // block disposes the host together with the panel inside it.
            using (Form host = new Form())
            {
                PanelAppointments panel = new PanelAppointments();
                host.Controls.Add(panel);
                host.Show();
                // The seeded appointment must be listed before anything is added, so the later
                // checks prove that both appointments survive.
                panel.Initialize();
                Assert.Contains("Gait assessment", AppointmentNotes(panel));

                frmAddAppointment add = new frmAddAppointment();
                // Id 0 with empty texts and DateTime.MinValue times is used for a new appointment
                // on the given day. Discipline, clinician and notes are set through the fields
                // below.
                add.Initialize(0, new DateTime(2026, 12, 18), 0, 0, 0, 0, "", "", "", DateTime.MinValue, DateTime.MinValue);
                add.Show();
                // SelectedValue picks by the combo's value member, so these are the discipline and
                // clinician ids, not list positions.
                Field<ComboBox>(add, "cmbDiscipline").SelectedValue = 1;
                Field<ComboBox>(add, "cmbClinician").SelectedValue = 2;
                Field<TextBox>(add, "txtNotes").Text = "Weekly weigh-in";
                Field<Button>(add, "btnSave").PerformClick();
                // The id must be greater than 1 because id 1 is the seeded appointment; a refused
                // save leaves 0, as the next test shows.
                Assert.True(add.ResidentAppointmentID > 1);

                add.Close();

                // Reloaded rather than reading the old dataset, so the new note must have come
                // back from the server.
                panel.Initialize();
                Assert.Contains("Weekly weigh-in", AppointmentNotes(panel));
                Assert.Contains("Gait assessment", AppointmentNotes(panel));
            }
        }

        [Fact]
        public void AppointmentWithoutAClinicianIsNotSaved()
        {
            frmAddAppointment add = new frmAddAppointment();
            // Filled through Initialize this time, with notes but no clinician chosen, so the save
            // runs into its clinician check.
            add.Initialize(0, new DateTime(2026, 12, 19), 30, 0, 0, 1, "No clinician", "", "", DateTime.MinValue, DateTime.MinValue);
            add.Show();
            // The refused save shows a modal box that would block PerformClick indefinitely. This
            // timer ticks on the same thread inside that box's message loop and closes every modal
            // form every 300 ms, which lets the click return.
            Timer closer = new Timer();
            closer.Interval = 300;
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.Close();
            };
            closer.Start();
            Field<Button>(add, "btnSave").PerformClick();
            // Stopped once the click has returned, so it cannot close forms that are opened later.
            closer.Stop();
            // 0 is the id before any save, so it shows that nothing was written.
            Assert.Equal(0, add.ResidentAppointmentID);
            add.Close();
        }

        [Fact]
        public void DateFunctionWritesTheDatediffExpressionTheRuleCriteriaRead()
        {
            frmFunctions functions = new frmFunctions();
            // An empty text opens the form blank, with no function to parse.
            functions.Initialize("", null);
            functions.Show();
            Field<NumericUpDown>(functions, "numNumber").Value = 3;
            // Interval index 3 is the entry written as mm and shown as Months, as the two expected
            // strings show.
            Field<ComboBox>(functions, "cmbInterval").SelectedIndex = 3;
            Field<ComboBox>(functions, "cmbField").Text = "Admission Date";
            Field<Button>(functions, "btnOK").PerformClick();
            // The text has the form datefx:datediff,field,interval code,number. With 3, index 3
            // and Admission Date it reads as below, and the display spells out the same parts in
            // words.
            Assert.Equal("datefx:datediff,Admission Date,mm,3", functions.FunctionText);
            Assert.Equal("date difference: 3 Months from Admission Date", functions.FunctionDisplay);

            frmFunctions reopened = new frmFunctions();
            // Initialize parses a stored text back. The reopened form is never shown, yet it must
            // rebuild the same display and put 3 back in the number box; the rule criteria depend
            // on this round trip.
            reopened.Initialize(functions.FunctionText, null);
            Assert.Equal(functions.FunctionDisplay, reopened.FunctionDisplay);
            Assert.Equal(3m, Field<NumericUpDown>(reopened, "numNumber").Value);
            functions.Close();
            reopened.Dispose();
        }

        [Fact]
        public void CommentsListTheResidentsProgressNotes()
        {
            frmComments comments = new frmComments();
            // Opened on the resident in the cache, with true as the last argument; the note-adding
            // test passes false. One progress note is seeded for this resident, so exactly one
            // CommentControl is expected, and the form's title carries the resident's surname.
            comments.Initialize(0, (ClientContext)Cache.GetCacheObject("ClientContext"), true);
            comments.Show();
            FlowLayoutPanel notes = Field<FlowLayoutPanel>(comments, "pnlComments");
            Assert.Single(notes.Controls.OfType<CommentControl>());
            Assert.Contains("Baker", comments.Text);
            comments.Close();
        }

        /// <summary>
        /// Returns the first child whose text starts with the prefix, or null when none does. A
        /// prefix match lets callers ignore anything the tree shows after a title.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, string startsWith)
        {
            return nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.StartsWith(startsWith));
        }

        /// <summary>
        /// Each listed resident has one ControlResidentSelection in panel1, in list order. The name
        /// is read from its lblResidentName child; a missing child makes the indexer return null
        /// and the Text read throw.
        /// </summary>
        private static string[] ListedResidents(PanelResidentSelection panel)
        {
            return Field<Panel>(panel, "panel1").Controls.OfType<ControlResidentSelection>()
                .Select(c => c.Controls["lblResidentName"].Text).ToArray();
        }

        [Fact]
        public void ResidentSelectionListsTheFacilityThenOneUnitAndKeepsTheTicks()
        {
            // Guarded like the constructor's entries, because several tests add OrgUnitSupport and
            // the cache outlives each test.
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            using (Form host = new Form())
            {
                PanelResidentSelection panel = new PanelResidentSelection();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // the access check is logged for the resident's episode
                Assert.Contains("EpisodeID=1,", server.Log.Split('\n').Last(l => l.Contains("PanelName=\"Careplan Resident Selection\"")));
                // With no unit chosen yet, Go lists the whole facility: both seeded residents, in
                // name order.
                Field<Button>(panel, "btnOrgUnitGo").PerformClick();
                Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, ListedResidents(panel));

                // no meeting: nobody starts ticked; a tick lands in the list's Checked column
                DataSet ds = Field<DataSet>(panel, "ds");
                Assert.All(ds.Tables["CPResidents"].Rows.Cast<DataRow>(), r => Assert.Equal(0, (int)r["Checked"]));
                // The last control is the second resident, whose row key is 2. Rows.Find needs the
                // table's primary key and returns null for a missing key, so a wrong key fails
                // with NullReferenceException.
                ControlResidentSelection cole = Field<Panel>(panel, "panel1").Controls.OfType<ControlResidentSelection>().Last();
                ((CheckBox)cole.Controls["chkSelect"]).Checked = true;
                // The tick is made on the control's check box, the way a user makes it, and the
                // row's Checked column must change through that control.
                Assert.Equal(1, (int)ds.Tables["CPResidents"].Rows.Find(2)["Checked"]);

                // the South unit (102), as FormUnitSelect returns it
                using (FormUnitSelect units = new FormUnitSelect(102))
                {
                    units.Show();
                    // Constructed with 102, the dialog starts with that unit selected, and OK
                    // hands the same id back through UnitID.
                    Assert.Equal("South", ((ListBox)units.Controls["lstUnit"]).Text);
                    Field<Button>(units, "btnOK").PerformClick();
                    Assert.Equal(102, units.UnitID);
                }
                // This dialog was not opened by the panel, so its answer is written into the
                // panel's mUnitID by reflection before Go is clicked again.
                typeof(PanelResidentSelection).GetField("mUnitID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, 102);
                Field<Button>(panel, "btnOrgUnitGo").PerformClick();
                // Only the second resident belongs to unit 102.
                Assert.Equal(new[] { "Cole, Bernard" }, ListedResidents(panel));

                // with a meeting chosen (the whole facility), its residents are listed and start ticked
                typeof(PanelResidentSelection).GetField("mUnitID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, 0);
                // Unit 0 again, so the meeting rather than the unit decides the list; CPMeetingID
                // 1 is the seeded meeting.
                typeof(PanelResidentSelection).GetField("CPMeetingID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, 1);
                Field<Button>(panel, "btnOrgUnitGo").PerformClick();
                // Only the first resident is on that meeting, and every listed row starts with
                // Checked at 1.
                Assert.Equal(new[] { "Baker, Alice" }, ListedResidents(panel));
                Assert.All(Field<DataSet>(panel, "ds").Tables["CPResidents"].Rows.Cast<DataRow>(), r => Assert.Equal(1, (int)r["Checked"]));
            }
        }

        [Fact]
        public void LibraryShowsProblemsGoalsApproachesAndARuleSetAddedComesBack()
        {
            using (Form host = new Form())
            {
                PanelLibrary panel = new PanelLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // treeView1 holds problems at the top, their goals below them and the goals'
                // approaches below those; the three lookups walk down that shape.
                TreeView tree = Field<TreeView>(panel, "treeView1");
                TreeNode falls = Node(tree.Nodes, "Risk for falls");
                Assert.NotNull(Node(tree.Nodes, "Weight loss"));
                TreeNode goal = Node(falls.Nodes, "No falls with injury");
                Assert.NotNull(Node(goal.Nodes, "Bed in low position"));

                // the rule sets of the problem selected
                tree.SelectedNode = falls;
                // Rule sets are listed only after a problem is selected and the expand button is
                // clicked; tvRules is then rebuilt for that problem.
                Field<Button>(panel, "btnRulesExpand").PerformClick();
                TreeView rules = Field<TreeView>(panel, "tvRules");
                // a set's name is the server's (the stand-in names it for its first rule)
                Assert.Equal("Fall in the last 30 days", rules.Nodes[0].Text);
                // A set's rules are listed in order, with AND after every rule but the last, so a
                // two-rule set reads as the pair below.
                Assert.Equal(new[] { "Age 80 or over AND", "Fall in the last 30 days" }, rules.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                DataSet dsLibrary = Field<DataSet>(panel, "dsLibrary");
                using (frmRuleSetAddEdit add = new frmRuleSetAddEdit())
                {
                    // The dialog gets copies of the two tables, so its edits leave the panel's
                    // dataset untouched until the panel reloads. 1 and the title name the problem
                    // the set is for.
                    add.Initialize(dsLibrary.Tables["RuleSetsRules"].Copy(), dsLibrary.Tables["Rules"].Copy(), 1, "Risk for falls", 0);
                    add.Show();
                    ComboBox rule = Field<ComboBox>(add, "cmbRule");
                    rule.SelectedIndex = rule.FindStringExact("Weight down 5 percent in 30 days");
                    Field<Button>(add, "btnAdd").PerformClick();
                    // Clicked twice on purpose: the list must still hold one entry, so the dialog
                    // refuses a rule that is already in the set.
                    Field<Button>(add, "btnAdd").PerformClick();
                    Assert.Equal(1, Field<ListBox>(add, "lstRules").Items.Count);
                    Field<Button>(add, "btnSave").PerformClick();
                    Assert.Equal(1, add.ReturnVal);
                }

                // Reloaded from the server. The new set's row must carry problem library 1 and a
                // set id above 1, the seeded set's id. The problem's rule list must then show the
                // added rule as a set of its own.
                panel.Initialize();
                DataTable saved = Field<DataSet>(panel, "dsLibrary").Tables["RuleSetsRules"];
                Assert.Contains(saved.Rows.Cast<DataRow>(), r => r["RuleName"].ToString() == "Weight down 5 percent in 30 days"
                    && (int)r["CPProblemLibraryID"] == 1 && (int)r["CPRuleSetID"] > 1);
                tree.SelectedNode = Node(tree.Nodes, "Risk for falls");
                Field<Button>(panel, "btnRulesExpand").PerformClick();
                Assert.Contains(rules.Nodes.Cast<TreeNode>(), n => n.Text == "Weight down 5 percent in 30 days");
            }
        }

        [Fact]
        public void GoalPickedFromTheLibraryForAProblemIsLinkedAndListedUnderIt()
        {
            using (Form host = new Form())
            {
                PanelLibrary panel = new PanelLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                TreeView tree = Field<TreeView>(panel, "treeView1");
                tree.SelectedNode = Node(tree.Nodes, "Weight loss");
                // The second problem starts with no goals, so the single node expected afterwards
                // is the one that was picked.
                Assert.Empty(tree.SelectedNode.Nodes);

                // the goal library opens modal: pick "Weight stable" there
                string[] listed = null;
                // The handler opens the goal library modally and returns only when it closes, so
                // the pick is made from this timer on the same thread. The timer stops itself
                // first so the pick is made only once.
                Timer picker = new Timer();
                picker.Interval = 300;
                picker.Tick += delegate
                {
                    frmLibrarySelectAdmin pick = Application.OpenForms.OfType<frmLibrarySelectAdmin>().FirstOrDefault(f => f.Modal);
                    if (pick == null) return;
                    picker.Stop();
                    // The titles are copied before the pick, while the dialog's ds is still
                    // loaded.
                    DataTable library = Field<DataSet>(pick, "ds").Tables["Library"];
                    listed = library.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()).ToArray();
                    // Picks the second library entry, the goal expected under the problem
                    // afterwards.
                    pick.SelectLibraryItem(2);
                    Field<Button>(pick, "btnSelect").PerformClick();
                };
                picker.Start();
                // Invoked by reflection because the handler is private and belongs to the tree's
                // context menu; it receives a null sender and empty event args.
                typeof(PanelLibrary).GetMethod("menuItem1_Click_1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
                picker.Stop();

                Assert.Equal(2, listed.Length);   // the goal library (another test may rename its first goal)
                Assert.Contains("Weight stable", listed);
                TreeNode weight = Node(tree.Nodes, "Weight loss");
                // Texts are trimmed before comparing, so only the title counts.
                Assert.Equal(new[] { "Weight stable" }, weight.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()).ToArray());
            }
        }

        [Fact]
        public void GoalEditedInTheLibraryKeepsItsRowAndShowsTheNewTitle()
        {
            using (Form host = new Form())
            {
                PanelLibrary panel = new PanelLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // Goal library row 1 is read from the panel's data, so its current title and
                // description go into the editor unchanged.
                DataRow goal = Field<DataSet>(panel, "dsLibrary").Tables["CPGoal"].Select("CPGoalLibraryID = 1")[0];
                using (frmAddEditLibrary edit = new frmAddEditLibrary())
                {
                    // Arguments as this class uses them: the library id, its title, 2 for the goal
                    // library, its description, the panel's lookups and no discipline tables.
                    // Elsewhere in these tests, 1 opens problems and 3 opens approaches.
                    edit.Initialize(1, goal["Title"].ToString(), 2, goal["DescriptionRTF"].ToString(), false, Field<DataSet>(panel, "dsLookup"), null, 0);
                    bool readOnly = false;
                    // The flag records whether the form raised OnSetWSReadonly during the save.
                    edit.OnSetWSReadonly += delegate { readOnly = true; };
                    edit.Show();
                    Field<TextBox>(edit, "txtTitle").Text = "No falls with injury this quarter";
                    Field<Button>(edit, "btnSave").PerformClick();
                    Assert.False(readOnly);   // the save answers the goal's id, not 0
                }

                // After a reload, id 1 must hold only the new title and no row may lack an id. So
                // the edit updated the row rather than adding another, and the tree shows the new
                // title under its problem.
                panel.Initialize();
                DataTable goals = Field<DataSet>(panel, "dsLibrary").Tables["CPGoal"];
                Assert.Equal(new[] { "No falls with injury this quarter" }, goals.Select("CPGoalLibraryID = 1").Select(r => r["Title"].ToString()).ToArray());
                Assert.Empty(goals.Select("CPGoalLibraryID IS NULL"));
                TreeView tree = Field<TreeView>(panel, "treeView1");
                Assert.NotNull(Node(Node(tree.Nodes, "Risk for falls").Nodes, "No falls with injury this quarter"));
            }
        }

        [Fact]
        public void ProblemAddedToTheLibraryGetsItsOwnIdAndIsListedWithoutTurningTheLibraryReadOnly()
        {
            using (Form host = new Form())
            {
                PanelLibrary panel = new PanelLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // Filled in by the timer once the dialog that the handler opens has saved.
                int added = 0;
                Timer saver = new Timer();
                saver.Interval = 300;
                saver.Tick += delegate
                {
                    // The add dialog is modal. The timer waits for it, stops, types the title,
                    // saves, and then reads the id the dialog kept.
                    frmAddEditLibrary add = Application.OpenForms.OfType<frmAddEditLibrary>().FirstOrDefault(f => f.Modal);
                    if (add == null) return;
                    saver.Stop();
                    Field<TextBox>(add, "txtTitle").Text = "Impaired skin integrity";
                    Field<Button>(add, "btnSave").PerformClick();
                    added = add.LibraryID;
                };
                saver.Start();
                typeof(PanelLibrary).GetMethod("btnAddProblem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
                saver.Stop();

                // The library starts with two problems, so a new one must get an id above 2; the
                // message carries the id that came back.
                Assert.True(added > 2, "new problem's library id: " + added);
                Assert.False(Field<bool>(panel, "bReadOnly"));
                panel.Initialize();
                DataTable problems = Field<DataSet>(panel, "dsLibrary").Tables["CPProblem"];
                // Selecting by the new id proves that the title was stored under that id.
                Assert.Equal(new[] { "Impaired skin integrity" }, problems.Select("CPProblemLibraryID = " + added).Select(r => r["Title"].ToString()).ToArray());
                Assert.NotNull(Node(Field<TreeView>(panel, "treeView1").Nodes, "Impaired skin integrity"));

                // the problem pick list reads the same library
                using (frmLibrarySelectAdmin pick = new frmLibrarySelectAdmin())
                {
                    // Intialize, spelled that way on the form, is called with 1 for the problem
                    // library. Its Library table is matched by LibraryID and Title against the
                    // panel's result.
                    pick.Intialize(1, Field<DataSet>(panel, "dsLookup"), 1);
                    DataTable library = Field<DataSet>(pick, "ds").Tables["Library"];
                    Assert.Equal(new[] { "Impaired skin integrity" }, library.Select("LibraryID = " + added).Select(r => r["Title"].ToString()).ToArray());
                }
            }
        }

        /// <summary>The approach pick list's row of that library id: its disciplines, and the tables its Edit hands on.</summary>
        private static string ApproachDisciplines(DataSet lookup, int id, out DataSet lists)
        {
            // Opens the approach pick list (type 3) only to read its data. The tables are copied
            // before the using block disposes the form, and the disciplines table is renamed
            // CPApproachDiscipline before it is handed on. Select(...)[0] throws
            // IndexOutOfRangeException when the id is not listed.
            using (frmLibrarySelectAdmin pick = new frmLibrarySelectAdmin())
            {
                pick.Intialize(3, lookup, 1);
                DataSet ds = Field<DataSet>(pick, "ds");
                lists = new DataSet();
                DataTable disciplines = ds.Tables["Disciplines"].Copy();
                disciplines.TableName = "CPApproachDiscipline";
                lists.Tables.Add(disciplines);
                lists.Tables.Add(ds.Tables["XREFCPApproachLibraryxEMRDocumentType"].Copy());
                return ds.Tables["Library"].Select("LibraryID = " + id)[0]["Disciplines"].ToString();
            }
        }

        [Fact]
        public void ApproachAddedToTheLibraryListsItsDisciplinesAnEditDroppingOneKeepsTheOtherAndADeleteTakesItOff()
        {
            // The lookups are read straight from the server class, in the same process, because no
            // panel is hosted in this test.
            DataSet lookup = new Velreto.Server.Careplan().LookupSelect(1, "test");
            int id;
            using (frmAddEditLibrary add = new frmAddEditLibrary())
            {
                // A new approach: id 0, empty title and description, type 3 and no lists. The two
                // discipline keys ticked below are 1 and 2.
                add.Initialize(0, "", 3, "", false, lookup, null, 0);
                add.Show();
                Field<TextBox>(add, "txtTitle").Text = "Turn and reposition every 2 hours";
                Field<Velreto.Client.Common.CheckBoxList>(add, "cblDisciplines").SetChecked("1", true);   // Nursing
                Field<Velreto.Client.Common.CheckBoxList>(add, "cblDisciplines").SetChecked("2", true);   // Physical Therapy
                Field<Button>(add, "btnSave").PerformClick();
                id = add.LibraryID;
            }

            // Two approaches are seeded, so the new id must be above 2.
            Assert.True(id > 2, "new approach's library id: " + id);
            DataSet lists;
            // The pick list joins the discipline names with a comma and a space into the single
            // Disciplines column.
            Assert.Equal("Nursing, Physical Therapy", ApproachDisciplines(lookup, id, out lists));
            using (frmAddEditLibrary edit = new frmAddEditLibrary())
            {
                // Reopened with the tables read from the pick list, which is how the ticks come
                // back; key 2 must be ticked before it is cleared.
                edit.Initialize(id, "Turn and reposition every 2 hours", 3, "", false, lookup, lists, 0);
                edit.Show();
                Assert.True(Field<Velreto.Client.Common.CheckBoxList>(edit, "cblDisciplines").IsChecked("2"));
                Field<Velreto.Client.Common.CheckBoxList>(edit, "cblDisciplines").SetChecked("2", false);
                Field<Button>(edit, "btnSave").PerformClick();
                // An edit keeps the same id; a different id would mean a second approach had been
                // created.
                Assert.Equal(id, edit.LibraryID);
            }
            // Only the discipline left ticked remains.
            Assert.Equal("Nursing", ApproachDisciplines(lookup, id, out lists));

            // Delete in the pick list (after its Yes box) inactivates it: no longer offered
            Assert.True(new Velreto.Server.Careplan().LibraryInactivate(3, id, "test") > 0);
            using (frmLibrarySelectAdmin pick = new frmLibrarySelectAdmin())
            {
                pick.Intialize(3, lookup, 1);
                // The inactivated entry is no longer listed, and the two seeded approaches are all
                // that remain.
                Assert.Empty(Field<DataSet>(pick, "ds").Tables["Library"].Select("LibraryID = " + id));
                Assert.Equal(2, Field<DataSet>(pick, "ds").Tables["Library"].Rows.Count);
            }
        }

        [Fact]
        public void RuleEditedInTheRuleEditorIsUpdatedAndOpensAgainWithItsTitleAndParameter()
        {
            int saved;
            using (frmEditRule edit = new frmEditRule())
            {
                // Rule 1 is opened with 2 as the second argument, as in every rule editor call
                // here. Its title and its Unit parameter value, 1, come from the seeded rule.
                edit.Initialize(1, 2, 0);
                edit.Show();
                // htParms maps parameter names to their ControlDocParm controls; a missing Unit
                // key gives null, and GetValue then throws.
                ControlDocParm unit = (ControlDocParm)Field<System.Collections.Hashtable>(edit, "htParms")["Unit"];
                Assert.Equal("Weight down 5 percent in 30 days", Field<TextBox>(edit, "txtTitle").Text);
                Assert.Equal("1", unit.GetValue());
                Field<TextBox>(edit, "txtTitle").Text = "Weight down 5 percent in 30 days, South";
                Field<ComboBox>(unit, "cmbValue").SelectedIndex = 2;   // blank, All units, South
                Field<ComboBox>(Field<ControlDocParm>(edit, "cAgeParm"), "cmbValue").SelectedIndex = 1;   // 30 days, 90 days
                Field<Button>(edit, "btnSave").PerformClick();
                // RefreshData holds the saved rule's id, which is 1 when the existing rule was
                // updated.
                saved = edit.RefreshData;
            }

            Assert.Equal(1, saved);
            using (frmEditRule again = new frmEditRule())
            {
                // Reopened from the server: the title and South's id 102 were stored. Exactly one
                // CPRuleParm row means the Unit parameter was replaced, not added a second time.
                again.Initialize(saved, 2, 0);
                again.Show();
                Assert.Equal("Weight down 5 percent in 30 days, South", Field<TextBox>(again, "txtTitle").Text);
                Assert.Equal("102", ((ControlDocParm)Field<System.Collections.Hashtable>(again, "htParms")["Unit"]).GetValue());
                Assert.Single(Field<DataSet>(again, "dsPage").Tables["CPRuleParm"].Rows.Cast<DataRow>());
                again.Close();
            }
        }

        private static ControlFieldCriteria[] Criteria(frmEditRule edit)
        {
            // Returns the criteria rows in panel2 in control order, which is the order they were
            // added and the order the response checks expect.
            return Field<Panel>(edit, "panel2").Controls.OfType<ControlFieldCriteria>().ToArray();
        }

        [Fact]
        public void RuleAddedInTheRuleEditorKeepsItsParameterAndCriteriaAndACriterionRemovedIsGone()
        {
            int saved;
            using (frmEditRule add = new frmEditRule())
            {
                // Id 0 opens the editor for a new rule.
                add.Initialize(0, 2, 0);
                add.Show();
                Field<TextBox>(add, "txtTitle").Text = "Weight up 3 lbs in a week";
                Field<ComboBox>(Field<ControlDocParm>(add, "cAgeParm"), "cmbValue").SelectedIndex = 1;   // 90 days
                Field<ComboBox>((ControlDocParm)Field<System.Collections.Hashtable>(add, "htParms")["Unit"], "cmbValue").SelectedIndex = 2;   // South
                // The Add Field handler is private. Each invocation adds one ControlFieldCriteria
                // to panel2, which Criteria then indexes by i.
                MethodInfo addField = typeof(frmEditRule).GetMethod("btnAddField_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                string[] responses = { "3", "150" };
                for (int i = 0; i < 2; i++)
                {
                    addField.Invoke(add, new object[] { null, EventArgs.Empty });
                    ControlFieldCriteria criterion = Criteria(add)[i];
                    Field<ComboBox>(criterion, "cmbField").SelectedIndex = i;   // Weight (lbs), Weight change (%)
                    // Both criteria use operator index 2; field index i takes the first and second
                    // fields, and responses 3 and 150 go with them in turn.
                    Field<ComboBox>(criterion, "cmbOperator").SelectedIndex = 2;
                    Field<TextBox>(criterion, "txtResponse").Text = responses[i];
                }
                Field<Button>(add, "btnSave").PerformClick();
                saved = add.RefreshData;
            }

            // Rule 1 is seeded, so a new rule's id is above 1.
            Assert.True(saved > 1, "new rule's id: " + saved);
            using (frmEditRule again = new frmEditRule())
            {
                again.Initialize(saved, 2, 0);
                again.Show();
                Assert.Equal("Weight up 3 lbs in a week", Field<TextBox>(again, "txtTitle").Text);
                Assert.Equal("102", ((ControlDocParm)Field<System.Collections.Hashtable>(again, "htParms")["Unit"]).GetValue());
                Assert.Equal("90 days", Field<ComboBox>(Field<ControlDocParm>(again, "cAgeParm"), "cmbValue").Text);   // the age saved
                // Both criteria come back in the order they were added.
                Assert.Equal(new[] { "3", "150" }, Criteria(again).Select(c => Field<TextBox>(c, "txtResponse").Text).ToArray());

                // drop the first criterion and save
                typeof(ControlFieldCriteria).GetMethod("btnDelete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Criteria(again)[0], new object[] { null, EventArgs.Empty });
                // After the criterion's own delete handler has run, the save must keep the rule's
                // id.
                Field<Button>(again, "btnSave").PerformClick();
                Assert.Equal(saved, again.RefreshData);
            }

            using (frmEditRule third = new frmEditRule())
            {
                // A third open: only the second response is left, and the parameter is still a
                // single row, so saving again did not duplicate it.
                third.Initialize(saved, 2, 0);
                third.Show();
                Assert.Equal(new[] { "150" }, Criteria(third).Select(c => Field<TextBox>(c, "txtResponse").Text).ToArray());
                Assert.Single(Field<DataSet>(third, "dsPage").Tables["CPRuleParm"].Rows.Cast<DataRow>());
                third.Close();
            }

            // the rule chooser (a workflow condition's "...") opened on the rule deletes it: no longer listed
            using (Velreto.Client.EMR.frmRuleSetSelect chooser = new Velreto.Client.EMR.frmRuleSetSelect())
            {
                // Initialize(0) and then SelectRule move the chooser's binding position to the new
                // rule. The next lines read that position back, so the delete is known to act on
                // the new rule.
                chooser.Initialize(0);
                chooser.SelectRule(saved);
                DataTable rules = Field<DataSet>(chooser, "dsRules").Tables["CPRule"];
                Assert.Equal(saved, (int)rules.Rows[chooser.BindingContext[rules].Position]["CPRuleID"]);
                // Disposing the timer at the end of the using also stops it, so it cannot answer
                // boxes later in the test.
                using (Timer yes = AnswerYesSoon())
                    typeof(Velreto.Client.EMR.frmRuleSetSelect).GetMethod("btnDeleteRule_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chooser, new object[] { null, EventArgs.Empty });
                Assert.Empty(Field<DataSet>(chooser, "dsRules").Tables["CPRule"].Select("CPRuleID = " + saved));
            }
        }

        /// <summary>Answers Yes on the next Yes/No box (Mono's message box is a form with a Yes button).</summary>
        private static Timer AnswerYesSoon()
        {
            // Every 300 ms, every open modal form is answered. A button whose text, with the &
            // mnemonic marker removed, is Yes gets clicked; otherwise the form is closed. The
            // timer keeps running until disposed, so callers wrap it in using around the call that
            // asks.
            Timer answer = new Timer();
            answer.Interval = 300;
            answer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            };
            answer.Start();
            return answer;
        }

        [Fact]
        public void WorkflowItemOpenedFromTheWorkflowEditorTakesInputSoItsRuleEditorCanBeReached()
        {
            using (Form host = new Form())
            {
                host.Show();
                Velreto.Client.EMR.PanelWorkflowEdit panel = new Velreto.Client.EMR.PanelWorkflowEdit();
                host.Controls.Add(panel);
                panel.Initialize();
                Field<ComboBox>(panel, "cmbEvent").SelectedValue = 1;   // Document Saved: "Weight alert"
                bool? enabled = null;
                // Counts ticks without a dialog. After 30 ticks, about nine seconds, every modal
                // form is closed, so a dialog that never appears cannot hang the test.
                int ticks = 0;
                Timer look = new Timer();
                look.Interval = 300;
                look.Tick += delegate
                {
                    Form item = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Velreto.Client.EMR.frmEMRWFWorkFlowItem && f.Visible);
                    if (item != null)
                    {
                        // Enabled is read while the dialog is up. Setting DialogResult on a modal
                        // form ends its ShowDialog, which lets the edit handler return.
                        enabled = item.Enabled;
                        item.DialogResult = DialogResult.Cancel;   // as its Cancel button does
                    }
                    else if (++ticks > 30)
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                };
                look.Start();
                // The edit handler opens the workflow item dialog and blocks until the timer above
                // ends it.
                typeof(Velreto.Client.EMR.PanelWorkflowEdit).GetMethod("btnEdit_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { null, EventArgs.Empty });
                // Disposed rather than only stopped; disposing also stops it.
                look.Dispose();
                // under Mono the dialog was shown (by its Initialize) before ShowDialog, which then disabled it
                Assert.True(enabled == true, "the workflow item dialog takes input: " + enabled);
            }
        }

        [Fact]
        public void MeetingAddedWithItsAttendeesComesBackOnItsDateAndAResidentTakenOffIsGone()
        {
            using (Form host = new Form())
            {
                PanelMeetingSetup panel = new PanelMeetingSetup();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // The calendar's date click handler; invoking it with a date loads what is stored
                // for that day.
                MethodInfo click = typeof(PanelMeetingSetup).GetMethod("ctrlCalendar_CalendarControl_DateClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // Invokes any private handler of the panel by name, with a null sender and empty
                // event args; it is used for the add, edit and cancel buttons as well as for
                // saves.
                Action<string> save = name => typeof(PanelMeetingSetup).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });

                save("btnAdd_Click");
                Field<TextBox>(panel, "txtTitle").Text = "February Care Conference";
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpcDate").Text = "02/18/2027";
                Field<TextBox>(panel, "txtTime").Text = "02:30";
                Field<ComboBox>(panel, "cmbAMPM").SelectedIndex = 2;   // blank, AM, PM
                Field<TextBox>(panel, "txtLocation").Text = "Chapel";
                // the attendees as the pickers hand them back
                Field<DataTable>(panel, "dtClinicians").Rows.Add(DBNull.Value, 1, "Ada Admin");
                // Each clinician row holds the meeting link, still DBNull for an unsaved meeting,
                // then the clinician id and the name.
                Field<DataTable>(panel, "dtClinicians").Rows.Add(DBNull.Value, 3, "Dr. Paul Physician");
                // Resident rows carry one more id between the resident id and the name; ResidentID
                // is the second value, 1 and 2 here.
                Field<DataTable>(panel, "dtResidents").Rows.Add(DBNull.Value, 1, 1, "Baker, Alice");
                Field<DataTable>(panel, "dtResidents").Rows.Add(DBNull.Value, 2, 2, "Cole, Bernard");
                // Saved through the handler, together with both attendee tables.
                save("btnSave_Click");

                // The date click reloads the panel's fields from the server, so the checks below
                // read what was stored, not what was typed.
                click.Invoke(panel, new object[] { null, new Velreto.Client.Common.SelectedDateEventArgs(new DateTime(2027, 2, 18)) });
                Assert.Equal("February Care Conference", Field<TextBox>(panel, "txtTitle").Text);
                Assert.Equal("Chapel", Field<TextBox>(panel, "txtLocation").Text);
                Assert.Equal("02:30", Field<TextBox>(panel, "txtTime").Text);
                Assert.Contains("Cole, Bernard", Field<TextBox>(panel, "tbxResidents").Text);
                Assert.Contains("Dr. Paul Physician", Field<TextBox>(panel, "tbxClinicians").Text);

                // edit: Cole is taken off the meeting
                save("btnEdit_Click");
                DataTable residents = Field<DataTable>(panel, "dtResidents");
                // Single throws unless exactly one row has ResidentID 2.
                residents.Rows.Cast<DataRow>().Single(r => (int)r["ResidentID"] == 2).Delete();
                // AcceptChanges after Delete removes the row from the table outright, so the save
                // sees only the remaining resident.
                residents.AcceptChanges();
                save("btnSave_Click");
                click.Invoke(panel, new object[] { null, new Velreto.Client.Common.SelectedDateEventArgs(new DateTime(2027, 2, 18)) });
                Assert.Equal("February Care Conference", Field<TextBox>(panel, "txtTitle").Text);
                Assert.DoesNotContain("Cole", Field<TextBox>(panel, "tbxResidents").Text);
                Assert.Contains("Baker, Alice", Field<TextBox>(panel, "tbxResidents").Text);
                // MeetingID is the panel's current meeting, read by reflection. Both clinicians
                // must still be linked to it after an edit that changed only the residents.
                Assert.Equal(2, Field<DataSet>(panel, "ds").Tables["CPMeetingClinicians"].Select("CPMeetingID = " + panel.GetType().GetField("MeetingID", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).Length);

                // an edit cancelled leaves Edit and Delete on
                save("btnEdit_Click");
                // Cancelling an edit asks for confirmation; the timer answers Yes so the handler
                // returns.
                using (Timer yes = AnswerYesSoon())
                    save("btnCancel_Click");
                Assert.True(Field<Button>(panel, "btnEdit").Enabled && Field<Button>(panel, "btnDelete").Enabled);
            }
        }

        [Fact]
        public void AppointmentIsListedForItsClinicianWithResidentAndDisciplineAndACancelledOneLeavesTheList()
        {
            // An appointment for the resident in the cache is saved through the form, so the
            // clinician panel below must find it by id.
            frmAddAppointment add = new frmAddAppointment();
            add.Initialize(0, new DateTime(2026, 12, 21), 0, 0, 0, 0, "", "", "", DateTime.MinValue, DateTime.MinValue);
            add.Show();
            Field<ComboBox>(add, "cmbDiscipline").SelectedValue = 3;   // Social Services
            Field<ComboBox>(add, "cmbClinician").SelectedValue = 1;    // Ada Admin
            Field<TextBox>(add, "txtNotes").Text = "Discharge planning talk";
            Field<Button>(add, "btnSave").PerformClick();
            int id = add.ResidentAppointmentID;
            add.Close();
            Assert.True(id > 1);

            using (Form host = new Form())
            {
                PanelClinicianAppointments panel = new PanelClinicianAppointments();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // Go loads the appointments into dsData; it is invoked directly because the
                // handler is private.
                typeof(PanelClinicianAppointments).GetMethod("btnGo_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
                // Looks the appointment up by id on every call, so the same lookup shows it listed
                // now and gone after the cancel. SingleOrDefault gives null when the row is absent
                // and throws if it appears twice.
                Func<DataRow> listed = () => Field<DataSet>(panel, "dsData").Tables["ResidentAppointment"].Rows.Cast<DataRow>()
                    .SingleOrDefault(r => (int)r["ResidentAppointmentID"] == id);
                DataRow row = listed();
                Assert.NotNull(row);
                // The listed row carries the names joined in for the resident, the discipline and
                // the clinician, not only their ids.
                Assert.Equal("Baker, Alice", row["ResidentName"]);
                Assert.Equal("Social Services", row["Discipline"]);
                Assert.Equal("Ada Admin", row["ClinicianName"]);

                DataView view = Field<DataView>(panel, "dvMain");
                // The cancel handler acts on dvMain's current row, so the binding position is
                // moved to the new appointment first. FindIndex counts in the view's order, which
                // may differ from the table's.
                CurrencyManager cm = (CurrencyManager)panel.BindingContext[view];
                cm.Position = view.Cast<DataRowView>().ToList().FindIndex(r => (int)r["ResidentAppointmentID"] == id);
                // The timer answers the cancel's confirmation; the using block only disposes it
                // afterwards.
                using (AnswerYesSoon())
                    typeof(PanelClinicianAppointments).GetMethod("cancelToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(panel, new object[] { null, EventArgs.Empty });
                Assert.Null(listed());
            }
        }

        [Fact]
        public void ProgressNoteAddedFromTheNotesListComesBackWithItsTypeCliniciansAndTopics()
        {
            if (!Cache.CheckCacheExists("EMRSecurityContext"))
                Cache.AddtoCache("EMRSecurityContext", "", -1);
            // An EMR security context is put in the cache for this test, and the notes list is
            // opened with false as its last argument.
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
            frmComments comments = new frmComments();
            comments.Initialize(0, (ClientContext)Cache.GetCacheObject("ClientContext"), false);
            comments.Show();
            // Counted first, so the check after the save does not depend on how many notes earlier
            // tests added.
            int before = Field<FlowLayoutPanel>(comments, "pnlComments").Controls.OfType<CommentControl>().Count();

            // Add Note: the dialog frmComments opens is filled in and saved
            bool filled = false;
            // The flag keeps the dialog from being filled twice. A dialog still open on a later
            // tick means its save was refused, and after 40 ticks without one every modal form is
            // closed, so the test cannot hang.
            int ticks = 0;
            Timer user = new Timer();
            user.Interval = 300;
            user.Tick += delegate
            {
                frmAddEditComments add = Application.OpenForms.OfType<frmAddEditComments>().FirstOrDefault(f => f.Visible);
                if (add != null && !filled)
                {
                    filled = true;
                    Field<ComboBox>(add, "cmbType").SelectedValue = 2;   // Disciplinary
                    Field<Velreto.Client.Common.CustomRTF>(add, "customRTF1").PlainText = "Walked to therapy with a cane";
                    Field<Velreto.Client.Common.CheckBoxList>(add, "chkTopic").SetChecked("3", true);   // Mobility
                    Field<Velreto.Client.Common.CheckBoxList>(add, "chkClinician").SetChecked("3", true);   // Dr. Paul Physician
                    using (AnswerYesSoon())   // a validation box would otherwise block the run
                        typeof(frmAddEditComments).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(add, new object[] { null, EventArgs.Empty });
                }
                else if (add != null || ++ticks > 40)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();   // the save was refused
            };
            user.Start();
            // btnAdd_Click opens the note dialog modally and returns only when it closes, which
            // the timer brings about.
            typeof(frmComments).GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comments, new object[] { null, EventArgs.Empty });
            user.Dispose();
            Assert.True(filled, "Add Note opened the note dialog");

            Assert.Equal(before + 1, Field<FlowLayoutPanel>(comments, "pnlComments").Controls.OfType<CommentControl>().Count());
            DataSet notes = Field<DataSet>(comments, "mdsComments");
            // The newest note is the one with the highest CPCommentsID; the empty filter selects
            // every row.
            DataRow note = notes.Tables["CPComments"].Select("", "CPCommentsID DESC").First();
            int id = (int)note["CPCommentsID"];
            Assert.Equal("Walked to therapy with a cane", note["CommentText"]);
            Assert.Equal("Disciplinary", note["TypeText"]);
            // Topics are sorted by Description. Besides the ticked topic the note also carries
            // General, so one tick yields two rows.
            Assert.Equal(new[] { "General", "Mobility" }, notes.Tables["XREFCPCommentsTopic"].Select("CPCommentsID = " + id, "Description").Select(r => r["Description"].ToString()).ToArray());
            // Matched on the clinician's last name among the note's clinician rows.
            Assert.Contains("Physician", notes.Tables["XREFCPCommentsClinician"].Select("CPCommentsID = " + id).Select(r => r["ClinicianLastName"].ToString()));
            comments.Close();
        }

        /// <summary>A worksheet of one problem, two goals with an approach each (RTF in Base64, as stored).</summary>
        private static DataSet Worksheet()
        {
            // Wraps plain text as a minimal RTF document and stores it Base64 encoded. For Risk
            // for falls the column holds the Base64 of {\rtf1\ansi Risk for falls\par}.
            Func<string, string> rtf = t => Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(@"{\rtf1\ansi " + t + @"\par}"));
            DataSet ds = new DataSet();
            // The three levels share one shape: CPSetID names an item across its revisions,
            // CPParentID names the set of the item above it, and Version 9999 marks the current
            // revision.
            foreach (string name in new[] { "CPProblem", "CPGoal", "CPApproach" })
            {
                DataTable t = ds.Tables.Add(name);
                t.Columns.Add("CPSetID", typeof(int));
                t.Columns.Add("CPParentID", typeof(int));
                t.Columns.Add("Version", typeof(int));
                t.Columns.Add("CreateDate", typeof(DateTime));
                t.Columns.Add("xCPStatusID", typeof(int));
                t.Columns.Add("DescriptionRTF", typeof(string));
            }
            // Problem 10 has goals 20 and 21, and goal 21 also has an older revision, Version 1.
            // Approach 30 belongs to goal 20, and approach 31, with status 99, belongs to goal 21.
            ds.Tables["CPProblem"].Rows.Add(10, 0, 9999, new DateTime(2026, 12, 1), 1, rtf("Risk for falls"));
            ds.Tables["CPGoal"].Rows.Add(20, 10, 9999, new DateTime(2026, 12, 1), 1, rtf("No falls with injury"));
            ds.Tables["CPGoal"].Rows.Add(21, 10, 9999, new DateTime(2026, 12, 2), 2, rtf("Walks with a walker"));
            ds.Tables["CPGoal"].Rows.Add(21, 10, 1, new DateTime(2026, 11, 2), 2, rtf("Old revision"));
            ds.Tables["CPApproach"].Rows.Add(30, 20, 9999, new DateTime(2026, 12, 1), 1, rtf("Bed in low position"));
            ds.Tables["CPApproach"].Rows.Add(31, 21, 9999, new DateTime(2026, 12, 2), 99, rtf("Physical therapy twice a week"));
            return ds;
        }

        private static string[] Items(Panel panel)
        {
            // The CPSetID of each outline item in panel order, as strings so that whole arrays
            // compare directly.
            return panel.Controls.OfType<CtrlOutlineItem>().Select(c => c.CPSetID.ToString()).ToArray();
        }

        [Fact]
        public void OutlineShowsTheCurrentGoalsAndTheApproachesOfTheGoalSelected()
        {
            using (Form host = new Form())
            {
                PanelCPOutline outline = new PanelCPOutline();
                host.Controls.Add(outline);
                host.Show();
                // Problem set 10 is loaded with goal set 20 as the second argument; the last
                // argument is null.
                outline.LoadProblem(10, 20, Worksheet(), null);
                Panel goals = Field<Panel>(outline, "pnlGoal"), approaches = Field<Panel>(outline, "pnlApproach");
                Assert.Equal(new[] { "20", "21" }, Items(goals));   // the old revision of 21 is not shown
                Assert.Equal(new[] { "30" }, Items(approaches));

                int selected = 0;
                // OnSelectGoal reports the CPSetID of the goal that was selected.
                outline.OnSelectGoal += (s, e) => selected = e.CPSetID;
                // The item is marked selected, then the panel's private cNew_OnSelect is invoked
                // with that item as the sender.
                goals.Controls.OfType<CtrlOutlineItem>().Last().SelectItem(false);
                typeof(PanelCPOutline).GetMethod("cNew_OnSelect", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(outline, new object[] { goals.Controls.OfType<CtrlOutlineItem>().Last(), EventArgs.Empty });
                Assert.Equal(21, selected);
                // Only the selected goal's approaches are listed.
                Assert.Equal(new[] { "31" }, Items(approaches));

                Field<CheckBox>(outline, "chkShowAll").Checked = true;
                // With Show All ticked, the approaches of every goal are listed, in goal order.
                Assert.Equal(new[] { "30", "31" }, Items(approaches));
            }
        }

        // answers the next modal dialog of type T the way act does
        private static void OnDialog<T>(Action<T> act, Action open) where T : Form
        {
            // Polls every 300 ms for a modal dialog of type T. It stops before calling act, so act
            // can open and answer further dialogs without being run again. It stops once more
            // after open returns, in case no dialog ever appeared.
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            open();
            timer.Stop();
        }

        [Fact]
        public void WorksheetItemsPickedFromTheLibraryEditedAndClosedComeBackAndASecondUserSeesTheLock()
        {
            using (Form host = new Form())
            {
                PanelCareplanWorksheet panel = new PanelCareplanWorksheet();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                TreeView problems = Field<TreeView>(panel, "tvProblem");
                PanelCPOutline outline = Field<PanelCPOutline>(panel, "outline");
                Panel goals = Field<Panel>(outline, "pnlGoal"), approaches = Field<Panel>(outline, "pnlApproach");
                // The worksheet starts with only the seeded problem at the top.
                Assert.Equal("Risk for falls", problems.Nodes[0].Text);
                // Each picker action selects a library entry and clicks Select; second takes entry
                // 2 and first takes entry 1.
                Action<frmLibrarySelect> second = pick => { pick.SelectLibraryItem(2); Field<Button>(pick, "btnSelect").PerformClick(); };
                // Adding a problem from library entry 2 selects the new problem's node.
                OnDialog(second, () => Field<Button>(panel, "btnAddProblem").PerformClick());
                Assert.Equal("Weight loss", problems.SelectedNode.Text);
                // First a goal from goal library entry 2 under the new problem, then an approach
                // from approach library entry 1 under that goal.
                OnDialog(second, () => Field<Button>(outline, "btnAddGoal").PerformClick());
                Action<frmLibrarySelect> first = pick => { pick.SelectLibraryItem(1); Field<Button>(pick, "btnSelect").PerformClick(); };
                OnDialog(first, () => Field<Button>(outline, "btnAddApproach").PerformClick());
                Assert.Contains("Keep the bed in its low position", Field<RichTextBox>(approaches.Controls[0], "rtfText").Text);
                // the approach's library discipline is stored with it and read back with the worksheet
                DataSet sheet = Field<DataSet>(panel, "dsWorksheet");
                // The current revision (Version 9999) of the shown approach's set gives its
                // CPApproachID, and its discipline rows are found by that id.
                object approachId = sheet.Tables["CPApproach"].Select("Version = 9999 AND CPSetID = " + ((CtrlOutlineItem)approaches.Controls[0]).CPSetID)[0]["CPApproachID"];
                Assert.Equal(new[] { "Nursing" }, sheet.Tables["CPApproachDiscipline"].Select("CPApproachID = " + approachId).Select(r => r["xCPDisciplineText"].ToString()).ToArray());
                // the approach revised to another library entry, then the goal closed: it shows the closed goal's icon
                // (image 5 of the worksheet's list), not the open one's, at once and when the worksheet is opened again
                ImageList icons = Field<ImageList>(panel, "imgStatus");
                // A single pixel stands for the icon. ImageList.Images returns a new Bitmap on
                // each read, so icons are compared by a sampled pixel, not by reference.
                Func<System.Drawing.Color> shown = () => ((System.Drawing.Bitmap)Field<PictureBox>(goals.Controls[0], "picStatus").Image).GetPixel(1, 8);
                // The item's Edit button opens the shared context menu. Item 0 revises the
                // approach to another library entry, here entry 2.
                OnDialog(second, () => { Field<Button>(approaches.Controls[0], "btnEdit").PerformClick(); Field<ContextMenuStrip>(panel, "mnuItem").Items[0].PerformClick(); });
                // Item 1 of the same menu closes the goal. The close dialog holds one CloseControl
                // and one button.
                OnDialog<Form>(close =>
                {
                    CloseControl line = close.Controls.OfType<CloseControl>().Single();
                    line.cmbClinician.SelectedIndex = 1;   // the first clinician and reason after the blank entry
                    line.cmbCloseReason.SelectedIndex = 1;
                    close.Controls.OfType<Button>().Single().PerformClick();
                }, () => { Field<Button>(goals.Controls[0], "btnEdit").PerformClick(); Field<ContextMenuStrip>(panel, "mnuItem").Items[1].PerformClick(); });
                Assert.Equal(((System.Drawing.Bitmap)icons.Images[5]).GetPixel(1, 8), shown());

                // Reinitialized so everything is read back from the server; node 1 is the added
                // problem.
                panel.Initialize();
                problems.SelectedNode = problems.Nodes[1];
                DataRow closed = Field<DataSet>(panel, "dsWorksheet").Tables["CPGoal"].Select("CPSetID = " + ((CtrlOutlineItem)goals.Controls[0]).CPSetID)[0];
                // Status 99, with clinician 1 and reason 1: the first non-blank entries picked
                // above.
                Assert.Equal(new object[] { 99, 1, 1 }, new[] { closed["xCPStatusID"], closed["ClosingClinicianID"], closed["xCPCloseReasonID"] });   // Ada Admin, Goal met
                Assert.Equal(((System.Drawing.Bitmap)icons.Images[5]).GetPixel(1, 8), shown());
                Assert.NotEqual(((System.Drawing.Bitmap)icons.Images[4]).GetPixel(1, 8), shown());
                ((CtrlOutlineItem)goals.Controls[0]).SelectItem(true);
                typeof(PanelCPOutline).GetMethod("cNew_OnSelect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(outline, new object[] { goals.Controls[0], EventArgs.Empty });
                Assert.Contains("Offer a snack", Field<RichTextBox>(approaches.Controls[0], "rtfText").Text);

                // Dunn's empty episode 4 copies her episode 3 plan: the problem (its title listed) with its goal and approach
                ClientContext dunn = (ClientContext)Cache.GetCacheObject("ClientContext");
                // Set on the cached context switches the episode for what follows. It is set back
                // to 1 after the copy, so later tests find the first episode again.
                dunn.Set(4, 0);
                object title = null;
                bool fits = false;   // the row holds the title with the cells' padding (Mono sizes rows without it)
                OnDialog<frmCareplanCopy>(copy =>
                {
                    DataGridView grid = Field<DataGridView>(copy, "dgvCareplan");
                    title = grid.Rows[0].Cells["Title"].Value;
                    // Worked example: with a vertical padding of 4 and text 15 high, the row must
                    // be more than 19 high to pass.
                    fits = grid.Rows[0].Height - grid.DefaultCellStyle.Padding.Vertical > TextRenderer.MeasureText(title.ToString(), grid.DefaultCellStyle.Font).Height;
                    Field<CheckBox>(copy, "chkAllNone").Checked = true;
                    // DoEvents lets the all-or-none tick's handlers run on every row before the
                    // save, whose confirmation is answered Yes.
                    Application.DoEvents();
                    using (AnswerYesSoon())
                        Field<Button>(copy, "btnSave").PerformClick();
                }, panel.Initialize);
                Assert.Equal("Risk for falls", title);
                Assert.True(fits);
                Field<CheckBox>(outline, "chkShowAll").Checked = true;
                // With Show All ticked: exactly one problem, one goal and one approach were
                // copied.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { problems.Nodes.Count, Items(goals).Length, Items(approaches).Length });
                dunn.Set(1, 0);

                // the nurse finds the worksheet in the admin's control and opens it read-only
                SecurityContext nurse = new SecurityContext();
                // A second user logs in while the worksheet is still open under the admin.
                nurse.Login("nurse", "nurse123", 1);
                Cache.SetCacheObject("SecurityContext", nurse);
                string[] told = null;
                // Opening the worksheet now brings up frmOpenWorksheet. Its single label is kept
                // and the read-only choice is taken, after which adding problems is disabled.
                OnDialog<frmOpenWorksheet>(open => { told = new[] { open.Controls.OfType<Label>().Single().Text }; Field<Button>(open, "btnReadOnly").PerformClick(); }, panel.Initialize);
                Assert.Contains("User: admin currently has control", told[0]);
                Assert.False(Field<Button>(panel, "btnAddProblem").Enabled);
            }
        }

        [Fact]
        public void AppointmentsByUnitReportRunsFromItsDefinitionAndShowsTheAppointmentsInTheDates()
        {
            foreach (string name in new[] { "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            System.Xml.XmlDocument definition = new System.Xml.XmlDocument();
            // The definition for report 91 comes from the server class as XML; its parameters and
            // its ClassName attribute drive everything below.
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(91, sc.GenerateKey()));

            // the criteria controls the report selection screen builds from the definition
            var criteria = new System.Collections.Generic.List<Velreto.Client.Report.iReportParm>();
            // Each Parameter's type attribute picks its control: OrgUnit and Dropdown have their
            // own controls, and anything else is treated as a date. Each control reads its
            // settings from its node.
            foreach (System.Xml.XmlNode node in definition.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                string type = node.SelectSingleNode("@type").Value;
                Velreto.Client.Report.iReportParm control = type == "OrgUnit" ? new Velreto.Client.Report.OrgUnitSelect()
                    : type == "Dropdown" ? (Velreto.Client.Report.iReportParm)new Velreto.Client.Report.CtrlDropDown() : new Velreto.Client.Report.CtrlDate();
                control.Initialize(node);
                criteria.Add(control);
            }
            // Indexes 1 and 2 rely on the definition listing the unit first, then the begin and
            // end dates; SetResult fills them as a user would.
            criteria[1].SetResult("<Parameter name=\"Begin Date\" value=\"12/01/2026\"/>");
            criteria[2].SetResult("<Parameter name=\"End Date\" value=\"12/31/2026\"/>");
            // IsValid returns an empty string when a control is valid.
            Assert.All(criteria, c => Assert.Equal("", c.IsValid()));
            // The request wraps the facility attributes from the login around each control's
            // result, in definition order.
            string request = "<Report FacilityName=\"" + sc.OrgUnitName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">"
                + string.Concat(criteria.Select(c => c.GetResult())) + "</Report>";

            // the report class the definition names, as the report viewer loads it
            object maker = typeof(PanelAppointments).Assembly.CreateInstance(definition.DocumentElement.GetAttribute("ClassName"));
            CrystalDecisions.CrystalReports.Engine.ReportClass report = (CrystalDecisions.CrystalReports.Engine.ReportClass)maker.GetType().GetMethod("GetReport").Invoke(maker, new object[] { 1, 91, request });
            DataSet shown = (DataSet)maker.GetType().GetField("dsData").GetValue(maker);
            DataRow gait = shown.Tables[0].Rows.Cast<DataRow>().Single(r => r["Notes"].ToString() == "Gait assessment");
            Assert.Equal("Baker, Alice", gait["ResidentName"]);
            // The begin date reaches the report as quoted formula text.
            Assert.Equal("'12/01/2026'", ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text);

            // outside the dates the appointment is left out
            criteria[2].SetResult("<Parameter name=\"End Date\" value=\"12/02/2026\"/>");
            // The end date in the request is narrowed to the day after the begin date, which
            // leaves the seeded appointment outside the range.
            request = request.Replace("12/31/2026", "12/02/2026");
            maker.GetType().GetMethod("GetReport").Invoke(maker, new object[] { 1, 91, request });
            Assert.Empty(((DataSet)maker.GetType().GetField("dsData").GetValue(maker)).Tables[0].Rows);
        }

        [Fact]
        public void ResidentMeetingsAndAttendanceReportsListTheMeetingWithItsAttendees()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Every request starts with this facility head, taken from the login.
            string head = "<Report FacilityName=\"" + sc.OrgUnitName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">";
            // both reports are on the On-Demand list, Care Plan category
            DataTable list = new Velreto.Server.Report().GetReportList(1, sc.OrgUnitID, sc.GenerateKey()).Tables["ReportList"];
            Assert.Contains("Resident Meetings", list.Rows.Cast<DataRow>().Select(r => r["DisplayName"].ToString()));
            Assert.Contains("Attendance Record by Resident", list.Rows.Cast<DataRow>().Select(r => r["DisplayName"].ToString()));

            var meetings = new Velreto.Client.CareplanReport.RCPResidentMeetings();
            // The Episode parameter names episode 1, and every row shown must belong to it.
            meetings.GetReport(1, 231, head + "<Parameter name=\"Episode\"><Episode ResidentNumber=\"1001\" EpisodeNumber=\"1\" EpisodeName=\"Baker, Alice\" EpisodeID=\"1\"/></Parameter></Report>");
            DataTable shown = meetings.dsData.Tables[0];
            Assert.Contains("December Care Conference", shown.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()));
            Assert.All(shown.Rows.Cast<DataRow>(), r => Assert.Equal(1, (int)r["EpisodeID"]));

            var attendance = new Velreto.Client.CareplanReport.RCPAttendanceRecordbyResident();
            // The Meeting parameter names meeting 1; the attendance data lists its residents and
            // its clinicians in separate tables.
            attendance.GetReport(1, 232, head + "<Parameter name=\"Meeting\" MeetingID=\"1\" MeetingTitle=\"December Care Conference\" MeetingDate=\"12/17/2026 02:00:PM\"/></Report>");
            Assert.Equal(new[] { "Baker, Alice" }, attendance.dsData.Tables["CPMeetingResidents"].Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).ToArray());
            Assert.Equal(new[] { "Nora Nurse" }, attendance.dsData.Tables["CPMeetingClinicians"].Rows.Cast<DataRow>().Select(r => r["ClinicianName"].ToString()).ToArray());
        }

        [Fact]
        public void OtherCarePlanReportsListedOnDemandShowTheirRowsForTheCriteriaTheirControlsGive()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            string head = "<Report FacilityName=\"" + sc.OrgUnitName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">";
            // Shared parameter texts in the form the report controls produce: the dates, then the
            // appointment status and the sort order.
            string dates = "<Parameter name=\"Begin Date\" value=\"12/01/2026\"/><Parameter name=\"End Date\" value=\"12/31/2026\"/>";
            string status = "<Parameter name=\"Appointment Status\" value=\"All\" textvalue=\"All\"/><Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\"/>";
            DataTable list = new Velreto.Server.Report().GetReportList(1, sc.OrgUnitID, sc.GenerateKey()).Tables["ReportList"];
            foreach (string name in new[] { "Appointments by Date", "Appointments by Resident", "Approaches by Resident", "Discipline Approach", "Comments by Resident" })
                Assert.Contains(name, list.Rows.Cast<DataRow>().Select(r => r["DisplayName"].ToString()));

            // Appointments by Date: unit, clinician (all) and one discipline
                        string unit = "<Parameter name=\"Unit Selection\" OrgUnitID=\"" + sc.OrgUnitID + "\" OrgUnitName=\"" + sc.OrgUnitName + "\"/><Parameter name=\"Clinician\" value=\"0\" textvalue=\"All\"/>";
            Assert.Contains("Gait assessment", Run("RAppointmentsbyDate", head + unit + "<Parameter name=\"Discipline\" value=\"2\" textvalue=\"Physical Therapy\"/>" + dates + status + "</Report>").Tables[0].Rows.Cast<DataRow>().Select(r => r["Notes"].ToString()));
            Assert.DoesNotContain("Gait assessment", Run("RAppointmentsbyDate", head + unit + "<Parameter name=\"Discipline\" value=\"3\" textvalue=\"Social Services\"/>" + dates + status + "</Report>").Tables[0].Rows.Cast<DataRow>().Select(r => r["Notes"].ToString()));

            // Appointments by Resident: the report sorts on AppointmentDate
            Assert.Contains("Gait assessment", Run("RAppointmentsbyResident", head + dates + status + "</Report>").Tables[0].Rows.Cast<DataRow>().Select(r => r["Notes"].ToString()));

            // Approaches by Resident: active ones only, each with its library disciplines joined
            DataSet approaches = Run("RCPApproachesByResident", head + "<Parameter name=\"As of Date\" value=\"12/13/2026\"/><Parameter name=\"Approach Status\" value=\"1\" textvalue=\"Active\"/><Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\"/></Report>");
            DataRow[] info = approaches.Tables["Info"].Rows.Cast<DataRow>().ToArray();
            Assert.DoesNotContain("Hip protectors", info.Select(r => r["Title"].ToString()));
            Assert.Equal("Nursing", info.Single(r => r["Title"].ToString() == "Bed in low position")["Disciplines"].ToString());

            // Discipline Approach: the closed-range dates are optional (a Dropdown gives Include Closed)
            DataSet discipline = Run("RCPDisciplineApproach", head + "<Parameter name=\"As of Date\" value=\"12/13/2026\"/><Parameter name=\"Discipline\" value=\"1\" textvalue=\"Nursing\"/><Parameter name=\"Show Info\" value=\"0\" textvalue=\"Approach Only\"/><Parameter name=\"Include Closed Approaches\" value=\"0\" textvalue=\"No\"/></Report>");
            Assert.Contains("Cole, Bernard", discipline.Tables[0].Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()));
            // Every row must be of the chosen discipline.
            Assert.All(discipline.Tables[0].Rows.Cast<DataRow>(), r => Assert.Equal("Nursing", r["Discipline"].ToString()));

            // Comments by Resident: check box lists as CtrlCheckboxList gives them, options as CtrlCheckbox does
            CrystalDecisions.CrystalReports.Engine.ReportClass report = null;
            // Check box lists with no Choice mean no filter, Type has one choice, and Options
            // carries its choice by name. The report is handed back through the callback so that
            // its printed table can be read.
            Run("RCPCommentsByResident", head + "<Parameter name=\"Unit Selection\" OrgUnitID=\"" + sc.OrgUnitID + "\" OrgUnitName=\"" + sc.OrgUnitName + "\"/>" + dates
                + "<Parameter name=\"Clinician\" value=\"0\" textvalue=\"All\"/><Parameter name='Discipline' valuemember='xCPDisciplineID'></Parameter>"
                + "<Parameter name='Type' valuemember='xCPCommentTypeID'><Choice value='1'/></Parameter><Parameter name='Topic' valuemember='xProgressNoteTopicID'></Parameter>"
                + "<Parameter name='Careplan Approach' valuemember='CPApproachLibraryID'></Parameter><Parameter name=\"Source\" value=\"0\" textvalue=\"All\"/>"
                + "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\"/><Parameter name=\"Options\"><Choice name=\"Page Break on Resident\" value=\"1\"/></Parameter></Report>", r => report = r);
            // Convert.ToInt32 accepts whichever integer type the printed table holds for the id.
            DataRow note = Printed(report, "Table1").Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["CPCommentsID"]) == 1);
            Assert.Equal("Nora Nurse", note["Clinicians"].ToString());
            Assert.Equal("Nutrition", note["Topics"].ToString());
            // The comment text is printed as RTF.
            Assert.StartsWith("{\\rtf1", note["CommentRTF"].ToString());
        }

        // the report class as the report viewer loads it (by name): its data as given to the report
        private static DataSet Run(string reportClass, string request, Action<CrystalDecisions.CrystalReports.Engine.ReportClass> shown = null)
        {
            // Builds the named class from the client's care plan report namespace and asks it for
            // the report with report id 0. It hands the report to the callback when one is given
            // and returns the class's dsData field.
            object maker = typeof(PanelAppointments).Assembly.CreateInstance("Velreto.Client.CareplanReport." + reportClass);
            var report = (CrystalDecisions.CrystalReports.Engine.ReportClass)maker.GetType().GetMethod("GetReport").Invoke(maker, new object[] { 1, 0, request });
            if (shown != null) shown(report);
            return (DataSet)maker.GetType().GetField("dsData").GetValue(maker);
        }

        private static DataTable Printed(CrystalDecisions.CrystalReports.Engine.ReportClass report, string table)
        {
            // Reads the report table's non-public Data property by reflection. It holds the
            // DataTable the report was given, so a test can check what would be printed.
            CrystalDecisions.CrystalReports.Engine.Table t = report.Database.Tables[table];
            return (DataTable)t.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t, null);
        }

        [Fact]
        public void CarePlanPrintedFromTheWorksheetNamesWhoClosedAnApproachAndWhy()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The meeting list is put in the cache only when absent, with a single row for meeting
            // id 0.
            if (!Cache.CheckCacheExists("CPMeeting"))
            {
                Cache.AddtoCache("CPMeeting", "", -1);
                DataSet meeting = new DataSet();
                DataTable m = meeting.Tables.Add("CPMeeting");
                m.Columns.Add("CPMeetingID", typeof(int)); m.Columns.Add("Description"); m.Columns.Add("MeetingDate", typeof(DateTime)); m.Columns.Add("Location");
                m.Rows.Add(0, "NO MEETING", DBNull.Value, "");
                Cache.SetCacheObject("CPMeeting", meeting);
            }
            // the worksheet as the resident selection's print loads it (meeting, revisions, closed, episode)
            StatusClass.Stopped = 0;
            StatusClass.WorksheetSelectMany(new int[] { 0, 1, 0, 1 });
            Assert.Equal(1, StatusClass.Stopped);
            DataSet worksheet = StatusClass.dsReturn;
            DataSet lookup = new Velreto.Server.Careplan().LookupSelect(sc.OrgUnitID, sc.GenerateKey());
            // The discipline and clinician lookups are copied into the worksheet to supply the
            // names; Copy leaves the lookup's own tables untouched.
            worksheet.Tables.Add(lookup.Tables["xCPDiscipline"].Copy());
            worksheet.Tables.Add(lookup.Tables["Clinician"].Copy());

            // GetReport takes numbers and the report's title, and the result must be the RptCPMain
            // report class.
            CrystalDecisions.CrystalReports.Engine.ReportClass report = new RCPMain().GetReport(worksheet, 1, 0, 0, 1, 0, "Comprehensive Plan of Care", 1);
            Assert.IsType<RptCPMain>(report);
            DataTable approaches = Printed(report, "CPApproach");
            // Approach 302 is closed and must carry the names of the closing clinician and the
            // reason. Approach 301 is open, with no closer, and carries its disciplines and its
            // description text.
            DataRow closed = approaches.Select("CPApproachID = 302")[0];
            Assert.Equal("Nora Nurse", closed["ClosingClinician"]);
            Assert.Equal("Goal met", closed["ClosingReason"]);
            DataRow open = approaches.Select("CPApproachID = 301")[0];
            Assert.Equal(DBNull.Value, open["ClosingClinician"]);
            Assert.Equal("Nursing", open["Disciplines"]);
            Assert.Contains("call light in reach", open["DescriptionRTF2"].ToString());
            // the helper columns are taken off the caller's worksheet again
            Assert.False(worksheet.Tables["CPApproach"].Columns.Contains("Disciplines"));
        }
    }
}
