/*
 * Drives the EMR WinForms screens against the server whose URL the shared collection fixture
 * gives. Each test builds a panel or form, reaches its private controls and data through
 * reflection, clicks its buttons and checks the result. The result is read from the same screen or
 * from a fresh instance that reloads it from the server. The constructor logs in and fills the
 * static Cache entries the screens read, so every test starts as the administrator with a new
 * client context. Modal boxes are answered by WinForms timers that tick inside the modal's own
 * message loop. Several tests put changed server data back, because other tests read the same
 * data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.EMR;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The EMR screens against the server stand-in: document groups are added and come
    /// back, the inbox lists the user's messages and a message is completed; then the rules the
    /// jobs rest on (queue event data, document fields, the task filter, a message's checks).
    /// </summary>
    [Collection("ServerStandIn")]
    public class EMRTests
    {
        /// <summary>
        /// xUnit builds a new EMRTests for every test, so this runs before each one. The entries
        /// are added only when missing because the static Cache keeps them from earlier tests in
        /// the same process.
        /// </summary>
        public EMRTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            if (!Cache.CheckCacheExists("EMRSecurityContext"))
                Cache.AddtoCache("EMRSecurityContext", "", -1);
            // A failed login fails the test here, before any screen is built. The administrator's
            // context then replaces whatever an earlier test stored, such as the context
            // MessageSentToTheNurseIsListedInHerInbox logs in with.
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            // A new ClientContext and EMR security context for every test, so a resident chosen
            // through Chart in one test does not carry into the next.
            Cache.SetCacheObject("ClientContext", new ClientContext());
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
        }

        /// <summary>
        /// Reads an instance field of any visibility by name from the object's runtime type; the
        /// tests use it to reach the controls and data views the screens keep private. A misspelt
        /// name makes GetField return null, so the call throws NullReferenceException; a field of
        /// another type throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Closes the modal boxes the next statement shows; dispose it after that statement.</summary>
        private static Timer CloseModalsSoon()
        {
            // A WinForms Timer ticks on the UI thread, and the modal form shown by the next
            // statement runs its own message loop, so the tick fires while that statement is still
            // blocked.
            Timer closer = new Timer();
            // 300 ms gives the modal time to open; a tick that finds no modal closes nothing and
            // the timer keeps running.
            closer.Interval = 300;
            closer.Tick += delegate
            {
                // ToList takes a snapshot first, because closing a form removes it from
                // Application.OpenForms, and changing a collection while enumerating it throws.
                List<Form> boxes = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                foreach (Form f in boxes)
                    f.Close();
                // The timer stops itself after the first tick that found a box, so a second modal
                // shown later by the same statement stays open; when no box appears, the caller's
                // using block disposes the timer.
                if (boxes.Count > 0)
                    closer.Dispose();
            };
            closer.Start();
            return closer;
        }

        /// <summary>Answers Yes on the question boxes the next statement shows; dispose it after that statement.</summary>
        private static Timer AnswerYesSoon()
        {
            // Unlike CloseModalsSoon it never stops itself: every 200 ms it clicks Yes on each
            // open modal until the caller disposes it.
            Timer yes = new Timer();
            yes.Interval = 200;
            yes.Tick += delegate
            {
                // The '&' that marks a keyboard accelerator is removed before comparing, so '&Yes'
                // matches. A modal with no Yes button makes First throw inside the tick.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
            };
            yes.Start();
            return yes;
        }

        /// <summary>
        /// Builds a new Document Groups panel on the host at each call, so each call shows what the
        /// server holds; the tests call it again after a save to see what was stored.
        /// </summary>
        private static DataView Groups(Form host)
        {
            PanelDocumentGroup panel = new PanelDocumentGroup();
            host.Controls.Add(panel);
            panel.Initialize();
            // Fails the test at once if Initialize left the panel hidden, before its private view
            // is read.
            Assert.True(panel.Visible, "the administrator may open Document Groups");
            return Field<DataView>(panel, "dvGridData");
        }

        /// <summary>The resident chart as the menu opens it: PanelChart.Initialize for the chosen resident.</summary>
        private static PanelChart Chart(Form host, int EpisodeID)
        {
            // The context goes into the cache before PanelChart.Initialize, which opens the chart
            // for the episode found there. Each call replaces the context the constructor or an
            // earlier call stored.
            ClientContext cc = new ClientContext();
            cc.Set(EpisodeID, 0);
            Cache.SetCacheObject("ClientContext", cc);
            PanelChart chart = new PanelChart();
            chart.Dock = DockStyle.Fill;
            host.Controls.Add(chart);
            chart.Initialize();
            return chart;
        }

        private static string[] TabTexts(PanelChart chart)
        {
            // Captions of the chart's tab pages in display order; they are compared as whole
            // arrays, so a missing tab fails and so does a reordered one.
            return Field<TabControl>(chart, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void ResidentChartShowsItsTabsAndACategoryListsTheResidentsDocuments()
        {
            using (Form host = new Form())
            {
                host.Show();
                // Episode 1 has documents in Assessments, so its chart shows all seven tabs,
                // unlike episode 2 in the next test.
                PanelChart chart = Chart(host, 1);
                Assert.True(chart.Visible);
                Assert.Equal(new[] { "Resident", "Orders", "MAR", "TAR", "Assessments", "Vitals", "Packets" }, TabTexts(chart));

                TabControl tabs = Field<TabControl>(chart, "tabControl1");
                // TabPages["2"] looks the page up by its Name, not its index. Selecting it moves
                // the one PanelInsideChart into that page, which the Same check confirms.
                tabs.SelectedTab = tabs.TabPages["2"];
                PanelInsideChart inside = Field<PanelInsideChart>(chart, "objPC");
                Assert.Same(tabs.TabPages["2"], inside.Parent);
                // Document types are the tree's top nodes and each type's documents its children,
                // newest first as the two entry times show.
                TreeView docs = Field<TreeView>(Field<ctlDocumentTree>(inside, "tree"), "tvDocs");
                Assert.Equal("Weekly Weight", docs.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal(new[] { "12/08/2026 08:10AM", "12/01/2026 08:15AM" }, docs.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                // Following the link switches the tab and selects the linked document's node, so
                // both the tab caption and the selected node's DocumentID are checked after the
                // call.
                chart.AdvanceLink("1:::1:::0");
                Assert.Equal("Assessments", tabs.SelectedTab.Text);
                Assert.Equal(1, ((NodeChart)docs.SelectedNode).DocumentID);
            }
        }

        [Fact]
        public void CategoryWithoutDocumentsGetsATabOnlyWhileEmptyTypesAreShown()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelChart chart = Chart(host, 2);
                // Episode 2 has no documents under Assessments or Packets, so those two tabs are
                // left out while the box is clear.
                Assert.Equal(new[] { "Resident", "Orders", "MAR", "TAR", "Vitals" }, TabTexts(chart));
                CheckBox showEmpty = Field<CheckBox>(Field<PanelResidentChart>(chart, "objRC"), "chkShowEmpty");
                // The finally clears the box even if the inner assertion fails, and the last
                // assertion confirms that clearing it removes the two tabs again.
                try
                {
                    showEmpty.Checked = true;
                    Assert.Equal(new[] { "Resident", "Orders", "MAR", "TAR", "Assessments", "Vitals", "Packets" }, TabTexts(chart));
                }
                finally
                {
                    showEmpty.Checked = false;
                }
                Assert.Equal(new[] { "Resident", "Orders", "MAR", "TAR", "Vitals" }, TabTexts(chart));
            }
        }

        [Fact]
        public void MdsPickerOpenedOnAnAssessmentSelectsThatAssessment()
        {
            // Dunn's first episode holds several assessments; MDS 4 (a discharge) is not the earliest.
            using (FormMDSSelect pick = new FormMDSSelect())
            {
                // The first argument names the MDS record to open on: the list's current row must
                // be record 4, not simply the first row in the view.
                pick.Initialize("4", 0, 1, 3, "");
                DataView listed = Field<DataView>(pick, "dvGridData");
                // The current row is read from the form's BindingContext, the currency manager
                // that tracks the position in the view.
                DataRowView current = (DataRowView)pick.BindingContext[listed].Current;
                Assert.Equal(4, Convert.ToInt32(current["MDSID"]));
                // btnSelect_Click is private, so it is called through reflection with the form as
                // sender; this works without the form being shown.
                MethodInfo select = typeof(FormMDSSelect).GetMethod("btnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                select.Invoke(pick, new object[] { pick, EventArgs.Empty });
                // The link text is the date column, then " / ", then the record's description.
                Assert.Equal("09/30/2023 / Discharged - return anticipated", pick.LinkTextValue);
                // a record whose date column is empty is still picked, its link text without a date
                current["R4"] = DBNull.Value;
                select.Invoke(pick, new object[] { pick, EventArgs.Empty });
                Assert.Equal(" / Discharged - return anticipated", pick.LinkTextValue);
            }
        }

        [Fact]
        public void ReadWriteDocumentTypeOffersAddInTheChartsDocumentTree()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelChart chart = Chart(host, 1);
                TabControl tabs = Field<TabControl>(chart, "tabControl1");
                tabs.SelectedTab = tabs.TabPages["2"];
                ctlDocumentTree tree = Field<ctlDocumentTree>(Field<PanelInsideChart>(chart, "objPC"), "tree");
                TreeView docs = Field<TreeView>(tree, "tvDocs");
                // Selecting the type node is what sets the tree's Add option on or off.
                docs.SelectedNode = docs.Nodes.Cast<TreeNode>().Single(n => n.Text == "Weekly Weight");
                // Baker's "Weekly Weight" type is read/write, so its "Add Document" option takes DefaultReadWrite (1)
                Assert.True(Field<ToolStripMenuItem>(tree, "addToolStripMenuItem").Enabled);

                // a rebuild on a document reselects it; the one a delete makes (no document to reselect) selects its type
                NodeChart document = (NodeChart)docs.Nodes[0].Nodes[0];
                // BuildTree reloads the tree, so the node objects change. The document variable
                // keeps only the IDs read before the rebuild, and the second check reads Nodes[0]
                // again after the second rebuild.
                tree.BuildTree(document.DocumentTypeID, document.DocumentID, 0);
                Assert.Equal(document.DocumentID, ((NodeChart)docs.SelectedNode).DocumentID);
                tree.BuildTree(document.DocumentTypeID, 0, 0);
                Assert.Same(docs.Nodes[0], docs.SelectedNode);
            }
        }

        /// <summary>
        /// Depth-first search by control Name: each control is checked before its children, and the
        /// first match in that order wins. It returns null when nothing matches, so a wrong name
        /// surfaces as a NullReferenceException where the caller reads Text.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == name) return c;
                Control inner = Find(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void ChartDocumentOpensWithItsStoredValuesAndItsHistoryListsTheEarlierVersion()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelChart chart = Chart(host, 1);
                // The forms below are given the chart's loaded data object. The fifth Initialize
                // argument is true where a test only reads a document and false where it edits or
                // saves one.
                EMRChartData data = Field<EMRChartData>(chart, "objChartData");
                using (frmDocView view = new frmDocView())
                {
                    // Document type 2, document 3, current version: the value controls are found
                    // by the schema's field names.
                    view.Initialize(2, 3, 0, 0, true, 0, data, 0);
                    Assert.Equal("Weekly Weight", view.Text);
                    Assert.Equal("152", Find(view, "Weight").Text);
                    Assert.Equal("After breakfast", Find(view, "Notes").Text);
                }
                using (FormDocumentHistory history = new FormDocumentHistory())
                {
                    // The history lists versions newest first, so version 2 comes before version
                    // 1.
                    history.Initialize(3, 0, data);
                    DataView versions = Field<DataView>(history, "dvGridData");
                    Assert.Equal(new[] { 2, 1 }, versions.Cast<DataRowView>().Select(r => Convert.ToInt32(r["Version"])).ToArray());
                }
                using (frmDocView earlier = new frmDocView())
                {
                    // A non-zero fourth argument opens an earlier version instead of the current
                    // one: here it shows the weight 125 where the current version shows 152.
                    earlier.Initialize(2, 3, 0, 1, true, 0, data, 0);
                    Assert.Equal("125", Find(earlier, "Weight").Text);
                }
            }
        }

        [Fact]
        public void DocumentScriptButtonRunsItsScriptOnTheDocument()
        {
            // Mono's VBCodeProvider runs `vbnc` from PATH: the stand-in the build puts in out/vbnc/.
            string vbnc = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "vbnc"));
            // PATH entries are split on ':' as on Unix. The check keeps several runs in one
            // process from prepending the same folder again. The change affects only this process
            // and the processes it starts.
            if (!Environment.GetEnvironmentVariable("PATH").Split(':').Contains(vbnc))
                Environment.SetEnvironmentVariable("PATH", vbnc + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (Form host = new Form())
            {
                host.Show();
                PanelChart chart = Chart(host, 1);
                using (frmDocView view = new frmDocView())
                {
                    // Document type 1 opened with document 0 and editable, so the script works on
                    // a new document.
                    view.Initialize(1, 0, 0, 0, false, 0, Field<EMRChartData>(chart, "objChartData"), 0);
                    view.Show();
                    Control allergies = Find(view, "txtAllergies");
                    // The script button is in the same container as the text box it fills, so it
                    // is found through the text box's parent; Single fails if that container holds
                    // none or several.
                    allergies.Parent.Controls.OfType<CtrlEMRScriptButton>().Single().PerformClick();   // "No known allergies"
                    Assert.Equal("NKA", allergies.Text);
                }
            }
        }

        [Fact]
        public void ChartDocumentSavedComesBackWhenTheChartOpensAgain()
        {
            // Declared outside the first host so the new ID outlives that chart; the second host
            // opens the chart afresh and must find the document on the server.
            int saved;
            using (Form host = new Form())
            {
                host.Show();
                PanelChart chart = Chart(host, 2);
                using (frmDocView view = new frmDocView())
                {
                    // Document 0 makes the form start a new document of type 2 for episode 2.
                    view.Initialize(2, 0, 0, 0, false, 0, Field<EMRChartData>(chart, "objChartData"), 0);
                    Find(view, "Weight").Text = "171";
                    using (CloseModalsSoon())   // an error box would otherwise block the run
                        view.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
                    // A successful save sets DialogResult to OK and puts the server's new ID in
                    // DocumentID, which must exceed 4.
                    Assert.Equal(DialogResult.OK, view.DialogResult);
                    saved = view.DocumentID;
                }
            }
            Assert.True(saved > 4);
            using (Form host = new Form())
            {
                host.Show();
                EMRChartData data = Field<EMRChartData>(Chart(host, 2), "objChartData");
                // The saved document must appear exactly once in the reopened chart's EMRDocument
                // table.
                DataRow row = data.dsData.Tables["EMRDocument"].Select("DocumentID=" + saved).Single();
                Assert.Equal(2, Convert.ToInt32(row["DocumentTypeID"]));
                Assert.Equal(10, Convert.ToInt32(row["xEMRDocumentStatusID"]));   // saved without Complete: in progress
                using (frmDocView view = new frmDocView())
                {
                    view.Initialize(2, saved, 0, 0, true, 0, data, 0);
                    Assert.Equal("171", Find(view, "Weight").Text);
                }
                // edited and saved again: each save is a version in its History, the first still reads 171
                using (frmDocView view = new frmDocView())
                {
                    // Reopened editable on the saved ID, so this save adds version 2 to the same
                    // document instead of creating another.
                    view.Initialize(2, saved, 0, 0, false, 0, data, 0);
                    Find(view, "Weight").Text = "168";
                    using (CloseModalsSoon())
                        view.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
                }
                using (FormDocumentHistory history = new FormDocumentHistory())
                {
                    history.Initialize(saved, 0, data);
                    DataView versions = Field<DataView>(history, "dvGridData");
                    Assert.Equal(new[] { 2, 1 }, versions.Cast<DataRowView>().Select(r => Convert.ToInt32(r["Version"])).ToArray());
                    using (frmDocView first = new frmDocView())
                    {
                        // versions[1] is the older row because the list is newest first; its
                        // EMRDocumentHistoryID opens version 1, which still reads 171 although the
                        // current version reads 168.
                        first.Initialize(2, saved, 0, Convert.ToInt32(versions[1]["EMRDocumentHistoryID"]), true, 0, data, 0);
                        Assert.Equal("171", Find(first, "Weight").Text);
                    }
                }
            }
        }

        [Fact]
        public void ChartDocumentPrintedDownloadsAsAPdfWithItsValuesAndTheResident()
        {
            // The context for episode 1 is cached and also supplies cc.ID for the direct server
            // call below.
            ClientContext cc = new ClientContext();
            cc.Set(1, 0);
            Cache.SetCacheObject("ClientContext", cc);
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // as the document tree's Print asks for it, then the download window fetches it
            string[] files = new Velreto.Server.EMR().PrintDoc(new[] { 1 }, new[] { 0 }, context.OrgUnitID, cc.ID, 1, context.GenerateKey());
            // DownloadFile(false) fetches the file into FileData; FileData holds one byte array
            // per file, and Single requires that exactly one came back.
            using (Velreto.Client.FileInterface.FormFileDownload download = new Velreto.Client.FileInterface.FormFileDownload(files, false))
            {
                download.Show();
                using (CloseModalsSoon())   // an error box would otherwise block the run
                    download.DownloadFile(false);
                // Code page 28591 is ISO-8859-1, which maps each byte to exactly one character, so
                // the PDF bytes become a string without loss and its text can be searched.
                string pdf = System.Text.Encoding.GetEncoding(28591).GetString(download.FileData.Single());
                Assert.StartsWith("%PDF", pdf);
                // PDF literal strings open with '(', so this checks that a document value was
                // written as page text; the resident's name must appear too.
                Assert.Contains("(Penicillin", pdf);
                Assert.Contains("Baker", pdf);
            }
        }

        [Fact]
        public void WorkflowAddedToAnEventIsListedUnderThatEvent()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelWorkflowEdit panel = new PanelWorkflowEdit();
                host.Controls.Add(panel);
                panel.Initialize();
                // The panel's view follows the chosen event: event 1 lists one workflow, and event
                // 2 lists none until this test adds one.
                Field<ComboBox>(panel, "cmbEvent").SelectedValue = 1;
                Assert.Equal(new[] { "Weight alert" }, Field<DataView>(panel, "dvGridData").Cast<DataRowView>().Select(r => r["Name"].ToString()).ToArray());
                Field<ComboBox>(panel, "cmbEvent").SelectedValue = 2;
                Assert.Equal(0, Field<DataView>(panel, "dvGridData").Count);

                frmEMRWFWorkFlowItem item = new frmEMRWFWorkFlowItem();
                // Event 2 with workflow 0 opens the form for a new workflow; the panel's event
                // data set is passed so the form offers the same events.
                item.Initialize(2, 0, Field<DataSet>(panel, "dsEvents"));
                Field<TextBox>(item, "tbxWFName").Text = "Admission welcome";
                Field<TextBox>(item, "tbxWFDescription").Text = "Message the social worker on admission";
                // After the save the form holds the server's new workflow ID, which must exceed 1.
                Field<Velreto.Client.Common.VelretoButton>(item, "btnSave").PerformClick();
                Assert.True(item.EMRWFWorkflowID > 1);
                // Disposed explicitly, not with using, because the test still reads
                // item.EMRWFWorkflowID to reopen the workflow below.
                item.Dispose();

                frmEMRWFWorkFlowItem edit = new frmEMRWFWorkFlowItem();
                edit.Initialize(2, item.EMRWFWorkflowID, Field<DataSet>(panel, "dsEvents"));
                Assert.Equal("Admission welcome", Field<TextBox>(edit, "tbxWFName").Text);
                edit.Dispose();

                // RefreshData reloads the list for event 2, still selected, so the added workflow
                // is its only row, and its Action column reads Next.
                panel.RefreshData();
                DataRowView added = Field<DataView>(panel, "dvGridData").Cast<DataRowView>().Single();
                Assert.Equal("Admission welcome", added["Name"].ToString());
                Assert.Equal("Next", added["Action"].ToString());
            }
        }

        [Fact]
        public void TaskSetMovedToWithTheKeyboardIsTheOneSaved()
        {
            // Built by hand: an empty xEMRWFActionType table and a Tasks table of two rows, task
            // set 1 named Admission and task set 2 named Bedtime, each with one task.
            DataSet action = new DataSet();
            action.Tables.Add("xEMRWFActionType");
            DataTable tasks = action.Tables.Add("Tasks");
            foreach (string column in new[] { "TaskName", "RecurDescription", "TaskCategoryDescription", "TaskType", "Recipients", "TaskSetDescription" })
                tasks.Columns.Add(column);
            tasks.Columns.Add("xEMRTaskSetID", typeof(int));
            tasks.Columns.Add("EMRTaskLibraryID", typeof(int));
            tasks.Rows.Add("Weigh resident", "Daily", "Vitals", "Task", "Role:Nurse Aide", "Admission", 1, 1);
            tasks.Rows.Add("Offer fluids", "Daily", "Care", "Task", "Role:Nurse Aide", "Bedtime", 2, 2);
            XmlDocument parms = new XmlDocument();
            // TaskSetID starts at 0, so a value of 2 after the save can come only from the grid's
            // current row.
            parms.LoadXml("<Parameters><TaskSetID>0</TaskSetID><StartIn>1</StartIn><FinishOn>2</FinishOn></Parameters>");
            using (FormEMRWFTaskSet form = new FormEMRWFTaskSet())
            {
                // as InitializeXML sets it up for a caller's parameters, with the action type's tasks
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // The private fields are filled before LoadUI runs, so it finds the data set and
                // the parameters it builds the grid from.
                typeof(FormEMRWFTaskSet).GetField("dsAction", flags).SetValue(form, action);
                typeof(FormEMRWFTaskSet).GetField("EMRWFWorkflowID", flags).SetValue(form, -1);
                form.ActionParms = parms;
                // Shown first: a WinForms Button raises Click from PerformClick only when it can
                // be selected, which needs it visible and enabled. For that reason the tests click
                // Button-typed controls only on shown forms and otherwise call the handlers
                // through reflection.
                form.Show();
                typeof(FormEMRWFTaskSet).GetMethod("LoadUI", flags).Invoke(form, null);
                DataGridView sets = Field<DataGridView>(form, "dgvTaskSet");
                // Moving the current cell to row 1 is enough to choose that set. Save writes the
                // row's xEMRTaskSetID, so TaskSetID goes from 0 to 2.
                sets.CurrentCell = sets[0, 1];   // the down arrow: Admission to Bedtime
                Field<Button>(form, "btnSave").PerformClick();
                Assert.Equal("2", parms.SelectSingleNode("/Parameters/TaskSetID").InnerText);
            }
        }

        [Fact]
        public void WorkflowWithoutANameIsNotSaved()
        {
            // The events come straight from the server, so this test needs no workflow panel.
            DataSet events = new Velreto.Server.EMR().EMRWFEventsSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            using (frmEMRWFWorkFlowItem item = new frmEMRWFWorkFlowItem())
            {
                item.Initialize(2, 0, events);
                Field<TextBox>(item, "tbxWFDescription").Text = "No name given";
                // The refusal is reported in a modal box; the timer closes it so the click
                // returns.
                using (CloseModalsSoon())
                    Field<Velreto.Client.Common.VelretoButton>(item, "btnSave").PerformClick();
                // A refused save leaves the workflow ID at 0.
                Assert.Equal(0, item.EMRWFWorkflowID);
            }
        }

        [Fact]
        public void ReadOnlyFieldMappedFromAnotherFormComesBackWhenTheDialogOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelEMRGlobalRequirements panel = new PanelEMRGlobalRequirements();
                host.Controls.Add(panel);
                // Initialize returns true when the page opens. The tab order is pinned here
                // because the next step selects a tab by index.
                Assert.True(panel.Initialize());
                TabControl tabs = Field<TabControl>(panel, "tabMain");
                Assert.Equal(new[] { "Global Field Setup", "Upload Documents", "Document Groups", "Read-Only Field Mapping", "Link-Label Document Mapping" },
                    tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                // Index 3 is Read-Only Field Mapping in the order just checked.
                tabs.SelectedIndex = 3;
                PanelReadOnlyFieldMapping mapping = Field<PanelReadOnlyFieldMapping>(panel, "panelReadOnlyFieldMapping1");
                ListBox types = Field<ListBox>(mapping, "lstDocumentTypes");
                DataRowView summary = types.Items.Cast<DataRowView>().Single();
                Assert.Equal("Monthly Nursing Summary", summary["Description"].ToString());
                // A view over all document types sorted by Description, passed to the form as the
                // forms a field may be mapped from.
                DataView forms = new DataView(Field<DataTable>(mapping, "dtTypes"), "", "Description", DataViewRowState.CurrentRows);

                using (frmEMRReadOnlyFieldAssign assign = new frmEMRReadOnlyFieldAssign())
                {
                    // Document type 3 and its list row; the last argument is null both times here.
                    assign.Initialize(3, summary, forms, null);
                    Field<ListBox>(assign, "lstROFields").SelectedItem = "txtLastWeight";
                    Field<Velreto.Client.Common.CustomComboBox>(assign, "cmbForm").SelectedIndex = 0;   // the first form lists its fields too
                    Assert.NotEmpty(Field<Velreto.Client.Common.CustomComboBox>(assign, "cmbField").Items);
                    Field<Velreto.Client.Common.CustomComboBox>(assign, "cmbForm").SelectedValue = 2;
                    Field<Velreto.Client.Common.CustomComboBox>(assign, "cmbField").SelectedItem = "Weight";
                    // Status 20 is stored as the mapping's minimum status and comes back below as
                    // StatusID.
                    Field<Velreto.Client.Common.CustomComboBox>(assign, "cmbMinimumStatus").SelectedValue = 20;
                    // RuleID and RuleN are private and set through reflection; tbxRule carries the
                    // rule's text.
                    typeof(frmEMRReadOnlyFieldAssign).GetField("RuleID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(assign, 1);
                    typeof(frmEMRReadOnlyFieldAssign).GetField("RuleN", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(assign, 1);
                    Field<TextBox>(assign, "tbxRule").Text = "Most recent value";
                    Field<Velreto.Client.Common.VelretoButton>(assign, "btnSave").PerformClick();
                    Assert.Equal(1, assign.Saves);
                }
                using (frmEMRReadOnlyFieldAssign again = new frmEMRReadOnlyFieldAssign())
                {
                    again.Initialize(3, summary, forms, null);
                    // A new form reloads type 3's mappings. Single requires that the save stored
                    // exactly one row, and each column must hold what was chosen above.
                    DataRow stored = Field<DataTable>(again, "dtReadOnlyFields").Rows.Cast<DataRow>().Single();
                    Assert.Equal("txtLastWeight", stored["ROFieldName"].ToString());
                    Assert.Equal(2, Convert.ToInt32(stored["SourceDocumentTypeID"]));
                    Assert.Equal("Weight", stored["SourceFieldName"].ToString());
                    Assert.Equal(20, Convert.ToInt32(stored["StatusID"]));
                }
            }
        }

        [Fact]
        public void LinkLabelWithNoLinkTypeChosenIsRefusedWithAMessageAndTheFirstLinkTypeCanBeSaved()
        {
            // A local table with one document type whose LLFields XML declares one link field, so
            // this test needs no server data.
            DataTable types = new DataTable();
            types.Columns.Add("DocumentTypeID", typeof(int));
            types.Columns.Add("Description");
            types.Columns.Add("LLFields");
            // The view is made before the row is added; a DataView follows its table, so forms[0]
            // is that row.
            DataView forms = new DataView(types);
            types.Rows.Add(3, "Monthly Nursing Summary", "<LinkField Name=\"lnkWeights\" ClassName=\"CtrlEMRLinkLabel\" />");
            using (frmEMRLinkLabelFieldAssign assign = new frmEMRLinkLabelFieldAssign())
            {
                assign.Initialize(3, forms[0], forms, null);
                Field<ListBox>(assign, "lstLLFields").SelectedItem = "lnkWeights";   // not mapped yet: no link type chosen
                // An unmapped field leaves the link type unchosen, at SelectedIndex -1.
                Assert.Equal(-1, Field<ComboBox>(assign, "cmbLinkType").SelectedIndex);
                // isValid is private and is called through reflection. It reports the missing link
                // type in a modal box, which the timer closes, and returns false.
                using (CloseModalsSoon())
                    Assert.False((bool)typeof(frmEMRLinkLabelFieldAssign).GetMethod("isValid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(assign, null));
                Field<ComboBox>(assign, "cmbLinkType").SelectedIndex = 0;   // the list's first link type
                // Once any link type is chosen, Save is enabled.
                Assert.True(Field<Control>(assign, "btnSave").Enabled);
            }
        }

        [Fact]
        public void DashboardAssignmentsShowTheFacilitySectionsAndTheDashboardAssignedThere()
        {
            using (Form host = new Form())
            {
                host.Show();
                pnlDashboardAssignments panel = new pnlDashboardAssignments();
                host.Controls.Add(panel);
                panel.Initialize();
                Assert.True(panel.Visible, "the administrator may open Dashboard Assignments");
                // Choosing the Facility area loads its assignments and sections: one assignment
                // row, two sections in list order, and the dashboard box reading Clinical
                // Overview.
                Field<ComboBox>(panel, "cboSystemArea").SelectedItem = "Facility";
                Assert.True(Field<Velreto.Client.Common.VelretoButton>(panel, "btnAdd").Enabled);
                Assert.Equal(1, Field<Velreto.Client.Common.DataGridViewCustom>(panel, "dgAssignments").Rows.Count);
                Assert.Equal(new[] { "Clinical Overview", "Census Overview" },
                    Field<ComboBox>(panel, "cboSection").Items.Cast<DataRowView>().Select(r => r["Description"].ToString()).ToArray());
                Assert.Equal("Clinical Overview", Field<TextBox>(panel, "txtDashboard").Text);
            }
        }

        [Fact]
        public void TaskAdministrationSavedComesBackWhenTheScreenOpensAgain()
        {
            // The panel reads the OrgUnitSupport cache entry; it is added only once, and the
            // static Cache keeps it after that.
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            // The loop runs the edit, save and reopen cycle once per pair, so the second pass also
            // shows that a value saved over an earlier one replaces it.
            foreach (string[] values in new[] { new[] { "Eve B67", "Tasks" }, new[] { "Evening", "General" } })
                using (Form host = new Form())
                {
                    host.Show();
                    PanelEMRTaskAdministration panel = new PanelEMRTaskAdministration();
                    host.Controls.Add(panel);
                    // Edit puts the panel in edit mode before the fields are changed and saved.
                    panel.Initialize();
                    Field<Button>(panel, "btnEdit").PerformClick();
                    Field<TextBox>(panel, "txtShift2Name").Text = values[0];
                    Field<ComboBox>(panel, "cmbHomePage").SelectedItem = values[1];
                    Field<Button>(panel, "btnSave").PerformClick();
                    // A second panel on the same host loads from the server again, so it shows
                    // what was stored, not what the first panel holds.
                    PanelEMRTaskAdministration again = new PanelEMRTaskAdministration();
                    host.Controls.Add(again);
                    again.Initialize();
                    Assert.Equal(values[0], Field<TextBox>(again, "txtShift2Name").Text);
                    Assert.Equal(values[1], Field<ComboBox>(again, "cmbHomePage").SelectedItem);
                }
        }

        [Fact]
        public void TaskAdministrationRefusedSaveKeepsTheEditsOnScreen()
        {
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelEMRTaskAdministration panel = new PanelEMRTaskAdministration();
                host.Controls.Add(panel);
                panel.Initialize();
                Field<Button>(panel, "btnEdit").PerformClick();
                // Shift 1 is changed and shift 2 is cleared; the empty shift 2 name makes the save
                // refuse.
                Field<TextBox>(panel, "txtShift1Name").Text = "Early";
                Field<TextBox>(panel, "txtShift2Name").Text = "";
                using (CloseModalsSoon())
                    Field<Button>(panel, "btnSave").PerformClick();
                // After the refusal, both edits are still on screen as typed.
                Assert.True(Field<Button>(panel, "btnSave").Enabled, "the form stays in edit mode to be corrected");
                Assert.Equal("Early", Field<TextBox>(panel, "txtShift1Name").Text);
                Assert.Equal("", Field<TextBox>(panel, "txtShift2Name").Text);
            }
        }

        [Fact]
        public void AddedDocumentGroupComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                DataView groups = Groups(host);
                Assert.Contains("Admission Packet", groups.Cast<DataRowView>().Select(r => r["Description"].ToString()));

                frmEditDocumentGroup edit = new frmEditDocumentGroup();
                // The data set behind the groups view is passed in, and ID 0 opens the form for a
                // new group.
                edit.Initialize(groups.Table.DataSet, 0);
                edit.Show();
                Field<TextBox>(edit, "txtDescription").Text = "Hospice Packet";
                Field<Button>(edit, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, edit.DialogResult);
                // The form holds the new group's ID, which must exceed 2.
                Assert.True(edit.xEMRDocumentGroupTypeID > 2);

                // Groups builds a new panel, so this list comes from the server; Single requires
                // exactly one Hospice Packet row, and it must carry the form's ID.
                groups = Groups(host);
                DataRowView saved = groups.Cast<DataRowView>().Single(r => r["Description"].ToString() == "Hospice Packet");
                Assert.Equal(edit.xEMRDocumentGroupTypeID, Convert.ToInt32(saved["xEMRDocumentGroupTypeID"]));

                frmEditDocumentGroup rename = new frmEditDocumentGroup();
                // Opening with the saved ID edits that group, which the description box confirms
                // before the rename.
                rename.Initialize(groups.Table.DataSet, edit.xEMRDocumentGroupTypeID);
                rename.Show();
                Assert.Equal("Hospice Packet", Field<TextBox>(rename, "txtDescription").Text);
                Field<TextBox>(rename, "txtDescription").Text = "Hospice Admission Packet";
                Field<Button>(rename, "btnSave").PerformClick();
                groups = Groups(host);
                // The renamed row is looked up by ID, so it is the same group that now has the new
                // description.
                Assert.Equal("Hospice Admission Packet", groups.Cast<DataRowView>().Single(r => Convert.ToInt32(r["xEMRDocumentGroupTypeID"]) == edit.xEMRDocumentGroupTypeID)["Description"].ToString());
            }
        }

        [Fact]
        public void DocumentGroupWithoutDescriptionIsNotSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                DataView groups = Groups(host);
                // The count before the attempt. A description of only spaces must not add a row,
                // so the reloaded count is the same.
                int before = groups.Count;
                frmEditDocumentGroup edit = new frmEditDocumentGroup();
                edit.Initialize(groups.Table.DataSet, 0);
                edit.Show();
                Field<TextBox>(edit, "txtDescription").Text = "   ";
                using (CloseModalsSoon())
                    Field<Button>(edit, "btnSave").PerformClick();
                Assert.NotEqual(DialogResult.OK, edit.DialogResult);
                Assert.Equal(before, Groups(host).Count);
            }
        }

        [Fact]
        public void ReportViewMovedIntoAReportCategoryIsAssignedAfterSave()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelReportCategoryAssignments panel = new PanelReportCategoryAssignments();
                host.Controls.Add(panel);
                panel.Initialize();
                ListBox available = Field<ListBox>(panel, "lstAvailable"), assigned = Field<ListBox>(panel, "lstAssigned");
                // The first available report view is moved right and saved.
                Assert.Equal("Falls by Unit", ((DataRowView)available.Items[0])["Title"]);
                available.SelectedIndex = 0;
                Field<Velreto.Client.Common.VelretoButton>(panel, "btnRight").PerformClick();
                Field<Velreto.Client.Common.VelretoButton>(panel, "btnSave").PerformClick();
                // The empty available list shows it held only this one view, and the view is now
                // first in the assigned list.
                Assert.Equal(0, available.Items.Count);
                Assert.Equal("Falls by Unit", ((DataRowView)assigned.Items[0])["Title"]);
            }
        }

        [Fact]
        public void GlobalFieldChoiceAddedComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelGlobalFieldSetup panel = new PanelGlobalFieldSetup();
                host.Controls.Add(panel);
                panel.Initialize();
                Assert.True(panel.Visible, "the administrator may open Global Field Setup");
                // Add puts the panel in edit mode, and a successful Save leaves it.
                Field<Velreto.Client.Common.VelretoButton>(panel, "btnAdd").PerformClick();
                Assert.True(panel.EditMode);
                Field<TextBox>(panel, "tbxDescription").Text = "Wound Care";
                Field<TextBox>(panel, "tbxShortDesc").Text = "Wound";
                Field<Velreto.Client.Common.VelretoButton>(panel, "btnSave").PerformClick();
                Assert.False(panel.EditMode);

                PanelGlobalFieldSetup again = new PanelGlobalFieldSetup();
                host.Controls.Add(again);
                again.Initialize();
                // The Categories table of the reloaded panel's private data set; the new row's
                // ShortDesc must come back as well as its Description.
                DataTable categories = Field<DataSet>(again, "dsGlobalFields").Tables["Categories"];
                Assert.Contains("Wound Care", categories.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));
                Assert.Equal("Wound", categories.Select("Description='Wound Care'")[0]["ShortDesc"].ToString());

                // Edit and Save on the first row as the screen shows it, no row clicked: that row is saved, no new one
                int rows = categories.Rows.Count;
                Field<Velreto.Client.Common.VelretoButton>(again, "btnEdit").PerformClick();
                Assert.True(again.EditMode);
                Field<TextBox>(again, "tbxDescription").Text = "Assessments";
                Field<TextBox>(again, "tbxShortDesc").Text = "Assess";
                using (CloseModalsSoon())
                    Field<Velreto.Client.Common.VelretoButton>(again, "btnSave").PerformClick();
                Assert.False(again.EditMode, "the row is saved");
                Assert.Equal(rows, Field<DataSet>(again, "dsGlobalFields").Tables["Categories"].Rows.Count);
            }
        }

        [Fact]
        public void InboxListsTheUsersMessagesAndACompletedMessageShowsComplete()
        {
            using (Form host = new Form())
            {
                host.Show();
                pnlInboxFilter inbox = new pnlInboxFilter();
                host.Controls.Add(inbox);
                // ShowInbox places one PanelInbox inside the filter panel. The test reads dvData
                // again after each refresh instead of keeping the earlier view.
                inbox.ShowInbox(0);
                PanelInbox list = inbox.Controls.OfType<PanelInbox>().Single();
                DataView messages = Field<DataView>(list, "dvData");
                Assert.True(messages.Count >= 2);
                // With no filter at least two messages are listed, and this subject is first.
                Assert.Equal("Care plan meeting Friday", messages[0]["Subject"].ToString());

                // The lowercase filter still matches message 1, whose subject starts with
                // "Weight", so the match ignores case; it is the only message left.
                Field<TextBox>(inbox, "txtSubject").Text = "weight";
                Field<Button>(inbox, "btnRefresh").PerformClick();
                messages = Field<DataView>(list, "dvData");
                Assert.Equal(1, messages.Count);
                Assert.Equal(1, Convert.ToInt32(messages[0]["EMRWFMessageID"]));

                frmMessageDetail detail = new frmMessageDetail();
                // Message 1 belongs to episode 1, and its detail shows the link label.
                detail.Initialize(1);
                detail.Show();
                Assert.Equal("Weight check due for Alice Baker", Field<TextBox>(detail, "txtSubject").Text);
                Assert.Equal(1, detail.EpisodeID);
                Assert.True(Field<LinkLabel>(detail, "lblLink").Visible);
                // Completing the message sets RefreshInbox, and the first row of the reloaded list
                // reads Complete.
                Field<Button>(detail, "btnComplete").PerformClick();
                Assert.True(detail.RefreshInbox);

                Field<Button>(inbox, "btnRefresh").PerformClick();
                messages = Field<DataView>(list, "dvData");
                Assert.Equal("Complete", messages[0]["StatusText"].ToString());

                // Message Context: the user's role (Nurse Aide, 2) and one unit (North, 101) are saved as the context
                Timer save = new Timer();
                save.Interval = 300;
                save.Tick += delegate
                {
                    frmMessageContext context = Application.OpenForms.OfType<frmMessageContext>().FirstOrDefault();
                    // Ticks before the dialog opens do nothing. Once the dialog is found, the
                    // timer is disposed first, so the clicks below cannot run twice.
                    if (context == null) return;
                    save.Dispose();
                    Field<Velreto.Client.Common.CheckBoxList>(context, "chkRoles").SetChecked("2", true);
                    Field<Velreto.Client.Common.CheckBoxList>(context, "chkUnits").SetChecked("102", false);
                    Field<Button>(context, "btnSave").PerformClick();
                };
                save.Start();
                Field<Button>(inbox, "btnContext").PerformClick();
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                // With unit 102 cleared, only unit 101 is left in the unit filter.
                Assert.Contains("RoleID=\"2\"", sc.GetCurrentRoles());
                Assert.Equal("<Units><Unit UnitName=\"North\" UnitID=\"101\"/></Units>", sc.GetCurrentUnitFilter());
            }
        }

        [Fact]
        public void MessageLinkOpensItsMenuItem()
        {
            // The form is not shown, so the link label's protected OnLinkClicked is called through
            // reflection with an event argument that has no link; the form then holds the link XML
            // in ActiveLink.
            frmMessageDetail detail = new frmMessageDetail();
            detail.Initialize(1);
            Field<LinkLabel>(detail, "lblLink").GetType().GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<LinkLabel>(detail, "lblLink"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
            XmlDocument link = new XmlDocument();
            link.LoadXml(detail.ActiveLink);
            // The link's Menu attribute names the menu path the link opens.
            Assert.Equal(@"EMR\Document Groups", link.DocumentElement.GetAttribute("Menu"));
        }

        /// <summary>
        /// An event-field data set whose table is named after the event's description, with the two
        /// columns the condition rows test below.
        /// </summary>
        private static DataSet EventFields()
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("Document Saved");
            dt.Columns.Add("DocumentTypeID");
            dt.Columns.Add("Status");
            return ds;
        }

        /// <summary>
        /// A one-row xEMRWFEvent table; the returned row is event 1, Document Saved, which the
        /// condition forms take as their event.
        /// </summary>
        private static DataRow DocumentSavedEvent()
        {
            DataTable events = new DataTable("xEMRWFEvent");
            events.Columns.Add("xEMRWFEventID", typeof(int));
            events.Columns.Add("Description");
            return events.Rows.Add(1, "Document Saved");
        }

        [Fact]
        public void WorkflowConditionChangedComesBackWhenOpenedAgain()
        {
            // Workflow 1's stored conditions load as one row testing DocumentTypeID against 2.
            frmEMRWFEventCondtional form = new frmEMRWFEventCondtional();
            form.Initialize(1, DocumentSavedEvent(), EventFields());
            ctrlEMRWFCondition row = Field<Panel>(form, "panel1").Controls.OfType<ctrlEMRWFCondition>().Single();
            Assert.Equal("2", Field<TextBox>(row, "txtValue").Text);
            Assert.Equal("/EventData/DocumentTypeID/text()", Field<ComboBox>(row, "cmbTest").SelectedValue);
            Field<ComboBox>(row, "cmbTest").SelectedValue = "/EventData/Status/text()";
            Field<TextBox>(row, "txtValue").Text = "Complete";
            // OK means the changed condition was stored; a second form on workflow 1 must read it
            // back.
            Field<Velreto.Client.Common.VelretoButton>(form, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);

            frmEMRWFEventCondtional again = new frmEMRWFEventCondtional();
            again.Initialize(1, DocumentSavedEvent(), EventFields());
            row = Field<Panel>(again, "panel1").Controls.OfType<ctrlEMRWFCondition>().Single();
            Assert.Equal("/EventData/Status/text()", Field<ComboBox>(row, "cmbTest").SelectedValue);
            Assert.Equal("Complete", Field<TextBox>(row, "txtValue").Text);
        }

        [Fact]
        public void WorkflowConditionsThatDoNotLoadOpenWithOneBlankRow()
        {
            frmEMRWFEventCondtional form = new frmEMRWFEventCondtional();
            using (CloseModalsSoon())   // the failed load (no such workflow: no XML) is told in a box
                form.Initialize(999, DocumentSavedEvent(), EventFields());
            // Even after the failed load the panel holds one condition row with an empty value.
            ctrlEMRWFCondition row = Field<Panel>(form, "panel1").Controls.OfType<ctrlEMRWFCondition>().Single();
            Assert.Equal("", Field<TextBox>(row, "txtValue").Text);
        }

        [Fact]
        public void WorkflowMessageTaskTimeFallsToItsHalfHour()
        {
            // NearestTaskDate is private on both classes and is called through reflection on an
            // instance.
            MethodInfo nearest = typeof(EMRChartData).GetMethod("NearestTaskDate", BindingFlags.Instance | BindingFlags.NonPublic);
            EMRChartData data = new EMRChartData(new ClientContext());
            // The time moves down to the half hour at or before it: 9:45 gives 9:30, 9:15 gives
            // 9:00, and 9:30 stays as it is.
            Assert.Equal(new DateTime(2026, 12, 10, 9, 30, 0), nearest.Invoke(data, new object[] { new DateTime(2026, 12, 10, 9, 45, 0) }));
            Assert.Equal(new DateTime(2026, 12, 10, 9, 0, 0), nearest.Invoke(data, new object[] { new DateTime(2026, 12, 10, 9, 15, 0) }));
            Assert.Equal(new DateTime(2026, 12, 10, 9, 30, 0), nearest.Invoke(data, new object[] { new DateTime(2026, 12, 10, 9, 30, 0) }));
            // the task planner sets the same messages' task times so
            MethodInfo planned = typeof(Velreto.Client.EMROrders.PanelTaskPlanner).GetMethod("NearestTaskDate", BindingFlags.Instance | BindingFlags.NonPublic);
            // The planner must give the same result: 9:15 gives 9:00 there too.
            using (var planner = new Velreto.Client.EMROrders.PanelTaskPlanner())
                Assert.Equal(new DateTime(2026, 12, 10, 9, 0, 0), planned.Invoke(planner, new object[] { new DateTime(2026, 12, 10, 9, 15, 0) }));
        }

        [Fact]
        public void WorkflowConditionWithoutOperatorIsNotSaved()
        {
            frmEMRWFEventCondtional form = new frmEMRWFEventCondtional();
            form.Initialize(1, DocumentSavedEvent(), EventFields());
            ctrlEMRWFCondition row = Field<Panel>(form, "panel1").Controls.OfType<ctrlEMRWFCondition>().Single();
            // SelectedIndex -1 clears the operator, which makes the row invalid and the save
            // refuse.
            Field<ComboBox>(row, "cmbOperator").SelectedIndex = -1;
            Assert.False(row.isValid());
            Field<Velreto.Client.Common.VelretoButton>(form, "btnSave").PerformClick();
            // The save refused, so DialogResult is not OK.
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void WorkflowConditionsAddedThenCancelledLeaveTheCallersConditionsAsTheyWere()
        {
            XmlDocument conditions = new XmlDocument();   // the event's conditions, as CtrlEMRWFEvent hands them in
            conditions.LoadXml("<Conditions><Condition TestType=\"Event\" Test=\"/EventData/DocumentTypeID/text()\" TestDesc=\"DocumentTypeID\" Operator=\"=\" Value=\"2\" ValueType=\"Text\" ValueDesc=\"2\" /></Conditions>");
            // The caller's XML is kept as text; any change the form made to the document it was
            // given would show in OuterXml after the cancel.
            string before = conditions.OuterXml;
            frmEMRWFEventCondtional form = new frmEMRWFEventCondtional();
            // This overload takes the conditions XML itself instead of a workflow ID.
            form.Initialize(conditions, DocumentSavedEvent(), EventFields());
            Field<Velreto.Client.Common.VelretoButton>(form, "btnAddCondition").PerformClick();
            // Two condition controls now: the loaded row and the one just added.
            Assert.Equal(2, Field<Panel>(form, "panel1").Controls.Count);
            using (AnswerYesSoon())   // "discard your changes?" Yes
                Field<Velreto.Client.Common.VelretoButton>(form, "btnCancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Equal(before, conditions.OuterXml);
        }

        [Fact]
        public void EventDataKeepsEveryFieldAndTheEpisode()
        {
            XmlDocument xd = new XmlDocument();
            // The input is comma-separated Name=Value pairs plus an episode ID. The value
            // containing '<', '>' and '&' must be escaped in the built XML, or LoadXml would
            // throw.
            xd.LoadXml(Velreto.Client.EMR.Common.BuildEventData("DocumentID=12,DocumentTypeID=3,DocumentType=Weight <kg> & BMI", 7));
            Assert.Equal("7", xd.DocumentElement.GetAttribute("EpisodeID"));
            // The fields come out in input order as EventData/Field elements, named by the text
            // before '='.
            Assert.Equal(new[] { "DocumentID", "DocumentTypeID", "DocumentType" }, xd.SelectNodes("/EventData/Field").Cast<XmlElement>().Select(e => e.GetAttribute("Name")).ToArray());
            Assert.Equal("Weight <kg> & BMI", xd.SelectSingleNode("/EventData/Field[@Name='DocumentType']").InnerText);
        }

        [Fact]
        public void DocumentFieldWritesWhatItReadsAndARequiredFieldMustBeFilled()
        {
            XmlDocument schema = new XmlDocument();
            // A schema field with Required='1'; before any value is set, IsValidBefore returns a
            // message naming the field.
            schema.LoadXml("<Schema><Field Name='Weight' Description='Weight' Required='1' /></Schema>");
            CtrlEMRTextbox weight = new CtrlEMRTextbox();
            weight.Name = "Weight";
            weight.Initialize(schema.SelectSingleNode("/Schema/Field"), new Hashtable(), new Hashtable(), new DataSet());
            Assert.Equal("Weight is required.", weight.IsValidBefore());

            XmlDocument doc = new XmlDocument();
            // The &quot; entities make the value 142 "lb" with real quote marks. GetResults must
            // escape them again so the reparsed XML gives the same text.
            doc.LoadXml("<Document><Field Name='Weight' Value='142 &quot;lb&quot;' /></Document>");
            weight.SetValue(doc.SelectSingleNode("/Document/Field"));
            Assert.Equal("", weight.IsValidBefore());
            XmlDocument back = new XmlDocument();
            back.LoadXml(weight.GetResults());
            Assert.Equal("142 \"lb\"", back.DocumentElement.GetAttribute("Value"));

            CtrlEMRCheckboxList list = new CtrlEMRCheckboxList();
            list.Name = "Diet";
            // Two items whose values are 1 and 4; a stored Value of 4 ticks only the second, so
            // GetValue returns just "4".
            list.AddItem("Regular", false, false, "1", "");
            list.AddItem("Pureed", false, false, "4", "");
            doc.LoadXml("<Document><Field Name='Diet' Value='4' /></Document>");
            list.SetValue(doc.SelectSingleNode("/Document/Field"));
            Assert.Equal(new[] { "4" }, list.GetValue());
        }

        [Fact]
        public void TaskFilterCopyIsIndependentAndSummarisesItsChoices()
        {
            TaskManagerFilter filter = new TaskManagerFilter();
            // The original gets a status and a create-date filter and keeps all message types and
            // all recipients; the copy is then changed on its own.
            filter.SetMessageStatus(-1);
            filter.UseCreateDate = true;
            filter.CreateBeginDate = new DateTime(2026, 12, 1);
            TaskManagerFilter copy = filter.Copy();
            // The original still has no recipient rows after this, so the copy has its own
            // recipient table, not a shared one.
            copy.SetMessageTypes(new System.Collections.Generic.List<int> { 1 });
            copy.GetRecipientData().Rows.Add("U2", "Nora Nurse");
            copy.SelectAllRecipients = false;

            Assert.Equal("Messages, Tasks", filter.GetMessageTypeListString());
            Assert.Equal("All", filter.GetRecipientListString());
            Assert.Equal(0, filter.GetRecipientData().Rows.Count);
            Assert.Equal("Tasks", copy.GetMessageTypeListString());
            Assert.Equal("Nora Nurse", copy.GetRecipientListString());
            // The status and the begin date carry into the copy; with no end date, the date
            // summary ends in " - ".
            Assert.Equal("Completed", copy.GetTaskStatusString());
            Assert.Equal("12/01/2026 - ", copy.GetCreationDateString());
        }

        /// <summary>Answers each modal form the next statement shows (answer closes it); dispose it after that statement.</summary>
        private static Timer AnswerModals(Action<Form> answer)
        {
            // Unlike CloseModalsSoon, this timer never stops itself and answers every modal on
            // every tick, so an answer that leaves a form open is called on it again 300 ms later.
            Timer answerer = new Timer();
            answerer.Interval = 300;
            answerer.Tick += delegate
            {
                // ToList snapshots the modals, because an answer that closes a form changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    answer(f);
            };
            answerer.Start();
            return answerer;
        }

        [Fact]
        public void TaskManagerFiltersItsTasksShowsAMessagesDetailsCompletesATaskAndPrintsTheList()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelTaskManager manager = new PanelTaskManager();
                manager.Dock = DockStyle.Fill;
                host.Controls.Add(manager);
                manager.Initialize();
                PanelTaskManagerTasks tasks = Field<PanelTaskManagerTasks>(manager, "pnlTasks");
                Func<string, Button> bar = name => (Button)Field<FlowLayoutPanel>(manager, "pnlButtons").Controls[name];
                // With the default Active filter, four rows are listed and the incomplete counter
                // reads 4.
                Assert.Equal(4, tasks.dgvTasks.RowCount);   // the active tasks and messages (filter: Active)
                Assert.Equal("4", Field<Label>(tasks, "lblIncomplete").Text);
                // Shift index 2 leaves one row, Offer fluids; index 0 is chosen again before the
                // next steps.
                Field<ComboBox>(tasks, "cmbShift").SelectedIndex = 2;   // Evening (15:00-23:00)
                Assert.Equal("Offer fluids", tasks.dgvTasks[tasks.GetColumnIndex("Description"), 0].Value.ToString());
                Assert.Equal(1, tasks.dgvTasks.RowCount);
                Field<ComboBox>(tasks, "cmbShift").SelectedIndex = 0;

                string subject = null;
                // CurrentRow selects by index in the current list. Details opens a modal whose
                // subject is copied out before the form is closed.
                tasks.CurrentRow = 3;   // Review fall risk, a workflow task
                using (AnswerModals(f => { subject = Field<TextBox>(f, "txtSubject").Text; f.Close(); }))
                    bar("btnDetails").PerformClick();
                Assert.Equal("Review fall risk for Bernard Cole", subject);

                Field<ComboBox>(tasks, "cmbStatus").SelectedItem = "Incomplete";
                tasks.CurrentRow = 0;   // Weigh resident
                // Setting OK closes the completion dialog as confirmed. Under the Incomplete
                // filter the completed task drops out, leaving three rows and a total of 3.
                using (AnswerModals(f => f.DialogResult = DialogResult.OK))
                    bar("btnComplete").PerformClick();
                Assert.Equal(3, tasks.dgvTasks.RowCount);
                Assert.Equal("3", Field<Label>(tasks, "lblTotal").Text);
                Field<ComboBox>(tasks, "cmbStatus").SelectedItem = "All";
                // With All chosen, the completed task is the first row and its status reads
                // Completed.
                Assert.Equal("Completed", tasks.dgvTasks[tasks.GetColumnIndex("TaskStatus"), 0].Value.ToString());

                string printed = null;
                // The print dialog is read through its controls' text, which must include the
                // list's title and the message-type summary.
                using (AnswerModals(f => { printed = string.Join(" ", MainWindow.All(f).Select(c => c.Text)); f.Close(); }))
                    bar("btnPrintList").PerformClick();
                Assert.Contains("Task List", printed);
                Assert.Contains("Messages, Tasks", printed);

                // the task completed above is listed under Completed, no longer under Active; the filter starts with every resident
                // status ticked, so it saves as it opens (a refused save closes the dialog unsaved); only Discharged lists no in-house task
                Func<Action<Form>, IEnumerable<string>> filtered = choose =>
                {
                    // Only the first frmTaskManagerFilter is answered: Tag marks it, so a later
                    // tick closes it if it is still open, and any other modal is closed at once.
                    // BeginInvoke queues the Save click on the dialog's message loop, so the click
                    // runs after this tick handler has returned.
                    using (AnswerModals(f => { if (!(f is frmTaskManagerFilter) || f.Tag != null) { f.Close(); return; }
                        f.Tag = "answered"; choose(f); f.BeginInvoke(new Action(Field<Button>(f, "btnSave").PerformClick)); }))
                        bar("btnFilter").PerformClick();
                    // The rows are read after the dialog has closed, by the Description column.
                    return tasks.dgvTasks.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[tasks.GetColumnIndex("Description")].Value.ToString()).ToList();
                };
                // Active alone leaves out the task completed above, Completed alone lists it, and
                // clearing the five status boxes named on the last line leaves the list empty.
                Assert.DoesNotContain("Weigh resident", filtered(f => { Field<CheckBox>(f, "cbxActive").Checked = true; Field<CheckBox>(f, "cbxCompleted").Checked = false; }));
                Assert.Contains("Weigh resident", filtered(f => { Field<CheckBox>(f, "cbxActive").Checked = false; Field<CheckBox>(f, "cbxCompleted").Checked = true; }));
                Assert.Empty(filtered(f => { foreach (string box in new[] { "cbxInHouse", "cbxReferral", "cbxPreadmit", "cbxLOA", "cbxHospital" }) Field<CheckBox>(f, box).Checked = false; }));
            }
        }

        [Fact]
        public void MessageNeedsRecipientSubjectAndText()
        {
            // Initialize(0) opens a blank message. Validate takes the subject and the text and
            // returns one string naming each missing part, or an empty string when nothing is
            // missing.
            frmManualMessage message = new frmManualMessage();
            message.Initialize(0);
            string errors = message.Validate("", "hello");
            Assert.Contains("recipient", errors);
            Assert.Contains("subject", errors);
            message.Recipients.Rows.Add("U2", "Nora Nurse");
            Assert.Equal("", message.Validate("Lunch", "Menu changed"));
        }

        [Fact]
        public void MessageSentToTheNurseIsListedInHerInbox()
        {
            frmManualMessage message = new frmManualMessage();
            message.Initialize(0);
            // Each recipient row is an ID code and a display name: here one user and one role.
            message.Recipients.Rows.Add("U1", "Ada Admin");
            message.Recipients.Rows.Add("B1", "Role: Charge Nurse");   // the nurse holds the role
            Field<TextBox>(message, "txtSubject").Text = "Lunch menu";
            Field<TextBox>(message, "txtMessage").Text = "Soup and salad today.";
            // btnSend_Click is called through reflection because the form is never shown.
            typeof(frmManualMessage).GetMethod("btnSend_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(message, new object[] { message, EventArgs.Empty });

            // The nurse's context goes into the cache, so the inbox below loads that user's
            // messages; the constructor restores the administrator for the next test.
            SecurityContext nurse = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, nurse.Login("nurse", "nurse123", 1));
            Cache.SetCacheObject("SecurityContext", nurse);
            using (Form host = new Form())
            {
                host.Show();
                pnlInboxFilter inbox = new pnlInboxFilter();
                host.Controls.Add(inbox);
                inbox.ShowInbox(0);
                // Single requires the sent message to be listed exactly once, with the sender's
                // name.
                DataRowView sent = Field<DataView>(inbox.Controls.OfType<PanelInbox>().Single(), "dvData").Cast<DataRowView>().Single(r => (string)r["Subject"] == "Lunch menu");
                Assert.Equal("Ada Admin", sent["Sender"]);
                frmMessageDetail detail = new frmMessageDetail();
                detail.Initialize(Convert.ToInt32(sent["EMRWFMessageID"]));
                Assert.Equal("Soup and salad today.", Field<TextBox>(detail, "txtMessage").Text);
            }
            // The server's MessageSelect, called with the nurse's key, must list it too.
            Assert.Contains(new Velreto.Server.EMR().MessageSelect(1, 0, 0, 1, 0, 0, nurse.GenerateKey()).Tables[0].Rows.Cast<DataRow>(), r => (string)r["Subject"] == "Lunch menu");
        }

        /// <summary>The care groups screen as the EMR menu opens it (unit North, shift Day, role Charge Nurse come first).</summary>
        private static PanelCareGroups CareGroups(Form host)
        {
            // Each call builds a new panel, so a second call shows what the server stored.
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            PanelCareGroups panel = new PanelCareGroups();
            host.Controls.Add(panel);
            panel.Initialize();
            return panel;
        }

        private static List<CtrlCareGroup> GroupControls(PanelCareGroups panel)
        {
            // Every control in panelGroups is cast to CtrlCareGroup, so a control of any other
            // type there would throw.
            Panel groups = Field<Panel>(Field<PanelCareGroupAssignment>(panel, "panelCareGroupAssignment1"), "panelGroups");
            return groups.Controls.Cast<CtrlCareGroup>().ToList();
        }

        [Fact]
        public void CareGroupAddedToTheActiveTemplateComesBackWithItsUserWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCareGroups panel = CareGroups(host);
                Assert.Equal("Active template: Weekday halls", Field<Label>(panel, "lblTemplate").Text);
                Assert.Contains("Hall A", GroupControls(panel).Select(g => g.txtGroupName.Text));
                PanelCareGroupAssignment assignment = Field<PanelCareGroupAssignment>(panel, "panelCareGroupAssignment1");
                Field<Velreto.Client.Common.VelretoButton>(assignment, "btnAddGroup").PerformClick();
                // A group added on screen has EMRCareGroupID 0 until it is saved; Single requires
                // exactly one such unsaved group.
                CtrlCareGroup added = GroupControls(panel).Single(g => g.EMRCareGroupID == 0);
                added.txtGroupName.Text = "Garden wing";
                // User 2 is chosen by value; after the reload the combo shows that user's name.
                added.cmbUser.SelectedValue = 2;
                Assert.True(assignment.btnSave.Enabled);
                assignment.btnSave.PerformClick();

                // The reloaded group carries an ID above 0 from the save.
                CtrlCareGroup back = GroupControls(CareGroups(host)).Single(g => g.txtGroupName.Text == "Garden wing");
                Assert.True(back.EMRCareGroupID > 0);
                Assert.Equal("Nora Nurse", back.cmbUser.Text);
            }
        }

        [Fact]
        public void CareGroupWithoutAUserIsNotSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCareGroups panel = CareGroups(host);
                PanelCareGroupAssignment assignment = Field<PanelCareGroupAssignment>(panel, "panelCareGroupAssignment1");
                Field<Velreto.Client.Common.VelretoButton>(assignment, "btnAddGroup").PerformClick();
                GroupControls(panel).Single(g => g.EMRCareGroupID == 0).txtGroupName.Text = "No nurse hall";
                using (CloseModalsSoon())
                    assignment.btnSave.PerformClick();
                // The refused group stays on screen with Save enabled, and a reloaded screen does
                // not list it.
                Assert.True(assignment.btnSave.Enabled, "the unsaved group stays to be corrected");
                Assert.DoesNotContain("No nurse hall", GroupControls(CareGroups(host)).Select(g => g.txtGroupName.Text));
            }
        }

        [Fact]
        public void CareGroupTemplateAddedIsListedForItsUnitShiftAndRoleOnly()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCareGroups panel = CareGroups(host);
                DataSet ds = Field<DataSet>(panel, "dsResidentManager");
                using (frmCareGroupTemplateAdmin admin = new frmCareGroupTemplateAdmin())
                {
                    // The panel's data set, its Roles and Shifts tables and three IDs set the
                    // scope the template belongs to; the query below uses a different combination
                    // and must not list it.
                    admin.Initialize(ds, ds.Tables["Roles"], ds.Tables["Shifts"], 1, 1, 101);
                    admin.Show();
                    Field<Velreto.Client.Common.VelretoButton>(admin, "btnTemplateAdd").PerformClick();
                    Field<TextBox>(admin, "txtTemplateName").Text = "Holiday cover";
                    Field<TextBox>(admin, "txtDescription").Text = "Short staffed days";
                    // After the save, the new template is listed, selected and shown in the name
                    // box, and the assignment panel is visible for its groups.
                    Field<Velreto.Client.Common.VelretoButton>(admin, "btnTemplateSave").PerformClick();
                    Velreto.Client.Common.VelretoListView list = Field<Velreto.Client.Common.VelretoListView>(admin, "lstTemplates");
                    Assert.Contains("Holiday cover", list.Items.Cast<Telerik.WinControls.UI.ListViewDataItem>().Select(i => i.Text));
                    Assert.Equal("Holiday cover", list.SelectedItem.Text);
                    Assert.Equal("Holiday cover", Field<TextBox>(admin, "txtTemplateName").Text);
                    Assert.True(Field<PanelCareGroupAssignment>(admin, "panelCareGroupAssignment1").Visible);
                }
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                // Queried straight from the server for another combination of the same call's
                // arguments.
                DataSet other = new Velreto.Server.EMR().EMRCareGroupsAssignment_Select(sc.OrgUnitID, 101, 2, 1, sc.GenerateKey());
                Assert.DoesNotContain("Holiday cover", other.Tables["Templates"].Rows.Cast<DataRow>().Select(r => r["TemplateName"].ToString()));
            }
        }

        [Fact]
        public void ResidentAssignedToAGroupComesBackThereAndARemovedMemberReturnsToTheList()
        {
            using (FormCareGroupManager manager = new FormCareGroupManager())
            {
                // The manager opens with one unassigned resident and groups 11 and 12.
                manager.Initialize(101, 1, 1, 1);
                manager.Show();
                Panel assignees = Field<Panel>(manager, "panelAssignees");
                CtrlCareGroupAssignee cole = assignees.Controls.Cast<CtrlCareGroupAssignee>().Single();
                Assert.Equal("Cole, Bernard", cole.ResidentName);
                // RaiseOnAssign fires the assignee's assign event for group 12: the resident
                // leaves the assignee list and becomes that group's only row, resident 2, and Save
                // is enabled.
                cole.RaiseOnAssign(12, "Hall B");
                Assert.Empty(assignees.Controls);
                Panel groups = Field<Panel>(manager, "panelGroups");
                CtrlCareGroupGroup hallB = groups.Controls.Cast<CtrlCareGroupGroup>().Single(g => g.EMRCareGroupID == 12);
                Assert.Equal(new[] { 2 }, hallB.dt.Rows.Cast<DataRow>().Select(r => (int)r["ResidentID"]).ToArray());
                Assert.True(Field<Velreto.Client.Common.VelretoButton>(manager, "btnSave").Enabled);

                // Baker's delete button in Hall A sends her back to the list to be assigned
                CtrlCareGroupGroup hallA = groups.Controls.Cast<CtrlCareGroupGroup>().Single(g => g.EMRCareGroupID == 11);
                Panel members = Field<Panel>(hallA, "panelMembers");
                // RaiseOnDelete fires the member's delete event: the group's table empties and the
                // resident is the only assignee again.
                members.Controls.Cast<CtrlCareGroupMember>().Single().RaiseOnDelete();
                Assert.Equal(0, hallA.dt.Rows.Count);
                Assert.Equal("Baker, Alice", assignees.Controls.Cast<CtrlCareGroupAssignee>().Single().ResidentName);
                // Saved, so a second manager with the same arguments must show group 12 still
                // holding resident 2.
                Field<Velreto.Client.Common.VelretoButton>(manager, "btnSave").PerformClick();
            }
            using (FormCareGroupManager again = new FormCareGroupManager())
            {
                again.Initialize(101, 1, 1, 1);
                CtrlCareGroupGroup hallB = Field<Panel>(again, "panelGroups").Controls.Cast<CtrlCareGroupGroup>().Single(g => g.EMRCareGroupID == 12);
                Assert.Equal(new[] { 2 }, hallB.dt.Rows.Cast<DataRow>().Select(r => (int)r["ResidentID"]).ToArray());
            }
        }

        [Fact]
        public void ServerClockReadInTheServersZoneLeavesNoOffsetSoEntryDatesAreTheMachinesTime()
        {
            // tsOffset is static and shared, so the old value is put back in finally whatever the
            // assertion does.
            TimeSpan before = Cache.tsOffset;
            try
            {
                // SetOffset sets the difference between the server clock and this machine's clock;
                // read in the server's zone, it must be under two minutes either way.
                Cache.SetOffset();
                // a new chart document's entry date is DateTime.Now + tsOffset (frmDocView)
                Assert.True(Math.Abs(Cache.tsOffset.TotalMinutes) < 2, "offset " + Cache.tsOffset);
            }
            finally
            {
                Cache.tsOffset = before;
            }
        }

        [Fact]
        public void CareGroupDeletedIsGoneWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCareGroups panel = CareGroups(host);
                // One group is added and then deleted, so the reloaded count must equal this one.
                int before = GroupControls(panel).Count;
                PanelCareGroupAssignment assignment = Field<PanelCareGroupAssignment>(panel, "panelCareGroupAssignment1");
                Field<Velreto.Client.Common.VelretoButton>(assignment, "btnAddGroup").PerformClick();
                CtrlCareGroup added = GroupControls(panel).Single(g => g.EMRCareGroupID == 0);
                added.txtGroupName.Text = "Short stay";
                added.cmbUser.SelectedValue = 1;
                assignment.btnSave.PerformClick();

                CtrlCareGroup saved = GroupControls(panel).Single(g => g.txtGroupName.Text == "Short stay");
                // the group's delete button, once its "Delete Care Group?" box is answered Yes
                typeof(PanelCareGroupAssignment).GetMethod("group_OnDelete", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(assignment, new object[] { saved, EventArgs.Empty });
                // Save after the delete sends it to the server.
                assignment.btnSave.PerformClick();
                List<string> names = GroupControls(CareGroups(host)).Select(g => g.txtGroupName.Text).ToList();
                Assert.DoesNotContain("Short stay", names);
                Assert.Contains("Hall A", names);
                Assert.Equal(before, names.Count);
            }
        }

        /// <summary>A facility settings page (chart filters, permanent record) as the menu opens it.</summary>
        private static T SettingsPage<T>(Form host) where T : PanelChartFilterAdmin, new()
        {
            // The new() constraint lets one helper build both settings panels;
            // PanelPermRecordAdmin fits it because it derives from PanelChartFilterAdmin. The host
            // is shown before Initialize here.
            T panel = new T();
            host.Controls.Add(panel);
            host.Show();
            panel.Initialize();
            return panel;
        }

        private static DataRow SettingsOf(PanelChartFilterAdmin panel, int DocumentTypeID)
        {
            // Assert.Single fails unless exactly one filter row has that document type, and
            // returns that row.
            return Assert.Single(Field<DataTable>(panel, "mdtFilters").Select("DocumentTypeID = " + DocumentTypeID));
        }

        private static void Choose(PanelChartFilterAdmin panel, int DocumentTypeID)
        {
            // Sets the current cell on the grid row bound to that type. With no match the
            // selection stays as it was; with several matches the last one wins.
            DataGridView grid = Field<DataGridView>(panel, "dgvTypes");
            foreach (DataGridViewRow row in grid.Rows)
                if (Convert.ToInt32(((DataRowView)row.DataBoundItem)["DocumentTypeID"]) == DocumentTypeID)
                    grid.CurrentCell = row.Cells[0];
        }

        [Fact]
        public void ChartFilterSetForADocumentTypeComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                PanelChartFilterAdmin panel = SettingsPage<PanelChartFilterAdmin>(host);
                Choose(panel, 1);
                // Changing a setting puts the panel in edit mode. These three come back as
                // FilterType 1, FilterCount 14 and FilterUnit 1.
                Field<CheckBox>(panel, "chkFilter").Checked = true;
                Field<NumericUpDown>(panel, "numCount").Value = 14;
                Field<ComboBox>(panel, "cboUnit").SelectedIndex = 1;
                Assert.True(panel.EditMode);
                Field<Button>(panel, "btnSave").PerformClick();
                Assert.False(panel.EditMode);
            }
            using (Form host = new Form())
            {
                DataRow saved = SettingsOf(SettingsPage<PanelChartFilterAdmin>(host), 1);
                Assert.Equal(new[] { 1, 14, 1 }, new[] { saved["FilterType"], saved["FilterCount"], saved["FilterUnit"] }.Select(Convert.ToInt32));
            }
        }

        [Fact]
        public void PermanentRecordChoicesForADocumentTypeComeBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                PanelPermRecordAdmin panel = SettingsPage<PanelPermRecordAdmin>(host);
                Choose(panel, 2);
                // Initial ticked and filter cleared; the reloaded row holds IncludeInitial 1,
                // FilterType -1 and FilterCount 0.
                Field<CheckBox>(panel, "chkInitial").Checked = true;
                Field<CheckBox>(panel, "chkFilter").Checked = false;
                Field<Button>(panel, "btnSave").PerformClick();
            }
            using (Form host = new Form())
            {
                DataRow saved = SettingsOf(SettingsPage<PanelPermRecordAdmin>(host), 2);
                Assert.Equal(1, Convert.ToInt32(saved["IncludeInitial"]));
                Assert.Equal(-1, Convert.ToInt32(saved["FilterType"]));
                Assert.Equal(0, Convert.ToInt32(saved["FilterCount"]));
            }
        }

        [Fact]
        public void BackUpDocumentsTickedAndClearedComeBackWhenTheScreenOpensAgain()
        {
            // one ctrlEMRBUDocument per document type and group (a group's name ends in " (G)")
            Func<Form, Dictionary<string, ctrlEMRBUDocument>> open = host =>
            {
                PanelEMRBUDocumentFilter panel = new PanelEMRBUDocumentFilter();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // ToDictionary keys each row by its label, so two rows with the same label would
                // throw.
                return Field<Panel>(panel, "pnlDocuments").Controls.OfType<ctrlEMRBUDocument>().ToDictionary(d => Field<Label>(d, "lblDocument").Text);
            };
            // Ticks a row for back-up with a count and a mode index; index -1 leaves no mode
            // chosen.
            Action<ctrlEMRBUDocument, string, int> backUp = (document, count, mode) =>
            {
                Field<CheckBox>(document, "chkNoBackUp").Checked = false;
                Field<TextBox>(document, "txtBackupCount").Text = count;
                Field<ComboBox>(document, "cmbMode").SelectedIndex = mode;
            };
            using (Form host = new Form())
            {
                var documents = open(host);
                // Starting state: Weekly Weight is backed up with a count of 30, and the group is
                // not backed up.
                Assert.False(Field<CheckBox>(documents["Weekly Weight"], "chkNoBackUp").Checked);
                Assert.Equal("30", Field<TextBox>(documents["Weekly Weight"], "txtBackupCount").Text);
                Assert.True(Field<CheckBox>(documents["Quarterly Review (G)"], "chkNoBackUp").Checked);
                Field<CheckBox>(documents["Weekly Weight"], "chkNoBackUp").Checked = true;
                // Mode -1 is refused by isValid in a modal box, which the timer closes.
                backUp(documents["Quarterly Review (G)"], "12", -1);
                using (CloseModalsSoon())
                    Assert.False(documents["Quarterly Review (G)"].isValid());   // no mode chosen
                backUp(documents["Quarterly Review (G)"], "12", 2);
                // host.Controls[0] is the filter panel, the only control open adds to the host.
                Field<Button>(host.Controls[0], "btnSave").PerformClick();
            }
            using (Form host = new Form())
            {
                var documents = open(host);
                Assert.True(Field<CheckBox>(documents["Weekly Weight"], "chkNoBackUp").Checked);
                Assert.False(Field<CheckBox>(documents["Quarterly Review (G)"], "chkNoBackUp").Checked);
                Assert.Equal("12", Field<TextBox>(documents["Quarterly Review (G)"], "txtBackupCount").Text);
                Assert.Equal(2, Field<ComboBox>(documents["Quarterly Review (G)"], "cmbMode").SelectedIndex);
                // A row that was not touched is still backed up, so the save changed only the rows
                // edited.
                Assert.False(Field<CheckBox>(documents["Nursing Admission Assessment"], "chkNoBackUp").Checked);
                // the back-up download (StandaloneTests) reads this filter too: put it back
                backUp(documents["Weekly Weight"], "30", 2);
                Field<CheckBox>(documents["Quarterly Review (G)"], "chkNoBackUp").Checked = true;
                Field<Button>(host.Controls[0], "btnSave").PerformClick();
            }
        }

        [Fact]
        public void TaskAddedToTheLibraryComesBackWithItsTypeAndCategory()
        {
            using (Form host = new Form())
            {
                PanelEMRTaskLibrary panel = new PanelEMRTaskLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                // New clears the fields for a new library task. Type index 1 is stored as Tasktype
                // 1 with the description Uncommon.
                Field<Button>(panel, "btnNew").PerformClick();
                Field<TextBox>(panel, "txtDescription").Text = "Turn resident at night";
                Field<ComboBox>(panel, "cboType").SelectedIndex = 1;
                Field<TextBox>(panel, "txtCategory").Text = "Skin";
                Field<Button>(panel, "btnSave").PerformClick();
                Assert.False(panel.EditMode);
            }
            using (Form host = new Form())
            {
                PanelEMRTaskLibrary panel = new PanelEMRTaskLibrary();
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                DataRow saved = Assert.Single(Field<DataTable>(panel, "mdtTasks").Select("Description = 'Turn resident at night'"));
                Assert.Equal(1, Convert.ToInt32(saved["Tasktype"]));
                Assert.Equal("Uncommon", saved["TaskTypeDesc"]);
                Assert.Equal("Skin", saved["xEMRTaskCategory"]);

                // one row per task: its Edit shows it below, its Delete (Yes) removes it; a task of a task set offers no Delete
                var items = Field<Panel>(panel, "pnlTasks").Controls.OfType<Velreto.Client.EMROrders.CtrlTaskLibraryItem>().ToDictionary(i => Field<Label>(i, "lblTask").Text);
                // Each library row shows its type, and a task that belongs to a task set hides its
                // Delete button.
                Assert.Equal("Uncommon", Field<Label>(items["Turn resident at night"], "lblType").Text);
                Assert.False(Field<Button>(items["Weigh resident"], "btnDelete").Visible);
                // The row's create-task menu item loads that task into the edit fields.
                Field<ToolStripMenuItem>(items["Turn resident at night"], "createTaskToolStripMenuItem").PerformClick();
                Assert.Equal("Turn resident at night", Field<TextBox>(panel, "txtDescription").Text);
                string frequency = null;   // Map Frequency: the task's recurrence
                // The frequency dialog is modal, so this timer reads the recurrence text from the
                // first line of its list and closes it; the timer is disposed once the click
                // returns.
                Timer read = new Timer();
                read.Interval = 200;
                read.Tick += delegate
                {
                    Form f = Application.OpenForms.OfType<Velreto.Client.EMROrders.frmOrderFrequency>().FirstOrDefault();
                    // Ticks before the dialog appears return early.
                    if (f == null) return;
                    frequency = Field<ListView>(f, "lvFrequency").Items[0].SubItems[1].Text;
                    f.Close();
                };
                read.Start();
                Field<ToolStripMenuItem>(items["Skin assessment"], "editFrequencyToolStripMenuItem").PerformClick();
                read.Dispose();
                Assert.Equal("Occurs every Mon, Thu effective 01/01/2024 at 10:00 AM", frequency);
                // Delete asks for confirmation; answering Yes removes the row from the task table.
                using (AnswerYesSoon())
                    Field<Button>(items["Turn resident at night"], "btnDelete").PerformClick();
                Assert.Empty(Field<DataTable>(panel, "mdtTasks").Select("Description = 'Turn resident at night'"));
            }
        }
    }
}
