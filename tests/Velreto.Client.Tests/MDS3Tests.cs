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
    /// MDS 3.0 assessments (030) against the server stand-in, logged in as the administrator with
    /// Baker, Alice (episode 1) as the current resident: the resident's MDS 3.0 history (menu MDS >
    /// MDS 3.0 Assessments) and its new-assessment wizard.
    /// </summary>
    [Collection("ServerStandIn")]
    public class MDS3Tests
    {
        public MDS3Tests(ServerStandInFixture server)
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
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        [Fact]
        public void HistoryListsTheResidentsAssessmentsAndNewAssessmentWizardMovesToTheDatePageOnAValidReason()
        {
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();
                DataTable rows = (DataTable)history.HistoryGrid.DataSource;
                Assert.Equal(new[] { 1 }, rows.Rows.Cast<DataRow>().Select(r => (int)r["MDS3AssessmentID"]).ToArray());

                Field<Button>(history, "btnNew").PerformClick();
                pnlNewAssessmentWizard wizard = Assert.IsType<pnlNewAssessmentWizard>(history.ActiveScreen);
                Panel page1 = Field<Panel>(wizard, "pnlPage1"), page2 = Field<Panel>(wizard, "pnlPage2");
                Assert.True(page1.Visible);

                // Quarterly review, no VELLABEX assessment, no OMRA, no entry/discharge: a quarterly (NQ).
                Find<RadioButton>(page1, "A0310A_02").Checked = true;
                Field<RadioButton>(wizard, "A0310B_99").Checked = true;
                Find<RadioButton>(page1, "A0310C_0").Checked = true;
                Field<RadioButton>(wizard, "A0310F_99").Checked = true;
                Assert.False(Field<Panel>(wizard, "pnlA0310G").Enabled);
                Field<Button>(wizard, "btnNext").PerformClick();

                Assert.False(page1.Visible);
                Assert.True(page2.Visible);
                Assert.True(Field<Button>(wizard, "btnFinish").Visible);

                // Back returns to the reasons with the answers kept; Cancel returns to the history.
                Field<Button>(wizard, "btnBack").PerformClick();
                Assert.True(page1.Visible);
                Assert.True(Find<RadioButton>(page1, "A0310A_02").Checked);
                Field<Button>(wizard, "btnCancel").PerformClick();
                Assert.Null(history.ActiveScreen);
                Assert.True(history.HistoryGrid.Visible);
            }
        }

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

                pnlFormBase form = history.OpenAssessment(0);
                Assert.Equal(new[] { "Z" }, form.Sections.Select(s => s.SectionName).ToArray());
                MDS3SectionBase z = form.CurrentSection;
                Assert.Equal("Z", z.SectionName);
                MDS3QuestionBase signature = z.FindQuestion("Z0500A");
                Assert.NotNull(signature);
                Find<Button>(form, "btnEdit").PerformClick();
                Assert.True(z.IsEditing);
                Assert.True(Find<TextBox>(signature, "Z0500A").Enabled && !Find<TextBox>(signature, "Z0500A").ReadOnly);
                Find<TextBox>(signature, "Z0500A").Text = "R. Nurse, RN";
                Find<Button>(form, "btnSave").PerformClick();
                Assert.False(z.IsEditing);
                Find<Button>(form, "btnClose").PerformClick();
                Assert.Null(history.ActiveScreen);

                form = history.OpenAssessment(0);
                Assert.Equal("R. Nurse, RN", form.CurrentSection.FindQuestion("Z0500A").GetAnswer("Z0500A"));
                Assert.Equal("R. Nurse, RN", Find<TextBox>(form.CurrentSection.FindQuestion("Z0500A"), "Z0500A").Text);
                history.CloseScreen();
            }
        }

        [Fact]
        public void WizardFinishCreatesTheAssessmentWithItsSectionsAndTheNewAssessmentsSectionIsSavedApartFromThem()
        {
            // Cole, Bernard (episode 2) has no MDS 3.0 assessment yet, so no copy-from-prior question is asked.
            ClientContext resident = new ClientContext();
            resident.Set(2, 0);
            Cache.SetCacheObject("ClientContext", resident);
            using (Form host = new Form())
            {
                pnlResidentMDSHistory history = new pnlResidentMDSHistory();
                history.Dock = DockStyle.Fill;
                host.Controls.Add(history);
                host.Show();
                history.Initialize();
                Assert.Equal(0, ((DataTable)history.HistoryGrid.DataSource).Rows.Count);

                Field<Button>(history, "btnNew").PerformClick();
                pnlNewAssessmentWizard wizard = Assert.IsType<pnlNewAssessmentWizard>(history.ActiveScreen);
                Find<RadioButton>(wizard, "A0310A_02").Checked = true;
                Field<RadioButton>(wizard, "A0310B_99").Checked = true;
                Find<RadioButton>(wizard, "A0310C_0").Checked = true;
                Field<RadioButton>(wizard, "A0310F_99").Checked = true;
                Find<RadioButton>(wizard, "A0310H_0").Checked = true;
                Field<Button>(wizard, "btnNext").PerformClick();
                Field<Control>(wizard, "A2300").Text = "04/15/2024";
                Field<Button>(wizard, "btnFinish").PerformClick();

                // Finish returns to the history, which lists the new quarterly assessment.
                Assert.Null(history.ActiveScreen);
                DataRow created = Assert.Single(((DataTable)history.HistoryGrid.DataSource).Rows.Cast<DataRow>());
                Assert.Equal("NQ", created["ISC"]);
                int id = (int)created["MDS3AssessmentID"];
                SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                Velreto.Server.MDS mds = new Velreto.Server.MDS();
                string sectionA = (string)mds.MDS3_AssessmentSection_Select(id, (int)MDS3QuestionBase.SectionTypes.Section_A, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"];
                Assert.Contains("Name=\"A0500A\" Value=\"Bernard\"", sectionA);
                Assert.Contains("Name=\"A0100A\" Value=\"1234567890\"", sectionA);

                pnlFormBase form = history.OpenAssessment(0);
                TextBox z0500a = Find<TextBox>(form.CurrentSection.FindQuestion("Z0500A"), "Z0500A");
                Assert.Equal("", z0500a.Text);
                Find<Button>(form, "btnEdit").PerformClick();
                z0500a.Text = "B. Signer, RN";
                Find<Button>(form, "btnSave").PerformClick();
                Find<Button>(form, "btnClose").PerformClick();

                form = history.OpenAssessment(0);
                Assert.Equal("B. Signer, RN", form.CurrentSection.FindQuestion("Z0500A").GetAnswer("Z0500A"));
                // Section A is its own row: saving Z left it as the wizard wrote it.
                Assert.Equal(sectionA, mds.MDS3_AssessmentSection_Select(id, (int)MDS3QuestionBase.SectionTypes.Section_A, sContext.GenerateKey()).Tables[0].Rows[0]["AnswerDocument"]);
                history.CloseScreen();
            }
        }

        [Fact]
        public void ADischargeReasonEnablesTheDischargeTypeQuestion()
        {
            using (Form host = new Form())
            {
                pnlNewAssessmentWizard wizard = new pnlNewAssessmentWizard();
                host.Controls.Add(wizard);
                host.Show();
                wizard.Initialize(null);
                Panel g = Field<Panel>(wizard, "pnlA0310G");
                Field<RadioButton>(wizard, "A0310F_10").Checked = true;
                Assert.True(g.Enabled);
                Field<RadioButton>(wizard, "A0310F_01").Checked = true;
                Assert.False(g.Enabled);
            }
        }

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
