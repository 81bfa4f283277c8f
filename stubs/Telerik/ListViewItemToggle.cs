// Part of the Telerik WinControls stand-in, not a Telerik class: the check box part of a list view item (ToggleElement). See README.
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>The check box part of a list view item.</summary>
    public partial class ListViewItemToggle : RadItem
    {
        private readonly SimpleListViewVisualItem owner;

        public ListViewItemToggle(SimpleListViewVisualItem owner)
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
