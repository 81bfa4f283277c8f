// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        public ListViewVisualItemCreatingEventArgs(SimpleListViewVisualItem visualItem)
        {
            VisualItem = visualItem;
        }

        public SimpleListViewVisualItem VisualItem { get; set; }
    }
}
