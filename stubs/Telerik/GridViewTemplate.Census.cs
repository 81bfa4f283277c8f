// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate
    {
        public bool AllowColumnReorder { get { return Owner.AllowUserToOrderColumns; } set { Owner.AllowUserToOrderColumns = value; } }
    }
}
