// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column whose cells are check boxes.</summary>
    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateShown()
        {
            DataGridViewColumn shown = new DataGridViewCheckBoxColumn();
            Apply(shown);
            return shown;
        }
    }
}
