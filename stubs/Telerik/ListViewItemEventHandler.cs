// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewItemEventHandler): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);
}
