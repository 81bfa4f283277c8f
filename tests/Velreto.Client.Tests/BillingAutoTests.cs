using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Billing;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Billing (Velreto.Client.Billing) automatic process billing: the schedules on Process Billing's "Automatic" tab.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingAutoTests
    {
        /// <summary>
        /// Keys are registered only when absent because the cache is static and outlives each test
        /// instance. PanelList is always replaced with a fresh empty list, so panels left by an
        /// earlier test never count in the Single checks.
        /// </summary>
        public BillingAutoTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList());
        }

        /// <summary>
        /// Reads an instance field by name, public or not, from the runtime type of owner. A
        /// misspelt name makes GetField return null and the call throw, and private fields declared
        /// only on a base class are not found.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// FindStringExact ignores case and returns -1 when no item matches, which clears the
        /// selection; the assertion then fails with the wanted text as its message.
        /// </summary>
        private static void Choose(ComboBox list, string text)
        {
            list.SelectedIndex = list.FindStringExact(text);
            Assert.True(list.SelectedIndex >= 0, text);
        }

        /// <summary>The exclusion list (the Automatic tab's Exclusion List) shows one row per excluded episode; a row's delete
        /// removes it for good; the auto retro history lists its episodes read-only.</summary>
        [Fact]
        public void AnExclusionDeletedFromTheExclusionListIsGoneWhenItOpensAgain()
        {
            // Collects the member rows currently placed in pnlMembers, one per excluded episode,
            // read fresh on each call so a removal shows at once.
            Func<frmRetroExlusionList, ucExclusionListMember[]> members = form => form.Controls["pnlMembers"].Controls.OfType<ucExclusionListMember>().ToArray();
            using (frmRetroExlusionList list = new frmRetroExlusionList())
            {
                // The form is shown first because Button.PerformClick raises Click only when the
                // button can be selected, which needs a visible parent form.
                list.Show();
                list.Initialize();
                ucExclusionListMember dunn = members(list).Single(m => m.EpisodeID == 4);
                Assert.Equal("Dunn, Clara", Field<Label>(dunn, "lblResidentName").Text);
                Field<Button>(dunn, "btnDelete").PerformClick();
                Assert.DoesNotContain(members(list), m => m.EpisodeID == 4);
            }
            // This new form is never shown and only reloads from the server, so episode 4 can stay
            // absent, with episode 3 alone left, only if the deletion was stored.
            using (frmRetroExlusionList again = new frmRetroExlusionList())
            {
                again.Initialize();
                Assert.Equal(new[] { 3 }, members(again).Select(m => m.EpisodeID));
            }
            using (frmAutoRetroHistory history = new frmAutoRetroHistory())
            {
                // Shown so that Visible reflects the button's own setting; on a hidden form it
                // would read false whatever the history screen did.
                history.Show();
                history.Initialize();
                Assert.False(Field<Button>(members(history).Single(), "btnDelete").Visible);
            }
        }

        [Fact]
        public void AWeeklyScheduleAddedOnTheAutomaticTabIsSavedAndComesBackAsEntered()
        {
            using (Form host = new Form())
            {
                PanelProcessBillingTabbed tabbed = new PanelProcessBillingTabbed();
                host.Controls.Add(tabbed);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(tabbed);
                tabbed.Initialize();
                // Selecting the Automatic page and then pumping messages lets anything tied to the
                // tab change run before the schedule panel's fields are read.
                TabControl tabs = Field<TabControl>(tabbed, "tabBilling");
                tabs.SelectedTab = Field<TabPage>(tabbed, "tabAuto");
                Application.DoEvents();

                PanelProcessBillingAuto auto = Field<PanelProcessBillingAuto>(tabbed, "pnlAuto");
                Telerik.WinControls.UI.RadGridView grid = Field<Telerik.WinControls.UI.RadGridView>(auto, "dgProcessBillingSchedule");
                int before = grid.Rows.Count;
                // A schedule already exists, so the later count of before + 1 proves a row was
                // added rather than the grid being filled for the first time.
                Assert.True(before >= 1);

                Field<Button>(auto, "btnAdd").PerformClick();
                Assert.True(auto.EditMode || Field<Button>(auto, "btnSave").Enabled);
                XmlDocument payors = new XmlDocument();
                payors.LoadXml("<Insurances><Insurance InsuranceID=\"3\" xInsuranceID=\"1\" Name=\"Private Pay\" /></Insurances>");
                // The payor is set directly as XML holding a single insurance; after the save, the
                // display's text box is expected to show that insurance's Name.
                Field<Velreto.Client.Common.ctlInsuranceMultiDisplay>(auto, "ctlPayor2").PayorsXml = payors;

                ucBillSchedule bill = Field<ucBillSchedule>(auto, "ctlBill");
                Choose(Field<ComboBox>(bill, "cmbPeriod"), "Current");
                Choose(Field<ComboBox>(bill, "cmbInterval"), "Weekly");
                Choose(Field<ComboBox>(bill, "cmbEvery"), "Monday");

                ucFrequency frequency = Field<ucFrequency>(auto, "ctlFrequency");
                Choose(Field<ComboBox>(frequency, "cmbInterval"), "Weekly");
                // Choosing Weekly places a ucWeek as the first control of panel1; it holds the
                // repeat count and the seven day checkboxes.
                ucWeek week = (ucWeek)Field<Panel>(frequency, "panel1").Controls[0];
                Field<NumericUpDown>(week, "numEvery").Value = 2;
                // Indexes 1 and 4 are Monday and Thursday, as both the saved description and the
                // array of seven flags read back after the save show.
                Field<CheckBox[]>(week, "chkDays")[1].Checked = true;
                Field<CheckBox[]>(week, "chkDays")[4].Checked = true;

                Field<Button>(auto, "btnSave").PerformClick();
                Application.DoEvents();

                Assert.Equal(before + 1, grid.Rows.Count);
                // The check takes the first selected row as the new schedule, so Save has to leave
                // the added row selected.
                Telerik.WinControls.UI.GridViewRowInfo saved = grid.SelectedRows[0];
                Assert.Equal("Every 2 week(s) on Monday, Thursday", saved.Cells["FrequencyDescription"].Value);
                Assert.Equal("Yes", saved.Cells["ActiveYN"].Value);
                Assert.Equal("Private Pay", Field<TextBox>(Field<Velreto.Client.Common.ctlInsuranceMultiDisplay>(auto, "ctlPayor2"), "txtPayors").Text);

                // The saved frequency is shown again from what the server keeps.
                Assert.Equal("Weekly", Field<ComboBox>(frequency, "cmbInterval").Text);
                // Read again from panel1 rather than reusing week, so the check covers whatever
                // control is shown after the save reloaded the frequency.
                ucWeek shown = (ucWeek)Field<Panel>(frequency, "panel1").Controls[0];
                Assert.Equal(2, Field<NumericUpDown>(shown, "numEvery").Value);
                Assert.Equal(new[] { false, true, false, false, true, false, false }, Field<CheckBox[]>(shown, "chkDays").Select(c => c.Checked).ToArray());
                Assert.Equal("Monday", Field<ComboBox>(bill, "cmbEvery").Text);
            }
        }

        [Fact]
        public void AStepByStepRunCancelledAtItsPostStepBringsTheTabbedScreenBackWithTheRunOpen()
        {
            using (Form host = new Form())
            {
                host.Size = new System.Drawing.Size(1000, 700);
                PanelProcessBillingTabbed tabbed = new PanelProcessBillingTabbed();
                tabbed.Dock = DockStyle.Fill;
                host.Controls.Add(tabbed);
                host.Show();
                ArrayList panels = (ArrayList)Cache.GetCacheObject("PanelList");
                panels.Add(tabbed);
                tabbed.Initialize();
                PanelProcessBilling step = Field<PanelProcessBilling>(tabbed, "pnlStep");
                Choose(Field<ComboBox>(step, "cmbPayor"), "Ohio Medicaid");
                Field<Control>(step, "dtpcBillDate").Text = "07/31/2024";
                Field<Control>(step, "dtpcCycleStartDate").Text = "07/01/2024";
                Field<Control>(step, "dtpcServiceEndDate").Text = "07/31/2024";
                Field<Button>(step, "btnNext").PerformClick();
                Application.DoEvents();
                // Next takes the tabbed screen out of PanelList, leaving the post step as its only
                // entry, and hides the tabbed screen.
                PanelProcessBillingPost post = Assert.IsType<PanelProcessBillingPost>(Assert.Single(panels.Cast<object>()));
                Assert.False(tabbed.Visible);

                // Cancel hands back to the step-by-step panel inside the tabs: the tabbed screen shows again
                Field<Button>(post, "btnCancel").PerformClick();
                // Messages are pumped for up to 20 rounds of 50 ms, about one second, stopping as
                // soon as the tabbed screen is visible again.
                for (int i = 0; i < 20 && !tabbed.Visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Same(tabbed, Assert.Single(panels.Cast<object>()));
                Assert.True(tabbed.Visible);
                // The run left open by the cancel is listed in the step panel's dgOpenBatches
                // under its payor's name.
                Assert.Contains(Field<DataGridView>(step, "dgOpenBatches").Rows.Cast<DataGridViewRow>(), r => r.Cells["InsuranceName"].Value.ToString() == "Ohio Medicaid");
            }
        }
    }
}
