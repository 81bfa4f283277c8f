// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class GridViewCellEventArgs : EventArgs
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
}
