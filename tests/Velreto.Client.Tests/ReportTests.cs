/*
 * Runs the general reports through the same screens and criteria controls the program uses,
 * against the shared server. The constructor logs in as admin and registers the support sets. Host
 * docks a screen in a shown form and makes it the only entry in PanelList. A screen test picks a
 * report, clicks Next to reach its criteria panel and sets criteria through the controls in
 * htControls. It clicks Next again from the program folder so the report module loads, then waits
 * for the viewer to receive the report. The remaining tests build single criteria controls from
 * small Parameter definitions and check IsValid and GetResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The reports (Velreto.Client.Report) against the server stand-in: the criteria controls built from a
    /// report definition the Report service returns, their result given to the report class, and
    /// the report's rows in the viewer.
    /// </summary>
    [Collection("ServerStandIn")]
    public class ReportTests
    {
        /// <summary>
        /// Guards the constructor's work on the static Cache and the login so two instances never
        /// run it at once.
        /// </summary>
        static readonly object Gate = new object();

        /// <summary>
        /// Runs before each test; Cache entries persist between tests, so they are registered only
        /// when missing, while the session is replaced each time.
        /// </summary>
        public ReportTests(ServerStandInFixture server)
        {
            lock (Gate)
            {
                // What FormStart sets up after login, for the sets the report screens read.
                Cache.URL = server.Url;
                foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport" })
                    if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
                if (!Cache.CheckCacheExists("SecurityContext")) Cache.AddtoCache("SecurityContext", "", -1);
                SecurityContext sc = new SecurityContext();
                Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, sc.Login("admin", "admin123", -1));
                Cache.SetCacheObject("SecurityContext", sc);
            }
        }

        /// <summary>
        /// Depth-first search below root that returns the first match, testing each child before
        /// its own children; root is not tested and null means none.
        /// </summary>
        static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Picks by the Name column of the combo's DataRowView items; an unknown name gives index
        /// -1, which clears the selection instead of failing here.
        /// </summary>
        static void Choose(Control criterion, string name)
        {
            ComboBox box = Find<ComboBox>(criterion);
            box.SelectedIndex = box.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == name);
        }

        /// <summary>
        /// Finds public or non-public instance fields declared on the owner's runtime type; a wrong
        /// name makes GetValue throw on the null field.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// PerformClick does nothing for a button that cannot be selected, so a disabled button
        /// fails here by name.
        /// </summary>
        static void Click(object owner, string button)
        {
            Button b = Field<Button>(owner, button);
            Assert.True(b.Enabled, button + " is not enabled");
            b.PerformClick();
        }

        /// <summary>Clicks a button that loads the report's module (dlls\Velreto.Client.dll) from the program folder, as the program runs.</summary>
        static void ClickInProgramFolder(object owner, string button)
        {
            // The current directory is saved so the finally block restores it whether or not the
            // click throws.
            string before = Environment.CurrentDirectory;
            // the program's layout in the tests' folder: the module the report list names (dlls\Velreto.Client.dll)
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls"));
            // The assembly holding Cache is copied under dlls with overwrite, so a rerun replaces
            // the earlier copy.
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls", "Velreto.Client.dll"), true);
            // The module path is relative, so it resolves only with the base directory as current
            // directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try { Click(owner, button); }
            finally { Environment.CurrentDirectory = before; }
        }

        /// <summary>The viewer of a report panel once its background build has handed it the report.</summary>
        static CrystalReportViewer Viewer(Control view)
        {
            CrystalReportViewer viewer = Field<CrystalReportViewer>(view, "crystalReportViewer1");
            // The wait runs for at most 60 seconds, letting the UI thread handle pending messages
            // with DoEvents and sleeping 20 ms each round; a source still null after that fails
            // the assert.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (viewer.ReportSource == null && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.NotNull(viewer.ReportSource);
            return viewer;
        }

        static string[] Column(CrystalReportViewer viewer, string column)
        {
            DataGridView grid = Find<DataGridView>(viewer);
            // Values are sorted so the comparison does not depend on the order the report lists
            // rows in; the new-row placeholder is left out.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value.ToString()).OrderBy(n => n).ToArray();
        }

        static string Formula(object report, string field)
        {
            // Returns the text of the named field's formula, which in these reports is a
            // single-quoted literal such as 'Night'.
            return ((FormulaFieldDefinition)((FieldObject)((ReportClass)report).ReportDefinition.ReportObjects[field]).DataSource).Text;
        }

        static Form Host(Control screen)
        {
            Form host = new Form();
            // The form is shown before the screen is added, and the screen is docked to fill the
            // 820 by 640 form.
            host.Size = new System.Drawing.Size(820, 640);
            host.Show();
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            if (!Cache.CheckCacheExists("PanelList")) Cache.AddtoCache("PanelList", "", -1);
            // PanelList is replaced by a list holding only this screen, so panels from earlier
            // tests are not in it.
            Cache.SetCacheObject("PanelList", new ArrayList { screen });
            return host;
        }

        [Fact]
        public void ReportChosenOnTheSelectionScreenRunsFromItsCriteriaIntoTheViewerAndBackKeepsThem()
        {
            PanelSelectReport select = new PanelSelectReport();
            using (Form host = Host(select))
            {
                select.Initialize(1);
                // Setting the category through SelectedValue fills lstReport with that category's
                // reports.
                Field<ComboBox>(select, "cmbCategory").SelectedValue = 1;
                ListBox reports = Field<ListBox>(select, "lstReport");
                Assert.DoesNotContain("Civil Rights", reports.Items.Cast<DataRowView>().Select(r => r["DisplayName"].ToString()));
                reports.SelectedIndex = reports.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == "Resident Listing By Religion");
                Assert.Contains("CEN143", Field<Label>(select, "lblReportDescription").Text);
                // Next adds the criteria panel to the same host and hides the selection panel.
                Click(select, "btnNext");

                PanelCriteria criteria = host.Controls.OfType<PanelCriteria>().Single();
                Assert.False(select.Visible);
                Choose((Control)Field<Hashtable>(criteria, "htControls")["Religion"], "Catholic");
                // Next on the criteria panel loads the report module, so it is clicked from the
                // program folder.
                ClickInProgramFolder(criteria, "btnNext");

                PanelViewReport view = host.Controls.OfType<PanelViewReport>().Single();
                CrystalReportViewer viewer = Viewer(view);
                Assert.Equal(new[] { "Baker, Alice", "Diaz, Carmen" }, Column(viewer, "ResidentName"));
                // fldParameter5 and fldParameter1 echo the chosen religion and the session's unit
                // in the header.
                Assert.Equal("'Religion: Catholic'", Formula(viewer.ReportSource, "fldParameter5"));
                Assert.Equal("'Unit Selected: Maple Grove Care Center'", Formula(viewer.ReportSource, "fldParameter1"));

                // Back: the criteria again, holding what was chosen, for a rerun.
                Application.DoEvents();
                Click(view, "btnBack");
                Assert.True(criteria.Visible);
                CtrlReligion religion = (CtrlReligion)Field<Hashtable>(criteria, "htControls")["Religion"];
                // The religion control still gives the chosen value in its result, ready for a
                // rerun.
                Assert.Contains("textvalue=\"Catholic\"", religion.GetResult());
            }
        }

        [Fact]
        public void FacilityNameWithAnAmpersandAndAnApostropheRunsIntoTheReportHeader()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            string facility = sc.OrgUnitName;
            // The name is changed on the cached session object, the one the screens read when they
            // build the request.
            sc.OrgUnitName = "Maple & O'Neil Care";
            try
            {
                PanelSelectReport select = new PanelSelectReport();
                using (Form host = Host(select))
                {
                    select.Initialize(1);
                    Field<ComboBox>(select, "cmbCategory").SelectedValue = 1;
                    ListBox reports = Field<ListBox>(select, "lstReport");
                    reports.SelectedIndex = reports.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == "Resident Listing By Religion");
                    Click(select, "btnNext");
                    PanelCriteria criteria = host.Controls.OfType<PanelCriteria>().Single();
                    Choose((Control)Field<Hashtable>(criteria, "htControls")["Religion"], "Catholic");
                    ClickInProgramFolder(criteria, "btnNext");

                    CrystalReportViewer viewer = Viewer(host.Controls.OfType<PanelViewReport>().Single());
                    // The header keeps the ampersand and doubles the apostrophe, the form a quote
                    // takes inside a single-quoted formula string.
                    Assert.Equal("'Maple & O''Neil Care'", Formula(viewer.ReportSource, "fldFacilityName"));
                }
            }
            finally
            {
                // Later tests share this session and build their requests from its name.
                sc.OrgUnitName = facility;
            }
        }

        [Fact]
        public void MultiFacilityReportRunsForTheChosenFacilityGroupAndBackKeepsTheGroup()
        {
            PanelSelectReportMulti select = new PanelSelectReportMulti();
            using (Form host = Host(select))
            {
                select.Initialize(17);
                ListBox reports = Field<ListBox>(select, "lstReport");
                reports.SelectedIndex = 0;
                Click(select, "btnNext");

                PanelCriteriaMulti criteria = host.Controls.OfType<PanelCriteriaMulti>().Single();
                Hashtable controls = Field<Hashtable>(criteria, "htControls");
                CtrlFacilityGroup group = (CtrlFacilityGroup)controls["Facility Group"];
                // By default the group control asks for every facility, id 0.
                Assert.Equal("<Parameter name=\"Facility Group\" FacilityGroupID=\"0\" FacilityGroupName=\"All Facilities\"/>", group.GetResult());
                // What the group dialog (frmFacilityGroupSelect) gives back, set as a rerun sets it.
                group.SetResult("<Parameter name=\"Facility Group\" FacilityGroupID=\"1\" FacilityGroupName=\"North Region\"/>");
                ClickInProgramFolder(criteria, "btnNext");

                PanelViewReportMulti view = host.Controls.OfType<PanelViewReportMulti>().Single();
                CrystalReportViewer viewer = Viewer(view);
                Assert.Equal(3, Column(viewer, "ResidentName").Length);
                // The view keeps the request it ran in Params, which must carry the group set
                // above.
                Assert.Contains("FacilityGroupName=\"North Region\"", Field<string>(view, "Params"));

                Click(view, "btnBack");
                Assert.True(criteria.Visible);
                // Back returns to the same criteria panel with the group still set.
                Assert.Contains("North Region", ((CtrlFacilityGroup)Field<Hashtable>(criteria, "htControls")["Facility Group"]).GetResult());
            }
        }

        [Fact]
        public void EmrRoleAndShiftCriteriaAreBuiltByTypeNameAndRunTheResidentAssignment()
        {
            PanelSelectReport select = new PanelSelectReport();
            using (Form host = Host(select))
            {
                select.Initialize(8);
                Field<ComboBox>(select, "cmbCategory").SelectedValue = 82;
                ListBox reports = Field<ListBox>(select, "lstReport");
                reports.SelectedIndex = reports.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == "Resident Assignment");
                Click(select, "btnNext");

                // RoleSelect / ShiftSelect have no case of their own: PanelCriteria finds CtrlRoleSelect / CtrlShiftSelect by name.
                PanelCriteria criteria = host.Controls.OfType<PanelCriteria>().Single();
                Hashtable controls = Field<Hashtable>(criteria, "htControls");
                Assert.IsType<CtrlRoleSelect>(controls["Role"]);
                // The shift control starts at All, value 0, before anything is chosen.
                Assert.Contains("value=\"0\" textvalue=\"All\"", ((iReportParm)controls["Shift"]).GetResult());
                Choose((Control)controls["Role"], "Nurse Aide");
                Choose((Control)controls["Shift"], "Night");
                Assert.Contains("value=\"B2\"", ((iReportParm)controls["Role"]).GetResult());
                ClickInProgramFolder(criteria, "btnNext");

                // the report takes the role's "B" off (RoleID 2) and names the role and shift chosen
                CrystalReportViewer viewer = Viewer(host.Controls.OfType<PanelViewReport>().Single());
                Assert.Equal(new[] { "Baker, Alice", "Diaz, Carmen" }, Column(viewer, "ResidentName"));
                Assert.Equal("'Nurse Aide'", Formula(viewer.ReportSource, "fldRole"));
                Assert.Equal("'Night'", Formula(viewer.ReportSource, "fldShift"));
            }
        }

        [Fact]
        public void RequiredCriterionLeftEmptyIsNamedUntilChosen()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"Religion\" name=\"Religion\" required=\"1\" />");
            CtrlReligion religion = new CtrlReligion();
            religion.Initialize(definition.DocumentElement);
            // With nothing chosen, IsValid returns the parameter name followed by "required"; an
            // empty string means valid.
            Assert.Equal("Religion required", religion.IsValid());
            Choose(religion, "Jewish");
            Assert.Equal("", religion.IsValid());
            // The chosen item's value and text both appear in the result.
            Assert.Contains("value=\"3\" textvalue=\"Jewish\"", religion.GetResult());

            // a required meeting not yet selected
            definition.LoadXml("<Parameter type=\"CPMeetingSelect\" name=\"Meeting\" required=\"1\" />");
            CtrlCPMeetingSelector meeting = new CtrlCPMeetingSelector();
            meeting.Initialize(definition.DocumentElement);
            Assert.Equal("Meeting required", meeting.IsValid());

            // a required payor: the label reads "All / All" until one is chosen
            definition.LoadXml("<Parameter type=\"Payor1\" name=\"Insurance Payor\" required=\"1\" />");
            CtrlInsurancePayorDisplay payor = new CtrlInsurancePayorDisplay();
            payor.Initialize(definition.DocumentElement);
            Assert.Equal("Insurance Payor required", payor.IsValid());
            // A payor set through SetResult, with master and payor ids, makes the control valid.
            payor.SetResult("<Parameter name=\"Insurance Payor\" MasterID=\"1\" MasterText=\"Medicare A\" PayorID=\"11\" PayorText=\"Medicare Part A\" />");
            Assert.Equal("", payor.IsValid());
        }

        [Fact]
        public void DiagnosisTypesAndVersionsAreRequiredAndGivenAsFlags()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<ReportParameters><Parameter type=\"DiagnosisTypeMultiSelect\" name=\"Diagnosis Type\" required=\"1\" /><Parameter type=\"DiagnosisVersion\" name=\"Diagnosis Version\" required=\"1\" /></ReportParameters>");
            CtrlDiagnosisTypeMultiSelect types = new CtrlDiagnosisTypeMultiSelect();
            types.Initialize(definition.DocumentElement.ChildNodes[0]);
            CtrlDiagnosisVersion version = new CtrlDiagnosisVersion();
            version.Initialize(definition.DocumentElement.ChildNodes[1]);

            // The type check boxes sit in the control's first child; only two types are checked.
            foreach (CheckBox type in types.Controls[0].Controls) type.Checked = type.Text == "Primary" || type.Text == "Medicare";
            // Each type is a 0 or 1 flag in a fixed order, and textvalue joins the checked labels
            // with ", ".
            Assert.Equal("<Parameter name=\"Diagnosis Type\" isAdmission=\"0\" isPrimary=\"1\" isInterim=\"0\" isHistorical=\"0\" isDischarge=\"0\" isMedicare=\"1\" textvalue=\"Primary, Medicare\"/>", types.GetResult());
            foreach (CheckBox type in types.Controls[0].Controls) type.Checked = false;
            Assert.Equal("Diagnosis Type: At least one Diagnosis Type is required", types.IsValid());

            // The version control starts with ICD-10 only; unchecking both versions makes it
            // invalid.
            Assert.Equal("<Parameter name=\"Diagnosis Version\" ICD-9=\"0\" ICD-10=\"1\" textvalue=\"ICD-10\"/>", version.GetResult());
            foreach (CheckBox code in version.Controls[0].Controls) code.Checked = false;
            Assert.Equal("Diagnosis Version: ICD-9 or ICD-10 is required", version.IsValid());
        }

        [Fact]
        public void LevelOfCareOffersAllFirstAndGivesTheChosenLevel()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"LevelofCare\" name=\"Level Of Care\" />");
            CtrlLevelofCare level = new CtrlLevelofCare();
            level.Initialize(definition.DocumentElement);
            // The level list starts at All, value 0; choosing a level gives its id and text.
            Assert.Equal("<Parameter name=\"Level Of Care\" value=\"0\" textvalue=\"All\"/>", level.GetResult());
            Choose(level, "Assisted Living");
            Assert.Equal("<Parameter name=\"Level Of Care\" value=\"3\" textvalue=\"Assisted Living\"/>", level.GetResult());
        }

        [Fact]
        public void UnitSelectionSurvivesARerun()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"OrgUnit\" name=\"Unit Selection\" />");
            OrgUnitSelect unit = new OrgUnitSelect();
            unit.Initialize(definition.DocumentElement);
            string saved = unit.GetResult();
            // The default unit is the session's org unit, id 1.
            Assert.Equal("<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove Care Center\"/>", saved);
            OrgUnitSelect again = new OrgUnitSelect();
            again.Initialize(definition.DocumentElement);
            // SetResult on a fresh control with the saved string restores the same choice, as a
            // rerun does.
            again.SetResult(saved);
            Assert.Equal(saved, again.GetResult());
        }

        [Fact]
        public void AgeRangesMustNotOverlapSkipARowOrFollowAnOpenEnd()
        {
            XmlDocument definition = new XmlDocument();
            // minrange and maxrange give two to three rows of boxes, found by the names F1 to F3
            // and T1 to T3 for from and to.
            definition.LoadXml("<Parameter type=\"RangeSetup\" name=\"Age\" minrange=\"2\" maxrange=\"3\" allowoverlap=\"0\" />");
            CtrlRange ranges = new CtrlRange();
            ranges.Initialize(definition.DocumentElement);
            // set searches nested controls for the from and to boxes of row n and fills both.
            Action<int, string, string> set = (n, from, to) => { ranges.Controls.Find("F" + n, true)[0].Text = from; ranges.Controls.Find("T" + n, true)[0].Text = to; };

            // The facility's own ranges (0-64, 65 and over) fill the boxes and pass.
            Assert.Equal("<Parameter name=\"Age\"><Range number=\"1\" to=\"64\" from=\"0\"/><Range number=\"2\" to=\"\" from=\"65\"/></Parameter>", ranges.GetResult());
            // Each filled row appears with to before from, and an empty to marks the open top of
            // the last range.
            Assert.Equal("", ranges.IsValid());
            set(2, "60", "80");
            // Row 2 set to 60 to 80 starts inside row 1's 0 to 64.
            Assert.Equal("Age ranges can not overlap.", ranges.IsValid());
            set(1, "", ""); set(3, "81", "");
            // Row 1 emptied while row 3 is filled, with row 2 still 60 to 80, leaves a gap at the
            // top.
            Assert.Equal("Age ranges must be entered from top to bottom", ranges.IsValid());
            set(1, "0", ""); set(2, "65", "80"); set(3, "", "");
            // Row 1 open-ended from 0 is followed by row 2 at 65 to 80, so the open end is not
            // last.
            Assert.Equal("Age max range must be last", ranges.IsValid());
            set(2, "", "");
            // With row 2 cleared only row 1 remains, fewer than minrange 2.
            Assert.Equal("Age requires at least 2 ranges", ranges.IsValid());
        }
    }
}
