// Stand-in for Telerik WinControls (Telerik.WinControls.ValueResetFlags): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    public enum ValueResetFlags
    {
        Local
    }
}
