// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewVisualItemEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class ListViewVisualItemEventArgs : EventArgs
    {
        public ListViewVisualItemEventArgs(SimpleListViewVisualItem visualItem)
        {
            VisualItem = visualItem;
        }

        public SimpleListViewVisualItem VisualItem { get; private set; }
    }
}
