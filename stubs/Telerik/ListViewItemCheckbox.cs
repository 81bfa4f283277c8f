// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ListViewItemCheckbox): only the members this project calls; see README.
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>The check box part of a list view item.</summary>
    public partial class ListViewItemCheckbox : RadItem
    {
        private readonly BaseListViewVisualItem owner;

        public ListViewItemCheckbox(BaseListViewVisualItem owner)
        {
            this.owner = owner;
        }

        public ToggleState ToggleState
        {
            get { return owner.Data == null ? ToggleState.Off : owner.Data.CheckState; }
            set
            {
                if (owner.Data != null)
                {
                    owner.Data.CheckState = value;
                }
            }
        }
    }
}
