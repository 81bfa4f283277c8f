// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate
    {
        private SortDescriptorCollection sortDescriptors;

        /// <summary>How the rows are sorted; the stand-in's grid shows them in the order of its data.</summary>
        public SortDescriptorCollection SortDescriptors
        {
            get { return sortDescriptors ?? (sortDescriptors = new SortDescriptorCollection()); }
        }

        public bool AllowDragToGroup { get; set; }
        public bool EnableGrouping { get; set; }
    }
}
