// Stand-in for Telerik WinControls (Telerik.WinControls.UI.GridViewDataColumn): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>A grid column bound to one field of the data.</summary>
    public partial class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn()
        {
            Width = 100;
        }

        public GridViewDataColumn(string fieldName) : this()
        {
            FieldName = fieldName;
            Name = fieldName;
            HeaderText = fieldName;
        }
    }
}
