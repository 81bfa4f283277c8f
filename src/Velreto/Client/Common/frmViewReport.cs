/*
 * A report window that puts each report in its own tab, with a Crystal Reports viewer docked to
 * fill it. Initialize clears earlier tabs first, so it can be called again on the same form.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Shows one or more reports, one tab each: titles and reports are matched by position.
    /// </summary>
    public class frmViewReport : Form
    {
        private TabControl tabReports;

        public frmViewReport()
        {
            tabReports = new TabControl();
            tabReports.Dock = DockStyle.Fill;
            this.Controls.Add(tabReports);
            this.Text = "Report";
            this.ClientSize = new System.Drawing.Size(900, 650);
        }

        public void Initialize(string[] Titles, ReportClass[] Reports)
        {
            tabReports.TabPages.Clear();
            // The tab count follows Reports.Length. The window caption becomes the first title
            // when there is one; otherwise it stays "Report".
            for (int i = 0; i < Reports.Length; i++)
            {
                TabPage tp = new TabPage(Titles[i]);
                CrystalReportViewer crv = new CrystalReportViewer();
                crv.Dock = DockStyle.Fill;
                crv.ReportSource = Reports[i];
                tp.Controls.Add(crv);
                tabReports.TabPages.Add(tp);
            }
            if (Titles.Length > 0)
            {
                this.Text = Titles[0];
            }
        }
    }
}
