// Stand-in for Telerik WinControls (Telerik.WinControls.GradientStyles): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    public enum GradientStyles
    {
        Solid,
        Linear
    }
}
