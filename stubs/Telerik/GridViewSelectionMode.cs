// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>What a click selects (GridViewTemplate.SelectionMode).</summary>
    public enum GridViewSelectionMode
    {
        FullRowSelect
    }
}
