// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class CellFormattingEventArgs
    {
        private GridCellElement cellElement;

        /// <summary>The grid whose cell is formatted.</summary>
        internal RadGridView Grid { get; set; }

        private bool OnRow
        {
            get { return Grid != null && RowIndex >= 0 && RowIndex < Grid.ShownRows.Count && ColumnIndex >= 0; }
        }

        public GridViewRowInfo Row
        {
            get { return OnRow ? Grid.RowInfo(Grid.ShownRows[RowIndex]) : null; }
        }

        /// <summary>The grid column (of RadGridView.Columns) the cell is in.</summary>
        public GridViewColumn Column
        {
            get
            {
                if (Grid == null || ColumnIndex < 0) return null;
                foreach (GridViewDataColumn column in Grid.Columns)
                {
                    if (column.Shown != null && column.Shown.Index == ColumnIndex) return column;
                }
                return null;
            }
        }

        /// <summary>The cell's element: a GridCheckBoxCellElement in a check-box column.</summary>
        public GridCellElement CellElement
        {
            get
            {
                if (cellElement == null && OnRow)
                {
                    DataGridViewCell cell = Grid.ShownRows[RowIndex].Cells[ColumnIndex];
                    cellElement = cell is DataGridViewCheckBoxCell ? new GridCheckBoxCellElement(cell, Row) : new GridCellElement(cell, Row);
                    Grid.KeepFormatted(cell, cellElement);
                }
                return cellElement;
            }
        }
    }
}
