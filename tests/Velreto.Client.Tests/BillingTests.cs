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
    /// Billing (006): the GL account picker the insurance and GL screens open (frmAccountSelect).
    /// </summary>
    public class BillingTests
    {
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

        private static void Click(Form f, string button)
        {
            ((Button)f.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
        }

        [Fact]
        public void AccountPickerPreselectsTheGivenAccountAndReturnsIt()
        {
            using (frmAccountSelect f = new frmAccountSelect())
            {
                f.Initialize(Accounts(), 12);
                f.Show();
                Click(f, "btnSelect");
                Assert.Equal(DialogResult.OK, f.DialogResult);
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
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
                Assert.Equal(0, f.xGLChartAccountsID);
                Assert.Equal("", f.AccountNumber);
            }
        }
    }

    /// <summary>
    /// Billing reports (007) against the server stand-in, logged in as the administrator at Maple
    /// Grove: the report classes the report selection screen loads, run with its parameter XML.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingReportTests
    {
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
            return (DataTable)t.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t);
        }

        private static string Formula(ReportDocument report, string field)
        {
            return ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects[field].DataSource).Text;
        }

        private static string Params(string parameters)
        {
            return "<Report FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\" UserName=\"admin\" TimeZone=\"server\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" />" + parameters + "</Report>";
        }

        [Fact]
        public void PayorBreakdownByCountyShowsTheUnitsPayorsAsOfTheDate()
        {
            ReportClass report = new RPayorBreakdownByCounty().GetReport(2, 201, Params("<Parameter name=\"As of Date\" value=\"06/30/2024\" />"));
            Assert.Equal(new[] { "Medicaid", "Medicare A", "Private Pay" }, Rows(report, "PayorBreakdownByCounty").Rows.Cast<DataRow>().Select(r => r["PayorName"].ToString()).ToArray());
            Assert.Equal("'CEN147'", Formula(report, "fldReportNum"));
            Assert.Equal("'06/30/2024'", Formula(report, "fldParameter2"));
            Assert.Equal("'Maple Grove'", Formula(report, "fldParameter1"));
        }

        [Theory]
        [InlineData("1", "Yes")]
        [InlineData("0", "No")]
        public void MedicaidResidentsActivityNamesTheExcludeChoiceAndItsDates(string exclude, string shown)
        {
            ReportClass report = new RMedicaidResidentsActivity().GetReport(2, 202, Params(
                "<Parameter name=\"Report Dates\" lbldate1=\"Begin Date\" date1=\"06/01/2024\" lbldate2=\"End Date\" date2=\"06/30/2024\" />"
                + "<Parameter name=\"Exclude Residents\"><Choice name=\"Exclude residents with no Medicaid changes in defined period\" value=\"" + exclude + "\"/></Parameter>"));
            Assert.Equal(2, Rows(report, "MedicaidResidentActivity").Rows.Count);
            Assert.Equal("'Exclude residents with no Medicaid changes in defined period: " + shown + "'", Formula(report, "Parm3"));
            Assert.Equal("'Begin Date: 06/01/2024'", Formula(report, "Parm1"));
            Assert.Equal("'admin'", Formula(report, "fldUsername"));
        }
    }

    /// <summary>
    /// Billing (006) screens against the server stand-in, logged in as the administrator at Maple
    /// Grove with Alice Baker's episode (1) chosen, as the menu opens them.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingScreenTests
    {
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

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static PanelResidentLedger OpenLedger(Form host)
        {
            PanelResidentLedger ledger = new PanelResidentLedger();
            host.Controls.Add(ledger);
            host.Show();
            ledger.Initialize();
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
                Field<Button>(ledger, "btnGo").PerformClick();
                // The stand-in's charges of episode 1 (not episode 2's): two room-and-board days joined, and a payment.
                DataView rows = Field<DataView>(ledger, "dvGridData");
                Assert.Equal(new[] { "Payment - Medicaid", "Room and Board" }, rows.Cast<DataRowView>().Select(r => r["Description"].ToString().Trim()).OrderBy(d => d).ToArray());
                Assert.Equal(500m, rows.Cast<DataRowView>().Where(r => (int)r["Type"] == 1).Sum(r => (decimal)r["Amount"]));
                Assert.Equal(100m.ToString("C"), Field<Label>(ledger, "lblOpeningBalance").Text);
                Assert.Equal(400m.ToString("C"), Field<Label>(ledger, "lblBalance").Text);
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
                detail.Rows.Add("1", 1, 1, new DateTime(2024, 6, 1), "Room and Board", 250m, 1, 250m);
                detail.Rows.Add("1", 1, 1, new DateTime(2024, 6, 2), "Room and Board", 250m, 1, 250m);
                detail.Rows.Add("1", 2, 0, new DateTime(2024, 6, 5), "Payment - Medicaid", 200m, 0, 0m);
                data.Tables.Add("BalanceInfo").Columns.Add("OpeningBalance", typeof(decimal));
                data.Tables["BalanceInfo"].Rows.Add(100m);
                ledger.GetType().GetField("dsData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ledger, data);
                ledger.BuildDataSet();
                ledger.SetDataView();

                DataView rows = Field<DataView>(ledger, "dvGridData");
                Assert.Equal(2, rows.Count);
                DataRowView stay = rows.Cast<DataRowView>().Single(r => (int)r["Type"] == 1);
                Assert.Equal("Room and Board", stay["Description"].ToString().Trim());
                Assert.Equal(new DateTime(2024, 6, 1), (DateTime)stay["BeginDate"]);
                Assert.Equal(new DateTime(2024, 6, 2), (DateTime)stay["EndDate"]);
                Assert.Equal(500m, (decimal)stay["Amount"]);
                Assert.Equal(2, (int)stay["Quantity"]);
                // Opening 100.00 + charges 500.00 - payment 200.00.
                Assert.Equal(400m.ToString("C"), Field<Label>(ledger, "lblBalance").Text);
            }
        }
    }
}
