using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Shows what a summary returns for the current resident and facility: the named table of
    /// its data (SummaryTab1, or DetailTab for a filtered detail).
    /// </summary>
    public class frmTestDetail : Form
    {
        private DataGridView grdData;
        private Label lblRows;

        public frmTestDetail()
        {
            this.grdData = new DataGridView();
            this.lblRows = new Label();
            this.grdData.Dock = DockStyle.Fill;
            this.grdData.ReadOnly = true;
            this.grdData.AllowUserToAddRows = false;
            this.lblRows.Dock = DockStyle.Bottom;
            this.lblRows.Height = 20;
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.lblRows);
            this.ClientSize = new Size(640, 400);
            this.Text = "Test Summary";
        }

        public void Initialize(DataSet data, string name)
        {
            DataTable table = null;
            if (data != null)
            {
                table = data.Tables.Contains(name) ? data.Tables[name] : null;
            }
            this.grdData.DataSource = table;
            this.lblRows.Text = table == null ? "No " + name + " was returned." : table.Rows.Count + " row(s)";
        }
    }
}
