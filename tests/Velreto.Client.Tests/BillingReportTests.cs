using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client;
using Velreto.Client.BillingReport;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The billing reports (007) as the report selection screen (Billing > Billing Reports, report type 2)
    /// lists them: each is chosen, run from its default criteria and shown in the viewer.
    /// </summary>
    [Collection("ServerStandIn")]
    public class BillingReportListTests
    {
        public BillingReportListTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            // what FormStart sets up after login, for the sets the criteria read (units, levels of care)
            foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            Cache.SetCacheObject("SecurityContext", context);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static Form Host(Control screen)
        {
            Form host = new Form();
            host.Size = new System.Drawing.Size(820, 640);
            host.Show();
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            if (!Cache.CheckCacheExists("PanelList")) Cache.AddtoCache("PanelList", "", -1);
            Cache.SetCacheObject("PanelList", new ArrayList { screen });
            return host;
        }

        /// <summary>The report the viewer was handed, once the panel's background build is done (null if it failed).</summary>
        static object Shown(PanelViewReport view)
        {
            CrystalReportViewer viewer = Field<CrystalReportViewer>(view, "crystalReportViewer1");
            DateTime end = DateTime.Now.AddSeconds(60);
            while (viewer.ReportSource == null && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return viewer.ReportSource;
        }

        [Fact]
        public void EveryListedBillingReportRunsFromItsDefaultCriteriaIntoTheViewer()
        {
            List<string> failed = new List<string>();
            List<string> listed = new List<string>();
            string before = Environment.CurrentDirectory;
            // the program's layout: the report list names the module dlls\Velreto.Client.dll
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls"));
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls", "Velreto.Client.dll"), true);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                // "All": every report of the type, each category's once
                int category, reports;
                using (Form first = Host(new PanelSelectReport()))
                {
                    PanelSelectReport select = (PanelSelectReport)first.Controls[0];
                    select.Initialize(2);
                    ComboBox categories = Field<ComboBox>(select, "cmbCategory");
                    category = categories.Items.Cast<object>().ToList().FindIndex(c => categories.GetItemText(c) == "All");
                    Assert.True(category >= 0);
                    categories.SelectedIndex = category;
                    reports = Field<ListBox>(select, "lstReport").Items.Count;
                }
                for (int i = 0; i < reports; i++)
                    {
                        using (Form host = Host(new PanelSelectReport()))
                        {
                            PanelSelectReport select = (PanelSelectReport)host.Controls[0];
                            select.Initialize(2);
                            Field<ComboBox>(select, "cmbCategory").SelectedIndex = category;
                            ListBox list = Field<ListBox>(select, "lstReport");
                            list.SelectedIndex = i;
                            string name = ((DataRowView)list.SelectedItem)["DisplayName"].ToString();
                            listed.Add(name);
                            try { Field<Button>(select, "btnNext").PerformClick(); }
                            catch (Exception ex) { failed.Add(name + ": " + ex.Message); continue; }
                            PanelCriteria criteria = host.Controls.OfType<PanelCriteria>().Single();
                            Field<Button>(criteria, "btnNext").PerformClick();
                            PanelViewReport view = host.Controls.OfType<PanelViewReport>().SingleOrDefault();
                            object report = view == null ? null : Shown(view);
                            if (!(report is ReportClass) || ((ReportClass)report).Database.Tables.Count == 0)
                                failed.Add(name);
                        }
                    }
            }
            finally { Environment.CurrentDirectory = before; }
            Assert.Empty(failed);
            // the five first listed and the fifteen of 206-220 (AR, Medicaid, Medicare, services)
            Assert.True(listed.Count >= 20, string.Join(", ", listed));
            Assert.Contains("AR Payor Summary", listed);
            Assert.Contains("Service Dollars Collected by Month", listed);
        }
    }
}
