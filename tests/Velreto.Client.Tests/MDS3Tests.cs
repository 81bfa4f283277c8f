/*
 * Drives the MDS 3.0 screens end to end on a shown Windows Forms host, against the server whose
 * URL the collection supplies. Each test builds a screen: the history panel, a wizard, the
 * calculator or the import panels. It then sets controls, clicks buttons with PerformClick and
 * checks the screen's state, or reads stored section answer documents straight from the server's
 * MDS class. The constructor logs in and caches a security context and a current resident, which
 * the screens read from Cache; some tests replace the resident before building a screen. Private
 * fields are reached by reflection through Field, nested controls by name through Find, and a
 * polling timer closes modal boxes so a click cannot block the test.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.MDS3;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// MDS 3.0 assessments against the server stand-in, logged in as the administrator with
    /// Baker, Alice (episode 1) as the current resident: the resident's MDS 3.0 history (menu MDS >
    /// MDS 3.0 Assessments) and its new-assessment wizard.
    /// </summary>
    [Collection("ServerStandIn")]
    public class MDS3Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It points
        /// Cache at the server, makes sure both cache entries exist, logs in, and makes episode 1
        /// the current resident.
        /// </summary>
        public MDS3Tests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // Cache is used through static members, so the entry can outlive one test. It is added
            // with an empty value and -1 only when missing, and SetCacheObject then replaces its
            // value.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            // The assertion makes a failed login stop the test here, instead of showing up later
            // as a screen error.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            // Set(1, 0) selects episode 1. Tests that need another resident put a new
            // ClientContext in the cache before they build the history panel.
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>
        /// Walks from the runtime type up through every base type with DeclaredOnly, so a private
        /// field declared on a base class is still found. The match nearest the runtime type wins,
        /// and a name that no type declares raises MissingFieldException. The cast to T throws if
        /// the field holds another type.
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

        /// <summary>
        /// Searches all descendants by Name. Single fails when no control or more than one control
        /// has that name, so a duplicated name in a layout breaks the test instead of silently
        /// picking one.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Checks that episode 1's history holds exactly assessment 1, then walks the
        /// new-assessment wizard. Quarterly reasons let Next move to page 2, Back keeps the
        /// answers, and Cancel closes the wizard.
        /// </summary>
        [Fact]
        public void HistoryListsTheResidentsAssessmentsAndNewAssessmentWizardMovesToTheDatePageOnAValidReason()
        {
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                // The host is shown before Initialize, because Visible reads false for any control
                // whose form is hidden. The Visible checks below depend on this.
                host.Show();
                history.Initialize();
                DataTable rows = (DataTable)history.HistoryGrid.DataSource;
                // The expected array is the whole list, so an extra row fails just as a missing
                // one does.
                Assert.Equal(new[] { 1 }, rows.Rows.Cast<DataRow>().Select(r => (int)r["MDS3AssessmentID"]).ToArray());

                // btnNew is private and is reached through Field. The click makes the wizard the
                // history's active screen.
                Field<Button>(history, "btnNew").PerformClick();
                pnlNewAssessmentWizard wizard = Assert.IsType<pnlNewAssessmentWizard>(history.ActiveScreen);
                Panel page1 = Field<Panel>(wizard, "pnlPage1"), page2 = Field<Panel>(wizard, "pnlPage2");
                Assert.True(page1.Visible);

                // Quarterly review, no VELLABEX assessment, no OMRA, no entry/discharge: a quarterly (NQ).
                Find<RadioButton>(page1, "A0310A_02").Checked = true;
                // The B and F answers are taken from the wizard's own fields, while A and C are
                // searched by name under page1.
                Field<RadioButton>(wizard, "A0310B_99").Checked = true;
                Find<RadioButton>(page1, "A0310C_0").Checked = true;
                Field<RadioButton>(wizard, "A0310F_99").Checked = true;
                // With A0310F at 99 the discharge-type panel stays disabled.
                // ADischargeReasonEnablesTheDischargeTypeQuestion shows 10 enabling it and 01
                // disabling it again.
                Assert.False(Field<Panel>(wizard, "pnlA0310G").Enabled);
                Field<Button>(wizard, "btnNext").PerformClick();

                Assert.False(page1.Visible);
                Assert.True(page2.Visible);
                // Finish appears on the second page, where the wizard test below fills in A2300
                // before clicking it.
                Assert.True(Field<Button>(wizard, "btnFinish").Visible);

                // Back returns to the reasons with the answers kept; Cancel returns to the history.
                Field<Button>(wizard, "btnBack").PerformClick();
                Assert.True(page1.Visible);
                Assert.True(Find<RadioButton>(page1, "A0310A_02").Checked);
                Field<Button>(wizard, "btnCancel").PerformClick();
                // A null ActiveScreen means the history is back in front, and its grid shows
                // again.
                Assert.Null(history.ActiveScreen);
                Assert.True(history.HistoryGrid.Visible);
            }
        }

        /// <summary>
        /// Edits Section Z's signature, saves and closes, then reopens to see the saved text in
        /// both the answer and its text box. The last part builds a dropdown question on its own to
        /// check its item text.
        /// </summary>
        [Fact]
        public void AnAssessmentOpensFromTheHistoryAndASectionsAnswersAreSavedAndComeBackOnReopen()
        {
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();

                // OpenAssessment(0) opens the first row of the history grid, which is the only row
                // for this resident.
                pnlFormBase form = history.OpenAssessment(0);
                // ClickTab raises the tab's click, and that loads the section into CurrentSection.
                ClickTab(form, "Z");
                MDS3SectionBase z = form.CurrentSection;
                Assert.Equal("Z", z.SectionName);
                MDS3QuestionBase signature = z.FindQuestion("Z0500A");
                Assert.NotNull(signature);
                // Fields start locked; the next assertion checks that Edit makes the text box
                // enabled and writable.
                Find<Button>(form, "btnEdit").PerformClick();
                Assert.True(z.IsEditing);
                Assert.True(Find<TextBox>(signature, "Z0500A").Enabled && !Find<TextBox>(signature, "Z0500A").ReadOnly);
                Find<TextBox>(signature, "Z0500A").Text = "R. Nurse, RN";
                // IsEditing turning false shows the save went through.
                // AnInvalidAnswerKeepsTheSectionOpenAndUnsavedUntilItIsMended shows that a
                // rejected save leaves the section in edit.
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(z.IsEditing);
                Find<Button>(form, "btnClose").PerformClick();
                Assert.Null(history.ActiveScreen);

                // After Close the assessment is opened again, and both GetAnswer and the text box
                // must show the saved text.
                form = history.OpenAssessment(0);
                ClickTab(form, "Z");
                Assert.Equal("R. Nurse, RN", form.CurrentSection.FindQuestion("Z0500A").GetAnswer("Z0500A"));
                Assert.Equal("R. Nurse, RN", Find<TextBox>(form.CurrentSection.FindQuestion("Z0500A"), "Z0500A").Text);
                // The page is kept so that a standalone question can still be built on it after
                // the screen is closed.
                MDS3PageBase page = form.CurrentSection.Pages[0];
                history.CloseScreen();

                // A dropdown built from its answer list holds "<code>. <text>" items; a loaded code shows its item.
                MDS3QuestionBase days = new MDS3QuestionBase(page);
                // A Dropdown-style question whose answer list holds one answer, code 2.
                MDS3Question q = new MDS3Question("T0100", "Days", AnswerListStyle.Dropdown);
                q.AvailableAnswers.Add(new MDS3Answer("2", "Two days"));
                days.Initialize(q);
                days.SetAnswer("T0100", "2");
                Assert.Equal("2. Two days", Find<ComboBox>(days, "T0100").SelectedItem);
            }
        }

        /// <summary>
        /// Uses episode 2, who has no assessment, so Finish creates the first one. The test checks
        /// the stored Section A and checks that Section A opens with the chosen reason. It also
        /// checks that a later save of Z leaves Section A's stored text byte for byte unchanged.
        /// </summary>
        [Fact]
        public void WizardFinishCreatesTheAssessmentWithItsSectionsAndTheNewAssessmentsSectionIsSavedApartFromThem()
        {
            // Cole, Bernard (episode 2) has no MDS 3.0 assessment yet, so no copy-from-prior question is asked.
            ClientContext resident = new ClientContext();
            // This replaces the episode 1 context that the constructor cached, before the history
            // is built.
            resident.Set(2, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();
                // Starting from zero rows means the later Assert.Single proves that Finish added
                // exactly one row.
                Assert.Equal(0, ((DataTable)history.HistoryGrid.DataSource).Rows.Count);

                Field<Button>(history, "btnNew").PerformClick();
                pnlNewAssessmentWizard wizard = Assert.IsType<pnlNewAssessmentWizard>(history.ActiveScreen);
                Find<RadioButton>(wizard, "A0310A_02").Checked = true;
                Field<RadioButton>(wizard, "A0310B_99").Checked = true;
                Find<RadioButton>(wizard, "A0310C_0").Checked = true;
                Field<RadioButton>(wizard, "A0310F_99").Checked = true;
                // Unlike the first test, A0310H is answered here as well before moving on.
                Find<RadioButton>(wizard, "A0310H_0").Checked = true;
                Field<Button>(wizard, "btnNext").PerformClick();
                // A2300 is set through Text on whatever control the field holds.
                Field<Control>(wizard, "A2300").Text = "04/15/2024";
                Field<Button>(wizard, "btnFinish").PerformClick();

                // Finish returns to the history, which lists the new quarterly assessment.
                Assert.Null(history.ActiveScreen);
                DataRow created = Assert.Single(((DataTable)history.HistoryGrid.DataSource).Rows.Cast<DataRow>());
                // This matches the theory's first case, where A 02, B 99, C 0 and F 99 give NQ.
                Assert.Equal("NQ", created["ISC"]);
                int id = (int)created["MDS3AssessmentID"];
                SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                Velreto.Server.MDS mds = new Velreto.Server.MDS();
                // Each server read passes a key from GenerateKey. Tables[0].Rows[0] is the
                // section's row, and AnswerDocument is its XML text.
                string sectionA = (string)mds.MDS3_AssessmentSection_Select(id, (int)MDS3QuestionBase.SectionTypes.Section_A, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"];
                // Answers are stored as elements with Name and Value attributes, so a substring
                // check finds them. A0500A holds the resident's first name, which the wizard
                // filled in.
                Assert.Contains("Name=\"A0500A\" Value=\"Bernard\"", sectionA);
                Assert.Contains("Name=\"A0100A\" Value=\"1234567890\"", sectionA);

                pnlFormBase form = history.OpenAssessment(0);
                // It opens on section A, which shows the wizard's reasons for assessment.
                Assert.Equal("A", form.CurrentSection.SectionName);
                // The reason picked in the wizard shows as the checked radio button in section A's
                // A0310A question.
                Assert.True(Find<RadioButton>(form.CurrentSection.FindQuestion("A0310A"), "A0310A_02").Checked);
                ClickTab(form, "Z");
                TextBox z0500a = Find<TextBox>(form.CurrentSection.FindQuestion("Z0500A"), "Z0500A");
                // The new assessment's signature starts empty.
                Assert.Equal("", z0500a.Text);
                Find<Button>(form, "btnEdit").PerformClick();
                z0500a.Text = "B. Signer, RN";
                Find<Button>(form, "btnSave").PerformClick();
                Find<Button>(form, "btnClose").PerformClick();

                form = history.OpenAssessment(0);
                ClickTab(form, "Z");
                // After the second save and reopen, Z holds the new signature.
                Assert.Equal("B. Signer, RN", form.CurrentSection.FindQuestion("Z0500A").GetAnswer("Z0500A"));
                // Section A is its own row: saving Z left it as the wizard wrote it.
                Assert.Equal(sectionA, mds.MDS3_AssessmentSection_Select(id, (int)MDS3QuestionBase.SectionTypes.Section_A, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"]);
                history.CloseScreen();
            }
        }

        /// <summary>Clicks the tab of the given section on the assessment screen.</summary>
        private static void ClickTab(pnlFormBase form, string section)
        {
            // The nav tabs sit in a field named m, and each tab is keyed by its section name. A
            // section name that matches no tab gives null, and the Invoke below then throws.
            Control tab = Field<ctlNavTabs>(form, "m").Controls[section];
            // OnClick is protected, so it is called through reflection to raise Click as a user's
            // click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { EventArgs.Empty });
        }

        /// <summary>Closes any message box the screen opens (a modal form) and keeps its text.</summary>
        private static Timer CloseMessageBoxes(System.Collections.Generic.List<string> texts)
        {
            // This is a Windows Forms timer, so Tick runs on the UI message loop, including the
            // loop a modal dialog runs while ShowDialog blocks. That is how a box opened during a
            // click gets closed so the click can return.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // ToList copies the modal forms first because Close changes Application.OpenForms.
                // Only modal forms are closed, so the host stays open.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The recorded text joins the caption, every private string field of the
                    // form's own type and each top-level control's text. A message is caught
                    // whether it sits in a label or in a field.
                    texts.Add(f.Text + " " + string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)))
                        + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.Close();
                }
            };
            closer.Start();
            // The caller disposes the timer in a using block, which stops the polling. The 200 ms
            // interval sets how soon a box is closed.
            return closer;
        }

        /// <summary>
        /// Builds the history for the resident now in the cache, then opens its first assessment.
        /// The history is handed back so the test can reopen or close screens.
        /// </summary>
        private static pnlFormBase OpenBakersAssessment(Form host, out pnlResidentMDSHistory history)
        {
            history = new pnlResidentMDSHistory();
            history.Dock = DockStyle.Fill;
            host.Controls.Add(history);
            host.Show();
            history.Initialize();
            return history.OpenAssessment(0);
        }

        /// <summary>
        /// Checks that all twenty sections open from their tabs in order, each with questions on
        /// its first page. Answers saved in B, K and V must reload, with no message box during the
        /// saves.
        /// </summary>
        [Fact]
        public void EverySectionOpensFromItsTabAndAnswersSavedInThreeSectionsComeBackOnReopen()
        {
            System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes(boxes))
            {
                pnlResidentMDSHistory history;
                pnlFormBase form = OpenBakersAssessment(host, out history);
                // Sections are listed in tab order, so the expected array fixes both which
                // sections exist and their order.
                string[] names = form.Sections.Select(s => s.SectionName).ToArray();
                Assert.Equal(new[] { "A", "B", "C", "D", "E", "F", "G", "GG", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "V", "Z" }, names);
                foreach (string name in names)
                {
                    ClickTab(form, name);
                    Assert.Equal(name, form.CurrentSection.SectionName);
                    Assert.NotEmpty(form.CurrentSection.Pages[0].Questions);
                }

                // B0200 is built from its answer list; K0200 is a question with its own layout.
                ClickTab(form, "B");
                Find<Button>(form, "btnEdit").PerformClick();
                // B0200_2 selects answer code 2, which reloads through GetAnswer as "2".
                Find<RadioButton>(form.CurrentSection.FindQuestion("B0200"), "B0200_2").Checked = true;
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(form.CurrentSection.IsEditing);
                ClickTab(form, "K");
                Find<Button>(form, "btnEdit").PerformClick();
                // K0200A and K0200B are both controls of the K0200A question, so both are found
                // under it.
                Find<TextBox>(form.CurrentSection.FindQuestion("K0200A"), "K0200A").Text = "66";
                Find<TextBox>(form.CurrentSection.FindQuestion("K0200A"), "K0200B").Text = "148";
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(form.CurrentSection.IsEditing);
                // V0200: the CAA coordinator's signature.
                ClickTab(form, "V");
                Find<Button>(form, "btnEdit").PerformClick();
                Find<TextBox>(form.CurrentSection.FindQuestion("V0200B1"), "V0200B1").Text = "V. Coordinator, RN";
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(form.CurrentSection.IsEditing);
                // Any box at all during the three saves, even a warning, fails the test here.
                Assert.Empty(boxes);
                Find<Button>(form, "btnClose").PerformClick();

                // Reopening checks each kind of question: a radio answer list, the two K0200 text
                // boxes and the V signature.
                form = history.OpenAssessment(0);
                ClickTab(form, "B");
                Assert.Equal("2", form.CurrentSection.FindQuestion("B0200").GetAnswer("B0200"));
                Assert.True(Find<RadioButton>(form.CurrentSection.FindQuestion("B0200"), "B0200_2").Checked);
                ClickTab(form, "K");
                Assert.Equal("66", form.CurrentSection.FindQuestion("K0200A").GetAnswer("K0200A"));
                Assert.Equal("148", Find<TextBox>(form.CurrentSection.FindQuestion("K0200A"), "K0200B").Text);
                ClickTab(form, "V");
                Assert.Equal("V. Coordinator, RN", Find<TextBox>(form.CurrentSection.FindQuestion("V0200B1"), "V0200B1").Text);
                history.CloseScreen();
            }
        }

        /// <summary>
        /// Sets admission and discharge answers of GG0130 and GG0170 in one custom question and
        /// uses the discharge self-care clear. It then saves and checks every value on reload.
        /// </summary>
        [Fact]
        public void SectionGGSelfCareAndMobilityAnswersAreSavedAndComeBackAndTheDischargeClearEmptiesOnlyItsPart()
        {
            System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();
            using (Form host = new Form())
            using (Timer closer = CloseMessageBoxes(boxes))
            {
                pnlResidentMDSHistory history;
                pnlFormBase form = OpenBakersAssessment(host, out history);
                ClickTab(form, "GG");
                MDS3QuestionBase gg = form.CurrentSection.FindQuestion("GG0130A1");
                // All of these GG items belong to one question object whose type is named GG0130A.
                // FindQuestion("GG0130A1") returns that object.
                Assert.Equal("GG0130A", gg.GetType().Name);
                Find<Button>(form, "btnEdit").PerformClick();
                Find<ComboBox>(gg, "GG0130A1").SelectedItem = "03";
                Find<ComboBox>(gg, "GG0170D1").SelectedItem = "04";
                Find<ComboBox>(gg, "GG0130B3").SelectedItem = "05";
                // GG0170H3 is set by index rather than by value, and its item text is kept so it
                // can be compared after the reload.
                Find<ComboBox>(gg, "GG0170H3").SelectedIndex = 1;
                string walks = (string)Find<ComboBox>(gg, "GG0170H3").SelectedItem;
                // The discharge self-care clear empties B3 and leaves the admission answers.
                Find<Button>(gg, "btnDGG0130Clear").PerformClick();
                // After the clear, GG0130B3 is answered again with 06, so the save holds a value
                // that was set after a clear.
                Assert.Equal("", gg.GetAnswer("GG0130B3"));
                Find<ComboBox>(gg, "GG0130B3").SelectedItem = "06";
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(form.CurrentSection.IsEditing);
                Assert.Empty(boxes);
                Find<Button>(form, "btnClose").PerformClick();

                form = history.OpenAssessment(0);
                ClickTab(form, "GG");
                gg = form.CurrentSection.FindQuestion("GG0130A1");
                Assert.Equal("03", gg.GetAnswer("GG0130A1"));
                Assert.Equal("04", (string)Find<ComboBox>(gg, "GG0170D1").SelectedItem);
                Assert.Equal("06", gg.GetAnswer("GG0130B3"));
                Assert.Equal(walks, gg.GetAnswer("GG0170H3"));
                // GG0130C1 was never answered, so it reloads as the empty string.
                Assert.Equal("", gg.GetAnswer("GG0130C1"));
                history.CloseScreen();
            }
        }

        /// <summary>
        /// Builds the acuity conditions control from XML with two RUG entries and no conditions. It
        /// then checks where the weight labels and the RUG list are placed.
        /// </summary>
        [Fact]
        public void AcuityConditionsLineUpTheRUGWeightsAndListTheRUGsUnderTheConditions()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml("<Acuity><SpecialFields/><RUG Code='RUA' Description='Rehab Ultra High' CMI='1.87'><Conditions/></RUG>"
                + "<RUG Code='RUB' Description='Rehab Ultra High, ADL 11 to 15' CMI='1.92'><Conditions/></RUG></Acuity>");
            using (Form host = new Form())
            {
                // The control is given the SpecialFields element, which is the document element's
                // first child.
                ctlAcuityConditions conditions = new ctlAcuityConditions(doc.DocumentElement.FirstChild);
                conditions.Width = 560;
                host.Controls.Add(conditions);
                // HasConditions is set to false before the RUGs are added and before the host is
                // shown.
                conditions.HasConditions = false;
                foreach (System.Xml.XmlNode rug in doc.DocumentElement.SelectNodes("RUG"))
                    conditions.AddRUG(rug.Attributes["Code"].Value, rug.Attributes["Description"].Value, rug.Attributes["CMI"].Value, rug.FirstChild);
                host.Show();
                Control rugs = Field<Panel>(conditions, "pnlRUGS");
                // RUG rows are picked by type name, so any other controls in the panel are
                // ignored.
                Control[] items = rugs.Controls.Cast<Control>().Where(c => c.GetType().Name == "ctlAcuityRUGItem").ToArray();
                Assert.Equal(2, items.Length);
                // A weight label is the one label whose text starts with "1.". Both descriptions
                // start with "Rehab", so Single finds exactly one per row.
                Label[] cmi = items.Select(i => i.Controls.Cast<Control>().OfType<Label>().Single(l => l.Text.StartsWith("1."))).ToArray();
                Assert.Equal(new[] { "1.87", "1.92" }, cmi.Select(l => l.Text));
                // The longer description pushes both weights to one column right of it.
                Assert.Equal(cmi[0].Left, cmi[1].Left);
                Label longer = items[1].Controls.Cast<Control>().OfType<Label>().Single(l => l.Text.StartsWith("Rehab Ultra High,"));
                // The shared weight column must begin past the end of the longer description. A
                // column placed only for the first, shorter description would fail here.
                Assert.True(cmi[1].Left > longer.Left + longer.PreferredWidth);
                // The second row starts at or below the first one's bottom, so the rows do not
                // overlap.
                Assert.True(items[1].Top >= items[0].Bottom);
                // With no conditions the RUG list moves up to where the conditions label sat.
                Assert.Equal(Field<Label>(conditions, "lblConditions").Top, rugs.Top);
            }
        }

        [Fact]
        public void AQuestionTheUserMayNotSeeHasItsAnswersHidden()
        {
            // A field right of level 3 (no access) on B0200, Hearing, for the administrator; also on
            // E0800, a question that builds its own answers, and C0700, whose answers sit in a panel
            // named for it.
            System.Xml.XmlDocument dom = Field<System.Xml.XmlDocument>(Cache.GetCacheObject("SecurityContext"), "SecurityDOM");
            foreach (string field in new[] { "B0200", "C0700", "E0800" })
            {
                System.Xml.XmlElement right = dom.CreateElement("PanelSecurity");
                // PanelName joins MDS 3.0 Section with the field's first letter, so C0700 goes to
                // MDS 3.0 Section C.
                right.SetAttribute("PanelName", "MDS 3.0 Section " + field[0]);
                right.SetAttribute("FieldName", field);
                right.SetAttribute("Level", "3");
                dom.DocumentElement.AppendChild(right);
            }
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history;
                pnlFormBase form = OpenBakersAssessment(host, out history);
                ClickTab(form, "B");
                Assert.False(Find<RadioButton>(form.CurrentSection.FindQuestion("B0200"), "B0200_2").Visible);
                // B0100 has no added right, so its answers still show. This proves the section
                // does not simply hide everything.
                Assert.True(Find<RadioButton>(form.CurrentSection.FindQuestion("B0100"), "B0100_1").Visible);
                ClickTab(form, "E");
                Assert.False(Find<RadioButton>(form.CurrentSection.FindQuestion("E0800"), "E0800_2").Visible);
                ClickTab(form, "C");
                Assert.False(Find<RadioButton>(form.CurrentSection.FindQuestion("C0700"), "C0700_1").Visible);
                history.CloseScreen();
            }
        }

        /// <summary>
        /// A non-numeric height makes Save report an error and keeps K in edit, and while it is
        /// open no other tab opens. Once the height is mended, the save reaches storage.
        /// </summary>
        [Fact]
        public void AnInvalidAnswerKeepsTheSectionOpenAndUnsavedUntilItIsMended()
        {
            System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history;
                pnlFormBase form = OpenBakersAssessment(host, out history);
                ClickTab(form, "K");
                MDS3SectionBase k = form.CurrentSection;
                Find<Button>(form, "btnEdit").PerformClick();
                Find<TextBox>(k.FindQuestion("K0200A"), "K0200A").Text = "5.5";
                Find<TextBox>(k.FindQuestion("K0200A"), "K0200B").Text = "150";
                // The closer runs only around the failing save, because its modal box would
                // otherwise block the click.
                using (Timer closer = CloseMessageBoxes(boxes))
                    Find<Button>(form, "btnSave").PerformClick();
                // The match uses the message's exact spacing, including the two spaces after the
                // colon.
                Assert.Contains(boxes, b => b.Contains("K0200A:  'Height' is not a valid number"));
                Assert.True(k.IsEditing);
                // While the section is being edited another section's tab does not open.
                ClickTab(form, "B");
                // Assert.Same checks that the same section object is still current, not just one
                // with the same name.
                Assert.Same(k, form.CurrentSection);

                Find<TextBox>(k.FindQuestion("K0200A"), "K0200A").Text = "65";
                // No closer is running here, so this save must pass without opening a box or the
                // test would hang.
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(k.IsEditing);
                SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                // Assessment 1 is read directly, with the section's own SectionID, to confirm the
                // mended value was stored.
                string stored = (string)new Velreto.Server.MDS().MDS3_AssessmentSection_Select(1, k.SectionID, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"];
                Assert.Contains("Name=\"K0200A\" Value=\"65\"", stored);
                history.CloseScreen();
            }
        }

        /// <summary>
        /// Uses episode 4, who has a prior assessment. It answers Yes to the copy question and OK
        /// in the selection form, then checks that the new Section A took A1100A from the prior
        /// one.
        /// </summary>
        [Fact]
        public void ANewAssessmentCopiedFromAPriorOneTakesItsSectionAAnswers()
        {
            System.Collections.Generic.List<string> asked = new System.Collections.Generic.List<string>();
            using (Form host = new Form())
            using (Timer answer = new Timer())
            {
                // "copy data from a prior assessment?" Yes, then the prior assessment offered is picked.
                answer.Interval = 200;
                // The selection form is answered with OK. Any other modal form gets its Yes
                // button, matched after removing the & mnemonic marks, or is closed. Each form is
                // recorded in the order it appears.
                answer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (f is frmAssessmentSelect)
                        {
                            asked.Add("select");
                            Find<Button>(f, "btnOK").PerformClick();
                            // continue skips the generic Yes/close handling for the selection
                            // form.
                            continue;
                        }
                        asked.Add(f.Text);
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                };
                answer.Start();
                // Dunn, Clara (episode 4) has one prior quarterly, whose Section A says an interpreter is needed.
                ClientContext resident = new ClientContext();
                resident.Set(4, 0);
                Cache.SetCacheObject("ClientContext", resident);
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();
                Field<Button>(history, "btnNew").PerformClick();
                pnlNewAssessmentWizard wizard = Assert.IsType<pnlNewAssessmentWizard>(history.ActiveScreen);
                Find<RadioButton>(wizard, "A0310A_02").Checked = true;
                Field<RadioButton>(wizard, "A0310B_99").Checked = true;
                Find<RadioButton>(wizard, "A0310C_0").Checked = true;
                Field<RadioButton>(wizard, "A0310F_99").Checked = true;
                Find<RadioButton>(wizard, "A0310H_0").Checked = true;
                Field<Button>(wizard, "btnNext").PerformClick();
                Field<Control>(wizard, "A2300").Text = "07/15/2024";
                Field<Button>(wizard, "btnFinish").PerformClick();

                // Exactly one question and one selection are expected, in that order. "Copy data?"
                // is the caption of the question form.
                Assert.Equal(new[] { "Copy data?", "select" }, asked.ToArray());
                // The prior assessment is ID 3, so the new one is the single row with any other
                // ID.
                DataRow created = ((DataTable)history.HistoryGrid.DataSource).Rows.Cast<DataRow>().Single(r => (int)r["MDS3AssessmentID"] != 3);
                SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                string sectionA = (string)new Velreto.Server.MDS().MDS3_AssessmentSection_Select((int)created["MDS3AssessmentID"], (int)MDS3QuestionBase.SectionTypes.Section_A, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"];
                // A1100A (interpreter) comes from the prior assessment; the facility's numbers from the wizard.
                Assert.Contains("Name=\"A1100A\" Value=\"1\"", sectionA);
                Assert.Contains("Name=\"A0100A\" Value=\"1234567890\"", sectionA);
            }
        }

        /// <summary>
        /// Initializes the calculator for an assessment reference date and reads labels from panels
        /// in its accumulator group. The minutes come from the current cached resident, episode 1.
        /// </summary>
        [Fact]
        public void TherapyMinutesCalculatorWeighsTheResidentsMinutesForTheSevenDaysEndingOnTheARD()
        {
            // Baker's physical therapy (accumulator 1): 04/09 60 minutes, 04/10 45 of which 10 concurrent.
            using (frmTherapyMinutesCalc calc = new frmTherapyMinutesCalc())
            {
                calc.Initialize(new DateTime(2024, 4, 15));
                // pnlC2 is the window that ends on the date passed in; lblC20 shows its end date.
                Control ard = Field<GroupBox>(calc, "AccumulatorGroupC").Controls["pnlC2"];
                Assert.Equal("04/15/2024", ard.Controls["lblC20"].Text);
                Assert.Equal("95", ard.Controls["lblC21"].Text);
                Assert.Equal("10", ard.Controls["lblC22"].Text);
                Assert.Equal("100", ard.Controls["lblC25"].Text);
                Assert.Equal("2", ard.Controls["lblC26"].Text);
                // The window ending two days after the ARD starts after both days.
                Control last = Field<GroupBox>(calc, "AccumulatorGroupC").Controls["pnlC4"];
                Assert.Equal("04/17/2024", last.Controls["lblC40"].Text);
                Assert.Equal("0", last.Controls["lblC44"].Text);
            }
        }

        [Fact]
        public void ADischargeReasonEnablesTheDischargeTypeQuestion()
        {
            using (Form host = new Form())
            {
                // The wizard is built on its own without the history panel and initialized with
                // null.
                pnlNewAssessmentWizard wizard = new pnlNewAssessmentWizard();
                host.Controls.Add(wizard);
                host.Show();
                wizard.Initialize(null);
                Panel g = Field<Panel>(wizard, "pnlA0310G");
                // F 10 enables the discharge-type panel and F 01 disables it again, in that order
                // on the same wizard.
                Field<RadioButton>(wizard, "A0310F_10").Checked = true;
                Assert.True(g.Enabled);
                Field<RadioButton>(wizard, "A0310F_01").Checked = true;
                Assert.False(g.Enabled);
            }
        }

        [Fact]
        public void ACorrectionOfANoneOfTheAboveEntryDischargeRecordTakesItsAssessmentReferenceDate()
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.MDS mds = new Velreto.Server.MDS();
            int sectionA = (int)MDS3QuestionBase.SectionTypes.Section_A;
            // The stored Section A is kept so the finally block can write it back, because the
            // update below changes the row other tests read.
            string original = (string)mds.MDS3_AssessmentSection_Select(1, sectionA, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"];
            // Baker, Alice's quarterly (A0310F 99) with its ARD and A0310H answered: X0700A takes the ARD.
            mds.MDS3_AssessmentSection_Update(1, sectionA, original.Replace("</Document>",
                "<Field Name=\"A0310H\" Value=\"0\" ModifyUser=\"admin\" /><Field Name=\"A2300\" Value=\"20240415\" TextValue=\"04/15/2024\" ModifyUser=\"admin\" /></Document>"),
                sContext.UserID, sContext.GenerateKey());
            try
            {
                using (Form host = new Form())
                {
                    pnlCorrectionWizard wizard = new pnlCorrectionWizard();
                    host.Controls.Add(wizard);
                    host.Show();
                    // Initialize is given assessment 1, true and an empty string. The Section X
                    // text it builds is held in msbSectionX.
                    wizard.Initialize(1, true, "");
                    // X0700A carries the Value and TextValue that A2300 was given above.
                    Assert.Contains("Name=\"X0700A\" Value=\"20240415\" TextValue=\"04/15/2024\"", Field<System.Text.StringBuilder>(wizard, "msbSectionX").ToString());
                }
            }
            finally
            {
                // The restore runs even when the wizard or the assertion fails.
                mds.MDS3_AssessmentSection_Update(1, sectionA, original, sContext.UserID, sContext.GenerateKey());
            }
        }

        [Fact]
        public void AnImportedFileShowsItsEditAndErrorReportsAndPostingPutsItsAssessmentInTheResidentsHistory()
        {
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            // PanelList holds the active panels. The upload replaces the select panel with a post
            // panel, and Post puts a select panel back, as the Single checks show.
            ArrayList panels = new ArrayList();
            Cache.SetCacheObject("PanelList", panels);
            // CreateDirectory does nothing if the folder already exists.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mds3-import-dunn.xml");
            // The file holds only the subset code, reason A, last name and assessment reference
            // date.
            System.IO.File.WriteAllText(file, "<ASSESSMENT><ITM_SBST_CD>NC</ITM_SBST_CD><A0310A>01</A0310A><A0500C>DUNN</A0500C><A2300>20230623</A2300></ASSESSMENT>");
            using (Form host = new Form())
            {
                pnlImportSelect select = new pnlImportSelect();
                host.Controls.Add(select);
                host.Show();
                panels.Add(select);
                select.Initialize();
                Button upload = Field<Button>(select, "btnUpload");
                Assert.False(upload.Enabled);
                // What the file picker leaves behind (its dialog is modal): the path, its extension, Upload enabled.
                Field<TextBox>(select, "txtFile").Text = file;
                // extension is private and is set without a dot, as the file picker would leave
                // it.
                typeof(pnlImportSelect).GetField("extension", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(select, "xml");
                upload.Enabled = true;
                upload.PerformClick();

                // Single shows the post panel replaced the select panel rather than being added
                // beside it.
                pnlImportPost post = Assert.IsType<pnlImportPost>(panels.Cast<object>().Single());
                DataSet checkedFile = Field<DataSet>(post, "dsResults");
                Assert.Equal("Dunn, Clara", checkedFile.Tables["MDS3ImportEdit"].Rows.Cast<DataRow>().Single()["ResidentName"]);
                // Although the error table reports the resident as not found, the edit table names
                // the resident, and the second part shows that posting still files the assessment.
                Assert.Equal("Resident not found in this facility", checkedFile.Tables["MDS3ImportError"].Rows.Cast<DataRow>().Single()["ErrorMessage"]);
                ComboBox reports = Field<ComboBox>(post, "cmbReportType");
                Assert.Equal(new[] { "Edit Report", "Error Report" }, reports.Items.Cast<string>().ToArray());
                Assert.IsType<rptMDS3ImportEdit>(Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(post, "viewer1").ReportSource);
                // Choosing the second item switches the viewer to the error report.
                reports.SelectedIndex = 1;
                Assert.IsType<rptMDS3ImportError>(Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(post, "viewer1").ReportSource);

                Field<Button>(post, "btnPost").PerformClick();
                Assert.IsType<pnlImportSelect>(panels.Cast<object>().Single());
            }
            using (Form host = new Form())
            {
                // Dunn, Clara's 2023 stay (episode 3) now holds the imported admission assessment.
                ClientContext resident = new ClientContext();
                resident.Set(3, 0);
                Cache.SetCacheObject("ClientContext", resident);
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();
                // Single holds because episode 3 has only the imported assessment.
                DataRow imported = ((DataTable)history.HistoryGrid.DataSource).Rows.Cast<DataRow>().Single();
                // A2300 from the file comes back as the A2300_ARD DateTime, and A0310A keeps its
                // leading zero as text.
                Assert.Equal(new DateTime(2023, 6, 23), (DateTime)imported["A2300_ARD"]);
                Assert.Equal("01", imported["A0310A"]);
                Assert.Equal("Imported", imported["Status"]);
            }
        }

        /// <summary>
        /// Each case passes reasons A, B, C and F to GetISC. The last row shows that A 02 with F 01
        /// yields --, while the same A with F 99 gives NQ.
        /// </summary>
        [Theory]
        [InlineData("02", "99", "0", "99", "NQ")]
        [InlineData("01", "01", "0", "10", "NC")]
        [InlineData("99", "99", "0", "01", "NT")]
        [InlineData("02", "99", "0", "01", "--")]
        public void ReasonsForAssessmentGiveTheItemSubsetCode(string a, string b, string c, string f, string isc)
        {
            Assert.Equal(isc, CMS_Functions.GetISC(a, b, c, f));
        }
    }
}
