/*
 * Drives the MDS assessment panels through their own controls. The constructor logs in, sets the
 * current resident's episode in the ClientContext cache entry, registers the support caches and
 * resets PanelList to an empty list. Each test hosts a panel in a shown form, adds it to PanelList
 * and calls Initialize, then clicks buttons and sets controls that it reaches through reflection
 * on private fields. Navigation puts the next panel into the same host, so each following panel is
 * found among the host's controls, and the first PanelList entry shows which panel ended up
 * current. Tests that save open the assessment again in a second host to prove the values came
 * back from the server.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// MDS 2.0 assessments against the server stand-in, logged in as the administrator with
    /// Baker, J (episode 2) as the current resident: the MDS main page (menu MDS > MDS Assessments)
    /// lists the resident's assessments and opens one in its form, whose section tabs load and save.
    /// </summary>
    [Collection("ServerStandIn")]
    public class MDSTests
    {
        public MDSTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // Each cache entry is created once per process, because the static cache outlives test
            // instances; its value is then set fresh for this instance.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            // Episode 2 is the default resident; tests that need another episode overwrite the
            // ClientContext entry before building their first panel.
            resident.Set(2, 0);
            Cache.SetCacheObject("ClientContext", resident);
            foreach (string name in new[] { "MDSPRISupport", "ClientSupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            // A new empty list per test instance means index 0 refers to a panel added by the
            // current test, not one left by an earlier test.
            Cache.SetCacheObject("PanelList", new ArrayList());
        }

        /// <summary>
        /// Walks from the runtime type up through each base type, using DeclaredOnly at each level,
        /// so a private field declared on a base panel class is still found. It throws
        /// MissingFieldException naming the runtime type when no class in the chain declares the
        /// field; the cast throws if the field holds another type.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void Click(object owner, string button)
        {
            // The button is asserted enabled before clicking, because PerformClick raises no Click
            // on a button that cannot be selected, which would let a step silently do nothing.
            Button b = Field<Button>(owner, button);
            Assert.True(b.Enabled, button + " is not enabled");
            b.PerformClick();
        }

        // The main page in a host window, as the menu loads it, then its one assessment opened.
        private static PanelMDSFullForm OpenAssessment(Form host)
        {
            PanelMDSMain main = new PanelMDSMain();
            main.Dock = DockStyle.Fill;
            host.Controls.Add(main);
            host.Show();
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
            Assert.True(main.Initialize());
            // The default resident has exactly one assessment, so Open acts on it without moving
            // the binding position.
            Assert.Equal(1, main.Assessments.Count);
            Click(main, "btnOpen");
            // Opening hides the main page and adds the form to the same host, which is why the
            // form is found among the host's controls and must be the only one.
            Assert.False(main.Visible);
            return host.Controls.OfType<PanelMDSFullForm>().Single();
        }

        [Fact]
        public void SectionHAnswersSavedComeBackWhenTheAssessmentIsReopened()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                // The tab is selected before its panel is touched, so the form loads the page as
                // it does for a user; the panel is the page's first control.
                tabs.SelectedTab = tabs.TabPages["tabH"];
                PanelTabH h = (PanelTabH)tabs.TabPages["tabH"].Controls[0];
                // Edit comes before the combo boxes are changed, and EditMode false after Save
                // shows the save completed and the panel left edit mode.
                Click(h, "btnEdit");
                Field<ComboBox>(h, "cmbH1A").SelectedValue = 3;
                Field<ComboBox>(h, "cmbH4").SelectedValue = 1;
                Click(h, "btnSave");
                Assert.False(h.EditMode);
            }
            // A second host builds a new main page and form, so the values checked come from the
            // stored assessment and not from the controls just edited.
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                tabs.SelectedTab = tabs.TabPages["tabH"];
                PanelTabH h = (PanelTabH)tabs.TabPages["tabH"].Controls[0];
                Assert.Equal(3, Field<ComboBox>(h, "cmbH1A").SelectedValue);
                Assert.Equal(1, Field<ComboBox>(h, "cmbH4").SelectedValue);
            }
        }
        [Fact]
        public void AssessmentOpensFromTheMainPageInTheFullFormAndEverySectionTabLoadsIt()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                // Each page loads as the form loads it when the user selects it.
                foreach (TabPage page in tabs.TabPages)
                    Assert.True(((iMDSTab)page.Controls[0]).Initialize(2), page.Name);
                // The DataGrid indexer takes row then column, so this reads the third column of
                // the first signature row.
                Assert.Equal("No", Field<DataGrid>(tabs.TabPages["tabAA9"].Controls[0], "dgSignatures")[0, 2].ToString());
                // The facility is in New York, so the state section page holds the NY section S.
                Assert.IsType<panelTabS_NY>(tabs.TabPages["tabSState"].Controls[0]);
                // After opening, the form has taken the main page's place at index 0 of PanelList.
                Assert.Same(form, ((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
        }

        [Fact]
        public void EntryDateBeforeTheBirthDateIsReportedOnTheValidationTab()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                // The validation panel is taken before any selection; the test selects its tab
                // before each read of Errors, relying on the selection to rebuild the error list.
                PanelTabValidate validate = (PanelTabValidate)tabs.TabPages["tabValidate"].Controls[0];
                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                Assert.DoesNotContain("Birth Date later than Date of Entry", validate.Errors.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));

                tabs.SelectedTab = tabs.TabPages["tabAB"];
                PanelTabAB ab = (PanelTabAB)tabs.TabPages["tabAB"].Controls[0];
                Click(ab, "btnEdit");
                // The entry date is set earlier than the resident's birth date, and the ZIP is set
                // in the same edit before Save.
                Field<DateTimePickerCustom>(ab, "dtpDateOfEntry").Text = "01/01/1940";
                Field<TextBox>(ab, "txtZIP").Text = "12201";
                Click(ab, "btnSave");
                Assert.False(ab.EditMode);

                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                // Single requires exactly one row with this description and throws on none or
                // several; its Type column is then compared as text.
                DataRow error = validate.Errors.Rows.Cast<DataRow>().Single(r => r["Description"].ToString() == "Birth Date later than Date of Entry");
                Assert.Equal("Fatal Error", error["Type"]);
            }
        }

        [Fact]
        public void ProcessingPostsTheAssessmentsReadyInThePeriodAndFinishesWithTheBatchReport()
        {
            using (Form host = new Form())
            {
                // The panels are given a temp folder beside the test binaries; CreateDirectory
                // does nothing when the folder already exists.
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
                PanelMDSSubmission period = new PanelMDSSubmission();
                period.Dock = DockStyle.Fill;
                host.Controls.Add(period);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(period);
                Assert.True(period.Initialize());
                // The dates are typed into the custom picker as text, and the period they give
                // decides which assessments the status page counts.
                Field<DateTimePickerCustom>(period, "dtpBeginDate").Text = "01/01/2024";
                Field<DateTimePickerCustom>(period, "dtpEndDate").Text = "04/30/2024";
                Click(period, "btnNext");

                // Of the two assessments from January to April 2024 only the one without validation errors is ready.
                PanelMDSSubmissionStatus status = host.Controls.OfType<PanelMDSSubmissionStatus>().Single();
                Assert.Equal("1 of 2 assessment(s) ready to process", Field<Label>(status, "lblCount").Text);
                // Next on the status page moves on to the post panel, which is again found as the
                // single instance in the host.
                Click(status, "btnNext");

                PanelMDSSubmissionPost post = host.Controls.OfType<PanelMDSSubmissionPost>().Single();
                // Post ends the run: the finish panel appears in the host, is visible and becomes
                // the first PanelList entry.
                Click(post, "btnPost");
                PanelMDSSubmissionFinish finish = host.Controls.OfType<PanelMDSSubmissionFinish>().Single();
                Assert.True(finish.Visible);
                Assert.Same(finish, ((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
        }

        [Fact]
        public void MedicareAssessmentOpensInThePPSForm()
        {
            // Episode 1 is set before the main page is built, and its assessment opens in the PPS
            // form instead of the full form.
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                PanelMDSMain main = new PanelMDSMain();
                host.Controls.Add(main);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
                Assert.True(main.Initialize());
                Click(main, "btnOpen");
                PanelMDSPPSForm form = host.Controls.OfType<PanelMDSPPSForm>().Single();
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                foreach (TabPage page in tabs.TabPages)
                    Assert.True(((iMDSTab)page.Controls[0]).Initialize(1), page.Name);
            }
        }
            // The AA tab edits the assessment's own AA items (the stand-in answers the MDS row as table
        // "AA"), the ones the validator reads.
        [Fact]
        public void ALastNameClearedOnTheAATabIsReportedOnTheValidationTab()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                PanelTabValidate validate = (PanelTabValidate)tabs.TabPages["tabValidate"].Controls[0];
                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                // The seeded last name passes the AA1C check before any edit, so the later error
                // can only come from the save.
                Assert.DoesNotContain("AA1C Invalid", validate.Errors.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));

                tabs.SelectedTab = tabs.TabPages["tabAA"];
                PanelTabAA aa = (PanelTabAA)tabs.TabPages["tabAA"].Controls[0];
                Assert.Equal("Cole", Field<TextBox>(aa, "txtLastName").Text);
                Click(aa, "btnEdit");
                Field<TextBox>(aa, "txtLastName").Text = "";
                // The Medicaid number is cleared together with the last name in the same edit
                // before saving.
                Field<TextBox>(aa, "txtMedicaidNumber").Text = "";
                Click(aa, "btnSave");
                Assert.False(aa.EditMode);

                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                Assert.Contains("AA1C Invalid", validate.Errors.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));

                // The name is put back and saved so that later tests reopening the same
                // assessment, such as the compare test, still read it.
                tabs.SelectedTab = tabs.TabPages["tabAA"];
                Click(aa, "btnEdit");
                Field<TextBox>(aa, "txtLastName").Text = "Cole";
                Click(aa, "btnSave");
                Assert.Equal("Cole", Field<TextBox>(aa, "txtLastName").Text);
            }
        }

        // MDS 2.0 schedules stop at October 2010 (MDS 3.0 took over), so the user gives 2010 begin dates.
        [Fact]
        public void ScheduleListsThePriorAssessmentsAndTheAssessmentsDueFromTheBeginDatesGiven()
        {
            // Episode 4 gives a resident whose prior list holds two reentry tracking records.
            ClientContext resident = new ClientContext();
            resident.Set(4, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                PanelMDSSchedule schedule = new PanelMDSSchedule();
                host.Controls.Add(schedule);
                host.Show();
                Assert.True(schedule.Initialize());
                Assert.Equal(2, ((DataTable)Field<DataGrid>(schedule, "dgPrior").DataSource).Rows.Cast<DataRow>().Count(r => r["AssessmentDesc"].ToString() == "Reentry tracking"));

                // Both begin dates must be set before Go; the due list is then bound to the
                // schedule grid as a DataView.
                Field<DateTimePickerCustom>(schedule, "dtpVELLABEXBeginDate").Text = "06/01/2010";
                Field<DateTimePickerCustom>(schedule, "dtpOBRABeginDate").Text = "06/01/2010";
                Click(schedule, "btnGo");
                DataView due = (DataView)Field<DataGrid>(schedule, "dgSchedule").DataSource;
                string[] types = due.Cast<DataRowView>().Select(r => r["AssessmentType"].ToString()).ToArray();
                Assert.Contains("Medicare 5 Day", types);
                Assert.Contains("Medicare 90 Day", types);
                Assert.Contains("Quarterly Assessment", types);
                // The 5 day assessment: completed by day 8, its reference date 5 days before.
                DataRowView fiveDay = due.Cast<DataRowView>().Single(r => r["AssessmentType"].ToString() == "Medicare 5 Day");
                // Traced from a begin date on the first of a month: R2B falls seven days later on
                // the 8th, and ARD five days before that on the 3rd.
                Assert.Equal(new DateTime(2010, 6, 8), (DateTime)fiveDay["R2B"]);
                Assert.Equal(new DateTime(2010, 6, 3), (DateTime)fiveDay["ARD"]);
            }
        }

        [Fact]
        public void ReprocessingListsTheAssessmentsSubmittedInThePeriodAndPostsTheChosenOnes()
        {
            using (Form host = new Form())
            {
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
                PanelMDSResubmission period = new PanelMDSResubmission();
                host.Controls.Add(period);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(period);
                // The resubmission panel's Initialize result is not asserted, unlike the other
                // panels.
                period.Initialize();
                Field<DateTimePickerCustom>(period, "dtpBeginDate").Text = "06/01/2023";
                Field<DateTimePickerCustom>(period, "dtpEndDate").Text = "12/31/2023";
                Click(period, "btnNext");

                // Clara Dunn's four assessments submitted in the second half of 2023.
                PanelMDSResubmissionDetail detail = host.Controls.OfType<PanelMDSResubmissionDetail>().Single();
                // The detail panel lists every assessment submitted in the period, none of them
                // selected at first.
                Assert.Equal("0 of 4 assessment(s) selected for resubmission", Field<Label>(detail, "lblCount").Text);
                var rows = Field<System.Collections.Generic.List<PanelMDSResubmissionCtrl>>(detail, "ctrls");
                // Setting CheckState on a row control updates the count label straight away, as
                // the next assertion shows.
                rows[0].CheckState = 1;
                rows[1].CheckState = 1;
                Assert.Equal("2 of 4 assessment(s) selected for resubmission", Field<Label>(detail, "lblCount").Text);
                Click(detail, "btnNext");

                PanelMDSResubmissionPost post = host.Controls.OfType<PanelMDSResubmissionPost>().Single();
                // Only the two checked rows reach the post panel's MDSResubmissionList table.
                Assert.Equal(2, Field<DataSet>(post, "dsNew").Tables["MDSResubmissionList"].Rows.Count);
                Click(post, "btnPost");
                PanelMDSResubmissionFinish finish = host.Controls.OfType<PanelMDSResubmissionFinish>().Single();
                Assert.Same(finish, ((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
        }

        [Fact]
        public void ImportedAssessmentsArePostedAsTheResidentsAssessmentsAndOpenInTheirForm()
        {
            ClientContext resident = new ClientContext();
            resident.Set(4, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
                PanelMDSImportPost import = new PanelMDSImportPost();
                host.Controls.Add(import);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(import);
                import.Initialize("mds-import.txt");
                Click(import, "btnPost");
                Assert.IsType<PanelMDSImport>(((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
            using (Form host = new Form())
            {
                PanelMDSMain main = new PanelMDSMain();
                host.Controls.Add(main);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
                Assert.True(main.Initialize());
                // The imported assessment is found by its MDS date and the binding position is
                // moved to it, because Open acts on the current row.
                int imported = main.Assessments.Cast<DataRowView>().ToList().FindIndex(r => (DateTime)r["MDSDate"] == new DateTime(2024, 6, 15));
                Assert.True(imported >= 0);
                ((CurrencyManager)main.BindingContext[main.Assessments]).Position = imported;
                // It has no signatures yet: the signature page opens on an empty list.
                Click(main, "btnOpen");
                PanelMDSQuarterlyForm form = host.Controls.OfType<PanelMDSQuarterlyForm>().Single();
                // In the quarterly form the signature page is the first tab, and its grid's table
                // has no rows.
                Assert.Empty(((DataTable)Field<DataGrid>(Field<TabControl>(form, "tabMDSSections").TabPages[0].Controls[0], "dgSignatures").DataSource).Rows);
            }
        }

        [Fact]
        public void CompareShowsTheAssessmentsAnswersUnderItsSections()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                // The compare control is taken from the form and placed in the host; choosing grid
                // index 0 then fills its tree with one node per section.
                ctlMDSStructure compare = form.PreviousAssessmentControl;
                host.Controls.Add(compare);
                compare.SelectedGridIndex = 0;
                TreeView tree = Field<TreeView>(compare, "tvStructure");
                Assert.Equal(new[] { "AA", "B", "C", "D", "E", "F", "G", "H", "K", "L", "M", "N", "O", "P" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // Find with searchAllChildren true looks through every level by node key, and the
                // item node's first child holds the stored answer.
                TreeNode lastName = tree.Nodes.Find("AA1C", true).Single();
                Assert.Equal("Cole", lastName.Nodes[0].Text);
            }
        }

        // Tabs C/D/E ... P/Q/R build their items from the MDS 2.0 question tables.
        [Fact]
        public void ItemsOfTheCAndFTabsAreSavedAndComeBackWhenTheAssessmentIsReopened()
        {
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                tabs.SelectedTab = tabs.TabPages["tabC"];
                PanelTabC c = (PanelTabC)tabs.TabPages["tabC"].Controls[0];
                // C1 is found by name anywhere under the tab because the tab builds its items at
                // run time; the five entries are its answer choices.
                ComboBox hearing = (ComboBox)c.Controls.Find("C1", true).Single();
                Assert.Equal(5, hearing.Items.Count);
                Click(c, "btnEdit");
                // Index 3 is the choice whose text is checked after the assessment is reopened.
                hearing.SelectedIndex = 3;
                Click(c, "btnSave");
                Assert.False(c.EditMode);

                tabs.SelectedTab = tabs.TabPages["tabF"];
                PanelTabF f = (PanelTabF)tabs.TabPages["tabF"].Controls[0];
                CheckedListBox initiative = (CheckedListBox)f.Controls.Find("F1", true).Single();
                Click(f, "btnEdit");
                // Items 0 and 2 are checked here and must come back as the same indices, in the
                // same order.
                initiative.SetItemChecked(0, true);
                initiative.SetItemChecked(2, true);
                Click(f, "btnSave");
            }
            using (Form host = new Form())
            {
                PanelMDSFullForm form = OpenAssessment(host);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                tabs.SelectedTab = tabs.TabPages["tabC"];
                Assert.Equal("2. Hears in special situations only", ((ComboBox)tabs.TabPages["tabC"].Controls.Find("C1", true).Single()).Text);
                tabs.SelectedTab = tabs.TabPages["tabF"];
                CheckedListBox initiative = (CheckedListBox)tabs.TabPages["tabF"].Controls.Find("F1", true).Single();
                Assert.Equal(new[] { 0, 2 }, initiative.CheckedIndices.Cast<int>().ToArray());
            }
        }

        // The main page in a host window for the resident's episode, then its record mdsID opened: the form it opens in.
        private static Control OpenRecord(Form host, int episode, int mdsID)
        {
            ClientContext resident = new ClientContext();
            resident.Set(episode, 0);
            Cache.SetCacheObject("ClientContext", resident);
            PanelMDSMain main = new PanelMDSMain();
            host.Controls.Add(main);
            host.Show();
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
            Assert.True(main.Initialize());
            CurrencyManager cm = (CurrencyManager)main.BindingContext[main.Assessments];
            // Open acts on the row at the currency manager's position, so the record is chosen by
            // moving to the row whose MDSID matches.
            cm.Position = main.Assessments.Cast<DataRowView>().ToList().FindIndex(r => (int)r["MDSID"] == mdsID);
            Click(main, "btnOpen");
            // The form is whichever MDSFormBase the main page placed in the host; Single requires
            // exactly one.
            return host.Controls.Cast<Control>().Single(c => c is MDSFormBase);
        }

        // Clara Dunn's episode 3 assessments were completed (R2B) in 2023, so the timing checks find
        // the next ones overdue.
        [Fact]
        public void OverdueAssessmentsAreReportedOnTheValidationTab()
        {
            using (Form host = new Form())
            {
                // Record 3 opens in the quarterly form, whose validation page is named
                // tabValidation, not tabValidate as in the full form.
                TabControl tabs = Field<TabControl>(OpenRecord(host, 3, 3), "tabMDSSections");
                tabs.SelectedTab = tabs.TabPages["tabValidation"];
                string[] messages = ((PanelTabValidate)tabs.TabPages["tabValidation"].Controls[0]).Errors.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()).ToArray();
                Assert.Contains("Invalid Record Timing: A standard MDS assessment is due every quarter.", messages);
                Assert.Contains("Invalid Record Timing: A full assessment is due every year.", messages);
            }
        }

        // W2 (influenza vaccine) is skipped for a discharge in July to September: the discharge date
        // being saved decides it, not the one saved before.
        [Fact]
        public void W2IsKeptOrSkippedByTheDischargeDateSaved()
        {
            using (Form host = new Form())
            {
                TabControl tabs = Field<TabControl>(OpenRecord(host, 3, 7), "tabMDSSections");
                tabs.SelectedTab = tabs.TabPages["tabAA"];
                PanelDischargeTabAA aa = (PanelDischargeTabAA)tabs.TabPages["tabAA"].Controls[0];
                // dtpR4 is read and set directly, without reflection, unlike the other controls.
                Assert.Equal("09/30/2023", aa.dtpR4.Text);

                Click(aa, "btnEdit");
                Field<TextBox>(aa, "txtMedicaidNumber").Text = "";
                aa.dtpR4.Text = "11/15/2023";
                // The W2 answers are chosen while the later discharge date is in place, and they
                // survive the save unchanged.
                Field<ComboBox>(aa, "cmbW2a").SelectedValue = 0;
                Field<ComboBox>(aa, "cmbW2b").SelectedValue = 4;
                Click(aa, "btnSave");
                Assert.False(aa.EditMode);
                Assert.Equal(0, Field<ComboBox>(aa, "cmbW2a").SelectedValue);
                Assert.Equal(4, Field<ComboBox>(aa, "cmbW2b").SelectedValue);

                Click(aa, "btnEdit");
                // Moving the discharge date back and saving resets both W2 answers to -1, so the
                // date entered in this edit decides the outcome.
                aa.dtpR4.Text = "09/30/2023";
                Click(aa, "btnSave");
                Assert.Equal(-1, Field<ComboBox>(aa, "cmbW2a").SelectedValue);
                Assert.Equal(-1, Field<ComboBox>(aa, "cmbW2b").SelectedValue);
            }
        }

        // Clara Dunn's assessments: episode 3 (2023) and her readmission, episode 4 (2024).
        [Theory]
        [InlineData(3, 3, typeof(PanelMDSQuarterlyForm))]
        [InlineData(3, 4, typeof(PanelMDSDischargeForm))]
        [InlineData(4, 5, typeof(PanelMDSReentryForm))]
        [InlineData(3, 6, typeof(PanelMDSQuarterlyCorrectionRequestForm))]
        [InlineData(3, 7, typeof(PanelMDSDischargeCorrectionRequestForm))]
        [InlineData(4, 8, typeof(PanelMDSReentryCorrectionRequestForm))]
        [InlineData(3, 9, typeof(PanelMDSFullCorrectionRequestForm))]
        [InlineData(3, 12, typeof(PanelMDSPPSCorrectionRequestForm))]
        public void EachKindOfAssessmentOpensInItsFormAndEveryTabLoads(int episode, int mdsID, Type formType)
        {
            using (Form host = new Form())
            {
                Control form = OpenRecord(host, episode, mdsID);
                Assert.IsType(formType, form);
                TabControl tabs = Field<TabControl>(form, "tabMDSSections");
                foreach (TabPage page in tabs.TabPages)
                    if (page.Controls.Count > 0)
                        Assert.True(((iMDSTab)page.Controls[0]).Initialize(mdsID), page.Name);
            }
        }
    }
}
