// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public delegate void ListViewVisualItemCreatingEventHandler(object sender, ListViewVisualItemCreatingEventArgs e);
}
