using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    // Stand-in for the grid's selected rows and current column, as the automatic billing
    // schedules read and set them.
    public partial class RadGridView
    {
        /// <summary>The selected rows, in the order the grid keeps them; with none selected whole, the rows
        /// of the selected cells (a row being selected counts while the grid reports its selection change).</summary>
        public new List<GridViewRowInfo> SelectedRows
        {
            get
            {
                List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
                foreach (DataGridViewRow row in base.SelectedRows)
                    rows.Add(RowInfo(row));
                if (rows.Count == 0)
                {
                    List<int> seen = new List<int>();
                    foreach (DataGridViewCell cell in base.SelectedCells)
                        if (cell.RowIndex >= 0 && !seen.Contains(cell.RowIndex))
                        {
                            seen.Add(cell.RowIndex);
                            rows.Add(RowInfo(base.Rows[cell.RowIndex]));
                        }
                }
                return rows;
            }
        }

        /// <summary>Setting it moves the current cell to that column of the current row, when shown.</summary>
        public GridViewColumn CurrentColumn
        {
            get
            {
                if (base.CurrentCell == null) return null;
                foreach (GridViewDataColumn column in Columns)
                    if (column.Shown == base.Columns[base.CurrentCell.ColumnIndex]) return column;
                return null;
            }
            set
            {
                if (value != null && value.Shown != null && value.Shown.Visible && base.CurrentRow != null)
                    base.CurrentCell = base.CurrentRow.Cells[value.Shown.Index];
            }
        }
    }
}
