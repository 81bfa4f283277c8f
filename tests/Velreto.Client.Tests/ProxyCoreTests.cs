/*
 * Checks the client's core classes working together against the shared server. The constructor
 * only points the static Cache at the server; each test sets up the session or cache entries it
 * needs and puts back any shared entry it replaces. The tests cover login and access checks, cache
 * refresh of loaded and hand-set entries, a document read for the current resident, and WebSim's
 * split of a file into numbered parts.
 */
using System;
using System.Data;
using System.IO;
using Velreto.Client.ClientCaller;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The core classes as the program joins them: SecurityContext logs in through the proxies
    /// against the server stand-in and answers CheckAccess from the Security XML it got; Cache
    /// loads support sets through PopulateCache; WebSim splits files into download parts.
    /// </summary>
    [Collection("ServerStandIn")]
    public class ProxyCoreTests
    {
        readonly ServerStandInFixture server;
        public ProxyCoreTests(ServerStandInFixture server)
        {
            this.server = server;
            Cache.URL = server.Url;
        }

        [Fact]
        public void LoginGivesTheUsersRightsToCheckAccess()
        {
            var security = new SecurityContext();
            // A wrong password returns its own code and leaves the context logged out.
            Assert.Equal(SecurityContext.LoginReturnCodes.INVALID_PASSWORD, security.Login("nurse", "wrong", -1));
            Assert.False(security.LoggedIn);

            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, security.Login("nurse", "nurse123", -1));
            Assert.Equal("nurse", security.UserName);
            Assert.Equal("Maple Grove Care Center", security.OrgUnitName);
            // Reports is read-only for the nurse; a field without its own row takes the panel's level;
            // a panel she has no row for is not accessible.
            Assert.Equal((int)Velreto.Client.Common.AccessLevel.READ_ONLY, security.CheckAccess("Reports", "", 0, false));
            Assert.Equal((int)Velreto.Client.Common.AccessLevel.READ_ONLY, security.CheckAccess("Reports", "No Such Field", 0, false));
            Assert.Equal((int)Velreto.Client.Common.AccessLevel.NO_ACCESS, security.CheckAccess("MDS", "", 0, false));
            Assert.NotNull(security.ApplicationMenu.DocumentElement);

            security.Logout();
            // After Logout the same panel query answers no access, so the rights read at login are
            // not kept.
            Assert.Equal((int)Velreto.Client.Common.AccessLevel.NO_ACCESS, security.CheckAccess("Reports", "", 0, false));
        }

        [Fact]
        public void CacheLoadsSupportSetsAndKeepsManualOnes()
        {
            // The static Cache outlives this test, so both names are removed first and registered
            // fresh.
            Cache.RemovefromCache("ProxyTestManual");
            Cache.RemovefromCache("ClinicianSupport");
            Cache.AddtoCache("ProxyTestManual", "", -1);
            Cache.AddtoCache("ClinicianSupport", "GetClinicianSupport", 0, "ClinicianSupport");
            var mine = new DataSet("Mine");
            Cache.SetCacheObject("ProxyTestManual", mine);

            // RefreshAll reloads the entry that has a loader, giving a set with a Clinician table,
            // and leaves the hand-set DataSet as the very same object.
            Cache.RefreshAll();

            Assert.Same(mine, Cache.GetCacheObject("ProxyTestManual"));
            Assert.True(Cache.GetCacheObject<DataSet>("ClinicianSupport").Tables.Contains("Clinician"));
            // The generic getter yields null for a name never registered.
            Assert.Null(Cache.GetCacheObject<DataSet>("NotInTheCache"));
            DataRow info = Cache.GetCacheInfo().Select("Name = 'ClinicianSupport'")[0];
            // The interval of 0 registered above is shown as "On Demand".
            Assert.Equal("On Demand", info["RefreshIntervalText"]);
        }

        [Fact]
        public void GetDataReadsADocumentOnlineForTheCurrentResidentWhenGivenNone()
        {
            var security = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, security.Login("admin", "admin123", -1));
            security.AppOnline = 1;
            foreach (string name in new[] { "SecurityContext", "ClientContext" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "", -1);
            // The previous session and resident are kept so the finally block can put them back
            // for later tests sharing the cache.
            object before = Cache.GetCacheObject("SecurityContext"), beforeClient = Cache.GetCacheObject("ClientContext");
            Cache.SetCacheObject("SecurityContext", security);
            try
            {
                var resident = new ClientContext();
                resident.Set(1, 0);
                Cache.SetCacheObject("ClientContext", resident);
                // With null as the last argument GetDocument must find the resident in the cached
                // ClientContext; exactly one DocInfo row comes back.
                Assert.Equal(1, new GetData().GetDocument(1, 0, 0, 0, null).Tables["DocInfo"].Rows.Count);
            }
            finally
            {
                Cache.SetCacheObject("SecurityContext", before);
                Cache.SetCacheObject("ClientContext", beforeClient);
            }
        }

        [Fact]
        public void WebSimSplitsAFileIntoTenPartsTheLastHoldingTheRest()
        {
            if (!Cache.CheckCacheExists("SecurityContext")) Cache.AddtoCache("SecurityContext", "", -1);
            Cache.SetCacheObject("SecurityContext", new SecurityContext());
            string temp = AppDomain.CurrentDomain.BaseDirectory + "temp";
            Directory.CreateDirectory(temp);
            // Seven bytes go into the temp folder, which the "/proxytest.bin" path is read from.
            File.WriteAllBytes(Path.Combine(temp, "proxytest.bin"), new byte[] { 1, 2, 3, 4, 5, 6, 7 });
            var sim = new WebSim();

            long total;
            Assert.Equal(10, sim.FilePartCount(1, "/proxytest.bin", "", out total));
            Assert.Equal(7, total);
            // Ten parts of seven bytes leave no whole byte per part, so part 1 is empty and part
            // 10, the last, holds all seven as Base64.
            Assert.Equal("", sim.GetFile(1, "/proxytest.bin", 1, ""));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7 }, Convert.FromBase64String(sim.GetFile(1, "/proxytest.bin", 10, "")));
            // A path that climbs out of the folder with ".." is refused with
            // UnauthorizedAccessException.
            Assert.Throws<UnauthorizedAccessException>(() => sim.GetFile(1, "/../proxytest.bin", 1, ""));
        }
    }
}
