// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewCellEventArgs
    {
        /// <summary>The column of the cell (null for the row header).</summary>
        public GridViewColumn Column { get; internal set; }
    }
}
