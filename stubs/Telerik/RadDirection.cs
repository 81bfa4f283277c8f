// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadDirection): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public enum RadDirection
    {
        Left,
        Right,
        Up,
        Down
    }
}
