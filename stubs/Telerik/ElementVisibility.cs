// Stand-in for Telerik WinControls (Telerik.WinControls.ElementVisibility): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden
    }
}
