/*
 * Drives the administration screens and dialogs end to end against the shared server fixture,
 * logged in as the administrator. Each test creates a panel or form, hosts it in a shown Form,
 * reaches its private controls through reflection (Field), sets their values and presses its
 * buttons (Click). CloseMessageBoxes and AnswerYes start a 200 ms WinForms timer whose ticks close
 * or answer the modal boxes a pressed handler opens while it is still blocked inside them. Many
 * tests save, build the screen afresh and read the value back, so the check reaches the stored
 * data and not a copy the first screen kept. What one test saves stays in the fixture for the
 * tests after it.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Admin;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Administration screens against the server stand-in, logged in as the administrator:
    /// user/group assignments, facility counties, workstation authorization.
    /// </summary>
    [Collection("ServerStandIn")]
    public class AdminTests
    {
        /// <summary>
        /// The collection fixture: it supplies the URL the client cache talks to and the data
        /// folder that holds menu.xml. xUnit hands the same instance to every test class in the
        /// collection, and tests in one collection do not run in parallel, so the data one test
        /// saves is what the next one finds.
        /// </summary>
        private readonly ServerStandInFixture server;

        /// <summary>
        /// xUnit builds a new instance of the class for every test, so this runs before each one.
        /// It points the client at the fixture, makes sure the security context entry exists, logs
        /// in again and stores the new context. That also restores the administrator's context
        /// after a test, such as the PRI assessor one, that logs in with another third argument.
        /// </summary>
        public AdminTests(ServerStandInFixture server)
        {
            this.server = server;
            Cache.URL = server.Url;
            // Registered only when missing: every test's constructor passes here in the same
            // process, and after the first time only SetCacheObject below replaces the stored
            // context.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            // The login result is asserted, so a failed login stops the test here, before any
            // screen opens, instead of surfacing as a failure deep inside a panel that reads the
            // context.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            // The screens and dialogs take the logged-in context from the cache under this name,
            // and the tests read it back the same way when they call server classes directly to
            // get a key.
            Cache.SetCacheObject("SecurityContext", context);
        }

        /// <summary>A control field of the screen, or of the base panel it derives from.</summary>
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // GetField with NonPublic does not return private fields declared on a base class, so
            // the loop climbs from the runtime type until some type declares the name; a button
            // the base panel declares is found this way. If no type declares it, type becomes null
            // past object and the next GetField throws NullReferenceException, which fails the
            // test.
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            // The field is fetched a second time from the type that declares it. The cast throws
            // InvalidCastException when the field holds something else, which is why a few tests
            // ask for Field<Control> where only the Text of a date picker is set.
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(object owner, string button)
        {
            // PerformClick runs the Click handler synchronously, so a handler that opens a modal
            // box does not return until that box is closed; a timer must already be running.
            // PerformClick also does nothing when the button cannot be selected (hidden or
            // disabled), which is why some tests assert Visible or Enabled first.
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>Closes the message boxes a screen shows while the test waits on it.</summary>
        private static Timer CloseMessageBoxes()
        {
            // A System.Windows.Forms timer ticks on the UI thread through the message loop. While
            // a pressed handler sits inside a modal box, that box's own loop keeps dispatching the
            // ticks, so the test can close a box it has no other way to reach.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // Only forms with Modal set are closed, so the host form and any form opened with
                // Show stay open. ToList copies the matches first, because closing a form removes
                // it from Application.OpenForms while the query would still be enumerating it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.Close();
            };
            // Started before it is returned: callers wrap it in using, so Dispose stops it as soon
            // as the pressed handler returns, and no stale timer goes on closing boxes the next
            // step opens.
            closer.Start();
            return closer;
        }

        private static string[] CheckedItems(CheckedListBox list)
        {
            // The texts of the checked items only, sorted ordinally by OrderBy, so the asserts
            // compare sets and do not depend on the order the list shows them in; unchecked items
            // are left out.
            return list.CheckedItems.Cast<object>().Select(o => o.ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void UserTickedForAGroupOnTheGroupToUserPageIsSaved()
        {
            // The host is shown before the panel is added, so the panel gets a handle and a
            // BindingContext from its parent form; data-bound combos and lists need that before
            // SelectedValue or their checked items take effect.
            using (Form host = new Form())
            {
                host.Show();
                PanelUGAssignmentsGU panel = new PanelUGAssignmentsGU();
                host.Controls.Add(panel);
                // Initialize loads the panel's lists from the server; its true return is asserted
                // so a failed load stops the test here.
                Assert.True(panel.Initialize());
                // Group 1 picked by value; the assert after it expects exactly one member already
                // checked for that group before anything is changed.
                Field<ComboBox>(panel, "cmbGroups").SelectedValue = 1;
                CheckedListBox users = Field<CheckedListBox>(panel, "lstMembers");
                Assert.Equal(new[] { "User: Admin, Ada" }, CheckedItems(users));

                // The item is found by its displayed text; IndexOf gives -1 when no item shows
                // that text, and SetItemChecked then throws, failing the test. Checking it is
                // expected to put the panel into edit mode, and edit mode off after Save shows the
                // save finished.
                users.SetItemChecked(users.Items.IndexOf("User: Access, Report"), true);
                Assert.True(panel.EditMode);
                Click(panel, "btnSave");
                Assert.False(panel.EditMode);

                // A second panel is created and initialized, so the members are read from the
                // server again; both users checked there proves the tick was stored and not only
                // kept by the first panel.
                panel = new PanelUGAssignmentsGU();
                host.Controls.Add(panel);
                panel.Initialize();
                Field<ComboBox>(panel, "cmbGroups").SelectedValue = 1;
                Assert.Equal(new[] { "User: Access, Report", "User: Admin, Ada" }, CheckedItems(Field<CheckedListBox>(panel, "lstMembers")));
            }
        }

        private static DataTable OpenCounties(Form host, out PanelFacilityCounties panel)
        {
            // Builds a counties panel in the host each call; earlier panels stay in the host with
            // their own copies, and the returned table is the new panel's grid source, edited
            // directly rather than through grid cells.
            panel = new PanelFacilityCounties();
            host.Controls.Add(panel);
            Assert.True(panel.Initialize());
            // The cast assumes the grid is bound straight to a DataTable; a DataView or
            // BindingSource as DataSource would make it throw.
            return (DataTable)Field<DataGridView>(panel, "dgvGrid").DataSource;
        }

        [Fact]
        public void CountiesAddedOnTheFacilityPageComeBack()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityCounties panel;
                DataTable counties = OpenCounties(host, out panel);
                // A county the fixture's data is expected to hold before anything is added;
                // finding it shows the table came from the server.
                Assert.Contains("Clark", counties.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));

                // NewRow leaves the columns not set here to the table's defaults, so only Name and
                // Code are filled for the first county.
                DataRow row = counties.NewRow();
                row["Name"] = "Montgomery";
                row["Code"] = "113";
                counties.Rows.Add(row);
                // This Add fills columns by position: null for the first, 1 for the second, then
                // the name and the code. The asserts after the reload expect those two to land in
                // Name and Code.
                counties.Rows.Add(null, 1, "Miami", "109");
                Click(panel, "btnSave");

                // Reopened, so the table is read from the server. Code is compared to the string
                // 113; Assert.Equal on object uses Equals, so a code coming back as a number would
                // not match.
                counties = OpenCounties(host, out panel);
                string[] names = counties.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToArray();
                Assert.Contains("Montgomery", names);
                Assert.Contains("Miami", names);
                Assert.Equal("113", counties.Select("Name = 'Montgomery'")[0]["Code"]);
            }
        }

        [Fact]
        public void CountyWithoutANameIsNotSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityCounties panel;
                DataTable counties = OpenCounties(host, out panel);
                // The count is taken before the bad row is added, so the reopened table must hold
                // exactly the rows the server already had.
                int before = counties.Rows.Count;
                // An empty name with code 999; the code gives the Select at the end a way to find
                // the row if it were stored anyway.
                counties.Rows.Add(null, 1, "", "999");
                // The panel answers the empty name with a message box; the timer closes it so
                // btnSave's handler returns and the test can reopen the panel.
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                counties = OpenCounties(host, out panel);
                Assert.Equal(before, counties.Rows.Count);
                Assert.Empty(counties.Select("Code = '999'"));
            }
        }

        [Fact]
        public void PendingWorkstationRequestIsListedWithTheAuthorizationCode()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelWorkstationPending panel = new PanelWorkstationPending();
                host.Controls.Add(panel);
                panel.Initialize();
                // The panel shows one pending request: its authorization code in the label and its
                // workstation in the text box, with Authorize enabled. Initialize's result is not
                // asserted in this test.
                Assert.Equal("4711", Field<Label>(panel, "lblCode").Text);
                Assert.Equal("FRONTDESK-01", Field<TextBox>(panel, "txtWorkstation").Text);
                Assert.True(Field<Button>(panel, "btnAuthorize").Enabled);
            }
        }

        /// <summary>
        /// The screens of the stand-in's Administration menu, loaded as the main window loads a
        /// menu item (its class from the library, then its Action), open for the administrator.
        /// (Facility Contacts needs lists the stand-in's data does not hold yet; Claim Form Tool
        /// stops in Mono's DataGridView column autosizing.)
        /// </summary>
        [Fact]
        public void AdministrationMenuScreensOpen()
        {
            // Each support list a screen takes from the cache is registered under its own name
            // with "Get" plus that name, only when missing, because other tests register some of
            // the same entries and the whole class shares one process.
            foreach (string cache in new[] { "OrgUnitSupport", "ClientSupport", "PanelSecuritySupport", "InsuranceSupport", "ClinicianSupport", "ResidentActivitySupport", "ServiceSupport", "MDSPRISupport", "BillingSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            // The panel list entry is registered when missing and then set to an empty ArrayList,
            // so every screen loaded below starts from the same empty list.
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());

            XmlDocument menu = new XmlDocument();
            // Read from the fixture's data folder. Each MenuItem under Administration carries the
            // Name matched below, the ClassName to create and the Action to call on the new
            // screen.
            menu.Load(Path.Combine(server.DataDir, "menu.xml"));
            // Failures are collected rather than asserted one at a time, so one run reports every
            // screen that did not open, not only the first.
            List<string> failed = new List<string>();
            // The screens expected to open; menu items with other names are skipped, whatever else
            // the Administration menu holds.
            string[] screens = { "Users and Groups", "Group Administration", "Group Permissions", "Workstation Authorization",
                "Facility Administration", "Census Administration", "Insurance Maintenance", "Bed Pricing", "Bed List Prices", "Service Pricing", "Services",
                "Import Ancillary Rates", "Payor Mapping", "Group Attendance Requirements", "GL Activation", "GL Verification", "Letter Templates", "NAMI", "User-Defined Fields" };
            // Only direct children of the Administration item are taken, matched on their Name
            // attribute against the list above.
            List<XmlElement> items = menu.SelectNodes("/Menu/MenuItem[@Name='Administration']/MenuItem").Cast<XmlElement>()
                .Where(i => screens.Contains(i.GetAttribute("Name"))).ToList();
            // Guards the filter: a name here missing from the menu, or spelt differently, makes
            // the count fall short and fails the test before anything opens, instead of letting it
            // pass with a screen left out. A name listed twice in the menu would raise the count
            // and fail it too.
            Assert.Equal(screens.Length, items.Count);
            // One closer for all screens: any box a screen shows while it loads is closed, and the
            // screen is then judged only by what its Action returns and whether it is visible.
            using (Timer closer = CloseMessageBoxes())
            {
                foreach (XmlElement item in items)
                {
                    // A new host for every screen, disposed after it, so one screen's controls,
                    // bindings and handles never reach the next.
                    using (Form host = new Form())
                    {
                        host.Show();
                        try
                        {
                            // The class is looked up in the assembly Cache is declared in;
                            // throwOnError true turns a wrong ClassName into an exception, caught
                            // below and listed.
                            Type type = typeof(Cache).Assembly.GetType(item.GetAttribute("ClassName"), true);
                            // CreateInstance needs a public parameterless constructor, and the
                            // cast needs a Control; either failing throws here and the screen is
                            // listed with the reason.
                            Control screen = (Control)Activator.CreateInstance(type);
                            host.Controls.Add(screen);
                            // Type.EmptyTypes picks the Action overload without parameters. If
                            // none exists, GetMethod returns null and the Invoke call throws
                            // NullReferenceException, which is caught and listed as well.
                            object opened = type.GetMethod(item.GetAttribute("Action"), Type.EmptyTypes).Invoke(screen, null);
                            // Equals(opened, false) counts a bool Action that returned false as a
                            // failure, while a void Action gives null and passes; a screen that
                            // hid itself fails either way.
                            if (Equals(opened, false) || !screen.Visible)
                                failed.Add(item.GetAttribute("Name") + ": not shown");
                        }
                        catch (Exception e)
                        {
                            // MethodInfo.Invoke wraps what the Action throws in
                            // TargetInvocationException, so the inner exception carries the
                            // screen's own type and message; other exceptions are reported as they
                            // are.
                            Exception inner = e is TargetInvocationException ? e.InnerException : e;
                            // At most three stack lines are kept, only those from the client's
                            // Admin and Common namespaces, so the report points at the screen's
                            // code without the framework frames around it.
                            failed.Add(item.GetAttribute("Name") + ": " + inner.GetType().Name + " " + inner.Message + " " + string.Join(" | ", inner.StackTrace.Split('\n').Where(l => l.Contains("Velreto.Client.Admin") || l.Contains("Velreto.Client.Common")).Take(3).Select(l => l.Trim())));
                        }
                    }
                }
            }
            // The message joins every failure on its own line, so the output names each screen and
            // why it failed.
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }

        /// <summary>
        /// Insurance Maintenance's dialogs: a coinsurance amount added for the private payor (Edit > Coinsurance Amounts),
        /// a flat rate added for the per-diem payor (Edit > Flat Rate) and a note edited for the private plan (Edit > Insurance
        /// Information) are read back when they open again. Deleting the private plan is refused while subplans stand under
        /// it; a plan just added is deleted.
        /// </summary>
        [Fact]
        public void CoinsuranceAndFlatRateAddedForAPayorComeBack()
        {
            // Registered before the coinsurance and flat-rate dialogs open, under the name of the
            // server call that fills it, as the menu test does.
            if (!Cache.CheckCacheExists("ServiceSupport"))
                Cache.AddtoCache("ServiceSupport", "GetServiceSupport", 0);
            // The constructor takes insurance 31, the private payor. This instance is shown and
            // edited; the second one, built at the next using, only reads.
            using (FormCoinsurance form = new FormCoinsurance(31))
            {
                form.Show();
                // Add comes first, then the date and amount are typed into the boxes as a user
                // would after pressing it.
                Click(form, "btnAdd");
                Field<Velreto.Client.Common.DateTimePickerCustom>(form, "dtCoinsurance").Text = "10/01/2026";
                Field<TextBox>(form, "txtAmount").Text = "215.75";
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnSave");
            }
            // Never shown, so the dataset it holds must have been loaded by the constructor;
            // Assert.Single fails when the amount is missing or stored twice.
            using (FormCoinsurance form = new FormCoinsurance(31))
                Assert.Single(Field<DataSet>(form, "ds").Tables["Coinsurance"].Select("Amount = 215.75"));
            using (frmFlatRate form = new frmFlatRate())
            {
                // Payor 11 and two comma lists; the service (7) and acuity (45) picked below are
                // members of those lists.
                form.Initialize(11, "7,8,9", "44,45");
                form.Show();
                Click(form, "btnAdd");
                Field<Velreto.Client.Common.DateTimePickerCustom>(form, "dtpStartDate").Text = "10/01/2026";
                // Service and acuity are picked by value; if a value is not among a bound combo's
                // items, setting SelectedValue leaves the selection unchanged and the save would
                // be made without it.
                Field<ComboBox>(form, "cmbService").SelectedValue = 7;
                Field<ComboBox>(form, "cmbAcuity").SelectedValue = 45;
                Field<TextBox>(form, "txtRate").Text = "530.00";
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnSave");
            }
            using (frmFlatRate form = new frmFlatRate())
            {
                form.Initialize(11, "7,8,9", "44,45");
                // Rate = 530 matches the 530.00 typed; the dialog is read after Initialize alone,
                // without Show, so Initialize must load the stored rates.
                Assert.Single(Field<DataSet>(form, "dsRate").Tables["PayorFlatRate"].Select("Rate = 530"));
            }
            // Edit > Insurance Information of the private plan: an edited note and contact last name are read back when the dialog opens again
            if (!Cache.CheckCacheExists("ClientSupport"))
                Cache.AddtoCache("ClientSupport", "GetClientSupport", 0);
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            // The full insurance set is fetched straight from the server class in this process,
            // with a key from the logged-in context. The dialogs take it by ref, so one dialog may
            // replace the set and every later dialog receives the replacement.
            DataSet dsFull = new Velreto.Server.Maintenance().GetInsurancesAll(Cache.GetCacheObject<SecurityContext>("SecurityContext").GenerateKey());
            // Nodes built by hand in the shape of the insurance tree: top node 3, payor 31 under
            // it, plan 32 under the payor. ParentID and the nesting agree, and each node's
            // xInsuranceID is what the dialog calls below pass as their second argument.
            Velreto.Client.Common.NodeInsurance payor = new Velreto.Client.Common.NodeInsurance("Private Pay") { InsuranceID = 31, ParentID = 3, xInsuranceID = 2 };
            Velreto.Client.Common.NodeInsurance plan = new Velreto.Client.Common.NodeInsurance("Standard Rate") { InsuranceID = 32, ParentID = 31, xInsuranceID = 3 };
            // The top node is built only so the payor has a parent node, as it would inside the
            // real tree; it is not kept in any variable.
            new Velreto.Client.Common.NodeInsurance("Private Pay") { InsuranceID = 3 }.Nodes.Add(payor);
            payor.Nodes.Add(plan);
            // Editing plan 32 with 3, the plan's xInsuranceID; the later calls pass 4 for the
            // subplan and 2 for the payor in the same way.
            using (FormInsuranceEdit form = new FormInsuranceEdit(plan, 3, "Edit", 32, ref dsFull))
            {
                form.Show();
                Field<TextBox>(form, "txtNotes").Text = "Rates reviewed in October";
                // Contact Information expanded shows the contact's fields within the panel
                Telerik.WinControls.UI.RadCollapsiblePanel contact = Field<Telerik.WinControls.UI.RadCollapsiblePanel>(form, "rcpContact");
                // Expanding lays out the contact fields before their bounds are checked below.
                contact.IsExpanded = true;
                TextBox lastName = Field<TextBox>(form, "txtLastName");
                // The box's bounds are in its parent's coordinates; going to screen coordinates
                // through that parent and back to the panel's client coordinates gives them
                // relative to the panel, whatever containers lie between.
                System.Drawing.Rectangle shown = contact.RectangleToClient(lastName.Parent.RectangleToScreen(lastName.Bounds));
                // The box must be visible, not empty and inside the panel's client area; the
                // message prints both rectangles when this fails.
                Assert.True(lastName.Visible && !shown.IsEmpty && contact.ClientRectangle.Contains(shown), "Last Name at " + shown + " in " + contact.ClientRectangle);
                lastName.Text = "Okafor";
                // SelectedIndex -1 leaves the combo with no item, so the update must be accepted
                // with no code chosen.
                Field<ComboBox>(form, "cmbMcrInsCode").SelectedIndex = -1;   // no Medicare insurance code chosen
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnUpdate");
            }
            // Reopened on the same node and the same dsFull, which the last dialog may have
            // replaced; the boxes are filled without Show.
            using (FormInsuranceEdit form = new FormInsuranceEdit(plan, 3, "Edit", 32, ref dsFull))
            {
                Assert.Equal("Rates reviewed in October", Field<TextBox>(form, "txtNotes").Text);
                Assert.Equal("Okafor", Field<TextBox>(form, "txtLastName").Text);
            }
            // Claim Parameters is on only while the plan's stored claim form is chosen: not for another form clicked again, and on again for the stored one
            plan.xClaimFormID = 2;
            // With claim form 2 on the node, Claim Parameters starts enabled.
            using (FormInsuranceEdit form = new FormInsuranceEdit(plan, 3, "Edit", 32, ref dsFull))
            {
                form.Show();
                ComboBox claimForm = Field<ComboBox>(form, "cmbClaimForm");
                Button parameters = Field<Button>(form, "btnClaimParameters");
                Assert.True(parameters.Enabled);
                // SelectedValue changes the combo without a user click, so the protected OnClick
                // is invoked through reflection to raise Click as a user's click would; after
                // that, Parameters is expected off for form 1.
                claimForm.SelectedValue = 1;
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(claimForm, new object[] { EventArgs.Empty });
                Assert.False(parameters.Enabled);
                // Back to form 2 without any click: the button comes on again through the
                // selection change alone.
                claimForm.SelectedValue = 2;
                Assert.True(parameters.Enabled);
            }
            // Set back to 0 so the payor and plan nodes used further on carry no claim form.
            plan.xClaimFormID = 0;
            // its Memory Care subplan: the revenue code chosen with Select... (the chooser's list filtered to 04) comes back when the dialog opens again
            Velreto.Client.Common.NodeInsurance subplan = new Velreto.Client.Common.NodeInsurance("Memory Care") { InsuranceID = 33, ParentID = 32, xInsuranceID = 4 };
            plan.Nodes.Add(subplan);
            // Subplan 33 under plan 32, opened with its xInsuranceID 4.
            using (FormInsuranceEdit form = new FormInsuranceEdit(subplan, 4, "Edit", 33, ref dsFull))
            {
                form.Show();
                // btnRevenue opens the code chooser modally, so this timer fills it instead of the
                // closer: filter 04, current cell on 0440, Select. A closed chooser would leave no
                // code to check.
                using (Timer chooser = new Timer { Interval = 200 })
                {
                    chooser.Tick += delegate
                    {
                        foreach (FormServiceCodeChoose f in Application.OpenForms.OfType<FormServiceCodeChoose>().ToList())
                        {
                            Field<TextBox>(f, "txtCode").Text = "04";
                            DataGridView codes = Field<DataGridView>(f, "dgvCode");
                            // First throws when no row holds 0440. The filter text is typed first
                            // so the wanted code is among the rows the grid shows.
                            codes.CurrentCell = codes.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Code"].Value.ToString() == "0440").Cells["Code"];
                            Click(f, "btnSelect");
                        }
                    };
                    chooser.Start();
                    // Returns only after the chooser is closed by the Select pressed in the tick,
                    // so the assert below reads the chosen code.
                    Click(form, "btnRevenue");
                }
                Assert.Equal("0440", Field<TextBox>(form, "txtRevenue").Text);
                Field<ComboBox>(form, "cmbLC").SelectedIndex = 1;
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnUpdate");
            }
            using (FormInsuranceEdit form = new FormInsuranceEdit(subplan, 4, "Edit", 33, ref dsFull))
            {
                Assert.Equal("0440", Field<TextBox>(form, "txtRevenue").Text);
                // The hidden label keeps the id of the chosen code, 3, as saved and read back; the
                // text box alone could show 0440 while the stored id was wrong.
                Assert.Equal("3", Field<Label>(form, "lblRevenueCodeID").Text);
            }
            // the payor's provider number edited there is the one the tree (and so the dialog) shows for the facility
            using (FormInsuranceEdit form = new FormInsuranceEdit(payor, 2, "Edit", 31, ref dsFull))
            {
                form.Show();
                // The payor is edited with its billing name, invoice code and both Medicare combos
                // set as well, so the update has a value for each of them.
                Field<TextBox>(form, "txtProviderNumber").Text = "PP4471";
                Field<TextBox>(form, "txtBillingName").Text = "Private Pay";
                Field<TextBox>(form, "txtInvoiceCode").Text = "PP";
                Field<ComboBox>(form, "cmbMcrInsCode").SelectedIndex = 1;
                Field<ComboBox>(form, "cmbMcrSrcCode").SelectedIndex = 1;
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnUpdate");
            }
            using (Form host = new Form())
            {
                host.Show();
                // A fresh maintenance panel builds its tree from the server, so the provider
                // number read from node 31 proves the update was stored.
                PanelInsuranceMaintenance panel = new PanelInsuranceMaintenance();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                // Single fails when the tree holds no node 31 or more than one, so the tree must
                // list each insurance once.
                Assert.Equal("PP4471", AllNodes(Field<TreeView>(panel, "treeInsurance").Nodes).OfType<Velreto.Client.Common.NodeInsurance>().Single(n => n.InsuranceID == 31).ProviderNumber);

                // Delete: the plan with subplans under it is refused with its message and keeps them; a plan just added under the payor goes
                TreeView tree = Field<TreeView>(panel, "treeInsurance");
                // Plan 32 still has subplans, so its Delete is expected to be refused.
                tree.SelectedNode = AllNodes(tree.Nodes).OfType<Velreto.Client.Common.NodeInsurance>().Single(n => n.InsuranceID == 32);
                List<string> texts = new List<string>();
                // AnswerYes answers Yes to a confirmation if one comes; any other modal box is
                // closed and its texts are kept in texts, where the refusal is looked for next.
                using (Timer closer = AnswerYes(texts))
                    Click(panel, "btnDelete");
                Assert.Contains(texts, t => t.Contains("Can't delete an insurance with child insurances."));
                // Initialize again reloads the tree; the three subplans are still under 32, in the
                // order asserted.
                Assert.True(panel.Initialize());
                tree = Field<TreeView>(panel, "treeInsurance");
                Assert.Equal(new[] { "Memory Care", "Respite Stay", "Hospice Suite" },
                    AllNodes(tree.Nodes).OfType<Velreto.Client.Common.NodeInsurance>().Single(n => n.InsuranceID == 32).Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The payor is selected so that the plan menu item adds the new plan under it.
                tree.SelectedNode = AllNodes(tree.Nodes).OfType<Velreto.Client.Common.NodeInsurance>().Single(n => n.InsuranceID == 31);
                ((Velreto.Client.Common.NodeInsurance)tree.SelectedNode).xMedicareInsuranceID = 9;   // a code the list does not offer: the new plan's combo has no selection
                // The filler handles the dialogs the menu item opens: an insurance dialog gets the
                // plan's name and Update, and any other modal form is closed unanswered.
                using (Timer filler = new Timer { Interval = 200 })
                {
                    filler.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            if (!(f is FormInsuranceEdit)) { f.Close(); continue; }   // the payor's contact: not taken
                            Field<TextBox>(f, "txtInsName").Text = "Weekend Rate";
                            Click(f, "btnUpdate");
                        }
                    };
                    filler.Start();
                    // MenuItem.PerformClick raises its Click as choosing it from the context menu
                    // would; it returns after the dialogs it opened are closed.
                    Field<MenuItem>(panel, "cmnuPlanButton").PerformClick();
                }
                tree = Field<TreeView>(panel, "treeInsurance");
                // The tree field is read again after adding; Single finds the new plan by its text
                // and fails if it is missing.
                tree.SelectedNode = AllNodes(tree.Nodes).Single(n => n.Text == "Weekend Rate");
                // A plan without subplans: the confirmation is answered Yes and the node must
                // leave the tree.
                using (Timer closer = AnswerYes())
                    Click(panel, "btnDelete");
                Assert.DoesNotContain(AllNodes(Field<TreeView>(panel, "treeInsurance").Nodes), n => n.Text == "Weekend Rate");
            }
        }

        /// <summary>
        /// Bed Pricing > Quick Entry (a plan with subplans, the bed charge): a price entered in a subplan's row is saved
        /// from the effective date and comes back in that row; saving without an effective date, or with a price a later
        /// row does not accept (whatever the focus), is refused and writes none of the rows.
        /// </summary>
        [Fact]
        public void BedPriceEnteredInQuickEntryComesBackForTheSubplan()
        {
            foreach (string cache in new[] { "ServiceSupport", "BillingSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (frmQuickEntryBedPricing form = new frmQuickEntryBedPricing())
            {
                // Plan 32 and 7, the bed charge; each subplan of the plan becomes one price row on
                // the form.
                form.Initialize(false, 32, 7);
                form.Show();
                // Each row is a ucQBedPrice in pnlPrices, found by its subplan label; the cast
                // throws if the panel holds another kind of control.
                Field<Panel>(form, "pnlPrices").Controls.Cast<ucQBedPrice>().Single(r => r.lblSubplan.Text == "Memory Care").txtAllowable.Text = "$158.40";
                TextBox respite = Field<Panel>(form, "pnlPrices").Controls.Cast<ucQBedPrice>().Single(r => r.lblSubplan.Text == "Respite Stay").txtAllowable;
                // 19x5 is not a price, so saving must be refused for as long as this row holds it.
                respite.Text = "19x5";
                using (Timer closer = CloseMessageBoxes())
                {
                    // The first save has no effective date yet, so it is refused and the form
                    // keeps no OK result.
                    Click(form, "btnSave");
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    // With the date set, Save is pressed twice; both must still be refused for the
                    // bad row, whichever control has the focus after the first attempt.
                    Field<Velreto.Client.Common.DateTimePickerCustom>(form, "dtpcStartDate").Text = "02/01/2027";
                    Click(form, "btnSave");
                    Click(form, "btnSave");
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    // A second form read straight from the server shows no Memory Care price, so
                    // the refused saves wrote nothing, not even the valid row.
                    using (frmQuickEntryBedPricing again = new frmQuickEntryBedPricing())
                    {
                        again.Initialize(false, 32, 7);
                        Assert.Equal("", Field<Panel>(again, "pnlPrices").Controls.Cast<ucQBedPrice>().Single(r => r.lblSubplan.Text == "Memory Care").txtAllowable.Text);
                    }
                    // With a valid price in the bad row, the same form saves both rows and sets
                    // DialogResult to OK.
                    respite.Text = "$172.25";
                    Click(form, "btnSave");
                }
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (frmQuickEntryBedPricing form = new frmQuickEntryBedPricing())
            {
                form.Initialize(false, 32, 7);
                // The prices come back in the same currency text as typed, dollar sign and two
                // decimals.
                Assert.Equal("$158.40", Field<Panel>(form, "pnlPrices").Controls.Cast<ucQBedPrice>().Single(r => r.lblSubplan.Text == "Memory Care").txtAllowable.Text);
                Assert.Equal("$172.25", Field<Panel>(form, "pnlPrices").Controls.Cast<ucQBedPrice>().Single(r => r.lblSubplan.Text == "Respite Stay").txtAllowable.Text);
            }
        }

        private static T Find<T>(Control root) where T : Control
        {
            // Depth first: each child is tested before its own children are searched, so the first
            // match in that order is returned; null when the tree holds none.
            foreach (Control c in root.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// The administration report (User Group Assignments, ADM102) chosen on the report screen:
        /// its criteria from the report definition, the report class it names, and the viewer
        /// showing the active users of the facility with their groups.
        /// </summary>
        [Fact]
        public void UserGroupAssignmentReportShowsTheActiveUsersWithTheirGroups()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlDocument definition = new XmlDocument();
            // Report 50's parameters as XML, fetched straight from the server class with a key
            // from the logged-in context.
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(50, sc.GenerateKey()));
            CtrlDropDown status = new CtrlDropDown();
            // The first Parameter node drives a drop-down criterion; IsValid returns an empty
            // string when the default value passes.
            status.Initialize(definition.SelectSingleNode("/Report/ReportParameters/Parameter"));
            Assert.Equal("", status.IsValid());
            XmlElement def = definition.DocumentElement;
            // The request is built as the report screen would: the definition's display, module
            // and class names, the facility and user from the login, and the criterion's result as
            // the inner XML.
            string request = "<Report DisplayName=\"" + def.GetAttribute("DisplayName") + "\" ModuleName=\"" + def.GetAttribute("ModuleName") + "\" ClassName=\"" + def.GetAttribute("ClassName") + "\""
                + " FacilityName=\"" + sc.OrgUnitName + "\" UserName=\"" + sc.UserName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">"
                + status.GetResult() + "</Report>";

            // The report class named by the definition is created from the client assembly by
            // name; GetReport is found by name alone, so an overloaded GetReport would make
            // GetMethod throw AmbiguousMatchException.
            object reportMaker = typeof(Cache).Assembly.CreateInstance(def.GetAttribute("ClassName"));
            // GetReport takes 9, the report id 50 and the request; its result must be a
            // ReportClass or the cast throws.
            ReportClass report = (ReportClass)reportMaker.GetType().GetMethod("GetReport").Invoke(reportMaker, new object[] { 9, 50, request });

            using (Form form = new Form())
            {
                CrystalReportViewer viewer = new CrystalReportViewer();
                form.Controls.Add(viewer);
                form.Show();
                viewer.ReportSource = report;
                // The rows are read through the first DataGridView inside the viewer, found by
                // Find after the report is set as its source.
                DataGridView grid = Find<DataGridView>(viewer);
                // The new-row placeholder is skipped, and the names are sorted so the order the
                // report lists them in does not matter.
                Assert.Equal(new[] { "Admin, Ada - Administrators", "Nurse, Nora - Nursing" },
                    grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["FullName"].Value + " - " + r.Cells["GroupName"].Value).OrderBy(n => n));
                // The report number field's formula text, quotes included, as the report
                // definition holds it.
                Assert.Equal("'ADM102'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text);
            }
        }

        private static DataTable OpenSummarizationGroups(Form host, out PanelSummarizationGroup page)
        {
            foreach (string cache in new[] { "ServiceSupport", "BillingSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            // Clearing the host drops the previous Services screen, so the page found below
            // belongs to the new screen alone.
            host.Controls.Clear();
            PanelService services = new PanelService();
            host.Controls.Add(services);
            Assert.True(services.Initialize());
            TabControl tabs = Field<TabControl>(services, "tabServiceMain");
            // Selecting the tab shows its page; the page must be visible, which needs the host
            // shown.
            tabs.SelectedTab = Field<TabPage>(services, "tabGroup");
            // The page is taken as the first control of the selected tab, and the cast throws if
            // another control is there.
            page = (PanelSummarizationGroup)tabs.SelectedTab.Controls[0];
            Assert.True(page.Visible);
            return (DataTable)Field<DataGridView>(page, "dgvGrid").DataSource;
        }

        /// <summary>The Services screen's first page (its tree), opened again.</summary>
        private static PanelServices OpenServiceTree(Form host)
        {
            // A fresh Services screen on each call, so the tree is rebuilt from what the server
            // holds now.
            host.Controls.Clear();
            PanelService services = new PanelService();
            host.Controls.Add(services);
            Assert.True(services.Initialize());
            // The tree page is the first control of the first tab, whatever tab is selected.
            return (PanelServices)Field<TabControl>(services, "tabServiceMain").TabPages[0].Controls[0];
        }

        /// <summary>Every node of a tree, each before its children.</summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            // Pre-order by recursion, and lazy: SelectMany walks the tree only when the sequence
            // is enumerated, so a caller sees the nodes as they are at that moment.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }

        /// <summary>The node of the service tree named so.</summary>
        private static Velreto.Client.Common.NodeService ServiceNode(PanelServices page, string name)
        {
            // Single throws when the name is missing or used by more than one node, so each name
            // the tests ask for must appear once in the tree.
            return (Velreto.Client.Common.NodeService)AllNodes(Field<TreeView>(page, "treeServices").Nodes).Single(n => n.Text == name);
        }

        /// <summary>A node of the service tree pressed with the mouse: the press selects the node its Delete acts on.</summary>
        private static void PressServiceNode(PanelServices page, TreeNode node)
        {
            // EnsureVisible expands the parents and scrolls, so Bounds gives the node's real place
            // in the tree; a hidden node has empty bounds.
            node.EnsureVisible();
            System.Drawing.Rectangle at = node.Bounds;
            // The panel's private mouse-down handler gets a left click two pixels in from the
            // node's left edge at half its height, so the point falls on this node.
            typeof(PanelServices).GetMethod("treeServices_OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page,
                new object[] { Field<TreeView>(page, "treeServices"), new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + at.Height / 2, 0) });
        }

        /// <summary>The tree's Add or Edit menu item chosen on a node, its dialog filled in and saved.</summary>
        private static void EditServiceNode(PanelServices page, TreeNode node, string menuItem, string name, string shortDesc)
        {
            // The node is selected first, because the Add and Edit items act on the selected node.
            Field<TreeView>(page, "treeServices").SelectedNode = node;
            // The timer fills each FormServiceEdit open at a tick, name and short description, and
            // presses Update; the menu item's handler stays blocked in that dialog until then.
            using (Timer filler = new Timer { Interval = 200 })
            {
                filler.Tick += delegate
                {
                    foreach (FormServiceEdit form in Application.OpenForms.OfType<FormServiceEdit>().ToList())
                    {
                        Field<TextBox>(form, "txtName").Text = name;
                        Field<TextBox>(form, "txtShortDesc").Text = shortDesc;
                        Click(form, "btnUpdate");
                    }
                };
                filler.Start();
                // The menu item is pressed with the filler running, and returns once the dialog is
                // closed.
                Field<MenuItem>(page, menuItem).PerformClick();
            }
        }

        /// <summary>
        /// Services screen: its tree lists a group with its services; a service added under the group (Add > Service) is
        /// listed under it when the screen opens again, and one without a name or description is refused; deleting the group
        /// is refused while it holds services, the service just added is deleted. Summarization
        /// Groups page: a new group and a changed one are saved and come back; a group without a name is refused.
        /// </summary>
        [Fact]
        public void ServicesAndSummarizationGroupsAreSavedFromTheServicesScreen()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelServices tree = OpenServiceTree(host);
                Assert.Equal(new[] { "Occupational Therapy", "Physical Therapy" }, ServiceNode(tree, "Therapy").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The tree's DataSet, passed by ref to the dialog below; the row count taken here
                // shows whether that dialog added a row.
                DataSet rows = Field<DataSet>(tree, "dsServices");
                int before = rows.Tables["Service"].Rows.Count;
                // An Add dialog under Therapy with 999 and nothing filled in: Update must be
                // refused, so the table keeps its count.
                using (FormServiceEdit form = new FormServiceEdit(ref rows, ServiceNode(tree, "Therapy"), "Add", 999))
                {
                    form.Show();
                    using (Timer closer = CloseMessageBoxes())
                        Click(form, "btnUpdate");
                    // Checked before the dialog is disposed, on the same dataset the tree holds.
                    Assert.Equal(before, rows.Tables["Service"].Rows.Count);
                }
                // added, then edited before the screen opens again (by the id the tree gave it)
                EditServiceNode(tree, ServiceNode(tree, "Therapy"), "mnuAddService", "Speech Therapy", "ST");
                EditServiceNode(tree, ServiceNode(tree, "Speech Therapy"), "mnuEditService", "Speech Therapy", "SLP");
                tree = OpenServiceTree(host);
                Assert.Equal(new[] { "Occupational Therapy", "Physical Therapy", "Speech Therapy" }, ServiceNode(tree, "Therapy").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // ShortDesc is read from the node the reopened tree built, so the edit reached the
                // server.
                Assert.Equal("SLP", ServiceNode(tree, "Speech Therapy").ShortDesc);

                // Delete: the group holding services is refused with its message and keeps them; the service just added goes
                List<string> texts = new List<string>();
                // The press selects Therapy for Delete; the group holds services, so the refusal's
                // text is collected and the services stay.
                PressServiceNode(tree, ServiceNode(tree, "Therapy"));
                using (Timer closer = AnswerYes(texts))
                    Click(tree, "btnDelete");
                Assert.Contains(texts, t => t.Contains("Cannot delete a group with services assigned to it."));
                // Reopened: all three services are still under Therapy.
                tree = OpenServiceTree(host);
                Assert.Equal(new[] { "Occupational Therapy", "Physical Therapy", "Speech Therapy" }, ServiceNode(tree, "Therapy").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // pressed on another service, then moved to the one just added with the keyboard: Delete takes the selected one
                PressServiceNode(tree, ServiceNode(tree, "Physical Therapy"));
                // The selection is moved by code after the press, so Delete must take the selected
                // service and not the one pressed last.
                Field<TreeView>(tree, "treeServices").SelectedNode = ServiceNode(tree, "Speech Therapy");
                using (Timer closer = AnswerYes())
                    Click(tree, "btnDelete");
                tree = OpenServiceTree(host);
                // Reopened: the service just added is gone and the two others remain.
                Assert.Equal(new[] { "Occupational Therapy", "Physical Therapy" }, ServiceNode(tree, "Therapy").Nodes.Cast<TreeNode>().Select(n => n.Text));

                PanelSummarizationGroup page;
                DataTable groups = OpenSummarizationGroups(host, out page);
                DataRow added = groups.NewRow();
                added["Name"] = "Ancillary";
                added["Description"] = "Supplies and drugs";
                // A new group added and an existing one changed in the same table before one save.
                groups.Rows.Add(added);
                groups.Select("Name = 'Room'")[0]["Description"] = "Room and board charges";
                // Either change is expected to turn edit mode on before Save is pressed.
                Assert.True(page.EditMode);
                Click(page, "btnSave");

                // Single fails when a name is missing or appears twice, so the new group was
                // stored once.
                groups = OpenSummarizationGroups(host, out page);
                Assert.Equal("Supplies and drugs", groups.Select("Name = 'Ancillary'").Single()["Description"]);
                Assert.Equal("Room and board charges", groups.Select("Name = 'Room'").Single()["Description"]);

                int count = groups.Rows.Count;
                // By position: null first, an empty name, then the description; the empty name is
                // refused, so the count stays after reopening.
                groups.Rows.Add(null, "", "no name");
                using (Timer closer = CloseMessageBoxes())
                    Click(page, "btnSave");
                groups = OpenSummarizationGroups(host, out page);
                Assert.Equal(count, groups.Rows.Count);
            }
        }

        private static PanelResidentFlags OpenResidentFlags(Form host)
        {
            // The same register-when-missing loop as the other helpers, with one name.
            foreach (string cache in new[] { "MDSPRISupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            // Clearing the host leaves only the new census screen, so the page found below is its
            // own.
            host.Controls.Clear();
            PanelCensusAdmin census = new PanelCensusAdmin();
            host.Controls.Add(census);
            Assert.True(census.Initialize());
            TabControl tabs = Field<TabControl>(census, "tabMain");
            tabs.SelectedTab = Field<TabPage>(census, "tabResidentFlags");
            // The flags page is the selected tab's first control.
            return (PanelResidentFlags)tabs.SelectedTab.Controls[0];
        }

        private static string[] Flags(PanelResidentFlags page)
        {
            ListBox list = Field<ListBox>(page, "lbxAlertList");
            // The list's bound DataTable is read, not its item texts; the cast throws when the
            // list is bound to anything else.
            return ((DataTable)list.DataSource).Rows.Cast<DataRow>().Select(r => r["ShortDesc"].ToString()).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Census Administration, Resident Flags page: a new flag with its symbol is saved and listed
        /// when the screen opens again; one without a symbol is refused.
        /// </summary>
        [Fact]
        public void ResidentFlagAddedOnTheCensusScreenIsListedAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelResidentFlags page = OpenResidentFlags(host);
                Assert.Contains("Fall Risk", Flags(page));

                // Add, then description, short name and classification, but no symbol yet.
                Click(page, "btnAdd");
                Field<TextBox>(page, "tbxDescription").Text = "Wanders: check exits";
                Field<TextBox>(page, "tbxShortDesc").Text = "Wanderer";
                Field<ComboBox>(page, "cboClassification").SelectedIndex = 0;
                // Refused for the missing symbol: the box is closed, and the flag is not listed.
                using (Timer closer = CloseMessageBoxes())
                    Click(page, "btnSave");
                Assert.DoesNotContain("Wanderer", Flags(page));

                // Symbol and colour are chosen; this save runs without a closer, so a box shown
                // here would block the test.
                Field<RadioButton>(page, "rdoStar").Checked = true;
                Field<RadioButton>(page, "rdoPurple").Checked = true;
                Click(page, "btnSave");

                // Reopened from the server to prove the flag was stored.
                page = OpenResidentFlags(host);
                Assert.Contains("Wanderer", Flags(page));
            }
        }

        private static DataTable UserMatches()
        {
            DataTable match = new DataTable("UserMatch");
            // Eight text columns (the user's name fields, the C-prefixed partner's, a group and
            // MatchStrength), two ids and three flags.
            foreach (string column in new[] { "Username", "FirstName", "LastName", "CUsername", "CFirstName", "CLastName", "CGroup", "MatchStrength" })
                match.Columns.Add(column, typeof(string));
            match.Columns.Add("UserID", typeof(int));
            match.Columns.Add("CUserID", typeof(int));
            match.Columns.Add("AcceptMatch", typeof(bool));
            match.Columns.Add("Dismiss", typeof(bool));
            match.Columns.Add("Confirm", typeof(bool));
            // Three rows: a matched pair, a user with no partner (CUserID 0), and a partner with
            // no user (UserID 0). The test matches the second row to the third.
            match.Rows.Add("abaker", "Alice", "Baker", "alice.b", "Alice", "Baker", "Nursing", "Strong", 1, 11, false, false, false);
            match.Rows.Add("ccole", "Carl", "Cole", "", "", "", "", "", 2, 0, false, false, false);
            match.Rows.Add("", "", "", "carl.c", "Carl", "Cole", "Therapy", "", 0, 13, false, false, false);
            return match;
        }

        private static void SelectMatchRow(frmUserMatching form, string finUser, string clinUser)
        {
            Telerik.WinControls.UI.RadGridView grid = Field<Telerik.WinControls.UI.RadGridView>(form, "rgvData");
            // The row is found through its bound DataRowView by both user names and selected;
            // Single throws when none or several match.
            grid.Rows.Single(r => ((DataRowView)r.DataBoundItem)["Username"].ToString() == finUser && ((DataRowView)r.DataBoundItem)["CUsername"].ToString() == clinUser).IsSelected = true;
        }

        /// <summary>
        /// User matching: a financial user with no clinical partner is matched by hand to the
        /// clinical-only user (one "Manual" row takes the place of the two), and removing that
        /// match gives the clinical user back its own row.
        /// </summary>
        [Fact]
        public void FinancialUserMatchedByHandToAClinicalUserAndUnmatchedAgain()
        {
            using (frmUserMatching form = new frmUserMatching())
            {
                form.Show();
                // Initialize gets a fresh table each time, after Show.
                form.Initialize(UserMatches());
                SelectMatchRow(form, "ccole", "");
                Assert.True(Field<Button>(form, "btnMatch").Visible);
                // Match shows a group box of candidates with Select enabled; pressing Select takes
                // the candidate offered.
                Click(form, "btnMatch");
                Assert.True(Field<GroupBox>(form, "groupBox1").Visible);
                Assert.True(Field<Button>(form, "btnSelect").Enabled);
                Click(form, "btnSelect");

                // One row now holds both users with the partner's id, group and Manual strength,
                // and the partner's own row is gone: two rows left.
                DataRow matched = form.dtMatch.Select("Username = 'ccole'").Single();
                Assert.Equal(new object[] { "carl.c", 13, "Therapy", "Manual" }, new[] { matched["CUsername"], matched["CUserID"], matched["CGroup"], matched["MatchStrength"] });
                Assert.Equal(2, form.dtMatch.Rows.Count);

                // Selecting the merged row shows Remove Match; removing it gives three rows again,
                // the user without a partner and the partner with its own row and id 13.
                SelectMatchRow(form, "ccole", "carl.c");
                Assert.True(Field<Button>(form, "btnRemoveMatch").Visible);
                Click(form, "btnRemoveMatch");
                Assert.Equal(3, form.dtMatch.Rows.Count);
                Assert.Equal("", form.dtMatch.Select("Username = 'ccole'").Single()["CUsername"]);
                Assert.Equal(13, form.dtMatch.Select("CUsername = 'carl.c' AND Username = ''").Single()["CUserID"]);
            }
            // a save the server fails keeps the No Clinical Access tick of the confirmed financial-only row
            using (frmUserMatching form = new frmUserMatching())
            {
                form.Show();
                form.Initialize(UserMatches());
                Telerik.WinControls.UI.RadGridView grid = Field<Telerik.WinControls.UI.RadGridView>(form, "rgvData");
                // A function, so each call looks the row up again in the grid's current rows
                // rather than keeping a row the grid may rebuild.
                Func<Telerik.WinControls.UI.GridViewRowInfo> ccole = () => grid.Rows.Single(r => ((DataRowView)r.DataBoundItem)["Username"].ToString() == "ccole");
                // Confirm and Dismiss are ticked through the grid's cells, as a user would tick
                // them.
                ccole().Cells["Confirm"].Value = true;
                ccole().Cells["Dismiss"].Value = true;
                string url = Cache.URL;
                // The cache URL is pointed at a port where nothing listens, so the save's server
                // call fails; finally puts the fixture's URL back even when Click throws.
                Cache.URL = "http://127.0.0.1:1";
                try { using (Timer closer = CloseMessageBoxes()) Click(form, "btnSave"); }
                finally { Cache.URL = url; }
                // The Dismiss tick stays in the table and in the grid after the failed save.
                Assert.Equal(true, form.dtMatch.Select("Username = 'ccole'").Single()["Dismiss"]);
                Assert.Equal(true, ccole().Cells["Dismiss"].Value);
            }
        }

        private static DataTable OpenStateRates(out frmMedicaidStateRate dialog)
        {
            dialog = new frmMedicaidStateRate();
            // Initialize(1) before Show; the grid's source is the table the dialog saves from.
            dialog.Initialize(1);
            dialog.Show();
            return (DataTable)Field<DataGridView>(dialog, "dgvGrid").DataSource;
        }

        /// <summary>
        /// Medicaid billing setup, the state's average rates: two new rates are saved for the state
        /// and come back; a rate without an amount is refused.
        /// </summary>
        [Fact]
        public void StateAverageRatesAreSavedAndOneWithoutAnAmountIsRefused()
        {
            frmMedicaidStateRate dialog;
            DataTable rates = OpenStateRates(out dialog);
            // Rows by position: two nulls, then the date and the rate.
            rates.Rows.Add(null, null, new DateTime(2025, 7, 1), 228.10m);
            rates.Rows.Add(null, null, new DateTime(2026, 1, 1), 231.75m);
            Click(dialog, "btnSave");
            // Close on a form opened with Show also disposes it, so each round builds a new
            // dialog.
            dialog.Close();

            rates = OpenStateRates(out dialog);
            // The rate is stored for state 1, the one the dialog was opened with.
            Assert.Equal(1, rates.Select("Rate = 231.75")[0]["xStateID"]);
            // Select's #...# literal compares the date column; Single asserts exactly one row for
            // that date.
            Assert.Single(rates.Select("EffectiveDate = #2025-07-01#"));
            int count = rates.Rows.Count;
            // DBNull for the rate: refused, so after reopening the count stays.
            rates.Rows.Add(null, null, new DateTime(2026, 7, 1), DBNull.Value);
            using (Timer closer = CloseMessageBoxes())
                Click(dialog, "btnSave");
            dialog.Close();

            rates = OpenStateRates(out dialog);
            Assert.Equal(count, rates.Rows.Count);
            dialog.Close();
        }

        /// <summary>Opens a Facility Administration tab's panel as the tab control does (Initialize).</summary>
        private static T OpenTab<T>(Form host) where T : Control, iFacilitySetup, new()
        {
            // new() and iFacilitySetup let one helper open every Facility Administration tab the
            // way the tab control does.
            T panel = new T();
            host.Controls.Add(panel);
            // A tab whose Initialize returns false fails here, before any field is read.
            Assert.True(panel.Initialize());
            return panel;
        }

        /// <summary>Level Of Care tab: a level of care ticked for the facility is kept after Save.</summary>
        [Fact]
        public void LevelOfCareTickedForTheFacilityIsKeptAfterSave()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelLevelOfCare panel = OpenTab<PanelLevelOfCare>(host);
                Velreto.Client.Common.CheckBoxList levels = Field<Velreto.Client.Common.CheckBoxList>(panel, "lstLC");
                Assert.True(levels.IsChecked("1"));
                Assert.False(levels.IsChecked("3"));
                // Edit is pressed before the list is changed, as a user must.
                Click(panel, "btnEdit");
                levels.SetChecked("3", true);
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                // Reopened: level 1 is still checked and 3 now is.
                panel = OpenTab<PanelLevelOfCare>(host);
                levels = Field<Velreto.Client.Common.CheckBoxList>(panel, "lstLC");
                Assert.True(levels.IsChecked("1"));
                Assert.True(levels.IsChecked("3"));
            }
        }

        /// <summary>Private tab: the private bills' sort order is saved for the facility.</summary>
        [Fact]
        public void PrivateBillSortOrderIsSavedForTheFacility()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelPrivate panel = OpenTab<PanelPrivate>(host);
                Assert.Equal(1, Field<ComboBox>(panel, "cmbSortOrder").SelectedValue);
                Click(panel, "btnEdit");
                Field<ComboBox>(panel, "cmbSortOrder").SelectedValue = 3;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelPrivate>(host);
                Assert.Equal(3, Field<ComboBox>(panel, "cmbSortOrder").SelectedValue);
                // Advance billing was not touched and still reads 1, so saving the sort order kept
                // the other fields.
                Assert.Equal(1, Field<ComboBox>(panel, "cmbAdvanceBilling").SelectedValue);
            }
        }

        /// <summary>Medicare tab: the receiver ID is saved and shown again.</summary>
        [Fact]
        public void MedicareReceiverIDIsSavedForTheFacility()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelMedicareBilling panel = OpenTab<PanelMedicareBilling>(host);
                Assert.Equal("12345", Field<TextBox>(panel, "txtMcrReceiverID").Text);
                Click(panel, "btnEdit");
                // Edit first, then the receiver ID replaced.
                Field<TextBox>(panel, "txtMcrReceiverID").Text = "54321";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelMedicareBilling>(host);
                Assert.Equal("54321", Field<TextBox>(panel, "txtMcrReceiverID").Text);
                // The submitter ID was not touched and is unchanged after the save.
                Assert.Equal("SUB0042", Field<TextBox>(panel, "txtSubmitterID").Text);
            }
        }

        /// <summary>MDS tab: the MDS contact and the quarterly schedule are saved for the facility.</summary>
        [Fact]
        public void MDSContactAndQuarterlyScheduleAreSavedForTheFacility()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelMDS panel = OpenTab<PanelMDS>(host);
                Assert.Equal("Nora Reyes", Field<TextBox>(panel, "txtContactName").Text);
                // The quarterly combo holds 92 by value, changed to 90 below.
                Assert.Equal(92, Field<ComboBox>(panel, "cmbQuarterly").SelectedValue);
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtContactName").Text = "Omar Diaz";
                Field<ComboBox>(panel, "cmbQuarterly").SelectedValue = 90;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelMDS>(host);
                Assert.Equal("Omar Diaz", Field<TextBox>(panel, "txtContactName").Text);
                Assert.Equal(90, Field<ComboBox>(panel, "cmbQuarterly").SelectedValue);
            }
        }

        /// <summary>
        /// Fund Codes tab: it opens on the first fund and its transactions; a transaction's code is edited
        /// (Edit, then its Transaction item) and saved; it comes back under its fund, as does one added.
        /// </summary>
        [Fact]
        public void FundTransactionCodeEditedOnTheFundCodesTabComesBack()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelFundCodes panel = OpenTab<PanelFundCodes>(host);
                // it opens on the first fund with its transactions, the first one shown; clicking that fund keeps them
                Assert.Equal(0, Field<ListBox>(panel, "lstFund").SelectedIndex);
                Field<ListBox>(panel, "lstFund").SelectedIndex = 0;
                // The first fund's code, its two transactions, and the first transaction shown.
                Assert.Equal("PNA", Field<TextBox>(panel, "txtFundCode").Text);
                Assert.Equal(2, Field<ListBox>(panel, "lstTransaction").Items.Count);
                Assert.Equal("DEP", Field<TextBox>(panel, "txtTransactionCode").Text);
                // The second fund and its first transaction.
                Field<ListBox>(panel, "lstFund").SelectedIndex = 1;
                Field<ListBox>(panel, "lstTransaction").SelectedIndex = 0;
                Assert.Equal("TDEP", Field<TextBox>(panel, "txtTransactionCode").Text);
                // the Edit button's handler (its drop-down menu is not opened here), then the menu's Transaction item
                typeof(PanelFundCodes).GetMethod("btnEdit_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                // The Transaction item picks what Edit acts on, after the Edit handler runs.
                Field<MenuItem>(panel, "mnuTransaction").PerformClick();
                Field<TextBox>(panel, "txtTransactionCode").Text = "TD01";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // After saving, the second fund stays shown with its one transaction and the new
                // code.
                Assert.Equal("TRU", Field<TextBox>(panel, "txtFundCode").Text);
                Assert.Equal(1, Field<ListBox>(panel, "lstTransaction").Items.Count);
                Assert.Equal("TD01", Field<TextBox>(panel, "txtTransactionCode").Text);

                panel = OpenTab<PanelFundCodes>(host);
                Field<ListBox>(panel, "lstFund").SelectedIndex = 1;
                Field<ListBox>(panel, "lstTransaction").SelectedIndex = 0;
                Assert.Equal("Trust Deposit", Field<TextBox>(panel, "txtTransactionDescription").Text);
                Assert.Equal("TD01", Field<TextBox>(panel, "txtTransactionCode").Text);

                // a transaction added to the fund is listed under it and shown; it is deleted again
                typeof(PanelFundCodes).GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                Field<MenuItem>(panel, "mnuTransaction").PerformClick();
                Field<TextBox>(panel, "txtTransactionCode").Text = "TFEE";
                Field<TextBox>(panel, "txtTransactionDescription").Text = "Trust Fee";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // The new transaction is listed after the existing one and shown.
                Assert.Equal(new[] { "Trust Deposit", "Trust Fee" }, Field<ListBox>(panel, "lstTransaction").Items.Cast<DataRowView>().Select(r => r["Description"].ToString()).ToArray());
                Assert.Equal("TFEE", Field<TextBox>(panel, "txtTransactionCode").Text);
                // where a batch is entered it is offered under its description (FullDesc), as the seeded codes are, and renamed there too
                Func<string[]> offered = () =>
                {
                    // A batch panel is built, read and disposed on each call, so each call reads
                    // the codes the server holds then.
                    Velreto.Client.ResidentFund.PanelResidentFundBatch batch = new Velreto.Client.ResidentFund.PanelResidentFundBatch();
                    host.Controls.Add(batch);
                    Assert.True(batch.Initialize());
                    string[] types = Field<ComboBox>(batch, "cmbTransactionType").Items.Cast<DataRowView>().Select(r => r["FullDesc"].ToString()).ToArray();
                    host.Controls.Remove(batch);
                    batch.Dispose();
                    return types;
                };
                // The new code is offered by its full description among the others.
                Assert.Equal(new[] { "PNA Deposit", "PNA Withdrawal", "Trust Deposit", "Trust Fee" }, offered());
                typeof(PanelFundCodes).GetMethod("btnEdit_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                Field<MenuItem>(panel, "mnuTransaction").PerformClick();
                // The description changed through Edit and Transaction is offered under its new
                // name.
                Field<TextBox>(panel, "txtTransactionDescription").Text = "Trust Fees";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                Assert.Equal(new[] { "PNA Deposit", "PNA Withdrawal", "Trust Deposit", "Trust Fees" }, offered());
                // cmnuTransaction pressed with the closer running leaves one transaction under the
                // fund.
                using (Timer closer = CloseMessageBoxes())
                    Field<MenuItem>(panel, "cmnuTransaction").PerformClick();
                Assert.Equal(1, Field<ListBox>(panel, "lstTransaction").Items.Count);
            }
        }

        /// <summary>
        /// Fund Limits tab: a new limit for a fund and the first payor listed (after the blank "none"
        /// entry) is saved and listed; a second limit for the same fund and payor is refused; a click on
        /// another row while editing it, answered No, leaves the grid on it and Save changes it alone.
        /// </summary>
        [Fact]
        public void FundLimitIsAddedOnceForAFundAndPayor()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelFundLimits panel = OpenTab<PanelFundLimits>(host);
                // The payor combo's first item shows as empty text: the blank choice.
                Assert.Equal("", Field<ComboBox>(panel, "cmbPayor").GetItemText(Field<ComboBox>(panel, "cmbPayor").Items[0]));
                Click(panel, "btnAdd");
                Field<ComboBox>(panel, "cmbFundType").SelectedValue = 2;
                Field<ComboBox>(panel, "cmbPayor").SelectedValue = 1;
                Field<TextBox>(panel, "txtLimit").Text = "$1,500.00";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // After Save the grid's current row is the added limit.
                DataGrid grid = Field<DataGrid>(panel, "dgFundLimit");
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex]["FundID"]);

                panel = OpenTab<PanelFundLimits>(host);
                DataTable limits = (DataTable)Field<DataGrid>(panel, "dgFundLimit").DataSource;
                // Reloaded: the new limit with its fund description and payor name.
                DataRow added = limits.Select("FundID = 2 AND InsuranceID = 1").Single();
                Assert.Equal(1500m, added["Limit"]);
                Assert.Equal("Trust", added["Description"]);
                Assert.Equal("Medicare A", added["Name"]);
                int count = limits.Rows.Count;

                Click(panel, "btnAdd");
                Field<ComboBox>(panel, "cmbFundType").SelectedValue = 2;
                Field<ComboBox>(panel, "cmbPayor").SelectedValue = 1;
                Field<TextBox>(panel, "txtLimit").Text = "900";
                // SaveChanges called directly returns false for the second limit on the same fund
                // and payor.
                using (Timer closer = CloseMessageBoxes())
                    Assert.False(panel.SaveChanges());

                panel = OpenTab<PanelFundLimits>(host);
                // Reopened: no row was added.
                Assert.Equal(count, ((DataTable)Field<DataGrid>(panel, "dgFundLimit").DataSource).Rows.Count);

                // Edit the added limit, click another row and keep the changes (No): the grid goes back to it and Save changes it
                grid = Field<DataGrid>(panel, "dgFundLimit");
                // Row 1 is the limit added above, shown as $1,500.00.
                grid.CurrentRowIndex = 1;
                Assert.Equal("$1,500.00", Field<TextBox>(panel, "txtLimit").Text);
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtLimit").Text = "1600";
                // The timer presses No on the question the row change opens, so the changes are
                // kept and the grid should return to row 1.
                using (Timer no = AnswerYes(null, "No"))
                    grid.CurrentRowIndex = 0;
                // Pending messages are processed so any move the panel posts happens before the
                // index is read.
                Application.DoEvents();
                Assert.Equal(1, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes())
                    Assert.True(panel.SaveChanges());
                limits = (DataTable)Field<DataGrid>(OpenTab<PanelFundLimits>(host), "dgFundLimit").DataSource;
                Assert.Equal(1600m, limits.Select("FundID = 2 AND InsuranceID = 1").Single()["Limit"]);
                // The other limit keeps 2000: the save changed only the row edited.
                Assert.Equal(2000m, limits.Select("FundID = 1 AND InsuranceID = 2").Single()["Limit"]);

                // every limit deleted: the tab stays, Edit off; limits added to the empty list are each shown once saved, a click moves
                panel = OpenTab<PanelFundLimits>(host);
                grid = Field<DataGrid>(panel, "dgFundLimit");
                // Delete is pressed until the table is empty, each confirmation answered Yes; a
                // delete that removed nothing would keep the loop going.
                using (Timer yes = AnswerYes())
                    while (((DataTable)grid.DataSource).Rows.Count > 0)
                        Click(panel, "btnDelete");
                // With no rows left, Edit is off.
                Assert.False(Field<Button>(panel, "btnEdit").Enabled);
                foreach (int fund in new[] { 1, 2 })
                {
                    Click(panel, "btnAdd");
                    Field<ComboBox>(panel, "cmbFundType").SelectedValue = fund;
                    Field<ComboBox>(panel, "cmbPayor").SelectedValue = 1;
                    // fund + "00" gives 100 and 200.
                    Field<TextBox>(panel, "txtLimit").Text = fund + "00";
                    using (Timer closer = CloseMessageBoxes())
                        Assert.True(panel.SaveChanges());
                    Assert.Equal(fund, ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex]["FundID"]);
                }
                // Row 0 is fund 1's limit, shown as $100.00.
                grid.CurrentRowIndex = 0;
                Assert.Equal("$100.00", Field<TextBox>(panel, "txtLimit").Text);
            }
        }

        /// <summary>
        /// PRI Assessor tab at Cedar Hill, which has none: assessors added are each shown once saved; editing one, a click on
        /// another answered No leaves the grid on it and Save changes it alone and shows it; one deleted is gone.
        /// </summary>
        [Fact]
        public void PRIAssessorAddedEditedAndDeletedComesBack()
        {
            // Logged in with 2 for this test only; the next test's constructor logs in with 1
            // again.
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 2));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientSupport"))
                Cache.AddtoCache("ClientSupport", "GetClientSupport", 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelPRIAssessor panel = OpenTab<PanelPRIAssessor>(host);
                DataGrid grid = Field<DataGrid>(panel, "dgAssessors");
                // Reads the row under the grid's current index at each call.
                Func<DataRow> shown = () => ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex];
                foreach (string[] a in new[] { new[] { "Lopez", "Maria", "B3001" }, new[] { "Adams", "Paul", "B3002" } })
                {
                    Click(panel, "btnAdd");
                    Field<TextBox>(panel, "txtLast").Text = a[0];
                    Field<TextBox>(panel, "txtFirst").Text = a[1];
                    Field<TextBox>(panel, "txtNumber").Text = a[2];
                    // Field<Control> sets the date's Text without naming the picker type.
                    Field<Control>(panel, "dtpStartDate").Text = "10/01/2026";
                    using (Timer closer = CloseMessageBoxes())
                        Click(panel, "btnSave");
                    Assert.Equal(a[2], shown()["AssessorNumber"]);
                }
                // Row 0 edited, then a move to row 1 answered No.
                grid.CurrentRowIndex = 0;
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtFirst").Text = "Marie";
                using (Timer no = AnswerYes(null, "No"))
                    grid.CurrentRowIndex = 1;
                Application.DoEvents();
                Assert.Equal(0, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // FullName comes back as last name, comma, first name.
                Assert.Equal("Lopez, Marie", shown()["FullName"]);

                grid.CurrentRowIndex = 1;
                // The second assessor is deleted with Yes.
                using (Timer yes = AnswerYes())
                    Click(panel, "btnDelete");
                panel = OpenTab<PanelPRIAssessor>(host);
                Assert.Equal(new[] { "Lopez, Marie B3001" }, ((DataTable)Field<DataGrid>(panel, "dgAssessors").DataSource).Rows.Cast<DataRow>()
                    .Select(r => r["FullName"] + " " + r["AssessorNumber"]).ToArray());
            }
        }

        /// <summary>
        /// Billing Clinical Codes (Census Administration): a revenue code added comes back; editing one, a click on another
        /// answered No leaves the grid on it and Save changes it alone.
        /// </summary>
        [Fact]
        public void BillingClinicalCodeAddedAndEditedComesBack()
        {
            using (Form host = new Form())
            {
                host.Show();
                // Builds a panel, picks code type 6 and calls the commit handler, which setting
                // SelectedValue from code does not raise.
                Func<PanelCodes> open = () =>
                {
                    PanelCodes codes = new PanelCodes();
                    host.Controls.Add(codes);
                    Assert.True(codes.Initialize());
                    Field<ComboBox>(codes, "cmbCodeType").SelectedValue = 6;
                    // Handler called with the panel as sender.
                    typeof(PanelCodes).GetMethod("cmbCodeType_OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(codes, new object[] { codes, EventArgs.Empty });
                    return codes;
                };
                PanelCodes panel = open();
                Click(panel, "btnAdd");
                Field<TextBox>(panel, "txtCode").Text = "0430";
                Field<TextBox>(panel, "txtDescription").Text = "Occupational therapy";
                Field<ComboBox>(panel, "cmbStatus").SelectedValue = 0;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = open();
                DataGrid grid = Field<DataGrid>(panel, "dgCode");
                DataView view = (DataView)grid.DataSource;
                // The added code appears among the existing ones, in this order.
                Assert.Equal(new[] { "0022", "0420", "0430", "0440" }, view.Cast<DataRowView>().Select(r => r["Code"].ToString()).ToArray());
                // Status 0 shows as Active.
                Assert.Equal("Active", view[2]["StatusDesc"]);
                grid.CurrentRowIndex = 1;
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtDescription").Text = "PT evaluation";
                using (Timer no = AnswerYes(null, "No"))
                    grid.CurrentRowIndex = 0;
                Application.DoEvents();
                Assert.Equal(1, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // the type chosen again lists its codes from the first; a click on the row shown before shows that row
                grid.CurrentRowIndex = 3;
                typeof(PanelCodes).GetMethod("cmbCodeType_OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                grid.CurrentRowIndex = 3;
                Assert.Equal("0440", Field<TextBox>(panel, "txtCode").Text);
                view = (DataView)Field<DataGrid>(open(), "dgCode").DataSource;
                // Only row 1's description changed.
                Assert.Equal(new[] { "SNF PPS", "PT evaluation", "Occupational therapy", "Speech therapy" }, view.Cast<DataRowView>().Select(r => r["Description"].ToString()).ToArray());
            }
        }

        /// <summary>
        /// Services > Code for Occupational Therapy, which has none: codes added are each shown once saved; editing one, a click
        /// on another answered No leaves the grid on it and Save changes it alone and shows it; the other deleted is gone.
        /// </summary>
        [Fact]
        public void ServiceCodeAddedEditedAndDeletedComesBack()
        {
            // The service with no codes.
            using (FormServiceCodeEdit form = new FormServiceCodeEdit(31, 0))
            {
                form.Show();
                // Edit with no rows: a box is closed and edit mode stays off.
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnEdit");
                // EditMode is read as a private bool field.
                Assert.False(Field<bool>(form, "EditMode"));
                DataGrid grid = Field<DataGrid>(form, "dgCodes");
                Func<DataRow> shown = () => ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex];
                // Two codes with start date, end date and HCPCS, each with revenue code 0430.
                foreach (string[] c in new[] { new[] { "01/01/2026", "06/30/2026", "97530" }, new[] { "07/01/2026", "12/31/2026", "97116" } })
                {
                    Click(form, "btnAdd");
                    Field<Control>(form, "dtpStartDate").Text = c[0];
                    Field<Control>(form, "dtpEndDate").Text = c[1];
                    Field<TextBox>(form, "txtHCPCS").Text = c[2];
                    Field<TextBox>(form, "txtRevenue").Text = "0430";
                    using (Timer closer = CloseMessageBoxes())
                        Click(form, "btnSave");
                    Assert.Equal(c[2], shown()["HCode"]);
                }
                grid.CurrentRowIndex = 0;
                Click(form, "btnEdit");
                Field<TextBox>(form, "txtHCPCS").Text = "97140";
                // Move to row 1 answered No; the grid stays on 0.
                using (Timer no = AnswerYes(null, "No"))
                    grid.CurrentRowIndex = 1;
                Application.DoEvents();
                Assert.Equal(0, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes())
                    Click(form, "btnSave");
                Assert.Equal("97140", shown()["HCode"]);
                grid.CurrentRowIndex = 1;
                using (Timer yes = AnswerYes())
                    Click(form, "btnDelete");
            }
            // Reopened: one code left, the edited HCPCS with its revenue code.
            using (FormServiceCodeEdit form = new FormServiceCodeEdit(31, 0))
                Assert.Equal(new[] { "97140 0430" }, ((DataTable)Field<DataGrid>(form, "dgCodes").DataSource).Rows.Cast<DataRow>()
                    .Select(r => r["HCode"] + " " + r["RCode"]).ToArray());
        }

        /// <summary>
        /// Medicaid tab: the locator code is saved for the facility and the NAMI claim form list
        /// offers the private bill forms.
        /// </summary>
        [Fact]
        public void MedicaidLocatorCodeIsSavedForTheFacility()
        {
            if (!Cache.CheckCacheExists("InsuranceSupport"))
                Cache.AddtoCache("InsuranceSupport", "GetInsuranceSupport", 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelMedicaidBilling panel = OpenTab<PanelMedicaidBilling>(host);
                // Locator code and NAMI claim form 11 as stored.
                Assert.Equal("045", Field<TextBox>(panel, "txtLocatorCode").Text);
                // NAMI claim form 11 is among the private bill forms offered.
                Assert.Equal(11, Field<ComboBox>(panel, "cmbNAMIClaimForm").SelectedValue);
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtLocatorCode").Text = "046";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelMedicaidBilling>(host);
                Assert.Equal("046", Field<TextBox>(panel, "txtLocatorCode").Text);
                // The tape supplier was not touched.
                Assert.Equal("TS100", Field<TextBox>(panel, "txtTapeSupplier").Text);
            }
        }

        /// <summary>MDS RAPS tab: a trigger rule moved to another RAP is saved and listed with the RAP's name; a typed answer replaces the drop-down one.</summary>
        [Fact]
        public void RAPTriggerRuleMovedToAnotherRAPIsSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelMDSRAPS panel = OpenTab<PanelMDSRAPS>(host);
                // The trigger rules table from the panel's DataSet.
                DataTable rules = Field<DataSet>(panel, "ds").Tables["xRAPSTrigger"];
                Assert.Equal("D1 Vision", rules.Rows[0]["Q1Desc"]);
                Assert.Equal("Visual function", rules.Rows[0]["RDesc"]);
                Click(panel, "btnEdit");
                Velreto.Client.Common.CheckBoxList raps = Field<Velreto.Client.Common.CheckBoxList>(panel, "lstRAPS");
                // All RAPs unchecked, then 4 checked.
                raps.ClearChecked();
                raps.SetChecked("4", true);
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelMDSRAPS>(host);
                rules = Field<DataSet>(panel, "ds").Tables["xRAPSTrigger"];
                Assert.Equal(1, rules.Rows.Count);
                // The rule now points at RAP 4, with its name.
                Assert.Equal(4, rules.Rows[0]["xRAPSID"]);
                Assert.Equal("Communication", rules.Rows[0]["RDesc"]);
                Assert.Equal(13, rules.Rows[0]["xMDSAnswerID1"]);

                // the first question changed to one answered by a typed value: the old drop-down answer is not kept
                Click(panel, "btnEdit");
                Field<ComboBox>(panel, "cmbQ1").SelectedValue = 5;
                // Handler called with a null sender.
                typeof(PanelMDSRAPS).GetMethod("cmbQ1_OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
                Field<TextBox>(panel, "txtValue1").Text = "150";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                rules = Field<DataSet>(OpenTab<PanelMDSRAPS>(host), "ds").Tables["xRAPSTrigger"];
                Assert.Equal("150", rules.Rows[0]["AnswerValue1"]);
                // DBNull: the drop-down answer is cleared once a typed value is given.
                Assert.Equal(DBNull.Value, rules.Rows[0]["xMDSAnswerID1"]);
            }
        }

        /// <summary>Print Private Bills tab: the caption printed for a bill line is saved (to that line, after a click on another answered No).</summary>
        [Fact]
        public void PrivateBillCaptionOverrideIsSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelPrintBills panel = OpenTab<PanelPrintBills>(host);
                DataGrid grid = Field<DataGrid>(panel, "dgOverride");
                // Row 3 is the line with ListOrder 4.
                grid.CurrentRowIndex = 3;
                Assert.Equal("Daily Room Charges", Field<TextBox>(panel, "txtOverride").Text);
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtOverride").Text = "Room and Board - Private Room";
                // a click on another line while editing, answered No (keep the changes): the grid goes back to the line edited
                using (Timer no = AnswerYes(null, "No"))
                    grid.CurrentRowIndex = 5;
                // Pending messages are processed before the index is read.
                Application.DoEvents();
                Assert.Equal(3, grid.CurrentRowIndex);
                using (Timer closer = CloseMessageBoxes())
                    Assert.True(panel.SaveChanges());

                panel = OpenTab<PanelPrintBills>(host);
                DataTable lines = (DataTable)Field<DataGrid>(panel, "dgOverride").DataSource;
                Assert.Equal("Room and Board - Private Room", lines.Select("ListOrder = 4").Single()["Override"]);
                Assert.Equal("Balance Forward", lines.Select("ListOrder = 1").Single()["Override"]);
                Assert.Equal("Insurance Payments", lines.Select("ListOrder = 6").Single()["Override"]);
            }
        }

        /// <summary>Reporting tab: an aging range added under the others is saved; one after a gap is refused.</summary>
        [Fact]
        public void AgingRangeAddedForTheFacilityIsSaved()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelReport panel = OpenTab<PanelReport>(host);
                // Range 2 starts at 65.
                Assert.Equal("65", Field<TextBox>(panel, "txtR2F").Text);
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtR2T").Text = "90";
                // Range 2 ends at 90, range 3 starts at 91.
                Field<TextBox>(panel, "txtR3F").Text = "91";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelReport>(host);
                Assert.Equal("90", Field<TextBox>(panel, "txtR2T").Text);
                Assert.Equal("91", Field<TextBox>(panel, "txtR3F").Text);
                // Range 3 has no end.
                Assert.Equal("", Field<TextBox>(panel, "txtR3T").Text);

                Click(panel, "btnEdit");
                // Range 5 after a gap is refused.
                Field<TextBox>(panel, "txtR5F").Text = "200";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                panel = OpenTab<PanelReport>(host);
                // The refused start reads empty after reopening.
                Assert.Equal("", Field<TextBox>(panel, "txtR5F").Text);

                // Back to the facility's seeded ranges, which the report criteria tests read.
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtR2T").Text = "";
                Field<TextBox>(panel, "txtR3F").Text = "";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
            }
        }

        /// <summary>Auto Adjustments tab: the retro look-back period and billed-advance option are saved.</summary>
        [Fact]
        public void RetroLookbackPeriodIsSavedForTheFacility()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelAutoBill panel = OpenTab<PanelAutoBill>(host);
                // Look-back index 3 and the option off.
                Assert.Equal(3, Field<ComboBox>(panel, "cmbRetroLookbackPeriod").SelectedIndex);
                Assert.False(Field<CheckBox>(panel, "chkBilledAdvanced").Checked);
                Click(panel, "btnEdit");
                Field<ComboBox>(panel, "cmbRetroLookbackPeriod").SelectedIndex = 6;
                Field<CheckBox>(panel, "chkBilledAdvanced").Checked = true;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelAutoBill>(host);
                Assert.Equal(6, Field<ComboBox>(panel, "cmbRetroLookbackPeriod").SelectedIndex);
                Assert.True(Field<CheckBox>(panel, "chkBilledAdvanced").Checked);
                // Retro process index 2 was not touched.
                Assert.Equal(2, Field<ComboBox>(panel, "cmbRetroProcess").SelectedIndex);
            }
        }

        /// <summary>Collections tab: a new account status is saved and selected; a second one with its code is refused.</summary>
        [Fact]
        public void CollectionAccountStatusIsAddedOnce()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCollections panel = OpenTab<PanelCollections>(host);
                // New status, code, description, aging days and active tick.
                Click(panel, "btnAddStatus");
                Field<TextBox>(panel, "txtStatusCode").Text = "PD90";
                Field<TextBox>(panel, "txtStatusDescription").Text = "90 Days Past Due";
                Field<TextBox>(panel, "txtAgingDays").Text = "90";
                Field<CheckBox>(panel, "chkADTActive").Checked = true;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                DataTable statuses = Field<DataSet>(panel, "ds").Tables["Accounts"];
                DataRow added = statuses.Select("Code = 'PD90'").Single();
                Assert.Equal(90, added["AgingDays"]);
                // The list selects the new status by its id.
                Assert.Equal(added["xCollectionAccountStatusID"], Field<ListBox>(panel, "lstStatus").SelectedValue);
                int count = statuses.Rows.Count;

                Click(panel, "btnAddStatus");
                Field<TextBox>(panel, "txtStatusCode").Text = "PD90";
                Field<TextBox>(panel, "txtStatusDescription").Text = "Ninety Days";
                Field<TextBox>(panel, "txtAgingDays").Text = "95";
                Field<CheckBox>(panel, "chkADTActive").Checked = true;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                // A second status with the same code was refused: count unchanged.
                panel = OpenTab<PanelCollections>(host);
                Assert.Equal(count, Field<DataSet>(panel, "ds").Tables["Accounts"].Rows.Count);
            }
        }

        /// <summary>Accounting tab: a hard close date after the last one is saved and listed as the newest period.</summary>
        [Fact]
        public void HardCloseDateIsAddedAsTheNewestPeriod()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelHardClose panel = OpenTab<PanelHardClose>(host);
                ListBox periods = Field<ListBox>(panel, "lstDates");
                // Two periods before adding.
                Assert.Equal(2, periods.Items.Count);
                // the Edit button's menu item "Hard Close" (its drop-down menu is not opened here)
                typeof(PanelHardClose).GetMethod("cmnuEdit_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { panel, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(panel, "miHardClose")) });
                Click(panel, "btnAdd");
                // dtpcCloseDate is reached directly, not through Field.
                panel.dtpcCloseDate.Text = "12/31/2026";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelHardClose>(host);
                periods = Field<ListBox>(panel, "lstDates");
                Assert.Equal(3, periods.Items.Count);
                // The new period is listed first.
                Assert.Equal("10/01/2026 - 12/31/2026", periods.GetItemText(periods.Items[0]));
            }
        }

        /// <summary>Facility Contacts tab: a clinician ticked as the facility's contact stays ticked, one unticked is let go.</summary>
        [Fact]
        public void ClinicianTickedAsFacilityContactIsKept()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelSystemSetupFacilityContacts panel = OpenTab<PanelSystemSetupFacilityContacts>(host);
                CheckedListBox contacts = Field<CheckedListBox>(panel, "lstContact");
                // KeyValuePair.ToString gives "[key, value]"; splitting at the comma and trimming
                // spaces and ] leaves the value.
                Assert.Equal(new[] { "Dr. Paul Physician" }, CheckedItems(contacts).Select(s => s.Split(',')[1].Trim(' ', ']')).ToArray());
                Click(panel, "btnEdit");
                List<KeyValuePair<int, string>> items = contacts.Items.Cast<KeyValuePair<int, string>>().ToList();
                // Indexes found by key: 2 ticked, 3 unticked.
                contacts.SetItemChecked(items.FindIndex(k => k.Key == 2), true);
                contacts.SetItemChecked(items.FindIndex(k => k.Key == 3), false);
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelSystemSetupFacilityContacts>(host);
                contacts = Field<CheckedListBox>(panel, "lstContact");
                // Only key 2 stays ticked.
                Assert.Equal(new[] { 2 }, contacts.CheckedItems.Cast<KeyValuePair<int, string>>().Select(k => k.Key).ToArray());
            }
        }

        /// <summary>Census Administration, Pending/Denial Codes: a denial code added for a payor is listed under it.</summary>
        [Fact]
        public void DenialCodeAddedForAPayorIsListedUnderIt()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelCensusAdminC panel = new PanelCensusAdminC();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                Velreto.Client.Common.ctlInsuranceDisplay payor = Field<Velreto.Client.Common.ctlInsuranceDisplay>(panel, "ctlInsuranceDisplay1");
                // The insurance-selected handler, called directly after InsuranceID is set.
                MethodInfo selected = typeof(PanelCensusAdminC).GetMethod("ctlInsuranceDisplay1_InsuranceSelected", BindingFlags.Instance | BindingFlags.NonPublic);
                payor.InsuranceID = 21;   // Ohio Medicaid: no codes
                // Payor 21 has no codes.
                selected.Invoke(panel, new object[] { payor, new Velreto.Client.Common.IntegerValueEventArgs(21) });
                Assert.Equal(0, Field<DataView>(panel, "dv").Count);
                payor.InsuranceID = 2;
                selected.Invoke(panel, new object[] { payor, new Velreto.Client.Common.IntegerValueEventArgs(2) });
                Assert.Equal(2, Field<DataView>(panel, "dv").Count);
                Click(panel, "btnAdd");
                Field<TextBox>(panel, "txtCode").Text = "D11";
                Field<TextBox>(panel, "txtDescription").Text = "Late filing";
                // Type 1 and status 0 show as Denial and Active.
                Field<ComboBox>(panel, "cmbType").SelectedValue = 1;
                Field<ComboBox>(panel, "cmbStatus").SelectedValue = 0;
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                Assert.Equal("D11", Field<TextBox>(panel, "txtCode").Text);   // still under the payor, the saved code shown

                payor.InsuranceID = 2;
                selected.Invoke(panel, new object[] { payor, new Velreto.Client.Common.IntegerValueEventArgs(2) });
                DataView codes = Field<DataView>(panel, "dv");
                // Three codes under payor 2 after the add.
                Assert.Equal(3, codes.Count);
                DataRowView added = codes.Cast<DataRowView>().Single(r => (string)r["Code"] == "D11");
                Assert.Equal("Denial", added["TypeDesc"]);
                Assert.Equal("Active", added["StatusDesc"]);
            }
        }

        /// <summary>
        /// Census Administration, Data Choices: every list opens with its choices, and a county added is saved to the
        /// county list and selected there when the page reloads.
        /// </summary>
        [Fact]
        public void DataChoiceListsOpenAndACountyAddedComesBackSelected()
        {
            if (!Cache.CheckCacheExists("MDSPRISupport"))
                Cache.AddtoCache("MDSPRISupport", "GetMDSPRISupport", 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelCensusAdminA panel = new PanelCensusAdminA();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                ListBox fields = Field<ListBox>(panel, "lstFields"), choices = Field<ListBox>(panel, "lstChoices");
                // Each field selected in turn; its choices table must carry ShortDesc, and the
                // field's text names a failure.
                foreach (object field in fields.Items.Cast<object>().ToList())
                {
                    fields.SelectedItem = field;
                    // The field's text is the assert's message.
                    Assert.True(((DataTable)choices.DataSource).Columns.Contains("ShortDesc"), field.ToString());
                }
                fields.SelectedItem = "Counties";
                Click(panel, "btnAdd");
                Field<TextBox>(panel, "txtDescription").Text = "Greene";
                Field<TextBox>(panel, "txtCode").Text = "057";
                // Save without a closer: a box here would block the test.
                Click(panel, "btnSave");
                Assert.Equal("Counties", fields.SelectedItem);
                Assert.Equal("Greene", ((DataRowView)choices.SelectedItem)["Description"]);
                Assert.Equal("057", Field<TextBox>(panel, "txtCode").Text);
            }
        }

        /// <summary>Facility tab: an address edited is saved with the facility's stored occupancy, state and time zone.</summary>
        [Fact]
        public void FacilityAddressEditedOnTheFacilityTabIsSaved()
        {
            foreach (string cache in new[] { "ClientSupport", "ClinicianSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            // One closer for the whole screen, disposed before the host.
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes())
            {
                host.Show();
                PanelFacilityInformation panel = new PanelFacilityInformation();
                host.Controls.Add(panel);
                Assert.True(panel.Initialize());
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtAddress2").Text = "Suite 5";
                Click(panel, "btnSave");
            }
            // Read back from the server class for facility 1.
            DataSet saved = new Velreto.Server.Maintenance().GetFacilityAdmin_FacilityInfo(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            Assert.Equal("Suite 5", saved.Tables["Address"].Rows[0]["Address2"]);
        }

        /// <summary>Group Permissions: a group's panels are listed (Go), with those not set once Show None Set is ticked.</summary>
        [Fact]
        public void GroupPermissionsListTheGroupsPanelsAndThoseNoneSet()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelGroupPermissionAdmin panel = new PanelGroupPermissionAdmin();
                host.Controls.Add(panel);
                panel.Initialize();
                // Group 2 with Go lists its two panels.
                Field<ComboBox>(panel, "cmbGroup").SelectedValue = 2;
                Click(panel, "btnGo");
                Panel list = Field<Panel>(panel, "panel1");
                Assert.Equal(2, list.Controls.Count);
                Field<CheckBox>(panel, "chkNotSet").Checked = true;
                // Show None Set adds more panels.
                Assert.True(list.Controls.Count > 2);
            }
        }

        /// <summary>Claim Form Tool: a private bill form's template and balance-forward option are saved.</summary>
        [Fact]
        public void PrivateBillFormTemplateIsSavedInTheClaimFormTool()
        {
            using (Form host = new Form())
            {
                host.Show();
                pnlClaimFormTool tool = new pnlClaimFormTool();
                host.Controls.Add(tool);
                tool.Initialize();
                // Row click handler with column 0, row 2.
                MethodInfo rowClick = typeof(pnlClaimFormTool).GetMethod("dgvClaim_CellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                rowClick.Invoke(tool, new object[] { tool, new DataGridViewCellEventArgs(0, 2) });
                // Row 2 is claim form 11.
                Assert.Equal("11", Field<TextBox>(tool, "txtClaimFormID").Text);
                Click(tool, "btnEdit");
                Field<TextBox>(tool, "txtTemplate").Text = "NAMI-STD";
                Field<CheckBox>(tool, "chkIncludeBalanceForward").Checked = true;
                using (Timer closer = CloseMessageBoxes())
                    Click(tool, "btnSave");

                // A new tool reads the saved template back.
                tool = new pnlClaimFormTool();
                host.Controls.Add(tool);
                tool.Initialize();
                rowClick.Invoke(tool, new object[] { tool, new DataGridViewCellEventArgs(0, 2) });
                Assert.Equal("NAMI-STD", Field<TextBox>(tool, "txtTemplate").Text);
                Assert.True(Field<CheckBox>(tool, "chkIncludeBalanceForward").Checked);
            }
        }

        /// <summary>Facility Contacts screen: a clinician chosen in the list is shown with its numbers and address.</summary>
        [Fact]
        public void ClinicianChosenOnTheFacilityContactsScreenShowsItsDetails()
        {
            foreach (string cache in new[] { "ClientSupport", "ClinicianSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityContact screen = new PanelFacilityContact();
                host.Controls.Add(screen);
                Assert.True(screen.Initialize());
                // Row 2 selects a clinician.
                Field<Velreto.Client.Common.DataGridViewCustom>(screen, "dgContacts").SelectGridRowByIndex(2);
                // The detail panel is the screen's one PanelClinicianAdmin.
                PanelClinicianAdmin detail = screen.Controls.OfType<PanelClinicianAdmin>().Single();
                Assert.True(detail.Visible);
                Assert.Equal("Physician", Field<TextBox>(detail, "txtLastName").Text);
                Assert.Equal("1487654323", Field<TextBox>(detail, "txtNationalProviderID").Text);
                Assert.Equal("40 Elm Street", Field<TextBox>(detail, "txtAddress1").Text);
            }
        }

        /// <summary>Facility Contacts screen: a clinician added with a phone number is listed and, when the screen opens
        /// again, comes back with its last name and that number.</summary>
        [Fact]
        public void ClinicianAddedOnTheFacilityContactsScreenComesBackWithItsPhone()
        {
            foreach (string cache in new[] { "ClientSupport", "ClinicianSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityContact screen = new PanelFacilityContact();
                host.Controls.Add(screen);
                Assert.True(screen.Initialize());
                // Handler called with a null sender.
                typeof(PanelFacilityContact).GetMethod("cmnuClinician_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { null, EventArgs.Empty });
                PanelClinicianAdmin added = screen.Controls.OfType<PanelClinicianAdmin>().Single(p => p.Visible);
                Field<TextBox>(added, "txtLastName").Text = "Okafor";
                Field<TextBox>(added, "txtFirstName").Text = "Ines";
                // Phone type index 1 and ten digits.
                Field<ComboBox>(added, "cmbPhone1").SelectedIndex = 1;
                Field<TextBox>(added, "txtPhone1").Text = "9375550123";
                Click(added, "btnSave");

                PanelFacilityContact again = new PanelFacilityContact();
                host.Controls.Add(again);
                Assert.True(again.Initialize());
                DataView list = Field<DataView>(again, "dvData");
                int row = Enumerable.Range(0, list.Count).Single(i => list[i]["Name"].ToString() == "Okafor, Ines");
                Field<Velreto.Client.Common.DataGridViewCustom>(again, "dgContacts").SelectGridRowByIndex(row);
                PanelClinicianAdmin detail = again.Controls.OfType<PanelClinicianAdmin>().Single(p => p.Visible);
                Assert.Equal("Okafor", Field<TextBox>(detail, "txtLastName").Text);
                // The phone comes back formatted.
                Assert.Equal("(937) 555-0123", Field<TextBox>(detail, "txtPhone1").Text);
            }
        }

        /// <summary>Facility Contacts screen: a medical facility added with a mailing address and a phone is listed and,
        /// when the screen opens again, comes back with them; deleted, it leaves the list.</summary>
        [Fact]
        public void MedicalFacilityAddedOnTheFacilityContactsScreenComesBackWithItsAddressAndPhone()
        {
            foreach (string cache in new[] { "ClientSupport", "ClinicianSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityContact screen = new PanelFacilityContact();
                host.Controls.Add(screen);
                Assert.True(screen.Initialize());
                typeof(PanelFacilityContact).GetMethod("cmnuMedicalFacility_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { null, EventArgs.Empty });
                PanelMedicalFacilityAdmin added = screen.Controls.OfType<PanelMedicalFacilityAdmin>().Single(p => p.Visible);
                // Name, type 3 and a mailing address.
                Field<TextBox>(added, "txtName").Text = "Riverside Lab";
                Field<ComboBox>(added, "cmbType").SelectedValue = 3;
                Field<ComboBox>(added, "cmbAddressType").SelectedIndex = 1;
                Field<TextBox>(added, "txtAddress1").Text = "7 River Road";
                Field<TextBox>(added, "txtCity").Text = "Dayton";
                foreach (string box in new[] { "txtAddress1", "txtCity" })   // as leaving the box does
                    Field<TextBox>(added, box).DataBindings[0].WriteValue();
                Field<ComboBox>(added, "cmbPhone1").SelectedIndex = 1;
                Field<TextBox>(added, "txtPhone1").Text = "9375550777";
                // the same phone type picked again in another combo is taken back on leaving it
                ComboBox phone2 = Field<ComboBox>(added, "cmbPhone2");
                phone2.SelectedIndex = 1;
                using (Timer closer = CloseMessageBoxes())
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(phone2, new object[] { EventArgs.Empty });
                // The duplicate phone type is taken back to index 0.
                Assert.Equal(0, phone2.SelectedIndex);
                Click(added, "btnSave");

                PanelFacilityContact again = new PanelFacilityContact();
                host.Controls.Add(again);
                Assert.True(again.Initialize());
                DataView list = Field<DataView>(again, "dvData");
                int row = Enumerable.Range(0, list.Count).Single(i => list[i]["Name"].ToString() == "Riverside Lab");
                Assert.Equal("Laboratory", list[row]["xType"]);
                Field<Velreto.Client.Common.DataGridViewCustom>(again, "dgContacts").SelectGridRowByIndex(row);
                PanelMedicalFacilityAdmin detail = again.Controls.OfType<PanelMedicalFacilityAdmin>().Single(p => p.Visible);
                Assert.Equal("(937) 555-0777", Field<TextBox>(detail, "txtPhone1").Text);
                Assert.Equal("7 River Road", Field<TextBox>(detail, "txtAddress1").Text);
                // the panel that showed it (Edit), started afresh for a new facility (Initialize()) and saved, adds that one and leaves this one
                Click(again, "btnEdit");
                // a save the server fails leaves it in edit mode
                string url = Cache.URL;
                Cache.URL = "http://127.0.0.1:1";
                try { using (Timer closer = CloseMessageBoxes()) Click(detail, "btnSave"); }
                finally { Cache.URL = url; }
                Assert.True(detail.EditMode);
                // Initialize starts the detail panel for a new facility.
                detail.Initialize();
                Field<TextBox>(detail, "txtName").Text = "Hilltop Clinic";
                Field<TextBox>(detail, "txtPhone1").Text = "";
                // The new facility is saved and listed once.
                Click(detail, "btnSave");
                list = Field<DataView>(again, "dvData");
                // Single asserts one row for the name.
                Assert.Single(list.Cast<DataRowView>(), r => r["Name"].ToString() == "Hilltop Clinic");
                row = Enumerable.Range(0, list.Count).Single(i => list[i]["Name"].ToString() == "Riverside Lab");
                Field<Velreto.Client.Common.DataGridViewCustom>(again, "dgContacts").SelectGridRowByIndex(row);
                Assert.Equal("(937) 555-0777", Field<TextBox>(again.Controls.OfType<PanelMedicalFacilityAdmin>().Single(p => p.Visible), "txtPhone1").Text);

                using (Timer closer = AnswerYes())
                    Click(again, "btnDelete");
                list = Field<DataView>(again, "dvData");
                Assert.DoesNotContain(list.Cast<DataRowView>(), r => r["Name"].ToString() == "Riverside Lab");
            }
        }

        /// <summary>A clinician added on the Facility Contacts screen is offered by its name ("First Last") on the facility's
        /// Facility Contacts tab, as other screens read it.</summary>
        [Fact]
        public void ClinicianAddedOnTheContactsScreenIsOfferedByFirstAndLastName()
        {
            foreach (string cache in new[] { "ClientSupport", "ClinicianSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(cache))
                    Cache.AddtoCache(cache, "Get" + cache, 0);
            using (Form host = new Form())
            {
                host.Show();
                PanelFacilityContact screen = new PanelFacilityContact();
                host.Controls.Add(screen);
                Assert.True(screen.Initialize());
                typeof(PanelFacilityContact).GetMethod("cmnuClinician_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { null, EventArgs.Empty });
                PanelClinicianAdmin added = screen.Controls.OfType<PanelClinicianAdmin>().Single(p => p.Visible);
                Field<TextBox>(added, "txtLastName").Text = "Marsh";
                Field<TextBox>(added, "txtFirstName").Text = "Tobias";
                Click(added, "btnSave");

                PanelSystemSetupFacilityContacts tab = OpenTab<PanelSystemSetupFacilityContacts>(host);
                CheckedListBox contacts = Field<CheckedListBox>(tab, "lstContact");
                Assert.Contains(contacts.Items.Cast<KeyValuePair<int, string>>(), k => k.Value == "Tobias Marsh");
            }
        }

        /// <summary>PRI tab: locking with a lock date and "copy previous: No" are saved for the facility, where the PRI screen
        /// reads them (set back after); locking without a date is refused.</summary>
        [Fact]
        public void PRILockDateIsSavedForTheFacility()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelPRI panel = OpenTab<PanelPRI>(host);
                Click(panel, "btnEdit");
                Field<CheckBox>(panel, "chkLock").Checked = true;
                // Lock on with an empty date.
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpcLockDate").Text = "";
                using (Timer closer = CloseMessageBoxes())
                    Assert.False(panel.SaveChanges());
                Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpcLockDate").Text = "12/31/2026";
                // Copy previous set to 0.
                Field<ComboBox>(panel, "cmbCopyPrevious").SelectedValue = 0;
                using (Timer closer = CloseMessageBoxes())
                    Assert.True(panel.SaveChanges());

                panel = OpenTab<PanelPRI>(host);
                Assert.True(Field<CheckBox>(panel, "chkLock").Checked);
                Assert.Equal("12/31/2026", Field<Velreto.Client.Common.DateTimePickerCustom>(panel, "dtpcLockDate").Text);
                Assert.Equal(0, Field<ComboBox>(panel, "cmbCopyPrevious").SelectedValue);
                // the PRI screen reads the same setting from the facility's attributes (it asks to copy only at 1)
                Assert.Equal(0, new Velreto.Server.PopulateCache().RefreshCacheObject("GetOrgUnitSupport").Tables["FacilityAttribute"].Rows[0]["PRICopyPrev"]);
                // Set back: unlocked and copy previous 1.
                Click(panel, "btnEdit");
                Field<CheckBox>(panel, "chkLock").Checked = false;
                Field<ComboBox>(panel, "cmbCopyPrevious").SelectedValue = 1;
                using (Timer closer = CloseMessageBoxes())
                    Assert.True(panel.SaveChanges());
            }
        }

        /// <summary>Group Attendance tab: a new group type and a session under it are saved and listed again.</summary>
        [Fact]
        public void GroupTypeAndItsSessionAreAddedOnTheGroupAttendanceTab()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelGroupAttendanceAdmin panel = OpenTab<PanelGroupAttendanceAdmin>(host);
                // mnu_Click is handed a new MenuItem whose text is all it carries.
                MethodInfo menu = typeof(PanelGroupAttendanceAdmin).GetMethod("mnu_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // Add opens a menu of Group Type / Group Session: its handler, then the menu item's
                MethodInfo add = typeof(PanelGroupAttendanceAdmin).GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                add.Invoke(panel, new object[] { null, EventArgs.Empty });
                // Group Type chosen from the menu.
                menu.Invoke(panel, new object[] { new MenuItem("Group Type"), EventArgs.Empty });
                Field<TextBox>(panel, "txtTypeDesc").Text = "Music";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");
                ListBox types = Field<ListBox>(panel, "lstType");
                Assert.Equal("Music", ((DataRowView)types.SelectedItem)["ShortDesc"]);

                add.Invoke(panel, new object[] { null, EventArgs.Empty });
                menu.Invoke(panel, new object[] { new MenuItem("Group Session"), EventArgs.Empty });
                Field<TextBox>(panel, "txtCode").Text = "SING";
                Field<TextBox>(panel, "txtSessionDesc").Text = "Sing-along";
                Field<TextBox>(panel, "txtDefaultTime").Text = "30";
                using (Timer closer = CloseMessageBoxes())
                    Click(panel, "btnSave");

                panel = OpenTab<PanelGroupAttendanceAdmin>(host);
                types = Field<ListBox>(panel, "lstType");
                // The new type selected by its short description.
                types.SelectedIndex = types.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["ShortDesc"] == "Music");
                ListBox sessions = Field<ListBox>(panel, "lstSession");
                Assert.Equal(new[] { "Sing-along" }, sessions.Items.Cast<DataRowView>().Select(r => (string)r["ShortDesc"]).ToArray());
            }
        }

        /// <summary>Workstation authorization: an authorized request leaves the pending list for the authorized one; a
        /// deauthorized workstation leaves that list.</summary>
        [Fact]
        public void AuthorizedWorkstationMovesToTheAuthorizedListAndDeauthorizedLeavesIt()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelWorkstationPending pending = new PanelWorkstationPending();
                host.Controls.Add(pending);
                pending.Initialize();
                DataView requests = Field<DataView>(pending, "dvWS");
                // THERAPY-02's position in the view; the next line makes it the current record the
                // panel acts on.
                int therapy = Enumerable.Range(0, requests.Count).Single(i => (string)requests[i]["DisplayWorkstationID"] == "THERAPY-02");
                ((CurrencyManager)pending.BindingContext[requests]).Position = therapy;
                // Authorize removes it from the pending list.
                Click(pending, "btnAuthorize");
                Assert.DoesNotContain(Field<DataView>(pending, "dvWS").Cast<DataRowView>(), r => (string)r["DisplayWorkstationID"] == "THERAPY-02");

                PanelWorkstationDeauth authorized = new PanelWorkstationDeauth();
                host.Controls.Add(authorized);
                authorized.Initialize();
                // Both authorized workstations listed, sorted.
                DataView list = Field<DataView>(authorized, "dvWS");
                Assert.Equal(new[] { "NURSE-01", "THERAPY-02" }, list.Cast<DataRowView>().Select(r => (string)r["DisplayWorkstationID"]).OrderBy(x => x).ToArray());
                ((CurrencyManager)authorized.BindingContext[list]).Position = list.Find("WS-NURSE-01");
                // Deny confirmed Yes.
                using (Timer closer = AnswerYes())
                    Click(authorized, "btnDeny");
                Assert.Equal(new[] { "THERAPY-02" }, Field<DataView>(authorized, "dvWS").Cast<DataRowView>().Select(r => (string)r["DisplayWorkstationID"]).ToArray());
            }
        }

        /// <summary>Letter Templates: a system template saved for one collection status comes back with it ticked; a
        /// second template under a name already used is refused.</summary>
        [Fact]
        public void LetterTemplateForACollectionStatusComesBackAndANameUsedTwiceIsRefused()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelImportLetter panel = new PanelImportLetter();
                host.Controls.Add(panel);
                panel.Initialize();
                DataSet ds = Field<DataSet>(panel, "ds");
                // btnSave_Click called directly; the letter form is not shown.
                MethodInfo save = typeof(frmLetterTemplate).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // The same name twice: the second save must be refused.
                foreach (string name in new[] { "Final notice", "Final notice" })
                {
                    DataRow row = ds.Tables["Templates"].NewRow();
                    // ID 0 with mode 0 in Initialize.
                    row["CollectionLetterTemplateID"] = 0;
                    using (frmLetterTemplate letter = new frmLetterTemplate())
                    {
                        letter.Initialize(0, row, ds.Tables["Templates"], ds.Tables["CollectionAccountStatuses"], ds.Tables["FacilityInfo"]);
                        Field<TextBox>(letter, "txtTemplateName").Text = name;
                        Field<ComboBox>(letter, "cmbHeaderType").SelectedIndex = 2;
                        Telerik.WinControls.UI.RadTreeView tree = Field<Telerik.WinControls.UI.RadTreeView>(letter, "radTreeView1");
                        // PD60 among the second-level nodes only.
                        tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "PD60").Checked = true;
                        using (Timer closer = CloseMessageBoxes())
                            save.Invoke(letter, new object[] { null, EventArgs.Empty });
                    }
                    // Reloaded after each save, so the second attempt sees the first template.
                    panel.Initialize();
                    ds = Field<DataSet>(panel, "ds");
                }
                DataRow[] saved = ds.Tables["Templates"].Select("Template = 'Final notice'");
                // One template under the name.
                Assert.Single(saved);

                using (frmLetterTemplate letter = new frmLetterTemplate())
                {
                    letter.Initialize(1, saved[0], ds.Tables["Templates"], ds.Tables["CollectionAccountStatuses"], ds.Tables["FacilityInfo"]);
                    // Mode 1 with the saved row; only PD60 is checked.
                    Assert.Equal(new[] { "PD60" }, Field<Telerik.WinControls.UI.RadTreeView>(letter, "radTreeView1").CheckedNodes.Select(n => n.Text).ToArray());
                    Assert.Equal(2, Field<ComboBox>(letter, "cmbHeaderType").SelectedIndex);
                }
            }
        }

        /// <summary>Answers Yes (or the button named) on the question box a screen shows while the test waits on it; another box is closed, its text kept in texts.</summary>
        private static Timer AnswerYes(List<string> texts = null, string answer = "Yes")
        {
            // A WinForms timer, 200 ms, like CloseMessageBoxes.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // ToList before closing forms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Button found by text with & removed; a form without it is closed.
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                    if (yes != null) yes.PerformClick();
                    else
                    {
                        // the message box form keeps its text in a field of its own, not in a control
                        if (texts != null)
                            texts.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                        // Closed after its texts are kept.
                        f.Close();
                    }
                }
            };
            // Started before it is returned; the caller's using stops it.
            closer.Start();
            return closer;
        }
    }
}
