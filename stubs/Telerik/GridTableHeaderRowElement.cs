// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>The header row while it is formatted.</summary>
    public partial class GridTableHeaderRowElement : GridRowElement
    {
    }
}
