#if MAINAPP
// MainApp: the main window's jobs, driven in-process against the server stand-in.
// Compiled once MainApp.exe is in the build: the tests project then references build/MainApp and
// defines MAINAPP (see README).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velreto.Client.Main;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The one main window of this test run (its cache is process-wide, so FormStart is built
    /// once), running its own message loop on an STA thread.
    /// </summary>
    class MainWindow
    {
        static MainWindow current;
        public readonly FormStart Form;
        readonly Thread ui;

        MainWindow(string url)
        {
            // Menu pages load from dlls\Velreto.Client.dll beside the program (the menu's
            // ModuleName); the tests' folder gets the same layout.
            string dlls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls");
            Directory.CreateDirectory(dlls);
            File.Copy(typeof(Cache).Assembly.Location, Path.Combine(dlls, "Velreto.Client.dll"), true);
            // FormStart adds its own cache entries: those the other test classes of this run
            // added before it are removed first, as in a fresh process.
            foreach (System.Data.DataRow entry in Cache.GetCacheInfo().Rows)
                Cache.RemovefromCache((string)entry["Name"]);
            var ready = new ManualResetEventSlim();
            FormStart form = null;
            ui = new Thread(() =>
            {
                form = new FormStart(url);
                form.Shown += (s, e) => ready.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.Wait(TimeSpan.FromSeconds(60)), "the main window did not open");
            Form = form;
        }

        public static MainWindow Open(string url)
        {
            if (current == null) current = new MainWindow(url);
            return current;
        }

        /// <summary>Ends the program as File > Exit does (its cache thread stops on ApplicationExit).</summary>
        public static void Close()
        {
            if (current == null) return;
            current.Ui(() => Application.Exit());
            current.ui.Join(TimeSpan.FromSeconds(60));
            current = null;
        }

        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Ui(Action a) { Form.Invoke(a); }
        /// <summary>Starts an action that opens a dialog, without waiting for it.</summary>
        public void Post(Action a) { Form.BeginInvoke(a); }

        public SecurityContext Security { get { return (SecurityContext)Cache.GetCacheObject("SecurityContext"); } }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (var y in All(x)) yield return y; }
        }

        public TControl Find<TControl>(Control parent, string name) where TControl : Control
        {
            return Ui(() => All(parent).OfType<TControl>().FirstOrDefault(c => name == null || c.Name == name));
        }

        /// <summary>Waits for an open form that matches, e.g. a dialog or a message.</summary>
        public Form WaitFor(Func<Form, bool> match)
        {
            for (int i = 0; i < 100; i++)
            {
                Form f = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(match));
                if (f != null) return f;
                Thread.Sleep(200);
            }
            throw new TimeoutException("no such window opened; open: " + string.Join(", ", Ui(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'").ToArray())));
        }

        public Form WaitForMessage() { return WaitFor(f => f.GetType().Name == "MessageBoxForm"); }

        public static string MessageText(Form message)
        {
            return (string)message.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(message);
        }

        /// <summary>Presses a button of an open window by its text (a message's "OK", "Yes"), without
        /// waiting: what it opens next (a message) is waited for by the caller.</summary>
        public void Press(Form window, string text)
        {
            Button button = Ui(() => All(window).OfType<Button>().First(b => b.Text.Replace("&", "") == text));
            Post(() => button.PerformClick());
        }

        /// <summary>Calls one of the main window's own event handlers, as the control would.</summary>
        public void Handler(string name)
        {
            MethodInfo m = typeof(FormStart).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            Post(() => m.Invoke(Form, new object[] { Form, EventArgs.Empty }));
        }

        public void Login(string user, string password)
        {
            PanelLogin login = null;
            for (int i = 0; i < 100 && (login = Find<PanelLogin>(Form, null)) == null; i++) Thread.Sleep(200);
            Ui(() => { login.UsernameControl.Text = user; login.PasswordControl.Text = password; });
            Post(() => All(login).OfType<Button>().First(b => b.Name == "btnLogin").PerformClick());
        }

        public void EnsureLoggedIn()
        {
            if (Ui(() => Security.LoggedIn)) return;
            Login("admin", "admin123");
            for (int i = 0; i < 100 && !Ui(() => Security.LoggedIn); i++) Thread.Sleep(200);
            Assert.True(Ui(() => Security.LoggedIn));
        }
    }

    public class MainWindowCloser : IDisposable
    {
        public void Dispose() { MainWindow.Close(); }
    }

    [Collection("ServerStandIn")]
    public class StartMainWindowTests : IClassFixture<MainWindowCloser>
    {
        readonly ServerStandInFixture server;
        readonly MainWindow window;

        public StartMainWindowTests(ServerStandInFixture server)
        {
            this.server = server;
            window = MainWindow.Open(server.Url);
        }

        /// <summary>The README's start: AppStart.exe runs MainApp.exe in its own domain, and the main
        /// window fills its cache from the server given on the command line.</summary>
        [Fact]
        public void StartsThroughAppStart()
        {
            string top = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartMainWindowTests).Assembly.Location), ".."));
            int before = server.Log.Split('\n').Count(l => l.Contains("PopulateCache.GetInstanceName"));
            using (var app = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(top, "AppStart.exe") + "\" nnnnnn2424 " + server.Url) { UseShellExecute = false, WorkingDirectory = top }))
            {
                try
                {
                    for (int i = 0; i < 150 && server.Log.Split('\n').Count(l => l.Contains("PopulateCache.GetInstanceName")) == before; i++) Thread.Sleep(200);
                    Assert.False(app.HasExited, "AppStart ended");
                    Assert.True(server.Log.Split('\n').Count(l => l.Contains("PopulateCache.GetInstanceName")) > before, "the main window did not reach the server");
                }
                finally { if (!app.HasExited) app.Kill(); }
            }
        }

        [Fact]
        public void WrongPasswordGetsTheClientsMessageAndTheRightOneTheMenu()
        {
            if (window.Ui(() => window.Security.LoggedIn)) { window.Handler("btnLogout_Click"); window.Press(window.WaitForMessage(), "Yes"); }
            for (int i = 0; i < 50 && window.Ui(() => window.Security.LoggedIn); i++) Thread.Sleep(200);

            window.Login("admin", "not-it");
            Form message = window.WaitForMessage();
            Assert.Contains("password is incorrect", MainWindow.MessageText(message));
            window.Press(message, "OK");
            Assert.False(window.Ui(() => window.Security.LoggedIn));

            window.EnsureLoggedIn();
            TreeView tree = window.Find<TreeView>(window.Form.NavigationPanel, null);
            string[] groups = window.Ui(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Contains("Census", groups);
            Assert.Contains("Administration", groups);
            Assert.Equal("FACILITY: Maple Grove Care Center", window.Find<Label>(window.Form, "lblFacilityName").Text);
        }

        [Fact]
        public void ChoosingAFacilitySwitchesTheSession()
        {
            window.EnsureLoggedIn();
            window.Handler("btnChgFacility_Click");
            Form chooser = window.WaitFor(f => f is FormChooseFacility);
            ListBox facilities = window.Find<ListBox>(chooser, "lstFacility");
            window.Ui(() => facilities.SelectedValue = 2);
            window.Press(chooser, "OK");
            for (int i = 0; i < 50 && window.Ui(() => window.Security.OrgUnitID) != 2; i++) Thread.Sleep(200);

            Assert.Equal(2, window.Ui(() => window.Security.OrgUnitID));
            Assert.Equal("FACILITY: Cedar Hill Care Center", window.Find<Label>(window.Form, "lblFacilityName").Text);
            Assert.Contains("LoginUser(UserName=\"admin\", Password=\"admin123\", WorkstationID=", server.Log);

            window.Handler("btnChgFacility_Click");
            chooser = window.WaitFor(f => f is FormChooseFacility);
            window.Ui(() => window.Find<ListBox>(chooser, "lstFacility").SelectedValue = 1);
            window.Press(chooser, "OK");
            for (int i = 0; i < 50 && window.Ui(() => window.Security.OrgUnitID) != 1; i++) Thread.Sleep(200);
            Assert.Equal(1, window.Ui(() => window.Security.OrgUnitID));
        }

        /// <summary>Quick search by last name; one match selects the resident and the banner shows
        /// name, age, status and admit date.</summary>
        [Fact]
        public void SearchingAResidentFillsTheBanner()
        {
            window.EnsureLoggedIn();
            TextBox search = window.Find<TextBox>(window.Form, "txtSearch");
            window.Ui(() => { search.Text = "Baker"; });
            MethodInfo leave = typeof(FormStart).GetMethod("txtSearch_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
            window.Ui(() => leave.Invoke(window.Form, new object[] { search, EventArgs.Empty }));
            window.Handler("btnGo_Click");
            for (int i = 0; i < 50 && window.Ui(() => ((ClientContext)Cache.GetCacheObject("ClientContext")).ID) <= 0; i++) Thread.Sleep(200);

            Assert.Equal("Baker, Alice M (#1001)", window.Find<Control>(window.Form, "lblName").Text);
            Assert.Equal("01/15/2024", window.Find<Label>(window.Form, "lblAdmitDateValue").Text);
            DateTime dob = new DateTime(1938, 4, 2);
            int age = DateTime.Today.Year - dob.Year - (DateTime.Today < dob.AddYears(DateTime.Today.Year - dob.Year) ? 1 : 0);
            Assert.Equal(age.ToString(), window.Find<Label>(window.Form, "lblAgeValue").Text);
            Assert.Contains("<B>Active</B>", window.Find<Control>(window.Form, "lblStatusLocation").Text);
        }

        [Fact]
        public void AMenuItemOpensItsPage()
        {
            window.EnsureLoggedIn();
            Assert.True(window.Ui(() => window.Form.SetMenu("Census\\Group Attendance Correction", "")));
            Assert.True(window.Ui(() => MainWindow.All(window.Form).Any(c => c.GetType().FullName == "Velreto.Client.Census.PanelGroupAttendanceCorrection" && c.Visible)));
        }

        [Fact]
        public void ChangingThePasswordGoesToTheServer()
        {
            window.EnsureLoggedIn();
            window.Handler("mnuFileChangePw_Click");
            Form dialog = window.WaitFor(f => f is FormPasswordChange);
            TextBox[] fields = window.Ui(() => MainWindow.All(dialog).OfType<TextBox>().ToArray());
            window.Ui(() => { fields[0].Text = "admin123"; fields[1].Text = "Temp-4321"; fields[2].Text = "Temp-4321"; });
            window.Press(dialog, "OK");
            Form message = window.WaitForMessage();
            Assert.Equal("Your password has been changed.", MainWindow.MessageText(message));
            window.Press(message, "OK");
            Assert.Contains("ChangePassword(UserName=\"admin\", OldPassword=\"admin123\", NewPassword=\"Temp-4321\"", server.Log);

            // and back, so the other tests log in as before
            for (int i = 0; i < 50 && window.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f is FormPasswordChange)); i++) Thread.Sleep(200);
            window.Handler("mnuFileChangePw_Click");
            dialog = window.WaitFor(f => f is FormPasswordChange);
            fields = window.Ui(() => MainWindow.All(dialog).OfType<TextBox>().ToArray());
            window.Ui(() => { fields[0].Text = "Temp-4321"; fields[1].Text = "admin123"; fields[2].Text = "admin123"; });
            window.Press(dialog, "OK");
            window.Press(window.WaitForMessage(), "OK");
            for (int i = 0; i < 50 && window.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f is FormPasswordChange)); i++) Thread.Sleep(200);
        }

        /// <summary>Logout with a page open, then the nurse logs in in the same run and finds and opens her groups' pages.</summary>
        [Fact]
        public void LoggingOutShowsTheLoginPanelAgain()
        {
            window.EnsureLoggedIn();
            Assert.True(window.Ui(() => window.Form.SetMenu("Census\\Group Attendance Correction", "")));
            window.Post(() => window.Form.mnuLogout.PerformClick());
            Form confirm = window.WaitForMessage();
            Assert.Equal("Are you sure you want to Logout?", MainWindow.MessageText(confirm));
            window.Press(confirm, "Yes");
            for (int i = 0; i < 50 && window.Ui(() => window.Security.LoggedIn); i++) Thread.Sleep(200);

            Assert.False(window.Ui(() => window.Security.LoggedIn));
            Assert.NotNull(window.Find<PanelLogin>(window.Form, null));

            window.Login("nurse", "nurse123");
            for (int i = 0; i < 100 && !window.Ui(() => window.Security.LoggedIn); i++) Thread.Sleep(200);
            Assert.Equal("nurse", window.Ui(() => window.Security.UserName));
            TreeView tree = window.Find<TreeView>(window.Form.NavigationPanel, null);
            foreach (string group in new[] { "Care Plan", "EMR", "Reports" })
                Assert.True(window.Ui(() => tree.Nodes.Cast<TreeNode>().First(n => n.Text == group).Nodes.Count) > 0, group + " is empty");
            // her pages open and are left again (the main window asks each page CheckEditMode); Task Administration shows the facility's shifts
            window.Post(() => window.Form.SetMenu("EMR\\Dashboard Administration", ""));
            window.Press(window.WaitFor(f => f.Text == "Select Dashboard"), "Cancel");
            for (int i = 0; i < 50 && window.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Select Dashboard")); i++) Thread.Sleep(200);
            foreach (string page in new[] { "EMR\\Report Views", "EMR\\Task Manager", "EMR\\Task Administration" })
                Assert.True(window.Ui(() => window.Form.SetMenu(page, "")), page);
            Assert.Equal("Evening", window.Find<TextBox>(window.Form, "txtShift2Name").Text);
            window.Post(() => window.Form.mnuLogout.PerformClick());
            window.Press(window.WaitForMessage(), "Yes");
            for (int i = 0; i < 50 && window.Ui(() => window.Security.LoggedIn); i++) Thread.Sleep(200);
        }
    }
}
#endif
