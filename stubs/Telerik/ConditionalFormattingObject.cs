// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A condition on a column's value (equal to TValue1): a cell or row that meets it takes its
    /// colours (Color.Empty leaves a colour as it is).
    /// </summary>
    public partial class ConditionalFormattingObject
    {
        public string Name { get; set; }
        public string TValue1 { get; set; }
        public bool ApplyToRow { get; set; }
        public Color CellBackColor { get; set; }
        public Color CellForeColor { get; set; }
        public Color RowBackColor { get; set; }
        public Color RowForeColor { get; set; }

        internal bool Matches(object value)
        {
            return value != null && value.ToString() == TValue1;
        }

        internal void Apply(DataGridViewRow row, int columnIndex)
        {
            DataGridViewCellStyle cell = row.Cells[columnIndex].Style;
            if (!CellBackColor.IsEmpty) cell.BackColor = CellBackColor;
            if (!CellForeColor.IsEmpty) cell.ForeColor = CellForeColor;
            if (ApplyToRow)
            {
                if (!RowBackColor.IsEmpty) row.DefaultCellStyle.BackColor = RowBackColor;
                if (!RowForeColor.IsEmpty) row.DefaultCellStyle.ForeColor = RowForeColor;
            }
        }
    }
}
