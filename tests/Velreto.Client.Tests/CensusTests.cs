using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Census;
using Velreto.Client.CensusReport;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Census (010) and census reports (011) against the server stand-in: the resident search the
    /// main window opens, and a census report run with its parameters.
    /// </summary>
    [Collection("ServerStandIn")]
    public class CensusTests
    {
        public CensusTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            foreach (string support in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
        }

        private static readonly Guid DayTreatment = new Guid("6d1f0a10-0000-4000-8000-000000000001");

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>Logs in at Cedar Hill (an integrated facility, where the Programs screen shows) with Frank Evans (episode 5) as the current resident.</summary>
        private static void AtCedarHillWithFrankEvans()
        {
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 2));
            Cache.SetCacheObject("SecurityContext", context);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(5, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>The resident's programs as the Programs screen lists them after Initialize.</summary>
        private static DataRowView[] ProgramsShown(PanelPrograms panel)
        {
            return Field<DataView>(panel, "dv").Cast<DataRowView>().ToArray();
        }

        /// <summary>Closes any message box the screen opens (a modal form) and keeps its text.</summary>
        private static Timer CloseMessageBoxes(System.Collections.Generic.List<string> texts)
        {
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The message text is kept by the message box form itself (not in a control).
                    texts.Add(f.Text + " " + string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                    f.Close();
                }
            };
            closer.Start();
            return closer;
        }

        [Fact(Skip = "blocked: DataGridViewNotesColumn (026 Common) reads the embedded icon Velreto.Client.Common.CHECKMRK.ICO, which the build does not embed yet")]
        public void ProgramAddedToAResidentComesBackWhenTheScreenOpensAgain()
        {
            AtCedarHillWithFrankEvans();
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Assert.Equal(new[] { "Twice a week" }, ProgramsShown(panel).Select(r => (string)r["Notes"]).ToArray());

                Click(panel, "btnAdd_Click");
                Field<ctlProgramDisplay>(panel, "ctlProgramDisplay1").Program_ID = DayTreatment;
                Field<DateTimePickerCustom>(panel, "dtpcBeginDate").Text = "09/01/2024";
                Field<DateTimePickerCustom>(panel, "dtpcExpirationDate").Text = "09/10/2024";
                Field<TextBox>(panel, "txtNotes").Text = "Mornings";
                Click(panel, "btnSave_Click");
            }
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                DataRowView added = ProgramsShown(panel).Single(r => (string)r["Notes"] == "Mornings");
                Assert.Equal(DayTreatment, (Guid)added["Program_ID"]);
                Assert.Equal(new DateTime(2024, 9, 1), ((DateTime)added["StartDateTime"]).Date);
                // Start 1 September to expected end 10 September counts both ends.
                Assert.Equal(10, (int)added["Duration"]);
            }
        }

        [Fact(Skip = "blocked: DataGridViewNotesColumn (026 Common) reads the embedded icon Velreto.Client.Common.CHECKMRK.ICO, which the build does not embed yet")]
        public void ProgramWithoutAProgramChosenIsNotSaved()
        {
            AtCedarHillWithFrankEvans();
            using (Form host = new Form())
            {
                PanelPrograms panel = new PanelPrograms();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                int before = ProgramsShown(panel).Length;
                Click(panel, "btnAdd_Click");
                Field<DateTimePickerCustom>(panel, "dtpcBeginDate").Text = "10/01/2024";
                var messages = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(messages))
                    Click(panel, "btnSave_Click");
                Assert.Contains(messages, m => m.Contains("Program Required"));
                Click(panel, "btnCancel_Click");
                Assert.Equal(before, ProgramsShown(panel).Length);
            }
        }

        /// <summary>Alice Baker (episode 1, admitted 01/15/2024) is the current resident at Maple Grove.</summary>
        private static void WithAliceBaker()
        {
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            ClientContext resident = new ClientContext();
            resident.Set(1, 0);
            Cache.SetCacheObject("ClientContext", resident);
        }

        private static DataRowView[] RequirementsShown(PanelGroupAttendanceRequirements panel)
        {
            return Field<DataView>(panel, "dvReq").Cast<DataRowView>().ToArray();
        }

        [Fact]
        public void GroupAttendanceRequirementAddedComesBackWhenTheScreenOpensAgain()
        {
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Assert.Equal(new[] { 60 }, RequirementsShown(panel).Select(r => (int)r["RequiredTime"]).ToArray());

                Click(panel, "btnAdd_Click");
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "03/01/2024";
                Field<DateTimePickerCustom>(panel, "dtpEndDate").Text = "06/30/2024";
                Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 2;
                Field<TextBox>(panel, "txtRequiredTime").Text = "45";
                Field<CustomComboBox>(panel, "cmbRequirementType").SelectedIndex = 1;
                Click(panel, "btnSave_Click");
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                DataRowView added = RequirementsShown(panel).Single(r => (int)r["RequiredTime"] == 45);
                Assert.Equal(2, (int)added["xGroupAttendanceID"]);
                Assert.Equal(1, (int)added["RequirementType"]);
                Assert.Equal(new DateTime(2024, 3, 1), ((DateTime)added["BeginDate"]).Date);
                Assert.Equal(2, RequirementsShown(panel).Length);
            }
        }

        [Fact]
        public void GroupAttendanceRequirementBeforeTheEpisodeBeganIsNotSaved()
        {
            WithAliceBaker();
            using (Form host = new Form())
            {
                PanelGroupAttendanceRequirements panel = new PanelGroupAttendanceRequirements();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                int before = RequirementsShown(panel).Length;
                Click(panel, "btnAdd_Click");
                Field<DateTimePickerCustom>(panel, "dtpBeginDate").Text = "12/01/2023";
                Field<DateTimePickerCustom>(panel, "dtpEndDate").Text = "01/31/2024";
                Field<CustomComboBox>(panel, "cmbSession").SelectedValue = 1;
                Field<TextBox>(panel, "txtRequiredTime").Text = "30";
                var messages = new System.Collections.Generic.List<string>();
                using (Timer closer = CloseMessageBoxes(messages))
                    Click(panel, "btnSave_Click");
                Assert.Contains(messages, m => m.Contains("Begin Date must fall within the current episode"));
                Assert.Equal(before, RequirementsShown(panel).Length);
            }
        }

        private const string Tabular = "<ICD10CM.tabular><chapter><name>9</name><desc>Diseases of the circulatory system (I00-I99)</desc>"
            + "<section id=\"I10-I16\"><desc>Hypertensive diseases (I10-I16)</desc>"
            + "<diag><name>I10</name><desc>Essential (primary) hypertension</desc></diag>"
            + "<diag><name>I11</name><desc>Hypertensive heart disease</desc>"
            + "<diag><name>I11.0</name><desc>Hypertensive heart disease with heart failure</desc></diag>"
            + "<diag><name>I11.9</name><desc>Hypertensive heart disease without heart failure</desc></diag></diag>"
            + "</section></chapter></ICD10CM.tabular>";

        [Fact]
        public void ICD10LookupHandsBackTheChosenCodeAndItsDescription()
        {
            System.Xml.XmlDocument tabular = new System.Xml.XmlDocument();
            tabular.LoadXml(Tabular);
            using (FormSearchICD10Diagnosis search = new FormSearchICD10Diagnosis())
            {
                DiagnosisICD10EventArgs chosen = null;
                search.SetDiagnosis += delegate(object sender, DiagnosisICD10EventArgs e) { chosen = e; };
                Assert.True(search.Initialize(tabular, "I11.9", true));
                PanelTabular page = Field<PanelTabular>(search, "panelTabular1");
                Assert.True(Field<Button>(page, "btnAdd").Enabled);
                Click(page, "btnAdd_Click");
                Assert.Equal("I11.9", chosen.Code);
                Assert.Equal("Hypertensive heart disease without heart failure", chosen.Description);
            }
        }

        [Fact]
        public void ICD10LookupDoesNotTakeACategoryWhenABillableCodeIsRequired()
        {
            System.Xml.XmlDocument tabular = new System.Xml.XmlDocument();
            tabular.LoadXml(Tabular);
            using (FormSearchICD10Diagnosis search = new FormSearchICD10Diagnosis())
            {
                Assert.True(search.Initialize(tabular, "I11", true));
                PanelTabular page = Field<PanelTabular>(search, "panelTabular1");
                Assert.False(Field<Button>(page, "btnAdd").Enabled);
            }
        }

        private static GroupAttendanceControl[] AttendanceRows(PanelGroupAttendanceQuick quick)
        {
            return Field<Panel>(quick, "pnlResidents").Controls.OfType<GroupAttendanceControl>().OrderBy(r => r.EpisodeID).ToArray();
        }

        [Fact]
        public void QuickAttendanceIsSavedAndCountedForPosting()
        {
            if (!Cache.CheckCacheExists("PanelList"))
            {
                Cache.AddtoCache("PanelList", "", -1);
                Cache.SetCacheObject("PanelList", new System.Collections.ArrayList());
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceQuick quick = new PanelGroupAttendanceQuick();
                host.Controls.Add(quick);
                host.Show();
                quick.Initialize(1, null);
                GroupAttendanceControl[] rows = AttendanceRows(quick);
                // The residents in the house at Maple Grove: Clara Dunn's first episode has ended.
                Assert.Equal(new[] { 1, 2, 4 }, rows.Select(r => r.EpisodeID).ToArray());
                Field<CheckBox>(rows[0], "chkAttended").Checked = true;
                Field<CheckBox>(rows[1], "chkAttended").Checked = true;
                Assert.Equal("Attendees: 2", Field<Label>(quick, "lblAttendees").Text);
                Click(quick, "btnSave_Click");

                // The batch was entered with 2 attendees; the 2 saved match, so it can be posted.
                PanelGroupAttendancePost post = host.Controls.OfType<PanelGroupAttendancePost>().Single();
                Assert.Equal("2", Field<Label>(post, "lblCalculatedAmount").Text);
                Assert.Equal("0", Field<Label>(post, "lblDifferenceAmount").Text);
                Assert.True(Field<Button>(post, "btnPost").Enabled);
            }
            using (Form host = new Form())
            {
                PanelGroupAttendanceQuick quick = new PanelGroupAttendanceQuick();
                host.Controls.Add(quick);
                host.Show();
                quick.Initialize(1, null);
                Assert.Equal(new[] { true, true, false }, AttendanceRows(quick).Select(r => Field<CheckBox>(r, "chkAttended").Checked).ToArray());
            }
        }

        [Fact]
        public void DemographicsShowTheResidentsDetails()
        {
            WithAliceBaker();
            foreach (string support in new[] { "ClinicianSupport" })
                if (!Cache.CheckCacheExists(support))
                    Cache.AddtoCache(support, "Get" + support, 0);
            using (Form host = new Form())
            {
                PanelClient panel = new PanelClient();
                host.Controls.Add(panel);
                host.Show();
                Assert.True(panel.Initialize());
                Assert.Equal("Baker", Field<TextBox>(panel, "txtLastName").Text);
                Assert.Equal("Allie", Field<TextBox>(panel, "txtNickName").Text);
                Assert.Equal("Teacher", Field<TextBox>(panel, "txtOccupation").Text);
                Assert.Equal(1, Field<CustomComboBox>(panel, "cmbGender").SelectedValue);
            }
        }

        private static int FlagIndex(CheckedListBox flags, string shortDesc)
        {
            return Enumerable.Range(0, flags.Items.Count).Single(i => flags.Items[i].ToString().StartsWith(shortDesc + " - "));
        }

        [Fact]
        public void ResidentFlagsTickedForAResidentComeBack()
        {
            // Bernard Cole (episode 2) has no flags yet.
            ClientContext resident = new ClientContext();
            resident.Set(2, 0);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            Cache.SetCacheObject("ClientContext", resident);
            using (FormResidentFlagEditor editor = new FormResidentFlagEditor())
            {
                editor.Initialize();
                CheckedListBox flags = Field<CheckedListBox>(editor, "clbFlags");
                Assert.DoesNotContain(true, Enumerable.Range(0, flags.Items.Count).Select(flags.GetItemChecked));
                flags.SetItemChecked(FlagIndex(flags, "Fall Risk"), true);
                Click(editor, "btnOK_Click");
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            using (FormResidentFlagEditor editor = new FormResidentFlagEditor())
            {
                editor.Initialize();
                CheckedListBox flags = Field<CheckedListBox>(editor, "clbFlags");
                Assert.True(flags.GetItemChecked(FlagIndex(flags, "Fall Risk")));
                Assert.False(flags.GetItemChecked(FlagIndex(flags, "Diabetic")));
            }
        }

        [Fact]
        public void QuickSearchByLastNamePicksTheResidentsEpisode()
        {
            using (FormClientSearch search = new FormClientSearch("Baker", new ClientContext()))
            {
                Assert.Equal(1, search.SelectedEpisodeID);
                Assert.Equal(1, search.SelectedResidentID);
            }
        }

        [Fact]
        public void QuickSearchOfAResidentWithSeveralEpisodesPicksTheLatest()
        {
            using (FormClientSearch search = new FormClientSearch("Dunn", new ClientContext()))
            {
                Assert.Equal(4, search.SelectedEpisodeID);
                Assert.Equal(3, search.SelectedResidentID);
            }
        }

        [Fact]
        public void QuickSearchWithNoMatchChoosesNoEpisode()
        {
            using (FormClientSearch search = new FormClientSearch("Nobody", new ClientContext()))
            {
                Assert.Equal(int.MinValue, search.SelectedEpisodeID);
            }
        }

        [Fact]
        public void ResidentFlagReportShowsTheFacilitysRowsAndParameters()
        {
            string parameters = "<Report FacilityID=\"1\" FacilityName=\"Maple Grove\">"
                + "<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"All Units\" />"
                + "<Parameter name=\"Status\" InHouse=\"1\" Hospital=\"0\" LOA=\"0\" Discharged=\"0\" textvalue=\"In House\" />"
                + "<Parameter name=\"As of Date\" value=\"12/01/2026\" />"
                + "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\" /></Report>";
            RResidentFlag maker = new RResidentFlag();
            ReportClass report = maker.GetReport(1, 166, parameters);

            DataTable rows = maker.dsData.Tables["ResidentFlagReport"];
            Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, new[] { (string)rows.Rows[0]["ResidentName"], (string)rows.Rows[1]["ResidentName"] });
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("'Report #: CEN166'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text);
            Assert.Equal("'Unit Selected: All Units'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldOrgUnitName"]).DataSource).Text);
        }
    }
}
