using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Order management (020) as the resident chart's Orders tab holds it, against the server
    /// stand-in: a new order, a lab order and an order set come back in the active list, a
    /// discontinued order leaves it, the TAR tab lists treatment orders; then the rules the jobs rest
    /// on (the entry check, the next administration date).
    /// </summary>
    [Collection("ServerStandIn")]
    public class EMROrdersTests
    {
        public EMROrdersTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            foreach (string name in new[] { "SecurityContext", "ClientContext", "EMRSecurityContext" })
                if (!Cache.CheckCacheExists(name))
                    Cache.AddtoCache(name, "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
            Cache.SetCacheObject("EMRSecurityContext", new Velreto.Client.EMRSecurity.EMRSecurityContext());
        }

        private static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>The Orders tab for one resident, as PanelChart builds it.</summary>
        private static PanelOrderManagement OrdersTab(Form host, int EpisodeID)
        {
            ClientContext cc = new ClientContext();
            cc.Set(EpisodeID, 0);
            Cache.SetCacheObject("ClientContext", cc);
            PanelOrderManagement panel = new PanelOrderManagement();
            host.Controls.Add(panel);
            panel.Initialize(new EMRChartData(cc));
            return panel;
        }

        private static int ActiveCount(PanelOrderManagement panel)
        {
            return Field<PanelOrderAllActive>(panel, "pnlOrderAllActive").OrderCount;
        }

        [Fact]
        public void NewNursingOrderComesBackInTheActiveList()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 1);
                int before = ActiveCount(panel);
                using (Velreto.Client.Orders.frmNursingOrder frm = new Velreto.Client.Orders.frmNursingOrder())
                {
                    frm.Initialize(true);
                    pnlOrderEntry entry = Field<pnlOrderEntry>(frm, "pnlEntry");
                    Field<TextBox>(entry, "txtDescription").Text = "Turn every two hours";
                    Field<TextBox>(entry, "txtInstructions").Text = "Left, back, right";
                    Assert.True(entry.Save());
                    Assert.True(frm.SavedOrderID > 0);
                }
                Call(panel, "RefreshAllActive");
                Assert.Equal(before + 1, ActiveCount(panel));
                DataSet ds = Field<DataSet>(panel, "dsOrder");
                DataRow saved = ds.Tables["EMROrder"].Select("Description = 'Turn every two hours'")[0];
                Assert.Equal(4, Convert.ToInt32(saved["OrderType"]));
                Assert.Equal("Left, back, right", saved["Instructions"]);
            }
        }

        [Fact]
        public void LabOrderIsSavedAsAGeneralLabOrder()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 2);
                using (frmGeneralLabOrder frm = new frmGeneralLabOrder())
                {
                    frm.Initialize();
                    pnlOrderLab lab = Field<pnlOrderLab>(frm, "pnlLab");
                    Field<TextBox>(lab, "txtDescription").Text = "CBC with differential";
                    Assert.True(lab.Save());
                    Assert.True(frm.SavedOrderID > 0);
                }
                Call(panel, "RefreshAllActive");
                DataRow saved = Field<DataSet>(panel, "dsOrder").Tables["EMROrder"].Select("Description = 'CBC with differential'")[0];
                Assert.Equal(3, Convert.ToInt32(saved["OrderType"]));
                Assert.Equal(3, Convert.ToInt32(saved["GeneralOrderType"]));
            }
        }

        [Fact]
        public void DiscontinuedOrderLeavesTheActiveList()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 2);
                int before = ActiveCount(panel);
                Call(panel, "ChangePanel", "pnlTherapy");
                PanelOrderDetail detail = Field<PanelOrderDetail>(panel, "pnlOrderDetail");
                Assert.NotNull(detail);
                detail.SelectOrder(3);
                Assert.Equal("Physical therapy 3x weekly", detail.SelectedOrder["Description"]);
                Assert.True(detail.DiscontinueSelected());
                Assert.False(detail.DiscontinueSelected());
                Call(panel, "ChangePanel", "pnlAll");
                Assert.Equal(before - 1, ActiveCount(panel));
                Call(panel, "ChangePanel", "pnlTherapy");
                detail.SelectOrder(3);
                Assert.Equal("Discontinued", detail.SelectedOrder["Status"]);
                Assert.Equal(DateTime.Today, Convert.ToDateTime(detail.SelectedOrder["EndDate"]));
            }
        }

        [Fact]
        public void OrderSetAddsEachOfItsOrders()
        {
            using (Form host = new Form())
            {
                PanelOrderManagement panel = OrdersTab(host, 4);
                int before = ActiveCount(panel);
                using (Velreto.Client.Orders.frmOrderSetSelect frm = new Velreto.Client.Orders.frmOrderSetSelect())
                {
                    frm.Initialize(new EMRChartData((ClientContext)Cache.GetCacheObject("ClientContext")));
                    Field<ListBox>(frm, "lstSets").SelectedIndex = 0;
                    Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                Call(panel, "RefreshAllActive");
                Assert.Equal(before + 2, ActiveCount(panel));
            }
        }

        [Fact]
        public void TarListsTheTreatmentOrders()
        {
            ClientContext cc = new ClientContext();
            cc.Set(1, 0);
            Cache.SetCacheObject("ClientContext", cc);
            using (PanelTAR tar = new PanelTAR())
            using (PanelMAR mar = new PanelMAR())
            {
                tar.Initialize(new EMRChartData(cc));
                mar.Initialize(new EMRChartData(cc));
                Assert.True(tar.RowCount >= 1);
                Assert.Equal(1, mar.RowCount);
            }
        }

        [Fact]
        public void EntryNeedsADescriptionAndAnEndNotBeforeTheBegin()
        {
            using (pnlOrderEntry entry = new pnlOrderEntry())
            {
                Assert.Contains("description", entry.CheckEntry());
                Field<TextBox>(entry, "txtDescription").Text = "Regular diet";
                Assert.Equal("", entry.CheckEntry());
                Field<DateTimePicker>(entry, "dtBegin").Value = new DateTime(2025, 3, 10);
                Field<CheckBox>(entry, "chkEnd").Checked = true;
                Field<DateTimePicker>(entry, "dtEnd").Value = new DateTime(2025, 3, 9);
                Assert.Contains("end date", entry.CheckEntry());
                Field<DateTimePicker>(entry, "dtEnd").Value = new DateTime(2025, 3, 10);
                Assert.Equal("", entry.CheckEntry());
            }
        }

        [Fact]
        public void NextAdministrationIsTheBeginOrTodayAndNoneOnceEnded()
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("EMROrder");
            dt.Columns.Add("EMROrderID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("BeginDate", typeof(DateTime));
            dt.Columns.Add("EndDate", typeof(DateTime));
            DateTime today = new DateTime(2025, 6, 15);
            dt.Rows.Add(1, "running", "Approved", new DateTime(2025, 6, 1), DBNull.Value);
            dt.Rows.Add(2, "starts later", "Approved", new DateTime(2025, 6, 20), DBNull.Value);
            dt.Rows.Add(3, "ended", "Approved", new DateTime(2025, 5, 1), new DateTime(2025, 6, 14));
            dt.Rows.Add(4, "ends today", "Approved", new DateTime(2025, 5, 1), new DateTime(2025, 6, 15));
            dt.Rows.Add(5, "stopped", "Discontinued", new DateTime(2025, 6, 1), DBNull.Value);
            DataTable next = new ScheduleHelper().NextAdministrationSchedule(ds, 3, today);
            Assert.Equal(new[] { 1, 2, 4 }, new[] { (int)next.Rows[0]["EMROrderID"], (int)next.Rows[1]["EMROrderID"], (int)next.Rows[2]["EMROrderID"] });
            Assert.Equal(3, next.Rows.Count);
            Assert.Equal(today, next.Rows[0]["NextAdministration"]);
            Assert.Equal(new DateTime(2025, 6, 20), next.Rows[1]["NextAdministration"]);
        }

        /// <summary>Scheduling admin as the menu opens it (Initialize on a fresh panel).</summary>
        private static PanelSchedulingAdmin SchedulingAdmin(Form host)
        {
            PanelSchedulingAdmin panel = new PanelSchedulingAdmin();
            host.Controls.Add(panel);
            panel.Initialize();
            return panel;
        }

        private static dsEMRRecurrence.EMRRecurrenceRow[] Schedules(PanelSchedulingAdmin panel, string name)
        {
            return (dsEMRRecurrence.EMRRecurrenceRow[])Field<dsEMRRecurrence>(panel, "recurrenceData").EMRRecurrence.Select("Name = '" + name + "'");
        }

        [Fact]
        public void ScheduleAddedInSchedulingAdminComesBackWhenTheScreenOpensAgain()
        {
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                Assert.Single(Schedules(panel, "Every morning"));
                Call(panel, "schedulingGrid_Adding", panel, EventArgs.Empty);
                ucEMRRecurrence editor = Field<ucEMRRecurrence>(panel, "emrRecurrence");
                Assert.True(editor.Enabled);
                Field<TextBox>(editor, "txtName").Text = "Tuesdays and Fridays, every 2 weeks";
                Field<ComboBox>(editor, "cboType").SelectedIndex = 4;
                Field<NumericUpDown>(editor, "numInterval").Value = 2;
                CheckBox[] days = Field<CheckBox[]>(editor, "chkDays");
                days[2].Checked = true;
                days[5].Checked = true;
                Call(editor, "btnSave_Click", editor, EventArgs.Empty);
                Assert.False(editor.Enabled);
                Assert.False(panel.EditMode);
            }
            using (Form host = new Form())
            {
                dsEMRRecurrence.EMRRecurrenceRow saved = Assert.Single(Schedules(SchedulingAdmin(host), "Tuesdays and Fridays, every 2 weeks"));
                Assert.True(saved.EMRRecurrenceID > 2);
                Assert.Equal(1, saved.FacilityID);
                TaskRecurrence pattern = new TaskRecurrence();
                pattern.LoadRecurrence(saved.Recurrence);
                Assert.Equal(4, pattern.RecurrenceType);
                Assert.Equal(2, pattern.Interval);
                Assert.Equal(4 | 32, pattern.DayOfWeekMask);
                Assert.StartsWith("Occurs every 2 weeks on Tue, Fri", pattern.GetDescription());
            }
        }

        [Fact]
        public void DeletedScheduleIsSavedWithStatusMinusOneAndNoLongerListed()
        {
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                dsEMRRecurrence.EMRRecurrenceRow row = Schedules(panel, "Mondays and Thursdays")[0];
                // The Delete button asks first (a modal box); past the Yes the panel saves the row with
                // RecordStatus -1, which is what this drives.
                row.RecordStatus = -1;
                Call(panel, "SaveRecurrence", row);
                DataGridView grid = Field<DataGridView>(Field<ucSchedulingGrid>(panel, "schedulingGrid"), "grid");
                foreach (DataGridViewRow r in grid.Rows)
                    Assert.NotEqual("Mondays and Thursdays", r.Cells[0].Value);
            }
            using (Form host = new Form())
            {
                PanelSchedulingAdmin panel = SchedulingAdmin(host);
                Assert.Equal(-1, Schedules(panel, "Mondays and Thursdays")[0].RecordStatus);
                Assert.Single(Schedules(panel, "Every morning"));
            }
        }

        [Fact]
        public void TarReportNamesTheChosenTreatmentTypesInTheirFixedOrder()
        {
            DataSet tar = new DataSet();
            tar.Tables.Add("TAR").Columns.Add("Description");
            tar.Tables.Add("Detail").Columns.Add("Instructions");
            DataTable diagnosis = tar.Tables.Add("Diagnosis");
            diagnosis.Columns.Add("Diagnosis");
            diagnosis.Rows.Add("Crohn's disease");
            diagnosis.Rows.Add("Hypertension");
            AdminHistoryFilterEventArgs filter = new AdminHistoryFilterEventArgs();
            filter.Appointment = true;
            filter.PRN = true;
            filter.Scheduled = true;
            filter.BeginDate = new DateTime(2025, 3, 1);
            filter.EndDate = new DateTime(2025, 3, 31);
            using (panelTar1 panel = new panelTar1())
            {
                panel.Initialize(tar, 1, filter);
                CrystalDecisions.Windows.Forms.CrystalReportViewer viewer = Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(panel, "crystalReportViewer1");
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.ReportSource;
                Func<string, string> formula = name => ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.ReportObjects[name]).DataSource).Text;
                Assert.Equal("'Scheduled, PRNs, Treatment-Therapy'", formula("fldTreatmentTypes"));
                Assert.Equal("'Crohns disease, Hypertension'", formula("fldDiagnosis"));
                Assert.Equal("'" + new DateTime(2025, 3, 1).ToShortDateString() + "'", formula("fldBeginDate"));
            }
        }
    }
}
