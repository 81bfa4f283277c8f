// Stand-in for Telerik WinControls (Telerik.WinControls.UI.PageViewMode): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public enum PageViewMode
    {
        Stack,
        Outlook
    }
}
