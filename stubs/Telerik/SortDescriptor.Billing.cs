// Stand-in for Telerik WinControls (Telerik.WinControls.Data): only the members this project calls; see README.
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public partial class SortDescriptor
    {
        public ListSortDirection Direction { get; set; }
    }
}
