/*
 * Tests the billing screens and reports from start to finish. The account picker runs offline on a
 * chart of accounts built in code. The report and screen tests share a server fixture: each test
 * first logs in through SecurityContext and stores it in Cache, and the screen tests also store a
 * ClientContext for episode 1. Screen tests reach private controls by reflection and press Next,
 * Back or Post as a user would. They follow each wizard through the PanelList ArrayList in Cache,
 * which each step updates so that it holds one current panel. Results are checked against the
 * panels' private datasets, and for some flows by reading the batch back through the server-side
 * Billing select methods with a key from the cached SecurityContext.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Billing;
using Velreto.Client.BillingReport;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Billing: the GL account picker the insurance and GL screens open (frmAccountSelect).
    /// </summary>
    public class BillingTests
    {
        /// <summary>
        /// Builds a DataSet with one xGLChartAccounts table of three accounts, IDs 11 to 13. The
        /// tests preselect 12 or 13, and ID 12 maps to account number 4100-00, which the select
        /// test expects back.
        /// </summary>
        private static DataSet Accounts()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("xGLChartAccounts");
            t.Columns.Add("xGLChartAccountsID", typeof(int));
            t.Columns.Add("AccountNumber", typeof(string));
            t.Columns.Add("Description", typeof(string));
            t.Rows.Add(11, "1200-00", "Accounts Receivable");
            t.Rows.Add(12, "4100-00", "Room and Board Revenue");
            t.Rows.Add(13, "4200-00", "Ancillary Revenue");
            return ds;
        }

        /// <summary>
        /// Finds the form's non-public instance field with the given name and calls PerformClick on
        /// it. If no such field exists, GetField returns null and the GetValue call throws. A
        /// renamed button therefore fails the test here rather than silently doing nothing.
        /// </summary>
        private static void Click(Form f, string button)
        {
            ((Button)f.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
        }

        [Fact]
        public void AccountPickerPreselectsTheGivenAccountAndReturnsIt()
        {
            using (frmAccountSelect f = new frmAccountSelect())
            {
                // Preselects the row whose xGLChartAccountsID is 12.
                f.Initialize(Accounts(), 12);
                // The form must be shown first because PerformClick only raises Click when the
                // button can be selected, which requires it to be visible. Without Show, the click
                // would be ignored and DialogResult would stay unset.
                f.Show();
                Click(f, "btnSelect");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Both returned properties come from the preselected row: ID 12 gives account
                // number 4100-00.
                Assert.Equal(12, f.xGLChartAccountsID);
                Assert.Equal("4100-00", f.AccountNumber);
            }
        }

        [Fact]
        public void AccountPickerCancelLeavesNoAccount()
        {
            using (frmAccountSelect f = new frmAccountSelect())
            {
                f.Initialize(Accounts(), 13);
                f.Show();
                Click(f, "btnCancel");
                // Account 13 was preselected, yet Cancel must not carry it out of the picker.
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
                Assert.Equal(0, f.xGLChartAccountsID);
                Assert.Equal("", f.AccountNumber);
            }
        }
    }

    /// <summary>
    /// Billing reports against the server stand-in, logged in as the administrator at Maple
    /// Grove: the report classes the report selection screen loads, run with its parameter XML.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs this login again.
        /// Cache.URL points the client at the fixture's server. The SecurityContext entry is only
        /// added when missing, because the Cache persists across tests in the process and adding it
        /// twice is avoided. A failed login for facility 1 fails the test before its body runs.
        /// </summary>
        public BillingReportTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
        }

        private static DataTable Rows(ReportDocument report, string table)
        {
            // The Crystal stand-in keeps the rows a report table is given (Table.Data, internal).
            CrystalDecisions.CrystalReports.Engine.Table t = report.Database.Tables[table];
            // Reads the internal Data property by reflection, returning the rows that the report
            // class handed to the named report table.
            return (DataTable)t.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t);
        }

        /// <summary>
        /// Returns the text of the formula field behind the named report object. Formulas are
        /// string literals in Crystal syntax, so the expected values carry single quotes.
        /// </summary>
        private static string Formula(ReportDocument report, string field)
        {
            return ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects[field].DataSource).Text;
        }

        /// <summary>
        /// Wraps the report-specific parameter elements in the Report root, with the facility
        /// attributes and a Unit Selection for org unit 1. Test 108 shows the unit's OrgUnitName
        /// ending up in fldParameter1.
        /// </summary>
        private static string Params(string parameters)
        {
            return "<Report FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\" UserName=\"admin\" TimeZone=\"server\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" />" + parameters + "</Report>";
        }

        [Fact]
        public void PayorBreakdownByCountyShowsTheUnitsPayorsAsOfTheDate()
        {
            ReportClass report = new RPayorBreakdownByCounty().GetReport(2, 201, Params("<Parameter name=\"As of Date\" value=\"06/30/2024\" />"));
            // Assert.Equal compares arrays in order, so the report must deliver the payor rows in
            // exactly this order, not just this set.
            Assert.Equal(new[] { "Medicaid", "Medicare A", "Private Pay" }, Rows(report, "PayorBreakdownByCounty").Rows.Cast<DataRow>().Select(r => r["PayorName"].ToString()).ToArray());
            Assert.Equal("'CEN147'", Formula(report, "fldReportNum"));
            // The As of Date parameter value is echoed, quoted, into fldParameter2.
            Assert.Equal("'06/30/2024'", Formula(report, "fldParameter2"));
            Assert.Equal("'Maple Grove'", Formula(report, "fldParameter1"));
        }

        [Theory]
        [InlineData("1", "Yes")]
        [InlineData("0", "No")]
        public void MedicaidResidentsActivityNamesTheExcludeChoiceAndItsDates(string exclude, string shown)
        {
            // The Exclude choice value of 1 or 0 is rendered in Parm3 as the choice's name, a
            // colon, then Yes or No, as the two InlineData cases show.
            ReportClass report = new RMedicaidResidentsActivity().GetReport(2, 202, Params(
                "<Parameter name=\"Report Dates\" lbldate1=\"Begin Date\" date1=\"06/01/2024\" lbldate2=\"End Date\" date2=\"06/30/2024\" />"
                + "<Parameter name=\"Exclude Residents\"><Choice name=\"Exclude residents with no Medicaid changes in defined period\" value=\"" + exclude + "\"/></Parameter>"));
            // Both exclude values expect two rows, so the choice changes only the printed
            // parameter here, not the row count.
            Assert.Equal(2, Rows(report, "MedicaidResidentActivity").Rows.Count);
            Assert.Equal("'Exclude residents with no Medicaid changes in defined period: " + shown + "'", Formula(report, "Parm3"));
            // Parm1 joins the lbldate1 label and the date1 value with a colon.
            Assert.Equal("'Begin Date: 06/01/2024'", Formula(report, "Parm1"));
            // The UserName attribute of the Report root is what fldUsername shows.
            Assert.Equal("'admin'", Formula(report, "fldUsername"));
        }

        [Fact]
        public void UnsubmittedClaimsShowsTheChosenClaimFormsChargesJoinedPerStay()
        {
            // Value 1 selects the claim form; only charges billed on that form reach the report.
            ReportClass report = new RUnsubmittedClaims().GetReport(2, 204, Params("<Parameter name=\"Claim Form\" value=\"1\" textvalue=\"UB-04\" />"));
            DataTable summary = Rows(report, "ARSummary");
            // UB-04 only (the therapy charge is on CMS-1500): Baker's three days and Cole's two, one line each.
            Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, summary.Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).OrderBy(n => n).ToArray());
            // Single throws if the resident has more than one line, so this also proves the
            // consecutive days were joined into one line with ChargeDays 3.
            Assert.Equal(3, Convert.ToInt32(summary.Select("ResidentName='Baker, Alice'").Single()["ChargeDays"]));
            // Every row carries the one chosen form, so reading the first row is enough.
            Assert.Equal("UB-04", summary.Rows[0]["ClaimFormName"].ToString());
            Assert.Equal("'FIN221'", Formula(report, "fldReportNum"));
        }
    }

    /// <summary>
    /// Billing screens against the server stand-in, logged in as the administrator at Maple
    /// Grove with Alice Baker's episode (1) chosen, as the menu opens them.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingScreenTests
    {
        /// <summary>
        /// Same login as the report tests, plus a ClientContext set to episode 1 and stored in
        /// Cache. The ledger and other screens read the chosen episode from there.
        /// </summary>
        public BillingScreenTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>
        /// Reads an instance field, public or not, and casts it to T. GetField only finds
        /// non-public fields declared on the runtime type itself, not private fields of base
        /// classes. A missing field makes GetValue throw, and a field of another type makes the
        /// cast throw.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Places the ledger on a shown host before Initialize, and sets the date range only after
        /// Initialize. Any values Initialize assigns to the date pickers therefore can't replace
        /// the range.
        /// </summary>
        private static PanelResidentLedger OpenLedger(Form host)
        {
            PanelResidentLedger ledger = new PanelResidentLedger();
            host.Controls.Add(ledger);
            host.Show();
            ledger.Initialize();
            // The date pickers are set through Control.Text, so Field<Control> works whatever
            // their concrete control type is.
            Field<Control>(ledger, "dtpcBeginDate").Text = "06/01/2024";
            Field<Control>(ledger, "dtpcEndDate").Text = "06/30/2024";
            return ledger;
        }

        [Fact]
        public void ResidentLedgerFetchesTheEpisodesChargesAndStartsFromItsOpeningBalance()
        {
            using (Form host = new Form())
            {
                PanelResidentLedger ledger = OpenLedger(host);
                // Go fetches the episode's ledger from the server using the range set by
                // OpenLedger.
                Field<Button>(ledger, "btnGo").PerformClick();
                // The stand-in's charges of episode 1 (not episode 2's): two room-and-board days joined, and a payment.
                DataView rows = Field<DataView>(ledger, "dvGridData");
                // Descriptions are trimmed so padding can't break the comparison, and sorted so
                // the grid's row order doesn't matter.
                Assert.Equal(new[] { "Payment - Medicaid", "Room and Board" }, rows.Cast<DataRowView>().Select(r => r["Description"].ToString().Trim()).OrderBy(d => d).ToArray());
                // Type 1 rows are the charges here: the two room-and-board days join into one 500
                // line.
                Assert.Equal(500m, rows.Cast<DataRowView>().Where(r => (int)r["Type"] == 1).Sum(r => (decimal)r["Amount"]));
                // Labels use the "C" currency format, so comparing against ToString("C") keeps the
                // test independent of the current culture.
                Assert.Equal(100m.ToString("C"), Field<Label>(ledger, "lblOpeningBalance").Text);
                // 100 opening plus 500 charges, less the payment, gives 400, so the payment must
                // total 200.
                Assert.Equal(400m.ToString("C"), Field<Label>(ledger, "lblBalance").Text);
            }
        }

        [Fact]
        public void ProcessBillingBuildsARunForThePayorAndItsEditJoinsEachStaysConsecutiveDays()
        {
            // A fresh PanelList replaces whatever earlier tests left behind. The later
            // Assert.Single calls depend on the list holding only the panels of this test.
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            using (Form host = new Form())
            {
                PanelProcessBilling start = new PanelProcessBilling();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                // The start panel must be in PanelList before Next, because the wizard moves on by
                // replacing the current panel in this list.
                panels.Add(start);
                start.Initialize();
                ComboBox payor = Field<ComboBox>(start, "cmbPayor");
                // FindStringExact returns -1 when no item matches, and SelectedIndex -1 just
                // clears the selection. A missing payor would therefore only show up as a later
                // failure.
                payor.SelectedIndex = payor.FindStringExact("Ohio Medicaid");
                Field<Control>(start, "dtpcBillDate").Text = "07/01/2024";
                Field<Control>(start, "dtpcCycleStartDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcServiceEndDate").Text = "06/30/2024";
                // Next builds the billing run and swaps in the post step.
                Field<Button>(start, "btnNext").PerformClick();

                // The run's post step took the start panel's place, with the stand-in's charges summed:
                // Baker's three room-and-board days are one line, Cole's two another, the therapy its own.
                PanelProcessBillingPost post = Assert.IsType<PanelProcessBillingPost>(Assert.Single(panels.Cast<object>()));
                // A positive ProcessBillingID shows the run was saved on the server.
                Assert.True(Field<int>(post, "ProcessBillingID") > 0);
                Assert.Equal("Ohio Medicaid", Field<string>(post, "InsuranceName"));
                DataTable summary = Field<DataSet>(post, "dsBillingEditReport").Tables["BillingEditSummary"];
                DataRow baker = summary.Select("ResidentName='Baker, Alice' AND ServiceName='Room and Board'").Single();
                // The start and end dates span three consecutive days joined into one line:
                // ChargeDays is 3 and ListPrice is 750, which is 250 a day.
                Assert.Equal(new DateTime(2024, 6, 1), (DateTime)baker["ServiceStartDate"]);
                Assert.Equal(new DateTime(2024, 6, 3), (DateTime)baker["ServiceEndDate"]);
                Assert.Equal(3, (int)baker["ChargeDays"]);
                Assert.Equal(750m, (decimal)baker["ListPrice"]);
                // The other resident's two days at the same 250 a day give 500.
                Assert.Equal(500m, (decimal)summary.Select("ResidentName='Cole, Bernard'").Single()["ListPrice"]);
                // Three lines in all: two joined stays plus the therapy charge.
                Assert.Equal(3, summary.Rows.Count);

                // The run stays open until it is posted: the start screen lists it.
                start.Initialize();
                DataGridView open = Field<DataGridView>(start, "dgOpenBatches");
                // The cell value is cast to int, so the ProcessBillingID column must hold ints.
                Assert.Contains(open.Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["ProcessBillingID"].Value == Field<int>(post, "ProcessBillingID"));
            }
        }

        [Fact]
        public void ClaimGenerationBuildsABatchForTheClaimFormAndPostingClosesIt()
        {
            // The InsuranceSupport entry is added only when missing, so a Cache shared with
            // earlier tests keeps its existing entry.
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            // The finish step exports its report to temp\ beside the program before filing it.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            using (Form host = new Form())
            {
                PanelGenerateClaim start = new PanelGenerateClaim();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox form = Field<ComboBox>(start, "cmbClaimForm");
                // Only claims billed on the chosen claim form go into the batch.
                form.SelectedIndex = form.FindStringExact("UB-04");
                Field<Control>(start, "dtpcBatchDate").Text = "07/05/2024";
                Field<TextBox>(start, "txtNotes").Text = "June claims";
                // Next creates the claim batch and replaces the start panel with the post step.
                Field<Button>(start, "btnNext").PerformClick();

                // The post step shows the batch (its claim form named) and the AR summed per stay.
                PanelGenerateClaimPost post = Assert.IsType<PanelGenerateClaimPost>(Assert.Single(panels.Cast<object>()));
                DataSet data = Field<DataSet>(post, "dsData");
                // The BatchInfo row carries the chosen form's name and the notes typed on the
                // start panel.
                Assert.Equal("UB-04", data.Tables["BatchInfo"].Rows[0]["ClaimFormName"].ToString());
                Assert.Equal("June claims", data.Tables["BatchInfo"].Rows[0]["Notes"].ToString());
                DataRow baker = data.Tables["ARSummary"].Select("ResidentName='Baker, Alice' AND ServiceName='Room and Board'").Single();
                // The AR summary joins the three consecutive days into one line here as well.
                Assert.Equal(3, (int)baker["ChargeDays"]);
                Assert.Equal(new DateTime(2024, 6, 3), (DateTime)baker["ServiceEndDate"]);

                // Posting moves on to the finish step; the batch is no longer open.
                Field<Button>(post, "btnPost").PerformClick();
                Assert.IsType<PanelGenerateClaimFinish>(Assert.Single(panels.Cast<object>()));
                start.Initialize();
                // After Initialize reloads the open batches, the posted batch's
                // ProcessGenerateClaimID must be absent.
                Assert.DoesNotContain(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>(),
                    r => (int)r.Cells["ProcessGenerateClaimID"].Value == post.ProcessGenerateClaimID);
            }
        }

        [Fact]
        public void ClaimOmissionKeepsTheTickedChargesOfTheBatchAndPostsThem()
        {
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            using (Form host = new Form())
            {
                PanelClaimOmission start = new PanelClaimOmission();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox form = Field<ComboBox>(start, "cmbClaimForm");
                form.SelectedIndex = form.FindStringExact("UB-04");
                Field<Control>(start, "dtpcBatchDate").Text = "07/10/2024";
                Field<Control>(start, "dtpcStartDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                Field<Button>(start, "btnNext").PerformClick();

                // One row a charge; tick Cole's two days and go on: the post step's batch holds those two.
                PanelClaimOmissionDetail detail = Assert.IsType<PanelClaimOmissionDetail>(Assert.Single(panels.Cast<object>()));
                // BatchID is read now because the next click replaces this panel in PanelList.
                int batch = Field<int>(detail, "BatchID");
                Control rows = Field<Control>(detail, "pnlRows");
                DataTable ar = Field<DataSet>(detail, "dsDetail").Tables["AR"];
                // Collects the ClaimARID of every AR row belonging to the chosen resident.
                int[] cole = ar.Select("ResidentName='Cole, Bernard'").Select(r => (int)r["ClaimARID"]).ToArray();
                // Each row control's Tag holds its ClaimARID. The typed foreach casts every child
                // of pnlRows, so any other control type there would throw InvalidCastException. A
                // Tag that isn't an int would throw too.
                foreach (ClaimOmissionControl row in rows.Controls)
                    row.SetChecked(cole.Contains((int)row.Tag));
                // The label counts ticked rows against all AR rows of the batch, here 2 of N.
                Assert.Equal("2 of " + ar.Rows.Count + " charges omitted", Field<Label>(detail, "lblCount").Text);
                Field<Button>(detail, "btnNext").PerformClick();

                Assert.IsType<PanelClaimOmissionPost>(Assert.Single(panels.Cast<object>()));
                // Reads the batch back from the server directly, using a key generated from the
                // cached SecurityContext.
                DataSet posted = new Velreto.Server.Billing().ProcessClaimOmissionBatchSelect(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Both sides are sorted, so only the set of ARIDs matters: it must equal exactly
                // the ticked ClaimARIDs.
                Assert.Equal(cole.OrderBy(i => i), posted.Tables["DetailInfo"].Rows.Cast<DataRow>().Select(r => (int)r["ARID"]).OrderBy(i => i));
                Assert.All(posted.Tables["DetailInfo"].Rows.Cast<DataRow>(), r => Assert.Equal("Cole, Bernard", r["ResidentName"].ToString()));
            }
        }

        [Fact]
        public void ClaimResubmissionSendsTheTickedClaimsOfTheBatchWithItsBalanceRange()
        {
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            using (Form host = new Form())
            {
                PanelClaimResub start = new PanelClaimResub();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox form = Field<ComboBox>(start, "cmbClaimForm");
                form.SelectedIndex = form.FindStringExact("UB-04");
                Field<Control>(start, "dtpcBatchDate").Text = "07/12/2024";
                Field<Control>(start, "dtpcStartDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                // The balance range from 0 to 500 limits which claims the batch offers for
                // resubmission.
                Field<TextBox>(start, "txtFromBalance").Text = "0";
                Field<TextBox>(start, "txtToBalance").Text = "500";
                Field<Button>(start, "btnNext").PerformClick();

                PanelClaimResubDetail detail = Assert.IsType<PanelClaimResubDetail>(Assert.Single(panels.Cast<object>()));
                int batch = Field<int>(detail, "BatchID");
                // Picks the room-and-board charges of one resident as the claims to resend.
                int[] baker = Field<DataSet>(detail, "dsDetail").Tables["AR"].Select("ResidentName='Baker, Alice' AND ServiceName='Room and Board'").Select(r => (int)r["ClaimARID"]).ToArray();
                foreach (ClaimResubControl row in Field<Control>(detail, "pnlRows").Controls)
                    row.SetChecked(baker.Contains((int)row.Tag));
                // Next saves the ticked claims with the batch and moves to the post step.
                Field<Button>(detail, "btnNext").PerformClick();

                Assert.IsType<PanelClaimResubPost>(Assert.Single(panels.Cast<object>()));
                DataSet posted = new Velreto.Server.Billing().ProcessClaimResubBatchSelect(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The batch stores the upper balance bound exactly as entered.
                Assert.Equal(500m, Convert.ToDecimal(posted.Tables["BaseInfo"].Rows[0]["ToBalance"]));
                // Only the ticked claims are saved in DetailInfo.
                Assert.Equal(baker.OrderBy(i => i), posted.Tables["DetailInfo"].Rows.Cast<DataRow>().Select(r => (int)r["ARID"]).OrderBy(i => i));
            }
        }

        [Fact]
        public void MedicaidVoidPostsTheTickedClaimsAndClosesTheBatch()
        {
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            using (Form host = new Form())
            {
                PanelMedicaidVoid start = new PanelMedicaidVoid();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox form = Field<ComboBox>(start, "cmbClaimForm");
                form.SelectedIndex = form.FindStringExact("UB-04");
                Field<Control>(start, "dtpcBatchDate").Text = "07/15/2024";
                Field<Control>(start, "dtpcStartDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                Field<TextBox>(start, "txtFromBalance").Text = "0";
                Field<TextBox>(start, "txtToBalance").Text = "1000";
                Field<Button>(start, "btnNext").PerformClick();

                PanelMedicaidVoidDetail detail = Assert.IsType<PanelMedicaidVoidDetail>(Assert.Single(panels.Cast<object>()));
                int batch = Field<int>(detail, "BatchID");
                // First takes one charge of that resident, even if there are several.
                int cole = (int)Field<DataSet>(detail, "dsDetail").Tables["AR"].Select("ResidentName='Cole, Bernard'").First()["ClaimARID"];
                foreach (ClaimResubControl row in Field<Control>(detail, "pnlRows").Controls)
                    row.SetChecked((int)row.Tag == cole);
                Field<Button>(detail, "btnNext").PerformClick();

                // The post step reads the batch back with the one claim to void; posting finishes and closes it.
                PanelMedicaidVoidPost post = Assert.IsType<PanelMedicaidVoidPost>(Assert.Single(panels.Cast<object>()));
                DataSet data = Field<DataSet>(post, "dsDetail");
                // The post step's VoidDetail must hold exactly the ticked ARID.
                Assert.Equal(new[] { cole }, data.Tables["VoidDetail"].Rows.Cast<DataRow>().Select(r => (int)r["ARID"]).ToArray());
                // The VoidBase row keeps the balance bound entered on the start panel.
                Assert.Equal(1000m, Convert.ToDecimal(data.Tables["VoidBase"].Rows[0]["ToBalance"]));
                Field<Button>(post, "btnPost").PerformClick();
                Assert.IsType<PanelMedicaidVoidFinish>(Assert.Single(panels.Cast<object>()));
                start.Initialize();
                // After posting and reloading, the batch ID must no longer be listed as open.
                Assert.DoesNotContain(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>(),
                    r => (int)r.Cells["ProcessMedicaidVoidID"].Value == batch);
            }
        }

        [Fact]
        public void GroupAttendanceChargesPostOnlyWhenTheTickedChargesMatchTheCountEntered()
        {
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            using (Form host = new Form())
            {
                PanelGroupAttendanceCharge start = new PanelGroupAttendanceCharge();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                // The entered count of 2 is what the post step compares the ticked charges
                // against.
                Field<TextBox>(start, "txtNumTrans").Text = "2";
                Field<Control>(start, "dtpcBatchDate").Text = "07/20/2024";
                Field<Control>(start, "dtpcServiceDate").Text = "07/18/2024";
                Field<TextBox>(start, "txtNotes").Text = "Music group";
                Field<Button>(start, "btnNext").PerformClick();

                // Baker a half charge, Cole a full one: two charges as counted, so the post step allows Post.
                PanelGroupAttendanceChargeDetail detail = Assert.IsType<PanelGroupAttendanceChargeDetail>(Assert.Single(panels.Cast<object>()));
                int batch = Field<int>(detail, "BatchID");
                foreach (GroupChargeControl row in Field<Control>(detail, "pnlRows").Controls)
                {
                    // Rows are matched by the resident name shown in the row's label.
                    string name = Field<Label>(row, "lblResidentName").Text;
                    if (name == "Baker, Alice") Field<CheckBox>(row, "chkHalf").Checked = true;
                    if (name == "Cole, Bernard") Field<CheckBox>(row, "chkFull").Checked = true;
                }
                Field<Button>(detail, "btnNext").PerformClick();
                PanelGroupAttendanceChargePost post = Assert.IsType<PanelGroupAttendanceChargePost>(Assert.Single(panels.Cast<object>()));
                // Difference is the count entered minus the charges ticked: 2 − 2 = 0, which
                // enables Post.
                Assert.Equal("0", Field<Label>(post, "lblDifference").Text);
                Assert.True(Field<Button>(post, "btnPost").Enabled);
                DataSet data = new Velreto.Server.Billing().ProcessGroupChargePostSelect(batch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The half-ticked resident's charge carries ChargeType 1 and the full-ticked one's
                // carries 2. Sorting the strings removes any dependence on row order.
                Assert.Equal(new[] { "Baker:1", "Cole:2" }, data.Tables["DetailInfo"].Rows.Cast<DataRow>().Select(r => r["LastName"] + ":" + r["ChargeType"]).OrderBy(s => s).ToArray());

                // Back, clear Cole: one charge against two counted holds the batch at the post step.
                Field<Button>(post, "btnBack").PerformClick();
                detail = Assert.IsType<PanelGroupAttendanceChargeDetail>(Assert.Single(panels.Cast<object>()));
                foreach (GroupChargeControl row in Field<Control>(detail, "pnlRows").Controls)
                    if (Field<Label>(row, "lblResidentName").Text == "Cole, Bernard") Field<CheckBox>(row, "chkFull").Checked = false;
                Field<Button>(detail, "btnNext").PerformClick();
                post = Assert.IsType<PanelGroupAttendanceChargePost>(Assert.Single(panels.Cast<object>()));
                // 2 counted − 1 ticked = 1, so Post stays disabled and the batch is held at the
                // post step.
                Assert.Equal("1", Field<Label>(post, "lblDifference").Text);
                Assert.False(Field<Button>(post, "btnPost").Enabled);
            }
        }

        [Fact]
        public void RetroRateChangeBuildsTheBatchForThePayorAndPostingClosesIt()
        {
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            using (Form host = new Form())
            {
                PanelRateAdjustmentBatch start = new PanelRateAdjustmentBatch();
                host.Controls.Add(start);
                host.Show();
                System.Collections.ArrayList panels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox payor = Field<ComboBox>(start, "cmbPayor");
                payor.SelectedIndex = payor.FindStringExact("Ohio Medicaid");
                Field<Control>(start, "dtpcTransDate").Text = "07/25/2024";
                Field<Control>(start, "dtpcBeginDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                // The text 265.00 is parsed into the batch amount, which is read back below as
                // 265.
                Field<TextBox>(start, "txtAmount").Text = "265.00";
                Field<TextBox>(start, "txtNotes").Text = "June rate";
                Field<Button>(start, "btnNext").PerformClick();

                PanelRateAdjustmentPost post = Assert.IsType<PanelRateAdjustmentPost>(Assert.Single(panels.Cast<object>()));
                DataRow batch = Field<DataSet>(post, "dsDetail").Tables["RateAdjustmentBatch"].Rows[0];
                Assert.Equal("Ohio Medicaid", batch["InsuranceName"].ToString());
                Assert.Equal(265m, Convert.ToDecimal(batch["Amount"]));
                // The batch ID is kept because the post panel is replaced once Post is clicked.
                int id = (int)batch["RateAdjustmentBatchID"];

                Field<Button>(post, "btnPost").PerformClick();
                // Posting moves the wizard on to the finish step.
                Assert.IsType<PanelRateAdjustmentFinish>(Assert.Single(panels.Cast<object>()));
                start.Initialize();
                Assert.DoesNotContain(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>(),
                    r => (int)r.Cells["RateAdjustmentBatchID"].Value == id);
            }
        }

        [Fact]
        public void ResidentLedgerJoinsConsecutiveDaysAndRunsTheBalanceFromTheOpeningBalance()
        {
            using (Form host = new Form())
            {
                PanelResidentLedger ledger = OpenLedger(host);
                // The rows GetResidentLedger returns: two room-and-board days and a payment.
                DataSet data = new DataSet();
                DataTable detail = data.Tables.Add("DetailInfo");
                detail.Columns.Add("EpisodeNumber", typeof(string));
                detail.Columns.Add("Type", typeof(int));
                detail.Columns.Add("ServiceID", typeof(int));
                detail.Columns.Add("ServiceDate", typeof(DateTime));
                detail.Columns.Add("ServiceName", typeof(string));
                detail.Columns.Add("Amount", typeof(decimal));
                detail.Columns.Add("Quantity", typeof(int));
                detail.Columns.Add("UnitPrice", typeof(decimal));
                // Two consecutive room-and-board days at 250 each, both Type 1 with quantity 1,
                // which BuildDataSet should join into one line.
                detail.Rows.Add("1", 1, 1, new DateTime(2024, 6, 1), "Room and Board", 250m, 1, 250m);
                detail.Rows.Add("1", 1, 1, new DateTime(2024, 6, 2), "Room and Board", 250m, 1, 250m);
                // The Type 2 payment of 200 has quantity 0 and no unit price.
                detail.Rows.Add("1", 2, 0, new DateTime(2024, 6, 5), "Payment - Medicaid", 200m, 0, 0m);
                // The opening balance of 100 is the starting point of the running balance.
                data.Tables.Add("BalanceInfo").Columns.Add("OpeningBalance", typeof(decimal));
                data.Tables["BalanceInfo"].Rows.Add(100m);
                // Replaces the private dsData, which Go would normally fill, with the hand-built
                // set.
                ledger.GetType().GetField("dsData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ledger, data);
                // BuildDataSet runs first and SetDataView second, because the view shows what
                // BuildDataSet produced. The balance label is asserted without clicking Go, so
                // these two calls must set it.
                ledger.BuildDataSet();
                ledger.SetDataView();

                DataView rows = Field<DataView>(ledger, "dvGridData");
                // Two rows remain: the joined stay and the payment.
                Assert.Equal(2, rows.Count);
                DataRowView stay = rows.Cast<DataRowView>().Single(r => (int)r["Type"] == 1);
                Assert.Equal("Room and Board", stay["Description"].ToString().Trim());
                Assert.Equal(new DateTime(2024, 6, 1), (DateTime)stay["BeginDate"]);
                Assert.Equal(new DateTime(2024, 6, 2), (DateTime)stay["EndDate"]);
                // The amounts add, 250 + 250 = 500, and the quantities add, 1 + 1 = 2.
                Assert.Equal(500m, (decimal)stay["Amount"]);
                Assert.Equal(2, (int)stay["Quantity"]);
                // Opening 100.00 + charges 500.00 - payment 200.00.
                Assert.Equal(400m.ToString("C"), Field<Label>(ledger, "lblBalance").Text);
            }
        }
    }
}
