/*
 * Edits one chart series held in dataSource. Initialize loads an existing series into the
 * controls. Report... opens a frmSelectReport, which is created once and reused. Its
 * ReportSelected replaces dataSource with a new DataSource built from the chosen report and
 * refills the value list. Picking a value or leaving the legend box copies both back into
 * dataSource and raises SeriesUpdated with the series index. The arrow and X buttons only raise
 * MoveUp, MoveDown and SeriesDeleted; the listener does any reordering or removal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMRData;

namespace Velreto.Client.Charting.Admin
{
    /// <summary>
    /// One series of a chart in the chart details: the report it reads (chosen in frmSelectReport),
    /// the value field and legend text; moves up/down or deletes itself through its events.
    /// </summary>
    public class ucSeriesSelector : UserControl
    {
        public DataSource dataSource;
        /// <summary>
        /// Position of this series in the chart, passed back in every DataSourceEventArgs. Only
        /// Initialize sets it.
        /// </summary>
        private int index;
        /// <summary>
        /// True while Initialize fills the controls, so Value_Changed ignores the selection events
        /// that filling causes.
        /// </summary>
        private bool initializing;

        private Label lblReport;
        private Button btnReport;
        private ComboBox cboValue;
        private TextBox txtLegend;
        private Button btnUp, btnDown, btnDelete;
        private frmSelectReport mfrmSelectReport;

        public event EventHandler MoveUp;
        public event EventHandler MoveDown;
        public event EventHandler<DataSourceEventArgs> SeriesDeleted;
        public event EventHandler<DataSourceEventArgs> SeriesUpdated;

        public ucSeriesSelector()
        {
            lblReport = new Label(); btnReport = new Button(); cboValue = new ComboBox(); txtLegend = new TextBox();
            btnUp = new Button(); btnDown = new Button(); btnDelete = new Button();
            lblReport.SetBounds(4, 6, 180, 20); lblReport.Text = "(no report)";
            btnReport.SetBounds(188, 3, 70, 23); btnReport.Text = "Report...";
            cboValue.SetBounds(4, 30, 150, 21); cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
            txtLegend.SetBounds(160, 30, 98, 21);
            btnUp.SetBounds(264, 3, 24, 23); btnUp.Text = "^";
            btnDown.SetBounds(264, 28, 24, 23); btnDown.Text = "v";
            btnDelete.SetBounds(292, 3, 24, 23); btnDelete.Text = "X";
            btnReport.Click += new EventHandler(btnReport_Click);
            cboValue.SelectedIndexChanged += new EventHandler(Value_Changed);
            txtLegend.Leave += new EventHandler(Value_Changed);
            btnUp.Click += delegate { if (MoveUp != null) MoveUp(this, EventArgs.Empty); };
            btnDown.Click += delegate { if (MoveDown != null) MoveDown(this, EventArgs.Empty); };
            btnDelete.Click += delegate { if (SeriesDeleted != null) SeriesDeleted(this, new DataSourceEventArgs(index, dataSource)); };
            this.Controls.AddRange(new Control[] { lblReport, btnReport, cboValue, txtLegend, btnUp, btnDown, btnDelete });
            this.Size = new Size(320, 56);
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>Shows the chart's series at that index: its report, value field and legend text.</summary>
        public void Initialize(int index, DataSource source, ChartControlBase chart)
        {
            this.index = index;
            initializing = true;
            dataSource = source;
            // source must not be null. Its Name is shown when LegendText is empty.
            lblReport.Text = string.IsNullOrEmpty(source.LegendText) ? source.Name : source.LegendText;
            cboValue.Items.Clear();
            if (source.Parameters != null && source.Parameters.Fields != null)
                foreach (SummaryField field in source.Parameters.Fields) cboValue.Items.Add(field.SummaryName);
            // A yValue that is not among the fields is still added, so the saved choice can be
            // selected. For example, fields A and B with yValue C give the list A, B, C with C
            // selected. An empty yValue adds nothing and leaves no item selected.
            if (!string.IsNullOrEmpty(source.yValue) && !cboValue.Items.Contains(source.yValue)) cboValue.Items.Add(source.yValue);
            cboValue.SelectedItem = source.yValue;
            txtLegend.Text = source.LegendText;
            // Showing the series is not a change to it, so no SeriesUpdated is raised.
            initializing = false;
        }

        /// <summary>
        /// A series counts as valid only once it has a source and a chosen value field; the legend
        /// text is not checked.
        /// </summary>
        public bool IsValid()
        {
            return dataSource != null && !string.IsNullOrEmpty(dataSource.yValue);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            // The dialog is built and its list loaded on the first click only. Later clicks show
            // the same instance with the list as first loaded.
            if (mfrmSelectReport == null)
            {
                mfrmSelectReport = new frmSelectReport();
                mfrmSelectReport.Initialize(true);
                mfrmSelectReport.ReportSelected += new EventHandler<ReportInfoChangedEventArgs>(frmSelectReport_ReportSelected);
                mfrmSelectReport.StartPosition = FormStartPosition.CenterParent;
            }
            mfrmSelectReport.ShowDialog(this);
        }

        private void frmSelectReport_ReportSelected(object sender, ReportInfoChangedEventArgs e)
        {
            lblReport.Text = e.Report.Name;
            // A series that already had a source keeps its name; a new series takes the report's
            // name.
            string name = dataSource != null ? dataSource.Name : e.Report.Name;
            // the x value is the report's group field, the column its summary rows are grouped by; the rows are the
            // report's summaries already, so the series takes their values as they are (no summary function)
            string xValue = e.Report.Reader.Group1.Field != null ? e.Report.Reader.Group1.Field.Name : "";
            dataSource = new DataSource(name, e.Report.ID.ToString(), "SummaryTab1", xValue, "", e.Report.Name, "", "", e.Report.Reader, Color.Empty, e.Report.Reader.AllowDrilldown, SummaryFunctionTypes.None);
            // The value list is refilled from the new reader's fields with nothing selected. The
            // legend box takes the report name, but that text reaches dataSource only when
            // Value_Changed next runs.
            cboValue.Items.Clear();
            if (e.Report.Reader.Fields != null)
                foreach (SummaryField field in e.Report.Reader.Fields) cboValue.Items.Add(field.SummaryName);
            txtLegend.Text = e.Report.Name;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            if (dataSource == null || initializing) return;
            // A cleared selection keeps the previous yValue, while the legend text is always
            // copied, even when empty.
            if (cboValue.SelectedItem != null) dataSource.yValue = cboValue.SelectedItem.ToString();
            dataSource.LegendText = txtLegend.Text;
            if (SeriesUpdated != null) SeriesUpdated(this, new DataSourceEventArgs(index, dataSource));
        }
    }
}
