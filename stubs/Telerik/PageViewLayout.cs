// Part of the Telerik WinControls stand-in, not a Telerik class: what RadPageView.ViewElement returns; RadPageViewStackElement is the stack layout. See README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class PageViewLayout : LightVisualElement
    {
    }
}
