/*
 * Drives the PRI screens as a user would and checks what the server stores. The constructor logs
 * in as admin, makes resident 1 the current client, registers the support sets, resets PanelList
 * and creates the temp folder. Field reads a named instance field by reflection and Click presses
 * a named button, so tests reach controls the panels keep private. Most tests edit and save on one
 * panel, then load a fresh panel with Initialize so the values must come back from the server. The
 * batch tests follow the hand-off between panels through the host's controls and PanelList.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.Client.PRI;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// PRI assessments against the server stand-in, logged in as the administrator at Maple
    /// Grove with Alice Baker (episode 1, whose PRI 1 the store holds) as the resident: a PRI
    /// section edited, saved and opened again, the assessor chosen for the diagnosis section, the
    /// PRI batch posted and finished, the generated discharge batch, and a PRI report.
    /// </summary>
    [Collection("ServerStandIn")]
    public class PRITests
    {
        /// <summary>
        /// Runs before every test; the static Cache persists, so entries are added only when
        /// missing, while the session, resident and PanelList objects are replaced each time.
        /// </summary>
        public PRITests(ServerStandInFixture server)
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
            // Resident 1 is the one whose PRI the tests load with Initialize(1, false).
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
            if (!Cache.CheckCacheExists("MDSPRISupport"))
                Cache.AddtoCache("MDSPRISupport", "GetMDSPRISupport", 0);
            if (!Cache.CheckCacheExists("OrgUnitSupport"))
                Cache.AddtoCache("OrgUnitSupport", "GetOrgUnitSupport", 0);
            if (!Cache.CheckCacheExists("PanelList"))
                Cache.AddtoCache("PanelList", "", -1);
            // A fresh list keeps the PanelList index check in the batch test from seeing panels
            // left by earlier tests.
            Cache.SetCacheObject("PanelList", new ArrayList());
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "temp");
        }

        /// <summary>
        /// Finds public or non-public instance fields declared on the owner's runtime type, not
        /// private fields of a base class. A wrong name makes GetField return null and GetValue
        /// throw, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, which needs it enabled
        /// and visible, so each test shows its host form first; the assertion turns a disabled
        /// button into a failure that names it.
        /// </summary>
        private static void Click(object owner, string button)
        {
            Button b = Field<Button>(owner, button);
            Assert.True(b.Enabled, button + " is not enabled");
            b.PerformClick();
        }

        [Fact]
        public void BehaviourRatingSavedComesBackWhenThePRIIsReopened()
        {
            using (Form host = new Form())
            {
                PanelBehavior panel = new PanelBehavior();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize(1, false));
                Click(panel, "btnEdit");
                CheckBoxList verbal = Field<CheckBoxList>(panel, "cblIV23");
                // Option 1 is cleared before option 4 is checked so the saved answer holds only 4,
                // whatever the store held before.
                verbal.SetChecked("1", false);
                verbal.SetChecked("4", true);
                Field<CheckBoxList>(panel, "cblIV26").SetChecked("2", true);
                Click(panel, "btnSave");
                Assert.False(panel.GetDataChanged());

                // A second panel reads PRI 1 back from the server, so its values prove the save
                // rather than the first panel's memory.
                PanelBehavior reopened = new PanelBehavior();
                host.Controls.Add(reopened);
                Assert.True(reopened.Initialize(1, false));
                Assert.Equal(new object[] { "4" }, Field<CheckBoxList>(reopened, "cblIV23").GetChecked().ToArray());
                Assert.Equal(new object[] { "2" }, Field<CheckBoxList>(reopened, "cblIV26").GetChecked().ToArray());

                // Another option checked while editing is cleared when the record is loaded again.
                Click(reopened, "btnEdit");
                Field<CheckBoxList>(reopened, "cblIV23").SetChecked("2", true);
                Assert.True(reopened.Initialize(1, false));
                Assert.Equal(new object[] { "4" }, Field<CheckBoxList>(reopened, "cblIV23").GetChecked().ToArray());

                // A rating picked over the saved one replaces it, on screen and in what is saved.
                Click(reopened, "btnEdit");
                Field<CheckBoxList>(reopened, "cblIV23").SetChecked("5", true);
                Click(reopened, "btnSave");
                Assert.True(reopened.Initialize(1, false));
                Assert.Equal(new object[] { "5" }, Field<CheckBoxList>(reopened, "cblIV23").GetChecked().ToArray());
            }
        }

        [Fact]
        public void AssessorChosenForTheDiagnosisIsOneValidOnTheAssessmentDate()
        {
            using (Form host = new Form())
            {
                PanelDiag panel = new PanelDiag();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize(1, false));
                Click(panel, "btnEdit");
                Field<TextBox>(panel, "txtPrimary").Text = "I63.9";

                // PRI 1 is dated 09/15/2026: Cole's term ended 12/31/2025, so only Hughes is offered.
                FormAssessor chooser = new FormAssessor(panel, new DateTime(2026, 9, 15));
                // dvAssessor is the chooser's view of assessors; the assertion expects the date
                // given to the constructor to leave exactly one.
                DataView offered = Field<DataView>(chooser, "dvAssessor");
                Assert.Equal(new[] { "Hughes" }, offered.Cast<DataRowView>().Select(r => r["LastName"].ToString()).ToArray());
                DataRowView hughes = offered[0];
                // The chosen row's last name, first name, assessor number and id are handed to the
                // panel, as the chooser would hand them back.
                panel.SetAssessor(hughes["LastName"].ToString(), hughes["FirstName"].ToString(), hughes["AssessorNumber"].ToString(), (int)hughes["AssessorID"]);
                Click(panel, "btnSave");

                PanelDiag reopened = new PanelDiag();
                host.Controls.Add(reopened);
                Assert.True(reopened.Initialize(1, false));
                Assert.Equal("I63.9", Field<TextBox>(reopened, "txtPrimary").Text);
                // The label shows the assessor number, two spaces, then "last, first", all read
                // back after the save.
                Assert.Equal("A1001  Hughes, Ruth", Field<Label>(reopened, "lblAssessor").Text);
            }
        }

        [Fact]
        public void QuarterlyBatchPostedOpensTheFinishWithItsThreeReports()
        {
            using (Form host = new Form())
            {
                PanelPRIBatchPost panel = new PanelPRIBatchPost();
                host.Controls.Add(panel);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);
                // The posting panel sits in PanelList before Initialize, as the host screen would
                // hold it; the finish step is checked against this entry.
                Assert.True(panel.Initialize());
                Field<DateTimePicker>(panel, "dtpStart").Value = new DateTime(2026, 7, 1);
                Field<DateTimePicker>(panel, "dtpEnd").Value = new DateTime(2026, 9, 30);
                Click(panel, "btnPost");

                // Post adds the finish panel to the same host form and hides the posting panel;
                // Single fails if it added none or more than one.
                PanelPRIBatchFinish finish = host.Controls.OfType<PanelPRIBatchFinish>().Single();
                Assert.False(panel.Visible);
                ComboBox reports = Field<ComboBox>(finish, "cmbReport");
                Assert.Equal(new[] { "PRI Admit Batch Report", "PRI Discharge Batch Report", "PRI Assessor Summary Report" },
                    reports.Items.Cast<object>().Select(o => o.ToString()).ToArray());

                Click(finish, "btnFinish");
                // Finish shows the posting panel again and leaves it as the first entry of
                // PanelList.
                Assert.True(panel.Visible);
                Assert.Same(panel, ((ArrayList)Cache.GetCacheObject("PanelList"))[0]);
            }
        }

        [Fact]
        public void GeneratedDischargeBatchShowsTheDischargeReport()
        {
            using (Form host = new Form())
            {
                PanelGenerateDischargeBatch panel = new PanelGenerateDischargeBatch();
                host.Controls.Add(panel);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);
                Assert.True(panel.Initialize());
                // Generating adds the post panel to the host with the discharge report already set
                // on its viewer.
                Click(panel, "btnGenerate");

                PanelGenerateDischargePost post = host.Controls.OfType<PanelGenerateDischargePost>().Single();
                Assert.True(post.Visible);
                ReportDocument shown = (ReportDocument)Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(post, "crystalReportViewer1").ReportSource;
                Assert.IsType<RptPRIGenerateDischarge>(shown);

                Click(post, "btnFinish");
                Assert.True(panel.Visible);
            }
        }

        [Fact]
        public void MainScreenOpensTheResidentsDischargePRIAndItsEditIsSavedAndReopened()
        {
            using (Form host = new Form())
            {
                // The main panel sits inside workArea, and Detail is expected to put the discharge
                // panel into that container rather than the form.
                Panel workArea = new Panel();
                host.Controls.Add(workArea);
                PanelPRIMain main = new PanelPRIMain();
                workArea.Controls.Add(main);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
                Assert.True(main.Initialize());
                DataGridView grid = Field<DataGridView>(main, "dgPRIMain");
                Assert.Equal(2, grid.Rows.Count);

                // The discharge PRI is found by assessment type id 2 on its bound row, not by
                // position in the two-row grid.
                DataGridViewRow dischargeRow = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["xPRIAssessmentTypeID"] == 2);
                // Clearing first, then setting both the current cell and the selection, makes this
                // the current and only selected row before Detail is clicked.
                grid.ClearSelection();
                grid.CurrentCell = dischargeRow.Cells[0];
                dischargeRow.Selected = true;
                Click(main, "btnDetail");
                PanelDischargeEdit discharge = workArea.Controls.OfType<PanelDischargeEdit>().Single();
                Assert.False(main.Visible);
                Click(discharge, "btnEdit");
                Field<TextBox>(discharge, "txtRoomNum").Text = "214";
                Field<TextBox>(discharge, "txtUnitNum").Text = "2";
                Click(discharge, "btnSave");

                PanelDischargeEdit reopened = new PanelDischargeEdit();
                workArea.Controls.Add(reopened);
                // The new panel loads the discharge PRI from the server, so the room number proves
                // the save.
                reopened.Initialize(false, 2, main);
                Assert.Equal("214", Field<TextBox>(reopened, "txtRoomNum").Text);
            }
        }

        /// <summary>
        /// PRIs added on the main screen for Cole, within his episode (03/01/2024 on; another test discharges him on
        /// 06/01/2024): after each save the new PRI is the one selected in the grid (sorted by date); the second, answered
        /// Yes to "Copy data from prior submission?", has the behaviour rated on the first; its Details open its sections.
        /// </summary>
        [Fact]
        public void PRIAddedOnTheMainScreenIsSelectedAndItsDetailsOpen()
        {
            // Resident 2 replaces resident 1 in the shared ClientContext slot; the constructor
            // sets resident 1 again before the next test.
            ClientContext cole = new ClientContext();
            cole.Set(2, 0);
            Cache.SetCacheObject("ClientContext", cole);
            using (Form host = new Form())
            using (Timer closer = new Timer { Interval = 200 })
            {
                // A modal box runs its own message loop, in which this Windows Forms timer keeps
                // ticking; each tick presses Yes on any modal form that has one, else closes it.
                // ToList copies the forms first because clicking or closing changes
                // Application.OpenForms.
                closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes"); if (yes != null) yes.PerformClick(); else box.Close(); } };
                closer.Start();
                Panel workArea = new Panel();
                host.Controls.Add(workArea);
                PanelPRIMain main = new PanelPRIMain();
                workArea.Controls.Add(main);
                host.Show();
                ((ArrayList)Cache.GetCacheObject("PanelList")).Add(main);
                DataGridView grid = Field<DataGridView>(main, "dgPRIMain");
                PanelBehavior behaviour = null;
                foreach (DateTime date in new[] { new DateTime(2024, 4, 1), new DateTime(2024, 5, 10) })
                {
                    Click(main, "btnAdd");
                    // The date is typed as MM/dd/yyyy text into the custom picker before Continue
                    // saves the new PRI.
                    Field<DateTimePickerCustom>(main, "dtpAssessDate").Text = date.ToString("MM/dd/yyyy");
                    Click(main, "btnContinue");
                    // After each save the selected row must be the PRI just added, checked by its
                    // assessment date; its PRIID opens the behaviour panel below.
                    Assert.Equal(date, ((DataRowView)grid.SelectedRows[0].DataBoundItem)["AssessmentDate"]);
                    host.Controls.Add(behaviour = new PanelBehavior());
                    Assert.True(behaviour.Initialize((int)((DataRowView)grid.SelectedRows[0].DataBoundItem)["PRIID"], false));
                    if (date.Month == 4)
                    {
                        Click(behaviour, "btnEdit");
                        Field<CheckBoxList>(behaviour, "cblIV26").SetChecked("2", true);
                        Click(behaviour, "btnSave");
                    }
                }
                // After the loop behaviour holds the second PRI's panel, so option 2 there came
                // from the first PRI through the Yes given to the copy question.
                Assert.Equal(new object[] { "2" }, Field<CheckBoxList>(behaviour, "cblIV26").GetChecked().ToArray());
                Click(main, "btnDetail");
                Assert.Single(workArea.Controls.OfType<PanelPRITabs>());
            }
        }

        [Fact]
        public void DischargeReportRunFromItsParametersNamesTheChosenRange()
        {
            string parms = "<Report FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\" UserName=\"admin\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove\" />"
                + "<Parameter name=\"Begin Date\" value=\"10/01/2026\" /><Parameter name=\"End Date\" value=\"11/30/2026\" />"
                + "<Parameter name=\"Level of Care\" value=\"0\" textvalue=\"All\" /><Parameter name=\"Sort Order\" value=\"1\" /></Report>";
            ReportClass report = new RPRIDischarge().GetReport(0, 0, parms);
            Assert.IsType<RptPRIDischargeDemand>(report);
            // Formula fields hold quoted literals: the begin date exactly as passed, and the unit
            // name from the Unit Selection parameter.
            Assert.Equal("'10/01/2026'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text);
            Assert.Equal("'Maple Grove'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource).Text);
        }
    }
}
