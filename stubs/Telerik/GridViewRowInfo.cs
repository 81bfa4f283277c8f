// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewRowInfo
    {
        public int Index { get; set; }
        public int Height { get; set; }
    }
}
