/*
 * Builds a PDF template from a document-type layout with TemplateGen, then prints charts of
 * documents through DocPrint and checks the output PDF, read as text, for filled values, resident
 * data and page count. Each test gets its own temporary folder with an EMRTemplate subfolder. The
 * template must be built before GeneratePDF runs, at the backslash path that DocPrint composes
 * from the same base path. Dispose removes the folder and that backslash-named template file.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Velreto.Server.EMRPrint;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The EMR print job: a document type's layout becomes a PDF template with a form field per
    /// entry control (TemplateGen), and a chart of documents of that type is printed by filling
    /// the template once per document (DocPrint).
    /// </summary>
    public class EMRPrintTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps each test's files apart; xUnit creates a new instance of
        /// the class per test, and Dispose deletes the folder afterwards.
        /// </summary>
        private readonly string basePath = Path.Combine(Path.GetTempPath(), "emrprint-" + Guid.NewGuid().ToString("N"));

        public EMRPrintTests()
        {
            // The subfolder is created up front so that a template path beneath it can be written;
            // the missing-template test leaves it empty.
            Directory.CreateDirectory(Path.Combine(basePath, "EMRTemplate"));
        }

        public void Dispose()
        {
            // The second argument makes the delete recursive, so the template and chart files go
            // with the folder.
            Directory.Delete(basePath, true);
            // Without MONO_IOMAP the backslash path is one file name beside the folder.
            File.Delete(basePath + @"\EMRTemplate\7.pdf");
        }

        /// <summary>
        /// Layout for document type 7: a label and two textboxes, Weight and Notes, each placed by
        /// its Location and Size attributes. The tests add an analyte control or enlarge Notes by
        /// editing this string.
        /// </summary>
        private const string Layout =
            "<CtrlEMRUserControl Size.Height=\"300\">" +
            "<CtrlEMRLabel Name=\"lblWeight\" Text=\"Weight\" Location.X=\"10\" Location.Y=\"20\" Size.Width=\"80\" Size.Height=\"20\" />" +
            "<CtrlEMRTextbox Name=\"Weight\" Location.X=\"100\" Location.Y=\"20\" Size.Width=\"200\" Size.Height=\"20\" />" +
            "<CtrlEMRTextbox Name=\"Notes\" Location.X=\"100\" Location.Y=\"60\" Size.Width=\"300\" Size.Height=\"40\" />" +
            "</CtrlEMRUserControl>";

        /// <summary>
        /// Metadata for BuildTemplate: PresInfo ties the layout to DocumentTypeID 7, the number
        /// that names the template file 7.pdf, and DocTypeInfo holds one row of type flags.
        /// </summary>
        private static DataSet TemplateInfo()
        {
            DataSet ds = new DataSet();
            DataTable pres = ds.Tables.Add("PresInfo");
            pres.Columns.Add("DocumentTypeID", typeof(int));
            pres.Columns.Add("Presentation", typeof(string));
            pres.Columns.Add("NewPageFlag", typeof(int));
            pres.Columns.Add("SortOrder", typeof(int));
            pres.Rows.Add(7, Layout, 0, 1);
            DataTable type = ds.Tables.Add("DocTypeInfo");
            type.Columns.Add("GroupFlag", typeof(int));
            type.Columns.Add("HeaderType", typeof(int));
            type.Columns.Add("FooterType", typeof(int));
            type.Columns.Add("DisplayType", typeof(int));
            type.Rows.Add(0, 1, 0, 1);
            return ds;
        }

        /// <summary>
        /// A chart with one resident, one episode (ID 3) and one EMRDocument per weight given. Each
        /// weight becomes the Value of the Weight field in that document's XML.
        /// </summary>
        private static DataSet Chart(params string[] weights)
        {
            DataSet ds = new DataSet();
            DataTable resident = ds.Tables.Add("ResidentInfo");
            foreach (string c in new string[] { "ResidentName", "ClientNumber", "ResidentDOB", "MedicalRecordNumber", "Facility" })
                resident.Columns.Add(c, typeof(string));
            resident.Rows.Add("Rosalind Featherstone", "R-1001", "06/15/1940", "MR-77", "Maple Grove Care Center");
            DataTable episode = ds.Tables.Add("EpisodeInfo");
            episode.Columns.Add("EpisodeID", typeof(int));
            episode.Columns.Add("EpisodeNumber", typeof(string));
            episode.Columns.Add("BeginDate", typeof(DateTime));
            episode.Rows.Add(3, "E-3", new DateTime(2025, 11, 2));
            DataTable list = ds.Tables.Add("DocList");
            list.Columns.Add("GroupFlag", typeof(int));
            list.Columns.Add("DocumentID", typeof(int));
            DataTable doc = ds.Tables.Add("EMRDocument");
            doc.Columns.Add("DocumentID", typeof(int));
            doc.Columns.Add("DocumentTypeID", typeof(int));
            doc.Columns.Add("ParentDocumentID", typeof(int));
            doc.Columns.Add("EpisodeID", typeof(int));
            doc.Columns.Add("ModifyDate", typeof(DateTime));
            doc.Columns.Add("StatusSign", typeof(string));
            doc.Columns.Add("Document", typeof(string));
            // Document IDs run 100, 101 and so on, and DocList lists the same IDs. ModifyDate
            // moves one day per document, so Chart("182 lbs", "179 lbs") yields documents 100 and
            // 101, both of type 7 and episode 3.
            for (int i = 0; i < weights.Length; i++)
            {
                list.Rows.Add(0, 100 + i);
                doc.Rows.Add(100 + i, 7, 0, 3, new DateTime(2026, 1, 10 + i, 9, 30, 0), "Signed by Nurse Okafor",
                    "<Document><Field Name=\"Weight\" Value=\"" + weights[i] + "\" /></Document>");
            }
            // RODoc gets its columns but no rows, so no document of that kind is printed.
            DataTable ro = ds.Tables.Add("RODoc");
            ro.Columns.Add("EpisodeID", typeof(int));
            ro.Columns.Add("DocumentTypeID", typeof(int));
            ro.Columns.Add("EntryDate", typeof(string));
            ro.Columns.Add("ParentDocumentID", typeof(int));
            ro.Columns.Add("RODocument", typeof(string));
            return ds;
        }

        [Fact]
        public void TemplateThenChart_PrintsEachDocumentWithItsValuesAndTheResident()
        {
            // The same (backslash) path DocPrint builds from its base path.
            string template = basePath + @"\EMRTemplate\7.pdf";
            new TemplateGen().BuildTemplate(template, TemplateInfo());
            Assert.True(File.Exists(template));

            string chart = Path.Combine(basePath, "chart.pdf");
            // With two documents in the chart, the output is expected to hold two pages, one per
            // filled template.
            new DocPrint().GeneratePDF(Chart("182 lbs", "179 lbs"), chart, basePath, 0, 1);

            // Code page 28591 (ISO-8859-1) maps every byte to exactly one character, so the binary
            // PDF can be searched as a string without decoding failures.
            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(chart));
            // PDF string literals open with '(', so "(182" matches the printed field value and not
            // some other occurrence of the digits.
            Assert.Contains("(182", pdf);
            Assert.Contains("(179", pdf);
            Assert.Contains("Featherstone", pdf);
            Assert.Contains("Weight", pdf);
            Assert.Equal(2, CountPages(pdf));
        }

        [Fact]
        public void Chart_PrintsAnalyteResultsAndADocumentWithoutAny()
        {
            string template = basePath + @"\EMRTemplate\7.pdf";
            DataSet info = TemplateInfo();
            // An analyte control 150 high and 900 wide is appended below the two textboxes, so the
            // template gains a results table area.
            info.Tables["PresInfo"].Rows[0]["Presentation"] = Layout.Replace("</CtrlEMRUserControl>",
                "<CtrlEMRAnalyte Name=\"Labs\" Location.X=\"0\" Location.Y=\"120\" Size.Width=\"900\" Size.Height=\"150\" /></CtrlEMRUserControl>");
            new TemplateGen().BuildTemplate(template, info);

            // The first document has no results; the second one's result name wraps taller than the whole table.
            DataSet charts = Chart("182 lbs", "179 lbs");
            charts.Tables["EMRDocument"].Rows[1]["Document"] = "<Document><Field Name=\"Weight\" Value=\"179 lbs\" /><Field Name=\"Labs\">"
                + "<Field Name=\"HbA1c " + new string('x', 2000) + "\" AbnormalFlag=\"H\" Result=\"7.1\" Units=\"%\" ReferenceRange=\"4.0-5.6\" Notes=\"\" />"
                + "</Field></Document>";
            string chart = Path.Combine(basePath, "chart.pdf");
            // GeneratePDF runs on a worker task with a 60-second wait, so a print that never
            // finishes fails the assertion instead of hanging the test run.
            System.Threading.Tasks.Task print = System.Threading.Tasks.Task.Run(() => new DocPrint().GeneratePDF(charts, chart, basePath, 0, 1));
            Assert.True(print.Wait(TimeSpan.FromSeconds(60)), "the print ends");

            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(chart));
            // "(182" shows that the first document, which has no analyte results, still printed.
            Assert.Contains("(182", pdf);
            Assert.Contains("(HbA1c", pdf);
            Assert.Contains("(7.1", pdf);
        }

        [Fact]
        public void Chart_PrintsAFieldThatRunsPastThePage()
        {
            string template = basePath + @"\EMRTemplate\7.pdf";
            DataSet info = TemplateInfo();
            // Notes is given a height of 1500, far beyond the layout's 300, so its field extends
            // past the page.
            info.Tables["PresInfo"].Rows[0]["Presentation"] = Layout.Replace("Size.Width=\"300\" Size.Height=\"40\"", "Size.Width=\"300\" Size.Height=\"1500\"");
            new TemplateGen().BuildTemplate(template, info);

            DataSet charts = Chart("182 lbs");
            charts.Tables["EMRDocument"].Rows[0]["Document"] = "<Document><Field Name=\"Weight\" Value=\"182 lbs\" /><Field Name=\"Notes\" Value=\"After breakfast\" /></Document>";
            string chart = Path.Combine(basePath, "chart.pdf");
            new DocPrint().GeneratePDF(charts, chart, basePath, 0, 1);

            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(chart));
            Assert.Contains("(After", pdf);
        }

        [Fact]
        public void Chart_SkipsADocumentWhoseTemplateIsMissing()
        {
            // No template is built here, so no 7.pdf exists for the chart's document type.
            string chart = Path.Combine(basePath, "chart.pdf");
            new DocPrint().GeneratePDF(Chart("182 lbs"), chart, basePath, 0, 1);

            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(chart));
            // The document's value is absent, yet the output still holds exactly one page.
            Assert.DoesNotContain("(182", pdf);
            Assert.Equal(1, CountPages(pdf));
        }

        /// <summary>
        /// Counts page objects. The negative lookahead excludes /Pages, the page tree node, and any
        /// longer name that starts with Page.
        /// </summary>
        private static int CountPages(string pdf)
        {
            return Regex.Matches(pdf, @"/Type\s*/Page(?![A-Za-z])").Count;
        }
    }
}
