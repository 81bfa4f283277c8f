// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewRowInfo
    {
        /// <summary>The grid row this stands for; null for a row info made on its own.</summary>
        internal DataGridViewRow ShownRow { get; set; }

        /// <summary>The data item the row shows (a DataRowView for a DataView source).</summary>
        public object DataBoundItem
        {
            get { return ShownRow == null ? null : ShownRow.DataBoundItem; }
        }

        /// <summary>The row's cells, by column Name.</summary>
        public DataGridViewCellCollection Cells
        {
            get { return ShownRow == null ? null : ShownRow.Cells; }
        }

        /// <summary>Selecting a row makes it the grid's current row.</summary>
        public bool IsSelected
        {
            get { return ShownRow != null && ShownRow.Selected; }
            set
            {
                if (ShownRow == null || ShownRow.DataGridView == null) return;
                if (value)
                {
                    foreach (DataGridViewCell cell in ShownRow.Cells)
                    {
                        if (cell.Visible) { ShownRow.DataGridView.CurrentCell = cell; break; }
                    }
                }
                ShownRow.Selected = value;
            }
        }
    }
}
