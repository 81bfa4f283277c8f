// Stand-in for Telerik WinControls (Telerik.WinControls.UI.GroupPanelElement): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>The panel above a grid where its grouped columns are shown.</summary>
    public partial class GroupPanelElement : RadElement
    {
        public int MaxHeight { get; set; }
    }
}
