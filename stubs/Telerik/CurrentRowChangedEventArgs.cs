// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo currentRow)
        {
            CurrentRow = currentRow;
        }

        public GridViewRowInfo CurrentRow { get; private set; }
    }

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);
}
