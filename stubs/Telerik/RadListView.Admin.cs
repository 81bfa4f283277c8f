// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadListView): the members the administration part calls; see README.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadListView
    {
        private string dataMember = string.Empty;

        /// <summary>Lets the user select several items (Ctrl/Shift click).</summary>
        public bool MultiSelect
        {
            get { return list.SelectionMode == SelectionMode.MultiExtended; }
            set { list.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
        }

        /// <summary>Kept only: the plain list box draws every item one line wide.</summary>
        public bool AllowArbitraryItemWidth { get; set; }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; }
        }

        /// <summary>The selected items, copied, so callers may change the list while going through them.</summary>
        public IList<ListViewDataItem> SelectedItems
        {
            get
            {
                List<ListViewDataItem> selected = new List<ListViewDataItem>();
                foreach (object item in list.SelectedItems)
                {
                    ListViewDataItem dataItem = item as ListViewDataItem;
                    if (dataItem != null)
                    {
                        selected.Add(dataItem);
                    }
                }
                return selected;
            }
        }
    }
}
