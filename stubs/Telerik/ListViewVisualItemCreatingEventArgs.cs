// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        public ListViewVisualItemCreatingEventArgs(BaseListViewVisualItem visualItem)
        {
            VisualItem = visualItem;
        }

        public BaseListViewVisualItem VisualItem { get; set; }
    }
}
