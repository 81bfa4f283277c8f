/*
 * Calls the server's Maintenance, EMR, Client and UserSecurity services through the client's proxy
 * classes, ClientContext and SecurityContext, against the server that ServerStandInFixture gives
 * the "ServerStandIn" collection. Each test writes through one call and reads back through
 * another, so a pass shows the whole round trip. All tests share the server's data. The password
 * and PIN test restores what it changes in a finally block. The user-defined-field tests compare
 * counts taken inside the same test rather than fixed totals.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>The server stand-in (stubs/Server) through the client's own classes and proxies.</summary>
    [Collection("ServerStandIn")]
    public class ServerStandInTests
    {
        /// <summary>
        /// Supplied by xUnit through the collection; only its DataDir and Port are used, by the
        /// menu test.
        /// </summary>
        readonly ServerStandInFixture server;
        public ServerStandInTests(ServerStandInFixture server) { this.server = server; }

        [Fact]
        public void ReadAfterWriteReturnsWhatWasWritten()
        {
            // Reading with id -1 yields the tables a new field is filled into; the choice rows are
            // added in column order, the last value being the Name read back below.
            var maintenance = new Velreto.Server.Maintenance();
            DataSet answers = maintenance.GetUserDefinedFieldSingle(-1, "");
            answers.Tables["UserDefinedFieldChoice"].Rows.Add(-1, -1, "Mornings");
            answers.Tables["UserDefinedFieldChoice"].Rows.Add(-2, -1, "Evenings");

            // Id -1 asks for a new field in facility 1; the id returned is the one assigned, and
            // every read below uses it.
            int id = maintenance.UserDefinedFieldUpdate(-1, 1, "Bath time", answers, "");

            DataSet back = maintenance.GetUserDefinedFieldSingle(id, "");
            DataRow field = back.Tables["UserDefinedField"].Rows.Cast<DataRow>().Single();
            Assert.Equal("Bath time", field["FieldName"]);
            Assert.Equal(1, field["FacilityID"]);
            // The server's row order isn't assumed: names are sorted before comparing.
            Assert.Equal(new[] { "Evenings", "Mornings" }, back.Tables["UserDefinedFieldChoice"].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).OrderBy(n => n));
            // The new field must also appear in facility 1's list, not just in the single read.
            Assert.Contains(id, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Cast<DataRow>().Select(r => (int)r["UserDefinedFieldID"]));
        }

        [Fact]
        public void UpdateKeepsTheIdAndDeleteRemovesOnlyThatRow()
        {
            var maintenance = new Velreto.Server.Maintenance();
            // An empty DataSet saves the field with no choices.
            int id = maintenance.UserDefinedFieldUpdate(-1, 1, "Wake-up time", new DataSet(), "");
            // Counted after this test's own insert, so fields added by other tests don't change
            // the expectation.
            int before = maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count;

            // as PanelUserDefinedField renames it: with the field's answers as read, its old name among them
            Assert.Equal(id, maintenance.UserDefinedFieldUpdate(id, 1, "Wake up at", maintenance.GetUserDefinedFieldSingle(id, ""), ""));
            Assert.Equal("Wake up at", maintenance.GetUserDefinedFieldSingle(id, "").Tables["UserDefinedField"].Rows[0]["FieldName"]);
            Assert.Contains("Wake up at", maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Cast<DataRow>().Select(r => (string)r["FieldName"]));
            // Renaming with the existing id updates in place, so the list's row count stays the
            // same.
            Assert.Equal(before, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count);

            // After the delete, the single read is empty and the list is exactly one row shorter.
            maintenance.UserDefinedFieldDelete(id, "");
            Assert.Empty(maintenance.GetUserDefinedFieldSingle(id, "").Tables["UserDefinedField"].Rows);
            Assert.Equal(before - 1, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count);
        }

        [Fact]
        public void SavingASectionsDashboardAssignmentAgainUpdatesItsRow()
        {
            // The stand-in's Key="FacilityID,SectionID" rule: the assignment has no id argument of its own.
            var emr = new Velreto.Server.EMR();
            // Both saves pass -1 and the same section 7 for facility 2, so only the key rule can
            // merge them.
            emr.SetEMRDashboardAssignment(-1, 7, 2, 1, "<assignments>first</assignments>", "");
            emr.SetEMRDashboardAssignment(-1, 7, 2, 1, "<assignments>second</assignments>", "");
            // DataTable.Select filters the returned list to section 7; Assert.Single fails if the
            // second save added a row.
            DataRow[] rows = emr.GetEMRDashboardAssignmentList(2, "").Tables["xEMRDashboardAssignments"].Select("SectionID=7");
            Assert.Equal("<assignments>second</assignments>", Assert.Single(rows)["Definition"]);
        }

        [Fact]
        public void ClientContextLoadsTheResidentsEpisodes()
        {
            var context = new ClientContext();
            // Loads resident 3; the episodes checked next belong to that resident.
            context.SetByResident(3, 1, 1, "");
            Assert.Equal(3, context.ID);
            Assert.Equal("Dunn", context.LastName);
            Assert.Equal(new[] { 3, 4 }, context.GetEpisodes().Cast<DataRowView>().Select(r => (int)r["episodeID"]).OrderBy(i => i));
            // by one episode: every episode of its resident (GetData.GetClientEpisodes for ClientContext.Set)
            DataTable episodes = new Velreto.Server.Client().GetClientEpisodes(4, "").Tables["ClientEpisodes"];
            // Asking by episode 4 still returns both of the resident's episodes, 3 and 4.
            Assert.Equal(new[] { 3, 4 }, episodes.Rows.Cast<DataRow>().Select(r => (int)r["EpisodeID"]).OrderBy(i => i));
        }

        [Fact]
        public void WrongPasswordOrUserGetsTheClientsErrorCode()
        {
            var context = new SecurityContext();
            // A bad password for a known user and an unknown user give different codes; the PIN
            // login takes a user id and a number.
            Assert.Equal(SecurityContext.LoginReturnCodes.INVALID_PASSWORD, context.Login("nurse", "wrong", -1));
            Assert.Equal(SecurityContext.LoginReturnCodes.INVALID_USERNAME, context.Login("nobody", "nurse123", -1));
            Assert.Equal(SecurityContext.LoginReturnCodes.INVALID_PIN, context.Login(2, 1111));
            // None of the three attempts succeeded, so the context stays logged out.
            Assert.False(context.LoggedIn);
        }

        [Fact]
        public void LoginGivesTheUsersFacilityAndRights()
        {
            var context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("nurse", "nurse123", -1));
            Assert.Equal(2, context.UserID);
            Assert.Equal("Maple Grove Care Center", context.OrgUnitName);
            // Access levels differ per module for the same user: read-write, read-only and none.
            Assert.Equal((int)Common.AccessLevel.READ_WRITE, context.CheckAccess("Census", "", 0, false));
            Assert.Equal((int)Common.AccessLevel.READ_ONLY, context.CheckAccess("Reports", "", 0, false));
            Assert.Equal((int)Common.AccessLevel.NO_ACCESS, context.CheckAccess("MDS", "", 0, false));

            var admin = new SecurityContext();
            // PIN login for user 1, whose rights include the module the nurse can't open.
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, admin.Login(1, 1234));
            Assert.Equal((int)Common.AccessLevel.READ_WRITE, admin.CheckAccess("MDS", "", 0, false));
        }

        [Fact]
        public void PasswordAndPinChangesAreKept()
        {
            var security = new Velreto.Server.UserSecurity();
            // ChangePassword answers with the login return code as an int on a wrong old password,
            // and 0 on success.
            Assert.Equal((int)SecurityContext.LoginReturnCodes.INVALID_PASSWORD, security.ChangePassword("nurse", "wrong", "Spring24", ""));
            Assert.Equal(0, security.ChangePassword("nurse", "nurse123", "Spring24", ""));
            Assert.Equal(0, security.ChangePIN(2, 5678, 8642, ""));
            // The finally block puts the old password and PIN back even if an assert fails, so the
            // other tests' logins keep working.
            try
            {
                Assert.Equal(SecurityContext.LoginReturnCodes.INVALID_PASSWORD, new SecurityContext().Login("nurse", "nurse123", -1));
                Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, new SecurityContext().Login("nurse", "Spring24", -1));
                Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, new SecurityContext().Login(2, 8642));
            }
            finally
            {
                security.ChangePassword("nurse", "Spring24", "nurse123", "");
                security.ChangePIN(2, 8642, 5678, "");
            }
        }

        [Fact]
        public void MenuListsWhatTheMenuFileHolds()
        {
            var file = new XmlDocument();
            // The served menu must match this file item for item.
            file.Load(System.IO.Path.Combine(server.DataDir, "menu.xml"));
            // clients that drop their connection (reset) while the menu is answered end their own request only
            string body = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetApplicationMenu xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>";
            // Content-Length uses body.Length; with ASCII encoding each character is one byte, so
            // the length is exact.
            byte[] request = System.Text.Encoding.ASCII.GetBytes("POST /6nwebservice/UserSecurity.asmx HTTP/1.1\r\nHost: 127.0.0.1:" + server.Port + "\r\nContent-Type: text/xml\r\n"
                + "SOAPAction: \"http://tempuri.org/GetApplicationMenu\"\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
            for (int i = 0; i < 40; i++)
                using (var dropped = new System.Net.Sockets.TcpClient("127.0.0.1", server.Port))
                {
                    dropped.GetStream().Write(request, 0, request.Length);
                    // i % 10 gives waits of 0 to 18 ms, so over 40 connections the drops land at
                    // different moments of the server's answer.
                    System.Threading.Thread.Sleep(2 * (i % 10));
                    // A linger option enabled with a zero timeout makes the socket send a reset on
                    // close instead of a normal shutdown.
                    dropped.LingerState = new System.Net.Sockets.LingerOption(true, 0);
                }
            // Gives the server time to finish with the dropped requests before the real call.
            System.Threading.Thread.Sleep(500);
            var menu = new XmlDocument();
            menu.LoadXml(new Velreto.Server.UserSecurity().GetApplicationMenu(1, ""));
            // Names are taken in document order, so the equality below checks order as well as
            // content.
            Func<XmlDocument, string[]> names = d => d.SelectNodes("//MenuItem/@Name").Cast<XmlNode>().Select(n => n.Value).ToArray();
            Assert.Contains("Census", names(menu));
            Assert.Equal(names(file), names(menu));
        }
    }
}
