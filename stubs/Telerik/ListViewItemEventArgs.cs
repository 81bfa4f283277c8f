// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewItemEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item)
        {
            Item = item;
        }

        public ListViewDataItem Item { get; private set; }
    }
}
