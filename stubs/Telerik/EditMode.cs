// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>When a cell's edited value is taken (GridViewCheckBoxColumn.EditMode).</summary>
    public enum EditMode
    {
        OnValueChange
    }
}
