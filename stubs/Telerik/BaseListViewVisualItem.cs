// Stand-in for Telerik WinControls (Telerik.WinControls.UI.BaseListViewVisualItem): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that shows one data item of a list view.</summary>
    public partial class BaseListViewVisualItem : LightVisualElement
    {
        private ListViewItemCheckbox toggleElement;

        public ListViewDataItem Data { get; private set; }

        public bool Selected
        {
            get { return Data != null && Data.Selected; }
        }

        public ListViewItemCheckbox ToggleElement
        {
            get
            {
                if (toggleElement == null)
                {
                    toggleElement = new ListViewItemCheckbox(this);
                }
                return toggleElement;
            }
        }

        /// <summary>Binds this visual to a data item and takes over its text and state.</summary>
        public void Attach(ListViewDataItem data)
        {
            Data = data;
            Text = data.Text;
            Enabled = data.Enabled;
            SynchronizeProperties();
        }

        protected virtual void SynchronizeProperties()
        {
        }
    }
}
