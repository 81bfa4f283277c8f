// Starts the server stand-in (stubs/Server, built to out/server/) under mono on a free port and
// points the client at it (Velreto.Client.Cache.URL), so tests call the client's own proxies:
// new Velreto.Server.UserSecurity().LoginUser(...).
// Use: put [Collection("ServerStandIn")] on a test class; take ServerStandInFixture in its
// constructor when the test needs the URL, the data folder or the stand-in's log. One stand-in
// serves the whole collection: what one test writes, the next one reads (start from the seed rows
// of stubs/Server/data/store.xml and use your own values). The data files are never written.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Velreto.Client.Tests
{
    [CollectionDefinition("ServerStandIn")]
    public class ServerStandInCollection : ICollectionFixture<ServerStandInFixture> { }

    public class ServerStandInFixture : IDisposable
    {
        readonly Process server;
        readonly List<string> log = new List<string>();
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }
        public string DataDir { get; private set; }

        public ServerStandInFixture()
        {
            string tests = Path.GetDirectoryName(typeof(ServerStandInFixture).Assembly.Location);
            string exe = Path.GetFullPath(Path.Combine(tests, "../server/VelretoServerStandIn.exe"));
            DataDir = Path.Combine(Path.GetDirectoryName(exe), "data");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var ready = new ManualResetEventSlim();
            server = new Process();
            server.StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + typeof(Velreto.Server.UserSecurity).Assembly.Location + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            server.OutputDataReceived += (s, e) => { if (e.Data == null) return; lock (log) log.Add(e.Data); if (e.Data.Contains("listening")) ready.Set(); };
            server.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            server.Start();
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(60)))
                throw new InvalidOperationException("The server stand-in did not start: " + Log);
            Velreto.Client.Cache.URL = Url;
        }

        /// <summary>What the stand-in printed so far: one line per call (operation, arguments, rows).</summary>
        public string Log { get { lock (log) return string.Join(Environment.NewLine, log); } }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            server.Dispose();
        }
    }
}
