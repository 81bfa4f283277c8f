// Stand-in for Telerik WinControls (Telerik.WinControls.Layouts.Dock): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.Layouts
{
    public enum Dock
    {
        Right
    }
}
