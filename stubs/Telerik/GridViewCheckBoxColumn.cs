// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column whose cells are check boxes.</summary>
    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateShown()
        {
            DataGridViewCheckBoxColumn shown = new DataGridViewCheckBoxColumn();
            if (DataType == typeof(int)) shown.CellTemplate = new IntCheckBoxCell();   // an Int32 column holds 1 / 0
            Apply(shown);
            return shown;
        }
    }
}
