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
    /// parameters the way the report makers give them, then shown in the viewer and exported.
    /// </summary>
    public class CrystalTests
    {
        /// <summary>The first typed report class the library holds (pending while no report part is in the build).</summary>
        private static Type FirstReportClass()
        {
            Type[] types;
            try
            {
                types = Assembly.Load("Velreto.Client").GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }
            Type report = types
                .Where(t => typeof(ReportClass).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.FullName)
                .FirstOrDefault();
            Assert.True(report != null, "pending: no report part (typed ReportClass) is in the build yet");
            return report;
        }

        [Fact]
        public void ReportClassShowsAndExportsItsRowsAndParameters()
        {
            ReportClass report = (ReportClass)Activator.CreateInstance(FirstReportClass());
            // Its section properties read the layout by position; without the .rpt they still answer.
            foreach (PropertyInfo section in report.GetType().GetProperties().Where(p => p.PropertyType == typeof(Section)))
            {
                Assert.NotNull(section.GetValue(report));
            }

            DataSet data = new DataSet();
            DataTable residents = data.Tables.Add("Residents");
            residents.Columns.Add("ResidentName");
            residents.Columns.Add("Unit");
            residents.Rows.Add("Ada Lovelace", "North Wing");
            residents.Rows.Add("Grace Hopper", "South Wing");
            report.SetDataSource(data);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'Begin Date: 03/01/2026'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'Maple Grove'";

            using (Form form = new Form())
            {
                CrystalReportViewer viewer = new CrystalReportViewer();
                viewer.Dock = DockStyle.Fill;
                form.Controls.Add(viewer);
                viewer.ReportSource = report;
                form.Show();
                Application.DoEvents();

                string shown = string.Join("\n", Descendants(viewer).OfType<TextBox>().Select(t => t.Text));
                Assert.Contains("Begin Date: 03/01/2026", shown);
                Assert.Contains("Maple Grove", shown);
                DataGridView grid = Descendants(viewer).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "Ada Lovelace", "Grace Hopper" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ResidentName"].Value)).ToArray());
            }

            string file = Path.Combine(Path.GetTempPath(), "CrystalTests-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                ExportOptions options = report.ExportOptions;
                options.ExportFormatType = ExportFormatType.PortableDocFormat;
                options.ExportDestinationType = ExportDestinationType.DiskFile;
                options.DestinationOptions = new DiskFileDestinationOptions { DiskFileName = file };
                report.Export();

                string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
                Assert.StartsWith("%PDF", pdf);
                foreach (string expected in new[] { "Begin Date: 03/01/2026", "Maple Grove", "Ada Lovelace", "North Wing", "Grace Hopper", "South Wing" })
                {
                    Assert.Contains(expected, pdf);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static Control[] Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }
    }
}
