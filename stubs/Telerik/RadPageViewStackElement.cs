// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageViewStackElement): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class RadPageViewStackElement : PageViewLayout
    {
        public StackViewItemSelectionMode ItemSelectionMode { get; set; }
        public StackViewPosition StackPosition { get; set; }
    }
}
