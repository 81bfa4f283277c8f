// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewCellEventArgs
    {
        /// <summary>The row of the cell.</summary>
        public GridViewRowInfo Row { get; internal set; }
    }
}
