// Stand-in for Telerik WinControls (Telerik.WinControls.Primitives.BasePrimitive): only the members this project calls; see README.
using System;
using Telerik.WinControls;

namespace Telerik.WinControls.Primitives
{
    public partial class BasePrimitive : VisualElement
    {
    }
}
