// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadListViewElement): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class RadListViewElement : LightVisualElement
    {
        private readonly RadListView owner;

        public RadListViewElement(RadListView owner)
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
