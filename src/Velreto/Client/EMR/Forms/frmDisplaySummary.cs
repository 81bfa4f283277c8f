/*
 * Displays a summary DataSet read-only, with one tab per DataTable named after the table and a
 * grid filling each tab. Initialize removes earlier tabs first, so calling it again replaces the
 * view, and a null DataSet leaves no tabs at all.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR.Forms
{
    /// <summary>
    /// Shows the summary data loaded for a document type, one tab per table.
    /// </summary>
    public class frmDisplaySummary : Form
    {
        private TabControl tabSummary;
        private Button btnClose;

        public frmDisplaySummary()
        {
            tabSummary = new TabControl();
            btnClose = new Button();
            tabSummary.Dock = DockStyle.Fill;
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            this.Text = "Summary";
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.CancelButton = btnClose;
            this.Controls.Add(tabSummary);
            this.Controls.Add(btnClose);
        }

        public void Initialize(DataSet dsSummary, int TypeID, int SummaryID, EMRChartData ChartData)
        {
            tabSummary.TabPages.Clear();
            if (dsSummary == null)
            {
                return;
            }
            foreach (DataTable dt in dsSummary.Tables)
            {
                TabPage tp = new TabPage(dt.TableName);
                DataGridView dgv = new DataGridView();
                dgv.Dock = DockStyle.Fill;
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                // The grid is bound straight to the table, so it shows the DataSet's rows as they
                // are. Turning off AllowUserToAddRows hides the empty new-row line at the bottom.
                dgv.DataSource = dt;
                tp.Controls.Add(dgv);
                tabSummary.TabPages.Add(tp);
            }
        }
    }
}
