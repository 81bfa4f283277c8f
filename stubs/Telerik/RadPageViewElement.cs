// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageViewElement): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class RadPageViewElement : LightVisualElement
    {
    }
}
