using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// The cache viewer (Ctrl+Shift+C for the support account): one row per cached set with its
    /// refresh interval and when it was last refreshed and loaded (Cache.GetCacheInfo).
    /// </summary>
    public class FormCache : Form
    {
        private DataGridView dgvCache;

        public FormCache()
        {
            InitializeComponent();
            dgvCache.DataSource = Cache.GetCacheInfo();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvCache = new DataGridView();
            dgvCache.Dock = DockStyle.Fill;
            dgvCache.ReadOnly = true;
            dgvCache.AllowUserToAddRows = false;
            dgvCache.AllowUserToDeleteRows = false;
            dgvCache.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(dgvCache);
            this.ClientSize = new Size(640, 400);
            this.ShowInTaskbar = false;
            this.Name = "FormCache";
            this.Text = "Cache";
            this.ResumeLayout(false);
        }
    }
}
