// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridRowElement
    {
        /// <summary>The row being formatted (the same as RowInfo).</summary>
        public GridViewRowInfo Data
        {
            get { return RowInfo; }
        }
    }
}
