// Stand-in for Telerik WinControls (Telerik.WinControls.UI.TreeNodeElement): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>The drawn element of a tree node; keeps the values it is given.</summary>
    public partial class TreeNodeElement : LightVisualElement
    {
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; }
    }
}
