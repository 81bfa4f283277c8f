// Stand-in for Telerik WinControls (Telerik.WinControls.UI.ToggleMode): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>How a tree node's check box is toggled.</summary>
    public enum ToggleMode
    {
        None,
        SingleClick,
        DoubleClick
    }
}
