// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// One cell of a RadGridView while it is formatted: a cell (or a check box in it) that is not
    /// Enabled is not edited.
    /// </summary>
    public partial class GridCellElement : LightVisualElement
    {
        private readonly DataGridViewCell cell;

        internal GridCellElement(DataGridViewCell cell, GridViewRowInfo rowInfo)
        {
            this.cell = cell;
            RowInfo = rowInfo;
        }

        public GridViewRowInfo RowInfo { get; private set; }

        public int ColumnIndex
        {
            get { return cell.ColumnIndex; }
        }

        internal bool IsEditable
        {
            get
            {
                if (!Enabled) return false;
                foreach (RadElement child in Children)
                {
                    if (!child.Enabled) return false;
                }
                return true;
            }
        }
    }
}
