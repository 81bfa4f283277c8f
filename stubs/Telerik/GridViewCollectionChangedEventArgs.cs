// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class GridViewCollectionChangedEventArgs : EventArgs
    {
        
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
}
