// Part of the Telerik WinControls stand-in, not a Telerik class: the items of a RadListView (RadListView.Items). See README.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public partial class ListViewItemList : Collection<ListViewDataItem>
    {
        private readonly RadListView owner;

        public ListViewItemList(RadListView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ListViewDataItem item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.ItemsChanged();
        }

        protected override void SetItem(int index, ListViewDataItem item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
            owner.ItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.ItemsChanged();
        }

        protected override void ClearItems()
        {
            foreach (ListViewDataItem item in this)
            {
                item.Owner = null;
            }
            base.ClearItems();
            owner.ItemsChanged();
        }
    }
}
