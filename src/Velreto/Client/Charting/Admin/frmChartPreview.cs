using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Charting.Admin
{
    /// <summary>
    /// Shows one chart (a drill-down list) in its own window, filling it.
    /// </summary>
    public class frmChartPreview : Form
    {
        public frmChartPreview()
        {
            this.ClientSize = new Size(640, 420);
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
        }

        public void Initialize(ChartControlBase chart)
        {
            this.Controls.Clear();
            chart.Dock = DockStyle.Fill;
            this.Controls.Add(chart);
        }
    }
}
