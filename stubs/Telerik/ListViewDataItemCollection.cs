// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewDataItemCollection): only the members this project calls; see README.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public partial class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        private readonly RadListView owner;

        public ListViewDataItemCollection(RadListView owner)
        {
            this.owner = owner;
        }

        public ListViewDataItem Add(string text)
        {
            ListViewDataItem item = new ListViewDataItem(text);
            Add(item);
            return item;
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
