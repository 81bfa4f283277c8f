/*
 * Drives the billing inquiry panels and their detail forms inside a shown host Form, with the
 * cache pointed at the fixture's server URL and primed with a logged-in security context, a client
 * context and an empty panel list before every test. The first test runs a one-month A/R inquiry
 * and cross-checks its rows against the resident ledger panel's charges for the same range. It
 * then opens the A/R detail, GL detail and claim detail forms for the one row that has a payment.
 * The second test walks dashboard, task list, account view and back, recognising each step by the
 * panel list holding exactly one panel of the expected type. Private fields and handlers are
 * reached by reflection through Field and Call, so a renamed designer field fails at run time, not
 * at compile time.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Billing;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Billing inquiries: the resident's A/R inquiry with its detail windows, and the collections
    /// dashboard, task list and account view.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingInquiryTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs again before each one and
        /// every test starts from the same cache state.
        /// </summary>
        public BillingInquiryTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // Cache is static and outlives a single test, so each entry is created only when
            // absent. SetCacheObject then replaces its value on every run.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            // Every later server call depends on this login; the assertion stops the test here if
            // it fails, instead of failing later with a less clear error.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            // The panels read the selected resident from this cache entry.
            Cache.SetCacheObject("ClientContext", resident);
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            // A fresh list for each test is needed because navigation is asserted with
            // Assert.Single on this list. A panel left over from an earlier test would make those
            // assertions fail.
            Cache.SetCacheObject("PanelList", new ArrayList());
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField searches only the runtime type, so a private field declared on a base class
            // is not found. A missing name gives null here and surfaces as a
            // NullReferenceException. A field of another type throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // Exceptions thrown by the invoked handler arrive wrapped in
            // TargetInvocationException. An overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        [Fact]
        public void ARInquiryOfTheMonthListsTheLedgersChargesWithWhatWasPaidAndOpensEachChargesDetail()
        {
            // The panels sit on a real Form that is shown, so their controls exist with handles
            // when the grids are bound and the buttons are clicked.
            using (Form host = new Form())
            {
                PanelARInquiry inquiry = new PanelARInquiry();
                host.Controls.Add(inquiry);
                host.Show();
                inquiry.Initialize();
                // The pickers are set through the Control base class's Text, so the test does not
                // depend on the picker's concrete type.
                Field<Control>(inquiry, "dtpcBeginDate").Text = "06/01/2024";
                Field<Control>(inquiry, "dtpcEndDate").Text = "06/30/2024";
                // PerformClick runs the Go handler synchronously, so dvGridData is filled by the
                // next line.
                Field<Button>(inquiry, "btnGo").PerformClick();

                // Billing history, detail: one row per charge, the same days and amounts as the resident ledger's charges.
                DataView rows = Field<DataView>(inquiry, "dvGridData");
                // The ledger panel is used only as a second source for the same month's charges;
                // it shares the host but is never shown on its own.
                PanelResidentLedger ledger = new PanelResidentLedger();
                host.Controls.Add(ledger);
                ledger.Initialize();
                Field<Control>(ledger, "dtpcBeginDate").Text = "06/01/2024";
                Field<Control>(ledger, "dtpcEndDate").Text = "06/30/2024";
                Field<Button>(ledger, "btnGo").PerformClick();
                // Keeps ledger rows with Type 1 whose service date falls in the queried month.
                var charges = Field<DataSet>(ledger, "dsData").Tables["DetailInfo"].Rows.Cast<DataRow>()
                    .Where(r => (int)r["Type"] == 1 && ((DateTime)r["ServiceDate"]).Year == 2024 && ((DateTime)r["ServiceDate"]).Month == 6);
                // Both sides become "MM/dd amount" strings and are sorted, so row order is ignored
                // but duplicates still count. For example, a 250 charge becomes a string ending in
                // "250.00" on each side.
                Assert.Equal(charges.Select(r => ((DateTime)r["ServiceDate"]).ToString("MM/dd") + " " + ((decimal)r["Amount"]).ToString("0.00")).OrderBy(s => s),
                    rows.Cast<DataRowView>().Select(r => ((DateTime)r["BeginDate"]).ToString("MM/dd") + " " + ((decimal)r["ChargeAmount"]).ToString("0.00")).OrderBy(s => s));
                // Both expected texts use ToString("C") with the current culture, as the labels
                // do. Total 500 against a balance of 300 means 200 was paid.
                Assert.Equal(500m.ToString("C"), Field<Label>(inquiry, "lblTotalCharge").Text);
                Assert.Equal(300m.ToString("C"), Field<Label>(inquiry, "lblBalance").Text);

                // The paid charge's detail windows, as its context menu opens them.
                int paid = (int)rows.Cast<DataRowView>().Single(r => (decimal)r["PaymentAmount"] > 0)["ARID"];
                using (frmARInquiryDetail detail = new frmARInquiryDetail())
                {
                    Assert.True(detail.Initialize(paid, 0));
                    // The detail grid for that charge must hold exactly one Charge and one Payment
                    // transaction; sorting makes their order irrelevant.
                    Assert.Equal(new[] { "Charge", "Payment" }, ((DataTable)Field<DataGridView>(detail, "dgList").DataSource).Rows.Cast<DataRow>().Select(r => r["TransType"].ToString()).OrderBy(s => s));
                }
                using (frmGLDetailInquiry gl = new frmGLDetailInquiry())
                {
                    Assert.True(gl.Initialize(paid));
                    DataTable lines = (DataTable)Field<DataGridView>(gl, "dgList").DataSource;
                    // The GL lines for the charge must balance: summed debits equal summed
                    // credits.
                    Assert.Equal(lines.Rows.Cast<DataRow>().Sum(r => (decimal)r["Debit"]), lines.Rows.Cast<DataRow>().Sum(r => (decimal)r["Credit"]));
                }
                // The claims DataSet is fetched in-process from the server billing class with a
                // key from the logged-in context, then handed to the form, which only displays it.
                DataSet claims = new Velreto.Server.Billing().GetARInquiryDetail_Claims(paid, 0, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                using (frmARClaimDetail claim = new frmARClaimDetail())
                {
                    claim.Initialize(claims);
                    Assert.Equal(1, Field<DataGridView>(claim, "dgList").Rows.Count);
                }
            }
        }

        [Fact]
        public void CollectionsDashboardOpensATasksListWhoseAccountOpensInTheAccountViewAndBackReturnsToTheList()
        {
            using (Form host = new Form())
            {
                // This is the same list instance the cache holds, and every navigation assertion
                // reads its contents.
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                PanelCollectionsDashboard dashboard = new PanelCollectionsDashboard();
                host.Controls.Add(dashboard);
                host.Show();
                // The dashboard is added by hand as the starting panel. After each later click the
                // list holds exactly one panel of the next type.
                panels.Add(dashboard);
                dashboard.Initialize(0, 0);

                // The Due count of the first past-due letter task: its list of accounts, each ticked for a letter.
                DataGridView tasks = Field<DataGridView>(dashboard, "dgTasks");
                // Single throws unless exactly one dashboard task carries this description.
                int letter = tasks.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["TaskDescription"].Value.ToString() == "First past-due letter").Index;
                // The click handler is called directly with the Due column's index and the task's
                // row, as a click on that cell would.
                Call(dashboard, "dgTasks_CellClick", tasks, new DataGridViewCellEventArgs(tasks.Columns["Due"].Index, letter));
                PanelCollectionsTaskList list = Assert.IsType<PanelCollectionsTaskList>(Assert.Single(panels.Cast<object>()));
                DataView accounts = Field<DataView>(list, "dv");
                // The order of the names is asserted here, not just the set of names.
                Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, accounts.Cast<DataRowView>().Select(r => r["ResidentName"].ToString()));
                Assert.All(accounts.Cast<DataRowView>(), r => Assert.Equal(1, (int)r["Letter"]));
                Assert.True(Field<Button>(list, "btnBatchLetter").Visible);

                // A click on Baker's name opens her account: its balance and its tasks.
                DataGridView grid = Field<Telerik.WinControls.UI.RadGridView>(list, "rgvList");
                // DataGridView's protected OnCellClick is invoked by reflection to raise CellClick
                // on row 0, the first account, in its name column.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["ResidentName"].Index, 0) });
                PanelCollectionsAcctView account = Assert.IsType<PanelCollectionsAcctView>(Assert.Single(panels.Cast<object>()));
                Assert.Contains("Baker, Alice", Field<Label>(account, "lblAccount").Text);
                // One label carries both the account's name and its balance.
                Assert.Contains(300m.ToString("C"), Field<Label>(account, "lblAccount").Text);
                Assert.Equal(2, ((DataTable)Field<DataGridView>(account, "dgTasks").DataSource).Rows.Count);
                // She has no follow-up task, so Follow Up (which works through them) is not offered.
                Assert.False(Field<Button>(account, "btnFollowUp").Enabled);

                // Back: the same task's list again.
                Field<Button>(account, "btnBack").PerformClick();
                // Back must again leave exactly one task list in the panel list, still holding the
                // same two accounts.
                PanelCollectionsTaskList again = Assert.IsType<PanelCollectionsTaskList>(Assert.Single(panels.Cast<object>()));
                Assert.Equal(2, Field<DataView>(again, "dv").Count);

                // Dunn's account: Follow Up works through its two follow-up tasks (each completed with a note); the view reads the account again.
                PanelCollectionsAcctView dunn = new PanelCollectionsAcctView();
                // This view is not added to the panel list, so it is driven only through
                // SetPanelData and its own buttons.
                host.Controls.Add(dunn);
                DataTable none = null;
                dunn.SetPanelData(ref none, "", 3, 3, 4, 0, 0, 2, "", null);
                // The account starts with four tasks; two of them are the follow-ups the loop
                // below completes.
                Assert.Equal(4, ((DataTable)Field<DataGridView>(dunn, "dgTasks").DataSource).Rows.Count);
                Assert.True(Field<Button>(dunn, "btnFollowUp").Enabled);
                // This is a WinForms Timer, whose Tick runs on the UI thread through the message
                // loop. That loop keeps pumping while a modal dialog is open, so the timer can
                // answer the follow-up form while PerformClick is still blocked.
                using (Timer answer = new Timer())
                {
                    answer.Interval = 200;
                    answer.Tick += delegate
                    {
                        frmCollectionFollowUpSave frm = Application.OpenForms.OfType<frmCollectionFollowUpSave>().FirstOrDefault(f => f.Visible);
                        // Ticks before a dialog opens, or between two dialogs, do nothing. The
                        // timer is never stopped inside the handler, so it answers each follow-up
                        // form in turn, two here.
                        if (frm == null) return;
                        Field<ComboBox>(frm, "cmbAction").SelectedIndex = 2;
                        Field<TextBox>(frm, "txtNote").Text = "Paid in full";
                        Field<Button>(frm, "btnSave").PerformClick();
                    };
                    answer.Start();
                    // This call returns only after the follow-up loop ends, and the using block
                    // then disposes the timer.
                    Field<Button>(dunn, "btnFollowUp").PerformClick();
                }
                // The task count drops from four to two, one for each follow-up saved.
                Assert.Equal(2, ((DataTable)Field<DataGridView>(dunn, "dgTasks").DataSource).Rows.Count);
                // Each saved follow-up leaves one note carrying the text entered, so two notes
                // match.
                Assert.Equal(2, ((DataTable)Field<DataGridView>(dunn, "dgNotes").DataSource).Select("Note = 'Paid in full'").Length);
            }
        }
    }
}
