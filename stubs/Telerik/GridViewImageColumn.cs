// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column whose cells show an image (set while the cell is formatted).</summary>
    public partial class GridViewImageColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateShown()
        {
            DataGridViewColumn shown = new DataGridViewTextBoxColumn();
            Apply(shown);
            return shown;
        }
    }
}
