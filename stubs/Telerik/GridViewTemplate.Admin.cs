// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate
    {
        private GroupDescriptorCollection groupDescriptors;

        /// <summary>The grid the template belongs to.</summary>
        internal RadGridView Owner { get; set; }

        /// <summary>The grid's columns (RadGridView.Columns).</summary>
        public GridColumnList Columns
        {
            get { return Owner.Columns; }
        }

        /// <summary>How the rows are grouped; the stand-in's grid shows its rows ungrouped.</summary>
        public GroupDescriptorCollection GroupDescriptors
        {
            get { return groupDescriptors ?? (groupDescriptors = new GroupDescriptorCollection()); }
        }

        public bool AllowRowResize { get; set; }
        public bool AutoExpandGroups { get; set; }
        public bool EnableAlternatingRowColor { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
    }
}
