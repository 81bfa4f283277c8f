// Stand-in for Telerik WinControls (Telerik.WinControls.UI.SimpleListViewVisualItem): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class SimpleListViewVisualItem : BaseListViewVisualItem
    {
    }
}
