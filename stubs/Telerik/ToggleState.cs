// Stand-in for Telerik WinControls (Telerik.WinControls.Enumerations.ToggleState): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}
