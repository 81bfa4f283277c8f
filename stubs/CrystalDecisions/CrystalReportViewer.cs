// Stand-in for Crystal Reports' CrystalReportViewer: shows a report plainly - its title and the
// text of its field objects, then its data rows in a grid (one tab per table) - with Print and
// Export buttons that hand the report to PrintToPrinter and Export.
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public partial class CrystalReportViewer : UserControl
    {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly TextBox textBox = new TextBox();
        private readonly TabControl tables = new TabControl();
        private object reportSource;

        public CrystalReportViewer()
        {
            this.textBox.Multiline = true;
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = ScrollBars.Vertical;
            this.textBox.Dock = DockStyle.Top;
            this.textBox.Height = 120;
            this.tables.Dock = DockStyle.Fill;
            // The Print button sends one copy straight to PrintToPrinter with no dialog. The
            // Crystal viewer's Print button first opens a dialog for printer, pages and copies.
            this.toolStrip.Items.Add("Print", null, delegate { if (this.Report != null) this.Report.PrintToPrinter(1); });
            this.toolStrip.Items.Add("Export", null, delegate { this.ExportReport(); });
            this.Controls.Add(this.tables);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.toolStrip);
        }

        /// <summary>A report (ReportDocument), or a cached report component that makes one.</summary>
        public object ReportSource
        {
            get { return this.reportSource; }
            set
            {
                this.reportSource = value;
                if (this.Report != null)
                {
                    this.Report.Refreshed -= this.OnReportRefreshed;
                }
                ICachedReport cached = value as ICachedReport;
                this.Report = cached != null ? cached.CreateReport() : value as ReportDocument;
                if (this.Report != null)
                {
                    this.Report.Refreshed += this.OnReportRefreshed;
                }
                this.RefreshReport();
            }
        }

        /// <summary>
        /// ShowParameterPanelButton through ToolPanelView are only stored here, and nothing in this
        /// stub reads them. In the Crystal viewer they show or hide toolbar buttons, turn
        /// drill-down on or off, pick the active view and set the side panel.
        /// </summary>
        public bool ShowParameterPanelButton { get; set; }

        public bool ShowGroupTreeButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool EnableDrillDown { get; set; }

        public int ActiveViewIndex { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>The report shown.</summary>
        internal ReportDocument Report { get; private set; }

        /// <summary>Shows the report again as it is now.</summary>
        public void RefreshReport()
        {
            this.tables.TabPages.Clear();
            if (this.Report == null)
            {
                this.textBox.Text = string.Empty;
                return;
            }
            this.textBox.Text = string.Join(Environment.NewLine, ReportContent.Heading(this.Report));
            foreach (DataTable table in ReportContent.Tables(this.Report))
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = table;
                TabPage page = new TabPage(table.TableName);
                page.Controls.Add(grid);
                this.tables.TabPages.Add(page);
            }
        }

        private void OnReportRefreshed(object sender, EventArgs e)
        {
            this.RefreshReport();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RefreshReport();
        }

        private void ExportReport()
        {
            if (this.Report == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt|CSV (*.csv)|*.csv";
                dialog.FileName = this.Report.Name;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportFormatType[] formats = { ExportFormatType.PortableDocFormat, ExportFormatType.Text, ExportFormatType.CharacterSeparatedValues };
                    ReportExport.Export(this.Report, formats[dialog.FilterIndex - 1], dialog.FileName);
                }
            }
        }
    }
}
