/*
 * Drives the EMR security panels inside a shown host form. Before each test it logs an
 * administrator into the shared Cache. The tests reach the panels' private controls by reflection
 * to pick filters, click Save and read the row controls each panel builds. The round-trip tests
 * open a panel, change one row's level and save while a timer closes any modal message box. They
 * then open a fresh panel to check that the level came back. The last test swaps in a
 * non-administrator context and restores the administrator in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.EMRSecurity;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The EMR security screens (PanelFunctional, PanelDocument, PanelResident) against the
    /// server stand-in: an administrator gives a user a level for a section or a document field,
    /// saves, and sees it when the screen opens again; a user's resident restrictions are listed.
    /// </summary>
    [Collection("ServerStandIn")]
    public class EMRSecurityTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one. The cache
        /// entries are added only when missing because the whole collection shares one process-wide
        /// Cache. The login must succeed, or every test fails here.
        /// </summary>
        public EMRSecurityTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            // The panels read the logged-in context from this cache entry during Initialize. The
            // last test shows this by swapping the entry and getting a hidden panel, so the entry
            // must be set before any panel is initialised.
            Cache.SetCacheObject("SecurityContext", context);
        }

        /// <summary>
        /// Reads a private instance field by its exact name. If the field has been renamed,
        /// GetField returns null and this throws NullReferenceException. If T is wrong, it throws
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The rows the screen shows for Nora Nurse (user 2) at Maple Grove, all sections.</summary>
        private static CtrlEMRFunctionalSecurity[] OpenForNurse(Form host, out PanelFunctional panel)
        {
            panel = new PanelFunctional();
            host.Controls.Add(panel);
            panel.Initialize(1, 2, 1, "Nora Nurse");
            // The rows are read only after this box is checked. The tests expect rows at level 0
            // among them, such as section 3.
            Field<CheckBox>(panel, "chkShowNone").Checked = true;
            // Only direct children of panel1 of the row type are collected. The array is a
            // snapshot, so after a reload or a filter change it must be read again.
            return Field<Panel>(panel, "panel1").Controls.OfType<CtrlEMRFunctionalSecurity>().ToArray();
        }

        private static void CloseMessageBoxes()
        {
            // A Windows Forms Timer ticks on the UI message loop, and a modal MessageBox keeps
            // pumping that loop. So the tick can close the box that PerformClick opens and let the
            // click return. The timer ticks every 200 ms until it sees at least one modal form,
            // then disposes itself.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                List<Form> boxes = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                foreach (Form f in boxes)
                    f.Close();
                if (boxes.Count > 0)
                    closer.Dispose();
            };
            closer.Start();
        }

        [Fact]
        public void SavedLevelComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelFunctional panel;
                CtrlEMRFunctionalSecurity[] rows = OpenForNurse(host, out panel);
                Assert.True(panel.Visible, "the administrator may open the screen");
                Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.xEMRSecuritySectionID).OrderBy(i => i).ToArray());
                Assert.Equal(2, rows.Single(r => r.xEMRSecuritySectionID == 1).SecurityLevel);
                Assert.Equal(0, rows.Single(r => r.xEMRSecuritySectionID == 3).SecurityLevel);

                // Section 3 goes from 0 to 3 so the change shows after reloading. Section 1 stays
                // at 2 to show that untouched rows keep their level.
                rows.Single(r => r.xEMRSecuritySectionID == 3).SetSecurityLevel(3);
                Assert.True(panel.CheckEditMode());   // FormStart asks the page so before it switches pages
                // This is armed before the click because Save opens a modal box that would
                // otherwise block the test thread.
                CloseMessageBoxes();
                Field<Button>(panel, "btnSave").PerformClick();

                // A new panel is created and initialised, so the levels come from a fresh load,
                // not from the edited row objects.
                rows = OpenForNurse(host, out panel);
                Assert.False(panel.CheckEditMode());
                Assert.Equal(3, rows.Single(r => r.xEMRSecuritySectionID == 3).SecurityLevel);
                Assert.Equal(2, rows.Single(r => r.xEMRSecuritySectionID == 1).SecurityLevel);
            }
        }

        [Fact]
        public void TypedSectionsListTheirDocumentTypesGroupsChartCategoriesDashboardsAndCharts()
        {
            // Other tests may add items to these lists: the seeded ones must be listed.
            using (Form host = new Form())
            {
                host.Show();
                PanelFunctional panel = new PanelFunctional();
                host.Controls.Add(panel);
                panel.Initialize(1, 1, 1, "Ada Admin");
                // Setting the selected functionality rebuilds panel1. Each row is keyed as section
                // ID and sub item, for example "21:2".
                Func<int, string[]> rows = functionality =>
                {
                    Field<ComboBox>(panel, "cmbFunctionality").SelectedValue = functionality;
                    return Field<Panel>(panel, "panel1").Controls.OfType<CtrlEMRFunctionalSecurity>().Select(r => r.xEMRSecuritySectionID + ":" + r.SectionSub).ToArray();
                };
                // Except keeps only the expected keys that are missing from the list. An empty
                // result means every seeded item is present, whatever other tests have added.
                Assert.Empty(new[] { "21:1", "21:2", "22:1", "22:2" }.Except(rows(210)));   // Document Types: each type, each group
                Assert.Empty(new[] { "20:1", "20:2", "20:3" }.Except(rows(200)));   // Chart Category
                Assert.Empty(new[] { "30:1" }.Except(rows(300)));   // Digital Dashboard
                Assert.Empty(new[] { "31:1", "31:2" }.Except(rows(310)));   // Dashboard Charts
                Assert.False(panel.CheckEditMode());
            }
        }

        /// <summary>The field rows the document security screen shows for Nora Nurse for one document type.</summary>
        private static CtrlEMRFunctionalSecurity[] OpenDocumentForNurse(Form host, int documentTypeID, out PanelDocument panel)
        {
            panel = new PanelDocument();
            host.Controls.Add(panel);
            panel.Initialize(1, 2, 1, "Nora Nurse");
            // The document type is chosen before the rows are read, so the rows belong to that
            // type.
            Field<ComboBox>(panel, "cmbType").SelectedValue = documentTypeID;
            Field<CheckBox>(panel, "chkShowNone").Checked = true;
            return Field<Panel>(panel, "panel1").Controls.OfType<CtrlEMRFunctionalSecurity>().ToArray();
        }

        [Fact]
        public void DocumentFieldLevelIsSavedPerDocumentType()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelDocument panel;
                CtrlEMRFunctionalSecurity[] rows = OpenDocumentForNurse(host, 1, out panel);
                // The field names are compared as an ordered array, so the panel's row order
                // matters here.
                Assert.Equal(new[] { "Allergies", "Code Status", "Diet" }, rows.Select(r => r.SectionSub).ToArray());
                Assert.Equal(1, rows.Single(r => r.SectionSub == "Code Status").SecurityLevel);

                rows = OpenDocumentForNurse(host, 2, out panel);
                Assert.Equal(new[] { "Notes", "Weight" }, rows.Select(r => r.SectionSub).ToArray());
                Assert.All(rows, r => Assert.Equal(0, r.SecurityLevel));
                rows.Single(r => r.SectionSub == "Weight").SetSecurityLevel(1);
                CloseMessageBoxes();
                Field<Button>(panel, "btnSave").PerformClick();

                // Type 2 is reloaded to find Weight saved at 1. Type 1 is then reloaded to find
                // its Diet field still at 0, which shows the save touched only the chosen type.
                rows = OpenDocumentForNurse(host, 2, out panel);
                Assert.Equal(1, rows.Single(r => r.SectionSub == "Weight").SecurityLevel);
                Assert.Equal(0, rows.Single(r => r.SectionSub == "Notes").SecurityLevel);
                rows = OpenDocumentForNurse(host, 1, out panel);
                Assert.Equal(0, rows.Single(r => r.SectionSub == "Diet").SecurityLevel);
            }
        }

        [Fact]
        public void ResidentRestrictionsOfTheChosenUserAreListed()
        {
            using (Form host = new Form())
            {
                host.Show();
                PanelResident panel = new PanelResident();
                host.Controls.Add(panel);
                panel.Initialize(1, 2, 1, "Nora Nurse");
                CtrlResidentSecurity[] rows = Field<Panel>(panel, "panel1").Controls.OfType<CtrlResidentSecurity>().ToArray();
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.ResidentID).OrderBy(i => i).ToArray());
                // ReadOnly is compared with the integer 1, not a bool.
                Assert.Equal(1, rows.Single(r => r.ResidentID == 2).ReadOnly);
                Assert.False(panel.EditMode);

                // Initialising the same panel for another user must replace the rows. User 1 has
                // none, so any row left over from user 2 fails this check.
                panel.Initialize(1, 1, 1, "Ada Admin");
                Assert.Empty(Field<Panel>(panel, "panel1").Controls.OfType<CtrlResidentSecurity>());
            }
        }

        [Fact]
        public void WithoutTheRightTheScreenStaysHidden()
        {
            // The administrator context is kept so the finally block can put it back for the other
            // tests in the collection.
            object admin = Cache.GetCacheObject("SecurityContext");
            SecurityContext nurse = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, nurse.Login("nurse", "nurse123", 1));
            Cache.SetCacheObject("SecurityContext", nurse);
            try
            {
                // The panel gets no parent, so Visible reports only its own state. False here
                // means Initialize hid it.
                PanelFunctional panel = new PanelFunctional();
                panel.Initialize(1, 2, 1, "Nora Nurse");
                Assert.False(panel.Visible);
            }
            finally
            {
                Cache.SetCacheObject("SecurityContext", admin);
            }
        }
    }
}
