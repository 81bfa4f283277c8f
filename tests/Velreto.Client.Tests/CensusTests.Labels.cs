using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.CensusReport;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    public partial class CensusTests
    {
        /// <summary>
        /// The mailing labels (by episode, by unit) and the group attendance sign-in sheet, run through their own GetReport with
        /// the criteria their screen writes: the stand-in makes each file from the chosen rows and options, and the file fetched
        /// in parts through FileDownload holds just those labels / residents; a group no one attends gives NOROWS.
        /// </summary>
        [Fact]
        public void MailingLabelsAndSignInSheetAreMadeAsFilesFromTheirCriteriaAndDownloaded()
        {
            if (!Cache.CheckCacheExists("ResidentActivitySupport"))
                Cache.AddtoCache("ResidentActivitySupport", "GetResidentActivitySupport", 0);
            // by episode: Baker's episode, her address and her first ranked contact's, resident number and name printed
            string labels = Download(Run(new RMailingLabelsByEpisode().GetReport, 330,
                "<Parameter name=\"Episodes\"><Episode ResidentNumber=\"1001\" EpisodeNumber=\"1\" EpisodeName=\"Baker, Alice\" EpisodeID=\"1\"/></Parameter>",
                "<Parameter name=\"Print Label For\" value=\"0\" residentaddressvalue=\"1\" firstrankedcontactvalue=\"1\" contactaddressvalue=\"1\" contactaddresstypevalue=\"0\" contacttypevalue=\"0\"/>",
                "<Parameter name=\"Print Resident\"><Choice name=\"Print Resident Number on Label\" value=\"1\"/><Choice name=\"Print Resident Name on Label\" value=\"1\"/></Parameter>"));
            Assert.Contains(string.Join(Environment.NewLine, "Resident # 1001", "Alice M. Baker", "12 Oak Lane", "Springfield, OH 45501"), labels);
            Assert.Contains("Robert Baker", labels);
            Assert.Contains("Re: Baker, Alice", labels);
            Assert.DoesNotContain("Mary Baker", labels);      // not her first ranked contact
            Assert.DoesNotContain("Bernard Cole", labels);    // not a chosen episode
            Assert.DoesNotContain("Location:", labels);

            // the Episodes box: an episode found and added shows in its grid (under Mono the first one added made no grid row)
            CtrlMultipleEpisodeSearch episodes = new CtrlMultipleEpisodeSearch();
            XmlDocument node = new XmlDocument();
            node.LoadXml("<Parameter type=\"MultipleEpisodeSearch\" name=\"Episodes\" required=\"1\"/>");
            episodes.Initialize(node.DocumentElement);
            Field<TextBox>(episodes, "txtSearch").Text = "Cole";
            Click(episodes, "btnSearch_Click");
            Click(episodes, "btnAdd_Click");
            Field<DataGrid>(episodes, "dgEpisode").GetCellBounds(0, 0);   // throws when the grid has made no row for it
            episodes.Dispose();

            // by unit: Catholic residents' own addresses only, with their location
            labels = Download(Run(new RMailingLabelsByOrgUnit().GetReport, 331,
                "<Parameter name=\"Religion\" value=\"1\" textvalue=\"Catholic\"/>",
                "<Parameter name=\"Print Label For\" value=\"0\" residentaddressvalue=\"1\" firstrankedcontactvalue=\"0\" contactaddressvalue=\"0\" contactaddresstypevalue=\"0\" contacttypevalue=\"0\"/>",
                "<Parameter name=\"Print Location\"><Choice name=\"Print Location on Label\" value=\"1\"/></Parameter>"));
            Assert.Contains("Alice M. Baker", labels);
            Assert.Contains("Clara J. Dunn", labels);
            Assert.Contains("Location: South 201-A", labels);
            Assert.DoesNotContain("Bernard Cole", labels);
            Assert.DoesNotContain("Robert Baker", labels);
            Assert.True(labels.IndexOf("Alice M. Baker") < labels.IndexOf("Clara J. Dunn"));   // Sort Order 1: by name, not as stored

            // by unit, South chosen in Unit Selection: its residents only (the facility itself means all units)
            labels = Download(Run(new RMailingLabelsByOrgUnit().GetReport, 331,
                "<Parameter name=\"Unit Selection\" OrgUnitID=\"102\" OrgUnitName=\"South\"/>",
                "<Parameter name=\"Print Label For\" value=\"0\" residentaddressvalue=\"1\" firstrankedcontactvalue=\"0\" contactaddressvalue=\"0\" contactaddresstypevalue=\"0\" contacttypevalue=\"0\"/>"));
            Assert.Contains("Clara J. Dunn", labels);
            Assert.DoesNotContain("Alice M. Baker", labels);

            // sign-in sheet: Art Therapy, each resident twice with a signature line
            string sheet = Download(Run(new RGroupAttendanceSignInSheet().GetReport, 332,
                "<Parameter name=\"Group Type/Session\" value=\"2\" textvalue=\"Art Therapy - Session B\"/>",
                "<Parameter name=\"# of Resident Repeats\" value=\"2\" textvalue=\"2\"/>"));
            Assert.Contains("Group: Art Therapy - Session B", sheet);
            Assert.Equal(2, sheet.Split(new[] { "Dunn, Clara" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(4, sheet.Split(new[] { "Signature:" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("Cole", sheet);
            sheet = Download(Run(new RGroupAttendanceSignInSheet().GetReport, 332,
                "<Parameter name=\"Unit Selection\" OrgUnitID=\"102\" OrgUnitName=\"South\"/>",
                "<Parameter name=\"Group Type/Session\" value=\"2\" textvalue=\"Art Therapy - Session B\"/>"));
            Assert.Contains("Dunn, Clara", sheet);
            Assert.DoesNotContain("Baker", sheet);   // North

            // a group no resident of this facility attends: nothing to make
            Assert.Equal(new[] { "NOROWS" }, Run(new RGroupAttendanceSignInSheet().GetReport, 332,
                "<Parameter name=\"Group Type/Session\" value=\"3\" textvalue=\"Day Treatment - Morning\"/>"));
        }

        /// <summary>The report's criteria as its screen writes them: every control's result, the given ones set first.</summary>
        private static string[] Run(Func<int, int, string, string[]> getReport, int reportID, params string[] chosen)
        {
            PanelCriteria criteria = new PanelCriteria();
            criteria.Initialize(1, reportID, null, "", "");
            StringBuilder parameters = new StringBuilder("<Report FacilityID=\"1\" FacilityName=\"Maple Grove Care Center\">");
            foreach (DictionaryEntry entry in Field<Hashtable>(criteria, "htControls"))
            {
                foreach (string given in chosen)
                    if (given.StartsWith("<Parameter name=\"" + entry.Key + "\""))
                        entry.Value.GetType().InvokeMember("SetResult", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, entry.Value, new object[] { given });
                parameters.Append(entry.Value.GetType().InvokeMember("GetResult", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, entry.Value, null));
            }
            criteria.Dispose();
            return getReport(1, reportID, parameters.Append("</Report>").ToString());
        }

        /// <summary>The one file a report made, fetched as FormFileDownload fetches it: part count and size, then each part.</summary>
        private static string Download(string[] files)
        {
            Assert.Single(files);
            Assert.NotEqual("NOROWS", files[0]);
            SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.ServerProxy.FileDownload server = new Velreto.Server.FileDownload();
            long size = 0;
            int parts = server.FilePartCount(context.OrgUnitID, files[0], context.GenerateKey(), ref size);
            var bytes = new System.Collections.Generic.List<byte>();
            for (int i = 1; i <= parts; i++)
                bytes.AddRange(Convert.FromBase64String(server.GetFile(context.OrgUnitID, files[0], i, context.GenerateKey())));
            Assert.Equal(size, bytes.Count);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
