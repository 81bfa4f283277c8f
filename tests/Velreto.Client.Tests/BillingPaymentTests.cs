/*
 * Drives the payment batch wizard in-process: the start panel, a detail panel, the post panel and
 * the finish panel. Each step is seen as the single panel in the cache's panel list. Modal
 * confirmations during posting are answered by a WinForms timer, and the results are then checked
 * by calling the server billing class directly for the ledger and the remaining charge balances.
 * The first test pays two ticked charges in full through the standard detail panel. The second
 * enters one amount on one charge through the episode detail dialog.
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
    /// Billing payments: a payment batch (PanelPaymentBatch) through its detail, post and finish steps, driven in-process
    /// against the server stand-in.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingPaymentTests
    {
        /// <summary>
        /// The setup runs before each test; a test that changes the client context affects only
        /// itself, because the next test resets it.
        /// </summary>
        public BillingPaymentTests(ServerStandInFixture server)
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
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList());
            if (!Cache.CheckCacheExists("ServiceSupport"))
                Cache.AddtoCache("ServiceSupport", "GetServiceSupport", 0);
            // A temp folder beside the test binaries is created once per test; CreateDirectory
            // ignores a folder that already exists.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Answers Yes to the question boxes the screen asks while the test waits on it.</summary>
        private static Timer AnswerYes()
        {
            // The timer is returned already started, and callers wrap it in using so that
            // disposing it stops the ticks once the blocking click returns.
            Timer answer = new Timer();
            answer.Interval = 200;
            answer.Tick += delegate
            {
                // ToList takes a snapshot first, because clicking Yes or closing a form changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The ampersand is removed so a mnemonic caption such as "&Yes" still matches.
                    // A modal form with no Yes button is closed instead.
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            };
            answer.Start();
            return answer;
        }

        [Fact]
        public void StandardPaymentBatchPaysTheTickedChargesPostsThemAndClosesTheBatch()
        {
            using (Form host = new Form())
            {
                // The host gets a fixed size so the Fill-docked panel, and the detail rows inside
                // it, are laid out in a known area.
                host.Size = new System.Drawing.Size(820, 640);
                PanelPaymentBatch start = new PanelPaymentBatch();
                start.Dock = DockStyle.Fill;
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                ComboBox payor = Field<ComboBox>(start, "cmbPayor");
                // FindStringExact returns -1 when the text is absent, and setting SelectedIndex to
                // -1 clears the selection. The batch would then have no payor.
                payor.SelectedIndex = payor.FindStringExact("Ohio Medicaid");
                Field<Control>(start, "dtpcTransDate").Text = "07/15/2024";
                Field<Control>(start, "dtpcBeginDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                // Two items totalling 500 match the two charges ticked below, each paid at 250.
                Field<TextBox>(start, "txtItems").Text = "2";
                Field<TextBox>(start, "txtAmount").Text = "500.00";
                Field<Button>(start, "btnNext").PerformClick();

                // the charges of the batch: Cole's June 1 and 2 stays paid in full (episode 2: the ledger tests read episode 1)
                PanelPaymentDetailStandard detail = Assert.IsType<PanelPaymentDetailStandard>(Assert.Single(panels.Cast<object>()));
                Assert.Equal("Ohio Medicaid", Field<Label>(detail, "lblPayor").Text);
                foreach (PaymentDetailControl row in Field<Panel>(detail, "panel1").Controls.OfType<PaymentDetailControl>())
                    if (row.ARID == 9004 || row.ARID == 9005) Field<CheckBox>(row, "chkFull").Checked = true;
                // With two items entered and two ticked, the difference label must read 0 before
                // Next.
                Assert.Equal("0", Field<Label>(detail, "lblDiffItems").Text);
                Field<Button>(detail, "btnNext").PerformClick();

                PanelPaymentPostStandard post = Assert.IsType<PanelPaymentPostStandard>(Assert.Single(panels.Cast<object>()));
                Assert.Equal("2", Field<Label>(post, "lblCalcItems").Text);
                Assert.Equal(500m.ToString("C"), Field<Label>(post, "lblCalcAmount").Text);
                // The resident's summary rows must be exactly the two charges paid, by service
                // start date and in sorted order.
                Assert.Equal(new[] { new DateTime(2024, 6, 1), new DateTime(2024, 6, 2) }, post.dsSummary.Tables["PaymentSummary"].Rows.Cast<DataRow>()
                    .Where(r => r["ResidentName"].ToString() == "Cole, Bernard").Select(r => (DateTime)r["ServiceStartDate"]).OrderBy(d => d).ToArray());
                Assert.True(Field<Button>(post, "btnPost").Enabled);
                // The batch's log id is read before posting so that, after Finish, the test can
                // check the batch no longer appears among the open batches.
                int id = (int)post.dsPayments.Tables["PaymentLog"].Rows[0]["ProcessPaymentLogID"];

                // The click blocks while posting asks its questions, and the timer answers Yes to
                // each one.
                using (Timer answer = AnswerYes())
                    Field<Button>(post, "btnPost").PerformClick();
                PanelPaymentFinishStandard finish = Assert.IsType<PanelPaymentFinishStandard>(Assert.Single(panels.Cast<object>()));
                Field<Button>(finish, "btnFinish").PerformClick();
                // Finish returns to the very same start panel instance.
                Assert.Same(start, Assert.Single(panels.Cast<object>()));
                Assert.DoesNotContain(Field<DataGridView>(start, "dgOpenBatches").Rows.Cast<DataGridViewRow>(),
                    r => (int)r.Cells["ProcessPaymentLogID"].Value == id);

                // the resident ledger (Cole's episode) holds both posted payments on the transaction date
                DataSet fetch = new DataSet("FetchDS");
                DataTable record = fetch.Tables.Add("FetchRecord");
                record.Columns.Add("EpisodeID", typeof(int));
                record.Rows.Add(2);
                DataSet ledger = new Velreto.Server.Billing().GetResidentLedger(fetch,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Each of the two charges gets its own payment row of 250, half the 500 batch,
                // dated on the transaction date.
                Assert.Equal(2, ledger.Tables["DetailInfo"].Rows.Cast<DataRow>().Count(r => r["ServiceName"].ToString() == "Payment"
                    && Convert.ToDecimal(r["Amount"]) == 250m && (DateTime)r["ServiceDate"] == new DateTime(2024, 7, 15)));
                // and the two charges paid in full owe nothing any more
                DataSet charges = new Velreto.Server.Billing().GetPaymentDetailEpisodeCharge(2, 0, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30),
                    0, 0, 0, 0, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Both balances are zero, so the order that Select returns the rows in does not
                // affect the comparison.
                Assert.Equal(new[] { 0m, 0m }, charges.Tables["PaymentDetail"].Select("ARID IN (9004, 9005)").Select(r => Convert.ToDecimal(r["Balance"])).ToArray());
            }
        }

        [Fact]
        public void PaymentByEpisodeTakesTheAmountEnteredOnTheResidentsChargeThroughPostToTheLedger()
        {
            using (Form host = new Form())
            {
                host.Size = new System.Drawing.Size(820, 640);
                // Dunn's episode (the other tests read Baker's and Cole's charges)
                ClientContext resident = new ClientContext();
                // Only this test switches the resident context to episode 4; the constructor
                // restores episode 1 for the next test.
                resident.Set(4, 0);
                Cache.SetCacheObject("ClientContext", resident);
                PanelPaymentBatch start = new PanelPaymentBatch();
                start.Dock = DockStyle.Fill;
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                // Type value 2 sends Next to the episode detail panel instead of the standard one,
                // as the assertion on the detail panel's type confirms.
                Field<ComboBox>(start, "cmbType").SelectedValue = 2;
                ComboBox payor = Field<ComboBox>(start, "cmbPayor");
                payor.SelectedIndex = payor.FindStringExact("Private Pay");
                Field<Control>(start, "dtpcTransDate").Text = "07/20/2024";
                Field<Control>(start, "dtpcBeginDate").Text = "06/01/2024";
                Field<Control>(start, "dtpcEndDate").Text = "06/30/2024";
                // One item of 85 matches the single amount entered in the dialog below.
                Field<TextBox>(start, "txtItems").Text = "1";
                Field<TextBox>(start, "txtAmount").Text = "85.00";
                Field<Button>(start, "btnNext").PerformClick();
                PanelPaymentDetailEpisode detail = Assert.IsType<PanelPaymentDetailEpisode>(Assert.Single(panels.Cast<object>()));

                // Add Payment: the episode's June charges; 85 entered on the June 5 therapy
                using (Timer enter = new Timer())
                {
                    enter.Interval = 200;
                    // The Add Payment dialog opens modally, so this tick fills it in while
                    // PerformClick below is still blocked.
                    enter.Tick += delegate
                    {
                        frmPaymentDetailEpisode frm = Application.OpenForms.OfType<frmPaymentDetailEpisode>().FirstOrDefault(f => f.Visible);
                        if (frm == null) return;
                        // The timer is stopped before any work, so no later tick repeats the entry
                        // or answers another form.
                        enter.Stop();
                        Field<DateTimePicker>(frm, "dtpBeginDate").Value = new DateTime(2024, 6, 1);
                        Field<DateTimePicker>(frm, "dtpEndDate").Value = new DateTime(2024, 6, 30);
                        // The form's private handlers are invoked directly with a null sender: the
                        // search loads the month's charges into dsData, and OK accepts them.
                        frm.GetType().GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                        // DataTable expressions read #...# date literals in invariant
                        // month/day/year form. Single demands exactly one therapy row on that day,
                        // and the amount is written to the DataSet, not through the grid.
                        frm.dsData.Tables["PaymentDetail"].Select("ServiceDate = #06/05/2024# AND ServiceName = 'Therapy'").Single()["Amount"] = 85m;
                        frm.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                    };
                    enter.Start();
                    // The menu item opens the dialog; this call returns after the timer's OK
                    // handling is done.
                    Field<ToolStripMenuItem>(detail, "addPaymentToolStripMenuItem").PerformClick();
                }
                // The resident total shows only the 85 entered.
                Assert.Equal(85m.ToString("C"), Field<Label>(detail, "lblTotalResident").Text);
                Field<Button>(detail, "btnNext").PerformClick();

                PanelPaymentPostStandard post = Assert.IsType<PanelPaymentPostStandard>(Assert.Single(panels.Cast<object>()));
                Assert.Equal("1", Field<Label>(post, "lblCalcItems").Text);
                Assert.Equal(85m.ToString("C"), Field<Label>(post, "lblCalcAmount").Text);
                using (Timer answer = AnswerYes())
                    Field<Button>(post, "btnPost").PerformClick();
                // Finish ends the wizard; the ledger is then read directly from the server for
                // episode 4.
                Field<Button>(Assert.IsType<PanelPaymentFinishStandard>(Assert.Single(panels.Cast<object>())), "btnFinish").PerformClick();

                DataSet fetch = new DataSet("FetchDS");
                DataTable record = fetch.Tables.Add("FetchRecord");
                record.Columns.Add("EpisodeID", typeof(int));
                record.Rows.Add(4);
                DataSet ledger = new Velreto.Server.Billing().GetResidentLedger(fetch,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The ledger must hold a payment of 85 dated on the transaction date entered on
                // the start panel.
                Assert.Contains(ledger.Tables["DetailInfo"].Rows.Cast<DataRow>(), r => r["ServiceName"].ToString() == "Payment"
                    && Convert.ToDecimal(r["Amount"]) == 85m && (DateTime)r["ServiceDate"] == new DateTime(2024, 7, 20));
            }
        }
    }
}
