/*
 * Fetches summary data for a set of documents while a small status dialog is on screen. The caller
 * passes the type, the document IDs and the chart data to Initialize, then shows the dialog. When
 * the dialog first appears, the Shown handler makes one server call and closes the dialog through
 * DialogResult: OK with dsReturn filled, or Cancel after the exception text has been shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR.Forms
{
    /// <summary>
    /// Loads the summary data of the given documents of one type from the server; dsReturn holds
    /// it once the dialog closes with OK.
    /// </summary>
    public class frmLoadSummaryData : Form
    {
        private Label lblStatus;
        private int mintTypeID;
        private List<int> mlstDocs;
        private EMRChartData mChartData;
        public DataSet dsReturn;

        public frmLoadSummaryData()
        {
            lblStatus = new Label();
            lblStatus.Text = "Loading summary information...";
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Text = "Summary";
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Controls.Add(lblStatus);
            // The load starts from Shown, not the constructor, so the dialog and its status text
            // are visible before the server call blocks the UI thread.
            this.Shown += new EventHandler(frmLoadSummaryData_Shown);
        }

        public void Initialize(int TypeID, List<int> Docs, EMRChartData ChartData)
        {
            mintTypeID = TypeID;
            mlstDocs = Docs;
            mChartData = ChartData;
        }

        private void frmLoadSummaryData_Shown(object sender, EventArgs e)
        {
            // Runs pending window messages so the label is painted before the synchronous call
            // below.
            Application.DoEvents();
            try
            {
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                Velreto.ServerProxy.EMR wsEMR = new Velreto.Server.EMR();
                List<string> ids = new List<string>();
                foreach (int id in mlstDocs)
                {
                    ids.Add(id.ToString());
                }
                // The IDs go as one comma-joined string; for example, documents 12, 15 and 20
                // become "12,15,20". Initialize must run first: while mlstDocs is still null the
                // loop throws, and the catch reports it and returns Cancel.
                dsReturn = wsEMR.EMRDataSummarySelectData(mintTypeID, string.Join(",", ids.ToArray()), sc.GenerateKey());
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
