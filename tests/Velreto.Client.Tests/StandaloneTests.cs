using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.ClientCaller;
using Velreto.Client.EMR;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The standalone programs: EMRDownload.exe downloads facility 1's back-up set
    /// from the server stand-in; EMRBackUpViewer.exe opens that set offline, the facility is
    /// chosen with the set's password and a resident's chart opens from its menu. Then the rules
    /// the jobs rest on: which set folders the viewer offers, and that only the set's password
    /// reads it.
    /// </summary>
    [Collection("ServerStandIn")]
    public class StandaloneTests
    {
        // What the stand-in's EMRBUDownLoadBegin answers (stubs/Server/data/store.xml, EMRBUDownLoad).
        const string Password = "Maple2026";
        const string SetName = "20261213160000";

        static string workDir;
        readonly ServerStandInFixture server;

        public StandaloneTests(ServerStandInFixture server)
        {
            this.server = server;
            Cache.URL = server.Url;
        }

        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs EMRDownload.exe's Main once (in a folder of its own, as a first run: the stand-in names
        /// the storage folder EMRBackUp, which the download makes) and gives that folder.
        /// </summary>
        private static string Download()
        {
            if (workDir != null) return workDir;
            string dir = Path.Combine(Path.GetTempPath(), "standalone-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string before = Environment.CurrentDirectory;
            // The set's Clinician Appointments report lists those from yesterday for four days: one for tomorrow, whatever the day
            Velreto.Server.Careplan appointments = new Velreto.Server.Careplan();
            int tomorrow = appointments.ResidentAppointmentUpdate(0, 1, 1, 1, 2, 3, DateTime.Today.AddDays(1).AddHours(10), "admin", 30, "Back-up check", "");
            try
            {
                Environment.CurrentDirectory = dir;
                Type program = Type.GetType("EMRDownload.EMRDownload, EMRDownload", true);
                program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.CurrentDirectory = before;
                appointments.ResidentAppointmentDelete(tomorrow, "admin", "");
            }
            workDir = dir;
            return dir;
        }

        private static string Share { get { return Path.Combine(Download(), "EMRBackUp", "1"); } }

        private static string Key(string password)
        {
            GetData keys = new GetData();
            SecurityContext sc = new SecurityContext();
            sc.BackUpPassword = password;
            sc.BackUpShare = "";
            sc.BackUpDir = "";
            object before = Cache.CheckCacheExists("SecurityContext") ? Cache.GetCacheObject("SecurityContext") : null;
            if (!Cache.CheckCacheExists("SecurityContext")) Cache.AddtoCache("SecurityContext", "", -1);
            Cache.SetCacheObject("SecurityContext", sc);
            try
            {
                keys.GetKeys();
                return Field<string>(keys, "en_key");
            }
            finally
            {
                Cache.SetCacheObject("SecurityContext", before);
            }
        }

        [Fact]
        public void DownloadWritesTheFacilitysSetWithBothResidentsCharts()
        {
            string set = Path.Combine(Share, SetName);
            foreach (string file in new[] { "aa/a/6nsf.6ns", "aa/a/6nsf.6ne", "ab/a.6neml", "ac/1.6np", "ac/2.6np", "aj/1/1.6np", "aj/1/1_g.6np", "aj/2/4.6np", "al/info/1_g.6np", "al/schema/2.6np", "ai/1.6nd" })
                Assert.True(File.Exists(Path.Combine(set, file)), file + " is in the set");
            Assert.True(File.Exists(Path.Combine(Share, "co", "dsOU.6neml")), "the facility's cache files");
            Assert.DoesNotContain("Error", File.ReadAllText(Path.Combine(Download(), "EMRBackUp", "6NEMRBackup.log")));

            // The set reads back with the key of the facility's password, as the viewer reads it.
            DataSet residents = new DataSet();
            residents.ReadXml(new XmlNodeReader(new GetData().ReadFile(Path.Combine(set, "ab/a.6neml"), Key(Password))));
            Assert.Equal(new[] { "Baker, Alice", "Cole, Bernard" }, residents.Tables["ResidentInfo"].Rows.Cast<DataRow>().Select(r => r["ResidentName"].ToString()).OrderBy(n => n).ToArray());
            // The file holds that XML once and nothing after it.
            string plain;
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (StreamReader file = new StreamReader(new CryptoStream(File.OpenRead(Path.Combine(set, "ab/a.6neml")), des.CreateDecryptor(Encoding.ASCII.GetBytes(Key(Password).PadLeft(24)), Encoding.ASCII.GetBytes("ProtectorMyVector".PadLeft(24))), CryptoStreamMode.Read)))
                plain = file.ReadToEnd();
            using (XmlReader whole = XmlReader.Create(new StringReader(plain)))
                while (whole.Read()) { }

            // The download is recorded on the server: a new request, then the same request finished.
            Assert.Contains("EMRBUDownloadProgressUpdate(EMRDownloadRequestID=0", server.Log);
            Assert.Matches(@"EMRBUDownloadProgressUpdate\(EMRDownloadRequestID=[1-9]", server.Log);
        }

        /// <summary>Runs the viewer on a thread of its own, as its Main would (its own message loop:
        /// timers other tests left running on the test thread do not touch its dialogs).</summary>
        private static void OnViewerThread(Action job)
        {
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try { job(); }
                catch (Exception e) { failure = e; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "the viewer did not finish");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void ViewerOpensTheSetForTheFacilityAndAResidentsChart()
        {
            OnViewerThread(ViewerJob);
        }

        private void ViewerJob()
        {
            string share = Share;
            // Menu pages load from dlls\Velreto.Client.dll beside the program (the viewer's MenuXML).
            string dlls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls");
            Directory.CreateDirectory(dlls);
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(dlls, "Velreto.Client.dll"), true);

            // The viewer's FormStart keeps its own cache slots; the ones other tests made are set aside.
            string[] slots = { "ClientContext", "SecurityContext", "PanelList", "OrgUnitSupport", "ClinicianSupport", "EMRSecurityContext" };
            Hashtable saved = new Hashtable();
            foreach (string slot in slots)
                if (Cache.CheckCacheExists(slot))
                {
                    saved[slot] = Cache.GetCacheObject(slot);
                    Cache.RemovefromCache(slot);
                }
            Form mainForm = Cache.FormStart;
            string before = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = Download();
                File.WriteAllText("EMRBackUpViewer.Info", "* the facility's back-up share\nNORRITRABackUpShare=" + share + "\n");
                using (EMRBackUpViewer.FormStart viewer = new EMRBackUpViewer.FormStart())
                {
                    viewer.Show();
                    Assert.Equal(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline);

                    // Select Back-Up Set: the set is chosen in the selector and opened with its password
                    // (as soon as the selector's modal loop is idle).
                    EventHandler choose = null;
                    choose = delegate
                    {
                        EMRBackUpViewer.cmbFacility selector = Application.OpenForms.OfType<EMRBackUpViewer.cmbFacility>().FirstOrDefault(f => f.Modal);
                        if (selector == null) return;
                        Application.Idle -= choose;
                        ComboBox sets = Field<ComboBox>(selector, "cmbBackUpSets");
                        sets.SelectedIndex = sets.Items.Cast<DataRowView>().ToList().FindIndex(r => r["BackUpDir"].ToString() == SetName);
                        Field<TextBox>(selector, "txtPassword").Text = Password;
                        // Go only with a set chosen (no box can stop the run); otherwise Cancel, and the asserts below fail.
                        if (selector.drvBackUpDir != null)
                            Call(selector, "btnGo_Click", selector, EventArgs.Empty);
                        else
                            selector.Close();
                    };
                    Application.Idle += choose;
                    Call(viewer, "btnSelectSet_Click", viewer, EventArgs.Empty);
                    Application.Idle -= choose;

                    SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                    Assert.Equal(1, sc.OrgUnitID);
                    Assert.Equal(SetName, sc.BackUpDir);
                    Assert.Equal("Maple Grove", Field<Label>(viewer, "lblFacilityName").Text);
                    TreeView menu = Field<TreeView>(viewer, "treeNavigate");
                    Assert.Equal(new[] { "Reports", "EMR" }, menu.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                    // Reports > On-Demand Reports: the report selection lists the back-up reports of the share.
                    foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackUpShare")))
                        File.Copy(file, Path.Combine(share, Path.GetFileName(file)), true);
                    Assert.True(viewer.SetMenu("Reports\\On-Demand Reports", ""));
                    Velreto.Client.Report.PanelSelectReport reports = (Velreto.Client.Report.PanelSelectReport)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                    Assert.Equal(new[] { "Clinician Appointments", "Medication Administration Record", "Medication Schedule", "Resident Summary", "Scheduled Administrations", "Treatment Administration Record" }, Field<DataView>(reports, "dvReportList").Cast<DataRowView>().Select(r => r["DisplayName"].ToString()).ToArray());

                    // Medication Schedule (all day), TAR, Scheduled Administrations and Clinician Appointments for North,
                    // each with its default criteria: the set's rows of the unit's residents
                    PropertyInfo rows = typeof(CrystalDecisions.CrystalReports.Engine.Table).GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (string name in new[] { "Medication Schedule", "Treatment Administration Record", "Scheduled Administrations", "Clinician Appointments" })
                    {
                        Assert.True(viewer.SetMenu("Reports\\On-Demand Reports", ""));
                        reports = (Velreto.Client.Report.PanelSelectReport)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                        ListBox listed = Field<ListBox>(reports, "lstReport");
                        listed.SelectedIndex = listed.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DisplayName"].ToString() == name);
                        Call(reports, "btnNext_Click", reports, EventArgs.Empty);
                        Velreto.Client.Report.PanelCriteria criteria = (Velreto.Client.Report.PanelCriteria)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                        ((Velreto.Client.Report.iReportParm)Field<Hashtable>(criteria, "htControls")["Unit Selection"]).SetResult("<Parameter name=\"Unit Selection\" OrgUnitID=\"101\" OrgUnitName=\"North\"/>");
                        if (name == "Clinician Appointments")
                        {
                            // Appointment Status: Cancelled starts unticked (its Choice has no checked attribute), Complete ticked
                            Control.ControlCollection status = Field<GroupBox>(Field<Hashtable>(criteria, "htControls")["Appointment Status"], "gpFieldName").Controls;
                            Assert.False(((CheckBox)status["Cancelled"]).Checked, "Cancelled starts ticked");
                            Assert.True(((CheckBox)status["Complete"]).Checked, "Complete starts unticked");
                        }
                        Call(criteria, "btnNext_Click", criteria, EventArgs.Empty);
                        Velreto.Client.Report.PanelViewReport view = (Velreto.Client.Report.PanelViewReport)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                        // the report its background build made (its completion may be posted to another test's GUI thread under Mono)
                        CrystalDecisions.CrystalReports.Engine.ReportClass report = null;
                        for (DateTime end = DateTime.Now.AddSeconds(60); report == null && DateTime.Now < end; Thread.Sleep(20))
                        {
                            Application.DoEvents();
                            report = Field<CrystalDecisions.CrystalReports.Engine.ReportClass>(view, "objReport");
                        }
                        Assert.True(report != null && report.Database.Tables.Cast<CrystalDecisions.CrystalReports.Engine.Table>().Any(t => rows.GetValue(t) is DataTable && ((DataTable)rows.GetValue(t)).Rows.Count > 0), name + ": no rows");
                    }

                    // Active: the resident chosen (Alice Baker, episode 1) comes from the set.
                    ((ClientContext)Cache.GetCacheObject("ClientContext")).Set(0, "", 1, "", DateTime.Now, DateTime.Now, DateTime.Now, "", "", "", "", DateTime.Now, "", "", "", "", 0, "");
                    Assert.Equal("Baker, Alice M", Field<Label>(viewer, "lblName").Text);

                    Assert.True(viewer.SetMenu("EMR\\Resident Chart", ""));
                    PanelChart chart = (PanelChart)((ArrayList)Cache.GetCacheObject("PanelList"))[0];
                    Assert.True(chart.Visible);
                    Assert.Equal(new[] { "Resident", "Assessments", "Vitals", "Packets" }, Field<TabControl>(chart, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                    TreeView docs = Field<TreeView>(Field<ctlDocumentTree>(Field<PanelResidentChart>(chart, "objRC"), "tree"), "tvDocs");
                    Assert.Equal(new[] { "Nursing Admission Assessment", "Weekly Weight" }, docs.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Assert.Equal(2, docs.Nodes[1].Nodes.Count);
                }
            }
            finally
            {
                Environment.CurrentDirectory = before;
                Cache.FormStart = mainForm;
                foreach (string slot in slots)
                {
                    if (Cache.CheckCacheExists(slot)) Cache.RemovefromCache(slot);
                    if (saved.ContainsKey(slot))
                    {
                        Cache.AddtoCache(slot, "", -1);
                        Cache.SetCacheObject(slot, saved[slot]);
                    }
                }
            }
        }

        [Fact]
        public void SelectorOffersOnlyFinishedSetsNewestFirst()
        {
            string share = Path.Combine(Download(), "share-" + Guid.NewGuid().ToString("N"), "1");
            // A finished set holds both marker files; a download that stopped half way lacks the time file.
            foreach (string set in new[] { "20261101080000", "20261201080000", "20261210080000" })
            {
                Directory.CreateDirectory(Path.Combine(share, set, "aa", "a"));
                File.WriteAllText(Path.Combine(share, set, "aa", "a", "6nsf.6ns"), "x");
                if (set != "20261210080000")
                    File.WriteAllText(Path.Combine(share, set, "aa", "a", "6nsf.6ne"), "x");
            }
            Directory.CreateDirectory(Path.Combine(share, "co"));

            using (EMRBackUpViewer.cmbFacility selector = new EMRBackUpViewer.cmbFacility())
            {
                selector.Initialize(share, "");
                DataView sets = (DataView)Field<ComboBox>(selector, "cmbBackUpSets").DataSource;
                Assert.Equal(new[] { "20261201080000", "20261101080000", "" }, sets.Cast<DataRowView>().Select(r => r["BackUpDir"].ToString()).ToArray());
                Assert.Equal("12/01/2026 08:00:00 AM", sets[0]["Date"]);
            }
        }

        [Fact]
        public void OnlyTheSetsPasswordOpensIt()
        {
            string share = Share;
            Type download = Type.GetType("EMRDownload.EMRDownload, EMRDownload", true);
            foreach (string password in new[] { "Wrong2026", "Maple", Password })
            {
                using (EMRBackUpViewer.cmbFacility selector = new EMRBackUpViewer.cmbFacility())
                {
                    selector.Initialize(share, SetName);
                    selector.drvBackUpDir = ((DataView)Field<ComboBox>(selector, "cmbBackUpSets").DataSource).Cast<DataRowView>().First(r => r["BackUpDir"].ToString() == SetName);
                    Field<TextBox>(selector, "txtPassword").Text = password;
                    Assert.Equal(password == Password, (bool)Call(selector, "CheckPass"));
                    // The key is the password repeated to 23 characters, as the download made it.
                    Assert.Equal(Key(password), selector.key);
                    download.GetMethod("GenerateEncryptionKey", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { password });
                    Assert.Equal(selector.key, download.GetField("en_key", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                }
            }
        }
    }
}
