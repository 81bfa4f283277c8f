// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate
    {
        public bool AllowColumnReorder { get { return Owner.AllowUserToOrderColumns; } set { Owner.AllowUserToOrderColumns = value; } }
        /// <summary>
        /// Accessors only keep values; in Telerik they switch off cell menus, header menus and the
        /// column chooser.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AutoGenerateColumns { get { return Owner.AutoGenerateColumns; } set { Owner.AutoGenerateColumns = value; } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return Owner.AutoSizeColumnsMode; } set { Owner.AutoSizeColumnsMode = value; } }
        public TableViewDefinition ViewDefinition { get; set; }
    }
}
