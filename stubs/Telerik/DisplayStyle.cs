// Stand-in for Telerik WinControls (Telerik.WinControls.DisplayStyle): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    public enum DisplayStyle
    {
        Image
    }
}
