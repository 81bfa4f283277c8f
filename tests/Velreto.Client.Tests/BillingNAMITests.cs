/*
 * Runs the monthly income screens against the fixture's server, with the same cache setup as the
 * other billing tests except the insurance entry. The first test goes from the process panel to
 * the post panel to the finish panel, seeing each step as the single panel in the cache's panel
 * list. It also checks that the run's log id carries from the post panel to the finish panel. The
 * second test adds a correction on the correction panel and reads it back from the panel's list.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Billing;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Monthly income (NAMI) screens of billing against the server stand-in, logged in as the
    /// administrator at Maple Grove with Alice Baker's episode (1) chosen.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingNAMITests
    {
        /// <summary>
        /// The setup runs before each test, so every test gets a new login and resident context and
        /// an empty panel list.
        /// </summary>
        public BillingNAMITests(ServerStandInFixture server)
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
            // Replacing the list resets navigation, so Assert.Single sees only panels from the
            // current test.
            Cache.SetCacheObject("PanelList", new ArrayList());
        }

        private static T Field<T>(object owner, string name)
        {
            // For Field<int> and Field<DateTime> the cast unboxes, which throws unless the field
            // is exactly that type.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void MonthlyIncomeRunShowsTheMonthsChargesAndPostingThatRunMovesToFinish()
        {
            // CreateDirectory returns without error when the folder already exists, so this is
            // safe to run on every test run.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            using (Form host = new Form())
            {
                PanelProcessNAMI start = new PanelProcessNAMI();
                host.Controls.Add(start);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(start);
                start.Initialize();
                Field<Control>(start, "dtpcNAMIDate").Text = "07/01/2024";
                // Next replaces the process panel with the post panel in the panel list, which the
                // next line asserts.
                Field<Button>(start, "btnNext").PerformClick();

                PanelPostNAMI post = Assert.IsType<PanelPostNAMI>(Assert.Single(panels.Cast<object>()));
                // The names are sorted before comparing, so the order the charges are listed in
                // does not matter.
                Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" },
                    Field<DataSet>(post, "dsData").Tables["NAMICharge"].Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).OrderBy(n => n).ToArray());
                // The run id must be positive here, and the finish panel must carry the same value
                // after posting.
                int run = Field<int>(post, "ProcessNAMILogID");
                Assert.True(run > 0);
                // The month typed into the picker reaches the post panel as a DateTime with no
                // time part.
                Assert.Equal(new DateTime(2024, 7, 1), Field<DateTime>(post, "NAMIDate"));

                Field<Button>(post, "btnPost").PerformClick();
                PanelFinishNAMI finish = Assert.IsType<PanelFinishNAMI>(Assert.Single(panels.Cast<object>()));
                Assert.Equal(run, Field<int>(finish, "ProcessNAMILogID"));
            }
        }

        [Fact]
        public void MonthlyIncomeCorrectionAddedForTheMonthComesBackInItsList()
        {
            using (Form host = new Form())
            {
                PanelNAMICorrection corrections = new PanelNAMICorrection();
                host.Controls.Add(corrections);
                host.Show();
                corrections.Initialize();
                Field<Control>(corrections, "dtpcNAMIDatePick").Text = "06/15/2024";
                Field<Button>(corrections, "btnGo").PerformClick();
                // After Go, the picker is moved to the first day of the chosen month: a pick on
                // the 15th shows the 1st.
                Assert.Equal("06/01/2024", Field<Control>(corrections, "dtpcNAMIDatePick").Text);
                // The row count is taken before adding, so the check that follows only needs one
                // more row, whatever the month already held.
                int before = Field<DataView>(corrections, "dvData").Count;

                Field<Button>(corrections, "btnAdd").PerformClick();
                Field<Control>(corrections, "dtpcNAMIBillDate").Text = "06/20/2024";
                // Monthly Income, the list's first type, is a choice: index 0 is the list's empty entry (IsValid's "Type required")
                Field<ComboBox>(corrections, "cmbType").SelectedValue = 1;
                Assert.True(Field<ComboBox>(corrections, "cmbType").SelectedIndex > 0);
                Field<TextBox>(corrections, "txtAmount").Text = "40.00";
                Field<TextBox>(corrections, "txtDescription").Text = "Pension back pay";
                Field<Button>(corrections, "btnSave").PerformClick();

                DataView list = Field<DataView>(corrections, "dvData");
                Assert.Equal(before + 1, list.Count);
                DataRowView added = list.Cast<DataRowView>().Single(r => r["Description"].ToString() == "Pension back pay");
                // Convert.ToDecimal accepts whatever numeric type the Amount column holds.
                Assert.Equal(40m, Convert.ToDecimal(added["Amount"]));
                Assert.Equal("Monthly Income", added["TypeDesc"].ToString());
                // The 20th entered as the bill date is stored under the month's first day,
                // matching the picker's normalisation.
                Assert.Equal(new DateTime(2024, 6, 1), Convert.ToDateTime(added["NAMIDate"]));
            }
        }
    }
}
