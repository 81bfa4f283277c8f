// Part of the Telerik WinControls stand-in, not a Telerik class: the columns of a RadGridView (RadGridView.Columns). See README.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid's columns; each one is shown as a text column of the grid.</summary>
    public partial class GridColumnList : Collection<GridViewDataColumn>
    {
        private readonly RadGridView owner;

        public GridColumnList(RadGridView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            owner.ShowColumn(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.HideColumn(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.HideAllColumns();
        }
    }
}
