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
    /// MDS 2.0 assessments (029) against the server stand-in, logged in as the administrator with
    /// Baker, J (episode 2) as the current resident: the MDS main page (menu MDS > MDS Assessments)
    /// lists the resident's assessments and opens one in its form, whose section tabs load and save.
    /// </summary>
    [Collection("ServerStandIn")]
    public class MDSTests
    {
        public MDSTests(ServerStandInFixture server)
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
            resident.Set(2, 0);
            Cache.SetCacheObject("ClientContext", resident);
            foreach (string name in new[] { "MDSPRISupport", "ClientSupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList());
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

        private static void Click(object owner, string button)
        {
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
            Assert.Equal(1, main.Assessments.Count);
            Click(main, "btnOpen");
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
                tabs.SelectedTab = tabs.TabPages["tabH"];
                PanelTabH h = (PanelTabH)tabs.TabPages["tabH"].Controls[0];
                Click(h, "btnEdit");
                Field<ComboBox>(h, "cmbH1A").SelectedValue = 3;
                Field<ComboBox>(h, "cmbH4").SelectedValue = 1;
                Click(h, "btnSave");
                Assert.False(h.EditMode);
            }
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
                Assert.Equal("No", Field<DataGrid>(tabs.TabPages["tabAA9"].Controls[0], "dgSignatures")[0, 2].ToString());
                // The facility is in New York, so the state section page holds the NY section S.
                Assert.IsType<panelTabS_NY>(tabs.TabPages["tabSState"].Controls[0]);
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
                PanelTabValidate validate = (PanelTabValidate)tabs.TabPages["tabValidate"].Controls[0];
                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                Assert.DoesNotContain("Birth Date later than Date of Entry", validate.Errors.Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));

                tabs.SelectedTab = tabs.TabPages["tabAB"];
                PanelTabAB ab = (PanelTabAB)tabs.TabPages["tabAB"].Controls[0];
                Click(ab, "btnEdit");
                Field<DateTimePickerCustom>(ab, "dtpDateOfEntry").Text = "01/01/1940";
                Field<TextBox>(ab, "txtZIP").Text = "12201";
                Click(ab, "btnSave");
                Assert.False(ab.EditMode);

                tabs.SelectedTab = tabs.TabPages["tabValidate"];
                DataRow error = validate.Errors.Rows.Cast<DataRow>().Single(r => r["Description"].ToString() == "Birth Date later than Date of Entry");
                Assert.Equal("Fatal Error", error["Type"]);
            }
        }

        [Fact]
        public void ProcessingPostsTheAssessmentsReadyInThePeriodAndFinishesWithTheBatchReport()
        {
            using (Form host = new Form())
            {
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
                PanelMDSSubmission period = new PanelMDSSubmission();
                period.Dock = DockStyle.Fill;
                host.Controls.Add(period);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(period);
                Assert.True(period.Initialize());
                Field<DateTimePickerCustom>(period, "dtpBeginDate").Text = "01/01/2024";
                Field<DateTimePickerCustom>(period, "dtpEndDate").Text = "12/31/2024";
                Click(period, "btnNext");

                // Of the two assessments in 2024 only the one without validation errors is ready.
                PanelMDSSubmissionStatus status = host.Controls.OfType<PanelMDSSubmissionStatus>().Single();
                Assert.Equal("1 of 2 assessment(s) ready to process", Field<Label>(status, "lblCount").Text);
                Click(status, "btnNext");

                PanelMDSSubmissionPost post = host.Controls.OfType<PanelMDSSubmissionPost>().Single();
                Click(post, "btnPost");
                PanelMDSSubmissionFinish finish = host.Controls.OfType<PanelMDSSubmissionFinish>().Single();
                Assert.True(finish.Visible);
                Assert.Same(finish, ((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
        }

        [Fact]
        public void MedicareAssessmentOpensInThePPSForm()
        {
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
    }
}
