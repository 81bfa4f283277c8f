// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public partial class GridViewRowInfo
    {
        private readonly List<GridViewRowInfo> childRows = new List<GridViewRowInfo>();

        /// <summary>The rows under a group header row; the stand-in's grid shows its rows ungrouped, so a row has none.</summary>
        public List<GridViewRowInfo> ChildRows
        {
            get { return childRows; }
        }

        public bool HasChildRows()
        {
            return childRows.Count > 0;
        }
    }
}
