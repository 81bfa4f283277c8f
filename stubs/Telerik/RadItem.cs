// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadItem): only the members this project calls; see README.
using System;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    public partial class RadItem : VisualElement
    {
        public string Text { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click, as a press on the item does.</summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
