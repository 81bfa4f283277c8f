// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadItem): only the members this project calls; see README.
using System;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    public partial class RadItem : VisualElement
    {
        public string Text { get; set; }

        public event EventHandler Click;
    }
}
