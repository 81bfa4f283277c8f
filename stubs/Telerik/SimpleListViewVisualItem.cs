// Stand-in for Telerik WinControls (Telerik.WinControls.UI.SimpleListViewVisualItem): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that shows one data item of a list view.</summary>
    public partial class SimpleListViewVisualItem : LightVisualElement
    {
        private ListViewItemToggle toggleElement;

        /// <summary>The data item this visual shows (the plain list of the stand-in draws items itself).</summary>
        public ListViewDataItem Data { get; internal set; }

        public bool Selected
        {
            get { return Data != null && Data.Selected; }
        }

        public ListViewItemToggle ToggleElement
        {
            get
            {
                if (toggleElement == null)
                {
                    toggleElement = new ListViewItemToggle(this);
                }
                return toggleElement;
            }
        }

        protected virtual void SynchronizeProperties()
        {
        }
    }
}
