using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// AppStart, patchsupport and USB: the patch mode and the hardware login
    /// rule, through the program's own classes.
    /// </summary>
    [Collection("ServerStandIn")]
    public class StartTests
    {
        readonly ServerStandInFixture server;
        public StartTests(ServerStandInFixture server) { this.server = server; }

        /// <summary>
        /// AppStart's PATCHLAUNCHER mode: dlls/patchsupport.dll loaded by path, PatchApplication
        /// created by name and UpdateLauncher invoked with the server address, as Program.Main does.
        /// The launcher patch comes from the stand-in and the download form opens in launcher mode,
        /// ending with its restart message (closed here by the timer). Its one file (the launcher's
        /// config) differs from the built one: the first run downloads it in ten parts and replaces
        /// the local copy, the second finds it current.
        /// </summary>
        [Fact]
        public void PatchLauncherOpensTheDownloadForm()
        {
            string dlls = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "../dlls/"));
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppStart.exe.config");
            File.Copy(dlls + "../AppStart.exe.config", local, true);
            int parts = System.Text.RegularExpressions.Regex.Matches(server.Log, "GetFileNew2").Count;
            var seen = new List<string>();
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 500 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                        {
                            if (!seen.Contains(f.Text)) seen.Add(f.Text);
                            // the restart message: its text is in the message form, closing it ends the run
                            if (f.GetType().Name.Contains("MessageBox")) f.Close();
                        }
                    };
                    timer.Start();
                    Assembly patchDLL = Assembly.LoadFrom(dlls + "patchsupport.dll");
                    object patchApp = patchDLL.CreateInstance("patchsupport.PatchApplication");
                    for (int run = 0; run < 2; run++)
                        patchApp.GetType().InvokeMember("UpdateLauncher", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, patchApp, new object[] { server.Url });
                    timer.Stop();
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the patch form did not finish");
            Assert.Null(failure);
            Assert.Contains("Patch File Download", seen);
            Assert.Contains("FilePatching.GetLauncherPatch()", server.Log);
            Assert.Equal(File.ReadAllText(dlls + "../server/data/launcher/AppStart.exe.config"), File.ReadAllText(local));
            Assert.Equal(parts + 10, System.Text.RegularExpressions.Regex.Matches(server.Log, "GetFileNew2").Count);
            File.Delete(local);
        }

        /// <summary>The USB key login (6NApp.info AuthenticationMechanisms=1): FormStart's key insert
        /// watch starts (under Mono no insert is seen), and the user number is read only after the
        /// key's licence call, which refuses: no key gives a user, so the password login stays the way in.</summary>
        [Fact]
        public void NoUsbKeyGivesAUserNumber()
        {
            new Velreto.Client.USB.UsbKeyNotifier("USB\\VID_04B9&PID_8000\\").ListenInsert();
            Assert.Equal(int.MinValue, Velreto.Client.USB.UsbKeys.ReadSentinel());
            Assert.False(Velreto.Client.USB.UsbKeys.WriteSentinel(2));
        }

        /// <summary>The RFID reader library's serial parser: an input status answer (packet type 17, and its 0x91 form)
        /// clears the pending input status request of its packet id, and leaves another command waiting.</summary>
        [Fact]
        public void AnInputStatusAnswerClearsOnlyItsOwnPendingRequest()
        {
            Type api = typeof(DALVETIA.APINetClass), slotType = api.Assembly.GetType("DALVETIA.rfPendingAckQue_t");
            FieldInfo queField = api.GetField("rfPendingAckQue", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = queField.GetValue(null);
            try
            {
                foreach (byte type in new byte[] { 17, 0x91 })
                {
                    Array que = Array.CreateInstance(slotType, 100);
                    foreach (var entry in new[] { Tuple.Create(0, 13u, 9), Tuple.Create(1, 17u, 5) })
                    {
                        object slot = que.GetValue(entry.Item1);
                        slotType.GetField("pending").SetValue(slot, true);
                        slotType.GetField("command").SetValue(slot, entry.Item2);
                        slotType.GetField("pktID").SetValue(slot, (ushort)entry.Item3);
                        que.SetValue(slot, entry.Item1);
                    }
                    queField.SetValue(null, que);
                    // '~', type, length 6, header, reader 1, host 0, status 0, packet id 5, CRC
                    api.GetMethod("PacketParser", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(
                        System.Runtime.Serialization.FormatterServices.GetUninitializedObject(api), new object[] { new byte[] { 0x7e, type, 6, 0x10, 1, 0, 0, 5, 0, 0 } });
                    Assert.True((bool)slotType.GetField("pending").GetValue(que.GetValue(0)));
                    Assert.False((bool)slotType.GetField("responded").GetValue(que.GetValue(0)));
                    Assert.False((bool)slotType.GetField("pending").GetValue(que.GetValue(1)));
                    Assert.True((bool)slotType.GetField("responded").GetValue(que.GetValue(1)));
                }
            }
            finally { queField.SetValue(null, saved); }
        }
    }

    /// <summary>The RFID login under AppStart (AuthenticationMechanisms=2): the library runs shadow-copied in AppStart's
    /// domain, started from the program folder, and the reader API stand-in still answers (by the library's dllmap,
    /// dlls/libAWI_API_C_V43.so): no reader on the network, not a library that is not found.</summary>
    public class RfidUnderAppStartTests
    {
        [Fact]
        public void TheReaderApiStandInAnswersUnderShadowCopying()
        {
            string top = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), ".."));
            string cwd = Environment.CurrentDirectory;
            AppDomain domain = AppDomain.CreateDomain("6NDomain", null, new AppDomainSetup { ApplicationBase = top, PrivateBinPath = "dlls;tests", ShadowCopyFiles = "true" });
            try
            {
                Environment.CurrentDirectory = top;
                domain.DoCallBack(ScanForReader);
                Assert.Equal(-160, domain.GetData("answer"));   // awi_api.c: RF_E_IP_NOT_FOUND
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        static void ScanForReader()
        {
            var reader = new Velreto.Client.RFID.RFIDReader();
            reader.ScanNetworkForReaderIP();
            AppDomain.CurrentDomain.SetData("answer", reader.GetLastAPIResult());
        }
    }

    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
