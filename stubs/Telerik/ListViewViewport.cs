// Part of the Telerik WinControls stand-in, not a Telerik class: what RadListView.ListViewElement returns (EnsureItemVisible). See README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class ListViewViewport : LightVisualElement
    {
        private readonly RadListView owner;

        public ListViewViewport(RadListView owner)
        {
            this.owner = owner;
        }

        /// <summary>Scrolls the list so the item is in view.</summary>
        public void EnsureItemVisible(ListViewDataItem item)
        {
            owner.ShowItem(item);
        }
    }
}
