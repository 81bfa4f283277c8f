// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Data
{
    public partial class DataGroup
    {
        private readonly List<GridViewRowInfo> rows = new List<GridViewRowInfo>();

        /// <summary>The group's rows, in order.</summary>
        public GridViewRowInfo this[int index]
        {
            get { return rows[index]; }
        }
    }
}
