/*
 * Builds a typed Crystal report class, sets its data, and overrides two formula fields with
 * literal text. It first shows the report in a CrystalReportViewer on a real form, then exports it
 * to a temp PDF. The viewer check walks every nested control with Descendants to find the rendered
 * text boxes and the one data grid. The PDF check reads the file bytes as text and looks for every
 * cell value and formula text.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// A typed report class of the project (its .rpt layout is not here) is given rows and
    /// parameters the way its report maker (RRoomHistory) gives them, then shown in the viewer
    /// and exported to PDF as the finish panels do.
    /// </summary>
    public class CrystalTests
    {
        [Fact]
        public void ReportClassShowsAndExportsItsRowsAndParameters()
        {
            // The report is created directly instead of through its report maker, so this test
            // sets the data and formula texts that the maker would otherwise set.
            ReportClass report = new Velreto.Client.CensusReport.RptRoomHistory();
            // Its section properties read the layout by position; without the .rpt they still answer.
            foreach (PropertyInfo section in report.GetType().GetProperties().Where(p => p.PropertyType == typeof(Section)))
            {
                // Every property typed as Section must return an object, since section lookups by
                // position are reached through these properties.
                Assert.NotNull(section.GetValue(report));
            }

            DataSet data = new DataSet();
            DataTable stays = data.Tables.Add("RoomHistory");
            stays.Columns.Add("ResidentName");
            stays.Columns.Add("Unit");
            stays.Columns.Add("Location");
            stays.Rows.Add("Ada Lovelace", "North Wing", "101-A");
            stays.Rows.Add("Grace Hopper", "South Wing", "204-B");
            // These cell values are searched for later in both the viewer grid and the PDF, so
            // they must stay unique strings.
            report.SetDataSource(data);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'Begin Date: 03/01/2026'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldOrgUnit"]).DataSource).Text = "'Selected Unit: Maple Grove'";

            // The form must be shown and messages pumped with DoEvents before the viewer builds
            // its child controls, which the searches below depend on.
            using (Form form = new Form())
            {
                CrystalReportViewer viewer = new CrystalReportViewer();
                viewer.Dock = DockStyle.Fill;
                form.Controls.Add(viewer);
                viewer.ReportSource = report;
                form.Show();
                Application.DoEvents();

                // All TextBox texts at any depth are joined so that each formula field's text can
                // be found wherever the viewer places it.
                string shown = string.Join("\n", Descendants(viewer).OfType<TextBox>().Select(t => t.Text));
                Assert.Contains("Begin Date: 03/01/2026", shown);
                Assert.Contains("Selected Unit: Maple Grove", shown);
                // Single fails if the viewer shows no grid or more than one, so the row check
                // always reads the one table of report rows.
                DataGridView grid = Descendants(viewer).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "Ada Lovelace", "Grace Hopper" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ResidentName"].Value)).ToArray());
            }

            // A unique temp file name avoids clashes with other runs. The finally block removes
            // the file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "CrystalTests-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                ExportOptions options = report.ExportOptions;
                options.ExportFormatType = ExportFormatType.PortableDocFormat;
                options.ExportDestinationType = ExportDestinationType.DiskFile;
                options.DestinationOptions = new DiskFileDestinationOptions { DiskFileName = file };
                report.Export();

                // ISO-8859-1 maps every byte to one character, so the binary PDF turns into a
                // string without loss and its plain-text runs can be searched.
                string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
                Assert.StartsWith("%PDF", pdf);
                foreach (string expected in new[] { "Begin Date: 03/01/2026", "Selected Unit: Maple Grove", "Ada Lovelace", "North Wing", "101-A", "Grace Hopper", "South Wing", "204-B" })
                {
                    Assert.Contains(expected, pdf);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Returns all controls below the given one, depth first with each parent before its own
        /// children. The given control itself is not included.
        /// </summary>
        private static Control[] Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }
    }
}
