using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Billing;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Billing entry batches: manual A/R entries through post and finish into the resident ledger.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingEntryTests
    {
        /// <summary>
        /// Runs before every test. Keys are registered only when absent because the cache is
        /// static, and PanelList always starts empty so Single sees only this test's panels. The
        /// three support lists are registered under the name of the call given for each.
        /// </summary>
        public BillingEntryTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ServiceSupport"))
                Cache.AddtoCache("ServiceSupport", "GetServiceSupport", 0);
            if (!Cache.CheckCacheExists("ClinicianSupport"))
                Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0);
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList());
            // The finish steps export their report to temp\ beside the program before filing it.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
        }

        /// <summary>
        /// Reads an instance field by name, public or not, from owner's runtime type; an unknown
        /// name leaves GetField null and the call throws, failing the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Selects the item whose text matches exactly, ignoring case; when none matches, the index
        /// is -1 and the assertion fails with the wanted text as its message.
        /// </summary>
        private static void Choose(ComboBox list, string text)
        {
            list.SelectedIndex = list.FindStringExact(text);
            Assert.True(list.SelectedIndex >= 0, text);
        }

        [Fact]
        public void ManualAREntriesOfAResidentPostAgainstTheBatchTotalsAndReachTheLedger()
        {
            using (Form host = new Form())
            {
                // The start panel collects the counted totals: two transactions and 135.50. The
                // post step later compares the entered lines against them.
                PanelManualAR start = new PanelManualAR();
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                Field<Control>(start, "dtpcBatchDate").Text = "08/05/2024";
                Field<TextBox>(start, "txtNumTrans").Text = "2";
                Field<TextBox>(start, "txtUnits").Text = "2";
                Field<TextBox>(start, "txtQuantity").Text = "2";
                Field<TextBox>(start, "txtTotalAmount").Text = "$135.50";
                Field<TextBox>(start, "txtNotes").Text = "August supplies";
                Field<Button>(start, "btnNext").PerformClick();
                PanelManualARDetail detail = Assert.IsType<PanelManualARDetail>(Assert.Single(panels.Cast<object>()));
                // The batch number that Next left on the detail panel is used by the entry form,
                // the reload and the final open-batch check.
                int batch = Field<int>(detail, "ProcessManualARID");

                // Cole's two entries, as Add Entries opens them: a bed charge to Medicaid, a CR assessment to his private pay.
                using (frmARManualEntry entry = new frmARManualEntry(batch, new DateTime(2024, 8, 5), 2, "Cole, Bernard"))
                {
                    entry.Show();
                    // alLines holds the form's entry lines in order, and the first two are filled
                    // here.
                    ARManualQuickControl[] lines = Field<ArrayList>(entry, "alLines").Cast<ARManualQuickControl>().ToArray();
                    Choose(lines[0].cmbPayor, "Medicaid");
                    Choose(lines[0].cmbGroup, "Room and Board");
                    Choose(lines[0].cmbService, "7 - Bed Charge");
                    lines[0].txtAmount.Text = "100.00";
                    Choose(lines[1].cmbPayor, "Private");
                    Choose(lines[1].cmbGroup, "Room and Board");
                    Choose(lines[1].cmbService, "16 - CR Assessment");
                    lines[1].txtAmount.Text = "35.5O";
                    // An amount typed with a letter O is refused, not saved as 0.00.
                    Assert.Contains("Line 2: Amount must be numeric", lines[1].IsValid(2));
                    lines[1].txtAmount.Text = "35.50";
                    Field<Button>(entry, "btnSave").PerformClick();
                    // DialogResult OK after Save shows that the form accepted both lines and
                    // closed its dialog as saved.
                    Assert.Equal(DialogResult.OK, entry.DialogResult);
                }
                // Initialize reloads the detail grid from the server, so the check below reads the
                // stored entries rather than the form's copies.
                detail.Initialize(batch, start);
                DataTable entered = ((DataView)Field<DataGridView>(detail, "dgDetail").DataSource).Table;
                // Each row is reduced to service, amount with two decimals and payor, then sorted,
                // so the check does not depend on the order in which the server returns rows.
                Assert.Equal(new[] { "Bed Charge:100.00:Medicaid", "CR Assessment:35.50:Private" },
                    entered.Rows.Cast<DataRow>().Select(r => r["ServiceName"] + ":" + Convert.ToDecimal(r["ChargeAmount"]).ToString("0.00") + ":" + r["InsuranceName"]).OrderBy(s => s).ToArray());

                // Two entries of 135.50 against the totals counted: no difference, so the batch may be posted.
                Field<Button>(detail, "btnNext").PerformClick();
                PanelManualARPost post = Assert.IsType<PanelManualARPost>(Assert.Single(panels.Cast<object>()));
                // Worked totals: 100.00 plus 35.50 gives 135.50 over 2 entries, and the counted
                // 135.50 less 135.50 leaves 0. The expected texts are built with ToString("C") in
                // the current culture, so they follow the same currency format.
                Assert.Equal("2", Field<Label>(post, "lblNumTransAuto").Text);
                Assert.Equal(135.50m.ToString("C"), Field<Label>(post, "lblAmountAuto").Text);
                Assert.Equal(0m.ToString("C"), Field<Label>(post, "lblAmountDiff").Text);
                Assert.True(Field<Button>(post, "btnPost").Enabled);
                Field<Button>(post, "btnPost").PerformClick();
                PanelManualARFinish finish = Assert.IsType<PanelManualARFinish>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                // Finish puts the start panel back as the only entry in PanelList, and the posted
                // batch no longer appears among its open batches.
                Assert.Same(start, Assert.Single(panels.Cast<object>()));
                Assert.DoesNotContain(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>(),
                    r => (int)r.Cells["ProcessManualARID"].Value == batch);
            }

            // Cole's ledger now holds the two posted charges.
            DataView rows = ColesLedgerOfAugust();
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Bed Charge" && (decimal)r["Amount"] == 100m);
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "CR Assessment" && (decimal)r["Amount"] == 35.50m);
        }

        [Fact]
        public void ManualChargeAdjustmentPicksTheChargePostsAgainstTheBatchTotalsAndLowersTheLedger()
        {
            using (Form host = new Form())
            {
                // The adjustment batch counts one Charge Detail adjustment totalling -25.00.
                PanelManualAdjustment start = new PanelManualAdjustment();
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                Field<Control>(start, "dtpcBatchDate").Text = "08/14/2024";
                Choose(Field<ComboBox>(start, "cmbBatchType"), "Charge Detail");
                Field<TextBox>(start, "txtTotalAdjustments").Text = "1";
                Field<TextBox>(start, "txtTotalAmount").Text = "-25.00";
                Field<Button>(start, "btnNext").PerformClick();
                PanelManualAdjustmentDetail detail = Assert.IsType<PanelManualAdjustmentDetail>(Assert.Single(panels.Cast<object>()));

                // Cole's charge of 06/01 on invoice INV-2407, as Add opens the A/R pick, then its adjustment of -25.00.
                using (FormARSelect pick = new FormARSelect())
                {
                    // Go lists the charges of the chosen invoice, and Select takes the current
                    // one: charge 9004 of 250.00.
                    pick.Initialize(2);
                    pick.Show();
                    Choose(Field<ComboBox>(pick, "cmbInvoice"), "INV-2407");
                    Field<Button>(pick, "btnGo").PerformClick();
                    Field<Button>(pick, "btnSelect").PerformClick();
                    Assert.Equal(9004, pick.ARID);
                    Assert.Equal(250m, pick.ChargeAmount);
                    // Its payor bills by rate/category code (ShowCodeOption), so Add then opens the code pick: Intermediate.
                    Assert.Equal(1, pick.ShowCodeOption);
                    using (frmSelectRateCat code = new frmSelectRateCat())
                    {
                        // Moving the RateCat table's currency manager to position 1 makes its
                        // second row current before Select takes it.
                        code.Initialize(pick.ARID, 0);
                        code.Show();
                        code.BindingContext[Field<DataSet>(code, "dsDetail").Tables["RateCat"]].Position = 1;
                        Field<Button>(code, "btnSelect").PerformClick();
                        Assert.Equal("Ohio Medicaid - Intermediate", code.TripleName);
                        // SaveAdjustment is private, so it is found with NonPublic flags and
                        // invoked with five values: 2, the charge's ARID, -25, a description built
                        // from the picked service, and the chosen cross-reference id. A result of
                        // 0 or more is taken as saved.
                        MethodInfo save = detail.GetType().GetMethod("SaveAdjustment", BindingFlags.Instance | BindingFlags.NonPublic);
                        Assert.True((int)save.Invoke(detail, new object[] { 2, pick.ARID, -25m, "Charge Adjustment - " + pick.Service, code.XREFInsuranceServiceLocationID }) >= 0);
                    }
                }
                // Initialize reloads the detail for the batch id the panel holds. Exactly one row
                // must come back, and it keeps the cross-reference passed to SaveAdjustment, 12
                // here.
                detail.Initialize(Field<int>(detail, "ProcessManualAdjustmentID"), start, 0);
                Assert.Equal(12, Assert.Single(Field<DataSet>(detail, "dsDetail").Tables["ManualAdjustmentDetail"].Rows.Cast<DataRow>())["XREFInsuranceServiceLocationID"]);

                // One adjustment of -25.00 against the totals counted: no difference, so the batch may be posted.
                Field<Button>(detail, "btnNext").PerformClick();
                PanelManualAdjustmentPost post = Assert.IsType<PanelManualAdjustmentPost>(Assert.Single(panels.Cast<object>()));
                // lblTotals is indexed [row, column]. Row 0 holds counts and row 1 amounts, and
                // column 2 is the difference, so the counted -25.00 less the entered -25.00 gives
                // 0.
                Label[,] totals = Field<Label[,]>(post, "lblTotals");
                Assert.Equal("1", totals[0, 1].Text);
                Assert.Equal((-25m).ToString("C"), totals[1, 1].Text);
                Assert.Equal(0m.ToString("C"), totals[1, 2].Text);
                Assert.True(Field<Button>(post, "btnPost").Enabled);
                Field<Button>(post, "btnPost").PerformClick();
                PanelManualAdjustmentFinish finish = Assert.IsType<PanelManualAdjustmentFinish>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                Assert.Same(start, Assert.Single(panels.Cast<object>()));
                // The only batch of this test has been finished, so the open-batches grid has no
                // rows left.
                Assert.Empty(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>());
            }

            // The ledger takes the adjustment off Cole's balance.
            DataView rows = ColesLedgerOfAugust();
            // The -25.00 adjustment reaches the ledger as a row of Type 2 with a positive amount
            // of 25.
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Charge Adjustment - Room and Board" && (int)r["Type"] == 2 && (decimal)r["Amount"] == 25m);
        }

        /// <summary>
        /// Episode 2's ledger over the month in which the entry batches of these tests are dated.
        /// </summary>
        private static DataView ColesLedgerOfAugust()
        {
            return Ledger(2, "08/01/2024", "08/31/2024");
        }

        /// <summary>
        /// Replaces ClientContext with one set to EpisodeID before the ledger panel initializes,
        /// types the range into the two date controls as text, and clicks Go to fill dvGridData.
        /// </summary>
        private static DataView Ledger(int EpisodeID, string BeginDate, string EndDate)
        {
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(EpisodeID, 0);
            // This leaves ClientContext set to EpisodeID for any later code that reads it.
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                PanelResidentLedger ledger = new PanelResidentLedger();
                host.Controls.Add(ledger);
                host.Show();
                ledger.Initialize();
                Field<Control>(ledger, "dtpcBeginDate").Text = BeginDate;
                Field<Control>(ledger, "dtpcEndDate").Text = EndDate;
                Field<Button>(ledger, "btnGo").PerformClick();
                // Returned from inside the using block, the view is read by callers after the host
                // is disposed; only its data rows are used.
                return Field<DataView>(ledger, "dvGridData");
            }
        }

        [Fact]
        public void AncillaryChargesOfAResidentArePricedPostAgainstTheBatchTotalsAndReachTheLedger()
        {
            using (Form host = new Form())
            {
                PanelServiceChargeBatch batches = new PanelServiceChargeBatch();
                host.Controls.Add(batches);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(batches);
                batches.Initialize();
                // Add starts a new batch whose counted totals are two charges, quantity 2 and
                // 165.00. Save stores it, and Details moves to the detail step.
                Field<Button>(batches, "btnAdd").PerformClick();
                Field<Control>(batches, "dtpcEntryDate").Text = "08/19/2024";
                Field<Control>(batches, "dtpcServiceDate").Text = "08/19/2024";
                Field<TextBox>(batches, "txtTotalCharges").Text = "2";
                Field<TextBox>(batches, "txtTotalQuantity").Text = "2";
                Field<TextBox>(batches, "txtTotalAmount").Text = "165.00";
                Field<TextBox>(batches, "txtDescription").Text = "Therapy week 34";
                Field<Button>(batches, "btnSave").PerformClick();
                Field<Button>(batches, "btnDetails").PerformClick();
                PanelServiceChargeDetail detail = Assert.IsType<PanelServiceChargeDetail>(Assert.Single(panels.Cast<object>()));
                int batch = Field<int>(detail, "BatchID");

                // Cole's quick entry, as Add Entries opens it: the therapy group's two services, with minutes.
                DataSet services = new DataSet("ServiceDS");
                // frmServiceEntry receives the services as a DataSet, so the list returned by
                // GetServiceList is added to one.
                services.Tables.Add(Velreto.Client.Common.BillingUtil.GetServiceList());
                using (frmServiceEntry entry = new frmServiceEntry())
                {
                    // Opened for episode 2 with the batch's row fetched straight from the server;
                    // GenerateKey is called anew for each server call.
                    entry.Initialize(2, "Cole, Bernard", "2", new SqlDateTime(2024, 3, 1), SqlDateTime.Null,
                        new Velreto.Server.Billing().GetServiceChargeBatchSingle(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()),
                        0, false, services, batch, "", null);
                    entry.Show();
                    // Choosing the Therapy group fills htControls with one line per service of the
                    // group, keyed from 0 in the order checked below.
                    Choose(Field<ComboBox>(entry, "cmbServiceGroup"), "Therapy");
                    Hashtable lines = Field<Hashtable>(entry, "htControls");
                    Assert.Equal("31 - Occupational Therapy", ((ServiceQuickControl)lines[0]).cmbService.Text);
                    Assert.Equal("30 - Physical Therapy", ((ServiceQuickControl)lines[1]).cmbService.Text);
                    ((ServiceQuickControl)lines[0]).txtMinutes.Text = "30";
                    ((ServiceQuickControl)lines[1]).txtMinutes.Text = "45";
                    Field<Button>(entry, "btnSave").PerformClick();
                    // A Saved value above zero is taken to mean the lines were stored.
                    Assert.True(entry.Saved > 0);
                }
                // Reloads the detail panel so that Next posts the charges just saved by the entry
                // form.
                detail.Initialize(batch, batches);

                // The server prices each charge: 80.00 and 85.00 against the 165.00 counted, so the batch may be posted.
                Field<Button>(detail, "btnNext").PerformClick();
                PanelServiceChargePost post = Assert.IsType<PanelServiceChargePost>(Assert.Single(panels.Cast<object>()));
                Label[,] totals = Field<Label[,]>(post, "lblTotals");
                // Row 0 counts 2 charges, and row 2 holds amounts: 80.00 plus 85.00 gives 165.00,
                // which leaves a difference of 0 against the counted total.
                Assert.Equal("2", totals[0, 1].Text);
                Assert.Equal(165m.ToString("C"), totals[2, 1].Text);
                Assert.Equal(0m.ToString("C"), totals[2, 2].Text);
                Assert.True(Field<Button>(post, "btnPost").Enabled);
                Field<Button>(post, "btnPost").PerformClick();
                PanelServiceChargeFinish finish = Assert.IsType<PanelServiceChargeFinish>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                Assert.Same(batches, Assert.Single(panels.Cast<object>()));
            }

            DataView rows = ColesLedgerOfAugust();
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Occupational Therapy" && (decimal)r["Amount"] == 80m);
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Physical Therapy" && (decimal)r["Amount"] == 85m);
        }

        [Fact]
        public void AnAncillaryChargeOfSeveralUnitsIsPricedAtItsQuantityTimesTheServicesPrice()
        {
            using (Form host = new Form())
            {
                PanelServiceChargeBatch batches = new PanelServiceChargeBatch();
                host.Controls.Add(batches);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(batches);
                batches.Initialize();
                Field<Button>(batches, "btnAdd").PerformClick();
                Field<Control>(batches, "dtpcEntryDate").Text = "08/26/2024";
                Field<Control>(batches, "dtpcServiceDate").Text = "08/26/2024";
                Field<TextBox>(batches, "txtTotalCharges").Text = "1";
                Field<TextBox>(batches, "txtTotalQuantity").Text = "2";
                Field<TextBox>(batches, "txtTotalAmount").Text = "160.00";
                // The counted totals are one charge, quantity 2 and 160.00.
                Field<Button>(batches, "btnSave").PerformClick();
                // Saved, its total shows in dollars (the start command's LANG=en_US.UTF-8, README), so the batch edits and saves again
                Assert.Equal("$160.00", Field<TextBox>(batches, "txtTotalAmount").Text);
                // Edit and then Save, with the text now formatted as currency, must succeed and
                // still show $160.00, so the formatted text is read back as the same amount.
                Field<Button>(batches, "btnEdit").PerformClick();
                Field<Button>(batches, "btnSave").PerformClick();
                Assert.Equal("$160.00", Field<TextBox>(batches, "txtTotalAmount").Text);
                Field<Button>(batches, "btnDetails").PerformClick();
                // After Details, PanelList[0] is the detail step; its BatchID identifies the batch
                // the entry form writes to.
                int batch = Field<int>(Assert.IsType<PanelServiceChargeDetail>(((ArrayList)Cache.GetCacheObject("PanelList"))[0]), "BatchID");

                // Two units of occupational therapy (80.00 each) for Baker.
                DataSet services = new DataSet("ServiceDS");
                services.Tables.Add(Velreto.Client.Common.BillingUtil.GetServiceList());
                using (frmServiceEntry entry = new frmServiceEntry())
                {
                    entry.Initialize(1, "Baker, Alice", "1", new SqlDateTime(2024, 1, 15), SqlDateTime.Null,
                        new Velreto.Server.Billing().GetServiceChargeBatchSingle(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()),
                        0, false, services, batch, "", null);
                    entry.Show();
                    Choose(Field<ComboBox>(entry, "cmbServiceGroup"), "Therapy");
                    ServiceQuickControl line = (ServiceQuickControl)Field<Hashtable>(entry, "htControls")[0];
                    Assert.Equal("31 - Occupational Therapy", line.cmbService.Text);
                    // Two units at occupational therapy's 80.00 give the 160.00 the server is
                    // expected to store.
                    line.txtQuantity.Text = "2";
                    line.txtMinutes.Text = "30";
                    // the first clinician (Ada Admin) after the list's blank entry, which stands for none
                    Field<ComboBox>(entry, "cmbClinician").SelectedIndex = 1;
                    Field<Button>(entry, "btnSave").PerformClick();
                }
                // Read straight from the server, so the stored amount and clinician are checked
                // rather than the form's values.
                DataTable charges = new Velreto.Server.Billing().GetServiceChargeDetail(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["ServiceChargeDetail"];
                Assert.Equal(160m, (decimal)Assert.Single(charges.Rows.Cast<DataRow>())["Amount"]);
                // ClinicianID 1 belongs to the entry chosen at index 1 of the clinician list.
                Assert.Equal(1, charges.Rows[0]["ClinicianID"]);

                // The charge edited in its line control below the list: physical therapy instead (the service the HCPCS code chooser sets), priced again.
                PanelServiceChargeDetail detail = (PanelServiceChargeDetail)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                detail.Initialize(batch, batches);
                DataGridView grid = Field<DataGridView>(detail, "dgDetail");
                // Making a cell of the first row current selects the charge that ctrlCharge edits.
                // SetDropDowns(30) then sets its service to 30 before btnSaveCharge stores it.
                grid.CurrentCell = grid.Rows[0].Cells["ServiceName"];
                Field<CtrlAncillaryCharge>(detail, "ctrlCharge").SetDropDowns(30);
                Field<Button>(detail, "btnSaveCharge").PerformClick();
                charges = new Velreto.Server.Billing().GetServiceChargeDetail(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["ServiceChargeDetail"];
                Assert.Equal(30, Assert.Single(charges.Rows.Cast<DataRow>())["ServiceID"]);
                // Repriced at the unchanged quantity: 2 times physical therapy's 85.00 gives
                // 170.00.
                Assert.Equal(170m, (decimal)charges.Rows[0]["Amount"]);

                // The panel's Code chooser (hcpcs.txt beside the program): a code, then a description, typed key by key narrow the list, the focus staying in the box.
                string before = Environment.CurrentDirectory;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                try
                {
                    using (FormServiceCodeChoose chooser = new FormServiceCodeChoose("hcpcs", detail, new DateTime(2024, 8, 26), ""))
                    {
                        chooser.Show();
                        DataView codes = Field<DataView>(chooser, "dvCode");
                        TextBox description = Field<TextBox>(chooser, "txtDescription");
                        TextBox code = Field<TextBox>(chooser, "txtCode");
                        description.Focus();
                        // Each character goes in through SelectedText, followed by DoEvents, so
                        // the box changes one keystroke at a time. Focus is checked after every
                        // character, with the text so far as the message.
                        foreach (char c in "gait") { description.SelectedText = c.ToString(); Application.DoEvents(); Assert.True(description.Focused, description.Text); }
                        Assert.Equal("97116", Assert.Single(codes.Cast<DataRowView>())["Code"]);
                        // The description is cleared first so that its filter does not also narrow
                        // the code search.
                        description.Clear();
                        code.Focus();
                        foreach (char c in "97530") { code.SelectedText = c.ToString(); Application.DoEvents(); Assert.True(code.Focused, code.Text); }
                        Assert.Equal("97530", Assert.Single(codes.Cast<DataRowView>())["Code"]);
                        // Select takes it: occupational therapy (97530's service)
                        Field<Button>(chooser, "btnSelect").PerformClick();
                        // Select writes service 31 into the detail panel's cmbService, whose
                        // SelectedValue is the service id.
                        Assert.Equal(31, Field<ComboBox>(detail, "cmbService").SelectedValue);
                    }
                }
                finally { Environment.CurrentDirectory = before; }
            }
        }

        [Fact]
        public void UnbilledAncillaryCorrectionOfTheChosenResidentSavesTheEditedChargeIntoItsList()
        {
            // Registers the support list this screen uses and sets ClientContext to episode 1, the
            // resident whose unbilled charges are listed.
            if (!Cache.CheckCacheExists("ResidentActivitySupport"))
                Cache.AddtoCache("ResidentActivitySupport", "GetResidentActivitySupport", 0);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                PanelAncillaryCorrection corrections = new PanelAncillaryCorrection();
                host.Controls.Add(corrections);
                host.Show();
                corrections.Initialize();
                Field<Control>(corrections, "dtpcBeginDate").Text = "11/01/2026";
                Field<Control>(corrections, "dtpcEndDate").Text = "12/31/2026";
                Field<Button>(corrections, "btnGo").PerformClick();
                DataView list = Field<DataView>(corrections, "dvData");
                // FindIndex gives the row's position in the view's current order. The grid's
                // binding context for that view is moved there so that Edit opens that charge.
                int row = list.Cast<DataRowView>().ToList().FindIndex(r => r["Description"].ToString() == "OT session");
                Field<DataGridView>(corrections, "dgDetail").BindingContext[list].Position = row;
                Field<Button>(corrections, "btnEdit").PerformClick();
                Field<TextBox>(corrections, "txtQuantity").Text = "3";
                Field<Button>(corrections, "btnSave").PerformClick();

                // dvData is read again after Save. The edited charge must now hold quantity 3 and
                // still carry its service name.
                DataRowView saved = Field<DataView>(corrections, "dvData").Cast<DataRowView>().Single(r => r["Description"].ToString() == "OT session");
                Assert.Equal(3, saved["Quantity"]);
                Assert.Equal("Occupational Therapy", saved["ServiceName"].ToString());
            }
        }

        [Fact]
        public void CreateGLBatchGathersTheGLLinesWithTheirErrorsPostsAndListsTheBatchAsPosted()
        {
            using (Form host = new Form())
            {
                PanelCreateGL start = new PanelCreateGL();
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                Field<Control>(start, "dtpcBeginDate").Text = "07/01/2024";
                Field<Control>(start, "dtpEndDate").Text = "07/31/2024";
                // Next starts the GL job. The start panel stays current until the job finishes and
                // the post step takes its place.
                Field<Button>(start, "btnNext").PerformClick();
                // A small job: the records are processed while the status is polled, then the batch is made.
                DateTime until = DateTime.Now.AddSeconds(60);
                while (!(panels.Cast<object>().FirstOrDefault() is PanelCreateGLPost) && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                PanelCreateGLPost post = Assert.IsType<PanelCreateGLPost>(Assert.Single(panels.Cast<object>()));
                DataSet batch = Field<DataSet>(post, "dsData");
                int id = Field<int>(post, "ProcessGLID");
                // The batch's GLDate is the end of the chosen range.
                Assert.Equal(new DateTime(2024, 7, 31), (DateTime)batch.Tables["BatchInfo"].Rows[0]["GLDate"]);
                // The GL lines balance and each carries the cycle start; an error opens the error report first.
                Assert.Equal(batch.Tables["DetailInfo"].Rows.Cast<DataRow>().Sum(r => (decimal)r["Debit"]), batch.Tables["DetailInfo"].Rows.Cast<DataRow>().Sum(r => (decimal)r["Credit"]));
                Assert.All(batch.Tables["DetailInfo"].Rows.Cast<DataRow>(), r => Assert.Equal(new DateTime(2024, 7, 1), (DateTime)r["SummaryDate"]));
                Assert.NotEmpty(batch.Tables["ErrorInfo"].Rows.Cast<DataRow>());
                // The GL lines include errors, so the report chooser is expected at index 1.
                Assert.Equal(1, Field<ComboBox>(post, "cmbReport").SelectedIndex);
                Field<Button>(post, "btnPost").PerformClick();
                PanelCreateGLFinish finish = Assert.IsType<PanelCreateGLFinish>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                Assert.Same(start, Assert.Single(panels.Cast<object>()));
                // Back on the start panel, dvGridData lists the new batch by the ProcessGLID the
                // post step held.
                Assert.Contains(Field<DataView>(start, "dvGridData").Cast<DataRowView>(), r => (int)r["BatchID"] == id);
            }
        }

        [Fact]
        public void RetroRunOfTheEpisodesWhoseRateChangedPostsTheDifferenceToTheLedgerAndEmptiesTheList()
        {
            // The facility runs retro by hand (Auto Adjustments: Manual) while this test runs.
            SetRetroProcessFlag(0);
            // The finally block sets the flag to 1 even when an assertion fails, so later tests
            // find that value in place.
            try
            {
                using (Form host = new Form())
                {
                    PanelRetro retro = new PanelRetro();
                    host.Controls.Add(retro);
                    host.Show();
                    ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                    panels.Add(retro);
                    retro.Initialize();
                    // dgInvalid lists the episodes whose rate changed, and episode 1's resident
                    // must be among them.
                    DataView invalid = (DataView)Field<DataGridView>(retro, "dgInvalid").DataSource;
                    Assert.Contains(invalid.Cast<DataRowView>(), r => r["ResidentName"].ToString() == "Baker, Alice");
                    // Today's date is typed as the retro date, which is the day the ledger read
                    // below looks at.
                    Field<Control>(retro, "dtpcRetroDate").Text = DateTime.Today.ToString("MM/dd/yyyy");
                    Field<Button>(retro, "btnRetro").PerformClick();

                    PanelRetroPost post = Assert.IsType<PanelRetroPost>(Assert.Single(panels.Cast<object>()));
                    DataTable lines = Field<DataSet>(post, "dsRetro").Tables["RetroDetail"];
                    // The post step holds one retro line per episode listed on the retro panel.
                    Assert.Equal(invalid.Count, lines.Rows.Count);
                    Field<Button>(post, "btnPost").PerformClick();
                    // After Post, Cancel reads Finish; clicking it returns to the retro panel,
                    // whose list is then empty.
                    Assert.Equal("Finish", Field<Button>(post, "btnCancel").Text);
                    Field<Button>(post, "btnCancel").PerformClick();
                    Assert.Same(retro, Assert.Single(panels.Cast<object>()));
                    Assert.Empty((DataView)Field<DataGridView>(retro, "dgInvalid").DataSource);
                }
            }
            finally
            {
                SetRetroProcessFlag(1);
            }

            // Baker's June room and board went from 250.00 to 265.00 a day: 30 days, 450.00 more, on the adjustment date.
            DataView rows = Ledger(1, DateTime.Today.ToString("MM/dd/yyyy"), DateTime.Today.ToString("MM/dd/yyyy"));
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Retro Room and Board" && (decimal)r["Amount"] == 450m);
        }

        /// <summary>
        /// Reads the facility's billing options for the logged-in user's org unit, sets
        /// RetroProcessFlag on the first Options row, and writes the whole set back. Each server
        /// call uses a newly generated key.
        /// </summary>
        private static void SetRetroProcessFlag(int Flag)
        {
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Maintenance maintenance = new Velreto.Server.Maintenance();
            DataSet options = maintenance.GetFacilityAdmin_Billing(context.OrgUnitID, context.GenerateKey());
            options.Tables["Options"].Rows[0]["RetroProcessFlag"] = Flag;
            maintenance.SetFacilityAdmin_Billing(options, context.GenerateKey());
        }

        [Fact]
        public void ImportedChargeFileIsReadIntoTheBatchPostedAndReachesTheLedger()
        {
            // GetTempFileName creates an empty file with a unique name, and the charge lines are
            // then written over it, header first.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "ResidentNumber,ServiceID,ServiceDate,Quantity,Amount\r\n1002,30,09/03/2024,1,70.00\r\n1002,31,09/04/2024,2,110.00\r\n");
            using (Form host = new Form())
            {
                PanelImportCharge start = new PanelImportCharge();
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                Field<Control>(start, "dtpcBatchDate").Text = "09/05/2024";
                Field<TextBox>(start, "txtFile").Text = file;
                // Process reads the file into a batch dated from dtpcBatchDate and moves to the
                // post step.
                Field<Button>(start, "btnProcess").PerformClick();

                // Both lines come back as the batch's charges, named by the server, without errors.
                PanelImportChargePost post = Assert.IsType<PanelImportChargePost>(Assert.Single(panels.Cast<object>()));
                DataSet data = Field<DataSet>(post, "dsData");
                Assert.Equal(new DateTime(2024, 9, 5), (DateTime)data.Tables["BatchInfo"].Rows[0]["BatchDate"]);
                // Amounts stay as the file gives them, so the two units of service 31 come to
                // 110.00, not a price times quantity. The rows name episode 2's resident, whose
                // ledger is read below.
                Assert.Equal(new[] { "Cole:Occupational Therapy:110.00", "Cole:Physical Therapy:70.00" },
                    data.Tables["DetailInfo"].Rows.Cast<DataRow>().Select(r => r["LastName"] + ":" + r["ServiceName"] + ":" + Convert.ToDecimal(r["Amount"]).ToString("0.00")).OrderBy(x => x).ToArray());
                Assert.Empty(data.Tables["ErrorInfo"].Rows);
                Field<Button>(post, "btnPost").PerformClick();
                PanelImportChargeFinish finish = Assert.IsType<PanelImportChargeFinish>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                Assert.Same(start, Assert.Single(panels.Cast<object>()));
            }
            // The file is deleted once the panels have finished with it.
            System.IO.File.Delete(file);

            // Episode 2's ledger over the month in which the imported charges are dated.
            DataView rows = Ledger(2, "09/01/2024", "09/30/2024");
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Physical Therapy" && (decimal)r["Amount"] == 70m);
            Assert.Contains(rows.Cast<DataRowView>(), r => r["Description"].ToString().Trim() == "Occupational Therapy" && (decimal)r["Amount"] == 110m);
        }
    }
}
