// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewVisualItemEventHandler): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);
}
