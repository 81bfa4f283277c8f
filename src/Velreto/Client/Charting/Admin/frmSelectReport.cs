/*
 * Dialog that lists report summaries from the EMR server and turns the chosen one into a
 * SummaryDataReader. Call Initialize before showing it. Initialize fetches the admin data set
 * using a key from the cached security context, then binds the SummaryInfo rows, sorted by
 * SummaryName, to the list. OK or a double-click looks up the reader for the selected row's
 * EMRDataSummaryID. It then raises ReportSelected with the id, name and reader, sets DialogResult
 * to OK and hides the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMRData;

namespace Velreto.Client.Charting.Admin
{
    /// <summary>
    /// Lists the report data summaries (EMRDataDetailAdminSelect's SummaryInfo table) to choose the
    /// report a chart or list reads; choosing one raises ReportSelected with the report's reader.
    /// </summary>
    public class frmSelectReport : Form
    {
        private ListBox lstReports;
        private Button btnOK;
        private Button btnCancel;
        private DataView dvSummary;
        private bool mblnSummariesOnly;

        public event EventHandler<ReportInfoChangedEventArgs> ReportSelected;

        public frmSelectReport()
        {
            lstReports = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstReports.SetBounds(8, 8, 320, 260);
            lstReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // A double-click runs the same handler as OK, so it goes through the same checks.
            lstReports.DoubleClick += new EventHandler(btnOK_Click);
            btnOK.Text = "OK";
            btnOK.SetBounds(172, 276, 75, 23);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(253, 276, 75, 23);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lstReports, btnOK, btnCancel });
            this.ClientSize = new Size(336, 307);
            this.Text = "Select Report";
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        }

        /// <summary>
        /// Loads the summary list; pblnSummariesOnly lists only the summaries (not the detail sets).
        /// </summary>
        public void Initialize(bool pblnSummariesOnly)
        {
            mblnSummariesOnly = pblnSummariesOnly;
            Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
            DataSet ds = emrServer.EMRDataDetailAdminSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // With no data set or no SummaryInfo table, the list stays empty and dvSummary stays
            // null. OK then only shows the select-a-report message.
            if (ds == null || !ds.Tables.Contains("SummaryInfo")) return;
            // The empty row filter lists every current row, sorted by SummaryName.
            dvSummary = new DataView(ds.Tables["SummaryInfo"], "", "SummaryName", DataViewRowState.CurrentRows);
            lstReports.DisplayMember = "SummaryName";
            lstReports.ValueMember = "EMRDataSummaryID";
            lstReports.DataSource = dvSummary;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView row = lstReports.SelectedItem as DataRowView;
            if (row == null)
            {
                MessageBox.Show(this, "Please select a report.", this.Text);
                return;
            }
            int id = Convert.ToInt32(row["EMRDataSummaryID"]);
            SummaryDataReader reader = SummaryDataReader.GetReader(id);
            // A summary without a reader neither raises ReportSelected nor closes, so the user can
            // pick another one.
            if (reader == null)
            {
                MessageBox.Show(this, "The report has no data definition.", this.Text);
                return;
            }
            if (ReportSelected != null)
                ReportSelected(this, new ReportInfoChangedEventArgs(id, Convert.ToString(row["SummaryName"]), reader));
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
    }
}
