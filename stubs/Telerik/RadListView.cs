// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadListView): only the members this project calls; see README.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A list of items (unbound, or built from a DataSource with DisplayMember/ValueMember),
    /// shown one text line an item in a plain list box.
    /// </summary>
    public partial class RadListView : UserControl, ISupportInitialize
    {
        private readonly ListBox list = new ListBox();
        private readonly ListViewItemList items;
        private ListViewViewport listViewElement;
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private bool showCheckBoxes;
        private bool refreshing;

        public RadListView()
        {
            items = new ListViewItemList(this);
            list.Dock = DockStyle.Fill;
            list.IntegralHeight = false;
            list.SelectedIndexChanged += new EventHandler(list_SelectedIndexChanged);
            list.MouseClick += new MouseEventHandler(list_MouseClick);
            Controls.Add(list);
        }

        public event ListViewVisualItemEventHandler VisualItemFormatting;
        public event ListViewItemEventHandler ItemMouseClick;
        public event ListViewVisualItemCreatingEventHandler VisualItemCreating;
        public event EventHandler SelectedItemChanged;

        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        /// <summary>
        /// These accessors only keep the value, and every view is the one plain list box; Telerik's
        /// ViewType switches between list, icons and details views.
        /// </summary>
        public ListViewType ViewType { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public bool FullRowSelect { get; set; }
        public bool HotTracking { get; set; }

        public ListViewItemList Items
        {
            get { return items; }
        }

        public ListViewViewport ListViewElement
        {
            get
            {
                if (listViewElement == null)
                {
                    listViewElement = new ListViewViewport(this);
                }
                return listViewElement;
            }
        }

        public bool ShowCheckBoxes
        {
            get { return showCheckBoxes; }
            set { showCheckBoxes = value; ItemsChanged(); }
        }

        public bool IsDataBound
        {
            get { return dataSource != null; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; Bind(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; Bind(); }
        }

        public ListViewDataItem SelectedItem
        {
            get { return list.SelectedItem as ListViewDataItem; }
            set { list.SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        public ListViewDataItem FindItemByKey(object key)
        {
            foreach (ListViewDataItem item in items)
            {
                if (item.Key != null && item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>Rebuilds the items from the data source.</summary>
        private void Bind()
        {
            if (dataSource == null)
            {
                return;
            }
            IList rows = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IList;
            refreshing = true;
            try
            {
                items.Clear();
                if (rows != null)
                {
                    foreach (object row in rows)
                    {
                        ListViewDataItem item = new ListViewDataItem();
                        item.DataBoundItem = row;
                        object text = ReadMember(row, displayMember);
                        item.Text = text == null ? string.Empty : text.ToString();
                        item.Value = ReadMember(row, valueMember);
                        items.Add(item);
                    }
                }
            }
            finally
            {
                refreshing = false;
            }
            ItemsChanged();
        }

        private static object ReadMember(object row, string member)
        {
            if (member.Length == 0)
            {
                return row;
            }
            if (row is DataRowView)
            {
                return ((DataRowView)row)[member];
            }
            if (row is DataRow)
            {
                return ((DataRow)row)[member];
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[member];
            return property == null ? null : property.GetValue(row);
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        internal void ItemsChanged()
        {
            if (refreshing)
            {
                return;
            }
            ListViewDataItem selected = SelectedItem;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (ListViewDataItem item in items)
            {
                list.Items.Add(item);
            }
            list.EndUpdate();
            if (selected != null && items.Contains(selected))
            {
                list.SelectedItem = selected;
            }
        }

        internal void ItemChanged(ListViewDataItem item)
        {
            int index = list.Items.IndexOf(item);
            if (index >= 0 && !refreshing)
            {
                list.Items[index] = item;
            }
        }

        internal void ShowItem(ListViewDataItem item)
        {
            int index = items.IndexOf(item);
            if (index >= 0)
            {
                list.TopIndex = index;
            }
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This handler only raises ItemMouseClick and never toggles CheckState, as a click on a
        /// Telerik item's check box does.
        /// </summary>
        private void list_MouseClick(object sender, MouseEventArgs e)
        {
            int index = list.IndexFromPoint(e.Location);
            if (index >= 0 && index < items.Count)
            {
                if (ItemMouseClick != null)
                {
                    ItemMouseClick(this, new ListViewItemEventArgs(items[index]));
                }
            }
        }
    }
}
