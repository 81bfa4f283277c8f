/*
 * Drives the resident fund screens and fund report classes end to end: each test hosts a WinForms
 * panel in a shown Form, sets its private controls through reflection, presses buttons with
 * PerformClick, and follows the wizard to the next visible panel. It then checks grids, labels,
 * report formula text and the rows handed to report tables, and reads the server fixture's call
 * log. All tests share the process-wide Cache, which the constructor fills with a logged-in
 * security context and an empty panel list before every test, so that order matters. Several tests
 * post into the same seeded resident data, so totals are compared with values read just before the
 * action rather than with fixed amounts.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.ResidentFund;
using Velreto.Client.ResidentFundReport;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Resident funds and their reports against the server stand-in, logged in as the
    /// administrator at Maple Grove: a resident's fund information, a batch entered, detailed,
    /// posted and finished, interest processing and posting, 1099 interest, the import of fund
    /// transactions, and the fund reports run from their parameters.
    /// </summary>
    [Collection("ServerStandIn")]
    public class ResidentFundTests
    {
        /// <summary>
        /// Fixture shared by every test in the "ServerStandIn" collection; its Url points the
        /// client at the server and its Log records the server calls the tests look for.
        /// </summary>
        private readonly ServerStandInFixture server;

        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each one. Each cache key is
        /// added only when absent, so repeated construction never adds it twice, and its value is
        /// then replaced.
        /// </summary>
        public ResidentFundTests(ServerStandInFixture server)
        {
            this.server = server;
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            // The login must succeed here, because later GenerateKey calls and every panel read
            // the context stored from this object.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            // A fresh empty list each test keeps panels registered by an earlier test from
            // carrying over.
            Cache.SetCacheObject("PanelList", new ArrayList());
            // The posted reports are exported to temp\ beside the program before they are filed.
            // (Named as the screens name it: base directory + "temp".)
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
        }

        /// <summary>
        /// Reads an instance field by name, public or private. GetField returns null for a
        /// misspelled name, so that fails with a NullReferenceException; a field of another type
        /// fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Asserting Enabled first makes a disabled button fail the test with its own name, rather
        /// than letting the click pass unnoticed and the test fail later on a missing effect.
        /// </summary>
        private static void Click(object owner, string button)
        {
            Button b = Field<Button>(owner, button);
            Assert.True(b.Enabled, button + " is not enabled");
            b.PerformClick();
        }

        /// <summary>
        /// Wizard steps are added to the same host, so the last visible control of the type is the
        /// current step. Last throws when none is visible, which doubles as the check that the step
        /// was reached.
        /// </summary>
        private static T Shown<T>(Control host) where T : Control
        {
            return host.Controls.OfType<T>().Last(c => c.Visible);
        }

        /// <summary>
        /// A WinForms timer ticks on the UI thread, including while a modal loop runs, so every 200
        /// ms it closes each modal form in Application.OpenForms. The list is copied with ToList
        /// first because closing a form changes OpenForms. Callers dispose the timer with using.
        /// </summary>
        private static Timer CloseMessageBoxes()
        {
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.Close();
            };
            closer.Start();
            return closer;
        }

        private static DataTable Rows(ReportDocument report, string table)
        {
            // The Crystal stand-in keeps the rows a report table is given (Table.Data, internal).
            CrystalDecisions.CrystalReports.Engine.Table t = report.Database.Tables[table];
            // The property is internal, hence NonPublic; an unknown table name or a missing
            // property ends in an exception rather than an empty table.
            return (DataTable)t.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t);
        }

        private static string Formula(ReportDocument report, string field)
        {
            // Returns the raw formula text, so string values come back wrapped in single quotes,
            // as the assertions show (for example "'FIN452'").
            return ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects[field].DataSource).Text;
        }

        [Fact]
        public void FundInformationShowsTheResidentsTransactionsWithTheirRunningBalance()
        {
            // The fund panel reads the current resident from the ClientContext cache entry, so it
            // must be stored before Initialize.
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                host.Show();
                PanelResidentFundInformation panel = new PanelResidentFundInformation();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                // The grid lists transactions from the start date on; Update reloads it with the
                // date just typed.
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpStartDate").Text = "06/01/2024";
                Click(panel, "btnUpdate");

                DataView view = Field<DataView>(panel, "dvTransaction");
                // The balance runs line by line: 100.00 after the first line, then 75.00, so the
                // second line takes 25.00 out.
                Assert.Equal(new[] { "June allowance", "Hair salon" }, view.Cast<DataRowView>().Select(r => r["DetailDesc"].ToString()).Take(2).ToArray());
                Assert.Equal(new[] { 100.00M, 75.00M }, view.Cast<DataRowView>().Select(r => (decimal)r["Balance"]).Take(2).ToArray());
                // Lines other tests add to the resident's batches come after the seeded ones.
                decimal balance = view.Table.Rows.Cast<DataRow>().Sum(r => (decimal)r["Amount"]);
                Assert.Equal(balance, (decimal)view[view.Count - 1]["Balance"]);
                // The label is formatted with the current culture's currency format, which
                // ToString("C") reproduces.
                Assert.Equal(balance.ToString("C"), Field<Label>(panel, "lblCurrentAmount").Text);
                Assert.Equal("Personal Needs", Field<Label>(panel, "lbl1").Text);
            }
        }

        /// <summary>A deposit (type 1) and a PNA withdrawal (type 2, taken out when posted) batch; the fund totals follow.</summary>
        [Theory]
        [InlineData(1, 1)]
        [InlineData(2, -1)]
        public void BatchEnteredWithItsDetailLinesIsPostedAndFinished(int type, int sign)
        {
            // Reads the fund total straight from the server class, bypassing the screens, so the
            // same figure can be taken before and after posting.
            Func<decimal> bakersTotal = () => (decimal)new Velreto.Server.ResidentFund().GetResidentFund_Information(1, 1, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["FundTotal"].Rows[0]["TotalAmount"];
            decimal before = bakersTotal();
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelResidentFundBatch batch = new PanelResidentFundBatch();
                host.Controls.Add(batch);
                Assert.True(batch.Initialize());
                // Add clears the batch form, the fields are filled, then Save stores it. The
                // header's 2 items and 80.00 are set to match the two detail lines below (30.00 +
                // 50.00), so the post screen shows no difference.
                Click(batch, "btnAdd");
                Field<ComboBox>(batch, "cmbTransactionType").SelectedValue = type;
                Field<Velreto.Client.Common.DateTimePickerCustom>(batch, "dtpTransactionDate").Text = "07/01/2024";
                Field<TextBox>(batch, "txtTotalItems").Text = "2";
                Field<TextBox>(batch, "txtTotalAmount").Text = "80.00";
                Field<TextBox>(batch, "txtDescription").Text = "July deposits";
                Field<TextBox>(batch, "txtNotes").Text = "Family gifts";
                Click(batch, "btnSave");
                Assert.Equal("July deposits", Field<TextBox>(batch, "txtDescription").Text);
                // Save assigns the batch number and writes it back into txtBatchNumber; it is what
                // later calls use to find this batch.
                int batchID = int.Parse(Field<TextBox>(batch, "txtBatchNumber").Text);
                // the batch grid names the new batch's transaction type
                Assert.Equal(type == 1 ? "PNA Deposit" : "PNA Withdrawal", Field<DataView>(batch, "dvBatch").Cast<DataRowView>().Single(r => (int)r["FundBatchID"] == batchID)["Description"]);

                Click(batch, "btnDetails");
                PanelResidentFundDetail detail = Shown<PanelResidentFundDetail>(host);
                // Each pass picks the resident's episode, types the amount and adds one detail
                // line, so two lines exist before moving on.
                foreach (var line in new[] { new { Episode = 1, Amount = "30.00" }, new { Episode = 2, Amount = "50.00" } })
                {
                    Field<ComboBox>(detail, "cmbResident").SelectedValue = line.Episode;
                    Field<TextBox>(detail, "txtAmount").Text = line.Amount;
                    Field<TextBox>(detail, "txtDescription").Text = "Gift";
                    Click(detail, "btnAdd");
                }
                Assert.Equal(2, Field<DataView>(detail, "dvDetail").Count);

                Click(detail, "btnNext");
                PanelResidentFundPost post = Shown<PanelResidentFundPost>(host);
                // The differences compare the batch header with its lines: 2 items − 2 lines = 0
                // and 80.00 − 80.00 = 0.00, which is what leaves Post usable.
                Assert.Equal("0", Field<Label>(post, "lblDiffTrans").Text);
                Assert.Equal(0.00M.ToString("C"), Field<Label>(post, "lblDiffAmount").Text);
                // The post screen previews the batch in a report before posting; its FundDetail
                // table holds one row per detail line.
                ReportDocument report = (ReportDocument)Field<CrystalReportViewer>(post, "viewer").ReportSource;
                Assert.Equal(2, Rows(report, "FundDetail").Rows.Count);

                Click(post, "btnPost");
                PanelResidentFundPostFinish finish = Shown<PanelResidentFundPostFinish>(host);
                report = (ReportDocument)Field<CrystalReportViewer>(finish, "viewer").ReportSource;
                Assert.Equal("'FIN452'", Formula(report, "fldNumber"));
                // Both log checks show the finish step really reached the server, both reading the
                // batch and storing the post.
                Assert.Contains("ResidentFund.GetResidentFund_Post", server.Log);
                Assert.Contains("SetResidentFund_Post", server.Log);
                Assert.Contains(batchID.ToString(), string.Join(",", Rows(report, "FundBatch").Rows.Cast<DataRow>().Select(r => r["FundBatchID"].ToString())));
                // The post is stored: the batch's lines come back posted.
                DataTable posted = new Velreto.Server.ResidentFund().GetResidentFund_Post(batchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["FundDetail"];
                Assert.Equal(2, posted.Rows.Count);
                Assert.All(posted.Rows.Cast<DataRow>(), r => Assert.Equal((int)FundTransPostStatus.Posted, Convert.ToInt32(r["PostStatus"])));
                // Amounts come back signed by transaction type: with type 2, sign is −1, so the
                // lines are −30.00 and −50.00.
                Assert.Equal(new[] { 30m * sign, 50m * sign }, posted.Rows.Cast<DataRow>().Select(r => (decimal)r["Amount"]).ToArray());
                // Only the 30.00 line belongs to episode 1, whose total is read, so that total
                // moves by 30 × sign: +30.00 for a deposit and −30.00 for a withdrawal.
                Assert.Equal(before + 30m * sign, bakersTotal());
                // the Resident Fund Balance report answers the posted total too
                Assert.Equal(before + 30m * sign, Convert.ToDecimal(Balances(1).Rows.Cast<DataRow>().Single(r => r["ResidentName"].ToString() == "Baker, Alice")["Balance"]));
            }
        }

        [Fact]
        public void DetailLinesThatDoNotAddUpToTheBatchCannotBePosted()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelResidentFundBatch batch = new PanelResidentFundBatch();
                host.Controls.Add(batch);
                // Initialize's result is not asserted here; the batch panel is only needed as the
                // detail panel's owner.
                batch.Initialize();
                // Seeded batch 1: 2 items for 150.00, detail lines 100.00 and 50.00; add a third.
                PanelResidentFundDetail detail = new PanelResidentFundDetail(1, 1, batch, new DateTime(2024, 6, 3), "June PNA deposits", "");
                host.Controls.Add(detail);
                Assert.True(detail.Initialize());
                Field<ComboBox>(detail, "cmbResident").SelectedValue = 4;
                Field<TextBox>(detail, "txtAmount").Text = "20.00";
                Click(detail, "btnAdd");

                // With the third line the batch has 3 lines for 170.00 against its 2 items and
                // 150.00, so the differences are 2 − 3 = −1 and 150.00 − 170.00 = −20.00, and Post
                // stays disabled.
                PanelResidentFundPost post = new PanelResidentFundPost(1, detail);
                host.Controls.Add(post);
                Assert.True(post.Initialize());
                Assert.Equal("-1", Field<Label>(post, "lblDiffTrans").Text);
                Assert.Equal((-20.00M).ToString("C"), Field<Label>(post, "lblDiffAmount").Text);
                Assert.False(Field<Button>(post, "btnPost").Enabled);
            }
        }

        [Fact]
        public void BatchWithoutItsRequiredFieldsIsNotSaved()
        {
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelResidentFundBatch batch = new PanelResidentFundBatch();
                host.Controls.Add(batch);
                batch.Initialize();
                // The grid count before Add is the baseline; a refused save must leave it
                // unchanged.
                int before = Field<DataView>(batch, "dvBatch").Count;
                Click(batch, "btnAdd");
                // Only the amount is filled, so the required fields are left empty and the save is
                // refused.
                Field<TextBox>(batch, "txtTotalAmount").Text = "12.00";
                Click(batch, "btnSave");
                Assert.Equal(before, Field<DataView>(batch, "dvBatch").Count);
                // The log is split into lines so that no SetResidentFund_Batch call line carries
                // the typed amount.
                Assert.DoesNotContain("12.00", server.Log.Split('\n').Where(l => l.Contains("SetResidentFund_Batch")));
            }
        }

        [Fact]
        public void InterestBatchSavedComesBackAsAPercent()
        {
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelInterestProcessing panel = new PanelInterestProcessing();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                Click(panel, "btnAdd");
                Field<ComboBox>(panel, "cmbFundType").SelectedValue = 1;
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpStartDate").Text = "07/01/2024";
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpEndDate").Text = "09/30/2024";
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpPostDate").Text = "10/01/2024";
                Field<ComboBox>(panel, "cmbInterestType").SelectedValue = 1;
                // A mistyped percent is refused by the check, not failed in the save.
                Field<TextBox>(panel, "txtAmount").Text = "2 5";
                Click(panel, "btnSave");
                Field<TextBox>(panel, "txtAmount").Text = "2.5";
                Field<TextBox>(panel, "txtNotes").Text = "Third quarter";
                Click(panel, "btnSave");

                DataRowView saved = Field<DataView>(panel, "dvInt").Cast<DataRowView>().Single(r => r["Notes"].ToString() == "Third quarter");
                // The percent typed is stored as a fraction: 2.5 becomes 2.5 / 100 = 0.025, and
                // FormatAmount shows it with the "P" format of the current culture.
                Assert.Equal(0.025M, Convert.ToDecimal(saved["Amount"]));
                Assert.Equal(0.025M.ToString("P"), saved["FormatAmount"]);
            }
        }

        [Fact]
        public void InterestBatchIsPreviewedWithItsInterestAndPosted()
        {
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelInterestProcessing panel = new PanelInterestProcessing();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                // The seeded second-quarter Trust batch (1.5 %) is selected first; Next previews it.
                Click(panel, "btnNext");
                PanelInterestPost post = Shown<PanelInterestPost>(host);
                ReportDocument report = (ReportDocument)Field<CrystalReportViewer>(post, "viewer").ReportSource;
                // Only the residents holding that fund get an interest line, in the order the
                // report lists them.
                Assert.Equal(new[] { "Baker, Alice", "Dunn, Clara" }, Rows(report, "FundInterestDetail").Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).ToArray());
                Assert.Equal("'1.5'", Formula(report, "fldAmount"));
                Assert.Equal("'04/01/2024-06/30/2024'", Formula(report, "fldDateRange"));
                Click(post, "btnPost");
                PanelInterestPostFinish finish = Shown<PanelInterestPostFinish>(host);
                Assert.Equal("'FIN454'", Formula((ReportDocument)Field<CrystalReportViewer>(finish, "viewer").ReportSource, "fldNumber"));
            }
        }

        [Fact]
        public void Interest1099BatchIsProcessedAndPosted()
        {
            // The 1099 panel needs the OrgUnitSupport cache entry; it is added only when absent,
            // with the name of its loader.
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelProcess1099Int panel = new PanelProcess1099Int();
                host.Controls.Add(panel);
                // Initialize's result is not asserted; the panel being visible is taken as the
                // sign it loaded.
                panel.Initialize();
                Assert.True(panel.Visible);
                // The year chosen is always the one before the current year, so the report's year
                // formula is built the same way below.
                Field<ComboBox>(panel, "cmbYear").SelectedValue = DateTime.Now.Year - 1;
                Field<TextBox>(panel, "txtMinIntAmt").Text = "10";
                Field<ComboBox>(panel, "cmbFund").SelectedValue = 2;
                Field<ComboBox>(panel, "cmbSortOrder").SelectedValue = 2;
                Click(panel, "btnNext");

                PanelProcess1099IntPost post = Shown<PanelProcess1099IntPost>(host);
                ReportDocument report = (ReportDocument)Field<CrystalReportViewer>(post, "viewer").ReportSource;
                // The post step must show the 1099 interest report class itself, with one row per
                // qualifying resident for the criteria given.
                Assert.IsType<Rpt1099Int>(report);
                Assert.Equal("'" + (DateTime.Now.Year - 1) + "'", Formula(report, "fldYear"));
                Assert.Equal(2, Rows(report, "1099Int").Rows.Count);
                Click(post, "btnPost");
                Assert.Contains("Process1099IntPost", server.Log);
                // Shown throws when the finish step is not visible, so this line is itself the
                // check.
                Shown<PanelProcess1099IntFinish>(host);
            }
        }

        [Fact]
        public void ImportedFundTransactionsArePostedToTheResidents()
        {
            // A unique temp name keeps parallel or repeated runs from sharing a file; finally
            // deletes it even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "fund-import-" + Guid.NewGuid().ToString("N") + ".csv");
            // Each line holds resident number, date, amount and description; the third names a
            // resident number that matches no resident, so it must land in the error table.
            File.WriteAllLines(file, new[] { "1002,07/15/2024,12.50,Birthday card", "1003,07/15/2024,40.00,Refund", "9999,07/15/2024,5.00,Nobody" });
            try
            {
                using (Form host = new Form())
                using (Timer closer = CloseMessageBoxes())
                {
                    host.Show();
                    PanelImportResidentFund panel = new PanelImportResidentFund();
                    host.Controls.Add(panel);
                    Assert.True(panel.Initialize());
                    Field<ComboBox>(panel, "cmbTransactionType").SelectedValue = 1;
                    Field<TextBox>(panel, "txtFile").Text = file;
                    Click(panel, "btnProcess");

                    PanelImportResidentFundPost post = Shown<PanelImportResidentFundPost>(host);
                    DataSet data = Field<DataSet>(post, "dsData");
                    Assert.Equal(2, data.Tables["DetailInfo"].Rows.Count);
                    Assert.Equal(1, data.Tables["ErrorInfo"].Rows.Count);
                    Click(post, "btnPost");
                    Shown<PanelImportResidentFundFinish>(host);
                }
                // After the post the imported line must be stored for the resident; the server log
                // is passed as the failure message to show what was called.
                DataSet info = new Velreto.Server.ResidentFund().GetResidentFund_Information(1, 2, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                Assert.True(info.Tables["FundDetail"].Rows.Cast<DataRow>().Any(r => r["DetailDesc"].ToString() == "Birthday card"), server.Log);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportLinesThatCannotBeUsedGoToTheErrorReport()
        {
            // ReadImportFile is static, so it is tested directly with in-memory resident and
            // transaction-type tables holding only the columns it reads.
            DataTable residents = new DataTable("FundResident");
            residents.Columns.Add("EpisodeID", typeof(int));
            residents.Columns.Add("EpisodeNumber", typeof(string));
            residents.Columns.Add("ResidentNumber", typeof(string));
            residents.Columns.Add("ResidentName", typeof(string));
            residents.Rows.Add(1, "1", "1001", "Baker, Alice");
            DataTable types = new DataTable("FundTransaction");
            types.Columns.Add("FundTransactionID", typeof(int));
            types.Columns.Add("FundID", typeof(int));
            types.Columns.Add("FullDesc", typeof(string));
            types.Rows.Add(2, 1, "PNA Withdrawal");

            DataSet ds = PanelImportResidentFund.ReadImportFile(new[] { "1001,07/02/2024,-15.25,Pharmacy", "", "1001,not a date,5,x", "1001,07/02/2024,abc,x", "1001,07/02/2024", "2002,07/02/2024,1,x", "1001,07/03/2024,-4.75,Stamps" },
                types.Rows[0], residents, new DateTime(2024, 7, 4));

            Assert.Equal(new[] { 1, 7 }, ds.Tables["DetailInfo"].Rows.Cast<DataRow>().Select(r => (int)r["LineNumber"]).ToArray());
            Assert.Equal(new[] { 3, 4, 5, 6 }, ds.Tables["ErrorInfo"].Rows.Cast<DataRow>().Select(r => (int)r["LineNumber"]).ToArray());
            DataRow batch = ds.Tables["BatchInfo"].Rows[0];
            // The batch totals only the lines used: 2 items and −15.25 + −4.75 = −20.00.
            Assert.Equal(2, batch["TotalItems"]);
            Assert.Equal(-20.00M, batch["TotalAmount"]);
            // FundID comes from the transaction type row passed in, whose fund is 1.
            Assert.Equal(1, ds.Tables["DetailInfo"].Rows[0]["FundID"]);
        }

        [Fact]
        public void FundReportIsChosenOnTheReportScreenByFundAndTransactionType()
        {
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            using (Form host = new Form())
            {
                host.Show();
                Velreto.Client.Report.PanelSelectReport select = new Velreto.Client.Report.PanelSelectReport();
                host.Controls.Add(select);
                // The report screen is registered as the only panel in the list.
                Cache.SetCacheObject("PanelList", new ArrayList { select });
                select.Initialize(11);
                Field<ComboBox>(select, "cmbCategory").SelectedValue = 11;
                ListBox reports = Field<ListBox>(select, "lstReport");
                // FindIndex returns −1 when the name is missing, which leaves nothing selected and
                // makes Next fail.
                reports.SelectedIndex = reports.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == "Resident Fund Transaction Summary");
                Click(select, "btnNext");

                Velreto.Client.Report.PanelCriteria criteria = Shown<Velreto.Client.Report.PanelCriteria>(host);
                // The criteria panel keeps its parameter controls in a hashtable keyed by
                // parameter name.
                Velreto.Client.Report.CtrlTransactionType fundOrType = (Velreto.Client.Report.CtrlTransactionType)Field<Hashtable>(criteria, "htControls")["Fund or Transaction Type"];
                ComboBox fund = Field<ComboBox>(fundOrType, "cmbFund");
                ComboBox type = Field<ComboBox>(fundOrType, "cmbTransaction");
                Func<string[]> offered = () => type.Items.Cast<DataRowView>().Select(r => r["FullDesc"].ToString()).ToArray();
                // Until a fund is chosen, only "All" is offered.
                Assert.Equal(new[] { "All" }, offered());
                // The transaction types offered are those of the fund chosen.
                fund.SelectedValue = 2;
                Assert.Equal(new[] { "All", "Trust Deposit" }, offered());
                fund.SelectedValue = 1;
                Assert.Equal(new[] { "All", "PNA Deposit", "PNA Withdrawal" }, offered());
                // Fund 1 with transaction type 1 is what the log check and the parameter formula
                // below expect.
                type.SelectedValue = 1;

                string before = Environment.CurrentDirectory;
                // the program's layout in the tests' folder: the module the report list names (dlls\Velreto.Client.dll)
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls"));
                File.Copy(typeof(Cache).Assembly.Location, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls", "Velreto.Client.dll"), true);
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                try { Click(criteria, "btnNext"); }
                finally { Environment.CurrentDirectory = before; }

                CrystalReportViewer viewer = Field<CrystalReportViewer>(Shown<Velreto.Client.Report.PanelViewReport>(host), "crystalReportViewer1");
                // ReportSource may be filled later, so this polls for up to 60 seconds, pumping
                // messages with DoEvents so UI-thread work can run; on timeout the source stays
                // null and IsType fails.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (viewer.ReportSource == null && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                ReportDocument report = (ReportDocument)viewer.ReportSource;
                Assert.IsType<RptResidentFundTransactionSummary>(report);
                Assert.Equal("'Fund Code/Transaction Type: Personal Needs-PNA Deposit'", Formula(report, "fldParameter2"));
                // The server call must carry the chosen fund and transaction type as its
                // arguments.
                Assert.Contains(server.Log.Split('\n'), l => l.Contains("GetResidentFundTransactionSummary(") && l.Contains("FundID=1,") && l.Contains("TransactionID=1,"));
                Assert.Equal(2, Rows(report, "ResidentFundTransactionSummary").Rows.Count);
            }
        }

        private static string Params(string parameters)
        {
            // Wraps the given parameter elements in a Report element with the facility and
            // unit-selection parameters every fund report reads.
            return "<Report FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\" TimeZone=\"server\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" />" + parameters + "</Report>";
        }

        private static DataTable Balances(int fundID, int onlyNegative = 0)
        {
            // Runs the balance report with status All, a fixed as-of date and sort order, for one
            // fund; onlyNegative fills the "Only Show Negative Balances" choice, 0 for all
            // balances or 1 for negatives only.
            return Rows(new RResidentFundBalance().GetReport(0, 0, Params("<Parameter name=\"Status\" value=\"0\" textvalue=\"All\" /><Parameter name=\"As of Date\" value=\"06/30/2024\" />"
                + "<Parameter name=\"Fund Type\" value=\"" + fundID + "\" textvalue=\"Fund\" /><Parameter name=\"Sort Order\" value=\"1\" />"
                + "<Parameter name=\"Only Show Negative Balances\"><Choice name=\"Only Show Negative Balances\" value=\"" + onlyNegative + "\" /></Parameter>")), "ResidentFundBalance");
        }

        [Fact]
        public void FundReportsRunWithTheirParametersAndShowTheirRows()
        {
            // Fund 1 with transaction value 0 selects every transaction type of that fund, shown
            // as "All".
            string fundOrType = "<Parameter name=\"Fund or Transaction Type\" fundvalue=\"1\" transactionvalue=\"0\" fundtextvalue=\"Personal Needs\" transactiontextvalue=\"All\" />";
            // Only the in-house, LOA and hospital statuses are switched on; the transaction
            // report's status formula shows the textvalue.
            string status = "<Parameter name=\"Status\" InHouse=\"1\" LOA=\"1\" Hospital=\"1\" Referral=\"0\" Preadmit=\"0\" Discharged=\"0\" textvalue=\"In House\" />";

            ReportClass summary = new RResidentFundTransactionSummary().GetReport(0, 0, Params(fundOrType
                + "<Parameter name=\"Begin Date\" value=\"06/01/2024\" /><Parameter name=\"End Date\" value=\"06/30/2024\" />"));
            // The summary yields one row per transaction type found in the date range.
            Assert.Equal(new[] { "PNA Deposit", "PNA Withdrawal" }, Rows(summary, "ResidentFundTransactionSummary").Rows.Cast<DataRow>().Select(r => r["TransDesc"].ToString()).ToArray());
            Assert.Equal("'FIN404'", Formula(summary, "fldReportNumber"));
            Assert.Equal("'Begin Date: 06/01/2024'", Formula(summary, "fldParameter3"));

            ReportClass transactions = new RResidentFundTransactionReport().GetReport(0, 0, Params(fundOrType + status
                + "<Parameter name=\"Begin Date\" value=\"06/01/2024\" /><Parameter name=\"End Date\" value=\"06/30/2024\" /><Parameter name=\"Sort Order\" value=\"1\" />"));
            Assert.Equal(3, Rows(transactions, "ResidentFundTransaction").Rows.Count);
            Assert.Equal("'Status: In House'", Formula(transactions, "fldParameter5"));

            ReportClass limits = new RResidentFundLimit().GetReport(0, 0, Params("<Parameter name=\"As of Date\" value=\"06/30/2024\" />"
                + "<Parameter name=\"Sort Order\" value=\"1\" /><Parameter name=\"Fund Type\" value=\"1\" textvalue=\"Personal Needs\" />"
                + "<Parameter name=\"Primary Payor\"><Choice name=\"Show Only\" value=\"0\" /></Parameter><Parameter name=\"Payor\" value=\"0\" textvalue=\"All\" />"
                + "<Parameter name=\"Within Limit Type\" value=\"1\" textvalue=\"$\" /><Parameter name=\"Within Limit\" value=\"100\" />"));
            Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, Rows(limits, "ResidentFundLimit").Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).ToArray());
            Assert.Equal("'Within Limit: $100'", Formula(limits, "fldParameter5"));

            // Resident Fund Balance: the fund totals the resident's fund screen shows, of the fund chosen only
            decimal baker = (decimal)new Velreto.Server.ResidentFund().GetResidentFund_Information(1, 1, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["FundTotal"].Rows[0]["TotalAmount"];
            Assert.Equal(baker, Convert.ToDecimal(Balances(1).Rows.Cast<DataRow>().Single(r => r["ResidentName"].ToString() == "Baker, Alice")["Balance"]));
            // Asking for fund 2 must return no rows described as fund 1's.
            Assert.DoesNotContain("Personal Needs", Balances(2).Rows.Cast<DataRow>().Select(r => r["FundDesc"].ToString()));
            // Only Show Negative Balances lists none of the positive ones; the answer holds the report's columns only (not those only the criteria use)
            DataTable all = Balances(1);
            // At least one positive balance must exist, or the negative-only comparison below
            // would prove nothing.
            Assert.Contains(all.Rows.Cast<DataRow>(), r => Convert.ToDecimal(r["Balance"]) > 0);
            // The negative-only run must list exactly the residents whose balance is below zero in
            // the full run, in the same order.
            Assert.Equal(all.Rows.Cast<DataRow>().Where(r => Convert.ToDecimal(r["Balance"]) < 0).Select(r => r["ResidentName"].ToString()).ToArray(),
                Balances(1, 1).Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).ToArray());
            // The returned table holds exactly these four columns in this order, and no column
            // used only for the criteria.
            Assert.Equal(new[] { "ResidentName", "ResidentNumber", "FundDesc", "Balance" }, all.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
        }
    }
}
