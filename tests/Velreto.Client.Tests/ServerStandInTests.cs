using System;
using System.Data;
using System.Linq;
using System.Xml;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>The server stand-in (stubs/Server) through the client's own proxy classes.</summary>
    [Collection("ServerStandIn")]
    public class ServerStandInTests
    {
        readonly ServerStandInFixture server;
        public ServerStandInTests(ServerStandInFixture server) { this.server = server; }

        [Fact]
        public void ReadAfterWriteReturnsWhatWasWritten()
        {
            var maintenance = new Velreto.Server.Maintenance();
            DataSet answers = maintenance.GetUserDefinedFieldSingle(-1, "");
            answers.Tables["UserDefinedFieldChoice"].Rows.Add(-1, -1, "Mornings");
            answers.Tables["UserDefinedFieldChoice"].Rows.Add(-2, -1, "Evenings");

            int id = maintenance.UserDefinedFieldUpdate(-1, 1, "Bath time", answers, "");

            DataSet back = maintenance.GetUserDefinedFieldSingle(id, "");
            DataRow field = back.Tables["UserDefinedField"].Rows.Cast<DataRow>().Single();
            Assert.Equal("Bath time", field["FieldName"]);
            Assert.Equal(1, field["FacilityID"]);
            Assert.Equal(new[] { "Evenings", "Mornings" }, back.Tables["UserDefinedFieldChoice"].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).OrderBy(n => n));
            Assert.Contains(id, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Cast<DataRow>().Select(r => (int)r["UserDefinedFieldID"]));
        }

        [Fact]
        public void UpdateKeepsTheIdAndDeleteRemovesOnlyThatRow()
        {
            var maintenance = new Velreto.Server.Maintenance();
            int id = maintenance.UserDefinedFieldUpdate(-1, 1, "Wake-up time", new DataSet(), "");
            int before = maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count;

            Assert.Equal(id, maintenance.UserDefinedFieldUpdate(id, 1, "Wake up at", new DataSet(), ""));
            Assert.Equal("Wake up at", maintenance.GetUserDefinedFieldSingle(id, "").Tables["UserDefinedField"].Rows[0]["FieldName"]);
            Assert.Equal(before, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count);

            maintenance.UserDefinedFieldDelete(id, "");
            Assert.Empty(maintenance.GetUserDefinedFieldSingle(id, "").Tables["UserDefinedField"].Rows);
            Assert.Equal(before - 1, maintenance.GetUserDefinedFields(1, "").Tables["UserDefinedField"].Rows.Count);
        }

        [Fact]
        public void ClientContextLoadsTheResidentsEpisodes()
        {
            var context = new ClientContext();
            context.SetByResident(3, 1, 1, "");
            Assert.Equal(3, context.ID);
            Assert.Equal("Dunn", context.LastName);
            Assert.Equal(new[] { 3, 4 }, context.GetEpisodes().Cast<DataRowView>().Select(r => (int)r["episodeID"]).OrderBy(i => i));
        }

        [Fact]
        public void WrongPasswordOrUserGetsTheClientsErrorCode()
        {
            var security = new Velreto.Server.UserSecurity();
            Assert.Equal(Code(SecurityContext.LoginReturnCodes.INVALID_PASSWORD), security.LoginUser("admin", "wrong", "test", -1, DateTime.Now));
            Assert.Equal(Code(SecurityContext.LoginReturnCodes.INVALID_USERNAME), security.LoginUser("nobody", "admin123", "test", -1, DateTime.Now));
            Assert.Equal(Code(SecurityContext.LoginReturnCodes.INVALID_PIN), security.LoginUserIDPIN(2, 1111, "test", DateTime.Now));
        }

        static string Code(SecurityContext.LoginReturnCodes code)
        {
            return ((int)code).ToString();
        }

        [Fact]
        public void LoginReturnsTheUsersSecurityAndRights()
        {
            var xml = new XmlDocument();
            xml.LoadXml(new Velreto.Server.UserSecurity().LoginUser("nurse", "nurse123", "test", -1, DateTime.Now));
            Assert.Equal("2", xml.SelectSingleNode("/Security/@UserID").Value);
            Assert.Equal("Maple Grove Care Center", xml.SelectSingleNode("/Security/@OrgUnitName").Value);
            Assert.Equal("1", xml.SelectSingleNode("/Security/PanelSecurity[@PanelName='Reports' and @FieldName='']/@Level").Value);
            Assert.Null(xml.SelectSingleNode("/Security/PanelSecurity[@PanelName='MDS']"));
            xml.LoadXml(new Velreto.Server.UserSecurity().LoginUserIDPIN(1, 1234, "test", DateTime.Now));
            Assert.Equal("admin", xml.SelectSingleNode("/Security/@UserName").Value);
            Assert.Equal("2", xml.SelectSingleNode("/Security/PanelSecurity[@PanelName='MDS' and @FieldName='']/@Level").Value);
        }

        [Fact]
        public void MenuListsWhatTheMenuFileHolds()
        {
            var file = new XmlDocument();
            file.Load(System.IO.Path.Combine(server.DataDir, "menu.xml"));
            var menu = new XmlDocument();
            menu.LoadXml(new Velreto.Server.UserSecurity().GetApplicationMenu(1, ""));
            Func<XmlDocument, string[]> names = d => d.SelectNodes("//MenuItem/@Name").Cast<XmlNode>().Select(n => n.Value).ToArray();
            Assert.Contains("Census", names(menu));
            Assert.Equal(names(file), names(menu));
        }
    }
}
