// Stand-in for Telerik WinControls (Telerik.WinControls.ElementShape): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    /// <summary>Outline an element is drawn with.</summary>
    public abstract partial class ElementShape
    {
    }
}
